using System;

namespace System
{
    /// <summary>
    /// Extension methods placed in the System namespace, so they are visible wherever System is
    /// imported.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Removes any tag and the non-breaking-space entity. Other entities such as &amp;amp; stay
        /// as they are.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex _StripHtml = new System.Text.RegularExpressions.Regex(@"<[^>]*>|&nbsp;", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.CultureInvariant);

        /// <summary>
        /// A non-breaking-space entity or a block tag, with the white space around a run of them;
        /// each run becomes one space so the words on either side stay apart.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex _Gaps = new System.Text.RegularExpressions.Regex(@"\s*(?:(?:&nbsp;|</?(?:p|div|br|li|ul|ol|tr|td|th|table|h[1-6])\b[^>]*>)\s*)+", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.CultureInvariant);

        /// <summary>
        /// A null input throws from Regex.Replace. An empty or tag-only input comes back as ".".
        /// </summary>
        public static string StripHtml(this string input)
        {
            var noHtml = StringExtensions._StripHtml.Replace(StringExtensions._Gaps.Replace(input, " "), string.Empty);
            noHtml = noHtml.Trim();
            // Appends a period so the result always reads as one sentence, for example "<p>Sold
            // out</p>" becomes "Sold out.".
            if (!noHtml.EndsWith("."))
            {
                noHtml = noHtml + ".";
            }
            return noHtml;
        }

    }
}
