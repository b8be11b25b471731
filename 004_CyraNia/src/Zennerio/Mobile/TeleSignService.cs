using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Net;
using System.Web;

namespace Zennerio.Mobile
{
    /// <summary>
    /// Client for the TeleSign REST API. It cleans phone numbers, sends verification by SMS,
    /// two-way SMS or voice call, checks code status and looks up PhoneID scores. Every request is
    /// signed with an HMAC over the method, content type, x-ts headers, body and path.
    /// </summary>
    public class TeleSignService
    {
        /// <summary>
        /// TeleSign REST Service Endpoint
        /// </summary>
        public const string DefaultServiceAddress = "https://rest.telesign.com/";

        private WebRequester webRequester { get; set; }
        private JsonDotNetPhoneIdResponseParser phoneIdParser { get; set; }
        private JsonDotNetVerifyResponseParser verifyParser { get; set; }

        /// <summary>
        /// Customer ID should be a UUID v4, e.g. "a1d91f25-747e-4f59-ba53-254f02d70ccc"
        /// </summary>
        public const string CustomerId = "YOUR_CUSTOMER_ID";

        /// <summary>
        /// API Key "secret" for decoding authentication strings using shared secret.
        /// Base64-encoded string.
        /// </summary>
        public const string ApiKey = "WU9VUl9BUElfS0VZ"; // placeholder: "YOUR_API_KEY" in Base64

        /// <summary>
        /// Sent as ucid for two-way SMS when the caller gives no use case.
        /// </summary>
        private const string DefaultUseCaseId = "othr";

        public TeleSignService()
        {
            webRequester = new WebRequester();
            phoneIdParser = new JsonDotNetPhoneIdResponseParser();
            verifyParser = new JsonDotNetVerifyResponseParser();
        }

        /// <summary>
        /// Returns phoneId score
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <param name="useCaseId"></param>
        /// <returns>The phoneId score parsed to a PhoneIdScoreResponse object</returns>
        public PhoneIdScoreResponse ScoreLookup(string phoneNumber, string useCaseId)
        {
            var response = ScoreLookupRaw(phoneNumber, useCaseId);

            // Only parsing is wrapped. Request errors from ScoreLookupRaw propagate unchanged,
            // while parse failures carry the raw response text in ResponseParseException.
            try
            {
                return phoneIdParser.ParsePhoneIdScoreResponse(response);
            }
            catch (Exception e)
            {
                throw new ResponseParseException("Error parsing Phone Id Score", response, e);
            }
        }

        /// <summary>
        /// Sends SMS with generated verify code.
        /// </summary>
        /// <param name="phoneNumber">Phone number can be all digits, but any non-digit characters will be stripped. E.g. '(206) 555-9999' => '2065559999'</param>
        /// <returns>Instance of VerifyResponse (deserialized json response)</returns>
        public VerifyResponse SendSms(string phoneNumber)
        {
            // With null code, template and language, a code is generated and the language becomes
            // "en".
            return this.SendSms(phoneNumber, null, null, null);
        }

        /// <summary>
        /// Sends a two-way SMS with generated verify code.
        /// </summary>
        /// <param name="phoneNumber">Phone number can be all digits, but any non-digit characters will be stripped. E.g. '(206) 555-9999' => '2065559999'</param>
        /// <param name="useCaseId">The use case type of the message. Contact your TeleSign Account Manager for the values applicable to your account.</param>
        /// <param name="message">the text that will be sent to the person being verified</param>
        /// <param name="validityPeriod">the period of time during which the reply will be accepted (5m for 5 minutes, 1h for 1 hour, etc)</param>
        /// <returns>Instance of VerifyResponse (deserialized json response)</returns>
        public VerifyResponse SendTwoWaySms(String phoneNumber, String useCaseId = DefaultUseCaseId, String message = null, String validityPeriod = "5m")
        {
            // A non-empty number with no digits throws ArgumentException here, before any request
            // is made.
            phoneNumber = CleanupPhoneNumber(phoneNumber);

            var response = this.TwoWaySmsRaw(phoneNumber, message, validityPeriod, useCaseId);

            try
            {
                return verifyParser.ParseVerifyResponse(response);
            }
            catch (Exception e)
            {
                throw new ResponseParseException("Error parsing Verify TwoWaySms response", response, e);
            }
        }

