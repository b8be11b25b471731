namespace Zennerio.Mobile.Objects
{
	/// <summary>
	/// Kind of event activity; 1 is the value the API helpers always send.
	/// </summary>
	public enum ActivityTypes
	{
		Sport = 1
	}
}
