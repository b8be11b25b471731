/*
 * Adds string, decimal and DateTime extensions that test text against email, phone and Canadian
 * postal code patterns, fold a string into an integer, and format money and dates. It also adds
 * event helpers that build event date text and list which properties differ between two offer
 * listings. The event helpers reuse the date formatting above, and the listing comparison turns
 * each property value into text before comparing, so two values count as equal when their text
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace System
{
    /// <summary>
    /// Extension methods helpers
    /// </summary>
    public static class SystemExtensionHelper
    {
        /// <summary>
        /// IsMatch searches anywhere in the input, so text that merely contains an address passes;
        /// IgnoreCase lets the two-letter country part match lowercase too.
        /// </summary>
        private static readonly Regex _Emails = new Regex(@"[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+(?:[A-Z]{2}|com|org|net|edu|gov|mil|biz|info|mobi|name|aero|asia|jobs|museum)\b", RegexOptions.IgnoreCase);
        /// <summary>
        /// Not anchored, so any ten digits grouped three, three, four with optional parentheses,
        /// dash, dot or space match, even inside longer text.
        /// </summary>
        private static readonly Regex _Phones = new Regex(@"\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})");
        /// <summary>
        /// Anchored at both ends: the whole input must be letter-digit-letter, an optional single
        /// space, then digit-letter-digit, in either case.
        /// </summary>
        private static readonly Regex _CanadaZip = new Regex("^[a-z][0-9][a-z] ?[0-9][a-z][0-9]$", RegexOptions.IgnoreCase);
        
        public static bool IsAnEmail(this string src)
        {
            return _Emails.IsMatch(src);
        }

        public static bool IsAPhoneNumber(this string src)
        {
            return _Phones.IsMatch(src);
        }

        public static bool IsCanadianZip(this string src)
        {
            return _CanadaZip.IsMatch(src);
        }

        /// <summary>
        /// Adds the char codes of leading characters and stops once the rest of the string parses
        /// as an integer, adding that number. For "ab12" it gives 97 + 98 + 12 = 207. A digit whose
        /// remainder does not parse, as in "1a", adds its code instead (49 + 97 = 146). An empty
        /// string gives 0.
        /// </summary>
        public static int NumericValue(this string alphanumeric)
        {
            var cs = 0;
            var i = 0;

            while(i<alphanumeric.Length)
            {
                if(!char.IsNumber(alphanumeric[i]))
                {
                    cs += alphanumeric[i];
                    i++;
                }
                else
                {
                    var dvalue = 65;
                    if(int.TryParse(alphanumeric.Substring(i), out dvalue))
                    {
                        cs += dvalue;
                        break;
                    }

                    cs += alphanumeric[i];
                    i++;
                }
            }

            return cs;
        }

        /// <summary>
        /// Math.Round on decimal rounds halves to even, so 2.345m becomes "$2.34"; the number uses
        /// the current culture's format.
        /// </summary>
        public static string ToUSCurrencyString(this decimal item, int roundTo = 2)
        {
            return string.Format("${0}", Math.Round(item, roundTo));
        }

        public static string ToUSCurrencyString(this decimal? item)
        {
            if (item != null)
            {
                return string.Format("${0}", Math.Round(((decimal)item), 2));
            }

            return string.Empty;
        }

        public static string GetFSDisplayString(this DateTime src)
        {
            return src.ToString("ddd, MMMM d, yyyy h:mm tt");
        }

        public static string GetFSDisplayString(this DateTime? src)
        {
            return src.GetValueOrDefault().ToString("ddd, MMMM d, yyyy h:mm tt");
        }
    }
}

/// Event Specific
namespace CyraNia.F.Services.Event
{
    /// <summary>
    /// Extension methods helpers
    /// </summary>
    public static class ExtensionsHelper
    {
        public static string GetFormattedDateTimeString(this EventConfigInfo item)
        {
            if(item == null) return string.Empty;

            // Either field holding this exact text keeps the placeholder; only when both hold
            // other values is the local start time formatted and the time zone appended.
            var eventDateTime = "To Be Announced";
            if(item.EventDate != eventDateTime && item.StartTime != eventDateTime)
            {
                eventDateTime = string.Format("{0} {1}", item.EventLocalStartDateTime.GetFSDisplayString(), item.TimeZoneDisplay);
            }

            return eventDateTime;
        }

        public static string GetTimezoneAbbrev(this EventConfigInfo item)
        {
            return item != null ? item.TimeZoneDisplay : string.Empty;
        }

        /// <summary>
        /// True when the id is one of the ids; a null id is in none.
        /// </summary>
        public static bool ToBeContained(this IEnumerable<long> ids, long? id)
        {
            return id.HasValue && ids != null && ids.Contains(id.Value);
        }


        /// <summary>
        /// Compares every public property of item1's runtime type except names listed in
        /// excludeProps, which must not be null. It returns property name mapped to "old → new"
        /// text for each property whose formatted values differ.
        /// </summary>
        public static Dictionary<string, string> GetOfferListingDifferences(this OfferListingInfo item1, OfferListingInfo item2, List<string> excludeProps)
        {
            var OfferListingDifferences = new Dictionary<string, string>();
            
            var PropertyInfos = item1.GetType().GetProperties();

            foreach (var property in PropertyInfos)
            {
                if (!excludeProps.Any(x => (x == property.Name)))
                {
                    string property1ToString = GetFormattedValueAsString(property.GetValue(item1, null));
                    string property2ToString = GetFormattedValueAsString(property.GetValue(item2, null));

                    if (!(property1ToString == property2ToString))
                    {
                        OfferListingDifferences.Add(property.Name, (property1ToString + " → " + property2ToString) );
                    }
                }
            }

            return OfferListingDifferences;
        }

        private static string GetFormattedValueAsString(this object value)
        {
            return value != null ? value.GetType() == typeof(decimal) || value.GetType() == typeof(decimal?) ? String.Format("{0:C}", value) : String.Format("{0}", value) : string.Empty;

        }
    }
}
