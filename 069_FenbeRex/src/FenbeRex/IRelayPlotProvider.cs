/*
 * Fills two ref ArrayLists with relay plot data, sets sliding-fault percent and resistance for a
 * branch, and returns branch impedance as a PointF.
 */
using RenvaRex;
using System.Collections;
using System.Drawing;

namespace FenbeRex
{
    public interface IRelayPlotProvider
    {
        void GetRelayPlotData(RenvaRex.DBID relayDbid, string element, ref ArrayList points, ref ArrayList points2);
        void SetSlidingFaultInfo(RenvaRex.DBID branchDbid, int percent, float faultResistance);
        PointF GetBranchImpedance(RenvaRex.DBID branchDbid);
    }
}
