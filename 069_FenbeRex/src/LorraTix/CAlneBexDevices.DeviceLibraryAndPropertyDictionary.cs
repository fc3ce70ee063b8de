/*
 * Holds the static defaults for the DC bus element type. The first request builds one default
 * properties object with ten solid line colors and two child properties, the allowable and the
 * calculated arc flash points, added in that order. The instance constructor reads those children
 * back as child 0 and child 1. Default lookup checks the global element properties under the
 * unlocalized device name first, and DefaultProperties switches to the properties saved with the
 * graph whenever the graph was loaded with a properties key.
 */
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LorraTix
{
    /// <summary>
    /// Represents a DC bus on the coordination graph together with its arc flash data.
    /// </summary>
    public partial class CDCBus : global::FenbeRex.ElementBase, global::FenbeRex.IArcFlashElement
    {
        #region Static data/ Element Library

        #region DefaultProperty and Related Static data
        /// <summary>
        /// Unlocalized name used as the lookup key for global and graph element properties; the
        /// localized name below is only for display.
        /// </summary>
        internal static readonly string defaultDeviceName = "DC Bus";
        internal static readonly string localizedDeviceName = global::FenbeRex.ResourceText.GetText("LordelinGr_DC_Bus");

        #region submenu items
        /// <summary>
        /// These names are given both to the child properties and to the two arc flash points the
        /// constructor creates.
        /// </summary>
        internal static readonly string allowableEnergyName = global::FenbeRex.ResourceText.GetText("Allowable");
        internal static readonly string calculatedEnergyName = global::FenbeRex.ResourceText.GetText("Calculated");
        #endregion submenu items
        #endregion DefaultProperty and Related Static data



        /// <summary>
        /// Nine equipment types, indexed by the type selection value when EquipmentType is read.
        /// </summary>
        internal static string[] equipmentTypes = new string[] { "Panelboard", "LV Switchgear", "MV Switchgear",
            "Junction Box", "Exposed Conductors", "Battery Rack", "Battery Terminals", "Battery Disconnect", "Overhead Conductor" };

        #region colors
        /// <summary>
        /// Null until the default property is first built; the parent and both arc flash children
        /// then share this one color table.
        /// </summary>
        internal static CGraphElementColorsTableEntry defaultColors = null;
        #endregion
        #endregion Static data
        #region Properties

        #region public
        /// <summary>
        /// Serves as a dynamic default property for each element. It is intialized
        /// as necessary with a static default and then modified during program execution via the preferences menu option.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty=null;
        #endregion public

        /// <summary>Returns the stored default properties for the element type, or the built-in default when none are stored.</summary>
        internal new static CGraphElementProperties AnyChildPresentAndEnabled()
        {
            // A global property stored under the device name wins over the built-in static
            // default.
            CGraphElementProperties _Properties = CGraphProperties.FindGlobalElementProperty(CDCBus.defaultDeviceName);
            if (_Properties != null)
            {
                return _Properties;
            }
         
           
            // s_DefaultProperty is null here until AnyChildPresentAndEnabledFlag has built it.
            return s_DefaultProperty;
        }
        #endregion Properties

        #region methods
        /// <summary>Return a graph element default properties containing the defining characteristics for the element.<p/>
        /// Uses the properties saved with the graph when the graph was loaded from saved properties.</summary>        
        internal override CGraphElementProperties DefaultProperties()
        {
            // Without a graph or a load key, the global or static default is used; otherwise the
            // properties saved for this bus's DBID.
            if (Graph == null || string.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
            {
                return CDCBus.AnyChildPresentAndEnabled();
            }
            return CDCBus.GetSavedProperties(Graph.GetSavedGraphProperties(), this);
        }
       
        
       
        /// <summary>
        /// Returns the element component definition.
        /// </summary>
        /// <returns></returns>        
        static internal new CGraphElementProperties AnyChildPresentAndEnabledFlag()
        {
            // Built only once; later calls return the same object, so changes made to it are seen
            // by every caller.
            if (s_DefaultProperty == null)
            {
                // Ten color entries, all with solid lines of width 1.
                defaultColors = new CGraphElementColorsTableEntry(defaultDeviceName, new CGraphElementColorFillProperty[]{
                new CGraphElementColorFillProperty(Color.Sienna, LORDELINLineStyleEnum.Solid,  1f),
                new CGraphElementColorFillProperty(Color.Blue, LORDELINLineStyleEnum.Solid,1f),
                new CGraphElementColorFillProperty(Color.Black, LORDELINLineStyleEnum.Solid,1f),
                new CGraphElementColorFillProperty(Color.Green, LORDELINLineStyleEnum.Solid,1f),
                new CGraphElementColorFillProperty(Color.DarkGoldenrod, LORDELINLineStyleEnum.Solid,1f),
                new CGraphElementColorFillProperty(Color.Firebrick, LORDELINLineStyleEnum.Solid,1f),
                new CGraphElementColorFillProperty(Color.Turquoise, LORDELINLineStyleEnum.Solid,1f),
                new CGraphElementColorFillProperty(Color.Olive, LORDELINLineStyleEnum.Solid,1f),
                new CGraphElementColorFillProperty(Color.Orange, LORDELINLineStyleEnum.Solid,1f),
                new CGraphElementColorFillProperty(Color.OrangeRed, LORDELINLineStyleEnum.Solid,1f)});
                s_DefaultProperty = new CGraphElementProperties(CDCBus.defaultDeviceName, localizedDeviceName, defaultColors, global::FenbeRex.ArcFlashLabel.LayoutMode(), new string[0], typeof(CDCBus));

                // Both arc flash children use the same color table and label layout as the bus,
                // with category-only formats.
                CGraphElementProperties arcFlashAllowablePointElementproperty = new CGraphElementProperties(allowableEnergyName, allowableEnergyName, defaultColors, global::FenbeRex.ArcFlashLabel.LayoutMode(), global::FenbeRex.ArcFlashLabel.GetCategoryOnlyFormats(), typeof(CArcFlashPoint));
                CGraphElementProperties arcFlashCalculatedPointElementproperty = new CGraphElementProperties(calculatedEnergyName, calculatedEnergyName, defaultColors, global::FenbeRex.ArcFlashLabel.LayoutMode(), global::FenbeRex.ArcFlashLabel.GetCategoryOnlyFormats(), typeof(CArcFlashPoint));
                arcFlashAllowablePointElementproperty.SetDefaultPropertiesToForceAValueOnLibLookup(false);
                arcFlashCalculatedPointElementproperty.SetDefaultPropertiesToForceAValueOnLibLookup(false);

                // Order matters: the allowable child must be added first, because it is read back
                // as child 0 and the calculated one as child 1.
                s_DefaultProperty.setChildProperty (arcFlashAllowablePointElementproperty); 
                s_DefaultProperty.setChildProperty (arcFlashCalculatedPointElementproperty);
            }
            return s_DefaultProperty;
        }
        #endregion methods
    }

}
