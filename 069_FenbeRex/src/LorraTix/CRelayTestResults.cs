/*
 * Plots one relay test's measured points as a dependent curve attached to a relay element, and
 * exposes the test's date, time, note and id for display and editing. Test data comes in through
 * SetTestParams, which also sets the element's ID, TestID and Description. CalculateDataPoints
 * turns the curve data into drawable points. Properties come from a global lookup or a lazily
 * built shared default, and UpgradeProperties brings stored properties up to the current version
 * thresholds. Selection and crosshair requests go to the element returned by SelectTop4Paint, so a
 * relay can route them to its own per-test element.
 */
namespace LorraTix
{
using RenvaRex;
    using LorraTix;
    using FenbeRex;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    public class CRelayTestResults : CUserCurve
    {
        internal static readonly string DeviceTypeName = "Relay Test Results";
        internal static readonly string LocalizedDeviceName = ResourceText.GetText("Relay_Test_Results");
        internal static readonly string TestIdKey = "TestID";
        /// <summary>
        /// Test record behind Date, Time, Fault, ToolTipText and the relay lookup key; it stays
        /// null until SetTestParams is called.
        /// </summary>
        protected TestInfo m_TestParams;
        /// <summary>
        /// Lazily created and then shared by every caller of GetDefaultProperty.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;
        internal static readonly string DefaultCurveStyleKey = "DefaultCurveStyle";
        internal static readonly string DefaultUnitsKey = "DefaultUnits";
        /// <summary>
        /// Label tags that CalculateDataPoints switches off on every label refresh.
        /// </summary>
        private static readonly string[] HiddenLabelTags = new string[] { "PickupAmps", "MaxTripTime", "MinTripTime", "NoMaxTripTime" };
        /// <summary>
        /// Shared zero-length array passed as the maximum-curve data, so no maximum points are ever
        /// plotted.
        /// </summary>
        private static readonly PointF[] EmptyPoints = new PointF[0];

        /// <summary>
        /// The DefaultCurveStyleKey and DefaultUnitsKey entries are read once and then removed from
        /// the property object's extra values, so they seed only the first curve built from it.
        /// When an entry is absent, the style falls back to Points and the units to Amps.
        /// </summary>
        public CRelayTestResults() : this (CGraphProperties.DefaultGraphElementProperty(DeviceTypeName))
        {
            CUserCurveData curveData = this.CurveData;
            if (curveData != null)
            {
                if (this.m_Properties.m_ExtraProps.Contains(DefaultCurveStyleKey))
                {
                    curveData.Curve_Style = (UserCurveStyleEnum) this.m_Properties.m_ExtraProps[DefaultCurveStyleKey];
                    this.m_Properties.m_ExtraProps.Remove(DefaultCurveStyleKey);
                }
                else
                {
                    curveData.Curve_Style = UserCurveStyleEnum.Points;
                }
                if (this.m_Properties.m_ExtraProps.Contains(DefaultUnitsKey))
                {
                    curveData.Units = (UserUnitsEnum) this.m_Properties.m_ExtraProps[DefaultUnitsKey];
                    this.m_Properties.m_ExtraProps.Remove(DefaultUnitsKey);
                }
                else
                {
                    curveData.Units = UserUnitsEnum.Amps;
                }
            }
        }

        public CRelayTestResults(CGraphElementProperties Properties) : base(Properties)
        {
        }

        /// <summary>
        /// The cloned properties get the default DBID, so the copy does not carry this element's
        /// database id. The curve and test state are copied afterwards by CopyFrom.
        /// </summary>
        internal override object Clone()
        {
            CGraphElementProperties properties = (CGraphElementProperties) this.Properties.Clone();
            properties.m_DBID = CGraphElement.DefaultDBID;
            CRelayTestResults results = new CRelayTestResults(properties);
            results.CopyFrom(this);
            return results;
        }

        /// <summary>
        /// Copies the base curve state first and then assigns the same test record.
        /// </summary>
        internal void CopyFrom(CRelayTestResults other)
        {
            base.CopyFrom(other);
            this.m_TestParams = other.m_TestParams;
        }

        /// <summary>
        /// Uses the test-aware copy only when the source is also a relay test result; any other
        /// element falls back to the base copy.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is CRelayTestResults)
            {
                this.CopyFrom((CRelayTestResults) Other);
            }
            else
            {
                base.Copy(Other);
            }
        }