        /// <summary>
        /// Sends SMS with verify code. Such a message is intended to provide
        /// the text of the verification code e.g. PIN for authentication.
        /// </summary>
        /// <param name="phoneNumber">Phone number (may contain non-digit characters)</param>
        /// <param name="verifyCode">Specified code to be sent to recipient up to 10 decimal digits for authentication</param>
        /// <returns>Json object with deserialized response</returns>
        public VerifyResponse SendSms(string phoneNumber, string verifyCode)
        {
            return SendSms(phoneNumber, verifyCode, null, null);
        }

        public VerifyResponse ValidateCode(string referenceId, string verifyCode)
        {
            var response = this.StatusRaw(referenceId, verifyCode);

            try
            {
                return verifyParser.ParseVerifyResponse(response);
            }
            catch (Exception e)
            {
                throw new ResponseParseException("Error parsing Verify code validation response", response, e);
            }
        }

        public VerifyResponse CheckStatus(string referenceId)
        {
            var response = this.StatusRaw(referenceId);

            try
            {
                return verifyParser.ParseVerifyResponse(response);
            }
            catch (Exception e)
            {
                throw new ResponseParseException("Error parsing Verify code check status response", response, e);
            }
        }

        public VerifyResponse SendSms(string phoneNumber, string verifyCode, string messageTemplate, string language)
        {
            phoneNumber = CleanupPhoneNumber(phoneNumber);
            // Checks the caller's code before any request. A null code is replaced later by a
            // generated one.
            ValidateCodeFormat(verifyCode);

            var response = this.SmsRaw(phoneNumber, verifyCode, messageTemplate, language);

            try
            {
                return verifyParser.ParseVerifyResponse(response);
            }
            catch (Exception e)
            {
                throw new ResponseParseException("Error parsing Verify SMS response", response, e);
            }
        }

        /// <summary>
        /// The number is cleaned in CallRaw. A null verifyCode is replaced by a generated one.
        /// </summary>
        public VerifyResponse InitiateCall(string phoneNumber, string verifyCode = null, string language = "en")
        {
            var response = this.CallRaw(phoneNumber, verifyCode, language);

            try
            {
                return verifyParser.ParseVerifyResponse(response);
            }
            catch (Exception e)
            {
                throw new ResponseParseException("Error parsing Verify call response", response, e);
            }
        }

        private String ConstructAuthorizationString(String resourceName, String method, DateTime timestamp, String nonce, String contentType, String encodedBody, AuthenticationMethod authMethod)
        {
            string stringToSign = ConstructStringToSign(resourceName, method, timestamp, nonce, contentType, encodedBody, authMethod);
            return ConstructAuthorizationString(
                       stringToSign,
                       authMethod);
        }

        private String ConstructAuthorizationString(String stringToSign, AuthenticationMethod authMethod)
        {
            // The header value has the form "TSA <CustomerId>:<Base64 HMAC of the string to
            // sign>".
            return String.Format(CultureInfo.InvariantCulture, "TSA {0}:{1}", CustomerId, ComputeHash(stringToSign, authMethod));
        }

        private String ConstructStringToSign(String resourceName, String method, DateTime timestamp, String nonce, String contentType, String encodedBody, AuthenticationMethod authMethod)
        {
            string authValue = this.MapAuthenticationMethodToHeaderString(authMethod);
            // The signed text is: method, content type, an empty line, the three x-ts headers,
            // then the body plus a newline only if there is one, and finally the path. A POST
            // gives
            // "POST\napplication/x-www-form-urlencoded\n\nx-ts-auth-method:hmac-sha1\nx-ts-date:...\nx-ts-nonce:...\n<body>\n/v1/verify/sms".
            // A GET has an empty content type and no body line, and its query string is not part
            // of resourceName, so it is not signed.
            return String.Format(CultureInfo.InvariantCulture, "{0}\n{1}\n\nx-ts-auth-method:{2}\nx-ts-date:{3}\nx-ts-nonce:{4}\n{5}{6}", method, contentType, authValue, timestamp.ToString("r"), nonce, encodedBody.Length == 0 ? String.Empty : encodedBody + "\n", resourceName);
        }

        private string MapAuthenticationMethodToHeaderString(AuthenticationMethod authMethod)
        {
            switch (authMethod)
            {
                case AuthenticationMethod.HmacSha1:
                    return "hmac-sha1";
                case AuthenticationMethod.HmacSha256:
                    return "hmac-sha256";
                default:
                    // Any other enum value throws. ComputeHash has the matching switch, so a new
                    // method must be added to both.
                    throw new NotSupportedException("Only HMAC SHA1 and SHA256 authentication is currently supported");
            }
        }

