/*
 * Public fields, not properties, keeping separate outcome and text for the submit step and the
 * reset request.
 */
namespace Zennerio.Mobile.Objects
{
	public class PasswordResetResult
	{
		public int SubmitResponseCode;
		public bool IsSuccessfulSubmit;
		public bool IsSuccessfulReset;
		public string ResponseFromSubmit;
		public string ResponseFromResetRequest;
	}
}
