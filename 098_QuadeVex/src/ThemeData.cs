/*
 * Holds one drawing theme and lets XmlSerializer read and write it through the attributed
 * properties. The theme has a color table addressed by color index, grid settings, a kV color
 * table, a 999-entry area color table, background-color flags, and grounding, GIS, OLV,
 * service-state, annotation and result-formatting data. The constructors build the color table and
 * then call FillByDefault. Validate repairs a loaded theme by splicing missing color indices in
 * from the shared default theme and by creating absent sub-objects. GetDefault builds that default
 * once into a static field, from ThemeManager.LoadDefaultTheme or else from a built-in 165-color
 * table. The ResultParameter accessors map a unit number to one ResultPrecision of a result
 * category and use fixed values when the number is out of range.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Color = System.Drawing.Color;
using System.Security.Permissions;
using QuadeVex;

namespace QuadeVex
{
    /// <summary>
    /// Summary description for ThemeData
    /// </summary>
    ///
    public class ThemeData
    {
        /// <summary>
        /// Exclusive lower bound for a kV entry: ValidatekVs keeps a value only if it is greater
        /// than this, so 0.0 is dropped and the smallest default, 0.13, is kept.
        /// </summary>
        public const float LowestkV = 0.0005F;
        /// <summary>
        /// Exclusive upper bound: a value must be below it, so the default top entry 9999 survives
        /// while 10000 is dropped.
        /// </summary>
        public const float HighestkV = 9999.005F;

        /// <summary>
        /// Theme colors. Validate expects 165 entries whose array positions match their color
        /// index, and ShowAsBGColor reads them by casting a ThemeColorIndexEnum value to an array
        /// position.
        /// </summary>
        protected ThemeBaseColor[] m_Colors;
        protected int m_GridSize;
        protected PenStyles m_GridStyle;
        /// <summary>
        /// Selected coloring mode; GetEnergizedType turns it into a fixed 0–6 code, and the
        /// Add...ToThemeData methods overwrite it whenever they replace a table.
        /// </summary>
        protected Energized_Type m_EnergizedType;
        /// <summary>
        /// kV table. After AddkVColorsToThemeData it holds only entries strictly between LowestkV
        /// and HighestkV, but the kVColors setter stores whatever array it is given.
        /// </summary>
        protected kVValue[] m_kVColors;
        /// <summary>
        /// Per-element background-color flags; when this is null or lacks an element, ShowAsBGColor
        /// falls back to comparing colors.
        /// </summary>
        protected ShowAsBGColorItem[] m_ShowAsBGColorItems;
        /// <summary>
        /// Area color table, normally Max_AreaColorAllowed (999) long. Slot i belongs to bus area
        /// number i + 1 (see GetCurrentProjectBusAreaData), and GetAreaBasedColorAtIndex answers
        /// black unless the length is exactly 999.
        /// </summary>
        protected AreaBasedColorEntry[] m_AreaBasedColor;
        /// <summary>
        /// Held by reference: Clone hands this same instance to the copy, so both themes then see
        /// each other's grounding changes.
        /// </summary>
        protected GroundingSystem m_GroundingSystem;
        /// <summary>
        /// Also shared with clones by reference. Nearly every result accessor below dereferences it
        /// without a null check, so Validate or GetDefault must have created it first.
        /// </summary>
        protected ResultParameter m_ResultParameter;
        /// <summary>
        /// GIS data; assigning it through the ThemeGIS property links it back to this theme via
        /// InitWithParentTheme.
        /// </summary>
        protected BELMEREXThemeData m_themeGIS;
        /// <summary>
        /// Layer, symbol, service-state and annotation lists. FillByDefault replaces all four with
        /// fresh defaults on every call, while Validate defaults them only when null.
        /// </summary>
        protected OLVLayerList m_OLVLayers;
        protected OLVSymbolList m_OLVSymbols;
        protected ServiceStateList m_ServiceStates;
        protected AnnotationList m_Annotations;

        protected string m_Name = string.Empty;
        /// <summary>
        /// Starts at 80, so a theme read from a file without a ZoomTransparency attribute keeps 80.
        /// </summary>
        protected int m_ZoomTransparency = 80;

        /// <summary>
        /// Default theme shared by every instance. GetDefault fills it on first use, and Validate
        /// copies missing colors from it.
        /// </summary>
        private static ThemeData s_DefaultTheme = null;
        /// <summary>
        /// Length of the built-in kV table; GetDefaultkVColors allocates and fills exactly this
        /// many entries.
        /// </summary>
        private static int Max_DefaultkVsEntry = 13; // defaults to 13, for those reading existing Dlink themefiles.
        private static int Max_kVsEntryAllowed = 24;
        /// <summary>
        /// Size of every area color table built here, and the only table length
        /// GetAreaBasedColorAtIndex accepts.
        /// </summary>
        private static int Max_AreaColorAllowed = 999;

        /// <summary>
        /// Leaves every table and sub-object null so that XmlSerializer, which needs a public
        /// parameterless constructor, can fill the properties. Anything the file does not supply
        /// stays null until Validate or FillByDefault runs.
        /// </summary>
        public ThemeData()
        {
            // These constructors are meant to be used in serialization.
        }

        /// <summary>
        /// Builds the color table from parallel color and style arrays: positions that have a style
        /// become pens, the rest become plain colors, and the grid size is stored as given. With
        /// the built-in 165 colors and 29 styles, indices 0–28 become pens and 29–164 plain colors.
        /// FillByDefault then adds the default sub-data.
        /// </summary>
        public ThemeData(string _Name, Color[] _Colors, PenStyles[] _Styles, int _GridSize)
        {
            // Init the name.
            m_Name = _Name;

            // Init the grid size.
            m_GridSize = _GridSize;

            // Init the color array.
            m_Colors = new ThemeBaseColor[_Colors.Length];
            // The loop stops at the shorter of the two arrays, so styles beyond the number of
            // colors are ignored.
            for (int nIndex = 0; (nIndex < _Styles.Length) && (nIndex < _Colors.Length); ++nIndex)
            {
                // If it's a recognized color, make it a theme named color pen.
                if (_Colors[nIndex].IsKnownColor)
                {
                    // Named colors such as Color.Black keep their known-color identity. The array
                    // position doubles as the pen enum value, so the order of _Colors is the order
                    // of ThemePenIndexEnum.
                    m_Colors[nIndex] = new ThemeNamedColorPen((ThemePenIndexEnum)nIndex, _Colors[nIndex], _Styles[nIndex]);
                }
                    // If it's not a recognized color, make it a theme color pen.
                else
                {
                    // A color built with Color.FromArgb is never a known color, even when its
                    // channels equal a named one, so it takes the plain ARGB pen type here.
                    m_Colors[nIndex] = new ThemeColorPen((ThemePenIndexEnum)nIndex, _Colors[nIndex], _Styles[nIndex]);
                }
            }

            // If there are still more colors to process, process them.
            for (int nIndex = _Styles.Length; nIndex < _Colors.Length; ++nIndex)
            {
                // If it's a recognized color, make it a theme named color.
                if (_Colors[nIndex].IsKnownColor)
                {
                    // From the first index without a style, entries carry no pen style and are
                    // keyed by ThemeColorIndexEnum instead of the pen enum. If there are at least
                    // as many styles as colors, this loop runs zero times.
                    m_Colors[nIndex] = new ThemeNamedColor((ThemeColorIndexEnum)nIndex, _Colors[nIndex]);
                }
                    // If it's not a recognized color, make it a theme color.
                else
                {
                    // In the built-in table, the FromArgb(192, 0, 0) entries at 49 and 50 and the
                    // FromArgb(208, 208, 208) entry at 66 land here.
                    m_Colors[nIndex] = new ThemeColor((ThemeColorIndexEnum)nIndex, _Colors[nIndex]);
                }
            }
            // To make them equal in size.
            this.FillByDefault();
        }

        /// <summary>
        /// Copies an existing ThemeBaseColor table by cloning each entry, then runs FillByDefault
        /// so the new theme gets default kV, area, flag, GIS and list data. Clone uses this
        /// constructor to start its copy.
        /// </summary>
        public ThemeData(string _Name, ThemeBaseColor[] _Colors, int _GridSize)
        {
            // Init the name.
            m_Name = _Name;

            // Init the grid size.
            m_GridSize = _GridSize;

            // Init the colors.
            m_Colors = new ThemeBaseColor[_Colors.Length];
            for (int nIndex = 0; nIndex < _Colors.Length; ++nIndex)
            {
                // Each slot holds the object returned by that entry's Clone, not the entry itself.
                // A Clone result that is not a ThemeBaseColor becomes null through the as cast,
                // and a null input entry throws here.
                m_Colors[nIndex] = _Colors[nIndex].Clone() as ThemeBaseColor;
            }

            // To make them equal in size.
            this.FillByDefault();

        }
        /// <summary>
        /// To make the KV color array to the same size as AreaColor Array Length.
        /// </summary>
        internal void FillByDefault()
        {
            // Only a missing kV table is replaced, so a table set earlier survives this call.
            if (m_kVColors == null)
            {
                // GetDefaultkVColors returns its own 13-entry array, which replaces this
                // allocation on the next line.
                m_kVColors = new kVValue[Max_DefaultkVsEntry] ;
                m_kVColors = GetDefaultkVColors();

            }
            // Creates five flags, all off, one for each ShowAsBGColorElements value used in
            // DefaultShowAsBGColorItems.
            if (m_ShowAsBGColorItems == null)
            {
                this.DefaultShowAsBGColorItems();
            }
            // Creates 999 unused entries with cycling colors; an existing table, such as one
            // written by AddAreaColorsToThemeData, is kept.
            if (m_AreaBasedColor == null)
            {
                this.DefaultAreaColors();
            }
            // Unlike the tables above, the GIS data and the four lists below are rebuilt on every
            // call, dropping earlier values. Callers that need to keep them must assign them after
            // FillByDefault runs, as Clone does.
            this.DefaultGISThemeData();
            this.DefaultOLVLayers();
            this.DefaultOLVSymbols();
            this.DefaultServiceStates();
            this.DefaultAnnotations();
        }

/// <summary>
/// Replaces the kV table with the given entries, then drops any whose value lies outside the open
/// range (LowestkV, HighestkV). A null array installs the 13 defaults instead. The energized type
/// is stored in both branches.
/// </summary>
public void AddkVColorsToThemeData(kVValue[] _Colors, Energized_Type _EnergizedType)
{
    // A non-null but empty array stays empty: ValidatekVs returns early for length 0, and only
    // CreateDefaultkVColors turns an empty table into defaults.
    if (_Colors != null)
    {
        // Init the energized type.
        m_EnergizedType = _EnergizedType;

        // Init the kV color array.
        m_kVColors = new kVValue[_Colors.Length];
        for (int nIndex = 0; nIndex < _Colors.Length; ++nIndex)
        {
            // Copies the entry references. For a non-empty input, ValidatekVs then rebuilds the
            // array from new kVValue objects, so the final table does not share entries with the
            // caller's array.
            m_kVColors[nIndex] = _Colors[nIndex];
        }

        // Validate that all kV are valid
        ValidatekVs();        

    }
    else
    {
        // Init the energized type.
        m_EnergizedType = _EnergizedType;

        // Init the kV color array.
        m_kVColors = new kVValue[Max_DefaultkVsEntry];
        // A null input means the default table: the 13 built-in kV entries.
        m_kVColors = GetDefaultkVColors();
    }

}
        // A kV Color table item can take any value.
        // If any kV number is out of range (~LowestkV, < HighestkV), it's a blank entry.  It's not valid.
        /// <summary>
        /// Checks that the kV values are within rage. Any kV not within the range is set to be a blank entry.
        /// </summary>
        private void ValidatekVs()
        {
            // With no table, or an empty one, there is nothing to filter, and the table is left as
            // it is.
            if (this.m_kVColors == null)
                return;
            int maxLength = this.m_kVColors.Length;

            if (maxLength <= 0)
                return;
            int nValidCount = 0;
            // Scratch array sized for the case where every entry is valid; slots past the last
            // survivor stay null.
            kVValue[] tempkVValue = new kVValue[maxLength];
            foreach (kVValue value in this.m_kVColors)
            {            
                // Both bounds are exclusive. For example, {0.0, 13.8, 10000} keeps only 13.8,
                // because 0.0 is not above 0.0005 and 10000 is not below 9999.005. A null entry in
                // the table throws here.
                if (value.Value > LowestkV && value.Value < HighestkV)
                {
                    // Each survivor is copied field by field (value, color name, line thickness,
                    // active flag), so the result never aliases the input entries.
                    tempkVValue[nValidCount] = new kVValue(value.Value, value.kVColor, value.LineThickness, value.Active);
                    nValidCount++;
                }
            }

            // Future enhancement note:
            // In the optimal case, it is better not allocate new arrays. New kV entries cannot be added to this list.
            // Consider a loop that sets all the invalid kvValues to a blank entry.
            if ((nValidCount >= 0) || (nValidCount <= maxLength))
            {
                // When every entry was rejected, the table falls back to the 13 defaults instead
                // of staying empty.
                if (nValidCount == 0)
                {
                    this.m_kVColors = new kVValue[Max_DefaultkVsEntry];
                    this.m_kVColors = GetDefaultkVColors();
                    return;
                }
            }

            int i = 0;
            // The final table is sized to the number of survivors and keeps their original order.
            this.m_kVColors = new kVValue[nValidCount];
            foreach (kVValue value in tempkVValue)
            {
                // Skips the null tail of the scratch array. In the example above, only index 0 is
                // non-null, so the result has length 1.
                if (value != null)
                {
                    this.m_kVColors[i] = new kVValue(value.Value, value.kVColor, value.LineThickness, value.Active);
                    i++;
                }
            }

        }

        /// <summary>
        /// Creates the default flags with every element off, in the order PT, Meters, Relays,
        /// GroundingElements, GroundSwitch. ShowAsBGColorItem finds items by their Element, so
        /// lookups do not depend on this order.
        /// </summary>
        private void DefaultShowAsBGColorItems()
        {
            m_ShowAsBGColorItems = new ShowAsBGColorItem[5];
            ShowAsBGColorItem item = new ShowAsBGColorItem(ShowAsBGColorElements.PT, false) ;
            m_ShowAsBGColorItems[0] = item;
            item = new ShowAsBGColorItem(ShowAsBGColorElements.Meters, false);
            m_ShowAsBGColorItems[1] = item;
            item = new ShowAsBGColorItem(ShowAsBGColorElements.Relays, false);
            m_ShowAsBGColorItems[2] = item;
            item = new ShowAsBGColorItem(ShowAsBGColorElements.GroundingElements, false);
            m_ShowAsBGColorItems[3] = item;
            item = new ShowAsBGColorItem(ShowAsBGColorElements.GroundSwitch, false);
            m_ShowAsBGColorItems[4] = item;
        }

        /// <summary>
        /// Sets the energized type, then writes the given entries into the existing area table slot
        /// by slot from index 0. Slots beyond the input keep their previous contents, and a null
        /// input resets the whole table to defaults. An input longer than the table (999 by
        /// default) throws IndexOutOfRangeException at the first extra slot.
        /// </summary>
        public void AddAreaColorsToThemeData(AreaBasedColorEntry[] _Colors, Energized_Type _EnergizedType)
        {
            // Init the energized type.
            m_EnergizedType = _EnergizedType;
            if (_Colors != null)
            {
                // Creates the 999-entry default table first when none exists, so the copy has
                // slots to write into.
                if (m_AreaBasedColor == null)
                {
                    this.DefaultAreaColors();
                }
                // Init the kV color array.
                for (int nIndex = 0; nIndex < _Colors.Length; ++nIndex)
                {
                    // Overwrites slot nIndex with input entry nIndex; this method never changes
                    // the table's length.
                    m_AreaBasedColor[nIndex] = _Colors[nIndex];
                }
            }
            else
            {
                // Even an existing, edited table is replaced with the defaults when no entries are
                // given.
                DefaultAreaColors();

            }

        }

        /// <summary>
        /// Stores the given object itself. No copy is made, and null is accepted; Validate later
        /// replaces null with a new GroundingSystem.
        /// </summary>
        public void AddGroundSystemDataToThemeData(GroundingSystem groundingSystem)
        {
            m_GroundingSystem = groundingSystem;
        }

#region ResultParameter

        /// <summary>
        /// Stores the reference as it is, like the grounding setter. The result accessors below
        /// dereference it without a null check.
        /// </summary>
        public void AddResultParameterToThemeData(ResultParameter resultParameter)
        {
            m_ResultParameter = resultParameter;
        }

#endregion // ResultParameter

        /// <summary>
        /// Builds a copy of the theme. The constructor clones the colors, kV entries are re-created
        /// and validated, background flags are copied with their copy constructor, and the four
        /// lists with their list constructors. Grounding and result parameter objects are shared by
        /// reference. Missing kV, area, grounding and result data are first filled in on the source
        /// itself, so calling Clone can change the original.
        /// </summary>
        internal virtual object Clone()
        {
            // This constructor also runs FillByDefault on the copy, giving it default kV, area,
            // flag, GIS and list data that the steps below overwrite.
            ThemeData cloned = new ThemeData(m_Name, this.m_Colors, this.m_GridSize);
            cloned.GridStyle = this.GridStyle;
            cloned.ZoomTransparency = this.ZoomTransparency;
            // Fills in the source's own kV table when it is missing, so both themes end up with
            // the defaults.
            if (m_kVColors == null)
            {
                m_kVColors = new kVValue[Max_DefaultkVsEntry];
                m_kVColors = GetDefaultkVColors();

            }
            // The kV entries go through validation, so any source value outside (LowestkV,
            // HighestkV) is left out of the copy, and a source table with no valid entry yields
            // the defaults.
            cloned.AddkVColorsToThemeData(m_kVColors, m_EnergizedType);

            // show as bg color
            if (ShowAsBGColorItems == null)
            {
                // Sets null on the copy, overriding the default flags FillByDefault created;
                // ShowAsBGColor then uses the color comparison for both themes.
                cloned.ShowAsBGColorItems = null;
            }
            else
            {
                // A fresh array of copies made by the ShowAsBGColorItem copy constructor, with the
                // same length and order as the source.
                cloned.ShowAsBGColorItems = new ShowAsBGColorItem[ShowAsBGColorItems.Length];
                for (int i = 0; i < ShowAsBGColorItems.Length; i++)
                {
                    ShowAsBGColorItem item = new ShowAsBGColorItem(ShowAsBGColorItems[i]);
                    cloned.ShowAsBGColorItems[i] = item;
                }

            }
            if (m_AreaBasedColor == null)
            {
                // As with kV, a missing area table is created on the source before it is copied.
                this.DefaultAreaColors();
            }
            // Writes the source's entries over the copy's default 999-entry table and sets the
            // energized type again to the same value.
            cloned.AddAreaColorsToThemeData(m_AreaBasedColor, m_EnergizedType);
            if (m_GroundingSystem == null)
            {
                // A missing grounding object is created on the source and then handed to the copy,
                // so both themes refer to one instance.
                m_GroundingSystem = new GroundingSystem();
            }
            cloned.AddGroundSystemDataToThemeData(this.m_GroundingSystem);
            if (m_ResultParameter == null)
            {
                // The same holds for the result parameter: it is created on the source if missing,
                // and both themes then share that one object.
                m_ResultParameter = new ResultParameter();
            }
            cloned.AddResultParameterToThemeData(this.m_ResultParameter);

            // ThemeGIS.Clone receives the new theme. The ThemeGIS setter then links the result to
            // it through InitWithParentTheme, replacing the default GIS data that FillByDefault
            // created.
            cloned.ThemeGIS = ThemeGIS.Clone(cloned);

            // Each list is rebuilt from the source through its copy constructor, replacing the
            // defaults created by the constructor.
            cloned.OLVLayers = new OLVLayerList(this.OLVLayers);
            cloned.OLVSymbols = new OLVSymbolList(this.OLVSymbols);
            cloned.ServiceStates = new ServiceStateList(this.ServiceStates);
            cloned.Annotations = new AnnotationList(this.Annotations);
            // Returned as object; callers cast it back to ThemeData.
            return cloned;
        }

        /// <summary>
        /// Returns the shared default theme, creating it on first use. A theme from
        /// ThemeManager.LoadDefaultTheme is preferred and validated. Only when that gives null is
        /// the built-in theme assembled below. Later calls return the cached instance without
        /// loading again.
        /// </summary>
        internal static ThemeData GetDefault() // NOTE: This function is used by the r/w class library.  Do not modify.
        {
            if (s_DefaultTheme == null)
            {
                // The field is assigned before Validate runs, so the null check inside Validate
                // sees this loaded theme as the default.
                s_DefaultTheme = ThemeManager.LoadDefaultTheme();
                if (s_DefaultTheme != null)
                { s_DefaultTheme.Validate(); }
            }

            // Built-in fallback with 165 colors, numbered 0–164 in the inline markers, which
            // matches the length Validate checks for.
            if (s_DefaultTheme == null)
            {
                // NOTE: If there are ever any color arrays returned from here with
                //       a length of less than 165, the Init method of ThemeData.cs
                //       will need to be updated.
                Color[] DefaultColors = {
                                               /*0*/Color.Black,/*1*/Color.Teal,/*2*/Color.Lime,/*3*/Color.Black,/*4*/Color.Black,/*5*/Color.Teal,/*6*/Color.Teal,/*7*/Color.Teal,/*8*/Color.Teal,/*9*/Color.Teal,/*10*/Color.Teal,
                                               /*11*/Color.Lime,/*12*/Color.Lime,/*13*/Color.Lime,/*14*/Color.Lime,/*15*/Color.Lime,/*16*/Color.Lime,/*17*/Color.Teal,/*18*/Color.Teal,/*19*/Color.Teal,/*20*/Color.Teal,/*21*/Color.Lime,
                                               /*22*/Color.Green,/*23*/Color.Black,/*24*/Color.Black,/*25*/Color.Black,/*26*/Color.Teal,/*27*/Color.Teal,/*28*/Color.Teal,/*29*/Color.Black,/*30*/Color.Black,
                                               /*31*/Color.LightGray,/*32*/Color.Blue,/*33*/Color.Black,/*34*/Color.Blue,/*35*/Color.Fuchsia,/*36*/Color.Silver,/*37*/Color.Silver,/*38*/Color.Silver,/*39*/Color.Black,
                                               /*40*/Color.Black,/*41*/Color.Black,/*42*/Color.Orange,/*43*/Color.Magenta,/*44*/Color.Cyan,/*45*/Color.Lime,/*46*/Color.Red,/*47*/Color.Red,/*48*/Color.Red,/*49*/Color.FromArgb(192, 0, 0),
                                               /*50*/Color.FromArgb(192, 0, 0),/*51*/Color.Blue,/*52*/Color.Green,/*53*/Color.Maroon,/*54*/Color.Navy,/*55*/Color.Red,/*56*/Color.Magenta,/*57*/Color.Lime,
                                               /*58*/Color.Red,/*59*/Color.Magenta,/*60*/Color.Blue,/*61*/Color.Black,/*62*/Color.Blue,/*63*/Color.Magenta,/*64*/Color.Blue,/*65*/Color.Blue,
                                               /*66*/Color.FromArgb(208, 208, 208),/*67*/Color.White,/*68*/Color.DarkRed,/*69*/Color.Black,/*70*/Color.Black,/*71*/Color.Red,
                                               /*72*/Color.RosyBrown,/*73*/ Color.Maroon,/*74*/ Color.Magenta,/*75*/ Color.Purple,/*76*/ Color.Silver,/*77*/ Color.Aqua,/*78*/ Color.Green,
                                               /*79*/ Color.Olive,/*80*/ Color.DarkRed,/*81*/ Color.Lime,/*82*/ Color.Silver,/*83*/ Color.Silver,/*84*/ Color.Silver,/*85*/ Color.Silver,
                                               /*86*/ Color.Black,/*87*/ Color.Silver,/*88*/ Color.Silver,/*89*/ Color.Silver,/*90*/ Color.Red,/*91*/ Color.Silver,/*92*/ Color.Silver,
                                               /*93*/ Color.Black,/*94*/ Color.Black,/*95*/ Color.Silver,/*96*/ Color.Silver,/*97*/ Color.Silver,/*98*/ Color.Black,/*99*/ Color.Silver,
                                               /*100*/ Color.Silver,/*101*/ Color.Silver,/*102*/ Color.Blue,/*103*/ Color.Silver,/*104*/ Color.Silver,/*105*/ Color.Silver,/*106*/ Color.Red,
                                               /*107*/ Color.Silver,/*108*/ Color.Silver,/*109*/ Color.Black,/*110*/ Color.Black,/*111*/ Color.Silver,/*112*/ Color.Silver,/*113*/ Color.Silver,
                                               /*114*/ Color.Blue,/*115*/ Color.Silver,/*116*/ Color.Silver,/*117*/ Color.Silver,/*118*/ Color.Lime,/*119*/ Color.Silver,/*120*/ Color.Silver,
                                               /*121*/ Color.Silver,/*122*/ Color.Red,/*123*/ Color.Silver,/*124*/ Color.Silver,/*125*/ Color.Black,/*126*/ Color.Black,/*127*/ Color.Silver,
                                               /*128*/ Color.Silver,/*129*/ Color.Silver,/*130*/ Color.Lime,/*131*/ Color.Silver,/*132*/ Color.Silver,/*133*/ Color.Silver,/*134*/ Color.Gray,
                                               /*135*/ Color.Silver,/*136*/ Color.Silver,/*137*/ Color.Silver,/*138*/ Color.Blue,/*139*/ Color.Silver,/*140*/ Color.Silver,/*141*/ Color.Silver,
                                               /*142*/ Color.Red,/*143*/ Color.Silver,/*144*/ Color.Silver,/*145*/ Color.Silver,/*146*/ Color.Red,/*147*/ Color.Silver,/*148*/ Color.Silver,
                                               /*149*/ Color.Black,/*150*/ Color.Black,/*151*/ Color.Silver,/*152*/ Color.Silver,/*153*/ Color.Black,/*154*/ Color.Black,/*155*/ Color.Silver,
                                               /*156*/ Color.Silver,/*157*/ Color.Silver,/*158*/ Color.Blue,/*159*/ Color.Silver,/*160*/ Color.Silver,/*161*/ Color.Silver,/*162*/ Color.Blue,
                                               /*163*/ Color.Silver,/*164*/ Color.Cyan
                                           };
                // 29 pen styles, so colors 0–28 become pens and colors 29–164 become plain colors
                // in the constructor.
                PenStyles[] DefaultPenStyles = {
                                                   PenStyles.Solid,PenStyles.Dash,PenStyles.Solid,PenStyles.Solid,PenStyles.Solid,
                                                   PenStyles.DashDot,PenStyles.DashDotDot,PenStyles.DashDotDotDot,PenStyles.DashDashDot,PenStyles.DashDashDotDot,
                                                   PenStyles.DashDashDotDotDot,PenStyles.DashDot,PenStyles.DashDotDot,PenStyles.DashDotDotDot,PenStyles.DashDashDot,
                                                   PenStyles.DashDashDotDot,PenStyles.DashDashDotDotDot,PenStyles.Dash,PenStyles.Dash,PenStyles.Dash,
                                                   PenStyles.Dash,PenStyles.Solid,PenStyles.Solid,PenStyles.Solid,PenStyles.Solid,
                                                   PenStyles.Solid,PenStyles.DashDot,PenStyles.DashDotDot,PenStyles.DashDotDotDot
                                               };
                // The built-in theme starts in the user-defined coloring mode, and both tables
                // below are added under that mode.
                Energized_Type eType = Energized_Type.UserDefined ;
                kVValue[] kVTable = new kVValue[Max_DefaultkVsEntry];
                // Replaces the allocation above with the 13-entry table returned by
                // GetDefaultkVColors.
                kVTable = GetDefaultkVColors();

                AreaBasedColorEntry[] AreaTable = new AreaBasedColorEntry[Max_AreaColorAllowed];
                // Replaces the allocation above with a fresh 999-entry default table from
                // GetDefaultAreaColors.
                AreaTable = GetDefaultAreaColors();

                // Grid size 16. The constructor has already given the theme default kV and area
                // tables, which the next two calls overwrite with the same default values.
                s_DefaultTheme = new ThemeData("NORRITIX (Default)", DefaultColors, DefaultPenStyles, 16);
                // Every default kV value lies inside (LowestkV, HighestkV), so validation keeps
                // all 13 entries.
                s_DefaultTheme.AddkVColorsToThemeData(kVTable, eType);
                s_DefaultTheme.AddAreaColorsToThemeData(AreaTable, eType);
                // Create the GroundingSystem structure
                GroundingSystem groundingSystem = new GroundingSystem();
                s_DefaultTheme.AddGroundSystemDataToThemeData(groundingSystem);
                //Create the ResultParameter structure
                ResultParameter resultParameter = new ResultParameter();
                s_DefaultTheme.AddResultParameterToThemeData(resultParameter);
                // The color table is already 165 long, so Validate skips the color repair. Because
                // FillByDefault already created the GIS data and the four lists, Validate only
                // runs their validation.
                s_DefaultTheme.Validate();
            }

            // Never null on return: the method returns either the loaded theme or the built-in
            // one.
            return s_DefaultTheme;
        }

        /// <summary>
        /// Repairs a theme after loading. It splices and pads the color table to the default
        /// theme's entries, creates missing kV, grounding and result data, and validates or
        /// defaults the GIS data and the four lists. Area colors and background flags are not
        /// touched here.
        /// </summary>
        internal void Validate()
        {
            // Any length other than 165 triggers the repair; a table that is already 165 long is
            // not checked for order.
            if (m_Colors.Length != 165)
            {
                // The default theme supplies the missing entries, so it is created first if
                // needed.
                if (s_DefaultTheme == null) GetDefault();
                // Working copy that grows as missing entries are inserted; m_Colors itself is only
                // read during the loop.
                ArrayList ColorList = new ArrayList(m_Colors);

                // The colors are supposed to be in color index order, so we'll just find places that are missing, and insert a default color there.
                for (int nCurrentIndex = 0, nTheme = 0; ((nTheme < m_Colors.Length) && (nCurrentIndex < s_DefaultTheme.m_Colors.Length)); ++nCurrentIndex)
                {
                    // If what we're looking for isn't where we thought it should be, add it, and move to the next default index.
                    if (m_Colors[nTheme].Index != s_DefaultTheme.m_Colors[nCurrentIndex].Index)
                    {
                        // Example: a theme holding indices 0, 1, 3 reaches nCurrentIndex 2 with
                        // m_Colors[2].Index equal to 3. Default entry 2 is inserted at position 2,
                        // giving 0, 1, 2, 3. At nCurrentIndex 3 the theme entry matches, nTheme
                        // becomes 3, and the loop ends.
                        ColorList.Insert(nCurrentIndex, s_DefaultTheme.m_Colors[nCurrentIndex]);
                        // nTheme does not advance, so the same theme entry is compared with the
                        // next default index until its own index is reached.
                        continue;
                    }

                    // Also, increment the theme index, if we determined above that it was in the right place.
                    ++nTheme;
                }
                // Appends the default entry for every index past the last theme entry. In the
                // example, the 4-entry list receives defaults 4–164 and ends at 165.
                if (ColorList.Count < s_DefaultTheme.m_Colors.Length) for (int i = ColorList.Count; i < s_DefaultTheme.m_Colors.Length; i++) ColorList.Add(s_DefaultTheme.m_Colors[i]);

                // ToArray with the element type gives a ThemeBaseColor[] that replaces the theme's
                // table.
                m_Colors = ColorList.ToArray(typeof(ThemeBaseColor)) as ThemeBaseColor[];
            }

            // Only null is replaced; an empty kV table is left for CreateDefaultkVColors.
            if (this.m_kVColors == null)
            {
                this.m_kVColors = new kVValue[Max_DefaultkVsEntry] ;
                this.m_kVColors = GetDefaultkVColors();
            }
            // Missing grounding and result objects are created with their parameterless
            // constructors, so later accessors can dereference them.
            if (this.m_GroundingSystem == null)
            {
                this.m_GroundingSystem = new GroundingSystem();
            }
            if (this.m_ResultParameter == null)
            {
                this.m_ResultParameter = new ResultParameter();
            }
            // GIS data is created if missing and validated in every case; the four lists below are
            // validated only when they already exist.
            this.ValidateGISThemeData();
            this.ValidateOLVLayers();
            this.ValidateOLVSymbols();
            this.ValidateServiceStates();
            this.ValidateAnnotations();
        }


        /// <summary>
        /// Builds the 13-entry built-in kV table, pairing ascending kV values from 0.13 to 9999
        /// with color names in the same order, from Gold at 0.13 to Red at 9999. The names are
        /// resolved to colors only later, by ColorUtility.FromName in GetkVColorAtIndex. Each call
        /// returns a new array, so callers never share one.
        /// </summary>
        private static kVValue[] GetDefaultkVColors()
        {
           kVValue[] DefaultkVArray = new kVValue[Max_DefaultkVsEntry];
           float[] DefaultkVValue =
                                    {   0.13F,/*0*/ 0.21F,/*1*/ 0.25F,/*2*/ 0.28F,/*3*/ 0.50F,/*4*/ 1.00F,/*5*/ 5.0F,/*6*/ 15.0F,/*7*/
                                        40.0F,/*8*/ 70.0F,/*9*/ 140.0F,/*10*/ 250.0F,/*11*/ 9999F/*12*/
                                    };
           string[] DefaultkVColor = { "Gold", "DodgerBlue", "Tomato", "Brown", "Orange", "green", "Pink", "Cyan", "Purple", "Blue", "Lightblue", "Darkblue", "Red"};
	        // The loop is bounded by all three lengths, which are all 13, so every slot is filled.
	        for (int i=0; (i < DefaultkVValue.Length) && (i < DefaultkVColor.Length) && (i < Max_DefaultkVsEntry); i++)
	        {
		        // Uses the two-argument kVValue constructor, so line thickness and active state
		        // get whatever that constructor sets.
		        DefaultkVArray[i] = new kVValue(DefaultkVValue[i], DefaultkVColor[i]);
	        }
	        return DefaultkVArray;
        }


        /// <summary>
        /// Fills in the 13 defaults only when the kV table is empty; a non-empty table is left
        /// unchanged. The table must exist, because its Length is read first.
        /// </summary>
        public void CreateDefaultkVColors()
        {
            if (m_kVColors.Length == 0)
            {
                m_kVColors = new kVValue[Max_DefaultkVsEntry];
                m_kVColors = GetDefaultkVColors();

            }
        }

        /// <summary>
        /// Converts the energized type into a fixed code: UserDefined 0, kVBased 1, FeederBased 2,
        /// AreaBased 3, GroundingSystem 4, EarthingMethod 5, TrainRoute 6. The code does not depend
        /// on the enum's own numbering, and any other value also gives 0.
        /// </summary>
        public int GetEnergizedType()
        {
            // Enum index corresponds to these orders:
            if (this.m_EnergizedType == Energized_Type.UserDefined)
                return (int)0;
            else if (this.m_EnergizedType == Energized_Type.kVBased)
                return (int)1;
            else if (this.m_EnergizedType == Energized_Type.FeederBased)
                return (int)2;
            else if (this.m_EnergizedType == Energized_Type.AreaBased)
                return (int)3;
            else if (this.m_EnergizedType == Energized_Type.GroundingSystem)
                return (int)4;
            else if (this.m_EnergizedType == Energized_Type.EarthingMethod)
                return (int)5;
            else if (this.m_EnergizedType == Energized_Type.TrainRoute)
                return (int)6;
            else
                return (int)0;
        }

        /// <summary>
        /// Number of kV rows, or 0 when there is no table.
        /// </summary>
        public int GetTotalkVBasedItems()
        {
            if (m_kVColors != null)
            {
                return this.m_kVColors.Length;
            }
            return 0;
        }

        /// <summary>
        /// Returns the kV value at the index, or 0.0 for a missing table, an empty table or an
        /// out-of-range index. Entries that passed ValidatekVs always exceed LowestkV, so 0.0
        /// cannot be one of them.
        /// </summary>
        public float GetkVValueAtIndex(int index)
        {
            float kVValue = 0.0F;
            if (m_kVColors != null)
            {
                if (m_kVColors.Length > 0)
                {
                    if ((index >= 0) && (index < m_kVColors.Length))
                        return this.m_kVColors[index].Value;
                }
            }
            return kVValue;
        }

        /// <summary>
        /// Resolves a color name through ColorUtility.FromName; both the kV and the area color
        /// lookups use it.
        /// </summary>
        private System.Drawing.Color GetComboBoxColor(string colorStr)
        {
            System.Drawing.Color retColor = ColorUtility.FromName(colorStr);
            return retColor;
        }

        /// <summary>
        /// Returns the entry's color as a Win32 COLORREF integer from ColorTranslator.ToWin32,
        /// which puts red in the low byte and drops alpha: Red gives 255, Blue 16711680. A missing
        /// table or a bad index yields black, which is 0.
        /// </summary>
        public int GetkVColorAtIndex(int index)
        {
            System.Drawing.Color kVColor = System.Drawing.Color.Black;
            if (m_kVColors != null)
            {
                if (m_kVColors.Length > 0)
                {
                    if ((index >= 0) && (index < m_kVColors.Length))
                    {
                        String clrString = this.m_kVColors[index].kVColor;
                        kVColor = GetComboBoxColor(clrString);
                    }
                }
            }
            return System.Drawing.ColorTranslator.ToWin32(kVColor);
        }

        /// <summary>
        /// Creates 999 unused, unnamed area entries whose colors repeat the ten names by i % 10:
        /// slot 0 is Yellow, 9 Red, 10 Yellow again, and 998 Darkblue.
        /// </summary>
        private void DefaultAreaColors()
        {
            string[] AreaColor = { "Yellow", "Silver", "green", "Pink", "Cyan", "Purple", "Blue", "Lightblue", "Darkblue", "Red" };
            m_AreaBasedColor = new AreaBasedColorEntry[Max_AreaColorAllowed];
            for (int i = 0; i < Max_AreaColorAllowed; i++)
            {
                m_AreaBasedColor[i] = new AreaBasedColorEntry(false, "", AreaColor[i % 10] );
            }

        }

        /// <summary>
        /// Static counterpart of DefaultAreaColors that returns a new default table instead of
        /// installing it; GetDefault uses it.
        /// </summary>
        private static AreaBasedColorEntry[] GetDefaultAreaColors()
        {
            string[] AreaColor = { "Yellow", "Silver", "green", "Pink", "Cyan", "Purple", "Blue", "Lightblue", "Darkblue", "Red" };
            AreaBasedColorEntry[] DefaultArea = new AreaBasedColorEntry[Max_AreaColorAllowed];
            for (int i = 0; i < Max_AreaColorAllowed; i++)
            {
                DefaultArea[i] = new AreaBasedColorEntry(false, "", AreaColor[i % 10]);
            }

            return DefaultArea;

        }

        /// <summary>
        /// Marks the project's bus areas as used. The callback fills two parallel lists: area
        /// numbers, 1-based and parsed from their string form, and the matching names. Area number
        /// n updates slot n - 1, so "5" sets IsUsed and AreaName on slot 4. Slots that are not
        /// listed keep their previous state.
        /// </summary>
        public void GetCurrentProjectBusAreaData(ThemeManager ThemeManager)
        {
            ArrayList aryColor = new ArrayList();
            ArrayList aryEntry = new ArrayList();

            // aryEntry must hold at least as many items as aryColor, because both are read with
            // the same index.
            ThemeManager.Callback.GetCurrentProjectBusAreaData(aryColor, aryEntry);
            int count = aryColor.Count;
            for (int i = 0; i < count; i++)
            {
                // int.Parse throws FormatException for non-numeric text, and numbers outside 1–999
                // give an index outside the table.
                int nArea = int.Parse(aryColor[i].ToString()) - 1;
                m_AreaBasedColor[nArea].IsUsed = true;
                m_AreaBasedColor[nArea].AreaName = aryEntry[i].ToString();
            }
        }

        /// <summary>
        /// Returns an area's color as a Win32 COLORREF, or black (0) when the index is outside the
        /// table or the table is not exactly 999 entries long. The stored string is either a color
        /// name or the text that System.Drawing.Color.ToString produces.
        /// </summary>
        public int GetAreaBasedColorAtIndex(int index)
        {
            System.Drawing.Color areaColor = System.Drawing.Color.Black;

            if (m_AreaBasedColor != null && m_AreaBasedColor.Length == Max_AreaColorAllowed)
            {
                if ((index >= 0) && (index < m_AreaBasedColor.Length))
                {
                    String clrString = this.m_AreaBasedColor[index].AreaColor;
                    // Strings that do not start with "Color " are treated as names and resolved by
                    // ColorUtility.FromName.
                    if (!clrString.StartsWith("Color "))
                    {
                        areaColor = GetComboBoxColor(clrString);
                    }
                    else
                    {
                        // Channels not found in the string keep these values, which give opaque
                        // black.
                        int R = 00, G = 00, B = 00, A = 255; // defaults if parsing fails
                        // E.g: "Color [A=255, R=0, G=0, B=0]"
                        string[] tokens = clrString.Replace(",", "").Replace("]", "").Split(' ');
                        // After commas and ']' are removed and the text is split on spaces, "Color
                        // [A=255, R=192, G=0, B=0]" yields the tokens Color, [A=255, R=192, G=0
                        // and B=0. The alpha token keeps its '[', which is why it has its own
                        // test.
                        foreach (string token in tokens)
                        {
                            if (token.StartsWith("R="))
                            {
                                R = Int32.Parse(token.Substring(2));
                            }
                            else if (token.StartsWith("G="))
                            {
                                G = Int32.Parse(token.Substring(2));
                            }
                            else if (token.StartsWith("B="))
                            {
                                B = Int32.Parse(token.Substring(2));
                            }
                            else if (token.StartsWith("[A="))
                            {
                                // Skips the three-character prefix "[A=" before parsing the
                                // number.
                                A = Int32.Parse(token.Substring(3));
                            }
                        }
                        // For the example above this is FromArgb(255, 192, 0, 0), which ToWin32
                        // turns into 192. A string such as "Color [Red]" matches none of the
                        // prefixes and gives black. Int32.Parse throws on malformed numbers, and
                        // FromArgb throws on channel values above 255.
                        areaColor = System.Drawing.Color.FromArgb(A, R, G, B);
                    }
                }
            }
            return System.Drawing.ColorTranslator.ToWin32(areaColor);
        }

        /// <summary>
        /// Feeder color list held by the GIS data, or null when there is no GIS data.
        /// </summary>
        public BELMEREXFeederDataList FeederBasedColor()
        {
            if (ThemeGIS == null)
                return null;
            else
                return ThemeGIS.aryFeeder;
        }

        /// <summary>
        /// Feeder options from the GIS data, with the same null result when there is none.
        /// </summary>
        public BELMEREXFeederOptionData FeederBasedOption()
        {
            if (ThemeGIS == null)
                return null;
            else
                return ThemeGIS.feederOption;
        }

        /// <summary>
        /// Returns the grounding system's LowZ value, or 50.0 when no grounding object exists.
        /// </summary>
        public float GetNeutralAmps()
        {
            if (GroundingSystemData != null)
            {
                return GroundingSystemData.LowZ;
            }
            else
            {
                return 50.0F;
            }
        }

        /// <summary>
        /// -1 means there is no grounding data, and therefore no image index.
        /// </summary>
        public int GetBusFaultedImageIndex()
        {
            if (GroundingSystemData != null)
            {
                return GroundingSystemData.ImageIndex;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Empty string when there is no grounding data.
        /// </summary>
        public string GetBusFaultedImageName()
        {
            if (GroundingSystemData != null)
            {
                return GroundingSystemData.ImageFilename;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// True only when grounding data exists and its FaultedBus option is Image.
        /// </summary>
        public bool UsesBusFaultedImage()
        {
            if (GroundingSystemData == null)
                return false;
            return (GroundingSystemData.FaultedBus == FaultedBusOption.Image);
        }

        #region themes settings property...
        /// <summary>
        /// generic theme name
        /// </summary>
        [XmlAttribute("Name")]
        public string Name
        {
            // Written as the Name attribute; GetDefault gives the built-in theme a fixed name.
            get { return m_Name; }
            set { m_Name = value; }
        }
        /// <summary>
        /// generic color
        /// </summary>
        [XmlArray("Colors"),
         XmlArrayItem("ColorPen", typeof(ThemeColorPen)),
         XmlArrayItem("NamedColorPen", typeof(ThemeNamedColorPen)),
         XmlArrayItem("Color", typeof(ThemeColor)),
         XmlArrayItem("NamedColor", typeof(ThemeNamedColor))]
        public ThemeBaseColor[] Colors
        {
            // Each entry is written under the element name for its runtime type, and when reading,
            // the element name decides which of the four types XmlSerializer creates. No length or
            // order check happens here; Validate handles that.
            get { return m_Colors; }
            set { m_Colors = value; }
        }
        /// <summary>
        /// generic grid size
        /// </summary>
        [XmlAttribute("GridSize")]
        public int GridSize
        {
            // Stored as given by the constructors; the built-in theme uses 16.
            get { return m_GridSize; }
            set { m_GridSize = value; }
        }
        /// <summary>
        /// generic grid style
        /// </summary>
        [XmlAttribute("GridStyle")]
        public PenStyles GridStyle
        {
            // Grid pen style. The constructors leave it at the enum default, and Clone copies it
            // to the new theme.
            get { return m_GridStyle; }
            set { m_GridStyle = value; }
        }

        /// <summary>
        /// transparency
        /// </summary>
        [XmlAttribute("ZoomTransparency")]
        public int ZoomTransparency
        {
            // Not range-checked; defaults to 80 and is copied by Clone.
            get { return m_ZoomTransparency; }
            set { m_ZoomTransparency = value; }
        }

        /// <summary>
        /// Energized Type
        /// </summary>
        [XmlAttribute("EnergizedType")]
        public Energized_Type EnergizedType
        {
            // Setting it here changes only the mode; the Add...ToThemeData methods also set it
            // when they replace a table.
            get { return m_EnergizedType; }
            set { m_EnergizedType = value; }
        }
        // kVColors
        [XmlArray("kVColors")]
        public kVValue[] kVColors
        {
            get
            {
                return this.m_kVColors;
            }
            set
            {
                // Installs the array without validation; AddkVColorsToThemeData is the path that
                // filters out-of-range values.
                this.m_kVColors = value;
            }
        }
        // Areas
         [XmlArray("AreaColors")]
        public AreaBasedColorEntry[] AreaColors
        {
            get
            {
                return this.m_AreaBasedColor;
            }
            set
            {
                // Installed as given, with any length. GetAreaBasedColorAtIndex returns black for
                // every index unless the length is 999.
                this.m_AreaBasedColor = value;
            }
        }

        /// <summary>
        /// GIS data read from XML passes through the setter, which links it to this theme.
        /// </summary>
        [XmlElement("ThemeGIS")]
        public BELMEREXThemeData ThemeGIS
        {
            get
            {
                return this.m_themeGIS;
            }
            set
            {
                this.m_themeGIS = value;
                // A null assignment is stored without linking; ValidateGISThemeData later replaces
                // null with defaults.
                if (this.m_themeGIS != null)
                    m_themeGIS.InitWithParentTheme(this);
            }
        }

        void ValidateGISThemeData()
        {
            // Missing GIS data is created with defaults, and ValidateData runs on existing and
            // newly created data alike.
            if (this.m_themeGIS == null)
                this.DefaultGISThemeData();
            m_themeGIS.ValidateData();
        }

        void DefaultGISThemeData()
        {
            // The new object is linked to this theme before its FillByDefault runs, so it already
            // knows its parent when its defaults are filled.
            this.m_themeGIS = new BELMEREXThemeData();
            m_themeGIS.InitWithParentTheme(this);
            m_themeGIS.FillByDefault();
        }

        /// <summary>
        /// Written as an OLVLayers element holding OLVLayer items; the setter stores the list
        /// without checking it.
        /// </summary>
        [XmlArray("OLVLayers"),
        XmlArrayItem("OLVLayer", typeof(OLVLayer))]
        public OLVLayerList OLVLayers
        {
            get
            {
                return this.m_OLVLayers;
            }
            set
            {
                this.m_OLVLayers = value;
            }
        }

        void ValidateOLVLayers()
        {
            // A null list gets defaults, and an existing list is checked by its own Validate. A
            // newly defaulted list is not validated again.
            if (this.m_OLVLayers == null)
            {
                this.DefaultOLVLayers();
            }
            else
            {
                this.m_OLVLayers.Validate();
            }
        }

        void DefaultOLVLayers()
        {
            // A new list filled with its own defaults; any previous list is dropped.
            this.m_OLVLayers = new OLVLayerList();
            this.m_OLVLayers.FillByDefault();
        }

        /// <summary>
        /// Written as an OLVSymbols element with OLVSymbol items; assigned without validation.
        /// </summary>
        [XmlArray("OLVSymbols"),
        XmlArrayItem("OLVSymbol", typeof(OLVSymbol))]
        public OLVSymbolList OLVSymbols
        {
            get
            {
                return this.m_OLVSymbols;
            }
            set
            {
                this.m_OLVSymbols = value;
            }
        }
        void ValidateOLVSymbols()
        {
            // A missing symbol list is defaulted; an existing one runs its own Validate.
            if (this.m_OLVSymbols == null)
            {
                this.DefaultOLVSymbols();

            }
            else
            {

                this.m_OLVSymbols.Validate();
            }
        }

        void DefaultOLVSymbols()
        {
            // Replaces the symbol list with a newly defaulted one.
            this.m_OLVSymbols = new OLVSymbolList();
            this.m_OLVSymbols.FillByDefault();
        }

        /// <summary>
        /// Written as a ServiceStates element with ServiceState items; assigned without validation.
        /// </summary>
        [XmlArray("ServiceStates"),
        XmlArrayItem("ServiceState", typeof(ServiceState))]
        public ServiceStateList ServiceStates
        {
            get
            {
                return this.m_ServiceStates;
            }
            set
            {
                this.m_ServiceStates = value;
            }
        }

        void ValidateServiceStates()
        {
            // A null service-state list is defaulted, and an existing one is validated in place.
            if (this.m_ServiceStates == null)
            {
                this.DefaultServiceStates();
            }
            else
            {
                this.m_ServiceStates.Validate();

            }

        }
        void DefaultServiceStates()
        {
            // A new service-state list filled with its defaults, replacing any earlier one.
            this.m_ServiceStates = new ServiceStateList();
            this.m_ServiceStates.FillByDefault();
        }

        /// <summary>
        /// Written as an Annotations element with Annotation items; assigned without validation.
        /// </summary>
        [XmlArray("Annotations"),
        XmlArrayItem("Annotation", typeof(Annotation))]
        public AnnotationList Annotations
        {
            get
            {
                return this.m_Annotations;
            }
            set
            {
                this.m_Annotations = value;
            }
        }

        void ValidateAnnotations()
        {
            // A null annotation list is defaulted; otherwise the existing list runs its own
            // Validate.
            if (this.m_Annotations == null)
            {
                this.DefaultAnnotations();
            }
            else
            {
                this.m_Annotations.Validate();
            }
        }

        void DefaultAnnotations()
        {
            // Replaces the annotations with a newly defaulted list.
            this.m_Annotations = new AnnotationList();
            this.m_Annotations.FillByDefault();
        }

        // ShowAsBGColorItems
        [XmlArray("ShowAsBGColor"),
         XmlArrayItem("ShowBGColor", typeof(ShowAsBGColorItem))]
        public ShowAsBGColorItem[] ShowAsBGColorItems
        {
            get
            {
                return this.m_ShowAsBGColorItems;
            }
            set
            {
                // Assigning null makes ShowAsBGColor compare element colors with the background
                // color instead of reading flags.
                this.m_ShowAsBGColorItems = value;
            }
        }

        /// <summary>
        /// Scans the items in order for the first one with the element. It returns null when there
        /// is no array or no match, and any later duplicate is never reached.
        /// </summary>
        public ShowAsBGColorItem ShowAsBGColorItem(ShowAsBGColorElements element)
        {
            ShowAsBGColorItem item = null;
            if (this.m_ShowAsBGColorItems != null)
            {
                for (int i = 0; i < this.m_ShowAsBGColorItems.Length; i++)
                {
                    if (this.m_ShowAsBGColorItems[i].Element == element)
                    {
                        item = this.m_ShowAsBGColorItems[i];
                        break;
                    }
                }
            }
            return item;
        }

        // comparing with the color settings...
        public bool ShowAsBGColor(ShowAsBGColorElements element)
        {
            // A stored flag always wins; the color comparison below is used only when no item
            // exists for the element.
            ShowAsBGColorItem item = this.ShowAsBGColorItem(element);
            if (item == null)
            {
                bool retVal = false;
                // Without a stored flag, only Meters and PT are derived, and they are true when
                // their color equals the background color. Every other element reads as false.
                if (element == ShowAsBGColorElements.Meters)
                {
                    // Colors is indexed by casting ThemeColorIndexEnum, which relies on array
                    // position equalling color index, as Validate arranges. Color equality also
                    // compares named state, so a named White and FromArgb(255, 255, 255) are
                    // unequal.
                    if (this.Colors[(int)ThemeColorIndexEnum.Meters_INSTR].Color == this.Colors[(int)ThemeColorIndexEnum.Background].Color)
                    {
                        retVal = true;
                    }
                }
                else if (element == ShowAsBGColorElements.PT)
                {
                    if (this.Colors[(int)ThemeColorIndexEnum.PTrans_INSTR].Color == this.Colors[(int)ThemeColorIndexEnum.Background].Color)
                    {
                        retVal = true;
                    }
                }
                return retVal;
            }
            else
                return item.ShowBG;
        }

        /// <summary>
        /// These wrappers only fix the element; ShowAsBGColor decides the fallback when no flag is
        /// stored.
        /// </summary>
        public bool PTShowAsBGColor()
        {
            return ShowAsBGColor(ShowAsBGColorElements.PT);
        }

        public bool MetersShowAsBGColor()
        {
            return ShowAsBGColor(ShowAsBGColorElements.Meters);
        }

        public bool RelaysShowAsBGColor()
        {
            return ShowAsBGColor(ShowAsBGColorElements.Relays);
        }

        public bool GroundingElementsShowAsBGColor()
        {
            return ShowAsBGColor(ShowAsBGColorElements.GroundingElements);
        }

        /// <summary>
        /// Three-way code: 1 when ground switches show as background color; otherwise 2 when the
        /// grounding system's GroundSwitch is ThreePhase, and 0 for anything else. The grounding
        /// object must exist when the flag is false.
        /// </summary>
        public int GroundSwitchShowAsBGColor()
        {
            if (ShowAsBGColor(ShowAsBGColorElements.GroundSwitch))
                return 1;
            else if (m_GroundingSystem.GroundSwitch == GroundSwitchColor.ThreePhase)
                return 2;
            else
                return 0;
        }

        // AreaBasedColor: uses m_AreaBasedColor colors
        // kVColor : uses m_kVColor colors

        // Grounding system data (Bus contours, Instrumentation)
        [XmlElement("GroundingSystem")]
        public GroundingSystem GroundingSystemData
        {
            get
            {
                return this.m_GroundingSystem;
            }
            set
            {
                // Assigned directly; Clone shares this object with the copy.
                this.m_GroundingSystem = value;
            }
        }

        public int InstrumentationElement()
        {
            // Returns the enum's numeric value; grounding data must be present.
            return (int)m_GroundingSystem.InstrumentationElement;
        }

#region ResultParameter

        // ResultParameter
        [XmlElement("ResultParameter")]
        public ResultParameter ResultParameterData
        {
            get
            {
                return this.m_ResultParameter;
            }
            set
            {
                // Assigned directly; every result accessor below reads through this object.
                this.m_ResultParameter = value;
            }
        }


        #region PowerResult

        /// <summary>
        /// Maps a power unit number to its precision settings: 0 is ResultPrecisionW, 1
        /// ResultPrecisionkW, 2 ResultPrecisionMW. Any other number gets a newly constructed
        /// ResultPrecision, but the public methods check the unit first.
        /// </summary>
        private ResultPrecision PowerResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 2)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.PowerResult.ResultPrecisionW;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.PowerResult.ResultPrecisionkW;
                        break;

                    case 2:
                        resultPrecision = m_ResultParameter.PowerResult.ResultPrecisionMW;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Precision for one range of a power unit. Both the unit (0–2) and rangeIndex (0 up to
        /// MAX_RANGES − 1) are checked, so out-of-range input returns 0 without touching the
        /// settings.
        /// </summary>
        public int PowerResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 2 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = PowerResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Starts from true, so an unknown unit answers that zero values are hidden.
        /// </summary>
        public bool PowerResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 2)
            {
                ResultPrecision resultPrecision = PowerResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// Same fallback as HideZeroValues: an out-of-range unit gives true.
        /// </summary>
        public bool PowerResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 2)
            {
                ResultPrecision resultPrecision = PowerResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// Range value of the chosen unit and range; 0 when either index is outside its bounds.
        /// </summary>
        public int PowerResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 2 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = PowerResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// indexUnit is ignored: all three power units share the single font in PowerResult.RPFont.
        /// </summary>
        public string PowerResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.PowerResult.RPFont.FontName;
            return fontName;
        }

        /// <summary>
        /// Size from the same shared power font, for any unit number.
        /// </summary>
        public float PowerResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.PowerResult.RPFont.FontSize;
            return fontSize;
        }

        /// <summary>
        /// Bold, italic and underline come from the one power font too, regardless of indexUnit.
        /// </summary>
        public bool PowerResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.PowerResult.RPFont.FontBold;
            return fontBold;
        }

        public bool PowerResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.PowerResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool PowerResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.PowerResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // PowerResult

        #region CurrentResult

        /// <summary>
        /// Current units: 0 is ResultPrecisionA, 1 ResultPrecisionkA, so the bound here is 0–1.
        /// </summary>
        private ResultPrecision CurrentResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.CurrentResult.ResultPrecisionA;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.CurrentResult.ResultPrecisionkA;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Returns 0 for unit numbers other than 0 and 1, or for a range outside 0 up to MAX_RANGES
        /// − 1.
        /// </summary>
        public int CurrentResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = CurrentResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// An unknown current unit answers true.
        /// </summary>
        public bool CurrentResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = CurrentResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// Defaults to true as well when the unit is outside 0–1.
        /// </summary>
        public bool CurrentResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = CurrentResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when either the unit or the range index is out of bounds.
        /// </summary>
        public int CurrentResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = CurrentResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// One font serves both current units; indexUnit has no effect on the result.
        /// </summary>
        public string CurrentResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.CurrentResult.RPFont.FontName;
            return fontName;
        }

        public float CurrentResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.CurrentResult.RPFont.FontSize;
            return fontSize;
        }

        public bool CurrentResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.CurrentResult.RPFont.FontBold;
            return fontBold;
        }

        public bool CurrentResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.CurrentResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool CurrentResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.CurrentResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // CurrentResult

        #region VoltageResult

        /// <summary>
        /// Voltage units: 0 ResultPrecisionV, 1 ResultPrecisionkV, 2 ResultPrecisionPercent.
        /// </summary>
        private ResultPrecision VoltageResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 2)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.VoltageResult.ResultPrecisionV;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.VoltageResult.ResultPrecisionkV;
                        break;

                    case 2:
                        resultPrecision = m_ResultParameter.VoltageResult.ResultPrecisionPercent;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Unit checked against 0–2 and range against MAX_RANGES; failing either returns 0.
        /// </summary>
        public int VoltageResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 2 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = VoltageResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// true for units outside 0–2.
        /// </summary>
        public bool VoltageResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 2)
            {
                ResultPrecision resultPrecision = VoltageResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for any unit the selector does not know.
        /// </summary>
        public bool VoltageResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 2)
            {
                ResultPrecision resultPrecision = VoltageResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// Range value with the same two bounds checks; 0 otherwise.
        /// </summary>
        public int VoltageResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 2 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = VoltageResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The font is shared by all voltage units, so indexUnit is unused.
        /// </summary>
        public string VoltageResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.VoltageResult.RPFont.FontName;
            return fontName;
        }

        public float VoltageResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.VoltageResult.RPFont.FontSize;
            return fontSize;
        }

        public bool VoltageResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.VoltageResult.RPFont.FontBold;
            return fontBold;
        }

        public bool VoltageResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.VoltageResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool VoltageResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.VoltageResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // VoltageResult

        #region ImpedanceResult

        /// <summary>
        /// Impedance units: 0 ResultPrecisionOhms, 1 ResultPrecisionRadians.
        /// </summary>
        private ResultPrecision ImpedanceResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.ImpedanceResult.ResultPrecisionOhms;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.ImpedanceResult.ResultPrecisionRadians;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Precision lookup for 0–1 and a valid range index; anything else returns 0.
        /// </summary>
        public int ImpedanceResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = ImpedanceResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Unknown impedance units answer true.
        /// </summary>
        public bool ImpedanceResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = ImpedanceResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// The fallback is true, matching HideZeroValues.
        /// </summary>
        public bool ImpedanceResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = ImpedanceResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when the unit or the range is out of bounds.
        /// </summary>
        public int ImpedanceResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = ImpedanceResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// One impedance font for both units; the unit number is ignored.
        /// </summary>
        public string ImpedanceResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.ImpedanceResult.RPFont.FontName;
            return fontName;
        }

        public float ImpedanceResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.ImpedanceResult.RPFont.FontSize;
            return fontSize;
        }

        public bool ImpedanceResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.ImpedanceResult.RPFont.FontBold;
            return fontBold;
        }

        public bool ImpedanceResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.ImpedanceResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool ImpedanceResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.ImpedanceResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // ImpedanceResult

        #region VoltageAngleResult

        /// <summary>
        /// Only unit 0 (ResultPrecisionDegrees) exists, so both the guard and the switch accept
        /// nothing else.
        /// </summary>
        private ResultPrecision VoltageAngleResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit == 0)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.VoltageAngleResult.ResultPrecisionDegrees;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Any unit other than 0, or a bad range index, returns 0.
        /// </summary>
        public int VoltageAngleResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = VoltageAngleResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units other than 0 answer true.
        /// </summary>
        public bool VoltageAngleResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = VoltageAngleResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// Units other than 0 also give true here.
        /// </summary>
        public bool VoltageAngleResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = VoltageAngleResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 for any unit but 0 or an out-of-range index.
        /// </summary>
        public int VoltageAngleResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = VoltageAngleResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The single voltage angle font, independent of indexUnit.
        /// </summary>
        public string VoltageAngleResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.VoltageAngleResult.RPFont.FontName;
            return fontName;
        }

        public float VoltageAngleResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.VoltageAngleResult.RPFont.FontSize;
            return fontSize;
        }

        public bool VoltageAngleResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.VoltageAngleResult.RPFont.FontBold;
            return fontBold;
        }

        public bool VoltageAngleResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.VoltageAngleResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool VoltageAngleResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.VoltageAngleResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // VoltageAngleResult

        #region PowerAngleResult

        /// <summary>
        /// Power angle units: 0 ResultPrecisionDegrees, 1 ResultPrecisionRadians.
        /// </summary>
        private ResultPrecision PowerAngleResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.PowerAngleResult.ResultPrecisionDegrees;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.PowerAngleResult.ResultPrecisionRadians;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Checks 0–1 and the range bound; otherwise 0.
        /// </summary>
        public int PowerAngleResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = PowerAngleResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Unknown power angle units answer true.
        /// </summary>
        public bool PowerAngleResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = PowerAngleResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true when the unit is outside 0–1.
        /// </summary>
        public bool PowerAngleResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = PowerAngleResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when either index fails its check.
        /// </summary>
        public int PowerAngleResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = PowerAngleResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// Both power angle units use one font.
        /// </summary>
        public string PowerAngleResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.PowerAngleResult.RPFont.FontName;
            return fontName;
        }

        public float PowerAngleResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.PowerAngleResult.RPFont.FontSize;
            return fontSize;
        }

        public bool PowerAngleResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.PowerAngleResult.RPFont.FontBold;
            return fontBold;
        }

        public bool PowerAngleResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.PowerAngleResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool PowerAngleResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.PowerAngleResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // PowerAngleResult

        #region PowerFactorResult

        /// <summary>
        /// Power factor has a single unit, 0, read from ResultPrecisionPercent.
        /// </summary>
        private ResultPrecision PowerFactorResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit == 0)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.PowerFactorResult.ResultPrecisionPercent;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Only unit 0 with a valid range reads the settings; everything else returns 0.
        /// </summary>
        public int PowerFactorResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = PowerFactorResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// true for any unit other than 0.
        /// </summary>
        public bool PowerFactorResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = PowerFactorResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for any unit other than 0.
        /// </summary>
        public bool PowerFactorResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = PowerFactorResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless the unit is 0 and the range index is valid.
        /// </summary>
        public int PowerFactorResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = PowerFactorResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// A single power factor font, whatever indexUnit holds.
        /// </summary>
        public string PowerFactorResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.PowerFactorResult.RPFont.FontName;
            return fontName;
        }

        public float PowerFactorResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.PowerFactorResult.RPFont.FontSize;
            return fontSize;
        }

        public bool PowerFactorResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.PowerFactorResult.RPFont.FontBold;
            return fontBold;
        }

        public bool PowerFactorResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.PowerFactorResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool PowerFactorResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.PowerFactorResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // PowerFactorResult

        #region LengthResult

        /// <summary>
        /// Eight length units: 0 ResultPrecisionMM, 1 CM, 2 M, 3 KM, 4 Mil, 5 Inch, 6 Feet, 7 Mile.
        /// </summary>
        private ResultPrecision LengthResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 7)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.LengthResult.ResultPrecisionMM;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.LengthResult.ResultPrecisionCM;
                        break;

                    case 2:
                        resultPrecision = m_ResultParameter.LengthResult.ResultPrecisionM;
                        break;

                    case 3:
                        resultPrecision = m_ResultParameter.LengthResult.ResultPrecisionKM;
                        break;

                    case 4:
                        resultPrecision = m_ResultParameter.LengthResult.ResultPrecisionMil;
                        break;

                    case 5:
                        resultPrecision = m_ResultParameter.LengthResult.ResultPrecisionInch;
                        break;

                    case 6:
                        resultPrecision = m_ResultParameter.LengthResult.ResultPrecisionFeet;
                        break;

                    case 7:
                        resultPrecision = m_ResultParameter.LengthResult.ResultPrecisionMile;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// The 0–7 bound matches the eight cases of LengthResultParameter; input outside it returns
        /// 0.
        /// </summary>
        public int LengthResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 7 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = LengthResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–7 answer true.
        /// </summary>
        public bool LengthResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 7)
            {
                ResultPrecision resultPrecision = LengthResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// Also true for units outside 0–7.
        /// </summary>
        public bool LengthResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 7)
            {
                ResultPrecision resultPrecision = LengthResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless the unit is within 0–7 and the range index is valid.
        /// </summary>
        public int LengthResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 7 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = LengthResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// All eight length units share one font; indexUnit is ignored.
        /// </summary>
        public string LengthResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.LengthResult.RPFont.FontName;
            return fontName;
        }

        public float LengthResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.LengthResult.RPFont.FontSize;
            return fontSize;
        }

        public bool LengthResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.LengthResult.RPFont.FontBold;
            return fontBold;
        }

        public bool LengthResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.LengthResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool LengthResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.LengthResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // LengthResult

        #region HarmonicVoltageDistortionResult

        /// <summary>
        /// Harmonic voltage distortion has a single unit, 0, read from ResultPrecisionPercent.
        /// </summary>
        private ResultPrecision HVDResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit == 0)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.HarmonicVoltageDistortionResult.ResultPrecisionPercent;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Only unit 0 and a valid range index reach the settings; otherwise 0.
        /// </summary>
        public int HVDResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = HVDResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// true for any unit except 0.
        /// </summary>
        public bool HVDResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = HVDResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for any unit except 0.
        /// </summary>
        public bool HVDResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = HVDResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless unit 0 and a valid range index are given.
        /// </summary>
        public int HVDResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = HVDResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The one font of HarmonicVoltageDistortionResult, whatever indexUnit holds.
        /// </summary>
        public string HVDResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.HarmonicVoltageDistortionResult.RPFont.FontName;
            return fontName;
        }

        public float HVDResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.HarmonicVoltageDistortionResult.RPFont.FontSize;
            return fontSize;
        }

        public bool HVDResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.HarmonicVoltageDistortionResult.RPFont.FontBold;
            return fontBold;
        }

        public bool HVDResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.HarmonicVoltageDistortionResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool HVDResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.HarmonicVoltageDistortionResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // HarmonicVoltageDistortionResult

        #region HarmonicCurrentDistortionResult

        /// <summary>
        /// Harmonic current distortion likewise has only unit 0, read from ResultPrecisionPercent.
        /// </summary>
        private ResultPrecision HCDResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit == 0)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.HarmonicCurrentDistortionResult.ResultPrecisionPercent;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Returns 0 unless the unit is 0 and the range is within MAX_RANGES.
        /// </summary>
        public int HCDResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = HCDResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Other unit numbers answer true.
        /// </summary>
        public bool HCDResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = HCDResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// Other unit numbers give true here as well.
        /// </summary>
        public bool HCDResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = HCDResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 for any unit but 0 or an invalid range.
        /// </summary>
        public int HCDResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = HCDResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// Single font from HarmonicCurrentDistortionResult; the unit number is unused.
        /// </summary>
        public string HCDResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.HarmonicCurrentDistortionResult.RPFont.FontName;
            return fontName;
        }

        public float HCDResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.HarmonicCurrentDistortionResult.RPFont.FontSize;
            return fontSize;
        }

        public bool HCDResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.HarmonicCurrentDistortionResult.RPFont.FontBold;
            return fontBold;
        }

        public bool HCDResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.HarmonicCurrentDistortionResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool HCDResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.HarmonicCurrentDistortionResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // HarmonicCurrentDistortionResult

        #region HarmonicTIFResult

        /// <summary>
        /// HarmonicTIFResult has only unit 0, read from ResultPrecisionTIF.
        /// </summary>
        private ResultPrecision HTIFResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit == 0)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.HarmonicTIFResult.ResultPrecisionTIF;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Precision for unit 0 and a valid range; 0 otherwise.
        /// </summary>
        public int HTIFResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = HTIFResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Any unit but 0 answers true.
        /// </summary>
        public bool HTIFResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = HTIFResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// Any unit but 0 gives true.
        /// </summary>
        public bool HTIFResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = HTIFResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless unit 0 and an in-range index are given.
        /// </summary>
        public int HTIFResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = HTIFResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The single HarmonicTIFResult font, for any indexUnit.
        /// </summary>
        public string HTIFResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.HarmonicTIFResult.RPFont.FontName;
            return fontName;
        }

        public float HTIFResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.HarmonicTIFResult.RPFont.FontSize;
            return fontSize;
        }

        public bool HTIFResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.HarmonicTIFResult.RPFont.FontBold;
            return fontBold;
        }

        public bool HTIFResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.HarmonicTIFResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool HTIFResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.HarmonicTIFResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // HarmonicTIFResult

        #region GeneratorFieldVoltageResult

        /// <summary>
        /// GeneratorFieldVoltageResult has only unit 0, read from ResultPrecisionPu.
        /// </summary>
        private ResultPrecision GFVResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit == 0)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.GeneratorFieldVoltageResult.ResultPrecisionPu;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Only unit 0 with a valid range index reaches the settings; otherwise 0.
        /// </summary>
        public int GFVResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = GFVResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// true when the unit is not 0.
        /// </summary>
        public bool GFVResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = GFVResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true when the unit is not 0.
        /// </summary>
        public bool GFVResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = GFVResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless the unit is 0 and the range index is in bounds.
        /// </summary>
        public int GFVResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = GFVResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// One generator field voltage font, whatever unit is asked for.
        /// </summary>
        public string GFVResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.GeneratorFieldVoltageResult.RPFont.FontName;
            return fontName;
        }

        public float GFVResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.GeneratorFieldVoltageResult.RPFont.FontSize;
            return fontSize;
        }

        public bool GFVResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.GeneratorFieldVoltageResult.RPFont.FontBold;
            return fontBold;
        }

        public bool GFVResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.GeneratorFieldVoltageResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool GFVResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.GeneratorFieldVoltageResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // GeneratorFieldVoltageResult

        #region FrequencyResult

        /// <summary>
        /// Frequency units: 0 ResultPrecisionHz, 1 ResultPrecisionPercent.
        /// </summary>
        private ResultPrecision FrequencyResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.FrequencyResult.ResultPrecisionHz;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.FrequencyResult.ResultPrecisionPercent;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Checks 0–1 and the range bound; failure returns 0.
        /// </summary>
        public int FrequencyResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = FrequencyResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–1 answer true.
        /// </summary>
        public bool FrequencyResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = FrequencyResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for units outside 0–1.
        /// </summary>
        public bool FrequencyResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = FrequencyResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when either index is out of bounds.
        /// </summary>
        public int FrequencyResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = FrequencyResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// Both frequency units share one font.
        /// </summary>
        public string FrequencyResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.FrequencyResult.RPFont.FontName;
            return fontName;
        }

        public float FrequencyResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.FrequencyResult.RPFont.FontSize;
            return fontSize;
        }

        public bool FrequencyResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.FrequencyResult.RPFont.FontBold;
            return fontBold;
        }

        public bool FrequencyResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.FrequencyResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool FrequencyResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.FrequencyResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // FrequencyResult

        #region SpeedResult

        /// <summary>
        /// Speed units: 0 ResultPrecisionRPM, 1 ResultPrecisionPercent.
        /// </summary>
        private ResultPrecision SpeedResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.SpeedResult.ResultPrecisionRPM;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.SpeedResult.ResultPrecisionPercent;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Precision for units 0–1 and a valid range; 0 otherwise.
        /// </summary>
        public int SpeedResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = SpeedResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Unknown speed units answer true.
        /// </summary>
        public bool SpeedResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = SpeedResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true when the unit is outside 0–1.
        /// </summary>
        public bool SpeedResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = SpeedResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless both indices pass their checks.
        /// </summary>
        public int SpeedResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = SpeedResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// Both speed units share one font; indexUnit is unused.
        /// </summary>
        public string SpeedResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.SpeedResult.RPFont.FontName;
            return fontName;
        }

        public float SpeedResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.SpeedResult.RPFont.FontSize;
            return fontSize;
        }

        public bool SpeedResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.SpeedResult.RPFont.FontBold;
            return fontBold;
        }

        public bool SpeedResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.SpeedResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool SpeedResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.SpeedResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // SpeedResult

        #region TimeResult

        /// <summary>
        /// Time units: 0 ResultPrecisionSec, 1 ResultPrecisionCycles, 2 ResultPrecisionMin, 3
        /// ResultPrecisionHours.
        /// </summary>
        private ResultPrecision TimeResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 3)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.TimeResult.ResultPrecisionSec;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.TimeResult.ResultPrecisionCycles;
                        break;

                    case 2:
                        resultPrecision = m_ResultParameter.TimeResult.ResultPrecisionMin;
                        break;

                    case 3:
                        resultPrecision = m_ResultParameter.TimeResult.ResultPrecisionHours;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// The 0–3 bound covers the four time units; input outside it or an invalid range returns
        /// 0.
        /// </summary>
        public int TimeResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 3 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = TimeResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–3 answer true.
        /// </summary>
        public bool TimeResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 3)
            {
                ResultPrecision resultPrecision = TimeResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for units outside 0–3.
        /// </summary>
        public bool TimeResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 3)
            {
                ResultPrecision resultPrecision = TimeResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless the unit is within 0–3 and the range is valid.
        /// </summary>
        public int TimeResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 3 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = TimeResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// All four time units share the TimeResult font.
        /// </summary>
        public string TimeResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.TimeResult.RPFont.FontName;
            return fontName;
        }

        public float TimeResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.TimeResult.RPFont.FontSize;
            return fontSize;
        }

        public bool TimeResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.TimeResult.RPFont.FontBold;
            return fontBold;
        }

        public bool TimeResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.TimeResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool TimeResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.TimeResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // TimeResult

        #region IncidentEnergyResult

        /// <summary>
        /// IncidentEnergyResult has only unit 0, read from ResultPrecisionCalPerCmSquare.
        /// </summary>
        private ResultPrecision IncidentEnergyResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit == 0)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.IncidentEnergyResult.ResultPrecisionCalPerCmSquare;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Only unit 0 with a valid range index reads the settings; otherwise 0.
        /// </summary>
        public int IncidentEnergyResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = IncidentEnergyResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// true for any unit other than 0.
        /// </summary>
        public bool IncidentEnergyResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = IncidentEnergyResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for any unit other than 0.
        /// </summary>
        public bool IncidentEnergyResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = IncidentEnergyResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless the unit is 0 and the range index is valid.
        /// </summary>
        public int IncidentEnergyResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = IncidentEnergyResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The single incident energy font, for any indexUnit.
        /// </summary>
        public string IncidentEnergyResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.IncidentEnergyResult.RPFont.FontName;
            return fontName;
        }

        public float IncidentEnergyResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.IncidentEnergyResult.RPFont.FontSize;
            return fontSize;
        }

        public bool IncidentEnergyResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.IncidentEnergyResult.RPFont.FontBold;
            return fontBold;
        }

        public bool IncidentEnergyResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.IncidentEnergyResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool IncidentEnergyResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.IncidentEnergyResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // IncidentEnergyResult

        #region ArcFlashBoundaryResult

        /// <summary>
        /// Arc flash boundary units: 0 ResultPrecisionFeet, 1 ResultPrecisionMeter.
        /// </summary>
        private ResultPrecision ArcFlashBoundaryResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.ArcFlashBoundaryResult.ResultPrecisionFeet;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.ArcFlashBoundaryResult.ResultPrecisionMeter;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Precision for units 0–1 with a valid range; otherwise 0.
        /// </summary>
        public int ArcFlashBoundaryResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = ArcFlashBoundaryResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–1 answer true.
        /// </summary>
        public bool ArcFlashBoundaryResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = ArcFlashBoundaryResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true when the unit is outside 0–1.
        /// </summary>
        public bool ArcFlashBoundaryResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = ArcFlashBoundaryResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when the unit or the range index is out of bounds.
        /// </summary>
        public int ArcFlashBoundaryResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = ArcFlashBoundaryResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// Both arc flash boundary units use the same font.
        /// </summary>
        public string ArcFlashBoundaryResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.ArcFlashBoundaryResult.RPFont.FontName;
            return fontName;
        }

        public float ArcFlashBoundaryResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.ArcFlashBoundaryResult.RPFont.FontSize;
            return fontSize;
        }

        public bool ArcFlashBoundaryResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.ArcFlashBoundaryResult.RPFont.FontBold;
            return fontBold;
        }

        public bool ArcFlashBoundaryResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.ArcFlashBoundaryResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool ArcFlashBoundaryResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.ArcFlashBoundaryResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // ArcFlashBoundaryResult

        #region WorkingDistanceResult

        /// <summary>
        /// Reads WorkDistanceResult: 0 ResultPrecisionInc, 1 ResultPrecisionCm.
        /// </summary>
        private ResultPrecision WorkingDistanceResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.WorkDistanceResult.ResultPrecisionInc;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.WorkDistanceResult.ResultPrecisionCm;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Units 0–1 with a valid range reach the settings; otherwise 0.
        /// </summary>
        public int WorkingDistanceResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = WorkingDistanceResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Unknown working-distance units answer true.
        /// </summary>
        public bool WorkingDistanceResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = WorkingDistanceResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for units outside 0–1.
        /// </summary>
        public bool WorkingDistanceResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = WorkingDistanceResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless both indices pass their checks.
        /// </summary>
        public int WorkingDistanceResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = WorkingDistanceResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The font comes from WorkDistanceResult and is the same for both units.
        /// </summary>
        public string WorkingDistanceResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.WorkDistanceResult.RPFont.FontName;
            return fontName;
        }

        public float WorkingDistanceResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.WorkDistanceResult.RPFont.FontSize;
            return fontSize;
        }

        public bool WorkingDistanceResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.WorkDistanceResult.RPFont.FontBold;
            return fontBold;
        }

        public bool WorkingDistanceResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.WorkDistanceResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool WorkingDistanceResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.WorkDistanceResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // WorkingDistanceResult

        #region CostResult

        /// <summary>
        /// CostResult has a single unit, 0, read from ResultPrecisionCostUnit.
        /// </summary>
        private ResultPrecision CostResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit == 0)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.CostResult.ResultPrecisionCostUnit;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Only unit 0 and a valid range index read the settings; otherwise 0.
        /// </summary>
        public int CostResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = CostResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// true for any unit except 0.
        /// </summary>
        public bool CostResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = CostResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for any unit except 0.
        /// </summary>
        public bool CostResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = CostResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless the unit is 0 and the range index is valid.
        /// </summary>
        public int CostResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = CostResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The single cost font, whatever indexUnit holds.
        /// </summary>
        public string CostResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.CostResult.RPFont.FontName;
            return fontName;
        }

        public float CostResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.CostResult.RPFont.FontSize;
            return fontSize;
        }

        public bool CostResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.CostResult.RPFont.FontBold;
            return fontBold;
        }

        public bool CostResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.CostResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool CostResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.CostResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // CostResult

        #region UseNORRITIXDefaultSettings

        /// <summary>
        /// Reads the default-settings flag straight from ResultParameterData, which must already
        /// exist.
        /// </summary>
        public bool IsUseNORRITIXDefaultSettings()
        {
            return this.ResultParameterData.UseNORRITIXDefaultSettings;
        }

        #endregion

        #region TemperatureResult

        /// <summary>
        /// Temperature units: 0 ResultPrecisionTemperatureF, 1 ResultPrecisionTemperatureC.
        /// </summary>
        private ResultPrecision TemperatureResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.TemperatureResult.ResultPrecisionTemperatureF;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.TemperatureResult.ResultPrecisionTemperatureC;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Checks 0–1 and the range bound; failure returns 0.
        /// </summary>
        public int TemperatureResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = TemperatureResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–1 answer true.
        /// </summary>
        public bool TemperatureResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = TemperatureResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for units outside 0–1.
        /// </summary>
        public bool TemperatureResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = TemperatureResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when either index is out of bounds.
        /// </summary>
        public int TemperatureResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = TemperatureResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// Both temperature units share one font.
        /// </summary>
        public string TemperatureResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.TemperatureResult.RPFont.FontName;
            return fontName;
        }

        public float TemperatureResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.TemperatureResult.RPFont.FontSize;
            return fontSize;
        }

        public bool TemperatureResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.TemperatureResult.RPFont.FontBold;
            return fontBold;
        }

        public bool TemperatureResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.TemperatureResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool TemperatureResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.TemperatureResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // TemperatureResult

        #region TorqueResult

        /// <summary>
        /// Torque units: 0 ResultPrecisionTorqueLB_FT, 1 ResultPrecisionTorqueKg_Msquare.
        /// </summary>
        private ResultPrecision TorqueResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.TorqueResult.ResultPrecisionTorqueLB_FT;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.TorqueResult.ResultPrecisionTorqueKg_Msquare;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Precision for units 0–1 with a valid range; otherwise 0.
        /// </summary>
        public int TorqueResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = TorqueResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Unknown torque units answer true.
        /// </summary>
        public bool TorqueResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = TorqueResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true when the unit is outside 0–1.
        /// </summary>
        public bool TorqueResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = TorqueResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless both the unit and the range index are in bounds.
        /// </summary>
        public int TorqueResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = TorqueResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// One torque font for both units.
        /// </summary>
        public string TorqueResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.TorqueResult.RPFont.FontName;
            return fontName;
        }

        public float TorqueResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.TorqueResult.RPFont.FontSize;
            return fontSize;
        }

        public bool TorqueResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.TorqueResult.RPFont.FontBold;
            return fontBold;
        }

        public bool TorqueResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.TorqueResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool TorqueResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.TorqueResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // TorqueResult

        #region InertiaResult

        /// <summary>
        /// Three inertia units: 0 ResultPrecisionInertiaH_MW_sec_Per_MVA, 1
        /// ResultPrecisionInertiaWRsquare, 2 ResultPrecisionInertialb_ftsquare.
        /// </summary>
        private ResultPrecision InertiaResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 2)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.InertiaResult.ResultPrecisionInertiaH_MW_sec_Per_MVA;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.InertiaResult.ResultPrecisionInertiaWRsquare;
                        break;

                    case 2:
                        resultPrecision = m_ResultParameter.InertiaResult.ResultPrecisionInertialb_ftsquare;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// The 0–2 bound covers the three inertia units; input outside it returns 0.
        /// </summary>
        public int InertiaResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 2 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = InertiaResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–2 answer true.
        /// </summary>
        public bool InertiaResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 2)
            {
                ResultPrecision resultPrecision = InertiaResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for units outside 0–2.
        /// </summary>
        public bool InertiaResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 2)
            {
                ResultPrecision resultPrecision = InertiaResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless the unit is within 0–2 and the range index is valid.
        /// </summary>
        public int InertiaResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 2 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = InertiaResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// All three inertia units share the InertiaResult font.
        /// </summary>
        public string InertiaResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.InertiaResult.RPFont.FontName;
            return fontName;
        }

        public float InertiaResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.InertiaResult.RPFont.FontSize;
            return fontSize;
        }

        public bool InertiaResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.InertiaResult.RPFont.FontBold;
            return fontBold;
        }

        public bool InertiaResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.InertiaResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool InertiaResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.InertiaResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // InertiaResult

        #region WeightResult

        /// <summary>
        /// Weight units: 0 ResultPrecisionWeightLb, 1 ResultPrecisionWeightKg.
        /// </summary>
        private ResultPrecision WeightResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.WeightResult.ResultPrecisionWeightLb;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.WeightResult.ResultPrecisionWeightKg;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Precision for units 0–1 and a valid range; otherwise 0.
        /// </summary>
        public int WeightResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = WeightResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Unknown weight units answer true.
        /// </summary>
        public bool WeightResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = WeightResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for units outside 0–1.
        /// </summary>
        public bool WeightResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = WeightResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when either index fails its check.
        /// </summary>
        public int WeightResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = WeightResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// Both weight units share one font.
        /// </summary>
        public string WeightResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.WeightResult.RPFont.FontName;
            return fontName;
        }

        public float WeightResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.WeightResult.RPFont.FontSize;
            return fontSize;
        }

        public bool WeightResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.WeightResult.RPFont.FontBold;
            return fontBold;
        }

        public bool WeightResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.WeightResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool WeightResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.WeightResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // WeightResult

        #region AngleResult

        /// <summary>
        /// Angle units: 0 ResultPrecisionAngleDegree, 1 ResultPrecisionAngleRadiant.
        /// </summary>
        private ResultPrecision AngleResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.AngleResult.ResultPrecisionAngleDegree;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.AngleResult.ResultPrecisionAngleRadiant;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Units 0–1 with an in-range index reach the settings; otherwise 0.
        /// </summary>
        public int AngleResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = AngleResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–1 answer true.
        /// </summary>
        public bool AngleResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = AngleResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true when the unit is outside 0–1.
        /// </summary>
        public bool AngleResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = AngleResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless both indices are in bounds.
        /// </summary>
        public int AngleResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = AngleResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The AngleResult font is shared by both units.
        /// </summary>
        public string AngleResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.AngleResult.RPFont.FontName;
            return fontName;
        }

        public float AngleResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.AngleResult.RPFont.FontSize;
            return fontSize;
        }

        public bool AngleResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.AngleResult.RPFont.FontBold;
            return fontBold;
        }

        public bool AngleResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.AngleResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool AngleResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.AngleResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // AngleResult

        #region LoadingResult

        /// <summary>
        /// LoadingResult has a single unit, 0, read from ResultPrecisionLoadingPercent.
        /// </summary>
        private ResultPrecision LoadingResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit == 0)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.LoadingResult.ResultPrecisionLoadingPercent;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Only unit 0 with a valid range index reads the settings; otherwise 0.
        /// </summary>
        public int LoadingResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = LoadingResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// true for any unit but 0.
        /// </summary>
        public bool LoadingResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = LoadingResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for any unit but 0.
        /// </summary>
        public bool LoadingResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = LoadingResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless the unit is 0 and the range is valid.
        /// </summary>
        public int LoadingResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = LoadingResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The single loading font, whatever indexUnit holds.
        /// </summary>
        public string LoadingResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.LoadingResult.RPFont.FontName;
            return fontName;
        }

        public float LoadingResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.LoadingResult.RPFont.FontSize;
            return fontSize;
        }

        public bool LoadingResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.LoadingResult.RPFont.FontBold;
            return fontBold;
        }

        public bool LoadingResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.LoadingResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool LoadingResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.LoadingResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // LoadingResult

        #region DeviceIDResult

        /// <summary>
        /// DeviceIDResult has only unit 0, read from ResultPrecisionDeviceID.
        /// </summary>
        private ResultPrecision DeviceIDResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit == 0)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.DeviceIDResult.ResultPrecisionDeviceID;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Precision only for unit 0 and an in-range index; otherwise 0.
        /// </summary>
        public int DeviceIDResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = DeviceIDResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// true for any unit other than 0.
        /// </summary>
        public bool DeviceIDResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = DeviceIDResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for any unit other than 0.
        /// </summary>
        public bool DeviceIDResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = DeviceIDResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless unit 0 and a valid range index are given.
        /// </summary>
        public int DeviceIDResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = DeviceIDResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The DeviceIDResult font, independent of indexUnit.
        /// </summary>
        public string DeviceIDResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.DeviceIDResult.RPFont.FontName;
            return fontName;
        }

        public float DeviceIDResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.DeviceIDResult.RPFont.FontSize;
            return fontSize;
        }

        public bool DeviceIDResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.DeviceIDResult.RPFont.FontBold;
            return fontBold;
        }

        public bool DeviceIDResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.DeviceIDResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool DeviceIDResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.DeviceIDResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // DeviceIDResult

        #region DeviceGroundingResult

        /// <summary>
        /// DeviceGroundingResult has only unit 0, read from ResultPrecisionDeviceGrounding.
        /// </summary>
        private ResultPrecision DeviceGroundingResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit == 0)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.DeviceGroundingResult.ResultPrecisionDeviceGrounding;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Only unit 0 with a valid range reaches the settings; otherwise 0.
        /// </summary>
        public int DeviceGroundingResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = DeviceGroundingResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// true when the unit is not 0.
        /// </summary>
        public bool DeviceGroundingResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = DeviceGroundingResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true when the unit is not 0.
        /// </summary>
        public bool DeviceGroundingResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit == 0)
            {
                ResultPrecision resultPrecision = DeviceGroundingResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless the unit is 0 and the range index is in bounds.
        /// </summary>
        public int DeviceGroundingResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit == 0 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = DeviceGroundingResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The single device grounding font for any unit number.
        /// </summary>
        public string DeviceGroundingResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.DeviceGroundingResult.RPFont.FontName;
            return fontName;
        }

        public float DeviceGroundingResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.DeviceGroundingResult.RPFont.FontSize;
            return fontSize;
        }

        public bool DeviceGroundingResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.DeviceGroundingResult.RPFont.FontBold;
            return fontBold;
        }

        public bool DeviceGroundingResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.DeviceGroundingResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool DeviceGroundingResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.DeviceGroundingResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // DeviceGroundingResult

        #region EnergyResult

        /// <summary>
        /// Units 0 and 1 pass the guard, selecting ResultPrecisionWh and ResultPrecisionkWh
        /// respectively.
        /// </summary>
        private ResultPrecision EnergyResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.EnergyResult.ResultPrecisionWh;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.EnergyResult.ResultPrecisionkWh;
                        break;

                    case 2:
                        resultPrecision = m_ResultParameter.EnergyResult.ResultPrecisionMWh;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// The bound here is 0–1, so only the Wh and kWh settings are reachable through this
        /// method; anything else returns 0.
        /// </summary>
        public int EnergyResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = EnergyResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// true for units outside 0–1.
        /// </summary>
        public bool EnergyResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = EnergyResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for units outside 0–1.
        /// </summary>
        public bool EnergyResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = EnergyResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless the unit is 0 or 1 and the range index is valid.
        /// </summary>
        public int EnergyResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = EnergyResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// One EnergyResult font serves every unit.
        /// </summary>
        public string EnergyResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.EnergyResult.RPFont.FontName;
            return fontName;
        }

        public float EnergyResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.EnergyResult.RPFont.FontSize;
            return fontSize;
        }

        public bool EnergyResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.EnergyResult.RPFont.FontBold;
            return fontBold;
        }

        public bool EnergyResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.EnergyResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool EnergyResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.EnergyResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // EnergyResult

        #region LocationDistanceResult

        /// <summary>
        /// Unit 0 selects ResultPrecisionLocationDistance. Unit 1 passes the guard but matches no
        /// case, so it gets a newly constructed ResultPrecision.
        /// </summary>
        private ResultPrecision LocationDistanceResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.LocationDistanceResult.ResultPrecisionLocationDistance;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Both 0 and 1 pass this check. For unit 1, the value is read from the new ResultPrecision
        /// returned by the selector, not from stored settings.
        /// </summary>
        public int LocationDistanceResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = LocationDistanceResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// For unit 1 this reports the new object's HideZeroValues; units outside 0–1 answer true.
        /// </summary>
        public bool LocationDistanceResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = LocationDistanceResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// Unit 1 likewise reads the new object's SuppressLaggingZeros; other out-of-range units
        /// give true.
        /// </summary>
        public bool LocationDistanceResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = LocationDistanceResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// For unit 1 the range value comes from the new ResultPrecision; invalid indices return 0.
        /// </summary>
        public int LocationDistanceResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = LocationDistanceResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The LocationDistanceResult font, independent of indexUnit.
        /// </summary>
        public string LocationDistanceResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.LocationDistanceResult.RPFont.FontName;
            return fontName;
        }

        public float LocationDistanceResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.LocationDistanceResult.RPFont.FontSize;
            return fontSize;
        }

        public bool LocationDistanceResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.LocationDistanceResult.RPFont.FontBold;
            return fontBold;
        }

        public bool LocationDistanceResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.LocationDistanceResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool LocationDistanceResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.LocationDistanceResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // LocationDistanceResult

        #region ElevationResult

        /// <summary>
        /// Unit 0 selects the ElevationResult ResultPrecisionFeet. Unit 1 passes the guard without
        /// a matching case and gets a new ResultPrecision.
        /// </summary>
        private ResultPrecision ElevationResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.ElevationResult.ResultPrecisionFeet;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Units 0 and 1 both reach a ResultPrecision; unit 1 reads the new object's Precision.
        /// </summary>
        public int ElevationResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = ElevationResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Unit 1 reports the new object's flag; units outside 0–1 answer true.
        /// </summary>
        public bool ElevationResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = ElevationResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// Unit 1 reads from the new object; units outside 0–1 answer true.
        /// </summary>
        public bool ElevationResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = ElevationResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 for invalid indices; unit 1 returns the new object's Range value.
        /// </summary>
        public int ElevationResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = ElevationResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// One elevation font, whatever unit is asked for.
        /// </summary>
        public string ElevationResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.ElevationResult.RPFont.FontName;
            return fontName;
        }

        public float ElevationResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.ElevationResult.RPFont.FontSize;
            return fontSize;
        }

        public bool ElevationResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.ElevationResult.RPFont.FontBold;
            return fontBold;
        }

        public bool ElevationResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.ElevationResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool ElevationResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.ElevationResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // ElevationResult

        #region LinearSpeedResult

        /// <summary>
        /// Unit 0 selects ResultPrecisionkmPerHour. Unit 1 passes the 0–1 guard but has no case, so
        /// it gets a newly constructed ResultPrecision.
        /// </summary>
        private ResultPrecision LinearSpeedResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.LinearSpeedResult.ResultPrecisionkmPerHour;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// For unit 1, Precision is read from that new object; invalid input returns 0.
        /// </summary>
        public int LinearSpeedResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = LinearSpeedResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–1 answer true; unit 1 reports the new object's flag.
        /// </summary>
        public bool LinearSpeedResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = LinearSpeedResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// Same pattern: true outside 0–1, and the new object's value for unit 1.
        /// </summary>
        public bool LinearSpeedResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = LinearSpeedResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when either index is invalid; unit 1 uses the new object's Range.
        /// </summary>
        public int LinearSpeedResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = LinearSpeedResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The LinearSpeedResult font, regardless of indexUnit.
        /// </summary>
        public string LinearSpeedResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.LinearSpeedResult.RPFont.FontName;
            return fontName;
        }

        public float LinearSpeedResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.LinearSpeedResult.RPFont.FontSize;
            return fontSize;
        }

        public bool LinearSpeedResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.LinearSpeedResult.RPFont.FontBold;
            return fontBold;
        }

        public bool LinearSpeedResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.LinearSpeedResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool LinearSpeedResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.LinearSpeedResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // LinearSpeedResult

        #region NetAccelerationResult

        /// <summary>
        /// Unit 0 selects ResultPrecisionMeterPerSecondSquare. Unit 1 passes the guard but matches
        /// no case and gets a new ResultPrecision.
        /// </summary>
        private ResultPrecision NetAccelerationResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.NetAccelerationResult.ResultPrecisionMeterPerSecondSquare;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Accepts units 0–1; unit 1 reads Precision from the new object.
        /// </summary>
        public int NetAccelerationResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = NetAccelerationResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–1 answer true.
        /// </summary>
        public bool NetAccelerationResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = NetAccelerationResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for units outside 0–1; unit 1 reads the new object.
        /// </summary>
        public bool NetAccelerationResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = NetAccelerationResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when the unit or the range is out of bounds.
        /// </summary>
        public int NetAccelerationResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = NetAccelerationResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// One net acceleration font for all units.
        /// </summary>
        public string NetAccelerationResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.NetAccelerationResult.RPFont.FontName;
            return fontName;
        }

        public float NetAccelerationResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.NetAccelerationResult.RPFont.FontSize;
            return fontSize;
        }

        public bool NetAccelerationResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.NetAccelerationResult.RPFont.FontBold;
            return fontBold;
        }

        public bool NetAccelerationResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.NetAccelerationResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool NetAccelerationResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.NetAccelerationResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // NetAccelerationResult

        #region TractiveEffortResult

        /// <summary>
        /// Tractive effort units: 0 ResultPrecisionkgf, 1 ResultPrecisionMgf.
        /// </summary>
        private ResultPrecision TractiveEffortResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.TractiveEffortResult.ResultPrecisionkgf;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.TractiveEffortResult.ResultPrecisionMgf;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Precision for units 0–1 and a valid range; otherwise 0.
        /// </summary>
        public int TractiveEffortResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = TractiveEffortResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Unknown tractive effort units answer true.
        /// </summary>
        public bool TractiveEffortResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = TractiveEffortResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true when the unit is outside 0–1.
        /// </summary>
        public bool TractiveEffortResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = TractiveEffortResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless both indices pass their checks.
        /// </summary>
        public int TractiveEffortResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = TractiveEffortResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// Both tractive effort units share one font.
        /// </summary>
        public string TractiveEffortResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.TractiveEffortResult.RPFont.FontName;
            return fontName;
        }

        public float TractiveEffortResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.TractiveEffortResult.RPFont.FontSize;
            return fontSize;
        }

        public bool TractiveEffortResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.TractiveEffortResult.RPFont.FontBold;
            return fontBold;
        }

        public bool TractiveEffortResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.TractiveEffortResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool TractiveEffortResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.TractiveEffortResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // TractiveEffortResult

        #region AccelerationResistanceResult

        /// <summary>
        /// Acceleration resistance uses the same two units: 0 ResultPrecisionkgf, 1
        /// ResultPrecisionMgf.
        /// </summary>
        private ResultPrecision AccelerationResistanceResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.AccelerationResistanceResult.ResultPrecisionkgf;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.AccelerationResistanceResult.ResultPrecisionMgf;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Checks 0–1 and the range bound; failure returns 0.
        /// </summary>
        public int AccelerationResistanceResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = AccelerationResistanceResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–1 answer true.
        /// </summary>
        public bool AccelerationResistanceResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = AccelerationResistanceResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for units outside 0–1.
        /// </summary>
        public bool AccelerationResistanceResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = AccelerationResistanceResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when either index is out of bounds.
        /// </summary>
        public int AccelerationResistanceResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = AccelerationResistanceResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// One font for both acceleration resistance units.
        /// </summary>
        public string AccelerationResistanceResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.AccelerationResistanceResult.RPFont.FontName;
            return fontName;
        }

        public float AccelerationResistanceResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.AccelerationResistanceResult.RPFont.FontSize;
            return fontSize;
        }

        public bool AccelerationResistanceResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.AccelerationResistanceResult.RPFont.FontBold;
            return fontBold;
        }

        public bool AccelerationResistanceResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.AccelerationResistanceResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool AccelerationResistanceResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.AccelerationResistanceResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // AccelerationResistanceResult

        #region RollingResistanceResult

        /// <summary>
        /// Rolling resistance: 0 ResultPrecisionkgf, 1 ResultPrecisionMgf.
        /// </summary>
        private ResultPrecision RollingResistanceResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.RollingResistanceResult.ResultPrecisionkgf;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.RollingResistanceResult.ResultPrecisionMgf;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Units 0–1 with a valid range reach the settings; otherwise 0.
        /// </summary>
        public int RollingResistanceResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = RollingResistanceResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Unknown rolling resistance units answer true.
        /// </summary>
        public bool RollingResistanceResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = RollingResistanceResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true when the unit is outside 0–1.
        /// </summary>
        public bool RollingResistanceResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = RollingResistanceResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless both the unit and the range index are valid.
        /// </summary>
        public int RollingResistanceResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = RollingResistanceResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// Both rolling resistance units share one font.
        /// </summary>
        public string RollingResistanceResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.RollingResistanceResult.RPFont.FontName;
            return fontName;
        }

        public float RollingResistanceResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.RollingResistanceResult.RPFont.FontSize;
            return fontSize;
        }

        public bool RollingResistanceResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.RollingResistanceResult.RPFont.FontBold;
            return fontBold;
        }

        public bool RollingResistanceResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.RollingResistanceResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool RollingResistanceResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.RollingResistanceResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // RollingResistanceResult

        #region CurveResistanceResult

        /// <summary>
        /// Curve resistance: 0 ResultPrecisionkgf, 1 ResultPrecisionMgf.
        /// </summary>
        private ResultPrecision CurveResistanceResultParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.CurveResistanceResult.ResultPrecisionkgf;
                        break;

                    case 1:
                        resultPrecision = m_ResultParameter.CurveResistanceResult.ResultPrecisionMgf;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Precision for units 0–1 and an in-range index; otherwise 0.
        /// </summary>
        public int CurveResistanceResultParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = CurveResistanceResultParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–1 answer true.
        /// </summary>
        public bool CurveResistanceResultParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = CurveResistanceResultParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for units outside 0–1.
        /// </summary>
        public bool CurveResistanceResultParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = CurveResistanceResultParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when either index fails its check.
        /// </summary>
        public int CurveResistanceResultParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = CurveResistanceResultParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The CurveResistanceResult font is shared by both units.
        /// </summary>
        public string CurveResistanceResultParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.CurveResistanceResult.RPFont.FontName;
            return fontName;
        }

        public float CurveResistanceResultParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.CurveResistanceResult.RPFont.FontSize;
            return fontSize;
        }

        public bool CurveResistanceResultParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.CurveResistanceResult.RPFont.FontBold;
            return fontBold;
        }

        public bool CurveResistanceResultParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.CurveResistanceResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool CurveResistanceResultParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.CurveResistanceResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // CurveResistanceResult

        #region AverageOutageDurationResult

        /// <summary>
        /// Unit 0 selects ResultPrecisionAverageOutageDuration. Unit 1 passes the guard with no
        /// matching case and receives a newly constructed ResultPrecision.
        /// </summary>
        private ResultPrecision AverageOutageDurationParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.AverageOutageDurationResult.ResultPrecisionAverageOutageDuration;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Both 0 and 1 are accepted; unit 1 reads Precision from the new object, and invalid input
        /// gives 0.
        /// </summary>
        public int AverageOutageDurationParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = AverageOutageDurationParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–1 answer true; unit 1 reports the new object's flag.
        /// </summary>
        public bool AverageOutageDurationParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = AverageOutageDurationParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// The same pattern: true outside 0–1, and the new object's flag for unit 1.
        /// </summary>
        public bool AverageOutageDurationParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = AverageOutageDurationParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 for invalid indices; unit 1 uses the new object's Range.
        /// </summary>
        public int AverageOutageDurationParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = AverageOutageDurationParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The AverageOutageDurationResult font, whatever indexUnit holds.
        /// </summary>
        public string AverageOutageDurationParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.AverageOutageDurationResult.RPFont.FontName;
            return fontName;
        }

        public float AverageOutageDurationParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.AverageOutageDurationResult.RPFont.FontSize;
            return fontSize;
        }

        public bool AverageOutageDurationParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.AverageOutageDurationResult.RPFont.FontBold;
            return fontBold;
        }

        public bool AverageOutageDurationParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.AverageOutageDurationResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool AverageOutageDurationParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.AverageOutageDurationResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // AverageOutageDurationResult

        #region AnnualOutageDurationResult

        /// <summary>
        /// Reads AnnualOutageDurationResult: unit 0 selects ResultPrecisionHrPerYr, and unit 1
        /// passes the guard without a case and gets a new ResultPrecision.
        /// </summary>
        private ResultPrecision AnnualOutrageDurationParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.AnnualOutageDurationResult.ResultPrecisionHrPerYr;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Accepts units 0–1; unit 1 reads the new object's Precision, and invalid input returns 0.
        /// </summary>
        public int AnnualOutrageDurationParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = AnnualOutrageDurationParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–1 answer true.
        /// </summary>
        public bool AnnualOutrageDurationParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = AnnualOutrageDurationParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for units outside 0–1; unit 1 reads the new object.
        /// </summary>
        public bool AnnualOutrageDurationParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = AnnualOutrageDurationParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when the unit or the range is out of bounds.
        /// </summary>
        public int AnnualOutrageDurationParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = AnnualOutrageDurationParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The font comes from AnnualOutageDurationResult and ignores the unit number.
        /// </summary>
        public string AnnualOutrageDurationParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.AnnualOutageDurationResult.RPFont.FontName;
            return fontName;
        }

        public float AnnualOutrageDurationParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.AnnualOutageDurationResult.RPFont.FontSize;
            return fontSize;
        }

        public bool AnnualOutrageDurationParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.AnnualOutageDurationResult.RPFont.FontBold;
            return fontBold;
        }

        public bool AnnualOutrageDurationParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.AnnualOutageDurationResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool AnnualOutrageDurationParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.AnnualOutageDurationResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion // AnnualOutageDurationResult

        #region ECOSTResult

        /// <summary>
        /// Unit 0 selects ResultPrecisionkPerYr of ECOSTResult; unit 1 passes the guard but matches
        /// no case and gets a new ResultPrecision.
        /// </summary>
        private ResultPrecision ECOSTParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.ECOSTResult.ResultPrecisionkPerYr;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// For unit 1, Precision comes from the new object; invalid input returns 0.
        /// </summary>
        public int ECOSTParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = ECOSTParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–1 answer true.
        /// </summary>
        public bool ECOSTParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = ECOSTParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true for units outside 0–1.
        /// </summary>
        public bool ECOSTParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = ECOSTParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 unless both indices are valid; unit 1 reads the new object's Range.
        /// </summary>
        public int ECOSTParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = ECOSTParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The ECOSTResult font, for any unit number.
        /// </summary>
        public string ECOSTParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.ECOSTResult.RPFont.FontName;
            return fontName;
        }

        public float ECOSTParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.ECOSTResult.RPFont.FontSize;
            return fontSize;
        }

        public bool ECOSTParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.ECOSTResult.RPFont.FontBold;
            return fontBold;
        }

        public bool ECOSTParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.ECOSTResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool ECOSTParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.ECOSTResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion

        #region IEARResult

        /// <summary>
        /// Unit 0 selects ResultPrecisionDollarPerkWh of IEARResult; unit 1 passes the guard with
        /// no case and gets a new ResultPrecision.
        /// </summary>
        private ResultPrecision IEARParameter(int indexUnit)
        {
            ResultPrecision resultPrecision = new ResultPrecision();

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                switch (indexUnit)
                {
                    case 0:
                        resultPrecision = m_ResultParameter.IEARResult.ResultPrecisionDollarPerkWh;
                        break;
                }
            }

            return resultPrecision;
        }

        /// <summary>
        /// Units 0–1 are accepted, and unit 1 reads Precision from the new object; anything else
        /// returns 0.
        /// </summary>
        public int IEARParameterRange(int indexUnit, int rangeIndex)
        {
            int precision = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = IEARParameter(indexUnit);
                precision = resultPrecision.Precision(rangeIndex);
            }

            return precision;
        }

        /// <summary>
        /// Units outside 0–1 answer true; unit 1 reports the new object's flag.
        /// </summary>
        public bool IEARParameterHideZeroValues(int indexUnit)
        {
            bool hideZeroValues = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = IEARParameter(indexUnit);
                hideZeroValues = resultPrecision.HideZeroValues;
            }

            return hideZeroValues;
        }

        /// <summary>
        /// true outside 0–1; unit 1 reads the new object.
        /// </summary>
        public bool IEARParameterSuppressLaggingZeros(int indexUnit)
        {
            bool suppressLaggingZeros = true;

            if (indexUnit >= 0 && indexUnit <= 1)
            {
                ResultPrecision resultPrecision = IEARParameter(indexUnit);
                suppressLaggingZeros = resultPrecision.SuppressLaggingZeros;
            }

            return suppressLaggingZeros;
        }

        /// <summary>
        /// 0 when either index is out of bounds; unit 1 uses the new object's Range.
        /// </summary>
        public int IEARParameterRangeValue(int indexUnit, int rangeIndex)
        {
            int rangeValue = 0;

            if (indexUnit >= 0 && indexUnit <= 1 &&
                rangeIndex >= 0 && rangeIndex < ResultPrecision.MAX_RANGES)
            {
                ResultPrecision resultPrecision = IEARParameter(indexUnit);
                rangeValue = resultPrecision.Range(rangeIndex);
            }

            return rangeValue;
        }

        /// <summary>
        /// The IEARResult font, shared by every unit number.
        /// </summary>
        public string IEARParameterFontName(int indexUnit)
        {
            string fontName = m_ResultParameter.IEARResult.RPFont.FontName;
            return fontName;
        }

        public float IEARParameterFontSize(int indexUnit)
        {
            float fontSize = m_ResultParameter.IEARResult.RPFont.FontSize;
            return fontSize;
        }

        public bool IEARParameterFontBold(int indexUnit)
        {
            bool fontBold = m_ResultParameter.IEARResult.RPFont.FontBold;
            return fontBold;
        }

        public bool IEARParameterFontItalic(int indexUnit)
        {
            bool fontItalic = m_ResultParameter.IEARResult.RPFont.FontItalic;
            return fontItalic;
        }

        public bool IEARParameterFontUnderline(int indexUnit)
        {
            bool fontUnderline = m_ResultParameter.IEARResult.RPFont.FontUnderline;
            return fontUnderline;
        }

        #endregion

#endregion // ResultParameter
#endregion
    }
}
