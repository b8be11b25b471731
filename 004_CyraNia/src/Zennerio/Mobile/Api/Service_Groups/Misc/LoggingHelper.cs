/*
 * Sends API log batches through one shared logging client and discards any failure.
 */
using System.Collections.Generic;
using CyraNia.F.Services.Account;
using VxServices = CyraNia.F.Services;

namespace Zennerio.Mobile.Api.Service_Groups.Misc
{
    public static class LoggingHelper
    {
        /// <summary>
        /// A static field initializer runs before the static constructor body, so the client
        /// already exists when SetupConnection is called.
        /// </summary>
        private static readonly GeneratedClient.ApiLoggingServiceClient _apiLoggingServiceClient = new GeneratedClient.ApiLoggingServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.Logging));

        static LoggingHelper()
        {
            ApiHelper.SetupConnection(_apiLoggingServiceClient);
        }

        /// <summary>
        /// Every exception is swallowed, so a logging failure never reaches the caller and the
        /// batch is simply lost.
        /// </summary>
        public static void Log(List<global::Api.Log> logs)
        {
            try
            {
                _apiLoggingServiceClient.Log(logs);
            }
            catch
            {
            }
        }
    }
}
