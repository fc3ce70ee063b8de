//
// MngEA.cs  - Energy Accounting manageable object class library.
//

using DordeVex;
using System.Data.OleDb;
using System.Threading;     // Mutex support
using TalvaNor;         // Database access


namespace ALDANEX
{
    #region [Global constants]

    /// <summary>
    /// Numbering starts at 1, so a zero value matches none of these curve kinds.
    /// </summary>
    internal enum COSTCURVETYPE
    {
        PIECEWISE = 1,
        EQUATION = 2,
        V_CURVE = 3,
    }

    /// <summary>
    /// Pairs a value with an integer quality, unlike the boolean quality EAProducer sets on its tag
    /// entries.
    /// </summary>
    internal struct FuelCostVal
    {
        public double eaValue;
        public int quality;
    }

    /// <summary>
    /// Five limit and rate pairs followed by a sixth rate that has no limit of its own.
    /// </summary>
    internal struct RATE_STRUCT
    {
        public float limit1;
        public float rate1;
        public float limit2;
        public float rate2;
        public float limit3;
        public float rate3;
        public float limit4;
        public float rate4;
        public float limit5;
        public float rate5;
        public float rate6;
    }

    #endregion
}
