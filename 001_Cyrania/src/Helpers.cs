using Android.Content;


namespace Cyrania
{
    public static class Helpers
    {

        /// <summary>
        /// Extension method for Intent: the started screen clears the task, so Back cannot return
        /// to the screens before it.
        /// </summary>
        public static void ClearHistory(this Intent src)
        {
            src.AddFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
        }

    }

}
