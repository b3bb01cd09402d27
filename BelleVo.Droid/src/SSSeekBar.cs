using Android.Content;
using Android.Util;
using Android.Widget;

namespace BelleVo.Droid
{
	/// <summary>
	/// The hearing test's level slider; Progress and ProgressChanged are SeekBar's.
	/// </summary>
	public class SSSeekBar : SeekBar
	{
		public SSSeekBar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}
}