        private String ConstructQueryString(Dictionary<String, String> fields)
        {
            // A null or empty field set yields an empty string, which ConstructStringToSign treats
            // as having no body line.
            if (fields != null && fields.Count > 0)
            {
                StringBuilder builder = new StringBuilder();

                foreach (KeyValuePair<String, String> pair in fields)
                {
                    builder.AppendFormat(CultureInfo.InvariantCulture, "{0}={1}&", HttpUtility.UrlEncode(pair.Key, Encoding.UTF8), HttpUtility.UrlEncode(pair.Value, Encoding.UTF8));
                }

                // Drops the trailing '&' left by the loop, so {phone_number=2065559999,
                // language=en} gives "phone_number=2065559999&language=en". This only runs with at
                // least one field, so Length never goes negative.
                builder.Length -= 1;

                return builder.ToString();
            }

            return String.Empty;
        }

        private String ComputeHash(String stringToSign, AuthenticationMethod authMethod)
        {
            // The key is ApiKey decoded from Base64. A value that is not valid Base64 makes every
            // signed request throw FormatException.
            var sharedKey = Convert.FromBase64String(ApiKey);
            var bytesToSign = Encoding.UTF8.GetBytes(stringToSign);
            HMAC hasher = null;
            switch (authMethod)
            {
                case AuthenticationMethod.HmacSha1:
                    hasher = new HMACSHA1(sharedKey);
                    break;
                case AuthenticationMethod.HmacSha256:
                    hasher = new HMACSHA256(sharedKey);
                    break;
                default:
                    throw new NotSupportedException("Only HMAC SHA1 and SHA256 authentication is currently supported");
            }

            using (hasher)
            {
                return Convert.ToBase64String(hasher.ComputeHash(bytesToSign));
            }
        }

        /// <summary>
        /// Defaults to HMAC-SHA1, and no caller here passes another method.
        /// </summary>
        private WebRequest ConstructWebRequest(String resourceName, String method, Dictionary<String, String> fields = null, AuthenticationMethod authMethod = AuthenticationMethod.HmacSha1)
        {
            // Timestamp and nonce are taken once, so the values signed into Authorization are
            // exactly those sent in x-ts-date and x-ts-nonce. Regenerating either in between
            // breaks the signature. The "r" format only appends "GMT" and does not convert, so
            // this must stay UtcNow.
            DateTime timestamp = DateTime.UtcNow;
            String nonce = Guid.NewGuid().ToString();

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.ConstructResourceUri(resourceName, method, fields));
            request.Method = method;
            String contentType = String.Empty;
            String encodedBody = String.Empty;
            // Only POST gets a content type and body. GET fields go into the URI through
            // ConstructResourceUri and are signed as an empty body.
            if (method == "POST")
            {
                contentType = "application/x-www-form-urlencoded";
                encodedBody = this.ConstructQueryString(fields);
            }
            var authString = this.ConstructAuthorizationString(resourceName, method, timestamp, nonce, contentType, encodedBody, authMethod);
            request.Headers.Add("Authorization", authString);
            request.Headers.Add("x-ts-auth-method", this.MapAuthenticationMethodToHeaderString(authMethod));
            request.Headers.Add("x-ts-date", timestamp.ToString("r"));
            request.Headers.Add("x-ts-nonce", nonce);

            if (method == "POST")
            {
                // These bytes are encoded from the same encodedBody string that was signed, so
                // what is sent matches the signature. A change to one must go to the other.
                byte[] encodedBodyBytes = Encoding.UTF8.GetBytes(encodedBody);

                request.Accept = "application/json";
                request.ContentType = contentType;
                request.ContentLength = encodedBodyBytes.Length;

                // The body is written and its stream closed before the request is returned, so
                // callers only read the response.
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(encodedBodyBytes, 0, encodedBodyBytes.Length);
                }
            }

