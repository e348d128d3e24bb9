/*
 * Fetches the latest published version through the downloads client and compares it with the
 * running version. When they differ, it shows a popup offering the download. The popup's callbacks
 * complete a TaskCompletionSource, so the async method returns only once the user has clicked
 * Download or Later, or has closed the dialog. Download opens an http or https link with the
 * system's default handler before the method resolves to true.
 */
using DevExpress.ExpressApp;
using sollaren.Module;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;
using sollaren.EvvaZo.shared;

namespace sollaren.Blazor.Server;

public class SoftwareUpdateDialogService
{
    private readonly IDownloadsAndVersionsClient _downloadsAndVersionsClient;
    private readonly PopupDialogService<PopupDialog> _popupDialogService;

    public SoftwareUpdateDialogService(IDownloadsAndVersionsClient downloadsAndVersionsClient, PopupDialogService<PopupDialog> popupDialogService)
    {
        _downloadsAndVersionsClient = downloadsAndVersionsClient;
        _popupDialogService = popupDialogService;
    }

    /// <returns>true when the download was chosen</returns>
    public async Task<bool> ShowDialogWhenUpdateAvailableAsync(XafApplication application)
    {
        DownloadInfo? downloadInfo = await GetOnlineSoftwareInfoAsync();
        // A null answer from the client means there is no version information, so no dialog is
        // shown and the result is false.
        if (downloadInfo == null)
        {
            return false;
        }

        var updateAvailable = IsUpdateAvailable(downloadInfo);
        if (!updateAvailable)
        {
            return false;
        }

        // Bridges the callback-based popup to async code: each of the three callbacks settles this
        // source, and TrySetResult lets the first one win while later calls are ignored.
        var taskCompletionSource = new TaskCompletionSource<bool>();

        var config = new DetailDialogConfig<PopupDialog>();
        config.Application = application;
        config.Entity = new PopupDialog { Title = $"Software Update naar v{downloadInfo.Version}", Body = $@"Goed nieuws! Er staat een gloednieuwe versie van de app voor je klaar. Update nu en profiteer van de nieuwste functies en verbeteringen in v{downloadInfo.Version}!" };
        config.OkCaption = "Download";
        config.OkAction = async () =>
                              {
                                  try
                                  {
                                      // Only absolute http or https addresses are launched; any
                                      // other value skips the launch, but the result is still
                                      // true.
                                      if (IsWebUrl(downloadInfo.DownloadUrl))
                                      {
                                          System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = downloadInfo.DownloadUrl, UseShellExecute = true });
                                      }
                                  }
                                  finally
                                  {
                                      // Completing in finally releases the awaiting caller even
                                      // when starting the process throws.
                                      taskCompletionSource.TrySetResult(true);
                                  }
                              };
        config.CancelCaption = "Later";
        config.CancelAction = () =>
                              {
                                  taskCompletionSource.TrySetResult(false);
                              };
        config.CloseAction = () =>
                             {
                                 taskCompletionSource.TrySetResult(false);
                             };

        _popupDialogService.ShowEditDetailDialog(config);

        return await taskCompletionSource.Task;
    }

    private static bool IsWebUrl(string? url)
    {
        return Uri.TryCreate(url, UriKind.Absolute, out var uri) &&
               (uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp);
    }

    private bool IsUpdateAvailable(DownloadInfo downloadInfo)
    {
        var thisSoftwareVersion = GetThisSoftwareVersion();
        // An update counts as available when the local version string does not begin with the
        // online one: local 2.3.1 with online 2.3 means no update, while online 2.4 means one.
        return thisSoftwareVersion.StartsWith(downloadInfo.Version) == false;
    }

    private string GetThisSoftwareVersion()
    {
        return AppStaticConfiguration.Version;
    }

    private async Task<DownloadInfo> GetOnlineSoftwareInfoAsync()
    {
        return await _downloadsAndVersionsClient.GetCurrentVersionAsync(AppStaticConfiguration.DownloadAndVersionIdentifier);
    }
}
