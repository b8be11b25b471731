/*
 * Defines the data contracts exchanged with the account services. Request bodies are MemberInfo,
 * LoginInfo and CreditCardInfo. Responses derive from ServiceResponse and cover login,
 * registration, buddy lists, credit cards and settlement methods. LoginServiceClient posts
 * LoginInfo and MemberInfo and reads back LoginServiceResponse and RegisterServiceResponse. Each
 * property here carries [DataMember] under a [DataContract] class, so DataContractSerializer and
 * Newtonsoft.Json take the marked properties as the wire shape and use each property name as the
 * field name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyraNia.F.Services.Utility;
using Newtonsoft.Json;
using Zennerio.Mobile.Api.Proxy;

namespace CyraNia.F.Services.Account
{
	/// <summary>
	/// Body that LoginServiceClient.CreateMember posts to register a member. Nullable ids and flags
	/// can be left null, but the three DateTime fields are value types and hold DateTime.MinValue
	/// if the caller never sets them.
	/// </summary>
	[DataContract]
	public class MemberInfo:BaseInfo
	{
		[DataMember]
		public string EmailAddress { get; set; }

		[DataMember]
		public string Password { get; set; }

		[DataMember]
		public string ConfirmPassword { get; set; }

		[DataMember]
		public string FirstName { get; set; }

		[DataMember]
		public string LastName { get; set; }
		
		[DataMember]
		public int? TimeZoneId { get; set; }

		[DataMember]
		public int? SecurityQuestion1Id { get; set; }

		[DataMember]
		public string SecurityAnswer1 { get; set; }

		[DataMember]
		public int? SecurityQuestion2Id { get; set; }

		[DataMember]
		public string SecurityAnswer2 { get; set; }

		[DataMember]
		public bool? IsTermsAndConditionsAccepted { get; set; }

		[DataMember]
		public bool? IsPrivacyPolicyAccepted { get; set; }

		[DataMember]
		public string ExternalAccountNumber { get; set; }

		[DataMember]
		public string HomePhone { get; set; }

		[DataMember]
		public string WorkPhone { get; set; }

		[DataMember]
		public string CellPhone { get; set; }

		[DataMember]
		public DateTime InitDate { get; set; }

		[DataMember]
		public DateTime BirthDay { get; set; }

		[DataMember]
		public DateTime UpdateDate { get; set; }

		[DataMember]
		public List<Address> Addresses { get; set; }

		[DataMember]
		public string MemberState { get; set; }

		[DataMember]
		public List<int> EventOwnerIDs { get; set; }
		
	}

	[DataContract]
	public class MobileIdentifierInfo:BaseInfo
	{
        [DataMember]
		public string MobileId { get; set; }

	}

	


	/// <summary>
	/// Returned by LoginServiceClient.Login. MemberId is nullable here, so when the response
	/// carries no member id it stays null rather than reading as 0.
	/// </summary>
	[DataContract]
	public class LoginServiceResponse : ServiceResponse
	{
        [DataMember]
		public long? MemberId { get; set; }

        [DataMember]
		public string FirstName { get; set; }

        [DataMember]
		public string LastName { get; set; }

        [DataMember]
		public string MobileIdentificationNumber { get; set; }

        [DataMember]
		public string Token { get; set; }
	}

	[DataContract]
	public class BuddyListServiceResponse : ServiceResponse
	{
		[DataMember]
		public List<BuddyInfo> BuddyList { get; set; }
	}
	[DataContract]
	public class CreditCardServiceResponse : ServiceResponse
	{
		/// <summary>
		/// The attribute sets no Name, so the wire field name is this lowercase property name as
		/// written, and renaming the property changes the contract.
		/// </summary>
		[DataMember]
		public CreditCardInfo creditcard { get; set; }
	}

	[DataContract]
	public class RegisterServiceResponse : ServiceResponse
	{
		/// <summary>
		/// Unlike LoginServiceResponse.MemberId this is a non-nullable long, so a missing value
		/// reads as 0 rather than null.
		/// </summary>
		[DataMember]
		public long MemberId { get; set; }

		[DataMember]
		public string MobileIdentificationNumber { get; set; }

		[DataMember] 
		public string LastName { get; set; }

		[DataMember] 
		public string FirstName { get; set; }
	}

	/// <summary>
	/// Body that LoginServiceClient.Login posts: the email and password pair also found in
	/// MemberInfo, plus a mobile identification number, a field that the login and register
	/// responses also carry.
	/// </summary>
	[DataContract]
	public class LoginInfo : BaseInfo
	{
		[DataMember]
		public string EmailAddress { get; set; }

		[DataMember]
		public string Password { get; set; }

		[DataMember]
		public string MobileIdentificationNumber { get; set; }

		[DataMember]
		public bool? ForceCreateMobileIdentificationNumber { get; set; }
	}

	[DataContract]
	public class BuddyInfo : BaseInfo
	{
		[DataMember]
		public string FirstName { get; set; }

		[DataMember]
		public string LastName { get; set; }

		[DataMember]
		public string EmailAddress { get; set; }

		[DataMember]
		public string DisplayName { get; set; }

		[DataMember]
		public string PhoneNumber { get; set; }

		[DataMember]
		public string PhoneExtension { get; set; }
	}

	[DataContract]
	public class SettlementMethodServiceResponse : ServiceResponse
	{
		[DataMember]
		public List<SettlementMethodInfo> SettlementMethods { get; set; }
	}

	/// <summary>
	/// Holds card and billing details. The card type is a raw byte code, and the state and country
	/// are referenced by id rather than by name.
	/// </summary>
	[DataContract]
	public class CreditCardInfo : BaseInfo
	{
		[DataMember]
		public string FullName { get; set; }

		[DataMember]
		public byte? CreditCardType { get; set; }

		[DataMember]
		public string CreditCardNumber { get; set; }

		[DataMember]
		public int? ExpirationMonth { get; set; }

		[DataMember]
		public int? ExpirationYear { get; set; }

		[DataMember]
		public string SecurityCode { get; set; }

		[DataMember]
		public string BillingAddress1 { get; set; }

		[DataMember]
		public string BillingAddress2 { get; set; }

		[DataMember]
		public string City { get; set; }

		[DataMember]
		public int? StateId { get; set; }

		[DataMember]
		public string ZipCode { get; set; }

		[DataMember]
		public int? CountryId { get; set; }
		
		[DataMember]
		public long? ID { get; set; }
		
	}
}
