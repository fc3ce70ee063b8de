/*
 * Builds unit-aware header strings for track detail values. Each get reads
 * GeneralInfo.Instance.IsUnitEnglish again, so a header shows a unit switch only the next time it
 * is read; nothing here raises change notifications.
 */
namespace RaldeLia
{
    class TrackDetailHeader
    {
        public static string LengthUnit
        {
            get
            {
                if (GeneralInfo.Instance.IsUnitEnglish)
                    return "ft";
                else
                    return "m";
            }
        }

        public static string SpeedUnit
        {
            get
            {
                if (GeneralInfo.Instance.IsUnitEnglish)
                    return "mph";
                else
                    return "kph";
            }
        }

        public static string Distance
        {
            get
            {
                return "Distance (" + LengthUnit + ")";
            }
        }

        public static string Speed
        {
            get
            {
                return "Speed (" + SpeedUnit + ")";
            }
        }

        public static string Z
        {
            get
            {
                return "Z (" + LengthUnit + ")";
            }
        }

        public static string BendRadius
        {
            get
            {
                // The embedded newline splits the header over two lines, giving "Bend" above
                // "Radius (ft)" or "Radius (m)"; SegmentLength does the same.
                return "Bend\nRadius (" + LengthUnit + ")";
            }
        }

        public static string SegmentLength
        {
            get
            {
                return "Segment\nLength (" + LengthUnit + ")";
            }
        }
    }
}
