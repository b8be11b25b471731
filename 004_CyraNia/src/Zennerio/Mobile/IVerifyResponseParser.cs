/*
 * Parses a JSON string into a VerifyResponse object.
 */
namespace Zennerio.Mobile
{
    public interface IVerifyResponseParser
    {
        VerifyResponse ParseVerifyResponse(string json);
    }
}
