using System.Collections;
using System.Drawing;
using FenbeRex;
using RenvaRex;

namespace LorraTix
{
    /// <summary>
    /// The members of the graph element that element kinds of several areas override (curves,
    /// relays, fuses, test results): limits and values a curve is asked for, the size being tried,
    /// names, buses and short-circuit data. The base gives the plain element's behaviour.
    /// </summary>
    public abstract partial class CGraphElement
    {
        /// <summary>
        /// Joins a curve to the next one after the data points are laid out (smoothing arcs);
        /// a plain element has nothing to join.
        /// </summary>
        internal virtual void CalculateSmoothing(Size ptOffset)
        {
        }

        /// <summary>
        /// The upper time at XValue; a modifier (e.g. "less") lets a band answer with another
        /// edge, a plain element has one value.
        /// </summary>
        internal virtual float GetMaxYValue(float XValue, string Modifier)
        {
            return GetMaxYValue(XValue);
        }

        internal virtual float GetMinYValue(float XValue, string Modifier)
        {
            return GetMinYValue(XValue);
        }

        /// <summary>
        /// The lowest current the element itself is drawn from, before a chain joins it to
        /// the previous element.
        /// </summary>
        internal virtual float BaseLowerLimitX()
        {
            return MinimumXValue;
        }

        /// <summary>The highest current the element itself is drawn to.</summary>
        internal virtual float BaseUpperLimitX()
        {
            return MaximumXValue;
        }

        /// <summary>
        /// The shortest time the element reaches; a total time at or below it is no time
        /// delay but the curve's limit.
        /// </summary>
        internal virtual float GetMinimumYValue()
        {
            return MinimumYValue;
        }

        /// <summary>Where the size handle goes when the element is clicked at ptClick.</summary>
        internal virtual Point GetSizeHandleLocation(Point ptClick)
        {
            return ptClick;
        }

        /// <summary>
        /// Index, in SelectionSizes, of the size being tried while sizes are selected (-1: none).
        /// </summary>
        internal virtual int nTrySize
        {
            get { return m_nTrySize; }
            set
            {
                m_nTrySize = value;
                Invalidate();
            }
        }

        /// <summary>The name with the names of the owners it belongs to.</summary>
        internal virtual string GetElementFullName()
        {
            return GetElementName();
        }

        /// <summary>The key of the element's fault current in the sequence-of-operation results.</summary>
        internal virtual string GetSfaFaultCurrentIndex()
        {
            return null == DBID ? string.Empty : DBID.ToString();
        }

        /// <summary>The curve the crosshair follows when this element is picked.</summary>
        internal virtual CGraphElement GetCrosshairTop()
        {
            return this;
        }

        /// <summary>
        /// Adds the element's trips for the currents seen by CT ctdbid at ElapsedTime to Results;
        /// a plain element trips nothing.
        /// </summary>
        public virtual void GetSfaResults(DBID ctdbid, float ElapsedTime, float IPhase, float IGround, float INegSeq, ArrayList Results, Hashtable LastResults)
        {
        }

        /// <summary>The buses the element is connected to.</summary>
        internal virtual DBID[] GetBusDBIDs()
        {
            return GetBusDBIDs(DBID);
        }

        /// <summary>The buses the host connects to the element ElementDbid.</summary>
        internal DBID[] GetBusDBIDs(DBID ElementDbid)
        {
            IOneLineHost host = null == Owner ? null : Owner.Host;
            DBID[] buses = null == host ? null : host.GetBusDBIDs(ElementDbid);
            return buses ?? new DBID[0];
        }

        /// <summary>The short-circuit data changed: the fault values are read again.</summary>
        public virtual void OnScDataChanged()
        {
            UpdateShortCircuitValues();
            Invalidate();
        }
    }
}
