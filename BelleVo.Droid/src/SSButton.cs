/*
 * A button built from layout attributes takes its typeface from SSFontsUtils and, if the scalesize
 * attribute is set, a fixed pixel text size from a dimension resource. On touch, the first Down
 * plays a scale-up animation, and Up or Cancel plays a scale-down. The Handled flag is set on that
 * Down and cleared only when the scale-down ends, so a second Down meanwhile does not restart the
 * scale-up. OnPressed fires only when the scale-down that follows an Up finishes.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Widget;

namespace BelleVo.Droid
{
    public class SSButton : Button, SSFontsUtils.SSFontChangeble
    {
        /// <summary>
        /// Raised with null EventArgs once the release animation ends. OnTouchEvent never calls the
        /// base method, so the ordinary Click path does not run from touches and this is the press
        /// signal.
        /// </summary>
        public EventHandler OnPressed;
        bool Handled;

        /// <summary>
        /// A button created in code keeps the default typeface and text size, because only the
        /// attribute constructors run the font setup.
        /// </summary>
        public SSButton(Context context) : base (context)
        {
        }

        public SSButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            SSFontsUtils.SetCustomFont(context, attrs, this);
            SetCustomFont(context, attrs);
        }

        public SSButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            SSFontsUtils.SetCustomFont(context, attrs, this);
            SetCustomFont(context, attrs);
        }

        /// <summary>
        /// Reads the boolean scalesize attribute, which defaults to false. When it is true, the
        /// text size is replaced by ssNoScaleFontSize in raw pixels, truncated to an int: 18.75 px
        /// becomes 18. A size of 0 or below leaves the text size unchanged.
        /// </summary>
        private void SetCustomFont(Context ctx, IAttributeSet attrs)
        {
            var attributeArray = ctx.ObtainStyledAttributes(attrs, Resource.Styleable.SSFontStyle);

            bool noScale = attributeArray.GetBoolean(Resource.Styleable.SSFontStyle_scalesize, false);
            attributeArray.Recycle();
            if(noScale)
            {
                try
                {
                    int fontSize = (int)this.Resources.GetDimension(Resource.Dimension.ssNoScaleFontSize);
                    if(fontSize > 0)
                    {
                        this.SetTextSize(Android.Util.ComplexUnitType.Px, fontSize);
                    }
                }
                catch(Exception e) 
                {
                }
            }
        }

        public override bool OnTouchEvent(Android.Views.MotionEvent e)
        {
            // A non-clickable button runs no animation but still returns true for the touch.
            if (this.Clickable)
            {
                if (e.Action == Android.Views.MotionEventActions.Down && !Handled)
                {
                    Handled = true;
                    Android.Views.Animations.Animation animation = Android.Views.Animations.AnimationUtils.LoadAnimation(this.Context, Resource.Animation.scale_up);
                    this.StartAnimation(animation);
                }
                else if (e.Action == Android.Views.MotionEventActions.Cancel || e.Action == Android.Views.MotionEventActions.Up)
                {
                    Android.Views.Animations.Animation animation = Android.Views.Animations.AnimationUtils.LoadAnimation(this.Context, Resource.Animation.scale_down);
                    bool pressed = e.Action == Android.Views.MotionEventActions.Up;

                    // Raised from AnimationEnd, so OnPressed runs after the scale-down; a Cancel
                    // scales down without a press.
                    animation.AnimationEnd += (sender, e2) =>
                    {
                        if (pressed && OnPressed != null) OnPressed(this, null);
                        // Handled is cleared here rather than on Up, so a Down that arrives during
                        // the scale-down starts no new scale-up.
                        Handled = false;
                    };

                    this.StartAnimation(animation);
                }
            }
            // Returning true for every event, the Down included, keeps the later Up and Cancel
            // events of the gesture coming to this view.
            return true;
        }
    }
}
