/*
 * Turns reply JSON text into response objects using Json.NET. Each parser parses the text into a
 * JObject and builds the response around the raw text. It then fills in the reference id, status
 * and errors through JsonDotNetCommon before reading the call's own section. A missing section or
 * field leaves null or a default value (empty string, zero, DateTime.MinValue or the constructor's
 * value) rather than failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Zennerio.Mobile
{
    /// <summary>
    /// Reads the parts every reply shares: reference_id, status {code, description, updated_on}
    /// and errors [{code, description}].
    /// </summary>
    internal static class JsonDotNetCommon
    {
        internal static string ReferenceId(JObject json)
        {
            // Returns null when the key is missing.
            return (string)json["reference_id"];
        }

        internal static TransactionStatus Status(JObject json)
        {
            var status = new TransactionStatus();
            // A missing or non-object status leaves the new TransactionStatus with its own
            // defaults.
            var node = json["status"] as JObject;
            if (node != null)
            {
                // An absent code becomes 0. A present number is cast straight to the enum, so a
                // number with no named member is kept as that numeric value.
                status.Code = (TransactionStatusCode)((int?)node["code"] ?? 0);
                status.Description = (string)node["description"] ?? string.Empty;
                // An absent date gives DateTime.MinValue.
                status.UpdatedOn = (DateTime?)node["updated_on"] ?? DateTime.MinValue;
            }
            return status;
        }

        internal static List<TeleSignApiError> Errors(JObject json)
        {
            var errors = json["errors"] as JArray;
            // Non-object array items are skipped. With no errors array the result is an empty
            // list, never null.
            return errors == null
                ? new List<TeleSignApiError>()
                : errors.OfType<JObject>().Select(e => new TeleSignApiError
                {
                    Code = (TeleSignErrorCode)((int?)e["code"] ?? 0),
                    Description = (string)e["description"] ?? string.Empty
                }).ToList();
        }

        /// <summary>
        /// Underscores are stripped and case is ignored, so "code_valid" becomes "codevalid" and
        /// matches a member named CodeValid. Null or empty text, or text of underscores only, gives
        /// default(T), the enum's zero value. Text that matches no name gives other.
        /// </summary>
        internal static T ParseEnum<T>(JToken token, T other) where T : struct
        {
            T value;
            var text = ((string)token ?? string.Empty).Replace("_", string.Empty);
            return text.Length == 0 ? default(T) : Enum.TryParse(text, true, out value) ? value : other;
        }
    }

    public class JsonDotNetVerifyResponseParser : IVerifyResponseParser
    {
        public VerifyResponse ParseVerifyResponse(string json)
        {
            var node = JObject.Parse(json);
            var response = new VerifyResponse(json)
            {
                ReferenceId = JsonDotNetCommon.ReferenceId(node),
                Status = JsonDotNetCommon.Status(node),
                Errors = JsonDotNetCommon.Errors(node)
            };

            // Without a verify object, VerifyInfo keeps the values the VerifyResponse constructor
            // gave it.
            var verify = node["verify"] as JObject;
            if (verify != null)
            {
                response.VerifyInfo.CodeState = JsonDotNetCommon.ParseEnum(verify["code_state"], CodeState.Other);
                response.VerifyInfo.CodeEntered = (string)verify["code_entered"] ?? string.Empty;
            }

            return response;
        }
    }

    public class JsonDotNetPhoneIdResponseParser : IPhoneIdResponseParser
    {
        public PhoneIdStandardResponse ParsePhoneIdStandardResponse(string json)
        {
            return Fill(new PhoneIdStandardResponse(json), JObject.Parse(json));
        }

        public PhoneIdScoreResponse ParsePhoneIdScoreResponse(string json)
        {
            var node = JObject.Parse(json);
            var response = Fill(new PhoneIdScoreResponse(json), node);
            // Risk fields are set only when a risk object is present. An absent score becomes 0,
            // and an empty level or recommendation becomes the enum's zero value, not Other.
            var risk = node["risk"] as JObject;
            if (risk != null)
            {
                response.Risk.Level = JsonDotNetCommon.ParseEnum(risk["level"], RiskLevel.Other);
                response.Risk.Recommendation = JsonDotNetCommon.ParseEnum(risk["recommendation"], TransactionRecommendation.Other);
                response.Risk.Score = (int?)risk["score"] ?? 0;
            }
            return response;
        }

        /// <summary>
        /// Generic so that the score reply, which derives from the standard one, gets the shared
        /// fields and phone type and comes back as its own type for the risk step.
        /// </summary>
        private static T Fill<T>(T response, JObject node) where T : PhoneIdStandardResponse
        {
            response.ReferenceId = JsonDotNetCommon.ReferenceId(node);
            response.Status = JsonDotNetCommon.Status(node);
            response.Errors = JsonDotNetCommon.Errors(node);
            var phoneType = node["phone_type"] as JObject;
            if (phoneType != null)
            {
                // The code is cast straight to PhoneType; an absent code gives 0.
                response.PhoneType.PhoneType = (PhoneType)((int?)phoneType["code"] ?? 0);
                response.PhoneType.Description = (string)phoneType["description"] ?? string.Empty;
            }
            return response;
        }
    }
}
