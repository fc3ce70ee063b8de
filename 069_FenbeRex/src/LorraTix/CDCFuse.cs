/*
 * Models a DC fuse with one fault arrow and a rated voltage shown in volts over the stored kV
 * value. Default properties come from saved graph settings, a global lookup by device name, or a
 * programmed set that is built once and cached in a static field. Before properties are applied,
 * plain fuse and fault-arrow element types are retagged to the DC fuse and FaultArrowElement
 * types. UpdateShortCircuitValues reads a project value into TotalAsym3PhasekA, and
 * UpdateShortCircuitCurrent picks system or user-defined values, scales them and passes them
 * through the fault arrow, whose enabled flag decides the final current.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.SqlServerCe;

using RenvaRex;
using BrivoLor;

using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Grouping;

namespace LorraTix
{
   /// <summary>
   /// DC Fuse branch object.
   /// </summary>
   public partial class CDCFuse : LorraTix.CFuse
   {
      #region Static member variables
      /// <summary>
      /// This name is the lookup key for global and graph default properties and is what DeviceName
      /// returns; the display name is the localized one.
      /// </summary>
      internal static readonly string s_DeviceName = "DC Fuse";
      internal static readonly string s_DeviceDisplayName = FenbeRex.ResourceText.GetText("LordelinGr_DC_Fuse");
      /// <summary>
      /// Null until GetProgrammedDefaultProperties first runs; after that it holds the shared
      /// programmed defaults.
      /// </summary>
      internal static CGraphElementProperties s_DefaultProperty = null;
      #endregion
      #region Constructors
      /// <summary>
      /// Constructor
      /// </summary>
      public CDCFuse()
         : this(CGraphProperties.DefaultGraphElementProperty(CDCFuse.s_DeviceName))
      {
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="GraphProps"></param>
      public CDCFuse(CGraphProperties GraphProps)
         : this(GraphProps.GetDefaultGraphElementProperty(CDCFuse.s_DeviceName))
      {
      }
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="Properties"></param>
      public CDCFuse(CGraphElementProperties Properties)
         : base(Properties)
      {
      }
      #endregion
      #region Properties
      /// <summary>
      /// Rated Voltage
      /// </summary>
      [FenbeRex.Editable]
      public float BaseV
      {
         get
         {
            // Example: BasekV of 0.6 reads back as 600.
            return 1000 * BasekV;
         }
         set
         {
            // The volts go into RawVoltage unchanged, while BasekV stores them divided by 1000;
            // setting 600 gives BasekV 0.6.
            RawVoltage = value;
            BasekV = value / 1000.0F;
         }
      }

      #endregion
      #region Virtual methods
      internal override object Clone()
      {
         CGraphElementProperties props = (CGraphElementProperties)this.Properties.Clone();
         props.m_DBID = DefaultDBID;
         CDCFuse cfo = new CDCFuse(props);
         cfo.CopyFrom(this);
         return cfo;
      }

      internal override void ApplyProperties(CGraphElementProperties Props)
      {
         if (Props != null)
         {
            if (Props.m_ElementType == typeof(CFuse))
               Props.m_ElementType = typeof(LorraTix.CDCFuse);

            // Child properties still typed as CFaultArrow are switched to FaultArrowElement, and
            // their label strings are replaced with the ArrowLabel templates and the default fault
            // label values.
            if (Props.m_ChildProps != null)
            {
               foreach (CGraphElementProperties childProps in Props.m_ChildProps)
               {
                  if (childProps.m_ElementType == typeof(CFaultArrow))
                  {
                     childProps.m_ElementType = typeof(FenbeRex.FaultArrowElement);
                     childProps.m_LabelProperties.ReplaceLabelStrings(FenbeRex.ArrowLabel.GetAllTemplates(), FenbeRex.FaultLabelValues.GetDefaultValues());
                  }
               }
            }
         }
         // The base runs after the retagging, so it sees the updated element types.
         base.ApplyProperties(Props);
      }

      /// <summary>
      /// Get the device name
      /// </summary>
      /// <returns>String</returns>
      internal override string DeviceName()
      {
         return s_DeviceName;
      }

      protected override void InitializeFaultArrows()
      {
         // The arrow uses the clearing-relay fault arrow properties at index 0 and is the only
         // entry placed in FaultArrows.
         FaultArrow3PhaseCurve = new FenbeRex.FaultArrowElement(this, m_Properties.ClearingRelayFaultArrowProperties(0), FenbeRex.ResourceText.GetText("P1"), CoordinationFaultEnum.Phase, 0);
         FaultArrows = new CFaultArrow[]{ 
                            FaultArrow3PhaseCurve
                          };
      }
      /// <summary>
      /// Load default properties
      /// </summary>
      /// <returns></returns>
      internal override CGraphElementProperties DefaultProperties()
      {
         // If there is no graph or its load key is empty, the global or programmed defaults are
         // used. Otherwise matching properties are looked up in the graph's saved properties.
         if ((Graph == null) || (string.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey())))
            return GetDefaultProperties();
         return CFuse.FindProperties(Graph.GetSavedGraphProperties(), this);
      }

      internal static CGraphElementProperties GetDefaultProperties()
      {
         // Properties registered globally under s_DeviceName take precedence over the programmed
         // set.
         CGraphElementProperties props = CGraphProperties.FindGlobalElementProperty(s_DeviceName);
         if (props != null)
            return props;

         return GetProgrammedDefaultProperties();
      }

      internal static CGraphElementProperties GetProgrammedDefaultProperties()
      {
         // The set is built once. Later calls return the same cached object, so every caller gets
         // the same instance.
         if (s_DefaultProperty == null)
         {
            // Create the color table
            defaultColorsTableEntry = new CGraphElementColorsTableEntry(s_DeviceName,
                                      new CGraphElementColorFillProperty[] { 
                              new CGraphElementColorFillProperty(Color.Blue, LORDELINLineStyleEnum.Solid, 1, Color.Blue, Color.White, HatchStyle.Percent25),
                              new CGraphElementColorFillProperty(Color.Maroon, LORDELINLineStyleEnum.Solid, 1, Color.Maroon, Color.White, HatchStyle.Percent50),
                              new CGraphElementColorFillProperty(Color.Navy, LORDELINLineStyleEnum.Solid, 1, Color.Navy, Color.White, HatchStyle.Percent30),
                              new CGraphElementColorFillProperty(Color.Black, LORDELINLineStyleEnum.Solid, 1, Color.DarkGray, Color.White, HatchStyle.DarkDownwardDiagonal),
                              new CGraphElementColorFillProperty(Color.Purple, LORDELINLineStyleEnum.Solid, 1, Color.Plum, Color.White, HatchStyle.Percent50),
                              new CGraphElementColorFillProperty(Color.Navy, LORDELINLineStyleEnum.Solid, 1, Color.Navy, Color.LightYellow, HatchStyle.LightVertical),
                              new CGraphElementColorFillProperty(Color.Black, LORDELINLineStyleEnum.Solid, 1, Color.DarkRed, Color.White, HatchStyle.ForwardDiagonal),
                              new CGraphElementColorFillProperty(Color.Green, LORDELINLineStyleEnum.Solid, 1, Color.Green, Color.White, HatchStyle.Percent25),
                              new CGraphElementColorFillProperty(Color.DarkOliveGreen, LORDELINLineStyleEnum.Solid, 1, Color.DarkOliveGreen, Color.White, HatchStyle.Percent50),
                              new CGraphElementColorFillProperty(Color.Maroon, LORDELINLineStyleEnum.Solid, 1, Color.White, Color.IndianRed, HatchStyle.LargeConfetti),
                              } );
            // The element type is plain CFuse, which ApplyProperties later retags to CDCFuse; the
            // label layout comes from FuseLabel.LayoutMode.
            s_DefaultProperty = new CGraphElementProperties(s_DeviceName, s_DeviceDisplayName, defaultColorsTableEntry, FenbeRex.FuseLabel.LayoutMode(), typeof(LorraTix.CFuse));
            s_DefaultProperty.SetInitialized(false);
            // Label and short-circuit text are set on a clone of FaultArrowElement's default
            // properties, and that clone becomes the clearing-relay fault arrow.
            CGraphElementProperties startArrow = FenbeRex.FaultArrowElement.GetDefaultProperties().Clone() as CGraphElementProperties;
            startArrow.SetInitialized(false);
            startArrow.SetLabel((object)"Fault Arrow");
            startArrow.SetShortCircuitLabel(FenbeRex.ResourceText.GetText("Fault"));
            s_DefaultProperty.SetClearingRelayFaultArrowProperties(startArrow);
         }
         return s_DefaultProperty;

      }

      internal static void UpdateDefaultProperty(CGraphElementProperties Props, ref bool Changed)
      {
         // Only properties whose m_Version is below 12.502 are migrated, so 12.5 migrates while
         // 12.502 is skipped. Changed is handed to the migration to report edits.
         if ((Props != null) && (12.502f > Props.m_Version))
         {
            CGraphElementProperties fltArrow = Props.ClearingRelayFaultArrowProperties(0);
            FenbeRex.FaultArrowElement.MigrateLegacyArrowFlags(fltArrow, ref Changed);
         }
      }

      internal override void UpdateShortCircuitValues()
      {
         // Temporary elements keep their current TotalAsym3PhasekA. Other elements read the
         // TotalFaultkA project value for this DBID.
         if (!Temporary)
         {
            TotalAsym3PhasekA = GetProjectValue(this.DBID, "TotalFaultkA", -1);
         }

      }
      /// <summary>
      /// Update short circuit current
      /// </summary>
      protected override void UpdateShortCircuitCurrent()
      {
         float sc = 0, prefaultCurrent = 0;
         // System-calculated mode takes the stored short-circuit current and
         // TotalAsym3PhasekAValue. User-defined mode derives both values from UDPhasekAValue.
         if (SystemCalculated)
         {
            sc = getValue(ShortCircuitCurrent);
            prefaultCurrent = TotalAsym3PhasekAValue;
         }
         else
         {
            sc = getValue(UDPhasekAValue);
            prefaultCurrent = UDPhasekAValue;
         }
         // Both values are multiplied by 1000, so 2.5 becomes 2500.
         sc *= 1000;
         prefaultCurrent *= 1000;

         UpdateClippingVoltages();

         // The arrow receives the scaled prefault current. ShortCircuitCurrent then becomes the
         // arrow's short-circuit current when the arrow is enabled, and 0 when it is not.
         if (FaultArrows.Length > 0)
         {
            FaultArrow3PhaseCurve.CurrentValue = prefaultCurrent;
            sc = 0;
            if (FaultArrow3PhaseCurve.m_Enabled)
               sc = FaultArrow3PhaseCurve.ShortCircuitCurrent;

            ShortCircuitCurrent = sc;
         }
      }

      #endregion
      #region methods
      /// <summary>
      /// Set Phase Group
      /// </summary>
      /// <param name="OwnerCallBack"></param>
      public override void SetPhaseGroup(FenbeRex.IOneLineHost OwnerCallBack)
      {

         // Returns without change if either arrow is missing; otherwise the fault ids of both
         // arrows are cleared.
         if ((FaultArrow3PhaseCurve == null) || (FaultArrow3PhaseMinCurve == null))
         {
            return;
         }

         FaultArrow3PhaseCurve.SetFaultId(string.Empty);
         FaultArrow3PhaseMinCurve.SetFaultId(string.Empty);
         return;

      }
      #endregion
      #region Properties
      [FenbeRex.Editable]
      public override string FaultCalculationType
      {
         get
         {
            // The text follows SystemCalculated and comes from localized resources.
            if (SystemCalculated)
               return FenbeRex.ResourceText.GetText("LordelinGr_Calc");
            else
               return FenbeRex.ResourceText.GetText("LordelinGr_UD");
         }
      }
      #endregion
   }
}
