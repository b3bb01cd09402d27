/*
 * Shared font helpers. SetCustomFont reads the fonttype attribute from a view's layout attributes,
 * loads the matching font file from assets, and hands it to any view that implements
 * SSFontChangeble. The two GetHeight overloads measure how tall a view gets when laid out at a
 * fixed width with no height limit.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Android.Views;

namespace BelleVo.Droid
{
    public static class SSFontsUtils
    {
        /// <summary>
        /// The values match the integer fonttype attribute, which SetCustomFont casts straight to
        /// this enum.
        /// </summary>
        public enum SSFonts
        {
            Regular = 0,
            Semibold = 1
        }

        /// <summary>
        /// Any value other than Semibold gives the regular font, including out-of-range integers
        /// cast from the attribute. Each call creates a new Typeface from the asset file.
        /// </summary>
        public static Typeface GetSSFont(Context ctx, SSFonts name)
        {
            if (name == SSFonts.Semibold)
            {
                return Typeface.CreateFromAsset(ctx.Assets, "Fonts/SourceSansPro-semibold.ttf");
            }
            return Typeface.CreateFromAsset(ctx.Assets, "Fonts/SourceSansPro-regular.ttf");
        }
        /// <summary>
        /// Lets SetCustomFont serve both SSButton and SSTextView, whose TextView base already has a
        /// matching SetTypeface.
        /// </summary>
        public interface SSFontChangeble
        {
            void SetTypeface(Typeface tf, TypefaceStyle style);
        }
        public static void SetCustomFont(Context ctx, IAttributeSet attrs, SSFontChangeble v)
        {
            var attributeArray = ctx.ObtainStyledAttributes(attrs, Resource.Styleable.SSFontStyle);
            int fontType = attributeArray.GetInt(Resource.Styleable.SSFontStyle_fonttype, 0);

            Typeface tf = null;
            try
            {
                tf = SSFontsUtils.GetSSFont(ctx, (SSFonts)fontType);
                // The same fonttype number is reused as the style. 0 casts to Normal and 1 casts
                // to Bold, so the semibold font is also applied with the Bold style.
                v.SetTypeface(tf, (TypefaceStyle)fontType);
                attributeArray.Recycle();
            }
            catch (Exception e)
            {
                Log.Error("test", "Could not get typeface: " + e.Message);
            }
        }

        /// <summary>
        /// Builds a throwaway TextView with the text at textSize pixels. It measures the view with
        /// the width fixed at deviceWidth and an unspecified height, so the result covers every
        /// wrapped line. This view has the default typeface, not the custom one.
        /// </summary>
        public static int GetHeight(Context context, string text, float textSize, int deviceWidth)
        {
            TextView textView = new TextView(context);
            textView.Text = text;
            textView.SetTextSize(Android.Util.ComplexUnitType.Px, textSize);
            int widthMeasureSpec = View.MeasureSpec.MakeMeasureSpec(deviceWidth, Android.Views.MeasureSpecMode.Exactly);
            int heightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, Android.Views.MeasureSpecMode.Unspecified);
            textView.Measure(widthMeasureSpec, heightMeasureSpec);
            return textView.MeasuredHeight;
        }

        /// <summary>
        /// Does the same measurement on an existing view, which keeps its own font, size and
        /// padding. Afterwards the view's measured size holds the values from this pass.
        /// </summary>
        public static int GetHeight(Context context, View textView, int deviceWidth)
        {
            int widthMeasureSpec = View.MeasureSpec.MakeMeasureSpec(deviceWidth, Android.Views.MeasureSpecMode.Exactly);
            int heightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, Android.Views.MeasureSpecMode.Unspecified);
            textView.Measure(widthMeasureSpec, heightMeasureSpec);
            return textView.MeasuredHeight;
        }
    }
}
