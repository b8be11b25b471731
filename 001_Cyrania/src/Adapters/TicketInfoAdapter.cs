/*
 * Shows the user's ticket groups, one row per event, with sell and transfer buttons and a faint
 * branding image. GetView fills in the event name and date for each group. Groups that have
 * tickets also get seat details, button visibility worked out from the tickets' flags and the
 * redeemed mode, and an image loaded on a task and posted to the UI thread. The button handlers
 * are attached once per inflated row. They find their group through the position in the button Tag
 * and open the sell or transfer screen with the group serialized into the intent.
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
using Android.Views.Animations;
using Android.Widget;
using Cyrania.Activities.Account;
using static Cyrania.Helpers;
using CyraNia.F.Services.Event;
using System.Threading.Tasks;

namespace Cyrania.Adapters
{
    public class TicketInfoAdapter : BaseAdapter<GroupedTicketInfo>
    {
        private readonly Activity _context;
        private readonly IEnumerable<GroupedTicketInfo> _items;
        /// <summary>
        /// Counts sell taps across all rows of this adapter; the click handler acts only on odd
        /// counts.
        /// </summary>
        private int _sellCount;
		
        private readonly CyraniaApp app;
        /// <summary>
        /// Shared transfer-tap counter, used the same way as _sellCount.
        /// </summary>
        private int _tradeCount;
        /// <summary>
        /// When true, no row shows the sell or transfer holder.
        /// </summary>
        private readonly bool _isRedeemed;

        public TicketInfoAdapter(Activity context, IEnumerable<GroupedTicketInfo> items, bool isRedeemed = false)
        {
            _isRedeemed = isRedeemed; 
            _items = items;
            _context = context;
            app = _context.Application as CyraniaApp;
        }


        public override int Count
        {
            get { return _items.Count(); }
        }

        public override GroupedTicketInfo this[int position]
        {
            get { return _items.ElementAt(position); }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;

            if (view == null)
            {
                view = _context.LayoutInflater.Inflate(Resource.Layout.ticket_info_adapter_view, null);

                var btnSale = view.FindViewById<ImageView>(Resource.Id.ivEventSold);
                btnSale.Click += (sender, args) =>
                {
                    GAManager.SendEvent("Button", "Tapped", "Sell My Ticket", null);
                    // Because the count is shared, the 1st tap opens the sell screen, the 2nd
                    // returns at once and the 3rd opens it again, whichever rows the taps come
                    // from.
                    _sellCount++;
                    if (_sellCount % 2 == 0)
                        return;

                    // The position comes from the Tag written during the latest bind, because this
                    // handler stays with the view when it is recycled.
                    var ticketInfo = _items.ElementAt(Convert.ToInt32((sender as ImageView).Tag));
                    var intent = new Intent(_context, typeof(SellTicketActivity));
                    intent.PutExtra("GroupedTicket", app.Serializer.Serialize(ticketInfo));
                    _context.StartActivity(intent);
                };

                var btnTransfer = view.FindViewById<ImageView>(Resource.Id.ivEventTransfered);
                btnTransfer.Click += (sender, args) =>
                {
                    GAManager.SendEvent("Button", "Tapped", "Transfer My Ticket", null);
                    _tradeCount++;
                    if (_tradeCount % 2 == 0)
                        return;

                    var intent = new Intent(_context, typeof(TransferTicketActivity));
                    var ticketInfo = _items.ElementAt(Convert.ToInt32((sender as ImageView).Tag));
                    intent.PutExtra("GroupedTicket", app.Serializer.Serialize(ticketInfo));
                    _context.StartActivity(intent);
                };
            }

            var tickets = _items.ElementAt(position);
            // Rows with no tickets show only the event name and date, with no buttons and no
            // image.
            var ticket = tickets.Tickets.FirstOrDefault();

            view.FindViewById<TextView>(Resource.Id.tvTicketEventName).Text = tickets.Event.Name;
            view.FindViewById<TextView>(Resource.Id.tvTicketEventDateTime).Text = tickets.Event.GetFormattedDateTimeString();

            if (ticket != null)
            {
                view.FindViewById<TextView>(Resource.Id.tvEventTicketNeighborhood).Text = "Neighborhood: " + ticket.Neighborhood;
                view.FindViewById<TextView>(Resource.Id.tvTicketEventVenueName).Text = string.Format("{0}, {1}, {2}", 
                    tickets.Event.VenueName, tickets.Event.City, tickets.Event.State);
                view.FindViewById<TextView>(Resource.Id.tvTicketRowInfo).Text = "Row\t\t\t: " + ticket.Row;
                view.FindViewById<TextView>(Resource.Id.tvTicketSectionInfo).Text = "Section\t: " + ticket.Section;
                view.FindViewById<TextView>(Resource.Id.tvTicketSeatInfo).Text = "Seat(s)\t: " + string.Join(",", tickets.Tickets.Select(t => t.Seat));

                var saleHolder = view.FindViewById<LinearLayout>(Resource.Id.saleBtnholder);
                var transferHolder = view.FindViewById<LinearLayout>(Resource.Id.transferBtnholder);
                var transfersTracking = view.FindViewById(Resource.Id.ViewTrackViewTransfer);
                // Holders are looked up with null checks, so a layout may omit any of them.
                if (saleHolder != null)
                {
                    // A null CanSell counts as allowed, but one ticket with CanSell false hides
                    // selling for the whole group, e.g. flags {true, null, false}. Invisible keeps
                    // the holder's space in the layout.
                    if (_isRedeemed || tickets.Tickets.Any(x => x.CanSell.GetValueOrDefault(true) == false))
                    {
                        saleHolder.Visibility = ViewStates.Invisible; 
                    }
                    else
                    {
                        saleHolder.Visibility = ViewStates.Visible;
                    }
                }
                if (transferHolder != null)
                { 
                    // Same rule for transfers, read from CanTransfer.
                    if (_isRedeemed || tickets.Tickets.Any(x => x.CanTransfer.GetValueOrDefault(true) == false))
                    {
                        transferHolder.Visibility = ViewStates.Invisible; 
                    }
                    else
                    {
                        transferHolder.Visibility = ViewStates.Visible;
                    }
                }
                if (transfersTracking != null)
                {
                    // Any ticket already in a listing process overrides the above: both holders
                    // become Gone, freeing their space, and the tracking view shows instead.
                    if (tickets.Tickets.Any(x => x.TicketInListingProcess.GetValueOrDefault(false)))
                    {
                        if (saleHolder != null)
                        {
                            saleHolder.Visibility = ViewStates.Gone;
                        }
                        if (transferHolder != null)
                        {
                            transferHolder.Visibility = ViewStates.Gone;
                        }
                        transfersTracking.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        transfersTracking.Visibility = ViewStates.Gone;
                    }

                }
                // Set before the fetch starts, so the continuation compares against this bind's
                // position.
                view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).Tag = position;
                view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).SetBackgroundColor(Color.White);

                // The task captures this bind's tickets and view. OnlyOnRanToCompletion skips the
                // continuation when the fetch throws, leaving the white background.
                Task<byte[]>.Factory.StartNew(() =>
                {
                    byte[] bytes;

                    // Fetches at the full screen width in pixels, not at the row's width.
                    int width = Resources.System.DisplayMetrics.WidthPixels;

                    app.Logic.GetBrandingImage(tickets.Event.EventConfigId.Value, width, out bytes);

                    return bytes;


                }).ContinueWith(r =>
                {
                    var bytes = r.Result;

                    if (bytes == null || bytes.Length == 0)
                        return;

                    if (position != Convert.ToInt32(view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).Tag))
                        return; //We don't want to update this, as the view holder has been reused.

                    var bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);

                    var drawable = new BitmapDrawable(bitmap);
                    // An alpha of 15 out of 255 is about 6% opacity.
                    drawable.SetAlpha(15);

                    _context.RunOnUiThread(() =>
                    {
                        view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).SetBackgroundDrawable(drawable);
                    });
                }, TaskContinuationOptions.OnlyOnRanToCompletion);

                // These Tags give the sell and transfer handlers their group.
                view.FindViewById<ImageView>(Resource.Id.ivEventSold).Tag = position;
                view.FindViewById<ImageView>(Resource.Id.ivEventTransfered).Tag = position;
            }
            else
            {
                // A recycled row drops what it showed for another group.
                foreach (var id in new[] { Resource.Id.tvEventTicketNeighborhood, Resource.Id.tvTicketEventVenueName, Resource.Id.tvTicketRowInfo, Resource.Id.tvTicketSectionInfo, Resource.Id.tvTicketSeatInfo })
                    view.FindViewById<TextView>(id).Text = string.Empty;
                // Gone rather than Invisible, so a row without tickets collapses to its name and
                // date.
                foreach (var id in new[] { Resource.Id.saleBtnholder, Resource.Id.transferBtnholder, Resource.Id.ViewTrackViewTransfer })
                    if (view.FindViewById(id) != null)
                        view.FindViewById(id).Visibility = ViewStates.Gone;
                // The Tag is still rewritten, so a pending image from this row's earlier position
                // fails the check and is dropped.
                view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).Tag = position;
                view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).SetBackgroundColor(Color.White);
            }
         
           return view;
        }
    }
}
