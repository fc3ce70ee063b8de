/*
 * Draws a crosshair annotation on a graph and keeps its position, attached curve id and index,
 * voltage and normalization flag in the properties' extra-values hashtable, so all of them persist
 * with the element. Create rebuilds a crosshair from saved properties and reattaches it to a curve
 * through FixupCurve. The Curve setter subscribes to that curve's recalculation event, so
 * RecalculateOnChange moves the crosshair back onto the curve whenever the curve changes. Drags
 * and most MoveTo methods end in MoveToCoordinates, which finds the curve intercept or clamps the
 * point to the axes, then writes CurrentValue and recalculates the drawing. CurrentValue scales X
 * by the curve's AutoShiftFactor when normalized, while GetCurrentValue and SetCurrentValue read
 * and write the raw stored point.
 */
using RenvaRex;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using WinForms = System.Windows.Forms;
using Collections = System.Collections;

namespace LorraTix
{

	/// <summary>
	/// Group element whose horizontal and vertical lines meet at CurrentValue and which may be
	/// locked onto one data curve; its persistent state lives in Properties.m_ExtraProps under the
	/// key constants below.
	/// </summary>
	public class Crosshair : FenbeRex.GraphElementGroup
	{
		#region Constants/static

		/// <summary>
		/// Serves as the device name, as the lookup key for global saved properties and as the
		/// prefix passed to GenerateNextCurveID when an unnamed crosshair needs an ID.
		/// </summary>
		internal static readonly string TypeKey = "Crosshair";

        internal static readonly string REG_DISPLAY_NAME = FenbeRex.ResourceText.GetText("CrosshairName");

		// Constant keys used in special properties hashtable
		internal static readonly string IdKey						  = "ID";
		/// <summary>
		/// Holds a PointF in curve units. When normalized and attached, X is stored divided by the
		/// curve's AutoShiftFactor.
		/// </summary>
		internal static readonly string CurrentValueKey				  = "CurrentValue";
		/// <summary>
		/// Holds the DBID of the attached curve. Create only tries to reattach when this id is
		/// explicit.
		/// </summary>
		internal static readonly string CurveIdKey					  = "CurveDBID";
		internal static readonly string CurveIndexKey				  = "CurveIndex";
		/// <summary>
		/// Holds the PhaseBaseVoltage recorded at the last move. FixupCurve rescales the stored X
		/// by it, and MoveToCoordinates compares it to detect a voltage change.
		/// </summary>
		internal static readonly string CurveVoltageKey				  = "CurveVoltage";
		/// <summary>
		/// Holds a bool. When the key is missing, VarianceNormalized treats the crosshair as not
		/// normalized.
		/// </summary>
		internal static readonly string NormalizedKey				  = "Normalized";

        internal static readonly int TypeVersion = 2;

		/// <summary>
		/// Lazily created by CreateDefaultProperties and shared by every caller. The OwnerGraph
		/// constructor clones it before changing anything.
		/// </summary>
		protected static CGraphElementProperties s_DefaultProperty	  = null;
		#endregion

		#region Member Data

		/// <summary>
		/// The crosshair-top element of the attached curve, not necessarily the element passed to
		/// the Curve setter. A null value means the crosshair is free-standing.
		/// </summary>
		protected CGraphElement        m_Curve;
		// Event handler for when the Measurement recalculates for the m_Curve
		internal FenbeRex.RefreshHandler CurveRecalculateHandler;

		// used for special HitTest on horizontal and vertical crosshair lines
		protected FenbeRex.HorizontalLineElement m_HorizontalLine;
		/// <summary>
		/// Both lines get their CurrentValue from the CurrentValue setter: Y goes to the horizontal
		/// line and X to the vertical line.
		/// </summary>
		protected FenbeRex.VerticalLineElement m_VerticalLine;
		/// <summary>
		/// Starts as Undefined in the Properties constructor and is copied by CopyFrom.
		/// </summary>
		protected CoordinationFaultEnum	m_FaultType;
		#endregion
		#region Factory Methods

		/// <summary>
		/// Returns null when the properties carry no curve id at all. Otherwise it always returns a
		/// crosshair, but it attaches a curve only when the id is explicit and FixupCurve finds a
		/// match. The curve is assigned after the object is passed to Graph.a and before
		/// OnLayoutChanged, so the layout pass sees the attached curve.
		/// </summary>
		public static Crosshair Create(CGraphElementProperties Properties, FenbeRex.ValueFormatter Graph)
		{
            float voltage = Graph.C().g(); // default to the graph voltage

			if (Properties.m_ExtraProps.ContainsKey(CurveVoltageKey))
			{
				// A stored voltage overrides the default. FixupCurve uses it to rescale the saved
				// X value for the curve found.
				voltage = (float)Properties.m_ExtraProps[CurveVoltageKey];
			}

			if (Properties.m_ExtraProps.ContainsKey(CurveIdKey))
			{
				DBID curveID = (DBID)Properties.m_ExtraProps[CurveIdKey];
				CGraphElement Curve = null;
				// try to attach the crosshair to a Data Curve if it is explicitly
				//  defined.
				if (curveID.IsExplicit())
				{
                    Curve = FixupCurve(Properties, Graph, voltage, CurveIdKey, CurveIndexKey, CurrentValueKey);
				}

                Crosshair Object = new Crosshair(Properties);
                Graph.a(Object);
                Object.Curve = Curve;
                Object.OnLayoutChanged();
                return Object;
			}
  
			return null;
		}

        /// <summary>
        /// Builds a fresh crosshair from a clone of the global or default properties, so the shared
        /// instance is never modified. A Phase fault type hides the ground part and a Ground fault
        /// type hides the phase part; any other fault type leaves both visible.
        /// </summary>
        public Crosshair(FenbeRex.ValueFormatter OwnerGraph)
            : this(GetSavedProperties().Clone() as CGraphElementProperties)
        {
            InitializeComponent();
            this.Owner = OwnerGraph;
            if(OwnerGraph!=null && null!=this.m_Properties)
            {
                switch(OwnerGraph.FaultType)
                {
                    case CoordinationFaultEnum.Phase:
                        this.m_Properties.m_GroundVisible = false;
                    break;
                    
                    case CoordinationFaultEnum.Ground:
                        this.m_Properties.m_PhaseVisible = false;
                    break;
                }
            }
            this.m_Properties.AssignLabelDisplayOrder(LabelDisplayOrder.Front);
        }

