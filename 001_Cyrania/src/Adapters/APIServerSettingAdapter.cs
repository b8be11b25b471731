/*
 * Supplies a spinner with rows that each show one API server configuration: a display name, the
 * API server URL and the CyraNia URL, each URL behind a label. The closed spinner and its
 * drop-down list share one row builder, which reuses recycled rows through a holder kept as a view
 * tag.
 */
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Views;
using Android.Widget;

using Zennerio.Mobile.Objects;

namespace Cyrania.Adapters
{
    public class APIServerSettingAdapter : ArrayAdapter<APIServerConfig>
    {
        private readonly Activity _context;
        private readonly IList<APIServerConfig> _items;
        private readonly CyraniaApp app;
        /// <summary>
        /// The layout given to the base adapter is not used for rows, because GetView and
        /// GetDropDownView are both overridden to inflate TextViewItem.
        /// </summary>
        public APIServerSettingAdapter(Activity context, IList<APIServerConfig> items) :
        base(context, Android.Resource.Layout.SimpleSpinnerItem, items)
        {
            _items = items;
            _context = context;
            app = _context.Application as CyraniaApp;
        }

        public override int Count => _items.Count();

        /// <summary>
        /// The position doubles as the id, so an id only identifies an item while the list order
        /// stays the same.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return GenView(position, convertView, parent);
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return GenView(position, convertView, parent);
        }

        public View GenView(int position, View convertView, ViewGroup parent)
        {
            ViewHolder view;
            // No row to recycle: the layout is inflated, its three text views are looked up once
            // and kept in a ViewHolder so later reuse skips FindViewById.
            if (convertView == null)
            {
                view = new ViewHolder();
                convertView = _context.LayoutInflater.Inflate(Resource.Layout.TextViewItem, null);
                TextView txtDisplayName = convertView.FindViewById<TextView>(Resource.Id.tvDisplayName);
                txtDisplayName.Text = _items[position].DisplayName;
                view.DisplayName = txtDisplayName;
                TextView txtAPIServerURL = convertView.FindViewById<TextView>(Resource.Id.tvAPIServerURL);
                txtAPIServerURL.Text = "API Server : " + _items[position].APIServerURL;
                view.url = txtAPIServerURL;
                TextView txtCyraNiaURL = convertView.FindViewById<TextView>(Resource.Id.tvCyraNiaURL);
                txtCyraNiaURL.Text = "CyraNia : " + _items[position].CyraNiaURL;
                view.flashurl = txtCyraNiaURL;
                convertView.SetTag(Resource.Id.ViewHolder, view);
            }
            else
            {
                // A recycled row still shows its previous item, so the holder is read back from
                // the tag and all three texts are refilled for this position.
                view = (ViewHolder)convertView.GetTag(Resource.Id.ViewHolder);
                view.DisplayName.Text = _items[position].DisplayName;
                view.url.Text = "API Server : " + _items[position].APIServerURL;
                view.flashurl.Text = "CyraNia : " + _items[position].CyraNiaURL;
            }
            return convertView;
        }

        /// <summary>
        /// Derives from Java.Lang.Object because View.SetTag only accepts Java objects.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            public TextView DisplayName;
            public TextView url;
            public TextView flashurl;
        }


    }
}
