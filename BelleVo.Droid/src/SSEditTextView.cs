/*
 * An EditText that, when created from layout attributes, applies a custom font through
 * SSFontsUtils.SetCustomFont. The context-only constructor skips this and keeps the default
 * typeface.
 */
using Android.Content;
using Android.Widget;
using Android.Util;

namespace BelleVo.Droid
{
	public class SSEditTextView : EditText, SSFontsUtils.SSFontChangeble
	{
		public SSEditTextView (Context context) : base (context)
		{
		}
		
		public SSEditTextView(Context context, IAttributeSet attrs): base (context, attrs)
		{
			SSFontsUtils.SetCustomFont(context, attrs, this);
		}

		public SSEditTextView (Context context, IAttributeSet attrs, int defStyle):base (context, attrs, defStyle)
		{
			SSFontsUtils.SetCustomFont(context, attrs, this);
		}


	}
}
