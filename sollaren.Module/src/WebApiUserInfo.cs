/*
 * Plain data holder for an account's email and name, registration and subscription state, AI
 * credit balance, newsletter consent and the per-action credit costs in CreditConsumptionInfo. It
 * contains no logic, and the nullable strings and dates may be absent.
 */
using System;

namespace sollaren.Module
{
    public class WebApiUserInfo
    {
        public string? Email { get; set; }
        public string? FullName { get; set; }

        public DateTimeOffset? RegistrationDate { get; set; }

        public bool HasActiveSubscription { get; set; }
        
        public DateTimeOffset? SubscriptionExpiry { get; set; }
        
        public bool SubscriptionAutoRenew { get; set; }
        
        public int AICredits { get; set; }
        
        public bool IsAccountConfirmed { get; set; }

        public bool AllowNewsletter { get; set; }

        public WebApiCreditInfo CreditConsumptionInfo { get; set; }
    }
}
