namespace Zennerio.Mobile.Objects
{
	/// <summary>
	/// One selectable back-end server with the credentials the app signs in to it with.
	/// </summary>
	public class APIServerConfig
	{
		public string DisplayName { get; set; }
		public string APIServerURL { get; set; }
		public string CyraNiaURL { get; set; }
		public string UserId { get; set; }
		public string Password { get; set; }
		public string DeviceId { get; set; }
		public string DeviceType { get; set; }
	}
}
