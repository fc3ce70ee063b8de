using System;
using System.Data;
using System.Data.SqlServerCe;

namespace LorraTix
{
    /// <summary>
    /// Contract for a protective-device curve used by AutoStar, with pickup stepping and fault
    /// limits.
    /// </summary>
    public interface IAutoStarPdCurve
    {
        float Amps { get; }
        /// <summary>
        /// Gives the pickup closest to Value; NextGreaterPickup and NextLowerPickup step from the
        /// current pickup.
        /// </summary>
        float NearestPickup(float Value);
        float NextGreaterPickup();
        float NextLowerPickup();

        CGraphElement VeryTop { get; }
        CGraphElement Top { get; }

        ProtectionDeviceType AutoStarPdType { get; }
        /// <summary>
        /// In kA, while the other fault limits here are in amps.
        /// </summary>
        float MinFaultkA { get; }
        float MaxThroughFaultAmps { get; }       
        /// <summary>
        /// The Max fault in the Curve TopPD curve. This is used instead of FaultCurrent when ground faults are calculated
        /// </summary>
        float MaxThroughFaultAmpsGrd { get; }

        float ThroughFaultReferencekV { get; }
    }

    /// <summary>
    /// Interface for overriding the circuit breaker settings on a curve
    /// </summary>
    public interface IHaveCBOverride
    {
        /// <summary>
        /// Setters take effect only if CBOverrideAvailable is true; CBOverrideSetAvailable turns
        /// this on or off.
        /// </summary>
        bool CBOverrideAvailable { get; }
        
        void CBOverrideSetPickup(float Amps, float MinTolerance, float MaxTolerance);
        void CBOverrideSetSmoothing(float Min, float Max);
        /// <summary>
        /// IsBandDefinite tells whether the band is a fixed time rather than a curve.
        /// </summary>
        void CBOverrideSetBand(float Opening, float Clearing, bool IsBandDefinite);
        void CBOverrideSetBandPoints(System.Collections.ArrayList OpeningPoints, System.Collections.ArrayList ClearingPoints, bool IsBandDefinite);
        void CBOverrideSetAvailable(bool OverrideAvailable);
        void CBOverrideSetLabel(String LabelStr);

    }

    /// <summary>
    /// Interface for the target device for a coordination curve
    /// </summary>
    public interface IAutoStarCoordinationPd
    {
        CoordinationDeviceType PdType { get; }
    }

    /// <summary>
    /// Equipment damage curve data: FLA and the kV that faults are referred to.
    /// </summary>
    public partial interface IAutoStarDamageCurve
    {
        float FLA { get; }
        float NominalkV { get; }
        float ThroughFaultReferencekV { get; }
    }

    /// <summary>
    /// Interface for each table in the AutoStarReportDB
    /// </summary>
    public interface IResultTable
    {
        /// <summary>
        /// Migrates the table in db to the current format and reports whether it succeeded;
        /// PopulateTable fills it.
        /// </summary>
        bool DoConversion(AutoStarReportDB db);
        void PopulateTable(AutoStarReportDB db);
        /// <summary>
        /// AsStrings gives formatted text columns; ShowPassMsgs includes rows for checks that
        /// passed.
        /// </summary>
        DataTable GetViewerRows(bool AsStrings, bool ShowPassMsgs);
        
    }

}
