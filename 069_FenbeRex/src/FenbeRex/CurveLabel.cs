using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Label text of a time-current curve: the pickup, the trip time limits and the shift factor.
    /// An owner that lacks a value hides its tag (test results hide pickup and trip times).
    /// </summary>
    public class CurveLabel : ForcedTextLabel
    {
        public CurveLabel(CGraphElement Owner)
            : base(Owner.Properties.m_LabelProperties)
        {
            base.Owner = Owner;
            if (IsStandardCalculationMode())
                UpdateStrings();
        }

        public static string PickupTemplate = "Pickup = {PickupAmps} A";
        public static string MaxTripTemplate = "Max Trip = {MaxTripTime} s{NoMaxTripTime}";
        public static string MinTripTemplate = "Min Trip = {MinTripTime} s";

        /// <summary>The setting lines of a new curve.</summary>
        public static string[] a()
        {
            return new string[] { PickupTemplate, MaxTripTemplate, MinTripTemplate, LabelElement.ShiftFactorLabel };
        }

        /// <summary>The setting lines of files before 5.03013 (the same lines as today's).</summary>
        public static string[] b() { return a(); }

        /// <summary>The id lines.</summary>
        public static string[] c()
        {
            return new string[] { LabelElement.IdTemplate };
        }
    }
}
