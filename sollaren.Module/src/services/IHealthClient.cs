/*
 * Async checks that report alive and authenticated status as booleans.
 */
namespace sollaren.Module.services;

public interface IHealthClient
{
    Task<bool> IsAliveAsync();
    Task<bool> IsAuthenticatedAsync();
}
