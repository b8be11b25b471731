/*
 * A horizontal row of equally wide buttons that works as a single-choice toggle: one button at a
 * time carries the selected look, and clicking another moves that look and reports the new index
 * to an optional callback. Up to two titles come from layout attributes, and AddButtons can append
 * more. Colors, stroke, corner radius and padding read from attributes feed BuildDrawables, which
 * prepares six state-list backgrounds before any button exists. HandleStateChange then swaps
 * backgrounds and text appearance between the previous and the next button and records the new
 * index.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Cyrania.Controls
{
    internal class SegmentedButton : LinearLayout
    {
        /// <summary>
        /// Called with the newly selected index after a user click changes the selection; it can
        /// also be set through SetOnClickListener.
        /// </summary>
        public Action<int> MOnClickListenerExternal;
        /// <summary>
        /// Each control keeps its own index. It starts at 0, which matches the first button being
        /// set up with the selected look.
        /// </summary>
        private int _mSelectedButtonIndex;
        private readonly int _mBtnPaddingBottom;
        private readonly int _mBtnPaddingTop;
        private readonly List<string> _mButtonTitles = new List<string>();

        /// <summary>
        /// Three gradient pairs: On and Off paint buttons at rest, Selected paints any button that
        /// is focused or pressed.
        /// </summary>
        private readonly int _mColorOffEnd;
        private readonly int _mColorOffStart;
        private readonly int _mColorOnEnd;
        private readonly int _mColorOnStart;
        private readonly int _mColorSelectedEnd;
        private readonly int _mColorSelectedStart;
        private readonly int _mColorStroke;

        private readonly int _mCornerRadius;

        /// <summary>
        /// The selected button wears one of the Off lists and every other button wears an On list,
        /// as _addButtons and HandleStateChange assign them.
        /// </summary>
        private StateListDrawable _mBgCenterOff;
        private StateListDrawable _mBgCenterOn;
        private StateListDrawable _mBgLeftOff;
        private StateListDrawable _mBgLeftOn;
        private StateListDrawable _mBgRightOff;
        private StateListDrawable _mBgRightOn;
        private readonly int _mStrokeWidth;
        private readonly int _mTextStyle;
        private readonly int _mTextStyleOff;

        /// <summary>
        /// Reads no attributes and builds no drawables, so the readonly settings keep 0 and the
        /// background lists stay null.
        /// </summary>
        public SegmentedButton(Context context) :
            base(context)
        {
        }

        public SegmentedButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The TypedArray is recycled once the last attribute below has been read.
            TypedArray a = context.ObtainStyledAttributes(attrs, Resource.Styleable.SegmentedButton);
            string title0 = a.GetString(Resource.Styleable.SegmentedButton_title0);
            string title1 = a.GetString(Resource.Styleable.SegmentedButton_title1);
            // Only two title attributes exist, so a layout declares at most two buttons; a missing
            // title is skipped, so setting only title1 yields one button at index 0.
            if (title0 != null)
            {
                _mButtonTitles.Add(title0);
            }

            if (title1 != null)
            {
                _mButtonTitles.Add(title1);
            }

            _mColorOnStart = (int)a.GetColor(Resource.Styleable.SegmentedButton_colorOnStart, 0xFF0000);
            _mColorOnEnd = (int)a.GetColor(Resource.Styleable.SegmentedButton_colorOnEnd, 0xFF0000);
            _mColorOffStart = (int)a.GetColor(Resource.Styleable.SegmentedButton_colorOffStart, 0xFF0000);
            _mColorOffEnd = (int)a.GetColor(Resource.Styleable.SegmentedButton_colorOffEnd, 0xFF0000);
            _mColorStroke = (int)a.GetColor(Resource.Styleable.SegmentedButton_colorStroke, 0xFF0000);
            _mColorSelectedEnd = (int)a.GetColor(Resource.Styleable.SegmentedButton_colorSelectedEnd, 0xFF0000);
            _mColorSelectedStart = (int)a.GetColor(Resource.Styleable.SegmentedButton_colorSelectedStart, 0xFF0000);
            // Stroke width and corner radius fall back to 1 and 4 pixels, padding to 0.
            _mStrokeWidth = a.GetDimensionPixelSize(Resource.Styleable.SegmentedButton_strokeWidth, 1);
            _mCornerRadius = a.GetDimensionPixelSize(Resource.Styleable.SegmentedButton_cornerRadius, 4);
            // -1 marks a text style that was not given; _addButtons checks for it before applying
            // the on style.
            _mTextStyle = a.GetResourceId(Resource.Styleable.SegmentedButton_textStyleOn, -1);
            _mTextStyleOff = a.GetResourceId(Resource.Styleable.SegmentedButton_textStyleOff, -1);
            _mBtnPaddingTop = a.GetDimensionPixelSize(Resource.Styleable.SegmentedButton_buttonPaddingTop, 0);
            _mBtnPaddingBottom = a.GetDimensionPixelSize(Resource.Styleable.SegmentedButton_buttonPaddingBottom, 0);
            a.Recycle();


            // Must run before AddButtons, because each new button immediately takes one of these
            // state lists as its background.
            BuildDrawables(_mColorOnStart, _mColorOnEnd, _mColorOffStart, _mColorOffEnd, _mColorSelectedStart,
                _mColorSelectedEnd, _mCornerRadius, _mColorStroke, _mStrokeWidth);

            if (_mButtonTitles.Count > 0)
            {
                AddButtons(_mButtonTitles.ToArray());
            }
        }

        public void AddButtons(string[] p)
        {
            _addButtons(p);
        }

        public int GetSelectedButtonIndex()
        {
            return _mSelectedButtonIndex;
        }

        public void OnClick(View v)
        {
            // The tag holds the position set in _addButtons, wrapped as a Java Integer, and
            // HandleStateChange uses it as the child index.
            int index = ((Java.Lang.Integer)((Button)v).Tag).IntValue();
            // Clicking the already selected button changes nothing and does not call the callback.
            if (index == _mSelectedButtonIndex)
            {
                return;
            }
            HandleStateChange(_mSelectedButtonIndex, index);

            // HandleStateChange has already stored the clicked index, so moving from 0 to 2 passes
            // 2.
            if (MOnClickListenerExternal != null)
            {
                MOnClickListenerExternal.Invoke(_mSelectedButtonIndex);
            }
        }

        public void SetOnClickListener(Action<int> listener)
        {
            MOnClickListenerExternal = listener;
        }

        /// <summary>
        /// Changes the selection from code without calling the callback. Passing the current index
        /// restyles that button off and then on, so it keeps the selected look.
        /// </summary>
        public void SetPushedButtonIndex(int index)
        {
            HandleStateChange(_mSelectedButtonIndex, index);
        }

        private void _addButtons(string[] titles)
        {
            // Tags count from 0, and button 0 gets an Off background, matching the initial
            // selected index of 0.
            for (int i = 0; i < titles.Length; i++)
            {
                var btn = new Button(Context);
                btn.SetText(titles[i], TextView.BufferType.Normal);

                btn.Tag = i;
                btn.Click += OnClick;

                if (_mTextStyle != -1)
                {
                    btn.SetTextAppearance(Context, _mTextStyle);
                }

                // A single title gets the left background, as the first of several does.
                if (titles.Length == 1)
                {
                    btn.SetBackgroundDrawable(_mBgLeftOff);
                }
                else if (titles.Length == 2)
                {
                    // With two buttons, button 0 starts selected and button 1 takes the right-hand
                    // unselected background and the off text style.
                    if (i == 0)
                    {
                        btn.SetBackgroundDrawable(_mBgLeftOff);
                    }
                    else
                    {
                        btn.SetBackgroundDrawable(_mBgRightOn);
                        btn.SetTextAppearance(Context, _mTextStyleOff);
                    }
                }
                else
                {
                    // With three or more, the first is selected, the last is right-rounded and
                    // unselected, and those between take the square center background; four titles
                    // give left, center, center, right.
                    if (i == 0)
                    {
                        btn.SetBackgroundDrawable(_mBgLeftOff);
                    }
                    else if (i == titles.Length - 1)
                    {
                        btn.SetBackgroundDrawable(_mBgRightOn);
                        btn.SetTextAppearance(Context, _mTextStyleOff);
                    }
                    else
                    {
                        btn.SetBackgroundDrawable(_mBgCenterOn);
                    }
                }

                // Zero width with weight 1 splits the row equally: three buttons in a 300-pixel
                // row get 100 pixels each.
                var paras = new LayoutParams(0, LayoutParams.WrapContent, 1.0f);
                AddView(btn, paras);
                // Padding is applied after the background, since setting a background can replace
                // a view's padding with the drawable's own.
                btn.SetPadding(0, _mBtnPaddingTop, 0, _mBtnPaddingBottom);
            }
        }

        private void BuildDrawables(int colorOnStart, int colorOnEnd, int colorOffStart, int colorOffEnd,
            int colorSelectedStart, int colorSelectedEnd, float crad, int strokeColor, int strokeWidth)
                {
            // SetCornerRadii takes x/y pairs for top-left, top-right, bottom-right and
            // bottom-left; with the default radius 4, leftradii rounds only the left corners by 4
            // pixels, rightradii only the right ones, and emptyradii none.
            float[] leftradii = {crad, crad, 0, 0, 0, 0, crad, crad};
            float[] rightradii = {0, 0, crad, crad, crad, crad, 0, 0};
            float[] emptyradii = {0, 0, 0, 0, 0, 0, 0, 0};

            // Nine gradients in all: three color pairs (On, Off, Selected) times three shapes
            // (left, right, center), all with the same stroke.
            GradientDrawable onleft = buildGradientDrawable(colorOnStart, colorOnEnd, strokeWidth, strokeColor);
            onleft.SetCornerRadii(leftradii);

            GradientDrawable offleft = buildGradientDrawable(colorOffStart, colorOffEnd, strokeWidth, strokeColor);
            offleft.SetCornerRadii(leftradii);

            GradientDrawable selectedleft = buildGradientDrawable(colorSelectedStart, colorSelectedEnd, strokeWidth,
                strokeColor);
            selectedleft.SetCornerRadii(leftradii);

            GradientDrawable onright = buildGradientDrawable(colorOnStart, colorOnEnd, strokeWidth, strokeColor);

            onright.SetCornerRadii(rightradii);

            GradientDrawable offright = buildGradientDrawable(colorOffStart, colorOffEnd, strokeWidth, strokeColor);
            offright.SetCornerRadii(rightradii);

            GradientDrawable selectedright = buildGradientDrawable(colorSelectedStart, colorSelectedEnd, strokeWidth,
                strokeColor);
            selectedright.SetCornerRadii(rightradii);

            GradientDrawable oncenter = buildGradientDrawable(colorOnStart, colorOnEnd, strokeWidth, strokeColor);

            oncenter.SetCornerRadii(emptyradii);

            GradientDrawable offcenter = buildGradientDrawable(colorOffStart, colorOffEnd, strokeWidth, strokeColor);
            offcenter.SetCornerRadii(emptyradii);

            GradientDrawable selectedcenter = buildGradientDrawable(colorSelectedStart, colorSelectedEnd, strokeWidth,
                strokeColor);
            selectedcenter.SetCornerRadii(emptyradii);

            IEnumerable<int[]> onStates = buildOnStates();
            IEnumerable<int[]> offStates = buildOffStates();


            _mBgLeftOn = new StateListDrawable();
            _mBgRightOn = new StateListDrawable();
            _mBgCenterOn = new StateListDrawable();

            _mBgLeftOff = new StateListDrawable();
            _mBgRightOff = new StateListDrawable();
            _mBgCenterOff = new StateListDrawable();

            // A StateListDrawable uses the first state set that matches, so the focused and
            // pressed sets go in before the plain enabled set; in the other order an enabled
            // button would always match enabled first and never show the Selected gradient.
            foreach (int[] state in onStates)
            {
                _mBgLeftOn.AddState(state, selectedleft);
                _mBgRightOn.AddState(state, selectedright);
                _mBgCenterOn.AddState(state, selectedcenter);

                // Both variants share the Selected gradient for focus and press and differ only in
                // the resting colors added below.
                _mBgLeftOff.AddState(state, selectedleft);
                _mBgRightOff.AddState(state, selectedright);
                _mBgCenterOff.AddState(state, selectedcenter);
            }

            // At rest, On lists show the On colors and Off lists show the Off colors.
            foreach (int[] state in offStates)
            {
                _mBgLeftOn.AddState(state, onleft);
                _mBgRightOn.AddState(state, onright);
                _mBgCenterOn.AddState(state, oncenter);

                _mBgLeftOff.AddState(state, offleft);
                _mBgRightOff.AddState(state, offright);
                _mBgCenterOff.AddState(state, offcenter);
            }
        }

        private GradientDrawable buildGradientDrawable(int colorStart, int colorEnd, int strokeWidth, int strokeColor)
        {
            var g = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new[] {colorStart, colorEnd});

            g.SetShape(ShapeType.Rectangle);
            g.SetStroke(strokeWidth, new Color(strokeColor));

            return g;
        }

        private IEnumerable<int[]> buildOffStates()
        {
            var states = new List<int[]>();

            states.Add(new[] {Android.Resource.Attribute.StateEnabled});
            states.Add(new[] {Android.Resource.Attribute.StateSelected, Android.Resource.Attribute.StateEnabled});

            return states;
        }

        private IEnumerable<int[]> buildOnStates()
        {
            var states = new List<int[]>();

            // Focus only counts while the button is enabled, whereas pressed matches whatever the
            // enabled flag.
            states.Add(new[] {Android.Resource.Attribute.StateFocused, Android.Resource.Attribute.StateEnabled});
            states.Add(new[]
            {
                Android.Resource.Attribute.StateFocused, Android.Resource.Attribute.StateSelected,
                Android.Resource.Attribute.StateEnabled
            });
            states.Add(new[] {Android.Resource.Attribute.StatePressed});
            return states;
        }

        /// <summary>
        /// Restyles only the previous and the next button; all others keep their backgrounds. Both
        /// indices must be child positions, since GetChildAt returns null otherwise.
        /// </summary>
        private void HandleStateChange(int btnLastIndex, int btnNextIndex)
        {
            int count = ChildCount;
            var btnLast = (Button)GetChildAt(btnLastIndex);
            var btnNext = (Button)GetChildAt(btnNextIndex);

            btnLast.SetTextAppearance(Context, _mTextStyleOff);
            btnNext.SetTextAppearance(Context, _mTextStyle);

            // With one or two children there is no center, so index 0 takes a left list and any
            // other index a right list.
            if (count < 3)
            {
                btnLast.SetBackgroundDrawable(btnLastIndex == 0 ? _mBgLeftOn : _mBgRightOn);
                btnNext.SetBackgroundDrawable(btnNextIndex == 0 ? _mBgLeftOff : _mBgRightOff);
            }
            else
            {
                // With three or more, 0 is left, count - 1 is right and anything else center; with
                // four buttons, moving from 3 to 1 gives button 3 RightOn and button 1 CenterOff.
                if (btnLastIndex == 0)
                {
                    btnLast.SetBackgroundDrawable(_mBgLeftOn);
                }
                else if (btnLastIndex == count - 1)
                {
                    btnLast.SetBackgroundDrawable(_mBgRightOn);
                }
                else
                {
                    btnLast.SetBackgroundDrawable(_mBgCenterOn);
                }

                if (btnNextIndex == 0)
                {
                    btnNext.SetBackgroundDrawable(_mBgLeftOff);
                }
                else if (btnNextIndex == count - 1)
                {
                    btnNext.SetBackgroundDrawable(_mBgRightOff);
                }
                else
                {
                    btnNext.SetBackgroundDrawable(_mBgCenterOff);
                }
            }
            // Reapplied after the backgrounds change, for the same reason as in _addButtons.
            btnLast.SetPadding(0, _mBtnPaddingTop, 0, _mBtnPaddingBottom);
            btnNext.SetPadding(0, _mBtnPaddingTop, 0, _mBtnPaddingBottom);
            // Stored last, so OnClick passes the new index to the callback.
            _mSelectedButtonIndex = btnNextIndex;
        }

        /// <summary>
        /// Adapts the Click event signature to OnClick(View); the sender is the clicked Button.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            OnClick(sender as View);
        }
    }
}