		/// <summary>
		/// Fills in every missing extra-property key with a default. Later getters such as
		/// CurveDBID, CurveIndex and GetCurrentValue cast these entries directly, so they depend on
		/// the keys being present.
		/// </summary>
		public Crosshair(CGraphElementProperties Properties)
			: base(Properties) 
		{
            m_FaultType = CoordinationFaultEnum.Undefined;

			InitializeComponent();

			// A z-order of -1 means none has been set; only then is the fixed default applied.
			if(-1 == m_Properties.GetZOrder())
			{
				m_Properties.SetZOrderValue(30090);
			}

			if (Properties.m_ExtraProps == null)
			{
				Properties.m_ExtraProps = new Collections.Hashtable();
			}

			m_HorizontalLine = new FenbeRex.HorizontalLineElement(this);

			m_VerticalLine = new FenbeRex.VerticalLineElement(this);

			if (!Properties.m_ExtraProps.ContainsKey(CurrentValueKey))
			{
				Properties.m_ExtraProps[CurrentValueKey] =PointF.Empty;
			}
			if (!Properties.m_ExtraProps.ContainsKey(CurveIdKey))
			{
				Properties.m_ExtraProps[CurveIdKey] = CGraphElement.DefaultDBID;
			}
			if (!Properties.m_ExtraProps.ContainsKey(CurveIndexKey))
			{
				Properties.m_ExtraProps[CurveIndexKey] = string.Empty;
			}
			if (!Properties.m_ExtraProps.ContainsKey(CurveVoltageKey))
			{
				Properties.m_ExtraProps[CurveVoltageKey] = CGraphElement.UnknownValue;
			}
			// Properties saved before version 5.0303 with no normalization entry are marked as not
			// normalized explicitly, so the flag is persisted from here on.
			if (Properties.m_Version < 5.0303f && !Properties.m_ExtraProps.ContainsKey(NormalizedKey))
			{
				SetNormalized(false);
			}

			LinePen = Properties.GetPen();
			Label = new FenbeRex.LabelElement2(this);

			this.m_SelectPath = new GraphicsPath();
			// There is only one handle. HitTestSizeHandles, UpdateSizeHandleLocations and the
			// MoveTo methods all use index 0.
			m_SizeHandles = new FenbeRex.SizeHandleControl[] {
				new FenbeRex.MoveHandle(this, new FenbeRex.RefreshRequestHandler(StartMoving))
			};

			// The element's own recalculation event also routes to RecalculateOnChange, the same
			// handler the attached curve's event uses.
			this.m_RecalculateMeasurement += new FenbeRex.RefreshHandler(RecalculateOnChange);

		}
		/// <summary>
		/// Resolves the saved curve id to the current project and looks the element up with
		/// graph.a. It then converts the saved index, writing it back only when ConvertIndex
		/// reports a change, and selects the item with GetItem. Finally it rescales the saved X by
		/// voltage / PhaseBaseVoltage and passes the point to MeasureTop. Example: a saved X of 100
		/// at voltage 480 with a curve PhaseBaseVoltage of 240 becomes 200. Returns null whenever a
		/// lookup step yields null.
		/// </summary>
		static private CGraphElement FixupCurve(CGraphElementProperties Properties, FenbeRex.ValueFormatter graph, float voltage, string DBIDstring, string IndexString, string CurrentValueString)
		{
			DBID curveDBID = graph.CurrentProjectDBID((DBID)Properties.m_ExtraProps[DBIDstring]);
			CGraphElement curve = graph.a(curveDBID);
		
			if (curve != null && Properties.m_ExtraProps.ContainsKey(IndexString))
			{
				string curveIndex = (string)Properties.m_ExtraProps[IndexString];


					if(curve.ConvertIndex(Properties, ref curveIndex))
					{
						Properties.m_ExtraProps[IndexString]= curveIndex;
					}

				curve = curve.GetItem(curveIndex);

				// do current adjustment. 
				if (curve != null && Properties.m_ExtraProps.ContainsKey(CurrentValueString))
				{
					PointF ptCrosshair = (PointF)Properties.m_ExtraProps[CurrentValueString];

					ptCrosshair.X *= voltage / curve.PhaseBaseVoltage;
					curve = curve.MeasureTop( ptCrosshair );
				}
			}
			return curve;
		}

		#endregion

		#region Initialization
		/// <summary>
		/// Builds the right-click menu. Each item's Index is taken from a counter incremented in
		/// the same order as the AddRange list, so the indexes 0 through 9 match the item
		/// positions.
		/// </summary>
		protected override void InitializeComponent()
		{
			this.m_ContextMenu = new WinForms.ContextMenu();
			this.m_ContextMenuItemEditProperty = new WinForms.MenuItem();
			this.m_ContextMenuItemEditDisplay = new WinForms.MenuItem();
			this.m_ContextMenuItemBringToFront = new WinForms.MenuItem();
			this.m_ContextMenuItemSendToBack = new WinForms.MenuItem();
			this.m_ContextMenuItemShowLabel = new WinForms.MenuItem();
			this.m_ContextMenuItemShowArrow = new WinForms.MenuItem();
			this.m_ContextMenuItemSeparator1 = new WinForms.MenuItem();
			this.m_ContextMenuItemSeparator2 = new WinForms.MenuItem();
			this.m_ContextMenuItemSeparator = new WinForms.MenuItem();
			this.m_ContextMenuItemShowLabelInFront = new WinForms.MenuItem();
			this.m_ContextMenuItemShowBorder = new WinForms.MenuItem();

			// 
			// m_ContextMenu
			// 
			this.m_ContextMenu.MenuItems.AddRange(new WinForms.MenuItem[] {
																			  this.m_ContextMenuItemEditProperty,
																			  this.m_ContextMenuItemSeparator1,
																			  this.m_ContextMenuItemEditDisplay,
																			  this.m_ContextMenuItemBringToFront,
																			  this.m_ContextMenuItemSendToBack,
																			  this.m_ContextMenuItemSeparator2,
																			  this.m_ContextMenuItemShowLabel,
																			  this.m_ContextMenuItemShowArrow,
                                                                              this.m_ContextMenuItemShowBorder,
                                                                              this.m_ContextMenuItemShowLabelInFront});
			int index = 0;
			// 
			// m_ContextMenuItemEditProperty
			// 
			this.m_ContextMenuItemEditProperty.Index = index++;
			this.m_ContextMenuItemEditProperty.Text = FenbeRex.ResourceText.GetText("Properties");
			this.m_ContextMenuItemEditProperty.Click += new EventHandler(this.m_ContextMenuItemEditProperty_Click);
			// 
			// m_ContextMenuItemSeparator1
			// 
			this.m_ContextMenuItemSeparator1.Index = index++;
			this.m_ContextMenuItemSeparator1.Text = "-";
			// 
			// m_ContextMenuItemEditDisplay
			// 
			this.m_ContextMenuItemEditDisplay.Index = index++;
			this.m_ContextMenuItemEditDisplay.Text = FenbeRex.ResourceText.GetText("Plot_Options");
			this.m_ContextMenuItemEditDisplay.Click += new EventHandler(this.m_ContextMenuItemEditDisplay_Click);
			// 
			// m_ContextMenuItemBringToFront
			// 
			this.m_ContextMenuItemBringToFront.Index = index++;
			this.m_ContextMenuItemBringToFront.Text = FenbeRex.ResourceText.GetText("Bring_to_Front");
			this.m_ContextMenuItemBringToFront.Click += new EventHandler(this.m_ContextMenuItemBringToFront_Click);
			// 
			// m_ContextMenuItemSendToBack
			// 
			this.m_ContextMenuItemSendToBack.Index = index++;
			this.m_ContextMenuItemSendToBack.Text = FenbeRex.ResourceText.GetText("Send_to_Back");
			this.m_ContextMenuItemSendToBack.Click += new EventHandler(this.m_ContextMenuItemSendToBack_Click);
			// 
			// m_ContextMenuItemSeparator2
			// 
			this.m_ContextMenuItemSeparator2.Index = index++;
			this.m_ContextMenuItemSeparator2.Text = "-";
			// 
			// m_ContextMenuItemShowLabel
			// 
			this.m_ContextMenuItemShowLabel.Index = index++;
			this.m_ContextMenuItemShowLabel.Text = FenbeRex.ResourceText.GetText("Label");
			this.m_ContextMenuItemShowLabel.Click += new EventHandler(this.m_ContextMenuItemShowLabel_Click);
			// 
			// m_ContextMenuItemShowArrow
			// 
			this.m_ContextMenuItemShowArrow.Index = index++;
			this.m_ContextMenuItemShowArrow.Text = FenbeRex.ResourceText.GetText("Arrow");
			this.m_ContextMenuItemShowArrow.Click += new EventHandler(this.m_ContextMenuItemShowArrow_Click);

			// 
			// m_ContextMenuItemShowBorder
			// 
			this.m_ContextMenuItemShowBorder.Index = index++;
			this.m_ContextMenuItemShowBorder.Text = FenbeRex.ResourceText.GetText("Border");
			this.m_ContextMenuItemShowBorder.Click += new EventHandler(this.m_ContextMenuItemShowBorder_Click);
            
			// 
			// m_ContextMenuItemShowLabelInFront
			// 
			this.m_ContextMenuItemShowLabelInFront.Index = index++;
			this.m_ContextMenuItemShowLabelInFront.Text = FenbeRex.ResourceText.GetText("Show_Label_in_Front");
			this.m_ContextMenuItemShowLabelInFront.Click += new EventHandler(this.m_ContextMenuItemShowLabelInFront_Click);

			// 
			// m_ContextMenuItemSeparator
			// 
			this.m_ContextMenuItemSeparator.Index = index++;
			this.m_ContextMenuItemSeparator.Text = "-";
		}

