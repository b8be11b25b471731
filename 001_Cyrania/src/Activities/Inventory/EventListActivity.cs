/*
 * Lists events for purchase under a Sports/Performance segmented switch and opens the ticket
 * screen for a tapped event. LoadTable fetches all events into _items. RefreshUi filters them by
 * the category ids of the selected segment, sorts them by start time then name, and installs a new
 * adapter on the UI thread. OnResume and pull-to-refresh both run LoadTable then RefreshUi off the
 * UI thread, while the segment listener reruns only RefreshUi on the events already loaded.
 * OnPause saves the selected segment and OnResume restores it, so Initialize must set up
 * _segmentedButton before either runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Cyrania.Adapters;
using Cyrania.Controls;

using CyraNia.F.Services.Event;
using CyraNia.F.Services.Shared;

using PullToRefresharp.Android.Widget;


using static Zennerio.Mobile.Api.ReturnValues;
using Zennerio.Mobile.Logic;
using Zennerio.Mobile.Objects;

namespace Cyrania.Activities.Inventory {
  [Activity(Label = "Events",
     ScreenOrientation = ScreenOrientation.Portrait,
     ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden
         | ConfigChanges.ScreenLayout)]
  public class EventListActivity : CyraniaListActivity {
    private IEnumerable<EventConfigInfo> _items;
    private SegmentedButton _segmentedButton;

    /// <summary>
    /// Hosted as HomeActivity's Buy tab, so back is handed to the host, which either switches to
    /// MobileId or exits.
    /// </summary>
    public override void OnBackPressed() {
      var parent = (HomeActivity)Parent;
      parent.OnBackPressed();
    }

    protected override void OnCreate(Bundle bundle) {
      base.OnCreate(bundle);
      this.SetContentView(Resource.Layout.EventList);

      Initialize();

      var myListView = FindViewById<PullToRefresharp.Android.Widget.ListView>(Android.Resource.Id.List);
      myListView.EmptyView = this.FindViewById(Android.Resource.Id.Empty);

      // Runs off the UI thread, and RefreshUi posts its own view changes back. The continuation
      // runs even if the task faults, so the refresh indicator always stops.
      myListView.RefreshActivated +=
          (o, e) => {
            Task.Factory.StartNew(() => {
              LoadTable();
              RefreshUi();
            })
                .ContinueWith(res =>
                              RunOnUiThread(() => {
                                myListView.OnRefreshCompleted();
                              }));
          };
      
    }

    protected override void OnListItemClick(Android.Widget.ListView l, View v, int position, long id) {
      // Skips a tapped plain TextView row, such as the footer added in Initialize, whose position
      // lies past the last event.
      if (v is TextView) {
        return;
      }

      IEnumerable<long> ids;

      if (_segmentedButton.GetSelectedButtonIndex() == 0) {
        FsApplication.Logic.GetSportsCategories(out ids);
      }
      else {
        FsApplication.Logic.GetPerformanceCategories(out ids);
      }

      // Uses the same filter and start-time-then-name order as the adapter built in RefreshUi, so
      // position indexes the tapped row: position 2 is the third event of the selected segment.
      var evnt = _items.OrderBy(x => x.StartDateTime)
          .ThenBy(y => y.Name)
          .Where(x => ids.ToBeContained(x.CategoryId))
          .ElementAt(position);
      // The event goes to the ticket screen as a serialized string under "EventConfigInfo", and
      // this list then finishes.
      var intent = new Intent(this, typeof(AvailableTicketsActivity));
      intent.PutExtra("EventConfigInfo", FsApplication.Serializer.Serialize(evnt));
      StartActivity(intent);
      Finish();

      GAManager.SendEvent("Buy Cell", "Selected", evnt.Name);
    }

    protected override async void OnResume() {
      base.OnResume();

      GAManager.SendPageView("Buy View");
      _segmentedButton.Focusable = false;

      ShowLoading("Loading...");
      await Task.Factory.StartNew(() => {
        LoadTable();
        RefreshUi();
      });

      var pref = Application.Context.GetSharedPreferences("MyApp", FileCreationMode.Private);
      // 3 means no saved choice. A saved index from OnPause, for example 1, reselects Performance
      // through the segment listener and rebinds the list.
      var lastSelectedIndex = pref.GetInt("lastSelectedIndex", 3);

      if (lastSelectedIndex != 3) {
        _segmentedButton.MOnClickListenerExternal(lastSelectedIndex);
      }else {
        // With no saved choice, try Performance if Sports is empty, then go back to Sports if that
        // is empty too. No adapter means the load failed and was already reported.
        if (ListAdapter != null && ListAdapter.Count == 0)
        {
            _segmentedButton.MOnClickListenerExternal(1);
        }
        if (ListAdapter != null && ListAdapter.Count == 0)
        {
            _segmentedButton.MOnClickListenerExternal(0);
        }
      }
      HideLoading();
      _segmentedButton.Focusable = true;
    }

    private void Initialize() {
      _segmentedButton = FindViewById<SegmentedButton>(Resource.Id.eventlist_sportsperformance_btn);

      // Opens Settings: the host's tab when this activity is hosted, otherwise a new HomeActivity
      // whose "tab" extra is read by PickTabToShow.
      var location = FindViewById<TextView>(Resource.Id.location_text);
      if (location != null) {
        location.Click +=
            (sender, args) => {
              var parent = Parent as HomeActivity;
              if (parent != null) {
                parent.TabHost.SetCurrentTabByTag("Settings");
              }
              else {
                Intent homeIntent = new Intent(this, typeof(HomeActivity));
                homeIntent.PutExtra("tab", "Settings");
                StartActivity(homeIntent);
              }
            };
      }

      // Index 0 is Sports and 1 is Performance; RefreshUi and OnListItemClick pick category ids by
      // this order.
      _segmentedButton.AddButtons(new[] { GetString(Resource.String.Browse_Category_Sports), GetString(Resource.String.Browse_Category_Performance) });
      _segmentedButton.SetPushedButtonIndex(0);
      _segmentedButton.Focusable = false;
      // Both taps and OnResume land here. Any index but 0 selects Performance, and the list is
      // rebuilt from the loaded _items without reloading.
      _segmentedButton.MOnClickListenerExternal =
          index => {
            if (index == 0) {
              GAManager.SendEvent("Segment Button", "Tapped", "Sports");
              _segmentedButton.SetPushedButtonIndex(0);
              RefreshUi();
            }
            else {
              GAManager.SendEvent("Segment Button", "Tapped", "Performance");
              _segmentedButton.SetPushedButtonIndex(1);
              RefreshUi();
            }
          };
      ListView.AddFooterView(
          new TextView(this) {
            Text = "Numbers are updated every 10 mins",
            Gravity = GravityFlags.CenterHorizontal | GravityFlags.Bottom,
            Clickable = false,
            Focusable = false,
            LongClickable = false
          });
    }

    private void LoadTable() {
      // On failure HandleIssues reports the code, and callers still go on to RefreshUi.
      ReturnLookups code = FsApplication.Logic.GetEvents(out _items);
      if (code != ReturnLookups.Success) {
        FsApplication.HandleIssues(this, this, code, false);
      }
    }

    /// <summary>
    /// Called off the UI thread from OnResume and refresh, and on the UI thread from the segment
    /// listener. View changes therefore go through RunOnUiThread, which runs at once when already
    /// on the UI thread.
    /// </summary>
    private void RefreshUi() {
      var location = FindViewById<TextView>(Resource.Id.location_text);
      IEnumerable<long> ids;
      ReturnLookups code = _segmentedButton.GetSelectedButtonIndex() == 0
                               ? FsApplication.Logic.GetSportsCategories(out ids)
                               : FsApplication.Logic.GetPerformanceCategories(out ids);

      // The label shows the matching skin name as "(Name)", or "(All Locations)" when no skin
      // matches. It is left as is when Skins is null.
      if (FsApplication.Logic.Skins != null)
      {
          var skin = FsApplication.Logic.Skins.FirstOrDefault(x => x.SiteSkinId == Zennerio.Mobile.Logic.CyraNia.SiteSkinId);

          RunOnUiThread(() =>
          {
              if (skin != null)
              {
                  location.Text = "(" + skin.Name + ")";
              }
              else
              {
                  location.Text = "(All Locations)";
              }
          });
      }

      // A failed category lookup is reported, and a null _items skips binding; in either case the
      // current adapter stays.
      if (code == ReturnLookups.Success) {
        if (_items != null) {
          var adapter =
              new EventConfigInfoAdapter(
                  this, _items.Where(x => ids.ToBeContained(x.CategoryId))
                      .OrderBy(x => x.StartDateTime)
                      .ThenBy(y => y.Name));
          RunOnUiThread(() => {
            ListAdapter = adapter;
            adapter.NotifyDataSetChanged();
          });
        }
      }
      else {
        FsApplication.HandleIssues(this, this, code, false);
      }
    }

      protected override void OnPause()
      {
          base.OnPause();

          // Saves the segment index that OnResume restores; Commit writes it before returning.
          var pref = Application.Context.GetSharedPreferences("MyApp", FileCreationMode.Private);
          var editor = pref.Edit();
          editor.PutInt("lastSelectedIndex", _segmentedButton.GetSelectedButtonIndex());
          editor.Commit();
      }
  }
}
