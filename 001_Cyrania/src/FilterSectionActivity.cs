using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Android.Views.InputMethods;
using Android.Runtime;


using Zennerio.Mobile.Objects;
using CyraNia.F.Services.Event;


namespace Cyrania
{
    /// <summary>
    /// Picks a section filter; the choice goes back through FlashInfo.filterString and the screen
    /// closes.
    /// </summary>
    [Activity(Label = "FilterSectionActivity", Theme = "@android:style/Theme.NoTitleBar", ClearTaskOnLaunch = true, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.ScreenLayout | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation)]
    public class FilterSectionActivity : CyraniaActivity
    {

        private List<string> sectionList;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.FilterSectionLayout);

            // Starts empty so the adapter always gets a list even with no listings.
            sectionList = new List<string>();

            if (FlashInfo.listings != null)
            {
                sectionList = FlashInfo.listings.Select(s => s.SectionName).ToList();
                // "None" is always at position 0, so list positions match sectionList indexes for
                // the tap handler.
                sectionList.Insert(0, FlashInfo.NoFilter);
            }

            ListView vw = FindViewById<ListView>(Resource.Id.filterSectionListView);

            if (vw != null)
            {
                vw.Adapter = new FilterSectionAdapter(sectionList, this);
                vw.ItemClick += SectionItemTapped;
            }

        }

        /// <summary>
        /// Works out what row was tapped and process accordingly
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SectionItemTapped(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Any failure to read the tapped row still closes the screen and leaves the earlier
            // filter unchanged.
            try
            {
                FlashInfo.filterString = this.sectionList[e.Position];
                this.Finish();
            }
            catch (Exception exc)
            {
                this.Finish();
            }

        }
    }

    /// <summary>
    /// Adapter for the section filter list
    /// </summary>
    public class FilterSectionAdapter : BaseAdapter<string>
    {
        /// <summary>
        /// Shares the activity's list, so the positions match SectionItemTapped.
        /// </summary>
        private List<string> _sectionList;
        private Activity _context;

        /// <summary>
        /// Constructor that takes a list of section names and the binding Activity as a parameter
        /// </summary>
        /// <param name="sectionList"></param>
        /// <param name="context"></param>
        public FilterSectionAdapter(List<string> sectionList, Activity context)
        {
            this._context = context;
            this._sectionList = sectionList;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Gets the View for the ListView item and binds the data to the View
        /// </summary>
        /// <param name="position"></param>
        /// <param name="convertView"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;

            string section = this[position];

            if (view == null)
            {
                view = _context.LayoutInflater.Inflate(Resource.Layout.SectionFilterListItem, parent, false);
            }

            TextView sectionTitle = view.FindViewById<TextView>(Resource.Id.sectionFilterListItemTv);

            if (sectionTitle != null)
            {
                sectionTitle.Text = section;
            }

            return view;
        }

        /// <summary>
        /// Gets the number of ListView items
        /// </summary>
        public override int Count
        {
            get
            {
                return _sectionList.Count;
            }
        }

        /// <summary>
        /// Gets an indexed string object
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string this[int index]
        {
            get { return _sectionList[index]; }
        }


    }
}
