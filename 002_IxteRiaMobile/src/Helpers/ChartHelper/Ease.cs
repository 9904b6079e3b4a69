/*
 * Cubic easing curves: at t=0.5, Out (t³) gives 0.125, and In ((t-1)³+1) gives 0.875.
 */
namespace IxteRia.Mobile.Helpers.ChartHelper
{
    static class Ease
    {
        public static float Out (float t)
        {
            return t * t * t;
        }
        public static float In (float t)
        {
            t -= 1.0f;
            return t * t * t + 1;
        }
    }
}
