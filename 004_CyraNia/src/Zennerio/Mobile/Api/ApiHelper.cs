/*
 * Keeps process-wide client settings in static properties and applies them to outgoing service
 * calls. ServiceUrls builds each endpoint address from BaseUrl. SetupConnection copies the
 * serializer and credentials into a RestHelper. PopulateBaseInfo stamps device, location and skin
 * data onto a request payload, and ValidateResponse checks the reply. Each helper reads the
 * statics only when it is called, so they must be assigned first. Helpers already set up keep the
 * values they copied even if a property is reassigned later.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CyraNia.F.Services.Utility;
using Api;
using Zennerio.Mobile.Api.Service_Groups.Misc;
using Zennerio.Mobile.Api.Proxy;
using System.Diagnostics;

namespace Zennerio.Mobile.Api
{
    public static class ApiHelper
    {
        #region Constants

        public const string KountCollectorUrl = "https://ssl.kaptcha.com/logo.htm";
        public const string KountMerchantId = "YOUR_KOUNT_MERCHANT_ID";

        #endregion

        #region Properties

        /// <summary>
        /// ServiceUrls appends service names straight onto this value with no separator, so it
        /// needs its trailing slash: "api/" gives "api/Bids.svc/". A null value concatenates as
        /// empty, giving just "Bids.svc/".
        /// </summary>
        public static string BaseUrl { get; set; }

        public static string Username { get; set; }

        public static string Password { get; set; }

        public static string Operator { get; set; }

        public static string DeviceId { get; set; }

        public static string DeviceType { get; set; }

        public static string MemberId { get; set; }

        public static string MobileId { get; set; }

        public static string Token { get; set; }

        /// <summary>
        /// Nullable, and passed to BaseInfo unchanged, so a null means no location is sent rather
        /// than a zero coordinate.
        /// </summary>
        public static decimal? GeoCoordinatesLatitude { get; set; }

        public static decimal? GeoCoordinatesLongitude { get; set; }

        public static long SiteSkinId { get; set; }

        /// <summary>
        /// Handed to every RestHelper in SetupConnection; a null value is allowed there and only
        /// produces a debug message.
        /// </summary>
        public static ICustomSerializer CustomSerializer { get; set; }

        #endregion

        #region Enums

        /// <summary>
        /// Each member is mapped to its endpoint path in ServiceUrls, so a new member needs a
        /// matching case there.
        /// </summary>
        internal enum Services
        {
            Bids,
            Categories,
            Countries,
            EventConfigs,
            EventOwners,
            Login,
            Members,
            OfferListings,
            RedirectLinks,
            ResourceStrings,
            SecretQuestions,
            SiteSkins,
            States,
            Tickets,
            Trades,
            Transfers,
            Venues,
            VenueSeatingMaps,
            Logging
        };

        #endregion

        #region Helpers

        /// <summary>
        /// Most members map to "&lt;Name&gt;.svc/", but Logging maps to "Log.svc/". The default
        /// branch returns BaseUrl unchanged, which is what an integer cast to a value outside the
        /// enum gets.
        /// </summary>
        internal static string ServiceUrls(Services serviceName)
        {
            switch (serviceName)
            {
                case Services.Bids: return BaseUrl + "Bids.svc/";
                case Services.Categories: return BaseUrl + "Categories.svc/";
                case Services.Countries: return BaseUrl + "Countries.svc/";
                case Services.EventConfigs: return BaseUrl + "EventConfigs.svc/";
                case Services.EventOwners: return BaseUrl + "EventOwners.svc/";
                case Services.Login: return BaseUrl + "Login.svc/";
                case Services.Members: return BaseUrl + "Members.svc/";
                case Services.OfferListings: return BaseUrl + "OfferListings.svc/";
                case Services.RedirectLinks: return BaseUrl + "RedirectLinks.svc/";
                case Services.ResourceStrings: return BaseUrl + "ResourceStrings.svc/";
                case Services.SecretQuestions: return BaseUrl + "SecretQuestions.svc/";
                case Services.SiteSkins: return BaseUrl + "SiteSkins.svc/";
                case Services.States: return BaseUrl + "States.svc/";
                case Services.Tickets: return BaseUrl + "Tickets.svc/";
                case Services.Trades: return BaseUrl + "Trades.svc/";
                case Services.Transfers: return BaseUrl + "Transfers.svc/";
                case Services.Venues: return BaseUrl + "Venues.svc/";
                case Services.VenueSeatingMaps: return BaseUrl + "VenueSeatingMaps.svc/";
                case Services.Logging: return BaseUrl + "Log.svc/";
                default: return BaseUrl;
            }
        }

        /// <summary>
        /// Mutates the helper in place and should run before the helper sends anything. Add
        /// appends, so calling it twice on one helper leaves two "System" header entries.
        /// </summary>
        internal static void SetupConnection(this RestHelper helper)
        {
            helper.CustomSerializer = CustomSerializer;

            if (CustomSerializer == null)
            {
                // Debugger.Log only writes to an attached debugger, so a missing serializer is not
                // reported at runtime and setup continues.
                Debugger.Log(1, "ApiHelper", "Serializer is NULL");
            }
            else
            {
                Debugger.Log(1, "ApiHelper", String.Format("{0} helper is using {1}",
                    helper.GetType(), CustomSerializer.GetType().ToString()));
            }

            helper.Credentials.Username = Username;
            helper.Credentials.Password = Password;
            helper.Credentials.Operator = Operator;
            helper.Credentials.AdditionalHeaders.Add(new KeyValuePair<string, string>("System", "Secondary"));
        }

        /// <summary>
        /// Overwrites these six fields on the payload from the current static settings and leaves
        /// its other fields alone. Call it after the statics are set.
        /// </summary>
        public static void PopulateBaseInfo(this BaseInfo info)
        {
            info.ActivityType = 1;
            info.DeviceType = DeviceType;
            info.GeoCoordinatesLatitude = GeoCoordinatesLatitude;
            info.GeoCoordinatesLongitude = GeoCoordinatesLongitude;
            info.SiteSkinId = SiteSkinId;
            info.DeviceIdentifier = DeviceId;
        }

        /// <summary>
        /// Returns true only when StatusCode is the string "200". With throwOnError false it never
        /// throws and returns false on any other status. With true, any other status is logged and
        /// then raised as a CyraniaException.
        /// </summary>
        public static bool ValidateResponse(this ServiceResponse response, bool throwOnError = true)
        {
            // An ordinal string comparison: only the exact text "200" passes, so "201" or " 200"
            // count as failures.
            if (response.StatusCode != "200" && throwOnError)
            {
                var errorCode = response.ErrorCode;

                List<global::Api.Log> logs = new List<global::Api.Log>();
                // Blank or whitespace-only messages are skipped and each remaining message becomes
                // its own log entry. Each entry also carries the error code and the device and
                // member identifiers.
                response.ErrorMessages
                    .Where(m => !String.IsNullOrWhiteSpace(m))
                    .ToList()
                    .ForEach(msg =>
                    {
                        logs.Add(new global::Api.Log
                        {
                            Category = "Api.Client.ErrorResponse",
                            Level = global::Api.LogLevel.Error,
                            Message = String.Format("Error:{0}|{1}|Device:{2}|{3}|{4}|{5}",
                                response.ErrorCode, msg, DeviceType, DeviceId, MemberId, MobileId)
                        });
                    });
                // Logging runs before the throw, so the failure is recorded even if the caller
                // catches the exception.
                LoggingHelper.Log(logs);

                // The cast does not check that the code is a defined ReturnLookups member. The
                // message joins every error message, blanks included, so three messages with a
                // blank middle one give text with two adjacent commas.
                throw new CyraniaException((ReturnValues.ReturnLookups)errorCode,
                    String.Join(",", response.ErrorMessages.Select(x => x.StripHtml())), null);
            }

            return response.StatusCode == "200";
        }

        #endregion
    }

    /// <summary>
    /// Carries the service's error code next to the message so callers can branch on the code
    /// instead of parsing text.
    /// </summary>
    public class CyraniaException : Exception
    {
        public ReturnValues.ReturnLookups ErrorCode { get; set; }

        public CyraniaException(ReturnValues.ReturnLookups errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            this.ErrorCode = errorCode;
        }
    }
}
