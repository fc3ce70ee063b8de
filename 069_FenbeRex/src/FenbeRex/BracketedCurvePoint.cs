namespace FenbeRex
{
    /// <summary>
    /// One point of a bracketed relay curve as read from the library: the time dial it
    /// belongs to, the multiple of pickup and the time.
    /// </summary>
    public class BracketedCurvePoint
    {
        public float TimeDial;
        public float Multiple;
        public float Time;

        public BracketedCurvePoint(float TimeDial, float Multiple, float Time)
        {
            this.TimeDial = TimeDial;
            this.Multiple = Multiple;
            this.Time = Time;
        }
    }
}
