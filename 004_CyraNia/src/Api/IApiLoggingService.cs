/*
 * Contract for sending a batch of Api.Log entries in one call.
 */
using System.Collections.Generic;
using CyraNia.F.Services.Account;
using VxServices = CyraNia.F.Services;
namespace Api
{
    public interface IApiLoggingService
    {
        void Log(List<Api.Log> logs);
    }
}
