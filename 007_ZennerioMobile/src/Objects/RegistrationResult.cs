/*
 * Registration outcome with member identity. Messages starts null and stays null unless a caller
 * assigns a list.
 */
using System.Collections.Generic;

namespace Zennerio.Mobile.Objects
{
	public class RegistrationResult
	{
		public string First { get; set; }
		public string Last { get; set; }
		public string MobileId { get; set; }
		public long MemberId { get; set; }
		public List<string> Messages { get;  set; }
	}
}
