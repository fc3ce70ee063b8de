/*
 * Extends a trip-curve graph element with its own point array and a set of text ratings:
 * continuous amps, interrupting kA, test PF, TRV and library header data. Point lists pass through
 * ParameterHelper.ToSortedPositive and then go either to the base minimum and maximum trip point
 * setters or into this element's own point array. Clone builds a new instance from the same
 * Properties and then calls CopyFrom. Copy uses that path only when the source is also a
 * CurveElement3. Continuous amps are kept both as the entered text and as a parsed number, which
 * GetContinuousAmpNumber returns.
 */
using System.Drawing;
using System.Xml.Serialization;

using Microsoft.Win32;
using System.Windows.Forms;

namespace FenbeRex
{
    public partial class CurveElement3 : TripCurveElement
    {
        protected PointF[] CurvePoints;
        protected bool IsLoaded;
        protected string SizeIdValue = string.Empty;
        protected string ContinuousAmpText = string.Empty;
        /// <summary>
        /// Starts at UnknownValue, so a read before ContinuousAmp is ever set gives the same result
        /// as a failed parse.
        /// </summary>
        protected float ContinuousAmpNumber = LorraTix.CGraphElement.UnknownValue;
        protected string InterruptingkAValue = string.Empty;
        protected string TestPfValue = string.Empty;
        protected string TrvValue = string.Empty;
        protected string LibHeaderDataValue = string.Empty;

        public CurveElement3(LorraTix.CGraphElementProperties Properties)
            : base(Properties)
        {
            m_CanCombine = true;
        }

        public CurveElement3()
        {
            m_CanCombine = true;
        }

        internal override object Clone()
        {
            CurveElement3 fuse = new CurveElement3(this.Properties);
            fuse.CopyFrom(this);
            return fuse;
        }

        internal void CopyFrom(CurveElement3 fuse)
        {
            base.CopyFrom(fuse);
            // SizeString clears the header data, so it must run before the header value is copied
            // below; in the reverse order the copied header would be wiped.
            SizeString = fuse.SizeID;
            this.ContinuousAmpText = fuse.ContinuousAmpText;
            this.ContinuousAmpNumber = fuse.ContinuousAmpNumber;
            this.InterruptingkAValue = fuse.InterruptingkAValue;
            this.TestPfValue = fuse.TestPfValue;
            this.TrvValue = fuse.TrvValue;
            this.LibHeaderDataValue = fuse.LibHeaderDataValue;
            // Only the array reference is assigned, so both elements share one array and a change
            // to its entries shows in both.
            this.CurvePoints = fuse.CurvePoints;
        }

        internal void CopyFromCloned(CurveElement3 fuse)
        {
            // Unlike CopyFrom, this copies only the base trip curves and not the rest of the base
            // state.
            base.CopyTripCurves(fuse);
            SizeString = fuse.SizeID;
            this.ContinuousAmpText = fuse.ContinuousAmpText;
            this.ContinuousAmpNumber = fuse.ContinuousAmpNumber;
            this.InterruptingkAValue = fuse.InterruptingkAValue;
            this.TestPfValue = fuse.TestPfValue;
            this.TrvValue = fuse.TrvValue;
            this.LibHeaderDataValue = fuse.LibHeaderDataValue;
            this.CurvePoints = fuse.CurvePoints;
        }

        internal override void Copy(LorraTix.CGraphElement Other)
        {
            // Another CurveElement3 gets the full field copy; any other element type falls back to
            // the base copy and leaves these fields unchanged.
            if (Other is CurveElement3)
            {
                this.CopyFrom((CurveElement3)Other);
                return;
            }

            base.Copy(Other);
        }

        public void SetPointsFromLists(System.Collections.ArrayList ArrList, System.Collections.ArrayList InterruptingArrList)
        {
            PointF[] PointsArr = null;

            // ArrList becomes the minimum trip points and InterruptingArrList the maximum ones,
            // each converted by the same helper.
            ParameterHelper.ToSortedPositive(ArrList, out PointsArr);
            this.SetMinimumTripPoints(PointsArr);

            ParameterHelper.ToSortedPositive(InterruptingArrList, out PointsArr);
            this.SetMaximumTripPoints(PointsArr);
        }

        internal float GetContinuousAmpNumber()
        {
            return this.ContinuousAmpNumber;
        }

        internal new SizeHandleControl GetPrimarySizeHandle()
        {
            return base.GetPrimarySizeHandle();
        }

        internal void SetMaximumTripPoints(PointF[] value)
        {
            base.SetMaximumTripPoints(value);
        }

        internal new Point GetAverageFirstPointHandle()
        {
            return base.GetAverageFirstPointHandle();
        }

        internal void SetMinimumTripPoints(PointF[] value)
        {
            base.SetMinimumTripPoints(value);
        }

        public void SetPointsFromList(System.Collections.ArrayList ArrList)
        {
            PointF[] PointsArr = null;

            ParameterHelper.ToSortedPositive(ArrList, out PointsArr);
            this.SetCurvePoints(PointsArr);
        }

        /// <summary>
        /// Returns the array stored by SetCurvePoints or SetPointsFromList, not the points handed
        /// to SetMaximumTripPoints.
        /// </summary>
        internal PointF[] MaximumTripDataPoints()
        {
            return CurvePoints;
        }

        internal void SetCurvePoints(PointF[] value)
        {
            this.CurvePoints = value;
        }

        internal override CompositeGraphElement Parent
        {
            // Always null, so this element never reports a composite parent.
            get { return null; }
        }

        [Editable]
        public string ContinuousAmp
        {
            get { return this.ContinuousAmpText; }
            set 
            { 
                this.ContinuousAmpText = value;
                // float.TryParse leaves 0 when it fails and uses the current culture, so the
                // number is reset to UnknownValue; for example "12.5" yields 12.5, while "abc"
                // yields UnknownValue.
                if (!float.TryParse(this.ContinuousAmpText, out this.ContinuousAmpNumber))
                {
                    this.ContinuousAmpNumber = LorraTix.CGraphElement.UnknownValue;
                }
            }
        }

        public string InterruptingkA 
        {
            get { return this.InterruptingkAValue; }
            set { this.InterruptingkAValue = value; }
        }

        public string TestPF
        {
            get { return this.TestPfValue; }
            set { this.TestPfValue = value; }
        }

        public string TRV
        {
            get { return this.TrvValue; }
            set { this.TrvValue = value; }
        }

        public virtual string LibHeaderData
        {
            get { return this.LibHeaderDataValue; }
            set { this.LibHeaderDataValue = value; }
        }

        /// <summary>
        /// Write-only. It sets the size ID and clears the library header data, whereas assigning
        /// SizeID directly leaves the header as it is.
        /// </summary>
        public virtual string SizeString
        {
            set 
            {
                SizeIdValue = value;
                this.LibHeaderDataValue = string.Empty;
            }
        }

        public override string SizeID
        {
            get { return SizeIdValue; }
            set { SizeIdValue = value; }
        }
    }
}
