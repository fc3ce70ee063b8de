/*
 * Draws a transmission line's ampacity marker, whose displayed value is the owning line's FLA read
 * through a delegate and whose fault type follows the line. The marker adds itself to the line
 * when it is constructed. Once an owner element is set, it gets three handles whose callbacks
 * record the active tick (1 top, 2 middle, 3 bottom) and register matching getters, setters and
 * click handlers with the line. Default properties come from the line's default tree when it has
 * enough entries, otherwise from a lazily built static set. Property sets older than 12.5004 take
 * their label font and position from those defaults.
 */
using System.Collections.Generic;


using LorraTix;
using System.Drawing.Drawing2D;

namespace FenbeRex
{
	public class AmpacityMarker : AmpacityMarkerBase
	{
		/// <summary>
		/// Also used as the name of the marker's child in CTransmissionLine's default property
		/// tree, while GetIndex returns the localized display name instead.
		/// </summary>
		internal static readonly string AmpacityMarkerIndexName = "Ampacity Marker";
		internal static readonly string AmpacityMarkerDeviceName = ResourceText.GetText("LordelinGr_Ampacity_Marker"); // display value
    	protected LorraTix.CTransmissionLine ownerLine;

		/// <summary>
		/// Parent is stored before the value provider is created, and Parent.Add registers this
		/// marker as a child of the line.
		/// </summary>
		public AmpacityMarker(CGraphElementProperties Properties, CTransmissionLine Parent) : base(Properties)
		{
			InitializeComponent();
			ownerLine = Parent;
			Label = new PositionedLabel2(this);
			Label.ZoneIndex = 0;
			LinePen = m_Properties.GetPen();
			// The delegate reads FLA on each call, so the marker tracks later ampacity changes
			// without holding its own copy of the value.
			ValueProvider = new FloatFactory(GetAmpacityValue);
			Parent.Add(this);
		}

        #region FUNCTIONS TO OVERRIDE

        /// <summary>
        /// No per-marker one-line or library data is read; both methods simply report success.
        /// </summary>
        internal override bool ApplyOLElementData(IOneLineHost StarOwner)
        { return true; }
        internal override bool ApplyLibraryData(IOneLineHost StarOwner)
        { return true; }

        internal override void ApplyPropertyChanges()
        {
            // font and position were moved from the base properties to the label properties
            if (m_Properties.m_Version < 12.5004f)
            {
                CGraphElementProperties LabelProps = GetDefaultAmpacityProperties();
                m_Properties.m_LabelProperties.Copy(LabelProps.m_LabelProperties);
            }
            base.ApplyPropertyChanges();
        }

		internal override object Clone()
		{ return null; }

		internal override bool IncludeVoltageForAutoScale()
		{ return false; }

		#endregion FUNCTIONS TO OVERRIDE

		#region PROPERTIES

		/// <summary> Provides xml read access to FLA  to be printed in the title block </summary> 		
		[Editable] // Title Block
		public string Ampacity { get { return ValueFormatter.b(ownerLine.GetFLA() ) ; } }
		/// <summary> Tells phase or ground </summary>
		internal override CoordinationFaultEnum FaultType { get { return ownerLine.FaultType; } }
		internal override string EditPath { get { return string.Format(s_XmlFormatEditTab, "Ampacity"); } }

		#endregion PROPERTIES

		#region STATIC FUNCTIONS

        /// <summary>
        /// Uses the entry from ely(2) on the line's default properties when emb() exceeds 2;
        /// otherwise falls back to the cached default built below.
        /// </summary>
        internal static CGraphElementProperties GetDefaultAmpacityProperties()
        {
            CGraphElementProperties props = CTransmissionLine.LoadDefaultProperties();
            if (2 < props.emb())
                return props.ely(2);
            return BuildDefaultAmpacityProperties();
        }
		public override string GetElementName()
		{ return AmpacityMarkerDeviceName; }

		#endregion STATIC FUNCTIONS

		#region STATIC FIELDS
		internal override string GetIndex()
		{ return AmpacityMarkerDeviceName; }

		internal float GetAmpacityValue() { return ownerLine.GetFLA(); }

		protected static CGraphElementProperties defaultAmpacityProperties = null;

