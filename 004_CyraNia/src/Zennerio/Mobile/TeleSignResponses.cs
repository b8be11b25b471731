/*
 * Holds the parsed replies of verify and PhoneID calls: the raw reply text, reference id, status,
 * error list and the call's own section. The constructors create every nested object, so parsers
 * can fill fields without null checks. A reply missing a section still yields usable default
 * values.
 */
using System.Collections.Generic;

namespace Zennerio.Mobile
{
    /// <summary>
    /// Reply of a verify call (SMS, call, status or code check). ReferenceId names the
    /// transaction for later status and code checks.
    /// </summary>
    public class VerifyResponse
    {
        public VerifyResponse(string rawResponse)
        {
            RawResponse = rawResponse;
            Status = new TransactionStatus();
            Errors = new List<TeleSignApiError>();
            VerifyInfo = new VerifyInfo();
        }

        /// <summary>
        /// Set only by the constructor, so the original text stays alongside the parsed fields.
        /// </summary>
        public string RawResponse { get; private set; }

        public string ReferenceId { get; set; }

        public TransactionStatus Status { get; set; }

        public List<TeleSignApiError> Errors { get; set; }

        public VerifyInfo VerifyInfo { get; set; }
    }

    /// <summary>
    /// Reply of a PhoneID lookup.
    /// </summary>
    public class PhoneIdStandardResponse
    {
        public PhoneIdStandardResponse(string rawResponse)
        {
            RawResponse = rawResponse;
            Status = new TransactionStatus();
            Errors = new List<TeleSignApiError>();
            PhoneType = new PhoneTypeInfo();
        }

        public string RawResponse { get; private set; }

        public string ReferenceId { get; set; }

        public TransactionStatus Status { get; set; }

        public List<TeleSignApiError> Errors { get; set; }

        public PhoneTypeInfo PhoneType { get; set; }
    }

    /// <summary>
    /// Level and Recommendation start at None and Score at 0. The score parser overwrites them only
    /// when the reply has a risk object.
    /// </summary>
    public class RiskInfo
    {
        public RiskInfo()
        {
            Level = RiskLevel.None;
            Recommendation = TransactionRecommendation.None;
        }

        public RiskLevel Level { get; set; }

        public TransactionRecommendation Recommendation { get; set; }

        public int Score { get; set; }
    }
}
