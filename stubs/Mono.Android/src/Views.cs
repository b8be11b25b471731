// Stand-in for Android.Views: views as plain objects holding their state (no drawing), view groups,
// the layout inflater reading Resources/layout/*.xml, windows, key events, animations and the input method.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.StandIn;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    /// <summary>
    /// Models views as objects that hold their state without measuring or drawing. A View keeps its
    /// id, tags, visibility, padding and click handler, and a ViewGroup keeps a child list that it
    /// searches depth-first by id. LayoutInflater reads layout XML found through ResourceTable and
    /// builds each element by reflection with its (Context, IAttributeSet) constructor, or else its
    /// (Context) one, then recurses into view groups. A Window holds a DecorView whose inner frame
    /// carries Android.Resource.Id.Content.
    /// </summary>
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
        FillHorizontal = 7,
        FillVertical = 112,
    }

    public enum WindowFeatures
    {
        OptionsPanel = 0,
        NoTitle = 1,
        Progress = 2,
    }

    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        StateUnchanged = 1,
        StateHidden = 2,
        StateAlwaysHidden = 3,
        StateVisible = 4,
        StateAlwaysVisible = 5,
        AdjustResize = 16,
        AdjustPan = 32,
    }

    public enum Keycode
    {
        Unknown = 0,
        Home = 3,
        Back = 4,
        Enter = 66,
        Menu = 82,
        Search = 84,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public class MotionEvent : Java.Lang.Object { }

    public interface IViewParent
    {
        IViewParent Parent { get; }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }

        public ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class View : Java.Lang.Object
    {
        public const string AndroidNs = "http://schemas.android.com/apk/res/android";
        Dictionary<int, Java.Lang.Object> _keyedTags;
        ViewStates _visibility;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
            if (attrs is XmlAttributeSet set)
                ApplyAttributes(set);
        }

        /// <summary>
        /// Reads only id, visibility, enabled and tag. Padding, background and the other View
        /// attributes in the XML are ignored, unlike Android.
        /// </summary>
        internal virtual void ApplyAttributes(XmlAttributeSet a)
        {
            var id = a.Get("id");
            if (id != null)
                Id = ResourceTable.IdOf(id);
            switch (a.Get("visibility"))
            {
                case "gone": _visibility = ViewStates.Gone; break;
                case "invisible": _visibility = ViewStates.Invisible; break;
            }
            if (a.Get("enabled") == "false")
                Enabled = false;
            if (a.Get("tag") is string tag)
                Tag = ResourceTable.Resolve(tag);
        }

        public Context Context { get; }

        public Android.Content.Res.Resources Resources => Context.Resources;

        public int Id { get; set; } = -1;

        public Java.Lang.Object Tag { get; set; }

        public void SetTag(int key, Java.Lang.Object tag)
        {
            (_keyedTags ?? (_keyedTags = new Dictionary<int, Java.Lang.Object>()))[key] = tag;
        }

        public Java.Lang.Object GetTag(int key)
        {
            return _keyedTags != null && _keyedTags.TryGetValue(key, out var t) ? t : null;
        }

        public virtual ViewStates Visibility
        {
            get => _visibility;
            set => _visibility = value;
        }

        public bool Enabled { get; set; } = true;
        /// <summary>
        /// Every view starts focusable and clickable here; in Android a plain View starts as
        /// neither.
        /// </summary>
        public bool Focusable { get; set; } = true;
        public bool Clickable { get; set; } = true;
        public bool LongClickable { get; set; }
        public bool Selected { get; set; }
        public bool IsFocused { get; private set; }

        public IViewParent Parent { get; internal set; }

        public View RootView
        {
            get
            {
                View v = this;
                while (v.Parent is View p)
                    v = p;
                return v;
            }
        }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public Drawable Background { get; private set; }

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        /// <summary>
        /// Fixed at 0 because nothing is laid out; Android reports the values from the last layout
        /// pass.
        /// </summary>
        public int Top => 0;
        public int Left => 0;
        public int Width => 0;
        public int Height => 0;

        /// <summary>
        /// Gives a new Binder on each read, while Android returns the window's single token for an
        /// attached view.
        /// </summary>
        public IBinder WindowToken => RootView is DecorView ? new Android.OS.Binder() : null;

        public event EventHandler Click;

        public virtual bool PerformClick()
        {
            var handler = Click;
            handler?.Invoke(this, EventArgs.Empty);
            return handler != null;
        }

        internal bool HasClickHandler => Click != null;

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Cast<T>(FindViewById(id), id);
        }

        internal static T Cast<T>(View view, int id) where T : View
        {
            if (view == null || view is T)
                return (T)view;
            throw new InvalidCastException($"View {ResourceTable.NameOf(id) ?? id.ToString()} is a {view.GetType().FullName}, not a {typeof(T).FullName}");
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        public void SetBackgroundDrawable(Drawable background) { Background = background; }
        public void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); }
        public void SetBackgroundResource(int resid) { Background = resid == 0 ? null : Resources.GetDrawable(resid); }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom;
        }

        /// <summary>
        /// Always succeeds and never clears focus elsewhere, unlike Android, which refuses
        /// unfocusable views and takes focus from its previous holder.
        /// </summary>
        public bool RequestFocus()
        {
            IsFocused = true;
            return true;
        }

        /// <summary>
        /// Both do nothing here; Android runs the animation and schedules a redraw.
        /// </summary>
        public void StartAnimation(Animation animation) { }

        public void Invalidate() { }

        public bool Post(Action action)
        {
            Looper.MainLooper.Post(action);
            return true;
        }
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        IViewParent IViewParent.Parent => Parent;

        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        internal IReadOnlyList<View> Children => _children;

        public virtual void AddView(View child) => AddView(child, -1, child.LayoutParameters);

        public void AddView(View child, int index) => AddView(child, index, child.LayoutParameters);

        public void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);

        public void AddView(View child, int width, int height) => AddView(child, -1, new LayoutParams(width, height));

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child.Parent != null)
                throw new Java.Lang.Throwable("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.Parent = this;
            if (@params != null)
                child.LayoutParameters = @params;
            if (index < 0 || index > _children.Count)
                _children.Add(child);
            else
                _children.Insert(index, child);
        }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view))
                view.Parent = null;
        }

        public void RemoveViewAt(int index) => RemoveView(GetChildAt(index));

        public virtual void RemoveAllViews()
        {
            foreach (var c in _children)
                c.Parent = null;
            _children.Clear();
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
                return this;
            foreach (var c in _children.ToList())
            {
                var v = c.FindViewTraversal(id);
                if (v != null)
                    return v;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom;
            }
        }
    }

    // The root of a window: holds the content frame (android:id/content).
    internal sealed class DecorView : Android.Widget.FrameLayout
    {
        public DecorView(Context context) : base(context)
        {
            AddView(new Android.Widget.FrameLayout(context) { Id = Android.Resource.Id.Content });
        }
    }

    public class Window : Java.Lang.Object
    {
        internal Window(Context context)
        {
            Context = context;
            DecorView = new DecorView(context);
        }

        public Context Context { get; }

        public View DecorView { get; }

        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();

        /// <summary>
        /// Both ignore their argument here. Android's RequestFeature returns whether the feature is
        /// supported and throws once content has been set.
        /// </summary>
        public void SetSoftInputMode(SoftInput mode) { }

        public bool RequestFeature(WindowFeatures featureId) => true;
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }

        public float ScreenBrightness { get; set; } = -1f;

        /// <summary>
        /// Copies three fields and returns 0; Android copies every field and returns a mask of the
        /// fields that changed.
        /// </summary>
        public int CopyFrom(WindowManagerLayoutParams o)
        {
            Width = o.Width;
            Height = o.Height;
            ScreenBrightness = o.ScreenBrightness;
            return 0;
        }
    }

    // The attributes of one element of a layout file.
    internal sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly List<XAttribute> _attributes;

        public XmlAttributeSet(XElement element)
        {
            _attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList();
        }

        public int AttributeCount => _attributes.Count;
        public string GetAttributeName(int index) => _attributes[index].Name.LocalName;
        public string GetAttributeValue(int index) => _attributes[index].Value;

        public string GetAttributeValue(string namespaceUri, string name)
        {
            return _attributes.FirstOrDefault(a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri))?.Value;
        }

        // An android: attribute first, else the same name in any namespace (the app's own attributes).
        public string Get(string name)
        {
            return GetAttributeValue(View.AndroidNs, name) ?? GetAttributeValue(null, name);
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        static readonly string[] Namespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

        LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view;
            // These framework layouts become a bare TextView with id text1, without the platform
            // layouts' styling.
            if (resource == Android.Resource.Layout.SimpleListItem1 || resource == Android.Resource.Layout.SimpleSpinnerItem
                || resource == Android.Resource.Layout.SimpleSpinnerDropDownItem)
            {
                view = new Android.Widget.TextView(Context) { Id = Android.Resource.Id.Text1 };
            }
            else
            {
                var file = ResourceTable.LayoutFile(resource);
                if (file == null || !File.Exists(file))
                    throw new InflateException("Binary XML file: no layout resource #0x" + resource.ToString("x") + " (" + (ResourceTable.NameOf(resource) ?? "unknown") + ")");
                var element = XDocument.Load(file).Root;
                if (element.Name.LocalName == "merge")
                {
                    if (root == null || !attachToRoot)
                        throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                    AddChildren(root, element);
                    return root;
                }
                view = Create(element);
            }
            // layout_width and layout_height are never turned into LayoutParams; Android builds
            // them from the root even when not attaching.
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        void AddChildren(ViewGroup parent, XElement element)
        {
            foreach (var child in element.Elements())
            {
                var name = child.Name.LocalName;
                // Skipped here; in Android this element gives focus to its parent.
                if (name == "requestFocus")
                    continue;
                if (name == "include")
                {
                    var layout = ResourceTable.IdOf((string)child.Attribute("layout"));
                    var included = Inflate(layout, parent, false);
                    // Only the id is carried over from the include tag; Android also applies its
                    // layout_* attributes and visibility.
                    var id = new XmlAttributeSet(child).Get("id");
                    if (id != null)
                        included.Id = ResourceTable.IdOf(id);
                    parent.AddView(included);
                    continue;
                }
                parent.AddView(Create(child));
            }
        }

        View Create(XElement element)
        {
            var name = element.Name.LocalName;
            if (name == "view")
                name = (string)element.Attribute("class");
            var type = FindType(name);
            if (type == null)
                throw new InflateException("Binary XML file: Error inflating class " + name);
            var attrs = new XmlAttributeSet(element);
            View view;
            try
            {
                var ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
                view = ctor != null ? (View)ctor.Invoke(new object[] { Context, attrs })
                    : (View)Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { Context }, null);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (view is ViewGroup group)
                AddChildren(group, element);
            if (view is Android.Widget.AdapterView adapterView)
                adapterView.FinishInflate();
            return view;
        }

        static Type FindType(string name)
        {
            if (name.Contains('.'))
            {
                var assemblies = new[] { ResourceTable.AppAssembly }.Concat(AppDomain.CurrentDomain.GetAssemblies()).Where(a => a != null);
                return assemblies.Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
            }
            return Namespaces.Select(ns => typeof(View).Assembly.GetType(ns + name)).FirstOrDefault(t => t != null && typeof(View).IsAssignableFrom(t));
        }
    }

    public class InflateException : Java.Lang.Throwable
    {
        public InflateException(string message) : base(message) { }
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        internal string Name { get; set; }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id)
        {
            var name = ResourceTable.NameOf(id);
            if (name == null)
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            // Keeps only the name and never reads the anim XML, which Android parses into a
            // concrete animation.
            return new Animation { Name = name };
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    public class InputMethodManager : Java.Lang.Object
    {
        /// <summary>
        /// Ignores flags and returns true for any non-null token.
        /// </summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => windowToken != null;
    }
}
