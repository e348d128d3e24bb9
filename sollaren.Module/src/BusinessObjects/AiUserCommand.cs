/*
 * Non-persistent holder for a typed command of at most 1024 characters, with a read-only view of
 * the user's remaining AI credits.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.XtraPrinting.Native;
using System.ComponentModel.DataAnnotations;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    [DomainComponent]
    public class AiUserCommand : NonPersistentBaseObject
    {
        [MaxLength(1024)]
        public virtual string Command { get; set; }

        public virtual int AiCredits 
        {
            get
            {
                // A null anywhere in the licensing chain, or any exception the chain throws, gives
                // 0 instead of an error.
                try
                {
                    return Dependencies.Get<ILicensingService>()?.GetLicenseInfoCached()?.UserInfo?.AICredits ?? 0;
                }
                catch 
                {
                    return 0;
                }
            }
        }
    }

}
