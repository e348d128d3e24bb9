/*
 * Async lookup of current version info for an identifier; it may return null.
 */
using sollaren.EvvaZo.shared;

namespace sollaren.Module.services;
public interface IDownloadsAndVersionsClient {
    Task<DownloadInfo?> GetCurrentVersionAsync(string identifier);
}
