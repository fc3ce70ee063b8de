/*
 * Plots a user-defined curve element on a graph from point lists held in a CUserCurveData object,
 * which is stored in the element's properties under CurveDataKey. CalculateDataPoints reads that
 * data, scales the X values by the pickup and any tolerance percentages, and loads the results
 * into the MinimumCurve and MaximumCurve point series. It then rebuilds the paths that painting,
 * hit testing and crosshair intercepts use. A child fault arrow takes its current, visibility,
 * colours, selection and labels from the same data and properties. The stored curve style decides
 * whether the element is drawn and hit-tested as separate markers or as lines with a filled band
 * between the two series.
 */
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using RenvaRex;
using FenbeRex;

namespace LorraTix
{
    public partial class CUserCurve : FaultTripElement
    {
        /// <summary>
        /// Copied from the curve data on each CalculateDataPoints pass, so painting, hit testing,
        /// intercepts and the select path follow the style from the last recalculation, not edits
        /// made since.
        /// </summary>
        protected UserCurveStyleEnum m_CurveStyle;

        #region Create

        /// <summary>
        /// Builds from the global default properties for DeviceNameText.
        /// </summary>
        public CUserCurve()
            : this(CGraphProperties.DefaultGraphElementProperty(DeviceNameText))
        {
        }

        /// <summary>
        /// Steps run in this order: select path first, then the designer components, then the
        /// curve-data entry, then pens and brushes, and Initialize last. Initialize needs
        /// m_Properties to be ready so it can read the fault arrow's internal property.
        /// </summary>
        public CUserCurve(CGraphElementProperties Properties )
            : base(Properties)
        {
            m_SelectPath             = new GraphicsPath();
            // Winding fill makes overlapping sub-paths in the select path fill as one area instead
            // of cancelling out.
            m_SelectPath.FillMode    = FillMode.Winding;

            InitializeComponent();

            // Setup Extra Properties

            // Ensure the extra properties container exists
            if (Properties.m_ExtraProps == null)
            {
                // The curve-data lookups below and every CurveData access index this table, so it
                // must exist first.
                Properties.m_ExtraProps = new Hashtable();
            }

            if (!Properties.m_ExtraProps.ContainsKey(CurveDataKey))
            {
                // A fresh data object starts invalid, so Create or ApplyLibraryData must fill it
                // before the curve can plot.
                Properties.m_ExtraProps[CurveDataKey] = new CUserCurveData();
            }
            else
            {
                // Existing data is replaced with its clone through SetCurveData, which also sets
                // this element's ID from the data's ID.
                SetCurveData(CurveData.Clone() as CUserCurveData);
            }

            // Set the Element Type
            m_Properties.m_ElementType = GetType();
            LinePen = Properties.getLinePen();
            FillBrush = Properties.getFillBrush();

            // Builds the label and fault arrow. It must come after the properties and extra data
            // are in place.
            Initialize();
 
        }

        /// <summary>
        /// Both series share the element's properties and point back to this element as owner.
        /// UseCurve is set on both, whatever the curve style turns out to be.
        /// </summary>
        internal override void InitializeElements()
        {
            MinimumCurve = new CurvePointSeries(Properties);
            MinimumCurve.UseCurve = true;
            MinimumCurve.OwnerElement = this;
            MaximumCurve = new CurvePointSeries(Properties);
            MaximumCurve.UseCurve = true;
            MaximumCurve.OwnerElement = this;
        }

        /// <summary>
        /// The fault arrow starts with an empty name, an undefined fault kind and index -1. Its
        /// real current and visibility are set later, in CalculateDataPoints.
        /// </summary>
        internal virtual void Initialize()
        {
            Label = new CurveLabel2(this);
            FaultArrow = new CInternalFaultArrow(this, String.Empty, CoordinationFaultEnum.Undefined, -1);

            CGraphElementProperties pFaultArrowProperties = m_Properties.GetInternalProperty(0);
            if (pFaultArrowProperties == null)
            {
                // When this element has no arrow settings of its own, it falls back to the arrow
                // settings in the resolved default properties.
                pFaultArrowProperties = ResolveDefaultProperties().GetInternalProperty(0);
            }
            FaultArrow.Properties.CopyData(pFaultArrowProperties);  // Must copy the fault arrow properties from the XML for each instance, doing otherwise results in all device labels being synced
            // The arrow's own property object is written back into slot 0, so later saves and
            // colour changes go through the arrow's instance.
            m_Properties.SetInternalProperty(FaultArrow.Properties, 0);
            // Attaching the arrow label as a child makes it move and show with the curve label.
            m_Label.AddChildElement(FaultArrow.Label);
        }

        /// <summary>
        /// Returns null if the properties carry no curve data, or if the data is still invalid
        /// after ApplyLibraryData. Only a valid curve is added to the graph.
        /// </summary>
        public static CUserCurve Create(CGraphElementProperties Properties, ValueFormatter Graph)
        {
            if (Properties.m_ExtraProps != null && Properties.m_ExtraProps.ContainsKey(CurveDataKey))
            {
                CUserCurve c = new CUserCurve(Properties);

                c.ApplyLibraryData( Graph.DirectStarData );

                if ( c.CurveData.IsValidCurve() == false )
                {
                    return null;
                }

                Graph.Add(c);
                // A sequence colour is picked only for elements that have no custom colour and no
                // sequence index yet, which a negative index marks.
                if ((!Properties.CustomizedColor) && 0 > Properties.m_SequenceColorIndex)
                {
                    c.GetSequenceColor();
                }

                // Apply data updates
                c.OnDataChanged();          
                // OnDataChanged comes before ApplyPropertyChanges, so any version migration of
                // labels and arrow properties runs on an element that already holds its data.
                c.ApplyPropertyChanges();                            

                return c;
            }
            return null;
        }
        #endregion // Create

