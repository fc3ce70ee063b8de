/*
 * Defines a graph marker that plots a parent bus duct's full-load amps (FLA). The constructor
 * stores the parent, registers the marker with it, and sets a value provider built on
 * GetParentFla, so the plotted value is read from the parent's FLA rather than from this marker's
 * own m_FLA field. Default properties come from the bus duct's first stored property set, falling
 * back to a shared programmed default. The drag handles pass tick movement to the parent through
 * InitializeSelectionSizes, and ActiveTick records which tick is moving.
 */
using RenvaRex;
using FenbeRex;



namespace LorraTix
{
   // Represents the FLA Marker in a Bus Duct Graph.
   public class CBusDuctFLAMarker : AmpacityMarkerBase
   {
      #region Constructor

      
      
      
      
      
      // Constructor
      public CBusDuctFLAMarker(CGraphElementProperties Properties, CBusDuct Parent)
         :
         base(Properties)
      {
         
         InitializeComponent();
         
         // The parent must be stored before the value provider is set up, since GetParentFla,
         // GetPlotkV and the tick handlers all read it.
         m_ParentElementSpecialHandling = Parent;
         
         ValueProvider = new FloatFactory(GetParentFla);
         Parent.Add(this);
         
         
         // The label is tied to this marker and placed in zone 0; the pen comes from the
         // properties given to the base constructor.
         Label = new OwnerLabel(this);
         Label.ZoneIndex = 0;
         LinePen = m_Properties.Get_Pen();
      
   }      
      
      #endregion
      


      #region Default Properties
            
      internal static CGraphElementProperties GetDefaultMarkerProperties()
         {
         // When the bus duct's defaults hold at least one property set, the first one is used for
         // the marker; otherwise the programmed default is returned.
         CGraphElementProperties defaultProps = CBusDuct.GetDefaultProperties();
         if (0 < defaultProps.Count_CGraphElementProperties())
            {
            return defaultProps.Get_CGraphElementProperties(0);
            }
         return GetProgrammedDefaultProperties();
         }
      
      public static CGraphElementProperties GetProgrammedDefaultProperties()
         {
         // Built once on first call and then shared by every caller, with member visibility and
         // apply-to-new-element both turned off.
         if (s_DefaultProperty == null)
            {
            s_DefaultProperty = new CGraphElementProperties(FlaMarkerName, LocalizedMarkerName, CBusDuct.DefaultColorsTable, OwnerLabel.AutoLocation(),
               OwnerLabel.LayoutMode(), typeof(CBusDuctFLAMarker));
               s_DefaultProperty.SetMemberVisibility(false);
         s_DefaultProperty.SetApplyToNewElement(false);
      }
   
         
         return s_DefaultProperty;
   }

   
   protected static CGraphElementProperties s_DefaultProperty = null;
      #endregion

      #region AmpacityMarkerBase Implementation

      internal override float GetPlotkV(out DBID BusDbid)
         {
         // Plot voltage and bus id are taken from the parent bus duct, so the marker scales with
         // its parent.
         return m_ParentElementSpecialHandling.GetPlotkV(out BusDbid);
         }

      
      
      
      
      
      public override string GetElementName()
         {
         return LocalizedMarkerName;
         }
      
      internal override string GetIndex()
         {
         return LocalizedMarkerName;
         }

      internal override bool IncludeVoltageForAutoScale()
         {
         return true;
         }



      internal override CGraphElement OwnerElement
         {
         set
            {
            base.OwnerElement = value;
            // Handles are rebuilt each time an owner is set, in the order top resize, move, bottom
            // resize; each one starts the matching tick drag.
            m_SizeHandles = new SizeHandleControl[] {
               new VerticalResizeHandle(this, new RefreshRequestHandler (StartMoveTickTop)),
               new MoveHandle(this, new RefreshRequestHandler (StartMoveTick)),
               new VerticalResizeHandle(this, new RefreshRequestHandler (StartMoveTickBottom))};
            }
         }
      
      #endregion

      #region Logic
      
      protected void StartMoveTick()
         {
            // Tick numbers: 1 is top, 2 is middle, 3 is bottom; the parent receives getter, setter
            // and click delegates for the chosen tick.
            ActiveTick = 2;
            m_ParentElementSpecialHandling.InitializeSelectionSizes(this, new GraphElementValueGetter (AmpacityMarkerBase.MiddleTick), new GraphElementValueSetter (AmpacityMarkerBase.MiddleTick), new GraphElementClickHandler (MiddleTick));
         }
      
      
      
      
      protected void StartMoveTickBottom()
         {
         ActiveTick = 3;
         m_ParentElementSpecialHandling.InitializeSelectionSizes(this, new GraphElementValueGetter (AmpacityMarkerBase.BottomTick), new GraphElementValueSetter (AmpacityMarkerBase.BottomTick), new GraphElementClickHandler (BottomTick));
         }
      
      
      
      
      protected void StartMoveTickTop()
         {
         ActiveTick = 1;
         m_ParentElementSpecialHandling.InitializeSelectionSizes(this, new GraphElementValueGetter (AmpacityMarkerBase.TopTick), new GraphElementValueSetter (AmpacityMarkerBase.TopTick), new GraphElementClickHandler (TopTick));
         }
      
      #endregion
      #region Callbacks for window EditOutput
      
      [Editable]
      public string FullLoadAmps
      {
         get
         {
            // The shown text is formatted from the parent's FLA, not from the m_FLA field behind
            // the FLA property.
            return ValueFormatter.ToMultiplierStringLF(this.m_ParentElementSpecialHandling.FLA);
         }
      }
      
      #endregion
      #region Callbacks for window EditInformation
      
      [Editable]
      public float FLA
      {
         get
         {
            return m_FLA;
         }
         set
         {
            // Only the marker's own field is stored; GetParentFla and FullLoadAmps still read the
            // parent's FLA.
            m_FLA = value;
            
         }
      }
      
      [PropertyFlag]
      public override string FDRTag
      {
         get
         {
            // This marker always reports an empty FDR tag.
            return string.Empty;
         }
      }
      
      #endregion

      internal float GetParentFla()
         {
         return m_ParentElementSpecialHandling.FLA;
         }
      
      public override string GetDefaultTabForMismatchedkVWarningMessage()
      {
      
         // Mismatched-kV warnings point the user to the Info edit tab.
         return ResourceText.GetText("LordelinGr_Edit_tab_Info");
      
      }
      
      
      /// <summary>Returns the path for Edit</summary>
      internal override string EditPath
      {
         get
         {
            string tabName = ResourceText.GetText(ResourceText.GetText("LordelinGr_LordelinGr_Protection"));
            // The tab name is inserted into the shared edit-tab XML format string.
            return string.Format(CGraphElement.s_XmlFormatEditTab,tabName);
         }
      }
      
      #region member varibles
      
      protected float m_FLA;
      private CBusDuct m_ParentElementSpecialHandling;
      /// <summary>
      /// The fixed name identifies the programmed property set; the localized name is returned as
      /// element name and index.
      /// </summary>
      internal static readonly string FlaMarkerName = "FLA Marker";
      internal static readonly string LocalizedMarkerName = ResourceText.GetText("LordelinGr_FLA_Marker");
      
      
      
      
      
      
      
      
      
      #endregion
   }
}