		/// <summary>
		/// Only the top selected element updates the menu; any other element passes the call to
		/// SelectTop(). The arrow, border and in-front items are enabled only while the label
		/// itself is enabled.
		/// </summary>
		public override void UpdateContextMenuState()
		{
			if(this != SelectTop())
			{
				SelectTop().UpdateContextMenuState();
			}
			else if (m_ContextMenuItemShowLabel != null)
			{
				if (m_Label != null)
				{
					m_ContextMenuItemShowLabel.Enabled = true;
					m_ContextMenuItemShowArrow.Enabled = m_Label.Enabled;
                    m_ContextMenuItemShowBorder.Enabled = m_Label.Enabled;
                    m_ContextMenuItemShowLabelInFront.Enabled = m_Label.Enabled;

					m_ContextMenuItemShowLabel.Checked = m_Label.Enabled;
					m_ContextMenuItemShowArrow.Checked = m_Label.ArrowEnabled();
					m_ContextMenuItemShowBorder.Checked = m_Label.DrawBackground;
					m_ContextMenuItemShowLabelInFront.Checked = m_Label.IsFront();
				}
				else
				{
					m_ContextMenuItemShowLabel.Enabled = false;
					m_ContextMenuItemShowArrow.Enabled = false;
                    m_ContextMenuItemShowBorder.Enabled = false;

					m_ContextMenuItemShowLabel.Checked = false;
					m_ContextMenuItemShowArrow.Checked = false;
					m_ContextMenuItemShowBorder.Checked = false;
					m_ContextMenuItemShowLabelInFront.Checked = false;
				}
			}
		}
		#endregion

		#region Misc
		/// <summary>
		/// The clone gets DefaultDBID instead of the original's id, then CopyFrom copies the
		/// remaining state.
		/// </summary>
		internal override object Clone()
		{
			CGraphElementProperties Properties = (CGraphElementProperties) this.Properties.Clone();
			Properties.m_DBID = CGraphElement.DefaultDBID;
			Crosshair NewObject = new Crosshair(Properties);
			NewObject.CopyFrom(this);
			return NewObject;
			
		}
		/// <summary>
		/// StartSettingValues and EndSettingValues bracket the copy. The extra-values hashtable is
		/// cloned (Hashtable.Clone is shallow), so adding or replacing keys in the copy does not
		/// touch the original's table.
		/// </summary>
		internal void CopyFrom(Crosshair Old)
		{
			StartSettingValues();
			base.Copy(Old);

			m_Properties.m_ExtraProps = Old.m_Properties.m_ExtraProps.Clone() as Collections.Hashtable;

			m_Curve = Old.m_Curve;
			// The copy shares the original's curve but not its handler, and does not subscribe
			// itself to the curve's recalculation.
			this.CurveRecalculateHandler = null;
			this.m_FaultType = Old.m_FaultType;
			m_SelectingSize = false;
			EndSettingValues();
		}

        /// <summary>
        /// Reads the raw stored X. When attached and not normalized, it multiplies X by the curve's
        /// PhaseBaseVoltage divided by Owner.C().g(). Example: with values 100, 480 and 4160 the
        /// result is about 11.54 before formatting with ValueFormatter.b.
        /// </summary>
        [FenbeRex.Editable]
		public string Amps
		{
			get
			{
				float amps = GetCurrentValue().X; // amps or pu

				// if it's not normalized, multiply by the curve voltage / graph voltage
				if(null != this.m_Curve && !this.VarianceNormalized())
				{
					amps *= this.m_Curve.PhaseBaseVoltage / this.Owner.C().g();
				}

				return FenbeRex.ValueFormatter.b(amps);
			}
		}
        
        [FenbeRex.Editable]
		public string AmpUnit
		{
			get
			{
                return FenbeRex.ResourceText.GetText("A");
			}
		}

