/*
 * Simple data holders for parsed responses whose constructors fill in defaults: zero, the None
 * enum member, an empty string and DateTime.MinValue. This means a freshly built object has no
 * null strings before any data is assigned.
 */
using System;
using Newtonsoft.Json;

namespace Zennerio.Mobile
{
    /// <summary>
    /// Uses double, while ApiHelper keeps its coordinates as nullable decimal, so moving values
    /// between them needs an explicit conversion.
    /// </summary>
    public class Coordinates
    {
        public Coordinates()
        {
            Latitude = 0;
            Longitude = 0;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public class PhoneTypeInfo
    {
        public PhoneTypeInfo()
        {
            PhoneType = PhoneType.None;
            Description = string.Empty;
        }

        public PhoneType PhoneType { get; set; }

        public string Description { get; set; }
    }

    public class TeleSignApiError
    {
        public TeleSignApiError()
        {
            Code = TeleSignErrorCode.None;
            Description = string.Empty;
        }

        public TeleSignErrorCode Code { get; set; }

        public string Description { get; set; }
    }

    public class TransactionStatus
    {
        public TransactionStatus()
        {
            // An unset time reads as DateTime.MinValue instead of failing, so code that checks for
            // an update should compare against it.
            UpdatedOn = DateTime.MinValue;
            Code = TransactionStatusCode.None;
            Description = string.Empty;
        }

        public DateTime UpdatedOn { get; set; }

        public TransactionStatusCode Code { get; set; }

        public string Description { get; set; }
    }

    public class VerifyInfo
    {
        public VerifyInfo()
        {
            CodeState = CodeState.None;
            CodeEntered = string.Empty;
        }

        public CodeState CodeState { get; set; }

        public string CodeEntered { get; set; }
    }

    public class PhoneIdScoreResponse : PhoneIdStandardResponse
    {
        /// <summary>
        /// Chains with a null raw response, so the base receives null; Risk is still created, so it
        /// is non-null after either constructor.
        /// </summary>
        public PhoneIdScoreResponse() : this(null) { }
        public PhoneIdScoreResponse(string rawResponse)
            : base(rawResponse)
        {
            Risk = new RiskInfo();
        }

        public RiskInfo Risk { get; set; }
    }
}
