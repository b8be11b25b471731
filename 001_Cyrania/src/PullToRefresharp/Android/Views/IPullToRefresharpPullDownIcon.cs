/*
 * Contract for a pull-down icon that receives pull progress through SetProgress.
 */
using Android.Views;
using Android.Widget;

namespace PullToRefresharp.Android.Views
{
	public interface IPullToRefresharpPullDownIcon
	{
		void SetProgress(float progress);
	}
}
