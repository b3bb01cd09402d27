/*
 * Declares two delegate types for start and stop tracking-touch events, using SeekBar's event
 * argument classes.
 */
using Android.Widget;

namespace BelleVo.Droid
{
	public delegate void VerticalSeekBarStartTrackingTouchEventHandler (object sender, SeekBar.StartTrackingTouchEventArgs args);
	public delegate void VerticalSeekBarStopTrackingTouchEventHandler (object sender, SeekBar.StopTrackingTouchEventArgs args);
}
