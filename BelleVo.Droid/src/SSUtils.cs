using System;


using Android.Content.Res;
using Android.Util;
using Android.Views;
using Java.Util;
using Android.Content;

namespace BelleVo.Droid {
	public static class SSUtils {

		public static Boolean IsTabletDevice(Context context){
			DisplayMetrics metrics = context.Resources.DisplayMetrics;
			// Inches are pixels divided by dpi. For example, 1080x1920 at 480 dpi gives 2.25 by 4,
			// about 4.6 in diagonal, which is not a tablet.
			float yInches = metrics.HeightPixels/metrics.Ydpi;
			float xInches = metrics.WidthPixels/metrics.Xdpi;
			double diagonalInches = Math.Sqrt(Math.Pow(xInches, 2)+Math.Pow(yInches, 2));
			if (diagonalInches>=6){
				//Screen is 7"
				return true;
			}else{
				//Screen is 4.7"
				return false;
			}
		}

		/// <summary>
		/// This returns raw pixels, not density-independent units.
		/// </summary>
		public static float getWidth(Context context){
			return context.Resources.DisplayMetrics.WidthPixels;
		}

		/// <summary>
		/// Gets the current language as an enum value.
		/// </summary>
		/// <value>The current language.</value>
		public static Language CurrentLanguage {
			get {
				// Only Dutch maps to Dutch; every other locale gives English.
				if (Locale.Default.Language == "nl") {
					return Language.Dutch;
				} else {
					return Language.English;
				}
			}
		}

	}
}