		/// <summary>
		/// Label properties older than 5.03039 have their CrosshairLines set passed to
		/// m_LabelProperties.a together with the line set without per-unit. Versions from 5.03039
		/// up to 5.0304 pass the set without not-normalized instead. UpgradeLegacyProperties
		/// applies the same version rules.
		/// </summary>
		internal override void ApplyPropertyChanges()
		{
			if (null != m_Properties && null != m_Properties.m_LabelProperties)
			{
				if (m_Properties.m_LabelProperties.m_Version < 5.03039f)
				{
                    m_Properties.m_LabelProperties.a(FenbeRex.LabelElement2.LinesWithoutPerUnit(),FenbeRex.LabelElement2.CrosshairLines());
				}
				else if (m_Properties.m_LabelProperties.m_Version < 5.0304f)
				{
                    m_Properties.m_LabelProperties.a(FenbeRex.LabelElement2.LinesWithoutNotNormalized(), FenbeRex.LabelElement2.CrosshairLines());
				}

			}

			base.ApplyPropertyChanges();
		}

		/// <summary>
		/// The crosshair contributes nothing to X auto-scaling; both bounds are 0.
		/// </summary>
		internal override float AutoScaleMaximumXValue
		{
			get { return 0f; }
		}

		internal override float AutoScaleMinimumXValue
		{
			get { return 0f; }
		}

        [FenbeRex.PropertyFlag]
		public override float AutoShiftFactor
		{
			// Follows the attached curve, or uses 1 when free-standing. Assignments are ignored.
			get { return null != m_Curve ? m_Curve.AutoShiftFactor : 1f;  }
			set {;}
		}

		/// <summary>
		/// When attached, only the base availability counts. When free-standing with an owner, the
		/// normalization flag must also match Owner.j().
		/// </summary>
		public override bool Available
		{
			get
			{
				bool bAvailable = true;

				if (null == m_Curve)
				{
					// We're not attached to a curve
					if (null != Owner)
					{
						// So, only show this element if its normalization matches the graph
						bAvailable = ( Owner.j() == VarianceNormalized() );
					}
				}

				return bAvailable && base.Available;
			}
			set { base.Available = value; }
		}

        /// <summary>
        /// Follows the attached curve when there is one; the setter always writes to the base.
        /// </summary>
        [FenbeRex.PropertyFlag]
		public override float BasekV
		{
			get 
			{ 
				if (null != m_Curve)
				{
					return m_Curve.BasekV;
				}
				return base.BasekV;
			}
			set { base.BasekV = value;}
		} 

	
		/// <summary>
		/// While a Blocker exists, the work is skipped and the blocker is only marked as blocked.
		/// An empty CurrentValue also skips the work. The label shows either the not-normalized
		/// text or the per-unit unit, never both.
		/// </summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
            FenbeRex.ElementBlocker @blockerRef = Blocker;
            if (@blockerRef == null)
            {
                if (!CurrentValue.IsEmpty)
                {
                    base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                    if (AllowLabelUpdate())
                    {
                        m_Label.EnableStrings("NotNormalizedString", !VarianceNormalized());
                        m_Label.EnableStrings("PerUnitUnit", VarianceNormalized());
                        m_Label.UpdateStrings();
                        m_Label.RefreshAfterTextChange();
                    }
                }
            }
            else
            {
                @blockerRef.SetBlocked(true);
            }
		}

		/// <summary>
		/// Assigning a data curve unsubscribes from the previous curve, subscribes to the new
		/// curve's MeasurementTop event and stores its id and index in the extra values. It then
		/// snaps the crosshair onto the curve. Assigning null or a non-data element detaches the
		/// crosshair, clears the index and makes the ground part visible again.
		/// </summary>
		public CGraphElement Curve
		{
			set
			{
				if (null != m_Curve)
				{
					// The stored handler is removed from the previous curve so that curve no
					// longer calls into this crosshair.
					m_Curve.MeasurementTop().m_RecalculateMeasurement -= CurveRecalculateHandler;
				}
				if (null != value && value.IsDataCurve())
				{
					// Update the crosshair to match the properties of the curve it is locking onto
					bool bCopyProps = 0 == CurveIndex.Length && !CurveDBID.IsExplicit();

					m_Curve = (null != value) ? value.GetCrosshairTop() : value;
					this.CurveRecalculateHandler = new FenbeRex.RefreshHandler(RecalculateOnChange);
					m_Curve.MeasurementTop().m_RecalculateMeasurement += CurveRecalculateHandler;
					CurveDBID = m_Curve.DBID;
					CurveIndex = m_Curve.GetIndex();
					
					if(null != this.Owner)
					{
						SetNormalized(Owner.j());
					}

					// Snaps the stored point onto the new curve. SetNormalized runs first so
					// CurrentValue reads X with the right scaling.
					RecalculateOnChange();
					if (bCopyProps && null != m_Curve && null != m_Curve.Properties)
					{
                        m_Properties.SetGroundVisibleFlag(m_Curve.Properties.GetVisibleFlag());
					}

				}
				else
				{
					// don't clobber the value if the curve has not been set yet
					if (null != Owner && !Properties.m_ExtraProps.ContainsKey(NormalizedKey))
					{	
						SetNormalized(Owner.j());
					}

					m_Curve = null;
					CurveIndex = string.Empty;
                    this.m_Properties.SetGroundVisibleFlag(true);
				}
			}
			get { return m_Curve; }
		}


        /// <summary>
        /// Does nothing unless both axes exist. While a Blocker exists, it only marks the blocker
        /// as blocked. Otherwise it re-places an enabled crosshair that has a non-empty point at
        /// that point, which lets MoveToCoordinates move it back onto the curve.
        /// </summary>
        internal void RecalculateOnChange()
		{
            if (null != this.XAxis && null != this.YAxis)
            {
                FenbeRex.ElementBlocker @blockerRef = Blocker;
                if (@blockerRef == null)
                {
                    if (!CurrentValue.IsEmpty && Enabled)
                    {
                        if (null != m_Curve && null != Owner)
                        {
                            // This crosshair only works in normalized or non-normalized, but 
                            //  not both — and it's not determined until we are attached to a graph
                            this.SetNormalized(Owner.j());
                        }
                        MoveToValue(CurrentValue);
                    }
                }
                else
                {
                    @blockerRef.SetBlocked(true);
                }
            }
        }

		#region Properties linked to "ExtraProps" hashtable
        /// <summary>
        /// Reads and writes the extra-values entry directly. The cast in the getter relies on the
        /// constructor having set a default.
        /// </summary>
        private DBID CurveDBID
		{
			set { Properties.m_ExtraProps[CurveIdKey] = value; }
			get { return (DBID)Properties.m_ExtraProps[CurveIdKey]; }
		}
		public string CurveIndex
		{
			set { Properties.m_ExtraProps[CurveIndexKey] = value; }
			get { return (string)Properties.m_ExtraProps[CurveIndexKey]; }
		}
        [System.Runtime.CompilerServices.SpecialName]
        internal void StoreCurveVoltage(float voltage)
		{
            Properties.m_ExtraProps[CurveVoltageKey] = voltage;
		}
        /// <summary>
        /// Returns the voltage recorded by StoreCurveVoltage, or UnknownValue when the key is
        /// missing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal float UnitsVoltage()
		{
			if (Properties.m_ExtraProps.ContainsKey(CurveVoltageKey))
			{
				return (float) Properties.m_ExtraProps[CurveVoltageKey];
			}
			return CGraphElement.UnknownValue;
		}