            return request;
        }

        private Uri ConstructResourceUri(String resourceName, String method, Dictionary<String, String> fields)
        {
            String path = resourceName;

            if (method == "GET" && fields != null && fields.Count > 0)
            {
                path = String.Format(CultureInfo.InvariantCulture, "{0}?{1}", path, this.ConstructQueryString(fields));
            }

            // The leading slash in resourceName resolves from the root of the service host, e.g.
            // "/v1/phoneid/score/2065559999?ucid=othr".
            return new Uri(new Uri(DefaultServiceAddress), path);
        }

        /// <summary>
        /// Internal method to send verification code by SMS or PUSH or Voice Call
        /// </summary>
        /// <param name="verificationMethod">Verify.sms, or Verify.push, or Verify.call</param>
        /// <param name="phoneNumber"></param>
        /// <param name="verifyCode"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="language"></param>
        /// <returns>The response string</returns>
        private String InternalVerify(VerificationMethod verificationMethod, String phoneNumber, String verifyCode = null, String messageTemplate = null, String language = null)
        {
            var cleaned = this.CleanupPhoneNumber(phoneNumber);

            // A null template becomes empty, so SMS and push still send a "template" field, with
            // an empty value.
            if (messageTemplate == null)
            {
                messageTemplate = String.Empty;
            }

            // Missing or empty language defaults to "en", so calls through here always carry a
            // language field.
            if (String.IsNullOrEmpty(language))
            {
                language = "en";
            }

            Dictionary<String, String> fields = this.ConstructVerifyArgs(verificationMethod, phoneNumber, verifyCode, messageTemplate, language);
            // The path is the enum name in lower case: Sms gives "/v1/verify/sms" and Call gives
            // "/v1/verify/call". TwoWaySms would become "twowaysms", so TwoWaySmsRaw builds its
            // own "two_way_sms" path instead of coming through here.
            String resourceName = String.Format("/v1/verify/{0}", verificationMethod.ToString().ToLowerInvariant());
            WebRequest webRequest = this.ConstructWebRequest(resourceName, "POST", fields);
            return this.webRequester.ReadResponseAsString(webRequest);
        }

        /// <summary>
        /// Internal method to construct required arguments to Verify API REST calls
        /// </summary>
        /// <param name="verificationMethod">sms/push/call/twoway enum</param>
        /// <param name="phoneNumber">phone number to send to</param>
        /// <param name="verifyCode">verfiy code, will be auto-generated if null</param>
        /// <param name="messageTemplate">template text for messages with $$CODE$$ to be replaced with verifyCode</param>
        /// <param name="language">language for Voice Call API - PUSH and SMS ignore this field</param>
        /// <param name="validityPeriod">the period of time to wait for a reply before the message expires (only applicable to Two-Way SMS)</param>
        /// <param name="useCaseId">the use case type of the message (only applicable to Two-Way SMS)</param>
        /// <returns>Dictionary of arguments to supply to ConstructWebRequest</returns>
        private Dictionary<String, String> ConstructVerifyArgs(VerificationMethod verificationMethod, String phoneNumber, String verifyCode, String messageTemplate, String language, String validityPeriod = null, String useCaseId = DefaultUseCaseId)
        {
            // if verifyCode is specified as null, then we auto-generate a random number of up to 5 digits
            if (verifyCode == null)
            {
                // A range of (100, 99999) yields 100 through 99998, a code of three to five
                // digits. For two-way SMS a code is generated here but never added to the fields.
                verifyCode = GenerateRandomNumber(100, 99999).ToString();
            }
            else if (verificationMethod == VerificationMethod.TwoWaySms)
            {
                // TwoWaySmsRaw always passes null, so this only fires when a code is passed in
                // directly for two-way SMS.
                throw new ArgumentException("Verify Code cannot be specified for Two-Way SMS", "verifyCode");
            }

            var args = new Dictionary<string, string>();

            args.Add("phone_number", phoneNumber);
            if (verificationMethod == VerificationMethod.Push)
            {
                // we only send notification_value if verifyCode is not empty
                if (!string.IsNullOrEmpty(verifyCode))
                {
                    args.Add("notification_value", verifyCode.ToString());
                }
            }
            else if (verificationMethod != VerificationMethod.TwoWaySms)
            {
                // SMS and call send the code as verify_code. Push sends it as notification_value,
                // and two-way SMS sends none.
                args.Add("verify_code", verifyCode);
            }

            // TwoWaySmsRaw passes a null language, so two-way requests never carry this field.
            if (!string.IsNullOrEmpty(language))
            {
                args.Add("language", language);
            }

            // Template or Message is actually optional. If the field is nil or empty, TeleSign will use
            // a default template appropriate for VoiceCall/SMS
            if (verificationMethod == VerificationMethod.Sms || verificationMethod == VerificationMethod.Push)
            {
                args.Add("template", messageTemplate);
            }

            if (verificationMethod == VerificationMethod.TwoWaySms)
            {
                args.Add("message", messageTemplate);
                // validity_period and ucid are added even when null, and ConstructQueryString then
                // writes them with empty values.
                args.Add("validity_period", validityPeriod);
                args.Add("ucid", useCaseId);
            }

            return args;
        }

        private static int GenerateRandomNumber(int minValue, int maxValue)
        {
            var bytes = new byte[4];
            // The bytes come from a cryptographic generator because the number becomes a
            // verification code.
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }

            uint value = BitConverter.ToUInt32(bytes, 0);
            // The remainder runs from 0 to maxValue - minValue - 1, so results lie in [minValue,
            // maxValue). For (100, 99999), a raw 1,000,000 gives 1,000,000 % 99,899 = 1,010, so
            // 1,110. Equal bounds divide by zero.
            return minValue + (int)(value % (uint)(maxValue - minValue));
        }

        private String CleanupPhoneNumber(String phoneNumber)
        {
            // Null or empty input returns an empty string instead of throwing. Only non-empty
            // input with no digits throws below.
            if (String.IsNullOrEmpty(phoneNumber))
            {
                return String.Empty;
            }

            // Capacity and maximum capacity are both the input length, which the kept digits can
            // never exceed. Char.IsDigit also keeps Unicode decimal digits outside 0-9.
            var result = new StringBuilder(phoneNumber.Length, phoneNumber.Length);

            foreach (char ch in phoneNumber)
            {
                if (Char.IsDigit(ch))
                {
                    result.Append(ch);
                }
            }

            if (result.Length == 0)
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "Phone Number '{0}' contains no digits", phoneNumber), "phoneNumber");
            }

            return result.ToString();
        }

        /// <summary>
        /// Null and empty codes pass. Any other code must consist only of decimal digits, or
        /// ArgumentException is thrown before any request.
        /// </summary>
        private void ValidateCodeFormat(String verifyCode)
        {
            if (verifyCode == null)
            {
                return;
            }

            if (String.IsNullOrEmpty(verifyCode))
            {
                return;
            }

            foreach (char c in verifyCode)
            {
                if (!Char.IsDigit(c))
                {
                    throw new ArgumentException(String.Format("Verify code '{0}' must only contain decimal digits [0-9]", verifyCode));
                }
            }
        }

        private string StatusRaw(string referenceId, string verifyCode = null)
        {
            var args = new Dictionary<string, string>();

            // The reference id goes both into the path and into a referenceId field. verify_code
            // is added only when validating, so CheckStatus sends the id alone. Because this is a
            // GET, both fields travel in the query and are left out of the signature.
            args.Add("referenceId", referenceId);
            if (!String.IsNullOrEmpty(verifyCode))
            {
                args.Add("verify_code", verifyCode.ToString());
            }

            String resourceName = String.Format("/v1/verify/{0}", referenceId);
            WebRequest webRequest = this.ConstructWebRequest(resourceName, "GET", args);
            return this.webRequester.ReadResponseAsString(webRequest);
        }

        private string SmsRaw(string phoneNumber, string verifyCode = null, string messageTemplate = null, string language = null)
        {
            // The number is also cleaned in SendSms and again in InternalVerify. Cleaning an
            // all-digit string returns it unchanged, so the repeats change nothing.
            phoneNumber = CleanupPhoneNumber(phoneNumber);
            return this.InternalVerify(VerificationMethod.Sms, phoneNumber, verifyCode, messageTemplate, language);
        }

        private string TwoWaySmsRaw(string phoneNumber, string message, string validityPeriod = "5m", string useCaseId = DefaultUseCaseId)
        {
            phoneNumber = CleanupPhoneNumber(phoneNumber);

            var fields = ConstructVerifyArgs(VerificationMethod.TwoWaySms, phoneNumber, null, message, null, validityPeriod, useCaseId);

            String resourceName = String.Format("/v1/verify/{0}", "two_way_sms");
            WebRequest webRequest = ConstructWebRequest(resourceName, "POST", fields);
            return webRequester.ReadResponseAsString(webRequest);
        }

        private string ScoreLookupRaw(string phoneNumber, string useCaseId)
        {
            phoneNumber = this.CleanupPhoneNumber(phoneNumber);

            // The cleaned number is part of the path and so is signed. ucid goes in the query and
            // is not.
            var path = String.Format(CultureInfo.InvariantCulture, "/v1/phoneid/score/{0}", phoneNumber);
            var fields = new Dictionary<string, string>()
                {
                    { "ucid", useCaseId }
                };
            var webRequest = this.ConstructWebRequest(path, "GET", fields);
            return this.webRequester.ReadResponseAsString(webRequest);
        }

        private string CallRaw(string phoneNumber, string verifyCode = null, string language = null)
        {
            phoneNumber = this.CleanupPhoneNumber(phoneNumber);
            // No template is passed. InternalVerify makes it empty, but ConstructVerifyArgs adds
            // "template" only for SMS and push, so calls go without it.
            return this.InternalVerify(VerificationMethod.Call, phoneNumber, verifyCode, null, language);
        }
    }
}
