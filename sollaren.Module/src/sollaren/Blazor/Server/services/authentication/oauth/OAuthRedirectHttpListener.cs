/*
 * Receives the OAuth redirect on a local HTTP endpoint. StartListening binds localhost on the
 * given port and runs a background loop that passes each request to HandleRequest. HandleRequest
 * reads the code query parameter, returns an HTML result page built from an embedded template, and
 * reports success or failure to the callback. SetResponseListener must be called before any
 * request arrives, because every request invokes that callback.
 */
using System.Net;
using System.Text;
using sollaren.Module;
using sollaren.Module.services;


namespace sollaren.Blazor.Server.services.authentication.oauth;

public class OAuthRedirectResponse
{
    public bool IsSuccess { get; set; }
    public string? AuthCode { get; set; }
    public string? RedirectUrl { get; set; }
    public PKCEChallenge? PKCEChallenge { get; set; }
}

public class OAuthRedirectHttpListener
{
    private HttpListener? _listener;
    private Action<OAuthRedirectResponse> _responseListener;
    private readonly ResourceHandler _resourceHandler;
    
    public OAuthRedirectHttpListener(ResourceHandler resourceHandler)
    {
        _resourceHandler = resourceHandler;
    }

    public bool IsListening()
    {
        if (_listener == null)
        {
            return false;
        }
        return _listener.IsListening;
    }
    
    /// <summary>
    /// Throws if a listener is already running. The prefix binds only localhost, so the redirect
    /// URL must use the same port.
    /// </summary>
    public void StartListening(int port = 25263)
    {
        if (IsListening())
        {
            throw new InvalidOperationException("Already listening");
        }
        _listener = new HttpListener();
        _listener.Prefixes.Add($"http://localhost:{port}/");
        _listener.Start();
        // The accept loop runs on the thread pool without being awaited, so StartListening returns
        // right away.
        Task.Run(()=>ListenAsync());
    }

   
    public void StopListening()
    {
        if (!IsListening())
        {
            throw new InvalidOperationException("Not listening");
        }
        _listener.Stop();
    }
    
    public void SetResponseListener(Action<OAuthRedirectResponse> action)
    {
        _responseListener = action;
    }

    /// <summary>
    /// Requests are handled one at a time, and every request to the port, not only the redirect,
    /// produces a callback.
    /// </summary>
    private async Task ListenAsync()
    {
        while (_listener.IsListening)
        {
            var context = await _listener.GetContextAsync();
            HandleRequest(context);
        }
    }

    /// <summary>
    /// Both paths send a page to the browser before notifying the callback. Only a missing code
    /// reaches the failure branch; other exceptions are not caught here.
    /// </summary>
    private void HandleRequest(HttpListenerContext context)
    {
        try
        {
            var authCode = GetAuthCode(context);
            var htmlPage = CreateHtmlPage("Login gelukt",
                "Dit venster kan nu worden gesloten. Ga terug naar " + AppStaticConfiguration.ApplicationName +
                ". <br/><br/>We hebben een mail gestuurd om je e-mailadres te verifieren.</p>");
            ShowHtmlPage(context, htmlPage);

            _responseListener.Invoke(new OAuthRedirectResponse()
            {
                IsSuccess = true,
                AuthCode = authCode
            });
        }
        catch (OAuthCodeResponseFailed codeResponseFailed)
        {
            var htmlPage = CreateHtmlPage("Login mislukt",
                "Dit venster kan nu worden gesloten. Login is mislukt. Probeer het nog eens.");
            ShowHtmlPage(context, htmlPage);

            _responseListener.Invoke(new OAuthRedirectResponse()
            {
                IsSuccess = false,
            });
        }
    }

    /// <summary>
    /// Any request without a code query parameter counts as a cancelled login.
    /// </summary>
    private string GetAuthCode(HttpListenerContext context)
    {
        var request = context.Request;
        var response = context.Response;
        if (request.QueryString["code"] != null)
        {
            return request.QueryString["code"];
        }
        throw new OAuthCodeResponseFailed("OAuth registration was cancelled");
    }

    /// <summary>
    /// Fills the {{title}} and {{message}} placeholders in the embedded template.
    /// </summary>
    private string CreateHtmlPage(string title, string message)
    {
        return _resourceHandler.LoadTextFileResource("services.authentication.oauth.data.oauthResultMessage.html")
            .Replace("{{title}}", title).Replace("{{message}}", message);
    }

    /// <summary>
    /// Content length is set before writing, and closing the output stream ends the response.
    /// </summary>
    private void ShowHtmlPage(HttpListenerContext httpListenerContext, string html)
    {
        var response = httpListenerContext.Response;
        var buffer = System.Text.Encoding.UTF8.GetBytes(html);;
        response.ContentLength64 = buffer.Length;
        var output = response.OutputStream;
        output.Write(buffer, 0, buffer.Length);
        output.Close();
    }
}
