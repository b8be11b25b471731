/*
 * Lists the user's offer listings, each with retract and accept-bid actions and a faint branding
 * image behind the row. Row buttons get their click handlers once, when the row is inflated, and
 * find their listing through the position that each bind writes into their Tag. Retracting calls
 * the app logic and raises RefreshRequired on success. Accepting opens the bid detail screen with
 * the serialized listing and the bid id. Images are loaded on a task, and the finished drawable is
 * posted to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using Cyrania.Activities.Account;
using static Cyrania.Helpers;
using CyraNia.F.Services.Event;
using static Zennerio.Mobile.Api.ReturnValues;
using System.Threading.Tasks;

namespace Cyrania.Adapters
{
    public class MyOfferListingInfoAdapter : BaseAdapter<OfferListingInfo>
    {
        /// <summary>
        /// Raised with null arguments after a successful retraction and when the bid detail screen
        /// reports that it finished; subscribers use it to reload the list.
        /// </summary>
        public new EventHandler RefreshRequired;

        private readonly Activity _context;
        private readonly IEnumerable<OfferListingInfo> _items;
        private readonly CyraniaApp _app;

        public MyOfferListingInfoAdapter(Activity context, IEnumerable<OfferListingInfo> items)
        {
            _context = context;
            _items = items;
            _app = _context.Application as CyraniaApp;
            // Replaces the handler on the static field, so only the newest adapter (the list on
            // screen) raises its refresh and finishes its activity when a bid detail screen closes.
            BidDetailActivity.Finished = (sender, args) =>
            {
                if (RefreshRequired != null)
                    RefreshRequired(this, null);
                _context.Finish();
            };
        }

        /// <summary>
        /// Count and the indexer enumerate _items on each call, so they read the sequence as it
        /// stands at that moment.
        /// </summary>
        public override int Count
        {
            get { return _items.Count(); }
        }

        public override OfferListingInfo this[int position]
        {
            get { return _items.ElementAt(position); }
        }

        /// <summary>
        /// Ids are positions, so an id does not follow an item that moves within the list.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;

            if (view == null)
            {
                view = _context.LayoutInflater.Inflate(Resource.Layout.my_offer_listing_adapter_view, null);

                var retractOfferButton = view.FindViewById<Button>(Resource.Id.RetractButton);
                var acceptBidButton = view.FindViewById<Button>(Resource.Id.AcceptButton);

                // Handlers are attached only to newly inflated rows. A recycled row keeps them and
                // reads its current item from the Tag set near the end of each bind, not from a
                // captured position.
                retractOfferButton.Click += (sender, args) =>
                {
                    GAManager.SendEvent("Button", "Tapped", "Retract", null);
                    Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(_context);
                    dialog.SetTitle("Are you sure?");
                    dialog.SetMessage("You are about to retract this offer...");
                    // The listing is picked when the button is tapped, before the dialog shows, so
                    // the dialog acts on that item even if the row is rebound in the meantime.
                    OfferListingInfo item = _items.ElementAt(Convert.ToInt32((sender as Button).Tag));

                    dialog.SetPositiveButton("Ok", delegate (object o, DialogClickEventArgs eventArgs)
                    {
                        RetractOffer(item.OfferListingId);

                    });
                    dialog.SetNegativeButton("Cancel", delegate (object o, DialogClickEventArgs eventArgs)
                    {
                        dialog.Dispose();
                    });
                    dialog.Show();
                };

                acceptBidButton.Click += (sender, args) =>
                {
                    var currentListing = _items.ElementAt(Convert.ToInt32((sender as Button).Tag));

                    // The dialog opens only when a highest bid exists and both the listing id and
                    // the bid id have values; otherwise the tap does nothing.
                    if (currentListing.HighestBid != null)
                    {
                        if (currentListing.OfferListingId.HasValue)
                        {
                            if (currentListing.HighestBid.BidId.HasValue)
                            {
                                Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(_context);
                                dialog.SetTitle("Are you sure?");
                                dialog.SetMessage("You are about to accept this bid...");

                                dialog.SetPositiveButton("Ok", delegate (object o, DialogClickEventArgs eventArgs)
                                {
                                    // AcceptBid only opens the bid detail screen with these ids;
                                    // what happens to the bid is left to that screen.
                                    AcceptBid(currentListing.OfferListingId.Value, currentListing.HighestBid.BidId.Value);
                                });
                                dialog.SetNegativeButton("Cancel", 
                                    delegate (object o, DialogClickEventArgs eventArgs) { dialog.Dispose(); });
                                
                                dialog.Show();
                            }
                        }
                    }
                };
            }

            var listing = _items.ElementAt(position);
            // Each listing needs at least one ticket, since First throws on an empty Tickets. Row,
            // section and neighborhood come from that first ticket, while the seat line joins all
            // of them, e.g. "4,5,6".
            var ticket = listing.Tickets.First();

            view.FindViewById<TextView>(Resource.Id.TVEventTitle).Text = listing.Event.Name;
            view.FindViewById<TextView>(Resource.Id.TVEventDate).Text = listing.Event.GetFormattedDateTimeString();
            view.FindViewById<TextView>(Resource.Id.TVNeighborhood).Text = "Neighborhood: " + ticket.Neighborhood;
            view.FindViewById<TextView>(Resource.Id.TVRow).Text = "Row:\t\t\t\t " + ticket.Row;
            view.FindViewById<TextView>(Resource.Id.TVSection).Text = "Section:\t " + ticket.Section;
            view.FindViewById<TextView>(Resource.Id.TVSeat).Text = "Seat(s):\t\t " + string.Join(",", listing.Tickets.Select(t => t.Seat));
            // With no highest bid, the null propagates to GetValueOrDefault, so the row shows
            // zero.
            view.FindViewById<TextView>(Resource.Id.TVHighestBid).Text = "Highest Bid: " + (listing.HighestBid?.BidPricePerTicket).GetValueOrDefault().ToUSCurrencyString(2);
            view.FindViewById<TextView>(Resource.Id.TVAskPrice).Text = "Ask Price: " + listing.AskPrice.ToUSCurrencyString();

            // These Tags are what the click handlers above read to find the row's listing.
            view.FindViewById<Button>(Resource.Id.RetractButton).Tag = position;
            view.FindViewById<Button>(Resource.Id.AcceptButton).Tag = position;

            view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).SetBackgroundColor(Color.White);
            // Stores the position that the image continuation checks before it paints.
            view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).Tag = position;
            
            // Loads the branding image at full screen width off the UI thread. As in the ticket
            // adapter, the position in the container Tag lets a recycled row drop a late image
            // from an earlier position.
            Task<byte[]>.Factory.StartNew(() =>
            {
                byte[] bytes;

                int width = Resources.System.DisplayMetrics.WidthPixels;

                _app.Logic.GetBrandingImage(listing.Event.EventConfigId.Value, width, out bytes);

                return bytes;

                
            }).ContinueWith(r =>
            {
                // Runs only when the fetch task completed without fault or cancellation, so a
                // failed fetch leaves the row white.
                var bytes = r.Result;

                if (bytes == null || bytes.Length == 0)
                    return;

                if (position != Convert.ToInt32(view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).Tag))
                    return;

                var bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);

                var drawable = new BitmapDrawable(bitmap);
                // An alpha of 15 out of 255 is about 6% opacity, so the image shows as a faint
                // watermark over the white background.
                drawable.SetAlpha(15);

                _context.RunOnUiThread(() =>
                {
                    view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).SetBackgroundDrawable(drawable);
                });
            }, TaskContinuationOptions.OnlyOnRanToCompletion);


            return view;
        }

        private void AcceptBid(long offerListingId, long bidId)
        {
            var listing = _items.First(x => x.OfferListingId == offerListingId);

            if (listing != null)
            {
                var app = _context.Application as CyraniaApp;
                var intent = new Intent(_context, typeof(global::Cyrania.Activities.Account.BidDetailActivity));
                
                // If the application is not a CyraniaApp, the intent goes out without the listing
                // extra.
                if (app != null)
                    intent.PutExtra("OfferListingInfo", app.Serializer.Serialize(listing));

                intent.PutExtra("BidId", bidId);
                _context.StartActivity(intent);
            }
        }

        private void RetractOffer(long? offerListingId)
        {
            try
            {
                var app = _context.Application as CyraniaApp;
                if (app != null && offerListingId.HasValue)
                {
                    // Called from the dialog's click handler, so the service call runs
                    // synchronously on the UI thread.
                    var response = app.Logic.RetractListing(offerListingId.Value);

                    if (response == ReturnLookups.Success)
                    {
                        app.ShowToast(_context, "You have successfully retracted your offer");
                        // The refresh is raised only on success; any other result goes to the
                        // app's issue handler with the activity as context.
                        if (RefreshRequired != null) RefreshRequired(this, null);
                    }
                    else
                        app.HandleIssues(_context, _context, response, false);

                }
            }
            catch (Exception)
            {

            }
        }
    }
}
