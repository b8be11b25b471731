/*
 * Builds the tabbed home screen, hosting one child activity per tab: MobileId, Account, Settings,
 * More and Buy, added in the same order as _tabs. The MobileId and Account tabs show a login
 * screen or the account screens, depending on the sign-in state at creation. PickTabToShow then
 * opens the tab named or numbered in the "tab" intent extra, or MobileId otherwise. Each tab
 * change records LastTab and sets full screen brightness only on MobileId while signed in.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Cyrania.Activities.Account;
using Cyrania.Activities.Misc;

using CyraNia.F.Services.Account;

using static Zennerio.Mobile.Api.ReturnValues;
using Zennerio.Mobile.Logic;

namespace Cyrania.Activities.Inventory {
  [Activity(Label = "Home",
      Theme = "@android:style/Theme.NoTitleBar",
     ScreenOrientation = ScreenOrientation.Portrait,
     ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden
         | ConfigChanges.ScreenLayout)]
  public partial class HomeActivity : CyraniaTabActivity {
    /// <summary>
    /// Index order matches the order in which LoadPage adds the tabs, so a numeric "tab" extra such
    /// as "4" resolves to "Buy".
    /// </summary>
    private readonly string[] _tabs = new[] {"MobileId", "Account", "Settings", "More", "Buy"};

    private TabHost.TabSpec _tabSpec;
    public string LastTab;
    private bool _isLogout;

    protected override void OnCreate(Bundle bundle) {
      base.OnCreate(bundle);
      this.SetContentView(Resource.Layout.Home);

      // The handler is added on every create and removed by UserChangedStatus.
      Zennerio.Mobile.Logic.CyraNia.UserStatusChanged += UserChangedStatus;
      TabWidget.SetBackgroundColor(Resources.GetColor(Resource.Color.fs_orange01));
      TabHost.TabChanged +=
          (sender, args) => {
            var host = sender as TabHost;
            if (host != null) {
              LastTab = host.CurrentTabTag;

              GAManager.SendEvent("Tab Bar Item", "Tapped", host.CurrentTabTag);

              // 1.0 is full brightness and -1 hands brightness back to the system setting. Only a
              // signed-in user's MobileId tab is shown at full brightness.
              if (LastTab.Equals("MobileId", StringComparison.CurrentCultureIgnoreCase)) {
                if (FsApplication.Logic.IsLoggedIn) {
                  SetScreenBrightness(1.0f);
                }
                else {
                  SetScreenBrightness(-1.0f);
                }
              }
              else {
                SetScreenBrightness(-1.0f);
              }
            }
          };

      LoadPage();
    }

    protected override void OnResume() {
      base.OnResume();

      GAManager.SendPageView("Home View");
    }

    public override void OnBackPressed() {
      // Back from any other tab returns to MobileId; back on MobileId closes the activity and ends
      // the whole process.
      RunOnUiThread(() => {
        if (TabHost.CurrentTabTag != "MobileId") {
          TabHost.SetCurrentTabByTag("MobileId");
        }
        else {
          base.OnBackPressed();
          Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }
      });
    }

    private void LoadPage() {
      SetupMobileIdTab();
      SetupAccountTab();
      SetupSettingsTab();
      SetupMoreTab();
      SetupBuyTab();

      PickTabToShow();
    }


    private void PickTabToShow() {
      // Extras are read inside try, so a failure there, or a missing extra, leaves tag empty and
      // MobileId is shown.
      string tag = "";
      try {
        bool isCameFromBrowse = false;
        if (this.Intent.Extras != null) {
          isCameFromBrowse = this.Intent.Extras.ContainsKey("Browse");
        }
        tag = this.Intent.GetStringExtra("tab");
      }
      catch (Exception) {}

      // An index beyond 4 throws IndexOutOfRange, because only the extras reading is inside try.
      if (!string.IsNullOrWhiteSpace(tag)) // assumes user intentionally clicked one of the tab
      {
        int index = 0;
        // A numeric tag is an index into _tabs, so "2" opens Settings. Any other text is used as a
        // tag name directly, as EventListActivity does with "Settings".
        if (int.TryParse(tag, out index)) {
          string tagFromIndex = _tabs[index];
          TabHost.SetCurrentTabByTag(tagFromIndex ?? tag); //default to original intended content
        }
        else {
          TabHost.SetCurrentTabByTag(tag);
        }
      }
      else {
        // Signed out, the MobileId tab holds the login screen.
        TabHost.SetCurrentTabByTag("MobileId");
      }

      // Runs after the tab is chosen and paints every tab indicator black over the orange
      // TabWidget background set in OnCreate.
      for (int i = 0; i < TabWidget.TabCount; i++) {
        TabWidget.GetChildTabViewAt(i).SetBackgroundColor(Color.Black);
      }
    }

    /// <summary>
    /// Tab content is fixed when the tab is added: LoginActivity while signed out, MobileIdActivity
    /// when signed in.
    /// </summary>
    private void SetupMobileIdTab() {
      _tabSpec = TabHost.NewTabSpec("MobileId");

      Intent intent;
      if (!FsApplication.Logic.IsLoggedIn) {
        intent = new Intent(this, typeof(LoginActivity));
        intent.PutExtra("tab", "MobileId");
        Helpers.ClearHistory(intent);
      }
      else {
        intent = new Intent(this, typeof(Account.MobileIdActivity));
      }
        _tabSpec = _tabSpec.SetIndicator("", Resources.GetDrawable(Resource.Drawable.ic_tabbar_vid_normal)).SetContent(intent);
      TabHost.AddTab(_tabSpec);
    }

    private void SetupAccountTab() {
      _tabSpec = TabHost.NewTabSpec("Account");
      Intent intent;
      if (FsApplication.Logic.IsLoggedIn) {
        intent = new Intent(this, typeof(Account.AccountActivity));
        Helpers.ClearHistory(intent);
      }
      else {
        intent = new Intent(this, typeof(LoginActivity));
        intent.PutExtra("tab", "Account");
      }

      // SetIndicator and SetContent change _tabSpec in place and return it, so the result needs no
      // reassignment.
      _tabSpec.SetIndicator("", Resources.GetDrawable(Resource.Drawable.ic_tabbar_account_normal)).SetContent(intent);
      TabHost.AddTab(_tabSpec);
    }

    private void SetupSettingsTab() {
      var intent = new Intent(this, typeof(SettingsActivity));
      _tabSpec =
          TabHost.NewTabSpec("Settings")
              .SetIndicator("", Resources.GetDrawable(Resource.Drawable.ic_tabbar_settings_normal))
              .SetContent(intent);
      TabHost.AddTab(_tabSpec);
    }

    private void SetupMoreTab() {
      var intent = new Intent(this, typeof(MoreActivity));
      _tabSpec =
          TabHost.NewTabSpec("More")
              .SetIndicator("", Resources.GetDrawable(Resource.Drawable.ic_tabbar_more_normal))
              .SetContent(intent);
      TabHost.AddTab(_tabSpec);
    }

    private void SetupBuyTab() {
      var intent = new Intent(this, typeof(EventListActivity));
      _tabSpec =
          TabHost.NewTabSpec("Buy")
              .SetIndicator("", Resources.GetDrawable(Resource.Drawable.ic_tab_buy))
              .SetContent(intent);
      TabHost.AddTab(_tabSpec);
    }

    /// <summary>
    /// A sign-in or log-out starts a new Home whose tabs fit the new state, so this one stops
    /// listening.
    /// </summary>
    private void UserChangedStatus(object sender, EventArgs e) {
      _isLogout = !FsApplication.Logic.IsLoggedIn;
      Zennerio.Mobile.Logic.CyraNia.UserStatusChanged -= UserChangedStatus;
    }

    /// <summary>
    /// Copies the current window attributes so only brightness changes, then assigns them back,
    /// because the window applies new attributes only when Attributes is set.
    /// </summary>
    private void SetScreenBrightness(float value) {
      RunOnUiThread(() => {
        var layoutParams = new WindowManagerLayoutParams();
        layoutParams.CopyFrom(Window.Attributes);
        layoutParams.ScreenBrightness = value;
        Window.Attributes = layoutParams;
      });
    }

    
  }
}
