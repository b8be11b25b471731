/*
 * Shows the member's ticket groups in a pull-to-refresh list, in one of two modes chosen by the
 * Redeemed intent extra. One mode shows redeemed tickets only; the other shows every ticket state
 * not in FsApplication.CommonTicketStateExclusion. LoadTickets fetches the groups into the tickets
 * field on a worker thread, and LoadUI binds them through a new TicketInfoAdapter on the UI
 * thread; RefreshUi wraps that pair with a loading indicator. OnCreate loads once and sets
 * _activityCreated, so the OnResume that follows creation skips a second load while later resumes
 * reload. The static Finished events of TransferTicketActivity and SellTicketActivity also trigger
 * a reload through Finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyrania.Adapters;
using CyraNia.F.Services.Event;
using PullToRefresharp.Android.Widget;
using Zennerio.Mobile.Api;
using static Zennerio.Mobile.Api.ReturnValues;

namespace Cyrania.Activities.Account
{
	[Activity(Label = "My Activity", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]
	public partial class MyTicketActivity : CyraniaListActivity
	{
		/// <summary>
		/// Intent extra key read in OnCreate; a true value switches the header text, the analytics
		/// page name and the state filter to the redeemed mode.
		/// </summary>
		public const string RedeemedParameterKey = "Redeemed";
		private List<GroupedTicketInfo> tickets;
		/// <summary>
		/// Set at the end of OnCreate and cleared by the next OnResume, so that first resume does
		/// not repeat the load RefreshUi has just started.
		/// </summary>
		private bool _activityCreated;
		private bool _isRedeemed;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// Defaults to false, so an intent without the extra shows the non-redeemed list.
			_isRedeemed = this.Intent.GetBooleanExtra(RedeemedParameterKey, false);

			SetContentView(Resource.Layout.activity_list_tickets);
			EnableDeepMenu();
			FindViewById<TextView>(Resource.Id.header).Text = GetString(_isRedeemed ? Resource.String.txt_header_name_active_ticket : Resource.String.txt_header_name_ticket_list);

			// Subscribing to the static Finished events of the transfer and sell screens lets this
			// list reload whenever either one raises its event.
			TransferTicketActivity.Finished += Finished;
			SellTicketActivity.Finished += Finished;

			RefreshUi();

			var myListView = FindViewById<PullToRefresharp.Android.Widget.ListView>(Android.Resource.Id.List);
			myListView.EmptyView = FindViewById(Android.Resource.Id.Empty);

			myListView.RefreshActivated += (o, e) =>
				{
					Task.Factory.StartNew(() =>
						{
							LoadTickets();
							RunOnUiThread(LoadUI);
						})
					  .ContinueWith(
						  res =>
							  {
								  RunOnUiThread(myListView.OnRefreshCompleted);
							  });
				};

			_activityCreated = true;
		}

		protected override void OnResume()
		{
			GAManager.SendPageView(_isRedeemed ? "Active Tickets View" : "My Tickets View");

			// Android calls OnResume right after OnCreate, so the flag tells that first resume
			// apart from a return to this screen.
			if (_activityCreated)
				_activityCreated = false;
			else
				RefreshUi();

			base.OnResume();
		}
		
		void RefreshUi()
		{
			ShowLoading("Loading...");
			// The continuation runs on a worker, which is why LoadUI posts its binding to the UI
			// thread itself.
			Task.Factory.StartNew(LoadTickets).ContinueWith(res =>
				{
					LoadUI();
					HideLoading();
				});
		}

		void Finished(object sender, EventArgs eventArgs)
		{
			RefreshUi();

			// Looks up the list again and attaches a pull-to-refresh handler that fetches and
			// rebinds like the one set up in OnCreate.
			var myListView = FindViewById<PullToRefresharp.Android.Widget.ListView>(Android.Resource.Id.List);
			myListView.EmptyView = FindViewById(Android.Resource.Id.Empty);

			myListView.RefreshActivated += (o, e) =>
				{
					Task.Factory.StartNew(() =>
						{
							LoadTickets();
							RunOnUiThread(LoadUI);
						})
					  .ContinueWith(
						  res =>
							  {
								  RunOnUiThread(myListView.OnRefreshCompleted);
							  });
				};	
		}
		
		/// <summary>
		/// Loads the member's ticket groups on a worker thread: the redeemed ones in redeemed mode,
		/// otherwise every state but the app's common exclusion.
		/// </summary>
		private void LoadTickets()
		{
			// States are compared by their integer value because the exclusion collection holds
			// ints, so a state whose int is in that collection is dropped from the request.
			var states = _isRedeemed
				? new[] { TicketState.Redeemed }
				: ((TicketState[])Enum.GetValues(typeof(TicketState))).Where(x => !FsApplication.CommonTicketStateExclusion.Contains((int)x)).ToArray();
			// tickets is always written through the out argument; on a non-success code the issue
			// is reported and LoadUI still binds what was returned.
			var response = FsApplication.Logic.GetMyTickets(out tickets, states);
			if (response != ReturnLookups.Success)
				FsApplication.HandleIssues(this, this, response);
		}

		private void LoadUI()
		{
			// Unlike the other list screens, no RefreshRequired handler is attached, and the
			// adapter also receives the redeemed flag.
			TicketInfoAdapter adapter = new TicketInfoAdapter(this, tickets, _isRedeemed);
			RunOnUiThread(() =>
				{
					ListAdapter = adapter;
					adapter.NotifyDataSetChanged();
				});
		}
	}
}
