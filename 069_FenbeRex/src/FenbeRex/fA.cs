namespace FenbeRex
{
    /// <summary>
    /// One point of a bracketed relay curve as read from the library: the time dial (a) it
    /// belongs to, the multiple of pickup (b) and the time (c).
    /// </summary>
    public class fA
    {
        public float a;
        public float b;
        public float c;

        public fA(float TimeDial, float Multiple, float Time)
        {
            a = TimeDial;
            b = Multiple;
            c = Time;
        }
    }
}