        #region CloneAndCopy

        /// <summary>
        /// The properties are cloned and given the default DBID, so a pasted copy never shares the
        /// source's database identity. Curve style and other state come from CopyFrom.
        /// </summary>
        internal override Object Clone()
        {
            CGraphElementProperties p = (CGraphElementProperties)Properties.Clone();
            p.m_DBID = DefaultDBID;    // For copy and paste, assign new DBID
            CUserCurve c = new CUserCurve( p );
            c.CopyFrom( this );
            return c;
        }

        /// <summary>
        /// Adds the curve style on top of the base state copy. Without it a copy would draw in its
        /// default style until the next CalculateDataPoints.
        /// </summary>
        internal void CopyFrom(CUserCurve Other)
        {
            base.CopyFrom(Other);
            m_CurveStyle = Other.m_CurveStyle;
        }

        internal override void Copy(CGraphElement Other)
        {
            // The cast to CUserCurve is used only when the source really is one, so the style gets
            // copied too. Other element types get only the base copy.
            if (Other is CUserCurve)
            {
                CopyFrom((CUserCurve)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }

        #endregion // CloneAndCopy

        #region HandleChanges

        /// <summary>
        /// Checks the data and logs warnings, but changes no points. Temporary elements, such as
        /// the placement copy made while editing, skip every check.
        /// </summary>
        internal override void ApplyDataUpdates()
        {
            if (Temporary)
            {
                return;
            }

            base.ApplyDataUpdates();

            CUserCurveData pCurveData = CurveData;
            if (pCurveData == null)
            {
                LogTemporaryMessage(ResourceText.GetText("No_curve_data"));
                return;
            }
            
            // Curve_Points_1 feeds MinimumCurve and Curve_Points_2 feeds MaximumCurve, as set up
            // in CalculateDataPoints.
            PointF[] normalPoints = pCurveData.Curve_Points_1;
            PointF[] toePoints = pCurveData.Curve_Points_2;
            
            // The warning is logged only when both lists are empty. A curve with either list alone
            // goes on to the tolerance check.
            if (0 == normalPoints.Length && 0 == toePoints.Length)
            {
                LogTemporaryMessage(ResourceText.GetText("No_curve_data"));
                return;

            }

            // Tolerances are applied only when the second list is empty. These messages cover the
            // cases where a tolerance is set but CalculateDataPoints will ignore it.
            if (pCurveData.Percent_Tol_Min != 0 || pCurveData.Percent_Tol_Max != 0)
            {
                if (0 < toePoints.Length)
                {
                    if (0 < normalPoints.Length)
                    {
                        LogTemporaryMessage(ResourceText.GetText("Max_Min_Tolerances_not_used_both_Curve_Points_and_are_specified"));
                        return;
                    }
                    else
                    {
                        LogTemporaryMessage(ResourceText.GetText("Max_Min_Tolerances_not_used_Curve_Points_is_specified"));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The data is loaded from the host only when the current curve is invalid. The return
        /// value is the result of copying points from the custom curve. An already valid curve
        /// returns true without being touched.
        /// </summary>
        internal override bool ApplyLibraryData(IOneLineHost StarOwner)
        {
            CUserCurveData Data = CurveData;
            if (!Data.IsValidCurve())
            {
                Data.Init(StarOwner);
                return Data.AssignCurveDataPointsFromCustomCurve();
            }
            return true;
        }

        internal override void ApplyColorChange( CGraphElementProperties ParentProps )
        {
            // The arrow takes its colours from this element's properties, not from the parent's,
            // so it follows the curve's own colour settings.
            base.ApplyColorChange( ParentProps );
            if ( FaultArrow != null )
            {
                FaultArrow.ApplyColorChange( m_Properties );
            }  
        }

        /// <summary>
        /// Label and arrow properties stored at older m_Version values are brought forward here
        /// before the base applies them.
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            if (FaultArrow != null && 5.03011f > m_Properties.m_Version)
            {
                FaultArrow.ApplyPropertyChanges();
            }
            if (m_Properties.m_LabelProperties != null)
            {
                if (m_Properties.m_LabelProperties.m_Version < 5.03017f)
                {
                    m_Properties.m_LabelProperties.RemoveLabels(CurveLabel2.uzLabelStrings_05_03_17(),
                        CurveLabel2.BaseLabelStrings());
                }
                else if (m_Properties.m_LabelProperties.m_Version < 5.03016f)
                {
                    m_Properties.m_LabelProperties.RemoveLabels(CurveLabel2.uzLabelStrings_05_03_16(),
                        CurveLabel2.BaseLabelStrings());
                }

                if (m_Properties.m_Version < 7.08014f)
                {
                    if (FaultArrow.Properties.m_LabelProperties != null)
                    {
                        // The arrow's label version is pinned to 7.08013 first, so the arrow's own
                        // ApplyPropertyChanges runs its migration for that version.
                        FaultArrow.Properties.m_LabelProperties.m_Version = 7.08013f;
                    }
                    FaultArrow.ApplyPropertyChanges();
                }
            }
            base.ApplyPropertyChanges();
        }

        /// <summary>
        /// Maps the auto-shift factor onto the properties' ShiftFactor. It reads as 1.0 when there
        /// are no properties, and writes are dropped in that case.
        /// </summary>
        [PropertyFlag]
        public override float AutoShiftFactor
        {
            get
            {
                if (null != m_Properties)
                {
                    return m_Properties.ShiftFactor;
                }
                else
                {
                    return 1.0f;
                }
            }
            set
            {
                if (null != m_Properties)
                {
                    m_Properties.ShiftFactor = value;
                }
            }
        }

        [PropertyFlag]
        public override float AutoShiftIf
        {
            get
            {
                // Auto-shift fault current comes straight from the curve data in kA. The fault
                // arrow uses the same value times 1000 in CalculateDataPoints.
                return CurveData.Fault_kA;   // Units are kA
            }
            set
            {
                // Property is ReadOnly, so no implementation here
            }
        }

        [PropertyFlag]
        public override float AutoShiftkV
        {
            get
            {
                return CurveData.Base_kV;
            }
            set
            {
                //readonly
            }
        }

        /// <summary>
        /// This element always asks to be auto-shifted for fault current.
        /// </summary>
        internal override AutoShiftUsageKind AutoShiftUsage
        {
            get
            {
                return AutoShiftUsageKind.istShiftForFault;
            }
        }

        /// <summary>
        /// While a Blocker is set, this only marks the element blocked and leaves all points and
        /// paths as they were.
        /// </summary>
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            ElementBlocker Blocker = this.Blocker;
            if (null == Blocker)
            {
                CUserCurveData Data = CurveData;

                // For a curve in multiples, X values are scaled by the pickup. For example,
                // Pickup_Amps of 200 turns an X of 3 into 600. Any other unit keeps X unchanged.
                if (Data.Units == UserUnitsEnum.Multiples)
                {
                    ScaleFactor = Data.Pickup_Amps;
                }
                else
                {
                    ScaleFactor = 1.0f;
                }
                BasekV = Data.Base_kV;
                if (FaultArrow != null)
                {
                    // The arrow takes amps, so a Fault_kA of 5 becomes 5000. ShortCircuitCurrent
                    // is -1 whenever the arrow is hidden or missing.
                    FaultArrow.CurrentValue = Data.Fault_kA * 1000.0f;
                    FaultArrow.Enabled = Data.Show_Fault_Arrow;
                    if (FaultArrow.Enabled)
                    {
                        ShortCircuitCurrent = FaultArrow.CurrentValue;
                    }
                    else
                    {
                        ShortCircuitCurrent = -1;
                    }
                    FaultArrow.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                }
                else
                {
                    ShortCircuitCurrent = -1;
                }

                PointF[] Source_normalData = Data.Curve_Points_1;
                PointF[] Source_toeRailData = Data.Curve_Points_2;

                #region Tolerances
                

                // Tolerances widen a single curve into a band. With pickup 200, Percent_Tol_Min
                // -10 and Percent_Tol_Max 10, the minimum series is scaled by 180 and the maximum
                // by 220. When second points exist, the two lists form the band and tolerances are
                // ignored.
                if ((Data.Percent_Tol_Min != 0 || Data.Percent_Tol_Max != 0) && Source_toeRailData.Length == 0)
                {
                    SetMinimumData(CMathLib.ScaleX(Source_normalData, ScaleFactor * (1 + Data.Percent_Tol_Min / 100.0f)));
                    SetMaximumData(CMathLib.ScaleX(Source_normalData, ScaleFactor * (1 + Data.Percent_Tol_Max / 100.0f)));
                }
                else
                {               
                    SetMinimumData(CMathLib.ScaleX(Source_normalData, ScaleFactor));
                    SetMaximumData(CMathLib.ScaleX(Source_toeRailData, ScaleFactor));
                }
                

                #endregion


                m_CurveStyle = Data.Curve_Style;
                // Both series are enabled together only for the smoothed style.
                SetBothEnabled(m_CurveStyle == UserCurveStyleEnum.Smoothed);

                if (m_CurveStyle == UserCurveStyleEnum.Points)
                {
                    // The selection fill is red for the point style and pink for all other styles.
                    // SetSelectColor reuses the existing brush where it can.
                    SetSelectColor(Color.Red);
                }
                else
                {
                    SetSelectColor(Color.Pink);
                }

                // Each series turns its scaled data into screen points before UpdatePath builds
                // the element's paths from them.
                MinimumCurve.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                MaximumCurve.CalculateDataPoints(ptOffset, bUpdateChainLimits);

                // Update the path collections with new points
                UpdatePath(ptOffset, true);

                if (AllowLabelUpdate())
                {
                    
                    // The shift-factor label is shown only when the factor differs from 1, and the
                    // pickup label only for curves in multiples.
                    m_Label.EnableStrings("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1.0f));
                    m_Label.EnableStrings("PickupAmps", PickupUnit == UserUnitsEnum.Multiples);
                    EnableAutoShiftStrings();
                    m_Label.UpdateStrings();
                }
            }
            else
            {
                Blocker.SetBlocked(true);
            }
        }

        #endregion // HandleChanges

        #region Public Properties
        /// <summary>
        /// Category, CurveName, Description, Reference and Link all read and write the stored
        /// curve-data object directly. None of them triggers OnDataChanged.
        /// </summary>
        [Editable]
        public string Category
        {
            get
            {
                return CurveData.Category;
            }
            set
            {
                CurveData.Category = value;
            }
        }

        /// <summary>
        /// Searches both series' data points in log distance to find the point nearest the given
        /// one. It starts from MaximumCurve and lets a closer MinimumCurve point replace it. It
        /// returns PointF.Empty when neither series has data points.
        /// </summary>
        internal PointF NearestCurvePoint(PointF PointToIntercept)
        {

            PointF normalPoint = PointF.Empty;
            if (null != MaximumCurve.DataPoints && 0 < MaximumCurve.DataPoints.Length)
            {
                PointF normalData = CMathLib.NearestPointLog(PointToIntercept, MaximumCurve.DataPoints);
                if (!normalData.IsEmpty)
                    normalPoint = normalData;
            }

            if (null != MinimumCurve.DataPoints && 0 < MinimumCurve.DataPoints.Length)
            {
                PointF toeData = CMathLib.NearestPointLog(PointToIntercept, MinimumCurve.DataPoints);
                if (!toeData.IsEmpty && normalPoint.IsEmpty || CMathLib.SqrDistanceLog(PointToIntercept, toeData) < CMathLib.SqrDistanceLog(PointToIntercept, normalPoint))
                {
                    normalPoint = toeData;
                }
            }
            return normalPoint;
        }

        /// <summary>
        /// In the point style the crosshair snaps to the nearest plotted point. Other styles use
        /// the base intercept along the drawn line.
        /// </summary>
        internal override PointF CrosshairIntercept( PointF ptLineStart )
		{
			if (UserCurveStyleEnum.Points == m_CurveStyle)
			{
				return NearestCurvePoint( ptLineStart );
			}
			return base.CrosshairIntercept( ptLineStart );
		}

        internal override PointF CrosshairVerticalIntercept(PointF ptLineStart)
		{
			if (UserCurveStyleEnum.Points == m_CurveStyle)
			{
                return NearestCurvePoint(ptLineStart);
			}
			return base.CrosshairVerticalIntercept( ptLineStart );
		}

        internal override PointF CrosshairHorizontalIntercept(PointF ptLineStart)
		{
            if (UserCurveStyleEnum.Points == m_CurveStyle)
            {
                return NearestCurvePoint(ptLineStart);
            }
            return base.CrosshairHorizontalIntercept( ptLineStart );
        }

        /// <summary>
        /// The getter returns null when the stored entry is missing or is not a CUserCurveData.
        /// </summary>
        public CUserCurveData CurveData
        {
            get
            {
                return m_Properties.m_ExtraProps[CurveDataKey] as CUserCurveData;
            }
            // The providers are taken from the owner when there is one, or else from the data
            // being replaced. The new object therefore keeps its host links. A null value throws
            // when the providers are assigned to it.
            set
            {
                // Set the details provider on the new value based on the old status

                IOneLineHost p = null;
                IAppHost d = null;
                if (null != Owner)
                {
                    p = Owner.DirectStarData;
                    d = Owner.DirectStarComm;
                }
                else
                {
                    CUserCurveData pLast = CurveData;
                    if (null != pLast)
                    {
                        p = pLast.CSharpDetailsProvider as IOneLineHost;
                        d = pLast.DirectStarComm;
                    }
                }

                SetCurveData(value);

                value.CSharpDetailsProvider = p;
                value.DirectStarComm = d;

                // Raising OnDataChanged after the swap makes the new points get recalculated.
                OnDataChanged();
            }
        }

        [Editable]
        public string CurveName
        {
            get
            {
                return CurveData.Name;
            }
            set
            {
                CurveData.Name = value;
            }
        }

        public UserCurveStyleEnum CurveStyle
        {
            get
            {
                return m_CurveStyle;
            }
        }

        internal override PointF DefaultLabelPosition
        {
            get
            {
                // The X value of base.MinOfXValues(0.25f) is doubled and shifted. For example, an
                // X of 100 with a CalculatedShiftFactor of 1.5 gives a label X of 300, while Y
                // stays unchanged.
                PointF defaultPosition = base.MinOfXValues(0.25f);
                return new PointF(defaultPosition.X * 2.0f * CalculatedShiftFactor, defaultPosition.Y);
            }
        }   

        internal override string DeviceName()
        {
            return DeviceNameText;
        }

        internal override string EditPath
        {
            get
            {
                // Builds an edit tag that carries this element's ID.
                return String.Format("<Lordelin:EditStar ID={0}/>", ID);
            }
        }

        #endregion // Public Properties

        #region Public Interface

        /// <summary>
        /// Static lookup on raw properties. It returns null when there is no extra-properties table
        /// or no curve-data entry.
        /// </summary>
        internal static CUserCurveData GetCurveData( CGraphElementProperties ElementProperties )
        {
            if (ElementProperties.m_ExtraProps != null && 
                ElementProperties.m_ExtraProps.Contains(CurveDataKey))
            {            
                return ElementProperties.m_ExtraProps[CurveDataKey] as CUserCurveData;
            }
            return null;
        }

        /// <summary>
        /// A global property registered under DeviceNameText takes precedence over the built-in
        /// default.
        /// </summary>
        internal static CGraphElementProperties ResolveDefaultProperties()
        {
            CGraphElementProperties Properties = CGraphProperties.FindGlobalElementProperty(DeviceNameText);
            if (Properties != null)
            {
                return Properties;
            }
            return DefaultProperty();
        }

		internal override void GetElementCurves(ArrayList List)
		{
			if (null != FaultArrow)
			{
				List.Add(FaultArrow);
			}
		}

        /// <summary>
        /// Built lazily on the first call and cached in s_DefaultProperty, so later calls share the
        /// same object.
        /// </summary>
        internal static CGraphElementProperties DefaultProperty()
        {
            if ( s_DefaultProperty == null )
            {
                // The table holds ten line and fill settings, one for each display state named in
                // the trailing comments. It is also kept in the static ColorsTableEntry.
                ColorsTableEntry = new CGraphElementColorsTableEntry(DeviceNameText, new CGraphElementColorFillProperty[] {
	                   new CGraphElementColorFillProperty( Color.Black, LORDELINLineStyleEnum.Solid, 1.0f,  Color.Gray, Color.Gray),				// Energized
	                   new CGraphElementColorFillProperty( Color.Blue, LORDELINLineStyleEnum.Solid, 1.0f,   Color.Aquamarine, Color.LightBlue),	// Deenergized
	                   new CGraphElementColorFillProperty( Color.DarkBlue, LORDELINLineStyleEnum.Solid, 1.0f,   Color.Gray , Color.RosyBrown),		    // Off Scale
	                   new CGraphElementColorFillProperty( Color.CadetBlue, LORDELINLineStyleEnum.Solid, 1.0f,   Color.PowderBlue, Color.SteelBlue, HatchStyle.ZigZag ),	// Undefined
	                   new CGraphElementColorFillProperty( Color.DarkGoldenrod, LORDELINLineStyleEnum.Solid, 1.0f,   Color.DarkGoldenrod, Color.White, HatchStyle.Percent20),			// Background
	                   new CGraphElementColorFillProperty( Color.Olive, LORDELINLineStyleEnum.Solid, 1.0f,   Color.Olive, Color.Khaki, HatchStyle.LightVertical),			// Temporary
	                   new CGraphElementColorFillProperty( Color.Maroon, LORDELINLineStyleEnum.Solid, 1.0f,   Color.Navy, Color.RosyBrown),			// Frozen
	                   new CGraphElementColorFillProperty( Color.Green, LORDELINLineStyleEnum.Solid, 1.0f,   Color.Green, Color.White, HatchStyle.Percent20),				// Inactive Zone
	                   new CGraphElementColorFillProperty( Color.Teal, LORDELINLineStyleEnum.Solid, 1.0f,   Color.Purple, Color.White, HatchStyle.BackwardDiagonal),			// Blocked
	                   new CGraphElementColorFillProperty( Color.Blue, LORDELINLineStyleEnum.Solid, 1.0f,   Color.Blue,  Color.White, HatchStyle.LightVertical)});			// User-Defined


                s_DefaultProperty = new CGraphElementProperties( DeviceNameText, // Name
                                                                    DisplayNameText,        // Description
                                                                    ColorsTableEntry,      // Properties
                                                                    CurveLabel2.BaseLabelStrings(),
                                                                 typeof(CUserCurve));
                s_DefaultProperty.IsDefault = true;
                // Revision 3.00.01 - Add the fault arrow to the default collection, settings are defined in the fault arrow

                CGraphElementProperties FaultArrowProp = CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties;

                FaultArrowProp.IsDefault = true;
                FaultArrowProp.Name = "Fault Arrow";
                FaultArrowProp.Description = ResourceText.GetText("Fault_Arrow");
                // The default fault-arrow settings are a clone marked as default, so changing them
                // does not alter CFaultArrow's own defaults.
                s_DefaultProperty.AddInternalProperty(FaultArrowProp);
            }
            return s_DefaultProperty;
        }

        /// <summary>
        /// Disabled elements never hit. The fault arrow is tested first, so it wins where it
        /// overlaps the curve.
        /// </summary>
        public override IGraphElement HitTest(Point pt)
		{
			if (Enabled)
			{
				if (null != FaultArrow && FaultArrow.Enabled)
				{
					IGraphElement hResult = FaultArrow.HitTest(pt);
					if (null != hResult)
						return hResult;
				}

				// In the point style only the markers of either series, or the label, count as
				// hits, and a marker hit returns this element. Other styles use the base test.
				if (m_CurveStyle == UserCurveStyleEnum.Points)
				{
                    if (MinimumCurve.HitTest2(pt) != null)
                    {
                        return this;
                    }
        
                    if (MaximumCurve.HitTest2(pt) != null)
                    {
                        return this;
                    }

                    if (null != m_Label && m_Label.Enabled)
                    {
                        return m_Label.HitTest(pt);
                    }
					return null;
				}
				else
				{
					return base.HitTest(pt);
				}
            }
            return null;
		}
        [Editable]
        public override string ID
        {
            get
            {
                return base.ID;
            }
            // The ID is written into the curve data first, when it exists, so SetCurveData reads
            // the same ID back later. The base setter then updates the element's identity.
            set
            {
                // What we're conveying in setting ID is about to become a true
                // identity, so set the value of the backing object, if one exists
                if (m_Properties.m_ExtraProps.Contains(CurveDataKey))
                {
                    CurveData.ID = value;
                }

                // Then, call the underlying setter to make sure the core understand the change of identity.
                base.ID = value;
            }
        }

        /// <summary>
        /// No bus is tied to this curve, so the plot voltage is always the data's base kV.
        /// </summary>
        internal override float GetPlotkV(out DBID BusDbid)
		{
            BusDbid = null;
			return BasekV;
		}

        /// <summary>
        /// Manufacturer, Model and the trip-time strings below are always empty for this element,
        /// and their setters do nothing.
        /// </summary>
        public override bool IsAnnotation() { return true; }

        public override string Manufacturer
        {
            get
            {
                return String.Empty;
            }
            set
            {
                // Read-Only
            }
        }

        [PropertyFlag]
		public override string MaxTripTime
		{
			get
			{
				return string.Empty;			
			}
		}

        [PropertyFlag]
		public override string MinTripTime
		{
			get
			{
				return string.Empty;
			}
		}

        public override string Model
        {
            get
            {
                return String.Empty;
            }
            set
            {
                // Read-Only
            }
        }

        /// <summary>
        /// Works like NearestCurvePoint but searches the series' screen path points with
        /// NearestPoint, not the log-scaled data points.
        /// </summary>
        internal override PointF NiceIntercept( PointF ptLineStart )
		{
			if (UserCurveStyleEnum.Points == m_CurveStyle)
			{
                PointF normalPoint = PointF.Empty;
                if (0 < MaximumCurve.Path.PointCount)
                {
                    PointF normalData = CMathLib.NearestPoint(ptLineStart, MaximumCurve.Path.PathPoints);
                    if (!normalData.IsEmpty)
                        normalPoint = normalData;
                }

                if (0 < MinimumCurve.Path.PointCount)
                {
                    PointF toeData = CMathLib.NearestPoint(ptLineStart, MinimumCurve.Path.PathPoints);
                    if (!toeData.IsEmpty && normalPoint.IsEmpty || CMathLib.SqrDistanceLog(ptLineStart, toeData) < CMathLib.SqrDistanceLog(ptLineStart, normalPoint))
                    {
                        normalPoint = toeData;
                    }
                }
                return normalPoint;
			}
			return base.NiceIntercept( ptLineStart );
		}

        [PropertyFlag]
		public override string NoMaxTripTime
		{
			get
			{ 
				return String.Empty;
			}
		}

        [PropertyFlag]
		public override string NoMinTripTime
		{
			get
			{ 
				return String.Empty;
			}
		}

        #endregion // Public Interface

        #region EventHandling


        /// <summary>
        /// Shows the preferences dialog. During visual placement it edits a temporary clone that
        /// follows the mouse. Otherwise it edits a read-only wrapper around this element's own
        /// data.
        /// </summary>
        public override void OnEditProperties()
        {
            EditPreferences dlg = new EditPreferences();

            dlg.Star = this;
            dlg.Text = ResourceText.GetText("User_Curve_Properties");  // "User Curve Properties";

            if (Owner != null)
            {
                // The data's providers are refreshed from the owner before the dialog is built, so
                // it can reach the host while editing.
                CurveData.CSharpDetailsProvider = Owner.DirectStarData;
                CurveData.DirectStarComm = Owner.DirectStarComm;
                dlg.DirectStarComm = Owner.DirectStarComm;
                dlg.DirectStarData = Owner.DirectStarData;

            }

            // DETERMINE PLACEMENT OF NEW ITEM
            // IF VISUALLY PLACING NEW ITEM TO GRAPH
            // SETUP DUPLICATE FOR MOVING TO POSITION
            // CONFIGURE CLICK TO MOVE TO USE NEW DUPLICATE ITEM
            // ELSE   
            // RUN PROPERTY DIALOG INTENDED FOR EDITING EXISTING ELEMENTS
            if (Owner != null && Owner.IsVisualPlacement())
            {
                // CONFIGURE AND RUN DIALOG
                CUserCurve pModelElement = Clone() as CUserCurve;
                // The placement clone has no label. Setting the Label to null also clears the
                // arrow's label.
                pModelElement.Label = null;

                // CONFIGURE TEMPORARY AND COPY CURVE DATA
                pModelElement.Temporary = true;
                pModelElement.CurveData = CurveData.Clone() as CUserCurveData;
                // The clone's data gets the clone itself as its details provider, which ties the
                // edit to the moving element rather than to this one.
                pModelElement.CurveData.CSharpDetailsProvider = pModelElement;
                pModelElement.Owner = Owner;
                
                SelectionSizes = new CGraphElement[] { pModelElement };
                nCurrentSize = -1;
                Moving = true;

                // Start move to move new item to positon
                nTrySize = 0;
                // StartMove sets up the drag of the clone while the dialog is open. CancelMove
                // below ends it once the dialog closes.
                StartMove(Point.Empty);

                dlg.Star = new CUserCurveEditData( pModelElement.CurveData ); 
            }
            else
            {
                dlg.Star = new CUserCurveEditDataReadonly( CurveData );
            }

            if (DialogResult.OK == dlg.ShowDialog())
            {
                CUserCurveData Data = CurveData;
                CUserCurveData EditedData = dlg.GetCurrentData();
                if (EditedData.IsDeleted())
                {
                    // Deletion removes the element from the owner by DBID after clearing its
                    // temporary messages.
                    RemoveTemporaryMessages();
                    Owner.Remove(DBID, true);
                }
                else
                {
                    Data.AssignEditedValues(EditedData);
                    // Edited values are copied into the existing data object. Assigning it back
                    // through the CurveData setter re-applies the providers and raises a data
                    // change before the owner auto-shifts.
                    CurveData = Data;

                    Owner.DoAutoShift();
                    OnDataChanged();
                }
            }

            dlg.Dispose();

            // COMPLETE PLACEMENT OF ITEM
            if (true == Moving && Owner != null)
            {
                // Any move still running once the dialog closes is cancelled, and hover is
                // refreshed so the graph drops the temporary clone.
                CancelMove();
                Owner.UpdateHover();
            }
        }
 
        #endregion // EventHandling

        #region Internal Methods

        /// <summary>
        /// The band is filled only when both series have path points and the combined path is not
        /// empty.
        /// </summary>
        internal override void OnPaintFill(Size ptOffset, Graphics g)
        {
            bool bNormalSegment = 0 < MinimumCurve.Path.PointCount;
            bool bToeSegment = 0 < MaximumCurve.Path.PointCount;

            if (bNormalSegment)
            {
                if (bToeSegment && m_Path.PointCount > 0)
                {
                    g.FillPath(m_FillBrush, m_Path);
                }
            }
        }

        /// <summary>
        /// Returns an empty region unless a band is filled and the element is not transparent. Only
        /// then is the band area excluded.
        /// </summary>
        internal override Region GetRegionToExclude()
        {
            Region Result = new Region();
            Result.MakeEmpty();

            bool bNormalSegment = 0 < MinimumCurve.Path.PointCount;
            bool bToeSegment = 0 < MaximumCurve.Path.PointCount;

            if (bNormalSegment)
            {
                if (bToeSegment && m_Path.PointCount > 0 && (IsTransparent() == false))
                {
                    Result.Union(m_Path);
                }
            }

            return Result;
        }

        /// <summary>
        /// A negative Index1 collects trip elements from both series, 0 from MinimumCurve only, and
        /// 1 from MaximumCurve only. Any other index returns an empty list.
        /// </summary>
        internal override ArrayList GetTripElements( int Index1, int Index2, DBID cdDBID )
		{
			ArrayList pResult = new ArrayList();
			if ( Index1 < 0 )
			{
				MinimumCurve.GetTripElements( pResult );
				MaximumCurve.GetTripElements( pResult );
			}
			else
			{
				switch( Index1 )
				{
					case 0:
						MinimumCurve.GetTripElements( pResult );
						break;

					case 1:	        
						MaximumCurve.GetTripElements( pResult );
						break;
				} 
			}

			return pResult;						
		}

        /// <summary>
        /// The point style draws only markers. Other styles fill the band when both series exist,
        /// except on the printer graph, and then draw each series' line with optional markers. The
        /// fault arrow and base painting always come last, so they draw on top.
        /// </summary>
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            bool bNormalSegment = 0 < MinimumCurve.Path.PointCount;
            bool bToeSegment = 0 < MaximumCurve.Path.PointCount;

            if (m_CurveStyle == UserCurveStyleEnum.Points)
            {
                if (bNormalSegment)
                {
                    MinimumCurve.PaintDataPoints(g);
                }

                if (bToeSegment)
                {
                    MaximumCurve.PaintDataPoints(g);
                }
            }
            else
            {
                if (bNormalSegment)
                {
                    if (bToeSegment && Graph.PrinterGraph == false && m_Path.PointCount > 0)
                    {
                        g.FillPath(m_FillBrush, m_Path);
                    }
                }

                if (bNormalSegment)
                {
                    g.DrawPath(m_LinePen, MinimumCurve.Path);
                    if ( ShowPoints )
                    {
                        MinimumCurve.PaintDataPoints(g);
                    }
                }

                if (bToeSegment)
                {
                    g.DrawPath(m_LinePen, MaximumCurve.Path);
                    if ( ShowPoints )
                    {
                        MaximumCurve.PaintDataPoints(g);
                    }
                }
            }

            if (FaultArrow != null)
            {
                FaultArrow.OnPaint(ptOffset, g);
            }
            BaseOnPaint(ptOffset, g);
        }

        public override void OnPaintLabel(Size ptOffset, Graphics g, LabelDisplayOrder Order )
		{
			// The curve label is painted only while the element is visible, but the fault arrow's
			// label is painted either way.
			if (null != Label && IsElementVisible)
			{
                Label.OnPaintLabel( ptOffset, g, Order );
			}
			if (null != FaultArrow)
			{
				FaultArrow.OnPaintLabel( ptOffset, g, Order );
			}
		}

        public override void OnPaintLabelBackground(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            if (null != Label && IsElementVisible)
            {
                Label.OnPaintLabelBackground(ptOffset, g, Order);
            }
         
            FaultArrow.OnPaintLabelBackground(ptOffset, g, Order);
        }

        public override void OnPaintLabelForeground(Size ptOffset, Graphics g, LabelDisplayOrder Order, Graphics measure )
        {
            if (null != Label && IsElementVisible)
            {
                Label.OnPaintLabelForeground(ptOffset, g, Order, measure );
            }

            FaultArrow.OnPaintLabelForeground(ptOffset, g, Order, measure );
        }

        #endregion // Internal Methods

        #region Internal Interface

        internal override ValueFormatter Owner
        {
            get
            {
                return base.Owner;
            }
            // Attaching to an owner points the curve data at that owner's data and communication
            // providers, the same ones the CurveData setter and OnEditProperties use.
            set
            {
                base.Owner = value;
                if (value != null)
                {
                    CUserCurveData pUserCurveData = CurveData;
                    if (pUserCurveData != null)
                    {
                        pUserCurveData.CSharpDetailsProvider = value.DirectStarData;
                        pUserCurveData.DirectStarComm = value.DirectStarComm;
                    }
                }
            }
        }

        /// <summary>
        /// The getter returns ScaleFactor, which CalculateDataPoints resets to 1 for units other
        /// than multiples, so it can differ from the stored Pickup_Amps. The setter updates both
        /// values and raises a data change.
        /// </summary>
        [Editable]
        public virtual float PickupAmps
        {
            get
            {
                return ScaleFactor;
            }
            set
            {
                CurveData.Pickup_Amps = value;
                ScaleFactor = value;

                OnDataChanged();
            }
        }

        /// <summary>
        /// Markers are painted with the same brush as the band fill.
        /// </summary>
        internal override Brush PointsBrush
        {
            get
            {
                return m_FillBrush;
            }
        }
        [Editable]
        public string Description
        {
            get
            {
                return CurveData.Description;
            }
            set
            {
                CurveData.Description = value;
            }
        }
        [Editable]
        public string Reference
        {
            get
            {
                return CurveData.Reference;
            }
            set
            {
                CurveData.Reference = value;
            }
        }

        internal override LabelElement Label
        {
            get
            {
                return m_Label;
            }
            // Clearing the label also clears the arrow's label. Setting a non-null label leaves
            // the arrow's label as it is.
            set
            {
                base.Label = value;
                if(value == null && FaultArrow != null)
                {
                    FaultArrow.Label = value;
                }
            }
        }

        [Editable]
        public string Link
        {
            get
            {
                return CurveData.Link;
            }
            set
            {
                CurveData.Link = value;
            }
        }

        public override bool Selected
        {
            get
            {
                return base.Selected;
            }
            set
            {
                // Selecting adds the element to the graph's selection when there is a graph. Both
                // selecting and deselecting are passed on to the fault arrow.
                base.Selected = value;
                if (value && null != Graph)
                {
                    Graph.AddSelected( this );                            
                }
                if ( FaultArrow != null )
                {
                    FaultArrow.SetSelected( value );
                }
            }
        }

        internal override SelectionState SelectionDrawState
        {
            get
            {
                return m_SelectionDrawState;
            }
        }

        /// <summary>
        /// Stores the data under CurveDataKey and copies its ID to base.ID. This skips this class's
        /// ID setter, so the ID is not written back into the data. A null value gives an empty ID.
        /// </summary>
        internal void SetCurveData(CUserCurveData userCurveData)
        {
            m_Properties.m_ExtraProps[CurveDataKey] = userCurveData;
            if (null != userCurveData)
            {
                base.ID = userCurveData.ID;
            }
            else
            {
                base.ID = string.Empty;
            }
        }

        internal UserUnitsEnum PickupUnit
        {
            get
            {
                return CurveData.Units;
            }
        }

        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            base.UpdatePath(ptOffset, bDescend);
            // The select path is rebuilt after the base paths because it is made from them.
            UpdateSelectPath();
        }

        internal void SetSelectColor( Color color )
        {
            // An existing solid brush is recoloured in place. A missing or non-solid brush is
            // replaced with a new SolidBrush.
            SolidBrush sb = m_SelectFillBrush as SolidBrush;
			if ( sb == null )
			{
				m_SelectFillBrush = new SolidBrush( color );
			}
			else
			{
				sb.Color = color;
			}
        }

        #endregion // Internal Interface

		#region Static

        /// <summary>
        /// Migrates raw stored properties before an element is created. bChanged is set to true
        /// when anything is altered and is never reset to false.
        /// </summary>
        internal static void UpgradeProperties(CGraphElementProperties p, ref bool bChanged)
        {
            if (p != null)
            {
                if (5.0301f > p.m_Version)
                {
                    bChanged = true;
                    CGraphElementProperties q = p.GetInternalProperty(0);
                    // Properties from before version 5.0301 get legacy label defaults applied to
                    // the arrow settings in internal slot 0.
                    CFaultArrow.ApplyLegacyLabelDefaults(q);
                }
                if (p.m_LabelProperties != null)
                {
                    if (p.m_LabelProperties.m_Version < 5.03017f)
                    {
                        // RemoveLabels reports whether it removed anything, and that result is
                        // ORed into bChanged.
                        bChanged = bChanged | p.m_LabelProperties.RemoveLabels(CurveLabel2.uzLabelStrings_05_03_17(), CurveLabel2.BaseLabelStrings());
                    }
                    else if (p.m_LabelProperties.m_Version < 5.03016f)
                    {
                        bChanged = bChanged | p.m_LabelProperties.RemoveLabels(CurveLabel2.uzLabelStrings_05_03_16(), CurveLabel2.BaseLabelStrings());
                    }

                    // Label settings older than 7.08014 always count as changed, and the legacy
                    // colours in several internal property slots are migrated.
                    if (p.m_LabelProperties.m_Version < 7.08014f)
                    {
                        bChanged = true;

                        CGraphElementProperties q = p.GetInternalProperty(2);
                        CFaultArrow.MigrateLegacyColors(q, ref bChanged);

                        q = p.GetInternalProperty(3);
                        CFaultArrow.MigrateLegacyColors(q, ref bChanged);

                        q = p.GetInternalProperty(4);
                        CFaultArrow.MigrateLegacyColors(q, ref bChanged);

                        q = p.GetInternalProperty(3);
                        CFaultArrow.MigrateLegacyColors(q, ref bChanged);
                    }
                }
            }
        }

		internal override void UpdateSelectPath()
        {
            // Cleared first so earlier geometry never builds up between updates.
            m_SelectPath.Reset();
            if (m_CurveStyle == UserCurveStyleEnum.Points)
            {
                // In the point style each series builds its own marker select path. Other styles
                // use the element's line path for selection.
                if (0 < MinimumCurve.Path.PointCount)
                {
                    ((CurvePointSeries)MinimumCurve).UpdateSelectPath();
                }

                if (0 < MaximumCurve.Path.PointCount)
                {
                    ((CurvePointSeries)MaximumCurve).UpdateSelectPath();
                }
            }
            else
            {
                AddLineToSelectPath(m_Path);
            }
        }

        #endregion // Privates

        /// <summary>
        /// This element offers no tab for the kV mismatch warning.
        /// </summary>
        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return string.Empty;
        }

        /// <summary>
        /// DeviceNameText is used for the global property lookup, for the default property name and
        /// as the device name.
        /// </summary>
        internal static readonly string DeviceNameText = "UserCurve";
        internal static readonly string DisplayNameText = ResourceText.GetText("UserCurve");
        /// <summary>
        /// This key links the properties' extra table to the curve data. Every accessor in this
        /// class uses it.
        /// </summary>
        internal static readonly string CurveDataKey = "CurveData";
        internal static CGraphElementColorsTableEntry ColorsTableEntry = null;
        /// <summary>
        /// Null until the first DefaultProperty call, after which all callers share the cached
        /// object.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;

    } // End class CUserCurve
} // End namespace LorraTix
