/*
 * Shows the member's active offer listings in a pull-to-refresh list. Each load runs LoadData on a
 * worker thread, which fetches listings from FsApplication.Logic. On success it builds a fresh
 * adapter and binds it on the UI thread; otherwise it hands the response code to
 * FsApplication.HandleIssues. Loads start from OnCreate with a loading indicator, from OnResume,
 * from a pull gesture and from the adapter's RefreshRequired event, and all of them share the
 * _listings field.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cyrania.Adapters;
using CyraNia.F.Services.Event;
using PullToRefresharp.Android.Widget;
using static Zennerio.Mobile.Api.ReturnValues;

namespace Cyrania.Activities.Account
{
    [Activity(Label = "My Active Listings", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]
    public class MyActiveListingsActivity : CyraniaListActivity
    {
        /// <summary>
        /// Passed by ref to GetActiveListings, which may replace it; each new adapter is built over
        /// whatever it holds at that moment.
        /// </summary>
        private List<OfferListingInfo> _listings;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_list);

            EnableDeepMenu();
            ShowLoading("Loading...");
            // The continuation does not check the task result, so the indicator is hidden whether
            // the load succeeded or failed.
            Task.Factory.StartNew(LoadData).ContinueWith(res =>
                {
                    HideLoading();
                });

            var myListView = FindViewById<PullToRefresharp.Android.Widget.ListView>(Android.Resource.Id.List);
            // With EmptyView set, the list shows the Empty view instead while the adapter has no
            // items.
            myListView.EmptyView = FindViewById(Android.Resource.Id.Empty);

            myListView.RefreshActivated += (o, e) =>
                {
                    Task.Factory.StartNew(LoadData).ContinueWith(res =>
                        {
                            // OnRefreshCompleted touches the view, so it is posted to the UI
                            // thread; it runs after LoadData finishes, even when the load failed.
                            RunOnUiThread(myListView.OnRefreshCompleted);
                        });
                };
        }

        protected override void OnResume()
        {
            // This runs on a worker, as LoadData calls the service. It is in addition to the
            // background load started in OnCreate, so the first display loads twice.
            Task.Factory.StartNew(LoadData);

            base.OnResume();

            GAManager.SendPageView("Active Listings View");
        }

        private void LoadData()
        {
            var response = FsApplication.Logic.GetActiveListings(ref _listings);
            // Only a success rebinds the list; any other code leaves the current adapter in place
            // and is reported through HandleIssues.
            if (response == ReturnLookups.Success)
            {
				LoadUi();
            }
			else
				FsApplication.HandleIssues(this, this, response);
		}

		void LoadUi()
		{
			// A new adapter is made on each load, and its RefreshRequired is wired back here so
			// the adapter can ask this activity for a reload.
			var adapter = new MyOfferListingInfoAdapter(this, _listings);
			adapter.RefreshRequired += RefreshRequired;

			// The adapter is built on the worker thread, but assigning ListAdapter must happen on
			// the UI thread.
			RunOnUiThread(() =>
				{
					ListAdapter = adapter;
					adapter.NotifyDataSetChanged();
				});
		}

        private void RefreshRequired(object sender, EventArgs eventArgs)
        {
            // Same path as the first load in OnCreate: indicator on, LoadData on a worker,
            // indicator off when it completes.
            ShowLoading("Loading...");
            Task.Factory.StartNew(LoadData).ContinueWith(
                res =>
                    {
                        HideLoading();
                    });
        }
    }
}
