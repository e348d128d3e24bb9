/*
 * Read-only diagnostic snapshot drawn from three sources: the encrypted user config, the plain
 * user config and the licensing service. Every property is computed again on each read, so the
 * values are live rather than captured when the object is made. Config reads pass MinValue or
 * false as defaults. A null anywhere in the licence chain gives MinValue, false, 0 or
 * Unregistered. The last group compares the machine clock with the application's own clock.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.ComponentModel.DataAnnotations;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    [DomainComponent]
    public class DebugDetail : NonPersistentBaseObject
    {
        /// <summary>
        /// The three services are resolved once, when the object is constructed, and every getter
        /// below reuses them.
        /// </summary>
        private readonly IUserConfigEncryptedService _userConfigEncryptedService = Dependencies.Get<IUserConfigEncryptedService>();
        private readonly IUserConfigService _userConfigService = Dependencies.Get<IUserConfigService>();
        private readonly ILicensingService _licensingService = Dependencies.Get<ILicensingService>();

        /// <summary>
        /// This property reads the value as text and parses it. The default is MinValue formatted
        /// in the current culture, which Parse reads back in that same culture. A stored value that
        /// is not a date makes the getter throw FormatException.
        /// </summary>
        public virtual DateTimeOffset LastRecordedSystemDateTime => DateTimeOffset.Parse(_userConfigEncryptedService.Load(UserConfigEncryptedKey.LastSystemDateTimeUtc, DateTimeOffset.MinValue.ToString()));
        public virtual bool SystemDateTimeManipulated => _userConfigEncryptedService.LoadBool(UserConfigEncryptedKey.SystemDateTimeManipulated,false);
        public virtual bool EncryptedConfigManipulated => _userConfigEncryptedService.LoadBool(UserConfigEncryptedKey.EncryptedConfigManipulated, false);
        public virtual DateTimeOffset LastTimeOnline => _userConfigEncryptedService.LoadDateTimeOffset(UserConfigEncryptedKey.LastTimeOnline, DateTimeOffset.MinValue);


        public virtual string AppDistinctId => _userConfigService.Load(UserConfigKey.AppDistinctId, "");
        public virtual DateTimeOffset AppInstallDate => _userConfigService.LoadDateTimeOffset(UserConfigKey.AppInstallDate, DateTimeOffset.MinValue);
        public virtual DateTimeOffset LastAskRegisterDate => _userConfigService.LoadDateTimeOffset(UserConfigKey.LastAskRegisterDate, DateTimeOffset.MinValue);
        public virtual DateTimeOffset LastAskBuyCreditsDate => _userConfigService.LoadDateTimeOffset(UserConfigKey.LastAskBuyCreditsDate, DateTimeOffset.MinValue);


        public virtual string Email => _licensingService.GetLicenseInfoCached()?.UserInfo?.Email;
        public virtual string FullName => _licensingService.GetLicenseInfoCached()?.UserInfo?.Email;
        /// <summary>
        /// Each licence property calls GetLicenseInfoCached on its own. If the cache changes
        /// between reads, two properties read in one pass can come from different snapshots.
        /// </summary>
        public virtual DateTimeOffset RegistrationDate => _licensingService.GetLicenseInfoCached()?.UserInfo?.RegistrationDate ?? DateTimeOffset.MinValue;
        public virtual bool HasActiveSubscription => _licensingService.GetLicenseInfoCached()?.UserInfo?.HasActiveSubscription ?? false;
        public virtual DateTimeOffset SubscriptionExpiry => _licensingService.GetLicenseInfoCached()?.UserInfo?.SubscriptionExpiry ?? DateTimeOffset.MinValue;
        public virtual bool SubscriptionAutoRenew => _licensingService.GetLicenseInfoCached()?.UserInfo?.SubscriptionAutoRenew ?? false;
        public virtual int AICredits => _licensingService.GetLicenseInfoCached()?.UserInfo?.AICredits ?? 0;
        public virtual bool IsAccountConfirmed => _licensingService.GetLicenseInfoCached()?.UserInfo?.IsAccountConfirmed ?? false;
        public virtual LicenseStatus LicenseStatus => _licensingService.GetLicenseInfoCached()?.LicenseStatus ?? LicenseStatus.Unregistered;


        public virtual DateTimeOffset RealDateTime => DateTimeOffset.Now;
        public virtual DateTimeOffset ApplicationDateTime => DateTimeService.Now();
        /// <summary>
        /// Application clock minus machine clock, shown as whole days, hours and minutes. For
        /// example, 2 days 3 hours 5 minutes ahead gives "2:03:05". Days are truncated toward zero
        /// and seconds are dropped. When the application clock is behind, every part is negative,
        /// so 1 day 3 hours behind reads "-1:-03:00".
        /// </summary>
        public virtual string DayDifference
        {
            get
            {
                var difference = this.ApplicationDateTime - this.RealDateTime;
                return $"{(int)difference.TotalDays}:{difference.Hours:D2}:{difference.Minutes:D2}";
                
            }
        }
    }
}
