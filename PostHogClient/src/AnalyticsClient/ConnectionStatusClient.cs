using System;
using System.Net;
using System.Threading.Tasks;

namespace AnalyticsClient;

/// <summary>
/// Tells whether the internet can be reached: its host name resolves.
/// </summary>
public class ConnectionStatusClient
{
    private readonly string _hostName;

    public ConnectionStatusClient(string hostName = "www.msftconnecttest.com")
    {
        _hostName = hostName;
    }

    public async Task<bool> InternetAvailableAsync()
    {
        try
        {
            return (await Dns.GetHostAddressesAsync(_hostName)).Length > 0;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
