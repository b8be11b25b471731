namespace Zennerio.Mobile
{
    /// <summary>
    /// None is 0, so an unset value reads as no authentication.
    /// </summary>
    public enum AuthenticationMethod
    {
        None = 0,
        HmacSha1 = 1,
        HmacSha256 = 2
    }

    /// <summary>
    /// Real result codes run from 100 to 105; Other is int.MaxValue so it stays clear of them.
    /// </summary>
    public enum CleansingCode
    {
        None = 0,
        NoChange = 100,
        Changed = 101,
        RestrictedNumber = 102,
        NoMatch = 103,
        Invalid = 104,
        PartialMatch = 105,
        Other = int.MaxValue
    }

    public enum CodeState
    {
        None = 0,
        Valid = 1,
        Invalid = 2,
        Unknown = 3,
        Other = 4
    }

    /// <summary>
    /// Neutral is 6 and comes after High, so numeric order does not rank risk from Neutral onward.
    /// </summary>
    public enum RiskLevel
    {
        None = 0,
        Low = 1,
        MediumLow = 2,
        Medium = 3,
        MediumHigh = 4,
        High = 5,
        Neutral = 6,
        Other = int.MaxValue
    }

    /// <summary>
    /// Other is int.MaxValue, so comparing against Allow with greater-than also catches it.
    /// </summary>
    public enum TransactionRecommendation
    {
        None = 0, 
        Block = 1,
        Flag = 2,
        Allow = 3,
        NotApplicable = 4,
        Other = int.MaxValue
    }

    public enum VerificationMethod
    {
        None = 0, 
        Call = 1,
        Sms = 2,
        Push = 3,
        SoftToken = 4,
        TwoWaySms = 5
    }
}

    /// <summary>
    /// The service sends the phone type as a numeric code; codes not named here keep their number.
    /// </summary>
    public enum PhoneType
    {
        None = 0
    }

    /// <summary>
    /// The service's numeric error code; codes not named here keep their number.
    /// </summary>
    public enum TeleSignErrorCode
    {
        None = 0
    }

    /// <summary>
    /// The service's numeric transaction status code; codes not named here keep their number.
    /// </summary>
    public enum TransactionStatusCode
    {
        None = 0
    }
