/*
 * Four sound kinds for test steps: speech and three noise types.
 */
namespace BelleVo
{
	public enum SSSounds
	{
		Speech = 0,
		RestaurantNoise = 1,
		TrafficNoise = 2,
		WhiteNoise = 3
	}
}