		/// <summary>
		/// Built on the first call and cached for all later calls. It reads
		/// CTransmissionLine.DefaultColorTable, which AnyChildPresentAndEnabledFlag assigns, and it
		/// is hidden from the tree.
		/// </summary>
		public static CGraphElementProperties BuildDefaultAmpacityProperties() 
		{
			if (defaultAmpacityProperties == null) 
			{
				defaultAmpacityProperties = new CGraphElementProperties(AmpacityMarkerIndexName, AmpacityMarkerDeviceName, CTransmissionLine.DefaultColorTable, PropertyFactory.GetAmpacityFormats(), PropertyFactory.GetIdAmpacityHeaders(), typeof (AmpacityMarker));
                defaultAmpacityProperties.SetShowInTree(false);
                defaultAmpacityProperties.SetLabelArrowShown(false); // make maximun label size dimensions unavailable
			}
			return defaultAmpacityProperties;
		}

        #endregion STATIC FIELDS

        #region COMPATIBILITY FUNCTIONS
        /// <summary>
        /// A new set holding the single message is created on every call.
        /// </summary>
        public override HashSet<string> GetMismatchedkVMessages()
        {
            HashSet<string> mismatchedkVMessages = new HashSet<string>();
            mismatchedkVMessages.Add("Ampacity Marker - Trip element reference kV is not the same as plot reference kV.");
            return mismatchedkVMessages;
        }

        public override string GetDefaultTabForMismatchedkVWarningMessage() { return ResourceText.GetText("LordelinGr_Edit_tab_Protection"); }

		/// <summary>
		/// The handles are rebuilt each time an owner is set. Index 0 is a vertical resize using
		/// mode one, 1 is a move using mode two, and 2 is a vertical resize using mode three.
		/// </summary>
		internal override LorraTix.CGraphElement OwnerElement { 
			set {
				base.OwnerElement = value;
				m_SizeHandles = new SizeHandleControl[] {new VerticalResizeHandle(this, new RefreshRequestHandler(SetCurveModeOne)), new MoveHandle(this, new RefreshRequestHandler(SetCurveModeTwo)), new VerticalResizeHandle(this, new RefreshRequestHandler(SetCurveModeThree))};
			}
		}

		/// <summary>
		/// Each mode sets ActiveTick, then passes the matching static getter and setter from
		/// AmpacityMarkerBase plus this instance's click handler to the owning line.
		/// </summary>
		protected void SetCurveModeTwo()
		{
			ActiveTick = 2;
			ownerLine.InitializeSelectionSizes(this, new GraphElementValueGetter(AmpacityMarkerBase.MiddleTick), new GraphElementValueSetter(AmpacityMarkerBase.MiddleTick), new GraphElementClickHandler(this.MiddleTick));
		}

		protected void SetCurveModeThree()
		{
			ActiveTick = 3;
			ownerLine.InitializeSelectionSizes(this, new GraphElementValueGetter(AmpacityMarkerBase.BottomTick), new GraphElementValueSetter(AmpacityMarkerBase.BottomTick), new GraphElementClickHandler(this.BottomTick));
		}

		protected void SetCurveModeOne()
		{
			ActiveTick = 1;
			ownerLine.InitializeSelectionSizes(this, new GraphElementValueGetter(AmpacityMarkerBase.TopTick), new GraphElementValueSetter(AmpacityMarkerBase.TopTick), new GraphElementClickHandler(this.TopTick));
		}

		/// <summary>
		/// Null properties or current versions leave flag untouched. Older ones take font and
		/// position from the defaults and set flag to true; flag is never reset to false.
		/// </summary>
		internal static void UpgradeAmpacityLabelProperties(LorraTix.CGraphElementProperties gelementproperties, ref bool flag)
        {
            // font and position were moved to the label proerty
            if (gelementproperties != null && 12.50040054321289 > gelementproperties.m_Version)
            {
                CGraphElementProperties gelementproperties1 = GetDefaultAmpacityProperties();
                gelementproperties.m_LabelProperties.TakeFontAndPosition(gelementproperties1.m_LabelProperties);
                flag = true;
            }
        }
        #endregion COMPATIBILITY FUNCTIONS
	}
}
