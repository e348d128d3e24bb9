/*
 * Supplies facts about this installation: a distinct id that persists in user config, the
 * executing assembly's version, and a one-letter code for the operating system.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace sollaren.Module.services
{
    public class AppInfoRepository
    {
        private IUserConfigService _userConfigService;

        public AppInfoRepository(IUserConfigService userConfigService)
        {
            this._userConfigService = userConfigService;
        }

        public string GetAppDistinctId()
        {
            var distinctId = _userConfigService.Load(UserConfigKey.AppDistinctId, "");
            // A missing or empty stored value creates a new GUID and saves it, so every later call
            // returns that same id.
            if (string.IsNullOrEmpty(distinctId))
            {
                distinctId = Guid.NewGuid().ToString();
                _userConfigService.Save(UserConfigKey.AppDistinctId, distinctId);
            }

            return distinctId;
        }

        public string VersionNumber()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            if (version != null)
            {
                return version.ToString();
            }

            // A fixed message comes back instead of null when the assembly has no version.
            return "Version not found";
        }

        public string Platform()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return "W";
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return "L";
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return "M";
            }
            else
            {
                // Any OS other than Windows, Linux or macOS maps here.
                return "U";
            }
        }

    }
}
