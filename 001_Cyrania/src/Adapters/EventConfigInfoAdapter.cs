/*
 * Binds event summaries to list rows and fetches each row's branding image on a background loop.
 * GetView fills in the text, clears the image and enqueues the event id with a callback. A
 * thread-pool wait on _reset runs LoadImages, which drains the queue, fetches bytes at _maxSize
 * through the app logic and hands them to each callback. The callback checks the ImageView's Tag
 * against its position, decodes the bitmap and posts it to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Collections.Concurrent;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using CyraNia.F.Services.Event;


namespace Cyrania.Adapters
{
    public class EventConfigInfoAdapter : BaseAdapter<EventConfigInfo>
    {
        private readonly Activity _context;
        private readonly IEnumerable<EventConfigInfo> _items;
        /// <summary>
        /// Holds pending fetches as an event id plus a callback. GetView adds to it on the UI
        /// thread and LoadImages removes from it on a pool thread, which is why it is a concurrent
        /// queue; items are drained first in, first out.
        /// </summary>
        private ConcurrentQueue<KeyValuePair<long, Action<byte[]>>> _images;
        private readonly CyraniaApp _app;
        private readonly int _maxSize;

        /// <summary>
        /// Created signalled, so the registered wait fires LoadImages at once; LoadImages sets it
        /// again after each pass, keeping the loop going until the activity is destroyed.
        /// </summary>
        private AutoResetEvent _reset;
        private RegisteredWaitHandle _wait;

        public EventConfigInfoAdapter(Activity context, IEnumerable<EventConfigInfo> items)
        {
            _reset = new AutoResetEvent(true);
            _context = context;
            _items = items;
            _images = new ConcurrentQueue<KeyValuePair<long, Action<byte[]>>>();
            _app = _context.Application as CyraniaApp;
            // 75 dip converted to pixels for the display's density. At density 1.5 that is 112.5,
            // which Convert.ToInt32 rounds to the even 112; at density 2 it is 150.
            _maxSize = Convert.ToInt32(TypedValue.ApplyDimension(ComplexUnitType.Dip, 75f, Resources.System.DisplayMetrics));

            // A timeout of -1 waits with no limit, and executeOnlyOnce false keeps the
            // registration alive, so each Set on _reset runs LoadImages once more on a pool
            // thread.
            _wait = ThreadPool.RegisterWaitForSingleObject(_reset, (state, timedOut) => LoadImages(), "", -1, false);
        }

        private void LoadImages()
        {
            KeyValuePair<long, Action<byte[]>> pair;
            while (_images.TryDequeue(out pair))
            {
                byte[] bytes;

                // Runs synchronously on the pool thread, so images are fetched one after another
                // in queue order.
                _app.Logic.GetBrandingImage(pair.Key, _maxSize, out bytes);

                pair.Value.Invoke(bytes);
            }

            // Pauses between passes, so an empty queue is polled about every 50 ms instead of in a
            // tight loop.
            Thread.Sleep(50);

            // Unregistering ends the loop and releases the adapter and its activity.
            if (_context.IsDestroyed)
                _wait.Unregister(null);
            else
                _reset.Set();
        }

        private void QueueImage(long eventConfigId, Action<byte[]> whatToCall)
        {
            _images.Enqueue(new KeyValuePair<long, Action<byte[]>>(eventConfigId, whatToCall));
        }

        public override int Count { get { return _items.Count(); } }

        public override EventConfigInfo this[int position] { get { return _items.ElementAt(position); } }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            System.Console.WriteLine($"TicketinfoAdapter: position requested: {position}");

            View view = convertView;

            if (view == null)
                view = _context.LayoutInflater.Inflate(Resource.Layout.event_adapter_view, null);

            var eventInfo = _items.ElementAt(position);

            System.Console.WriteLine($"TicketinfoAdapter, eventID {eventInfo.EventConfigId.Value}");

            var image = view.FindViewById<ImageView>(Resource.Id.ItemImage);
            image.Tag = position;

            view.FindViewById<TextView>(Resource.Id.eventTitle).Text = eventInfo.Name;
            view.FindViewById<TextView>(Resource.Id.eventDate).Text = eventInfo.GetFormattedDateTimeString();
            view.FindViewById<TextView>(Resource.Id.venueLocation).Text = $"{eventInfo.VenueName}, {eventInfo.City}, {eventInfo.State}";
            // Unequal bounds show a range, e.g. 20 and 45 as "$20.00 - $45.00" under a US culture.
            // Equal bounds, including both null, show the maximum alone, with null read as 0.
            view.FindViewById<TextView>(Resource.Id.price).Text =
                (eventInfo.MaximumAskPrice != eventInfo.MinimumAskPrice)
                    ? $"{eventInfo.MinimumAskPrice.GetValueOrDefault().ToString("C")} - {eventInfo.MaximumAskPrice.GetValueOrDefault().ToString("C")}"
                    : $"{eventInfo.MaximumAskPrice.GetValueOrDefault().ToString("C")}";
            view.FindViewById<TextView>(Resource.Id.inventory).Text = $"{eventInfo.AvailableTickets} tickets in {eventInfo.AvailableListings} listings";

            // Clears the recycled row's earlier picture before the new one is fetched.
            image.SetBackgroundColor(Color.White);
            image.SetImageBitmap(null);

            QueueImage(eventInfo.EventConfigId.Value, bytes =>
            {
                if (bytes == null || bytes.Length == 0)
                    return;

                // Tag is rewritten on each bind, so a row reused for another position since this
                // was queued returns here and the late image is dropped.
                if (position != Convert.ToInt32(image.Tag))
                    return;

                var bmp = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);

                _context.RunOnUiThread(() =>
                {
                    image.SetImageBitmap(bmp);
                });
            });

            return view;
        }
    }
}
