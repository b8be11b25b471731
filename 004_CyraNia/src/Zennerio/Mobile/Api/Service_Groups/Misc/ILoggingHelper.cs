/*
 * Takes a batch of global Api.Log entries in one call.
 */
using System.Collections.Generic;

namespace Zennerio.Mobile.Api.Service_Groups.Misc
{
    public interface ILoggingHelper
    {
        void Log(List<global::Api.Log> logs);
    }
}
