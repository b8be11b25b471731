// Stand-in for PullToRefresharp's list widget: a ListView that raises RefreshActivated when pulled down and
// leaves the refreshing state on OnRefreshCompleted.
using System;
using Android.Content;
using Android.Util;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Device")]

namespace PullToRefresharp.Android.Widget
{
    public class ListView : global::Android.Widget.ListView
    {
        public ListView(Context context) : base(context) { }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool PullToRefreshEnabled { get; set; } = true;

        public bool IsRefreshing { get; private set; }

        public event EventHandler RefreshActivated;

        public void OnRefreshCompleted()
        {
            IsRefreshing = false;
        }

        // The user pulls the list down past the release point and lets go.
        internal void Pull()
        {
            if (!PullToRefreshEnabled || IsRefreshing)
                return;
            IsRefreshing = true;
            RefreshActivated?.Invoke(this, EventArgs.Empty);
        }
    }
}
