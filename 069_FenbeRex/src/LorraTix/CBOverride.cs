using System.Collections;
using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// The circuit breaker override of a thermal-magnetic trip (IHaveCBOverride): the
    /// Auto-Evaluation replaces the breaker's own trip by a pickup band, a smoothing and an
    /// opening/clearing band, shown only while the override is available.
    /// </summary>
    public partial class ThermalMagneticTripElement : IHaveCBOverride
    {
        protected CircuitBreakerOverride m_CBOverride;
        protected OverrideTripCurve m_CBOverrideCurve;
        protected OverrideSmoothing m_CBOverrideSmoothing;
        protected string m_OverrideLabel = string.Empty;
        protected bool m_CBOverrideAvailable;

        public bool CBOverrideAvailable
        {
            get { return m_CBOverrideAvailable; }
        }

        public void CBOverrideSetAvailable(bool OverrideAvailable)
        {
            m_CBOverrideAvailable = OverrideAvailable;
            m_CBOverride.Available = OverrideAvailable;
            m_CBOverrideCurve.Available = OverrideAvailable;
            m_CBOverrideSmoothing.Available = OverrideAvailable;
            OnDataChanged();
        }

        public void CBOverrideSetPickup(float Amps, float MinTolerance, float MaxTolerance)
        {
            if (!m_CBOverrideAvailable)
                return;
            m_CBOverride.SetPickup(Amps, MinTolerance, MaxTolerance);
            OnDataChanged();
        }

        public void CBOverrideSetSmoothing(float Min, float Max)
        {
            if (!m_CBOverrideAvailable)
                return;
            m_CBOverrideSmoothing.InnerOffset = Min;
            m_CBOverrideSmoothing.OuterOffset = Max;
            OnDataChanged();
        }

        public void CBOverrideSetBand(float Opening, float Clearing, bool IsBandDefinite)
        {
            if (!m_CBOverrideAvailable)
                return;
            m_CBOverrideCurve.SetBand(Opening, Clearing, IsBandDefinite);
            OnDataChanged();
        }

        public void CBOverrideSetBandPoints(ArrayList OpeningPoints, ArrayList ClearingPoints, bool IsBandDefinite)
        {
            if (!m_CBOverrideAvailable)
                return;
            m_CBOverrideCurve.SetBandPoints(OpeningPoints, ClearingPoints, IsBandDefinite);
            OnDataChanged();
        }

        public void CBOverrideSetLabel(string LabelStr)
        {
            if (!m_CBOverrideAvailable)
                return;
            m_OverrideLabel = LabelStr ?? string.Empty;
            UpdateLabelState();
        }
    }

    /// <summary>The circuit breaker override of an electromechanical trip (see the thermal-magnetic trip's).</summary>
    public partial class ElectroMechanicalTrip : IHaveCBOverride
    {
        protected CircuitBreakerOverride m_CBOverride;
        protected OverrideTripCurve m_TCCModeTrip;
        protected OverrideSmoothing m_TCCModeTripHandling;
        protected string m_OverrideLabel = string.Empty;
        protected bool m_CBOverrideAvailable;

        public bool CBOverrideAvailable
        {
            get { return m_CBOverrideAvailable; }
        }

        public void CBOverrideSetAvailable(bool OverrideAvailable)
        {
            m_CBOverrideAvailable = OverrideAvailable;
            m_CBOverride.Available = OverrideAvailable;
            m_TCCModeTrip.Available = OverrideAvailable;
            m_TCCModeTripHandling.Available = OverrideAvailable;
            OnDataChanged();
        }

        public void CBOverrideSetPickup(float Amps, float MinTolerance, float MaxTolerance)
        {
            if (!m_CBOverrideAvailable)
                return;
            m_CBOverride.SetPickup(Amps, MinTolerance, MaxTolerance);
            OnDataChanged();
        }

        public void CBOverrideSetSmoothing(float Min, float Max)
        {
            if (!m_CBOverrideAvailable)
                return;
            m_TCCModeTripHandling.InnerOffset = Min;
            m_TCCModeTripHandling.OuterOffset = Max;
            OnDataChanged();
        }

        public void CBOverrideSetBand(float Opening, float Clearing, bool IsBandDefinite)
        {
            if (!m_CBOverrideAvailable)
                return;
            m_TCCModeTrip.SetBand(Opening, Clearing, IsBandDefinite);
            OnDataChanged();
        }

        public void CBOverrideSetBandPoints(ArrayList OpeningPoints, ArrayList ClearingPoints, bool IsBandDefinite)
        {
            if (!m_CBOverrideAvailable)
                return;
            m_TCCModeTrip.SetBandPoints(OpeningPoints, ClearingPoints, IsBandDefinite);
            OnDataChanged();
        }

        public void CBOverrideSetLabel(string LabelStr)
        {
            if (!m_CBOverrideAvailable)
                return;
            m_OverrideLabel = LabelStr ?? string.Empty;
            UpdateLabelState();
        }
    }
}
