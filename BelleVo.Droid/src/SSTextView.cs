/*
 * A TextView with the same attribute-driven setup as SSButton. It takes its typeface from the
 * fonttype attribute through SSFontsUtils, then, if scalesize is true, a fixed pixel size from
 * ssNoScaleFontSize.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Android.Views;

namespace BelleVo.Droid
{
    public class SSTextView : TextView, SSFontsUtils.SSFontChangeble
    {
        /// <summary>
        /// Created in code, the view keeps the default typeface and text size.
        /// </summary>
        public SSTextView(Context context) : base (context)
        {
            
        }

        public SSTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            SSFontsUtils.SetCustomFont(context, attrs, this);
            SetCustomFont(context, attrs);
        }

        public SSTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) 
        {
            SSFontsUtils.SetCustomFont(context, attrs, this);
            SetCustomFont(context, attrs);
        }

        /// <summary>
        /// The font setup runs first, so this size applies on top of the chosen typeface. The
        /// dimension is taken in pixels and truncated, so 14.6 becomes 14. A size of 0 or below
        /// leaves the text size unchanged.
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
                        SetTextSize(Android.Util.ComplexUnitType.Px, fontSize);
                    }
                }
                catch(System.Exception e) 
                {}
            }
        }
    }
}
