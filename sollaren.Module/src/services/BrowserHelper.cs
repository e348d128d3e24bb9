/*
 * Opens a URL with the operating system's shell by starting it as a process with UseShellExecute,
 * which hands it to the default browser. A failure is logged with the URL and rethrown as
 * InvalidOperationException wrapping the original error.
 */
using System.Diagnostics;
using Microsoft.Extensions.Logging;

namespace sollaren.Module.services;

public class BrowserHelper
{
    private readonly ILogger<BrowserHelper> _logger;
    
    public BrowserHelper(ILogger<BrowserHelper> logger)
    {
        _logger = logger;
    }

    public void ShowBrowser(string url)
    {
        try
        {
            var processStartInfo = new ProcessStartInfo
            {
                FileName = url,
                UseShellExecute = true
            };

            Process.Start(processStartInfo);
        }
        catch (Exception ex)
        {
            _logger.LogError($"Could not open website: {url}");
            throw new InvalidOperationException($"Could not open the website.", ex);
        }
    }
}
