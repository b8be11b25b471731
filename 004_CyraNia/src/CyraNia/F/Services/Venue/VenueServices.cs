/*
 * Defines the venue contracts VenueInfo and VenueSeatingMapInfo, each wrapped in a list by its
 * ServiceResponse subclass and returned through the venue clients. VenueSeatingMapInfo links a map
 * to its venue through VenueId.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Venue
{
	[DataContract]
	public class VenueServiceResponse : ServiceResponse
	{
		[DataMember]
		public List<VenueInfo> Venues { get; set; }
	}

	[DataContract]
	public class VenueSeatingMapInfo : BaseInfo
	{
		[DataMember]
		public long? VenueSeatingMapId { get; set; }

		[DataMember]
		public long? VenueId { get; set; }
	}

	[DataContract]
	public class VenueSeatingMapServiceResponse : ServiceResponse
	{
		[DataMember]
		public List<VenueSeatingMapInfo> VenueSeatingMaps { get; set; }
	}

	[DataContract]
	public class VenueInfo : BaseInfo
	{
		[DataMember]
		public long? VenueId { get; set; }

		[DataMember]
		public string VenueName { get; set; }

		[DataMember]
		public int? EventsCount { get; set; }
	}
}
