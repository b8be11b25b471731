/*
 * Defines the lookup contracts shared across services: site skins, countries, states, secret
 * questions and resource strings. Each is an info class plus a ServiceResponse subclass that wraps
 * either a list or a single value. CountryServiceClient, StateServiceClient, SiteSkinServiceClient
 * and ResourceStringServiceClient return these responses.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Shared
{
	[DataContract]
	public class SiteSkinServiceResponse : ServiceResponse
	{
		[DataMember]
		public List<SiteSkinInfo> SiteSkins { get; set; }
	}

	[DataContract]
	public class CountryServiceResponse : ServiceResponse
	{
		[DataMember]
		public List<CountryInfo> Countries { get; set; }
	}

	[DataContract]
	public class CountryInfo : BaseInfo
	{
		[DataMember]
		public long? CountryId { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Abbreviation { get; set; }
	}

	/// <summary>
	/// Carries a single string, like ResourceStringInfo, instead of a list like the other responses
	/// here.
	/// </summary>
	[DataContract]
	public class ResourceStringServiceResponse : ServiceResponse
	{
		[DataMember]
		public string ResourceStringValue { get; set; }
	}

	[DataContract]
	public class StateServiceResponse : ServiceResponse
	{
		[DataMember]
		public List<StateInfo> States { get; set; }
	}

	[DataContract]
	public class SecretQuestionInfo : BaseInfo
	{
		[DataMember]
		public long? SecretQuestionId { get; set; }

		[DataMember]
		public string Question { get; set; }
	}

	[DataContract]
	public class StateInfo : BaseInfo
	{
		[DataMember]
		public long? StateId { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Abbreviation { get; set; }

		/// <summary>
		/// Ties the state to its country. Unlike CountryInfo.CountryId this is a non-nullable long,
		/// so an unset value reads as 0.
		/// </summary>
		[DataMember]
		public long CountryId { get; set; }
	}

	[DataContract]
	public class ResourceStringInfo : BaseInfo
	{
		[DataMember]
		public string ResourceStringValue { get; set; }
	}

	[DataContract]
	public class SecretQuestionServiceResponse : ServiceResponse
	{
		[DataMember]
		public List<SecretQuestionInfo> SecretQuestions { get; set; }
	}

	[DataContract]
	public class SiteSkinInfo : BaseInfo
	{
		[DataMember]
		public string Name { get; set; }
	}
}
