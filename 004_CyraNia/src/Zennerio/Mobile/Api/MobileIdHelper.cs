/*
 * Holds only an empty public constructor, with no fields or other members.
 */
using CyraNia.F.Services.Utility;
using CyraNia.F.Services.Account;
using Newtonsoft.Json.Linq;
using Zennerio.Mobile.Objects;

namespace Zennerio.Mobile.Api
{
    public class MobileIdHelper
    {
	    public MobileIdHelper() 
	    {
            
	    }
    }
}
