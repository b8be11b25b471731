/*
 * Lists pending ticket transfers, each row with a recall button and a faint branding image. The
 * recall handler is attached once per inflated row and finds its transfer through the position in
 * the button Tag. After confirmation, RecallTransfer asks the app logic to recall the transfer and
 * raises RefreshRequired on success. Images are fetched on a task at screen width and posted to
 * the UI thread only if the row still shows the same position.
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
using static Cyrania.Helpers;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Transfer;
using static Zennerio.Mobile.Api.ReturnValues;
using System.Threading.Tasks;



namespace Cyrania.Adapters
{
    public class TransferInfoAdapter : BaseAdapter<TransferInfo>
    {
        private readonly IEnumerable<TransferInfo> _items;
        private readonly Activity _context;
        private readonly CyraniaApp _app;
        /// <summary>
        /// Raised with null arguments, only after a successful recall.
        /// </summary>
        public new EventHandler RefreshRequired;

        public TransferInfoAdapter(Activity context, IEnumerable<TransferInfo> items)
        {
            _items = items;
            _context = context;
            _app = _context.Application as CyraniaApp;
        }

        /// <summary>
        /// Ids are positions, so they do not follow an item that moves.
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
                view = _context.LayoutInflater.Inflate(Resource.Layout.transfer_ticket_adapter_view, null);

                var recallTransferButton = view.FindViewById<Button>(Resource.Id.RecallButton);

                recallTransferButton.Click += (sender, args) =>
                                              {
                                                  GAManager.SendEvent("Button", "Tapped", "Recall", null);
                                                  // The transfer is read from the Tag when the button
                                                  // is tapped, before the dialog appears.
                                                  var item = _items.ElementAt(Convert.ToInt32((sender as Button).Tag));

                                                  var dialog = new Android.App.AlertDialog.Builder(_context);
                                                  dialog.SetTitle("Are you sure?");
                                                  dialog.SetMessage("You are about to recall this transfer...");

                                                  dialog.SetPositiveButton("Ok", delegate(object o, DialogClickEventArgs eventArgs)
                                                                                 {
                                                                                     // A transfer without a TransferActionId is passed as
                                                                                     // 0.
                                                                                     RecallTransfer(item.TransferActionId.GetValueOrDefault());
                                                                                 });

                                                  dialog.SetNegativeButton("Cancel", delegate(object o, DialogClickEventArgs eventArgs)
                                                                                     {
                                                                                         dialog.Dispose();
                                                                                     });
                                                  dialog.Show();
                                              };
            }

            var transfer = _items.ElementAt(position);
            // Each transfer needs at least one ticket, since First throws on an empty list. Row,
            // section and neighborhood come from the first ticket, and seats from all of them.
            var ticket = transfer.Tickets.First();

            view.FindViewById<TextView>(Resource.Id.TVEventTitle).Text = transfer.Event.Name;
            view.FindViewById<TextView>(Resource.Id.TVEventDate).Text = transfer.Event.GetFormattedDateTimeString();
            view.FindViewById<TextView>(Resource.Id.TVNeighborhood).Text = "Neighborhood: " + ticket.Neighborhood;
            view.FindViewById<TextView>(Resource.Id.TVRow).Text = "Row:\t\t\t\t " + ticket.Row;
            view.FindViewById<TextView>(Resource.Id.TVSection).Text = "Section:\t " + ticket.Section;
            view.FindViewById<TextView>(Resource.Id.TVSeat).Text = "Seat(s):\t\t " + string.Join(",", transfer.Tickets.Select(t => t.Seat));
            // In C#, concatenating a null name part adds an empty string, so a missing first or
            // last name leaves only the other.
            view.FindViewById<TextView>(Resource.Id.TVTransferRecipient).Text = "Transfer To: " + transfer.ToFirstName + " " + transfer.ToLastName;

            // The Tag the recall handler reads to find this row's transfer.
            view.FindViewById<Button>(Resource.Id.RecallButton).Tag = position;
            view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).Tag = position;
            view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).SetBackgroundColor(Color.White);

            // The background is reset above and the container Tag checked below, so a recycled
            // row neither keeps nor receives another position's branding image.
            Task<byte[]>.Factory.StartNew(() =>
            {
                byte[] bytes;

                int width = Resources.System.DisplayMetrics.WidthPixels;

                // Value throws inside the task when the event has no EventConfigId; the task then
                // faults and the continuation does not run.
                _app.Logic.GetBrandingImage(transfer.Event.EventConfigId.Value, width, out bytes);

                return bytes;


            }).ContinueWith(r =>
            {
                var bytes = r.Result;

                if (bytes == null || bytes.Length == 0)
                    return;

                if (position != Convert.ToInt32(view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).Tag))
                    return;

                var bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);

                var drawable = new BitmapDrawable(bitmap);
                // An alpha of 15 out of 255 is about 6% opacity, a faint watermark over white.
                drawable.SetAlpha(15);

                _context.RunOnUiThread(() =>
                {
                    view.FindViewById<LinearLayout>(Resource.Id.BackgroundContainer).SetBackgroundDrawable(drawable);
                });
            }, TaskContinuationOptions.OnlyOnRanToCompletion);

            return view;
        }

        private void RecallTransfer(long transferId)
        {
            try
            {
                var app = _context.Application as CyraniaApp;
                if (app != null)
                {
                    // Called from the dialog's click handler, so the service call runs
                    // synchronously on the UI thread.
                    var response = app.Logic.RecallPendingTransfer(transferId);

                    if (response == ReturnLookups.Success)
                    {
                        // On success only the refresh is raised, with no toast; other results go
                        // to the app's issue handler.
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

        /// <summary>
        /// Count and the indexer enumerate _items on each call, reading the sequence as it stands
        /// at that moment.
        /// </summary>
        public override int Count
        {
            get { return _items.Count(); }
        }

        public override TransferInfo this[int position]
        {
            get { return _items.ElementAt(position); }
        }
    }
}