        /// <summary>
        /// Converts CurrentValue to form pixels plus StdOffset only when both coordinates pass
        /// ValidLogFloat. Otherwise the point comes back unchanged, in user units.
        /// </summary>
        internal PointF GetPixelValue()
		{
			PointF pt = CurrentValue;
            if (CMathLib.ValidLogFloat(pt.X) && CMathLib.ValidLogFloat(pt.Y))
            {
                Size ptOffset = StdOffset;
                pt.X = ((FenbeRex.Axis)this.XAxis).ToFormPoint(pt.X, base.PhaseBaseVoltage) + ptOffset.Width;
                pt.Y = this.YAxis.ConvertToForm(pt.Y) + ptOffset.Height;
            }
			return pt;
		}

        internal override Point CalculateSizeHandleLocation()
        {
            PointF pt = this.GetPixelValue();
            return Point.Round(pt);
        }
        
        /// <summary>
        /// The setter stores X divided by the curve's AutoShiftFactor when attached and normalized,
        /// and the getter multiplies it back. Example: with a factor of 2, setting X to 10 stores 5
        /// and reading returns 10. The lines get the unscaled value, and then the data points are
        /// recalculated.
        /// </summary>
        public PointF CurrentValue
		{
			set
			{
				PointF current = value;
				// adjust for normalization.  Internal values are always "expanded"
				if (null != m_Curve && VarianceNormalized())
				{
					current.X = current.X / m_Curve.AutoShiftFactor;
				}

				m_Properties.m_ExtraProps[CurrentValueKey] = current;

				m_HorizontalLine.CurrentValue = value.Y;
				m_VerticalLine.CurrentValue = value.X;

				CalculateDataPoints(StdOffset, true);
			}
			get
			{
				object o = m_Properties.m_ExtraProps[CurrentValueKey];
				if (null != o && o is PointF)
				{
					PointF p = (PointF)o;
					if (null != m_Curve && VarianceNormalized())
					{
						p.X = p.X * m_Curve.AutoShiftFactor;
					}

					return (PointF)p;
				}
				return PointF.Empty;
			}
		}

		#endregion

		/// <summary>
		/// Offsets the label from the crosshair point in user units. Example: a point of (100, 2)
		/// gives a label position of (300, 1.8).
		/// </summary>
		internal override System.Drawing.PointF DefaultLabelPosition
		{
			get
			{
				PointF defaultPoint = CurrentValue;
				defaultPoint.X *= (3f);
				defaultPoint.Y *= (0.9f);
				return defaultPoint;
				
			}
		}

        internal override string DeviceName()
		{
			return TypeKey;
		}

		/// <summary>
		/// An attached crosshair is enabled only if the curve is enabled and a valid top curve, and
		/// its raw stored X is not above the curve's ShortCircuitCurrent. When normalized, the
		/// curve's AutoShiftIf must also pass ValidLogFloat.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				// If we're not enabled the base class say's we're not enabled.
				if (base.Enabled)
				{
					// If we're tied to a curve, it must be valid for the crosshair to show.
					//  if not tied to a curve, we're just data
					if (null != m_Curve)
					{
						if (m_Curve.Enabled && m_Curve.ValidTopCurve()
							&& ( !VarianceNormalized() || CMathLib.ValidLogFloat(m_Curve.AutoShiftIf) )
							&& CMathLib.FloatLE(GetCurrentValue().X, m_Curve.ShortCircuitCurrent))
						{
							return true;
						}
					}
					else
					{
						return true;
					}
				}

