/*
 * Parses JSON text into standard or score phone-ID response objects.
 */
namespace Zennerio.Mobile
{
    public interface IPhoneIdResponseParser
    {
        PhoneIdStandardResponse ParsePhoneIdStandardResponse(string json);
        PhoneIdScoreResponse ParsePhoneIdScoreResponse(string json);
    }
}
