/*
 * Lists the member's pending ticket transfers with pull-to-refresh. LoadPendingTickets fetches
 * them into the shared transfers field on a worker thread. LoadUI then wraps that list in a new
 * TransferInfoAdapter bound on the UI thread. Loads run from OnCreate through RefreshRequired,
 * again in OnResume, on each pull gesture, and whenever an adapter raises RefreshRequired. A
 * failed or throwing fetch is reported through FsApplication.HandleIssues, yet LoadUI still runs
 * afterwards and rebinds whatever transfers holds.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Cyrania.Adapters;
using CyraNia.F.Services.Transfer;
using PullToRefresharp.Android.Widget;

namespace Cyrania.Activities.Account
{
    [Activity(Label = "My Pending Transfers", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MyPendingTransferActivity : CyraniaListActivity
    {
        /// <summary>
        /// Written by reference in LoadPendingTickets and read by LoadUI; several loads can be in
        /// flight, and each rebinding uses the value present when LoadUI runs.
        /// </summary>
        private List<TransferInfo> transfers;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_listview);
            EnableDeepMenu();

            // Reuses the adapter refresh handler for the first load with the loading indicator;
            // null sender and args are fine because the handler ignores both.
            RefreshRequired(null, null);

            var myListView = FindViewById<PullToRefresharp.Android.Widget.ListView>(Android.Resource.Id.List);
            myListView.EmptyView = FindViewById(Android.Resource.Id.Empty);

            myListView.RefreshActivated += (o, e) =>
                {
                    // The fetch and the rebinding are queued in order inside one task, so the
                    // continuation's OnRefreshCompleted comes only after LoadUI has been posted to
                    // the UI thread.
                    Task.Factory.StartNew(() =>
                        {
                            LoadPendingTickets();
                            RunOnUiThread(LoadUI);
                        })
                          .ContinueWith(
                              res =>
                                  {
                                      RunOnUiThread(myListView.OnRefreshCompleted);
                                  });
                };
        }

        protected override void OnResume()
        {
            // This load runs on a worker; the list is rebound once GetMyPendingTransfers returns.
            Task.Factory.StartNew(LoadPendingTickets)
              .ContinueWith(res => RunOnUiThread(LoadUI));

            base.OnResume();

            GAManager.SendPageView("Pending Transfers View");
        }

        private void LoadUI()
        {
            // Every call makes a new adapter and subscribes RefreshRequired on it, so a reload the
            // adapter requests goes through the same path as the first load.
            var adapter = new TransferInfoAdapter(this, transfers);
            adapter.RefreshRequired += RefreshRequired;
            // Callers already invoke LoadUI through RunOnUiThread; this inner post keeps the
            // assignment on the UI thread even if it is called from a worker.
            RunOnUiThread(() =>
                {
                    ListAdapter = adapter;
                    adapter.NotifyDataSetChanged();
                });
        }

        private void RefreshRequired(object sender, EventArgs eventArgs)
        {
            ShowLoading("Loading...");
            Task.Factory.StartNew(LoadPendingTickets)
              .ContinueWith(
                  res =>
                      {
                          // The continuation runs whether the fetch succeeded or not, so the list
                          // is rebound and the indicator hidden in both cases.
                          RunOnUiThread(LoadUI);
                          HideLoading();
                      });
        }

        private void LoadPendingTickets()
        {
            // Any exception from the service call becomes the UnknownError code, so every failure
            // reaches HandleIssues and the task itself does not fault.
            try
            {
                var response = FsApplication.Logic.GetMyPendingTransfers(ref transfers);
                if (response != Zennerio.Mobile.Api.ReturnValues.ReturnLookups.Success)
                {
                    FsApplication.HandleIssues(this, this, response);
                }
            }
            catch (Exception)
            {
                FsApplication.HandleIssues(this, this, Zennerio.Mobile.Api.ReturnValues.ReturnLookups.UnknownError);
            }

        }
    }
}
