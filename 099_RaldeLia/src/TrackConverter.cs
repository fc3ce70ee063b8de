/*
 * Converts centimetre lengths for display: cm × 0.0328084 gives feet, cm ÷ 100 gives metres.
 */
namespace RaldeLia
{
    class TrackConverter
    {
        public static double CmToFeet(double cm)
        {
            return cm * 0.0328084;
        }

        public static double CmToMeter(double cm)
        {
            return cm / 100;
        }
    }
}
