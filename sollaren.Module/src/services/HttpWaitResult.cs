/*
 * Pairs an HttpListener request context with a typed response payload.
 */
using System.Net;

namespace sollaren.Module.services;

public class HttpWaitResult<T>
{
    public HttpListenerContext Context { get; set; }
    public T ResponseData { get; set; }
}
