/*
 * Graph marker for a lumped load's locked rotor current: it plots the parent load's LRCAmps and
 * delegates kV lookup to that parent. The constructor wires an above-positioned label, a default
 * line pen and the value provider, then registers with the parent. Top and bottom extents come
 * from the element's extra properties, with Y-axis-relative fallbacks when unset, and setting
 * either recomputes the data points. Three size handles, built when the owner element is assigned,
 * route drag starts to the parent along with the tick being moved.
 */
using RenvaRex;
using System;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using FenbeRex;

namespace LorraTix
{
	public class CLumpedLoadLRCMarker : AmpacityMarkerBase
	{
		internal static readonly string DefaultName = @"LRC Marker";
		internal static readonly string DisplayName = ResourceText.GetText(@"LordelinGr_LRC_Marker");
		protected static CGraphElementProperties s_DefaultProperty = null;
		/// <summary>
		/// Supplies the LRC and FLA values, the plot kV and selection-size handling.
		/// </summary>
		private CLumpedLoad m_Parent;

		#region Constructors

		public CLumpedLoadLRCMarker(CGraphElementProperties Properties, CLumpedLoad Parent) : base(Properties)
		{
			InitializeComponent();
			// Multipliers that TopVal and Bottom use when no explicit extent is stored.
			m_RelativeTop = 2f;
			m_RelativeBottom = 1f;
			m_Parent = Parent;
			Label = new LockedRotorLabel(this);
			Label.ZoneIndex = 2;
			LinePen = m_Properties.ResetDefaultColor();
			// The plotted value comes from the parent's LRCAmps, not from the local m_LRC.
			ValueProvider = new FloatFactory(GetLockedRotorAmps);
			Parent.Add(this);
		}

		#endregion Constructors

		#region	Properties

		[Editable]
		public string FullLoadAmps { get { return ValueFormatter.GetString(m_Parent.FLA); } }

		[Editable]
		public float FLA { get {return m_FLA; } set { m_FLA = value; } }
		protected float m_FLA;
		
		[Editable]
		public float TotalLoad { get { return m_TotalLoad; } set { m_TotalLoad = value; } }
		protected float m_TotalLoad;

		internal override float TopVal
		{
			get
			{
				float val = (float)Properties.m_ExtraProps[AmpacityMarkerBase.kTopRelativeName];
				// An UnknownValue entry means no stored top, so the extent becomes the Y-axis
				// minimum times 2; a minimum of 10 gives a top of 20, while Bottom gives 10.
				if (CMathLib.FloatEqual(UnknownValue, val))
				{
					return GetYAxisMinValue() * m_RelativeTop;
				}
				return val;
			}
			set
			{
				Properties.m_ExtraProps[AmpacityMarkerBase.kTopRelativeName] = value;
				// Stores the new extent and recalculates the data points at once.
				CalculateDataPoints(StdOffset, true);
			}
		}

		internal override float Bottom
		{
			get
			{
				float val = (float)Properties.m_ExtraProps[AmpacityMarkerBase.kBottomRelativeName];
				if (CMathLib.FloatEqual(UnknownValue, val))
				{
					return GetYAxisMinValue() * m_RelativeBottom;
				}
				return val;
			}
			set
			{
				Properties.m_ExtraProps[AmpacityMarkerBase.kBottomRelativeName] = value;
				CalculateDataPoints(StdOffset, true);
			}
		}

		/// <summary>
		/// Disabled whenever TotalLoad is zero or negative, even if the base element is enabled.
		/// </summary>
		public override bool Enabled { get { return (base.Enabled && (m_TotalLoad > 0)); } }

		[PropertyFlag]
		public override string FDRTag{ get{ return string.Empty;} }

		internal static CGraphElementProperties ResolveDefaultProperties()
		{
			CGraphElementProperties p = CLumpedLoad.GetDefaultProperties();
			// Uses the second entry of the lumped load's defaults when there is more than one,
			// otherwise the programmed defaults.
			if (1 < p.Count)
				return p[1];
			return GetProgrammedDefaultProperties();
		}

		public override string GetElementName() { return DisplayName; }

		public static CGraphElementProperties GetProgrammedDefaultProperties()
		{
			// Built once and shared by every instance; the result is marked as having no
			// connection end points and as not available.
			if(s_DefaultProperty == null)
			{
				s_DefaultProperty = new CGraphElementProperties(
					DefaultName,
					DisplayName,
					CLumpedLoad.DefaultColorsTable,
					LockedRotorLabel.AutoLocation(),
					LockedRotorLabel.LayoutMode(),
					typeof(CLumpedLoadLRCMarker));
				s_DefaultProperty.WantsConnectionEndPoints = false;
				s_DefaultProperty.m_Available = false;
			}
			return s_DefaultProperty;
		}

		internal override float GetPlotkV(out DBID BusDbid)
		{ return m_Parent.GetPlotkV(out BusDbid); }

		internal override string GetIndex() { return DisplayName; }

		#region Properties publicly exposed by CLumpedLoad object

		internal float GetLockedRotorAmps() { return m_Parent.LRCAmps; }
		internal override bool IncludeVoltageForAutoScale() { return true; }
		[Editable]
		public float LockedRotorCurrent { get { return m_LRC; } set { m_LRC = value; } }
		protected float m_LRC;

		#endregion

		[PropertyFlag]
		public float LRCAmps { get { return m_Parent.LRCAmps; } }

		internal override CGraphElement OwnerElement
		{
			set
			{
				base.OwnerElement = value;
				// Handle order is top resize, move, bottom resize, matching the ActiveTick values
				// 1, 2 and 3 set by their callbacks; the array is rebuilt on each assignment.
				m_SizeHandles = new SizeHandleControl[]
				{
					new VerticalResizeHandle(this, new RefreshRequestHandler(StartMoveTickTop)),
					new MoveHandle(this, new RefreshRequestHandler(StartMoveTick)),
					new VerticalResizeHandle(this, new RefreshRequestHandler(StartMoveTickBottom))
				};
			}
		}

		/// <summary>
		/// Each StartMove variant records which tick is moving (ActiveTick) before handing the matching get/set
		/// and format callbacks to the parent.
		/// </summary>
		protected void StartMoveTick()
		{
			ActiveTick = 2;
			m_Parent.InitializeSelectionSizes(this, AmpacityMarkerBase.MiddleTick, AmpacityMarkerBase.MiddleTick, new GraphElementClickHandler(MiddleTick));
		}

		protected void StartMoveTickBottom()
		{
			ActiveTick = 3;
			m_Parent.InitializeSelectionSizes(this, AmpacityMarkerBase.BottomTick, AmpacityMarkerBase.BottomTick, new GraphElementClickHandler(BottomTick));
		}

		protected void StartMoveTickTop()
		{
			ActiveTick = 1;
			m_Parent.InitializeSelectionSizes(this, AmpacityMarkerBase.TopTick, AmpacityMarkerBase.TopTick, new GraphElementClickHandler(TopTick));
		}

		public override string GetDefaultTabForMismatchedkVWarningMessage()
		{
			return ResourceText.GetText(@"LordelinGr_Edit_tab_Info");
		}

		internal override string EditPath
		{
			get
			{
				// The edit path opens the nameplate tab, while the mismatched-kV warning defaults
				// to the info tab.
				return String.Format(CGraphElement.s_XmlFormatEditTab, ResourceText.GetText(@"LordelinGr_Edit_tab_Nameplate"));
			}
		}

		#endregion Properties
	}
}