        /// <summary>
        /// Label properties older than 5.03013 have their settings reapplied from CurveLabel's
        /// defaults. Parent changes are switched off before the base applies the properties.
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            if (this.m_Properties != null)
            {
                if ((this.m_Properties.m_LabelProperties != null) && (5.03013f > this.m_Properties.m_LabelProperties.m_Version))
                {
                    this.m_Properties.m_LabelProperties.a(CurveLabel.b(), CurveLabel.a());
                    this.m_Properties.m_LabelProperties.m_IDProperties.SetFormatText(CurveLabel.c());
                }
                this.m_Properties.m_AcceptParentChanges = false;
            }
            base.ApplyPropertyChanges();
        }

        /// <summary>
        /// A non-null Blocker stops the whole calculation and is only marked as blocked. Otherwise
        /// Curve_Points_1 feeds the minimum curve and the maximum curve gets no points. Both curves
        /// are enabled only for the Smoothed style. The path is rebuilt after both curves are
        /// calculated.
        /// </summary>
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            ElementBlocker blocker = this.Blocker;
            if (blocker == null)
            {
                CUserCurveData curveData = this.CurveData;
                this.SetMinimumData(curveData.Curve_Points_1);
                base.SetMaximumData(EmptyPoints);
                this.m_CurveStyle = curveData.Curve_Style;
                this.SetBothEnabled(this.m_CurveStyle == UserCurveStyleEnum.Smoothed);
                // The Points style selects in red and every other style selects in pink.
                if (this.m_CurveStyle == UserCurveStyleEnum.Points)
                {
                    base.SetSelectColor(Color.Red);
                }
                else
                {
                    base.SetSelectColor(Color.Pink);
                }
                this.MinimumCurve.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                this.MaximumCurve.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                this.UpdatePath(ptOffset, true);
                // Hides the pickup and trip-time tags before the label strings are rebuilt.
                if (this.AllowLabelUpdate())
                {
                    this.m_Label.SetTagStatus(HiddenLabelTags, false);
                    this.EnableAutoShiftStrings();
                    this.m_Label.UpdateStrings();
                }
            }
            else
            {
                blocker.SetBlocked(true);
            }
        }

        public override ContextMenu ContextMenu
        {
            get
            {
                // Refreshes the menu state before choosing between this element's own menu and the
                // base menu.
                this.UpdateContextMenuState();
                if (this.m_ContextMenu != null)
                {
                    return this.m_ContextMenu;
                }
                return base.ContextMenu;
            }
        }

        /// <summary>
        /// Only a label drag is finished; a move of the curve itself is always cancelled, which
        /// matches OnMoving ignoring the curve.
        /// </summary>
        public override void EndMove()
        {
            if (this.LabelMoving)
            {
                this.LabelEndMove();
            }
            this.CancelMove();
        }

        /// <summary>
        /// Formatted with the current culture's short date pattern.
        /// </summary>
        [Editable]
        public string Date
        {
            get
            {
                return this.m_TestParams.Date.ToShortDateString();
            }
        }

        internal override string DeviceName()
        {
            return DeviceTypeName;
        }

        [Editable]
        public string Fault
        {
            get
            {
                return this.m_TestParams.Note;
            }
        }

        internal override CGraphElement GetCrosshairTop()
        {
            return this.SelectTop4Paint() as CGraphElement;
        }

        /// <summary>
        /// A globally registered property for "Relay Test Results" takes priority over the built-in
        /// default.
        /// </summary>
        internal static CGraphElementProperties ResolveProperties()
        {
            CGraphElementProperties p = CGraphProperties.FindGlobalElementProperty(DeviceTypeName);
            if (p != null)
            {
                return p;
            }
            return GetDefaultProperty();
        }

        /// <summary>
        /// Seeds Points and Amps into the extra values, which the parameterless constructor then
        /// reads.
        /// </summary>
        internal static CGraphElementProperties GetDefaultProperty()
        {
            if (s_DefaultProperty == null)
            {
                s_DefaultProperty = new CGraphElementProperties(DeviceTypeName, LocalizedDeviceName, Color.Maroon, LORDELINLineStyleEnum.Dot, 1f, Color.IndianRed, CurveLabel.c(), CurveLabel.a(), typeof(CRelayTestResults));
                s_DefaultProperty.m_UserAdjustable = true;
                s_DefaultProperty.m_ExtraProps = new Hashtable();
                s_DefaultProperty.m_ExtraProps[DefaultCurveStyleKey] = UserCurveStyleEnum.Points;
                s_DefaultProperty.m_ExtraProps[DefaultUnitsKey] = UserUnitsEnum.Amps;
                s_DefaultProperty.m_AcceptParentChanges = false;
            }
            return s_DefaultProperty;
        }

        internal override void Initialize()
        {
            this.Label = new CurveLabel(this);
        }

        internal override bool IsDependentCurve()
        {
            return true;
        }

        internal override CGraphElement MeasurementTop()
        {
            return this.VeryTop;
        }

        /// <summary>
        /// The name lives in the curve data's ID, and setting it updates the base name too.
        /// </summary>
        public override string Name
        {
            get
            {
                return this.CurveData.ID;
            }
            set
            {
                this.CurveData.ID = value;
                base.Name = value;
            }
        }

        /// <summary>
        /// Returns -1 unless a label is being dragged, so the curve itself never moves.
        /// </summary>
        public override int OnMoving(PointF pt)
        {
            int num = -1;
            if (this.LabelMoving)
            {
                num = this.OnLabelMoving(pt);
            }
            return num;
        }

        /// <summary>
        /// Reading returns this element's own flag, while writing goes to the element chosen by
        /// SelectTop4Paint, which may be a different element.
        /// </summary>
        public override bool Selected
        {
            get
            {
                return base.Selected;
            }
            set
            {
                CGraphElement element = this.SelectTop4Paint() as CGraphElement;
                element.Selected = value;
            }
        }

        /// <summary>
        /// Test results have no pickup value: the getter returns -1 and the setter ignores its
        /// value.
        /// </summary>
        public override float PickupAmps
        {
            get
            {
                return -1f;
            }
            set
            {
            }
        }

        internal override string RawDeviceName()
        {
            return DeviceTypeName;
        }

        public override IGraphElement SelectTop()
        {
            return this;
        }

        /// <summary>
        /// When the top element is a relay showing independent curves, the key is built as
        /// "ID-Suffix", for example relay ID "R1" with suffix "A" gives "R1-A". The element stored
        /// under that key is returned if the relay has one; otherwise the plain top element is
        /// returned.
        /// </summary>
        internal override IGraphElement SelectTop4Paint()
        {
            IGraphElement top = base.SelectTop();
            if ((top is CRelay) && (top as CRelay).ShowIndependentCurves)
            {
                string key = string.Format("{0}-{1}", (top as CRelay).ID, this.m_TestParams.Suffix);
                IGraphElement element2 = (top as CRelay).GetTestElementAt(key);
                if (element2 != null)
                {
                    return element2;
                }
            }
            return top;
        }

        /// <summary>
        /// After selection is set, this element is passed to the owner's SelectedElements.b, which
        /// happens only when selecting and only when there is an owner.
        /// </summary>
        internal override void SetSelected(bool Value)
        {
            base.Selected = Value;
            if (Value && (base.Owner != null))
            {
                base.Owner.SelectedElements.b(this);
            }
        }

        /// <summary>
        /// Stored in the extra values under "TestID". A missing or non-int entry reads as -1.
        /// </summary>
        public int TestID
        {
            get
            {
                object stored = this.m_Properties.m_ExtraProps[TestIdKey];
                if (stored is int)
                {
                    return (int) stored;
                }
                return -1;
            }
            set
            {
                this.m_Properties.m_ExtraProps[TestIdKey] = value;
            }
        }

        /// <summary>
        /// Formatted with the current culture's short time pattern.
        /// </summary>
        [Editable]
        public string Time
        {
            get
            {
                return this.m_TestParams.Date.ToShortTimeString();
            }
        }

        internal TestInfo GetTestParams()
        {
            return this.m_TestParams;
        }

        /// <summary>
        /// A null record is stored, but then ID, TestID and Description keep their previous values.
        /// </summary>
        internal void SetTestParams(TestInfo testParams)
        {
            this.m_TestParams = testParams;
            if (testParams != null)
            {
                base.ID = this.m_TestParams.TestName;
                this.TestID = this.m_TestParams.Index;
                string str = this.m_TestParams.Description;
                IGraphElement top = base.SelectTop();
                RelayElement relay = top as RelayElement;
                // Trims the description to the part that belongs to this relay. It starts at the
                // first occurrence of the full relay ID and stops at the next "RelayID - " found
                // after that position. The last three characters before that marker are also
                // dropped: with the ID at 0 and the marker at 20, Substring(0, 17) is kept. With
                // no later marker, everything from the ID onward is kept.
                if (relay != null)
                {
                    int index = str.IndexOf(relay.FullRelayID());
                    if (0 <= index)
                    {
                        int nextIndex = str.IndexOf(string.Format("{0} - ", relay.RelayID), index + 1);
                        if (0 <= nextIndex)
                        {
                            str = str.Substring(index, nextIndex - index - 3);
                        }
                        else
                        {
                            str = str.Substring(index);
                        }
                    }
                }
                base.Description = str;
            }
        }

        /// <summary>
        /// Reads the same Curve_Points_1 array that CalculateDataPoints plots as the minimum curve.
        /// </summary>
        internal PointF[] GetMaximumData()
        {
            CUserCurveData curveData = this.CurveData;
            return curveData.Curve_Points_1;
        }

        /// <summary>
        /// The curve data is written back through the CurveData property after its points are
        /// replaced.
        /// </summary>
        internal void SetMaximumData(PointF[] points)
        {
            CUserCurveData curveData = this.CurveData;
            curveData.Curve_Points_1 = points;
            this.CurveData = curveData;
        }

        /// <summary>
        /// Built as "ID (Note @ Date)", with the date in the default DateTime format.
        /// </summary>
        public override string ToolTipText
        {
            get
            {
                return string.Format("{0} ({1} @ {2})", base.ID, this.m_TestParams.Note, this.m_TestParams.Date);
            }
        }

        /// <summary>
        /// Each version step runs independently, so older properties pass through every step that
        /// applies. For example, version 5.4 resets the colours and line style, converts the
        /// curve-data entry, and updates sub-properties 9 to 16. bDirty is only ever set to true
        /// and never cleared, so callers must initialise it.
        /// </summary>
        internal static void UpgradeProperties(CGraphElementProperties properties, ref bool bDirty)
        {
            if (properties != null)
            {
                if (5.5f > properties.m_Version)
                {
                    properties.AssignLineColor(Color.Maroon);
                    properties.a(LORDELINLineStyleEnum.Dot);
                    properties.SetFillColor(Color.IndianRed);
                    bDirty = true;
                }
                if ((properties.m_LabelProperties != null) && (5.03013f > properties.m_LabelProperties.m_Version))
                {
                    bDirty |= properties.m_LabelProperties.a(CurveLabel.b(), CurveLabel.a());
                    bDirty = true;
                    properties.m_LabelProperties.m_IDProperties.SetFormatText(CurveLabel.c());
                }
                if (properties.m_AcceptParentChanges)
                {
                    bDirty = true;
                    properties.m_AcceptParentChanges = false;
                }
                // A stored curve-data entry is replaced by the default style and units keys, which
                // the parameterless constructor later reads and removes.
                if (5.50001f > properties.m_Version)
                {
                    if (properties.m_ExtraProps == null)
                    {
                        properties.EnsureExtraValues(properties);
                    }
                    if ((properties.m_ExtraProps != null) && properties.m_ExtraProps.Contains(CUserCurve.CurveDataKey))
                    {
                        bDirty = true;
                        properties.m_ExtraProps.Remove(CUserCurve.CurveDataKey);
                        properties.m_ExtraProps[DefaultCurveStyleKey] = UserCurveStyleEnum.Points;
                        properties.m_ExtraProps[DefaultUnitsKey] = UserUnitsEnum.Amps;
                    }
                }
                // Applies CFaultArrow's legacy label defaults to sub-properties 9 through 16 (0x10
                // = 16).
                if (7.08014f > properties.m_Version)
                {
                    bDirty = true;
                    CGraphElementProperties properties2 = properties.ely(9);
                    CFaultArrow.ApplyLegacyLabelDefaults(properties2);
                    properties2 = properties.ely(10);
                    CFaultArrow.ApplyLegacyLabelDefaults(properties2);
                    properties2 = properties.ely(11);
                    CFaultArrow.ApplyLegacyLabelDefaults(properties2);
                    properties2 = properties.ely(12);
                    CFaultArrow.ApplyLegacyLabelDefaults(properties2);
                    properties2 = properties.ely(13);
                    CFaultArrow.ApplyLegacyLabelDefaults(properties2);
                    properties2 = properties.ely(14);
                    CFaultArrow.ApplyLegacyLabelDefaults(properties2);
                    properties2 = properties.ely(15);
                    CFaultArrow.ApplyLegacyLabelDefaults(properties2);
                    properties2 = properties.ely(0x10);
                    CFaultArrow.ApplyLegacyLabelDefaults(properties2);
                }
            }
        }
    }
}
