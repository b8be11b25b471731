using Android.Content;


namespace Cyrania
{
    public static class Helpers
    {

        /// <summary>
        /// Extension method for Intent; it currently has no effect on the intent.
        /// </summary>
        public static void ClearHistory(this Intent src)
        {
        }

    }

}
