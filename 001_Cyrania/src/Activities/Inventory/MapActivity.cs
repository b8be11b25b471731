/*
 * Shows an event's venue map in a full-screen WebView, scaled to fit the screen width, with links
 * kept inside the view. The URL comes from GetVenueMap for the "EventConfigId" extra that
 * PurchaseActivity passes; any failure code yields an empty string.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Webkit;
using static Zennerio.Mobile.Api.ReturnValues;
using Zennerio.Mobile.Logic;

namespace Cyrania.Activities.Inventory {
  [Activity(Label = "Map")]
  public class MapActivity : CyraniaActivity {
    private WebView webView;

    protected override void OnCreate(Bundle bundle) {
      base.OnCreate(bundle);
      webView = new WebView(this);
      SetContentView(webView);

      webView.Settings.LoadWithOverviewMode = true;
      webView.Settings.UseWideViewPort = true;
      webView.SetWebViewClient(new WebViewClient());
      webView.LoadUrl(GetMapUrl());
    }

    private string GetMapUrl() {
      string url;
      long eventConfigId = Intent.GetLongExtra("EventConfigId", 0);
      ReturnLookups code = FsApplication.Logic.GetVenueMap(eventConfigId, out url);

      return code == ReturnLookups.Success ? url : string.Empty;
    }
  }
}
