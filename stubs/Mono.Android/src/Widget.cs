// Stand-in for Android.Widget: text views, buttons, images, layouts, adapter views (lists and spinners
// build their rows from the adapter), adapters, tabs, flipper, seek bar, popup window and toast.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.StandIn;
using Android.Text;
using Android.Text.Method;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public enum LayoutRules
    {
        LeftOf = 0,
        RightOf = 1,
        Above = 2,
        Below = 3,
        AlignBaseline = 4,
        AlignLeft = 5,
        AlignTop = 6,
        AlignRight = 7,
        AlignBottom = 8,
        AlignParentLeft = 9,
        AlignParentTop = 10,
        AlignParentRight = 11,
        AlignParentBottom = 12,
        CenterInParent = 13,
        CenterHorizontal = 14,
        CenterVertical = 15,
    }

    public class TextView : View
    {
        string _text = "";

        public TextView(Context context) : base(context) { }

        public TextView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        internal override void ApplyAttributes(XmlAttributeSet a)
        {
            base.ApplyAttributes(a);
            if (a.Get("text") is string text)
                _text = ResourceTable.Resolve(text);
            if (a.Get("hint") is string hint)
                Hint = ResourceTable.Resolve(hint);
        }

        public virtual string Text
        {
            get => _text;
            set
            {
                var before = _text;
                _text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs(_text, 0, before.Length, _text.Length));
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new Editable(_text)));
            }
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => new Java.Lang.String(Text);
            set => Text = value?.ToString();
        }

        public string Hint { get; set; }
        public GravityFlags Gravity { get; set; }
        public TextUtils.TruncateAt Ellipsize { get; set; }
        public IMovementMethod MovementMethod { get; set; }
        public TypefaceStyle TypefaceStyle { get; private set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public void SetText(string text, BufferType type) { Text = text; }
        public void SetText(int resid) { Text = Context.GetString(resid); }
        /// <summary>
        /// SetTextAppearance, SetSingleLine, SetLinkTextColor, SetTextColor and SetWidth have empty
        /// bodies in this stub, so the text keeps its look and size, unlike Android, which applies
        /// each of them to the view.
        /// </summary>
        public void SetTextAppearance(Context context, int resId) { }
        public void SetSingleLine() { }
        public void SetSingleLine(bool singleLine) { }
        public void SetLinkTextColor(Color color) { }
        public void SetTextColor(Color color) { }
        /// <summary>
        /// Only the style is kept here and the typeface argument is ignored, unlike Android, which
        /// draws the text in the given typeface.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) { TypefaceStyle = style; }
        public void SetWidth(int pixels) { }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2,
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class CompoundButton : Button
    {
        bool _checked;

        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        internal override void ApplyAttributes(XmlAttributeSet a)
        {
            base.ApplyAttributes(a);
            if (a.Get("checked") == "true")
                _checked = true;
        }

        public virtual bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                OnCheckedChanged();
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        internal virtual void OnCheckedChanged() { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual void Toggle() { Checked = !Checked; }

        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        // A radio button's toggle only checks it.
        public override void Toggle() { if (!Checked) base.Toggle(); }
    }

    public class ToggleButton : CompoundButton
    {
        string _on, _off;

        public ToggleButton(Context context) : base(context) { }
        public ToggleButton(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        internal override void ApplyAttributes(XmlAttributeSet a)
        {
            base.ApplyAttributes(a);
            _on = ResourceTable.Resolve(a.Get("textOn"));
            _off = ResourceTable.Resolve(a.Get("textOff"));
            OnCheckedChanged();
        }

        public string TextOn { get => _on; set => _on = value; }
        public string TextOff { get => _off; set => _off = value; }

        internal override void OnCheckedChanged()
        {
            var t = Checked ? _on : _off;
            if (t != null)
                Text = t;
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public Drawable Drawable { get; private set; }

        public void SetImageBitmap(Bitmap bm) { Drawable = bm == null ? null : new BitmapDrawable(bm); }
        public void SetImageDrawable(Drawable drawable) { Drawable = drawable; }
        public void SetImageResource(int resId) { Drawable = resId == 0 ? null : Resources.GetDrawable(resId); }
        /// <summary>
        /// Both max-size setters do nothing in this stub, unlike Android, which limits the image's
        /// measured size.
        /// </summary>
        public void SetMaxHeight(int maxHeight) { }
        public void SetMaxWidth(int maxWidth) { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ProgressBar : View
    {
        int _progress;

        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        internal override void ApplyAttributes(XmlAttributeSet a)
        {
            base.ApplyAttributes(a);
            if (int.TryParse(ResourceTable.Resolve(a.Get("max")), out var max))
                Max = max;
            if (int.TryParse(ResourceTable.Resolve(a.Get("progress")), out var p))
                _progress = p;
        }

        /// <summary>
        /// Setting Max here leaves a larger Progress as it is, unlike Android, where lowering the
        /// maximum also lowers the progress to it.
        /// </summary>
        public int Max { get; set; } = 100;

        public int Progress
        {
            get => _progress;
            set => SetProgress(value, false);
        }

        internal virtual void SetProgress(int value, bool fromUser)
        {
            value = Math.Max(0, Math.Min(Max, value));
            if (value == _progress)
                return;
            _progress = value;
            OnProgressChanged(fromUser);
        }

        internal virtual void OnProgressChanged(bool fromUser) { }
    }

    public abstract class AbsSeekBar : ProgressBar
    {
        protected AbsSeekBar(Context context) : base(context) { }
        protected AbsSeekBar(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class SeekBar : AbsSeekBar
    {
        public SeekBar(Context context) : base(context) { }
        public SeekBar(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        public event EventHandler<StartTrackingTouchEventArgs> StartTrackingTouch;
        public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;

        internal override void OnProgressChanged(bool fromUser)
        {
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, Progress, fromUser));
        }

        // The user drags the thumb to a value.
        internal void Drag(int value)
        {
            StartTrackingTouch?.Invoke(this, new StartTrackingTouchEventArgs(this));
            SetProgress(value, true);
            StopTrackingTouch?.Invoke(this, new StopTrackingTouchEventArgs(this));
        }

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser) { SeekBar = seekBar; Progress = progress; FromUser = fromUser; }
            public SeekBar SeekBar { get; }
            public int Progress { get; }
            public bool FromUser { get; }
        }

        public class StartTrackingTouchEventArgs : EventArgs
        {
            public StartTrackingTouchEventArgs(SeekBar seekBar) { SeekBar = seekBar; }
            public SeekBar SeekBar { get; }
        }

        public class StopTrackingTouchEventArgs : EventArgs
        {
            public StopTrackingTouchEventArgs(SeekBar seekBar) { SeekBar = seekBar; }
            public SeekBar SeekBar { get; }
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public float Weight { get; set; }
        }
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            readonly Dictionary<LayoutRules, int> _rules = new Dictionary<LayoutRules, int>();
            public LayoutParams(int width, int height) : base(width, height) { }
            public void AddRule(LayoutRules verb) { _rules[verb] = -1; }
            public void AddRule(LayoutRules verb, int anchor) { _rules[verb] = anchor; }
        }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { }
        public TableLayout(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
        public TableRow(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Both scroll methods have empty bodies in this stub, unlike Android, which moves the
        /// scrolled position.
        /// </summary>
        public void ScrollTo(int x, int y) { }
        public void SmoothScrollTo(int x, int y) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ViewAnimator : FrameLayout
    {
        int _displayed;

        public ViewAnimator(Context context) : base(context) { }
        public ViewAnimator(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public int DisplayedChild
        {
            get => _displayed;
            // An out-of-range index wraps by modulo here, so 5 with 3 children gives 2 and -4
            // gives 2, whereas Android sends any index past the end to 0 and any negative one to
            // the last child; the stub also leaves every child's visibility alone, unlike Android,
            // which shows only the displayed child.
            set => _displayed = ChildCount == 0 ? 0 : ((value % ChildCount) + ChildCount) % ChildCount;
        }

        public View CurrentView => GetChildAt(_displayed);

        public void ShowNext() { DisplayedChild = _displayed + 1; }
        public void ShowPrevious() { DisplayedChild = _displayed - 1; }
        /// <summary>
        /// The animation setters are empty, unlike Android, which loads the animations and plays
        /// them when the displayed child changes.
        /// </summary>
        public void SetInAnimation(Context context, int resourceID) { }
        public void SetOutAnimation(Context context, int resourceID) { }

        public override void RemoveAllViews()
        {
            base.RemoveAllViews();
            _displayed = 0;
        }
    }

    public class ViewFlipper : ViewAnimator
    {
        int _interval = 3000;
        int _generation;

        public ViewFlipper(Context context) : base(context) { }
        public ViewFlipper(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public bool IsFlipping { get; private set; }

        public void SetFlipInterval(int milliseconds) { _interval = milliseconds; }

        // Flips on the main looper every interval until stopped.
        public void StartFlipping()
        {
            if (IsFlipping)
                return;
            IsFlipping = true;
            var generation = ++_generation;
            void Flip()
            {
                if (!IsFlipping || generation != _generation)
                    return;
                ShowNext();
                new Handler(Looper.MainLooper).PostDelayed(Flip, _interval);
            }
            new Handler(Looper.MainLooper).PostDelayed(Flip, _interval);
        }

        public void StopFlipping()
        {
            IsFlipping = false;
            _generation++;
        }
    }

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(Android.Database.DataSetObserver observer);
        void UnregisterDataSetObserver(Android.Database.DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter { }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<Android.Database.DataSetObserver> _observers = new List<Android.Database.DataSetObserver>();

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
        public virtual bool IsEmpty => Count == 0;
        public virtual bool HasStableIds => false;

        public void RegisterDataSetObserver(Android.Database.DataSetObserver observer) { lock (_observers) _observers.Add(observer); }
        public void UnregisterDataSetObserver(Android.Database.DataSetObserver observer) { lock (_observers) _observers.Remove(observer); }

        public void NotifyDataSetChanged()
        {
            foreach (var o in ObserversCopy())
                o.OnChanged();
        }

        public void NotifyDataSetInvalidated()
        {
            foreach (var o in ObserversCopy())
                o.OnInvalidated();
        }

        List<Android.Database.DataSetObserver> ObserversCopy() { lock (_observers) return _observers.ToList(); }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.FromValue(this[position]);
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly Context _context;
        readonly int _resource;
        int _dropDownResource;
        internal readonly List<object> Items;

        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, new List<object>()) { }

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            _context = context;
            _resource = _dropDownResource = textViewResourceId;
            Items = objects.Cast<object>().ToList();
        }

        public Context Context => _context;

        public override int Count => Items.Count;

        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.FromValue(Items[position]);

        public override long GetItemId(int position) => position;

        public void SetDropDownViewResource(int resource) { _dropDownResource = resource; }

        public void Clear() { Items.Clear(); NotifyDataSetChanged(); }

        public override View GetView(int position, View convertView, ViewGroup parent) => CreateView(position, convertView, parent, _resource);

        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => CreateView(position, convertView, parent, _dropDownResource);

        View CreateView(int position, View convertView, ViewGroup parent, int resource)
        {
            var view = convertView ?? LayoutInflater.From(_context).Inflate(resource, parent, false);
            var text = view as TextView ?? view.FindViewById(Android.Resource.Id.Text1) as TextView;
            if (text == null)
                throw new Java.Lang.Throwable("ArrayAdapter requires the resource ID to be a TextView");
            text.Text = Items[position]?.ToString();
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, (IList)objects.ToList()) { }
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, objects) { }

        public new T GetItem(int position) => (T)Items[position];

        public void Add(T item) { Items.Add(item); NotifyDataSetChanged(); }
    }

    public class AdapterView : ViewGroup
    {
        IAdapter _adapter;
        View _emptyView;
        readonly Observer _observer;

        public AdapterView(Context context) : base(context) { _observer = new Observer(this); }
        public AdapterView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { _observer = new Observer(this); }

        internal string[] Entries;

        internal override void ApplyAttributes(XmlAttributeSet a)
        {
            base.ApplyAttributes(a);
            var entries = a.Get("entries");
            if (entries != null)
                Entries = ResourceTable.GetStringArray(ResourceTable.IdOf(entries));
        }

        internal virtual void FinishInflate() { }

        public IAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter?.UnregisterDataSetObserver(_observer);
                _adapter = value;
                _adapter?.RegisterDataSetObserver(_observer);
                OnAdapterChanged();
                UpdateEmptyStatus();
            }
        }

        public int Count => _adapter?.Count ?? 0;

        public View EmptyView
        {
            get => _emptyView;
            set { _emptyView = value; UpdateEmptyStatus(); }
        }

        void UpdateEmptyStatus()
        {
            if (_emptyView == null)
                return;
            var empty = _adapter == null || _adapter.Count == 0;
            _emptyView.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
            base.Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
        }

        internal virtual void OnAdapterChanged() { }

        internal virtual void OnDataChanged() { UpdateEmptyStatus(); }

        public virtual int SelectedItemPosition => -1;

        public Java.Lang.Object SelectedItem => SelectedItemPosition >= 0 && SelectedItemPosition < Count ? _adapter.GetItem(SelectedItemPosition) : null;

        public long SelectedItemId => SelectedItemPosition >= 0 && SelectedItemPosition < Count ? _adapter.GetItemId(SelectedItemPosition) : long.MinValue;

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            var handler = ItemClick;
            handler?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return handler != null;
        }

        internal void RaiseItemSelected(int position)
        {
            if (position < 0)
                NothingSelected?.Invoke(this, new NothingSelectedEventArgs(this));
            else
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, _adapter.GetItemId(position)));
        }

        sealed class Observer : Android.Database.DataSetObserver
        {
            readonly AdapterView _view;
            public Observer(AdapterView view) { _view = view; }
            public override void OnChanged() { _view.OnDataChanged(); }
            public override void OnInvalidated() { _view.OnDataChanged(); }
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class NothingSelectedEventArgs : EventArgs
        {
            public NothingSelectedEventArgs(AdapterView parent) { Parent = parent; }
            public AdapterView Parent { get; }
        }
    }

    public abstract class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    // Builds a row for each adapter item (between the header and footer views) whenever the adapter or its data changes.
    public class ListView : AbsListView
    {
        readonly List<View> _headers = new List<View>();
        readonly List<View> _footers = new List<View>();
        List<View> _rows = new List<View>();

        public ListView(Context context) : base(context) { }
        public ListView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        internal override void FinishInflate()
        {
            if (Entries != null)
                Adapter = new ArrayAdapter<string>(Context, Android.Resource.Layout.SimpleListItem1, Entries);
        }

        public int HeaderViewsCount => _headers.Count;
        public int FooterViewsCount => _footers.Count;

        public void AddHeaderView(View v) { _headers.Add(v); Rebuild(); }
        public void AddFooterView(View v) { _footers.Add(v); Rebuild(); }

        // A new adapter starts from no recycled rows; a data change of the same adapter reuses them.
        internal override void OnAdapterChanged() { _rows = new List<View>(); Rebuild(); }

        internal override void OnDataChanged()
        {
            Rebuild();
            base.OnDataChanged();
        }

        /// <summary>
        /// Every adapter item gets a row here, however many there are, so GetView runs for each
        /// item on every rebuild, unlike Android, which only creates the rows that fit on screen.
        /// </summary>
        void Rebuild()
        {
            var adapter = Adapter;
            var old = _rows;
            _rows = new List<View>();
            base.RemoveAllViews();
            var count = adapter?.Count ?? 0;
            for (int i = 0; i < count; i++)
            {
                var convert = i < old.Count ? old[i] : null;
                if (convert != null && convert.Parent != null)
                    convert = null;
                _rows.Add(adapter.GetView(i, convert, this));
            }
            foreach (var v in _headers.Concat(_rows).Concat(_footers))
            {
                if (v.Parent is ViewGroup p)
                    p.RemoveView(v);
                base.AddView(v, -1, v.LayoutParameters);
            }
        }

        public override void AddView(View child, int index, LayoutParams @params)
        {
            throw new Java.Lang.Throwable("addView(View, int, LayoutParams) is not supported in AdapterView");
        }

        // Position counts the header views, as in the list's own click events.
        internal void ClickRow(int position)
        {
            var view = GetChildAt(position);
            var id = position >= _headers.Count && position < _headers.Count + _rows.Count ? Adapter.GetItemId(position - _headers.Count) : -1;
            PerformItemClick(view, position, id);
        }
    }

    public abstract class AbsSpinner : AdapterView
    {
        int _selected = -1;
        int _reported = -1;

        protected AbsSpinner(Context context) : base(context) { }
        protected AbsSpinner(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        internal override void FinishInflate()
        {
            if (Entries != null)
            {
                var adapter = new ArrayAdapter<string>(Context, Android.Resource.Layout.SimpleSpinnerItem, Entries);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                Adapter = adapter;
            }
        }

        public override int SelectedItemPosition => _selected;

        internal override void OnAdapterChanged()
        {
            _reported = -1;
            _selected = Count > 0 ? 0 : -1;
            ReportSelection();
        }

        internal override void OnDataChanged()
        {
            if (_selected >= Count)
                _selected = Count - 1;
            if (_selected < 0 && Count > 0)
                _selected = 0;
            base.OnDataChanged();
            ReportSelection();
        }

        public void SetSelection(int position) { SetSelection(position, false); }

        public void SetSelection(int position, bool animate)
        {
            if (position >= 0 && position < Count)
                _selected = position;
            ReportSelection();
        }

        // Like Android, the selection listener hears of a change after the current message, once.
        void ReportSelection()
        {
            Looper.MainLooper.Post(() =>
            {
                if (_selected == _reported)
                    return;
                _reported = _selected;
                RaiseItemSelected(_selected);
            });
        }
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public string Prompt { get; set; }
    }

    public class TabHost : FrameLayout
    {
        readonly List<TabSpec> _tabs = new List<TabSpec>();
        int _current = -1;

        public TabHost(Context context) : base(context) { }
        public TabHost(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<TabChangeEventArgs> TabChanged;

        public TabWidget TabWidget
        {
            get
            {
                if (FindViewById(Android.Resource.Id.Tabs) is TabWidget w)
                    return w;
                w = new TabWidget(Context) { Id = Android.Resource.Id.Tabs };
                AddView(w);
                return w;
            }
        }

        public FrameLayout TabContentView
        {
            get
            {
                if (FindViewById(Android.Resource.Id.Tabcontent) is FrameLayout f)
                    return f;
                f = new FrameLayout(Context) { Id = Android.Resource.Id.Tabcontent };
                AddView(f);
                return f;
            }
        }

        internal IReadOnlyList<TabSpec> Tabs => _tabs;

        public int CurrentTab => _current;

        public string CurrentTabTag => _current >= 0 ? _tabs[_current].Tag : null;

        public View CurrentView => TabContentView.GetChildAt(0);

        public TabSpec NewTabSpec(string tag) => new TabSpec(tag);

        /// <summary>
        /// Setup does nothing in this stub, and the tab strip and content frame are made on first
        /// use by TabWidget and TabContentView, unlike Android, which looks them up by id among the
        /// children and throws when either is missing.
        /// </summary>
        public void Setup() { }

        public void AddTab(TabSpec tabSpec)
        {
            if (tabSpec.Content == null)
                throw new Java.Lang.Throwable("you must specify a way to create the tab content");
            // A spec with no indicator gets an empty label here, unlike Android, which throws when
            // no indicator was set.
            var indicator = new TextView(Context) { Text = tabSpec.Label ?? "" };
            TabWidget.AddView(indicator);
            _tabs.Add(tabSpec);
            if (_current == -1)
                SetCurrentTab(0);
        }

        public void SetCurrentTabByTag(string tag)
        {
            var index = _tabs.FindIndex(t => t.Tag == tag);
            if (index >= 0)
                SetCurrentTab(index);
        }

        public void SetCurrentTab(int index)
        {
            if (index < 0 || index >= _tabs.Count || index == _current)
                return;
            var spec = _tabs[index];
            var group = Context as ActivityGroup;
            if (group == null)
                throw new Java.Lang.Throwable("Did you forget to call 'public void setup(LocalActivityManager activityGroup)'?");
            var window = group.LocalActivityManager.StartActivity(spec.Tag, spec.Content);
            var content = TabContentView;
            content.RemoveAllViews();
            if (window.DecorView.Parent is ViewGroup oldParent)
                oldParent.RemoveView(window.DecorView);
            content.AddView(window.DecorView);
            _current = index;
            TabChanged?.Invoke(this, new TabChangeEventArgs(spec.Tag));
        }

        public class TabSpec : Java.Lang.Object
        {
            internal TabSpec(string tag) { Tag = tag; }

            public string Tag { get; }
            internal string Label { get; private set; }
            internal Intent Content { get; private set; }

            public TabSpec SetIndicator(string label) { Label = label; return this; }
            /// <summary>
            /// The icon is ignored in this stub and only the label reaches the tab strip, unlike
            /// Android, which shows both.
            /// </summary>
            public TabSpec SetIndicator(string label, Drawable icon) { Label = label; return this; }
            public TabSpec SetContent(Intent intent) { Content = intent; return this; }
        }

        public class TabChangeEventArgs : EventArgs
        {
            public TabChangeEventArgs(string tabId) { TabId = tabId; }
            public string TabId { get; }
        }
    }

    public class TabWidget : LinearLayout
    {
        public TabWidget(Context context) : base(context) { }
        public TabWidget(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public int TabCount => ChildCount;

        public View GetChildTabViewAt(int index) => GetChildAt(index);
    }

    public class PopupWindow : Java.Lang.Object
    {
        /// <summary>
        /// Width and height are ignored here, unlike Android, which sizes the popup with them.
        /// </summary>
        public PopupWindow(View contentView, int width, int height)
        {
            ContentView = contentView;
        }

        public View ContentView { get; set; }
        public bool OutsideTouchable { get; set; }
        public bool Focusable { get; set; }
        internal Activity Owner { get; private set; }

        public bool IsShowing => Phone.Popups.Contains(this);

        /// <summary>
        /// The background setter has an empty body here, unlike Android, which draws the popup on
        /// the given drawable.
        /// </summary>
        public void SetBackgroundDrawable(Drawable background) { }

        public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y)
        {
            // A second show throws in this stub, unlike Android, which returns quietly when the
            // popup is already showing; a null content view is not checked here either, whereas
            // Android also returns without showing it.
            if (IsShowing)
                throw new Java.Lang.Throwable("PopupWindow is already showing");
            Owner = parent?.Context as Activity;
            Phone.Popups.Add(this);
        }

        public void Dismiss()
        {
            Phone.Popups.Remove(this);
        }
    }

    public class Toast : Java.Lang.Object
    {
        readonly string _text;

        Toast(string text) { _text = text; }

        /// <summary>
        /// Both MakeText overloads drop the duration, and Show only records the text as a notice,
        /// unlike Android, which puts the text on screen for a short or long time.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId));

        public void Show()
        {
            Phone.Notice("toast", _text);
        }
    }
}
