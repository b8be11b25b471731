/*
 * Holds fixed string keys: analytics keys for production and development, keys for stored first
 * launch, two-step verification, device token and terms version values, a preferences name, and
 * three phone verification keys.
 */
namespace Zennerio.Mobile
{
    public class Constants
    {
		// Analytics
		public const string ProductionAnalyticsKey = "ProductionAnalyticsKey";
		public const string DevAnalyticsKey = "DevAnalyticsKey";

        public const string FirstLaunchKey = "FirstLaunch";
        public const string TwoStepVerifiedKey = "TwoStepVerified";
		public const string DeviceTokenKey = "DeviceToken";
		public const string AndroidPreferences = "FlashPreferences";

		public const string TermsVersionKey = "TermsVersion";

		public const string TelesignReferenceId = "ReferenceId";
		public const string TelesignPhoneString = "PhoneString";
		public const string TelesignVerificationMethod = "VerificationMethod";
    }
}
