/*
 * Carries an optional version string and the download URL paired with it.
 */
namespace sollaren.EvvaZo.shared;

public class DownloadInfo
{
    public string? Version { get; set; }
    public string? DownloadUrl { get; set; }
}