				return false;
			
			}

            
		}

		internal override CoordinationFaultEnum FaultType
		{
			get{return this.m_FaultType;}
			set{this.m_FaultType = value;}
		}

        /// <summary>
        /// Prefers the global saved properties for this type and falls back to the shared default.
        /// Callers that modify the result must clone it first, as the OwnerGraph constructor does.
        /// </summary>
        internal static CGraphElementProperties GetSavedProperties() 
		{
			CGraphElementProperties Properties = CGraphProperties.FindGlobalElementProperty(Crosshair.TypeKey);
			if (null != Properties)
			{
				return Properties;
			}
			return CreateDefaultProperties();
		}

        internal static CGraphElementProperties CreateDefaultProperties()
		{
			if (Crosshair.s_DefaultProperty == null)
			{
				Crosshair.s_DefaultProperty = new CGraphElementProperties( 
					Crosshair.TypeKey, 
					REG_DISPLAY_NAME, 
					Color.Gray, 
					LORDELINLineStyleEnum.Dot, 
					0.8f, 
                    FenbeRex.LabelElement2.CrosshairLines(),
					new string[0] ,
					typeof(Crosshair));
			}
			return Crosshair.s_DefaultProperty;
		}

        public override FenbeRex.SizeHandleControl GetHitTestSizeHandle(Point pt)
		{
			return base.BaseGetHitTestSizeHandle(pt);
		}

		internal override bool HitTestSizeHandles(Point pt)
		{
			// Only the single move handle is tested, and only when the handle array is non-empty.
			return m_SizeHandles != null && 0 < m_SizeHandles.Length && m_SizeHandles[0].HitTest(pt);
		}

        [FenbeRex.PropertyFlag]
		public override string ID
		{
			get{return base.ID;}
			set{base.ID = value;}
		}

		internal override bool IncludeVoltageForAutoScale()
		{
			return false;
		}

  		public override bool IsAnnotation()
		{
			return true;
		}

		/// <summary>
		/// Matches the crosshair's own id and, when attached, any id the curve is associated with.
		/// </summary>
		internal override bool IsAssociatedWith(DBID dbid)
		{
			bool bRetVal = base.IsAssociatedWith(dbid);
			if (null != m_Curve)
			{
				bRetVal |= m_Curve.IsAssociatedWith(dbid);
			}
			return bRetVal;
		}

		internal override bool IsDataCurve()
		{
			return false;
		}

		public override string Manufacturer
		{
			get	{return string.Empty;}
			set	{}
		}

		public override string Model
		{
			get	{return string.Empty;}
			set	{}
		}

		/// <summary>
		/// These bounds come from the axes' pixel extents and serve as clamp limits in
		/// MoveToCoordinates. With no axis they fall back to -1, or to UnknownValue for the minimum
		/// Y.
		/// </summary>
		internal override float MaximumXValue
		{
			get { return null != XAxis ? XAxis.GetMaxPixel() : -1f; }
		}

		internal override float MinimumXValue
		{
			get { return null != XAxis ? XAxis.GetMinPixel() : -1f; }
		}

		internal override float MaximumYValue
		{
			get { return null != YAxis ? YAxis.GetMaxPixel() : -1f; }
		}

		internal override float MinimumYValue
		{
			get { return null != YAxis ? YAxis.GetMinPixel() : CGraphElement.UnknownValue; }
		}

		/// <summary>
		/// When the name is empty, it is taken from the stored ID entry or, failing that, generated
		/// from the graph's properties. The setter writes it back to the ID entry, so later reads
		/// reuse it. If neither source gives a name, it stays empty and the next read tries again.
		/// </summary>
		public override string Name
		{
			get
			{
				if (0 == m_Name.Length)
				{
					string name = string.Empty;
					if (null != m_Properties.m_ExtraProps)
					{
						string temp = (string)(m_Properties.m_ExtraProps[IdKey]);
						if(null != temp && 0 < temp.Length)
						{
							name = temp;
						}
					}
					// No ID attelbute, build one
					if (0 == name.Length && null != Graph && null != Graph.CurrentGraphProperties())
					{
						name = Graph.CurrentGraphProperties().GenerateNextCurveID(TypeKey);
					}
					if(0 < name.Length)
					{
						this.Name = name;
					}
				}
				return m_Name;
			}
			set
			{
				m_Name = value;
				if (null == m_Properties.m_ExtraProps)
				{
					m_Properties.m_ExtraProps = new Collections.Hashtable();
				}

				m_Properties.m_ExtraProps[Crosshair.IdKey] = value;
			}
		}

        [System.Runtime.CompilerServices.SpecialName]
        internal bool VarianceNormalized()
		{
			// A missing key counts as not normalized.
			return Properties.m_ExtraProps.ContainsKey(NormalizedKey) ? (bool)Properties.m_ExtraProps[NormalizedKey] : false;
		}
        [System.Runtime.CompilerServices.SpecialName]
        internal void SetNormalized(bool value)
		{
            Properties.m_ExtraProps[NormalizedKey] = value;
		}


		/// <summary>
		/// Always empty. CalculateDataPoints switches the label string of this name on or off
		/// according to the normalization flag.
		/// </summary>
		[FenbeRex.Editable]
		public string NotNormalizedString
		{
			get { return "" ;}
		}

		/// <summary>
		/// Shows the properties dialog modally and disposes of it once it closes.
		/// </summary>
		public override void OnEditProperties()
		{
            FenbeRex.PropertiesDialog Dialog = new FenbeRex.PropertiesDialog(this);
			Dialog.ShowDialog();
			Dialog.Dispose();
		}
        
        /// <summary>
        /// Refreshes the normalization flag from the owner when attached. It then assigns
        /// CurrentValue to itself so the setter pushes the point to both lines and recalculates the
        /// data points; the stored value is unchanged because the getter and setter apply the same
        /// scaling.
        /// </summary>
        public override void OnLayoutChanged()
		{
            if (null != m_Curve && null != Owner)
            {
                SetNormalized(Owner.j());
            }

            if (Enabled)
            {
                CurrentValue = CurrentValue;
            }
			base.OnLayoutChanged();
		}

		/// <summary>
		/// Label drags go to OnLabelMoving. Otherwise the form point, minus StdOffset, is converted
		/// to user units and placed without the vertical-intercept search, so MoveToCoordinates
		/// uses CrosshairIntercept.
		/// </summary>
		public override int OnMoving(PointF pt)
		{
			if(LabelMoving)
			{
				return OnLabelMoving(pt);
			}
			else
			{
				if(null != XAxis && null != YAxis)
				{
					// adjust for std offset
					Size ptOffset = StdOffset;

					float x = XAxis.ToUserPoint(pt.X - ptOffset.Width, PhaseBaseVoltage);
					float y = YAxis.ConvertToUser(pt.Y - ptOffset.Height);

					MoveToCoordinates(x,y, false);
				}
				return nCurrentSize;
			}
		}

        /// <summary>
        /// Converts the user values to form pixels and feeds them through the same path as a mouse
        /// drag. If no drag is in progress, the move handle is started first and Moving is set
        /// before OnMoving runs.
        /// </summary>
        public void MoveToCurrentAndTime(float Current, float Time)
		{
			float x = ((FenbeRex.Axis)XAxis).ToFormPoint(Current, PhaseBaseVoltage) + StdOffset.Width;
			float y = YAxis.ConvertToForm(Time)+ StdOffset.Height;
			PointF NewPoint = new PointF(x,y);

			if (true == Moving)
			{
				OnMoving(NewPoint);
			}
			else
			{
				FenbeRex.SizeHandleControl XSizeHandle = m_SizeHandles[0] ;
				if (XSizeHandle!=null)
				{
					XSizeHandle.StartMove(NewPoint);
					if (false == Moving)
					{
						Moving = true;
					}
					OnMoving(NewPoint);
				}
			}

		}

		/// <summary>
		/// Scales Current into the curve's X space, finds the intercept and sets CurrentValue
		/// directly, without the drag path. It then divides X back by the same scale before
		/// returning. Example: without AutoShift and with a voltage ratio of 3.0, 100 becomes 300
		/// for the lookup, and the returned X is divided by 3 again. The base point is (0,0) when
		/// the filled shape is neither type handled.
		/// </summary>
		public PointF MoveToCurrentNoRecalc(float Current)
		{
			PointF currentCrosshair = new PointF(0,0);
			float crossScale = 1f;

			if (AutoShift)
			{
				// With AutoShift, the scale also includes Graph.AutoShiftArrowAmps() divided by
				// the curve's AutoShiftIf and by 1000, then the voltage ratio.
				crossScale = Graph.AutoShiftArrowAmps() / Curve.AutoShiftIf / 1000f;
				crossScale *= (Curve.GetXAxisVoltage() / 1000f) / Curve.ScalingkV;
				Current = Current * crossScale;
			}
            else if (!(Curve is IntegratedShape))
			{
				crossScale = (Curve.GetXAxisVoltage() / 1000f) / Curve.ScalingkV;
				Current *= crossScale;
			}

			if (Curve.IsFilledShape)
			{
				if (Curve is FenbeRex.TripCurvePair)
				{
					FenbeRex.TripCurvePair dataTrip = Curve as FenbeRex.TripCurvePair;
					currentCrosshair = dataTrip.CrosshairVerticalInterceptOnTheSameCurve2(new PointF(Current,0),CurrentValue);
				}
				else if (Curve is FenbeRex.CompositeGraphElement)
				{
					FenbeRex.CompositeGraphElement motorstarting = Curve as FenbeRex.CompositeGraphElement;
					currentCrosshair = motorstarting.CrosshairVerticalInterceptOnTheSameCurve2(new PointF(Current,CurrentValue.Y),CurrentValue);
				}

			}
			else 
			{
				currentCrosshair = Curve.CrosshairVerticalIntercept2(new PointF(Current,CurrentValue.Y));
			}


			CurrentValue = currentCrosshair;
			Invalidate();

			currentCrosshair.X = currentCrosshair.X / crossScale;

			return currentCrosshair;
		}

		/// <summary>
		/// Scales Current in the same way as MoveToCurrentNoRecalc, finds the intercept, then
		/// replays it as a handle drag in form pixels. The final position therefore comes from
		/// OnMoving and MoveToCoordinates, not from the intercept directly.
		/// </summary>
		public void MoveToCurrent(float Current)
		{
			if (AutoShift)
			{
				float crossScale = Current/Curve.AutoShiftIf/1000f;
				crossScale *= Graph.AutoShiftArrowAmps();
				crossScale *= (Curve.GetXAxisVoltage() / 1000f) / Curve.ScalingkV;
				Current = crossScale;
			}
            else if (!(Curve is IntegratedShape))
			{
				Current *= (Curve.GetXAxisVoltage() / 1000f) / Curve.ScalingkV;
			}

			PointF crosshairPoint = new PointF(0, 0);
			if (Curve.IsFilledShape)
			{
				if (Curve is FenbeRex.TripCurvePair)
				{
					FenbeRex.TripCurvePair dataTrip = Curve as FenbeRex.TripCurvePair;
					crosshairPoint = dataTrip.CrosshairVerticalInterceptOnTheSameCurve2(new PointF(Current,0),CurrentValue);
				}
				else if (Curve is FenbeRex.CompositeGraphElement)
				{
					FenbeRex.CompositeGraphElement motorstarting = Curve as FenbeRex.CompositeGraphElement;
					crosshairPoint = motorstarting.CrosshairVerticalInterceptOnTheSameCurve2(new PointF(Current,CurrentValue.Y),CurrentValue);
				}

			}
			else
			{
				crosshairPoint = Curve.CrosshairVerticalIntercept(new PointF(Current,CurrentValue.Y));
			}
			
			float x = ((FenbeRex.Axis)XAxis).ToFormPoint(crosshairPoint.X, PhaseBaseVoltage) + StdOffset.Width;
			float y = YAxis.ConvertToForm(crosshairPoint.Y)+ StdOffset.Height;
     
			PointF NewPoint = new PointF(x,y);

			if (true == Moving)
			{
				OnMoving(NewPoint);
			}
			else
			{
				FenbeRex.SizeHandleControl XSizeHandle = m_SizeHandles[0] ;
				if (XSizeHandle!=null)
				{
					XSizeHandle.StartMove(NewPoint);
					if (false == Moving)
					{
						Moving = true;
					}
					OnMoving(NewPoint);
				}
			}
		}

		/// <summary>
		/// Keeps the current X and searches for a horizontal intercept at Time, then moves there
		/// through the drag path like MoveToCurrent.
		/// </summary>
		public void MoveToTime(float Time)
		{
			PointF crosshairPoint = new PointF(0, 0);
			if (Curve.IsFilledShape)
			{
				if (Curve is FenbeRex.TripCurvePair)
				{
					FenbeRex.TripCurvePair dataTrip = Curve as FenbeRex.TripCurvePair;
					crosshairPoint = dataTrip.CrosshairHorizontalInterceptOnTheSameCurve(new PointF(CurrentValue.X, Time),CurrentValue);
				}
				else if (Curve is FenbeRex.CompositeGraphElement)
				{
					FenbeRex.CompositeGraphElement motorstarting = Curve as FenbeRex.CompositeGraphElement;
					crosshairPoint = motorstarting.CrosshairHorizontalInterceptOnTheSameCurve(new PointF(CurrentValue.X, Time),CurrentValue);
				}

			}
			else
			{
				crosshairPoint = Curve.CrosshairHorizontalIntercept(new PointF(CurrentValue.X, Time));
			}
			float x = ((FenbeRex.Axis)XAxis).ToFormPoint(crosshairPoint.X, PhaseBaseVoltage) + StdOffset.Width;
			float y = YAxis.ConvertToForm(crosshairPoint.Y)+ StdOffset.Height;

			PointF NewPoint = new PointF(x,y);

			if (true == Moving)
			{
				OnMoving(NewPoint);
			}
			else
			{
				FenbeRex.SizeHandleControl XSizeHandle = m_SizeHandles[0] ;
				if (XSizeHandle!=null)
				{
					XSizeHandle.StartMove(NewPoint);
					if (false == Moving)
					{
						Moving = true;
					}
					OnMoving(NewPoint);
				}
			}
		}



		/// <summary>
		/// Nothing is drawn until the path has more than two points. The handles are drawn only
		/// while the crosshair is selected.
		/// </summary>
		public override void OnPaint(Size ptOffset,Graphics g)
		{
			if( 2 < m_Path.PointCount)
			{
				// never paint highlight for crosshair
				g.DrawPath(LinePen, m_Path);

				// Only draw the thing once.  Otherwise it feels too weird to the user
				if(Selected & !(null==m_SizeHandles))
				{
					foreach(FenbeRex.SizeHandleControl Handle in m_SizeHandles)
					{
						Handle.OnPaint(ptOffset, g);
					}
				}
			}
		}

        /// <summary>
        /// Converts the displayed X with XAxis.ScaleToPixels at the element's PhaseBaseVoltage,
        /// then formats the result.
        /// </summary>
        [FenbeRex.Editable]
		public string PerUnit
		{
			get
			{
				float perUnit = this.XAxis.ScaleToPixels( CurrentValue.X, PhaseBaseVoltage );
		
				return FenbeRex.ValueFormatter.b(perUnit);
			}
		}
        [FenbeRex.Editable]
		public string PerUnitUnit
		{
			get
			{
				return FenbeRex.ResourceText.GetText("pu");
			}
		}


        /// <summary>
        /// Writes the raw point with no normalization scaling, no line update and no recalculation,
        /// unlike the CurrentValue setter.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal void SetCurrentValue(PointF value)
		{
			m_Properties.m_ExtraProps[CurrentValueKey] = value;
		}
        /// <summary>
        /// Returns the raw stored point, not scaled by AutoShiftFactor, or an empty point when the
        /// entry is missing or not a PointF.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal PointF GetCurrentValue()
		{
            object o = m_Properties.m_ExtraProps[CurrentValueKey];
            if (o != null && o is PointF)
            {
                return (PointF)o;
            }
            return PointF.Empty;
		}


		/// <summary>
		/// Follows the attached curve when there is one; assignments are ignored.
		/// </summary>
		public override float RawVoltage
		{
			get 
			{ 
				if (null != m_Curve)
				{
					return m_Curve.RawVoltage;
				}
				return base.RawVoltage;
			}
			set {;}
		} 

        /// <summary>
        /// Always reports 1; assignments are ignored.
        /// </summary>
        [FenbeRex.PropertyFlag]
		public override float ShiftFactor
		{
			get{return 1;}
			set
			{
			}
		}

		public override FenbeRex.PhaseKind PhaseType
		{
			get
			{
				if (null != Curve)
				{
					return Curve.PhaseType;
				}
				return base.PhaseType;
			}
			set
			{
				base.PhaseType = value;
			}
		}
		internal void StartMoving()
		{
			Moving = true;
		}

        [FenbeRex.Editable]
		public string Time
		{
			get
			{
				return FenbeRex.ValueFormatter.e(CurrentValue.Y);
			}
		}
        [FenbeRex.Editable]
		public string TimeUnit
		{
			get
			{
                return FenbeRex.ResourceText.GetText("Seconds");
			}
		}

		/// <summary>
		/// A normalized crosshair shows per-unit and time; otherwise it shows amps and time.
		/// </summary>
		public override string ToolTipText
		{
			get
			{
				if(VarianceNormalized())
				{
					return string.Format(FenbeRex.ResourceText.GetText("pu_sec"), PerUnit, Time);
				}
				else
				{
					return string.Format(FenbeRex.ResourceText.GetText("Amp_sec"), Amps, Time);
				}
			}
		}


  
        /// <summary>
        /// An empty point skips the vertical-intercept search and goes straight to
        /// CrosshairIntercept.
        /// </summary>
        internal void MoveToValue(PointF coor)
		{
			MoveToCoordinates(coor.X, coor.Y, !coor.IsEmpty);
		}

        /// <summary>
        /// Does nothing unless the element sits on a graph with axes. An attached, enabled curve
        /// supplies the point: first from the vertical intercept when requested, otherwise or when
        /// that result is empty from CrosshairIntercept. A free-standing crosshair is clamped to
        /// the axis bounds; when normalized, X is converted to axis scale for the clamp and
        /// converted back afterwards. An attached but disabled curve leaves x and y as given.
        /// </summary>
        internal void MoveToCoordinates(float x, float y, bool adjustCurveSpecific)
        {
            if (this.IsElementOnGraphWithAxes())
            {
                if (null != m_Curve)
                {
                    if (m_Curve.Enabled)
                    {
                        PointF pointOnCurve = PointF.Empty;
                        if (adjustCurveSpecific)
                        {
                            pointOnCurve = m_Curve.CrosshairVerticalIntercept(new PointF(x, y));
                        }

                        // Handles the case of cursor one the far side of a recloser.
                        if (pointOnCurve.IsEmpty)
                        {
                            pointOnCurve = m_Curve.CrosshairIntercept(new PointF(x, y));
                        }

                        x = pointOnCurve.X;
                        y = pointOnCurve.Y;
                    }
                }
                else if (VarianceNormalized())
                {
                    // Calculate return un-normalized values, but return them in normalized range
                    x = this.XAxis.ScaleToPixels(x, PhaseBaseVoltage);
                    x = CMathLib.MakeValueInRange(x, MinimumXValue, MaximumXValue);
                    y = CMathLib.MakeValueInRange(y, MinimumYValue, MaximumYValue);
                    x = this.XAxis.ScaleFromPixels(x, base.PhaseBaseVoltage);
                }
                else
                {
                    x = CMathLib.MakeValueInRange(x, MinimumXValue, MaximumXValue);
                    y = CMathLib.MakeValueInRange(y, MinimumYValue, MaximumYValue);
                }

                PointF newPoint = new PointF(x, y);
                // The crosshair is redrawn and its state rewritten only when the point or the
                // recorded voltage has changed. Invalidate runs before the update so the old area
                // is repainted too.
                if (!CMathLib.FloatEqual(this.CurrentValue, newPoint) || !CMathLib.FloatEqual(this.UnitsVoltage(), base.PhaseBaseVoltage))
                {
                    this.Invalidate();
                    this.CurrentValue = newPoint;
                    this.StoreCurveVoltage(base.PhaseBaseVoltage);
                    this.CalculateDataPoints(this.StdOffset, true);
                }
            }
        }

		/// <summary>
		/// Properties older than 5.5 have 0.8f passed to Properties.b. Label properties get the
		/// same line-set upgrades as ApplyPropertyChanges. bNeedSave is only ever set to true here,
		/// never reset.
		/// </summary>
		internal static void UpgradeLegacyProperties(CGraphElementProperties Properties, ref bool bNeedSave)
		{
			if (null != Properties)
			{
				if (Properties.m_Version < 5.5f)
				{
					Properties.b(0.8f);
					bNeedSave = true;
				}

				if (Properties.m_LabelProperties.m_Version < 5.03039f)
				{
					bNeedSave = bNeedSave | Properties.m_LabelProperties.a(FenbeRex.LabelElement2.LinesWithoutPerUnit(),FenbeRex.LabelElement2.CrosshairLines());
				}
				else if (Properties.m_LabelProperties.m_Version < 5.0304f)
				{
					bNeedSave = bNeedSave | Properties.m_LabelProperties.a(FenbeRex.LabelElement2.LinesWithoutNotNormalized(), FenbeRex.LabelElement2.CrosshairLines());
				}
			}
		}

        /// <summary>
        /// The select path and the handles are rebuilt after the base path, because they are
        /// computed from the new layout.
        /// </summary>
        internal override void UpdatePath(Size ptOffset, bool bDescend)
		{
			base.UpdatePath(ptOffset, bDescend);
			UpdateSelectPath();
			UpdateSizeHandleLocations(ptOffset);
		}

		/// <summary>
		/// The handle is moved to the rounded pixel position of CurrentValue. While a Blocker
		/// exists the update is skipped, and unlike the other blocked paths the blocker is not
		/// marked.
		/// </summary>
		internal override void UpdateSizeHandleLocations(Size ptOffset)
		{
            FenbeRex.ElementBlocker @blockerRef = Blocker;
            if (@blockerRef == null)
            {
                if (null != m_SizeHandles && 0 < m_SizeHandles.Length)
                {
                    m_SizeHandles[0].UpdateLocation(CalculateSizeHandleLocation());
                }
                UpdateSizeHandlesVisible();
            }
        }

		/// <summary>
		/// When a selection set exists, it reports the first selected item cast to Crosshair;
		/// otherwise it reports this crosshair's own amps and time.
		/// </summary>
		internal void GetAmpsAndTime(out string amps, out string time)
		{
			if(null != m_SelectionSizes && 0 < m_SelectionSizes.Length)
			{
                Crosshair item = m_SelectionSizes[0] as Crosshair;
				amps = item.Amps;
				time = item.Time;
			}
			else
			{
				amps = this.Amps;
				time = this.Time;
			}
		}

        /// <summary>
        /// Always returns an empty tab name.
        /// </summary>
        public override  string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return string.Empty;
        }
		#endregion
	}
}
