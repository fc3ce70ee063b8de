/*
 * Declares two callback-style interfaces for theme work and one pen interface, plus enums whose
 * members index colors, pens, service states, layers and symbols. No enum member has an explicit
 * value, so each enum numbers its members from zero in declaration order. Where an enum ends in a
 * Count or Max member, that member equals the number of members before it, so it can size an array
 * indexed by the enum. The first 29 color members match the 29 pen members by position, so one
 * integer index can address both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;


namespace QuadeVex
{
    /// <summary>
    /// All but the two bool queries return void, so data reaches the caller only through the
    /// collections it passes in or through the ref parameter of GetThemeFolder.
    /// </summary>
    public interface IThemeCallback
    {
        void GetPresentations(ArrayList Presentations);

        void SetTheme(string SelectedTheme);

        void SetThemeGlobal(string SelectedTheme, ArrayList Presentations);

        void UpdateKeys();

        /// <summary>
        /// As a ref argument, the caller's variable must be assigned before the call, and the
        /// implementer may replace its value, which the caller then reads after the call returns.
        /// </summary>
        void GetThemeFolder(ref string folder);

        void OnCommandHelp(uint helpID);

        void CloseHelpWnd(int editorHandle);

        bool IsLORDELINKey();

        bool IsProjectOpenedExclusively();

        /// <summary>
        /// Both lists come from the caller, and the method returns nothing, so any result can reach
        /// the caller only by changing these lists.
        /// </summary>
        void GetCurrentProjectBusAreaData(ArrayList busAreaID, ArrayList busAreaName);

        /// <summary>
        /// Follows the same pattern as the bus-area call, but with a typed generic list instead of
        /// an untyped ArrayList.
        /// </summary>
        void GetCurrentProjectFeederData(List<BELMEREXProjectSpecificFeederInfo> listFeeders);

        void SetCurrentProjectFeederData(List<BELMEREXProjectSpecificFeederInfo> listFeeders);

        void UpdateToolbarThemes(string oldTheme, string newTheme);

        void UpdateStatusText(string text);
    }

    /// <summary>
    /// Worked values from declaration order: Color_3P = 0, DefaultBlue = 32, Energized_AC = 33,
    /// ETAP_Alarm = 55, MFXlt_Default = 82, NoTag = 163. Inserting a member anywhere but just
    /// before ThemeColorCount shifts every later value, so stored integers or arrays indexed by
    /// this enum would then point at the wrong entry.
    /// </summary>
    [Serializable()]
    public enum ThemeColorIndexEnum
    {
        #region Network Settings

        Color_3P,
        Color_SP2W,
        Color_SP3W,
        Color_DC,
        Color_UNKNOWN,
        Color_SP2A,
        Color_SP2B,
        Color_SP2C,
        Color_SP2AB,
        Color_SP2BC,
        Color_SP2CA,
        Color_SP3A,
        Color_SP3B,
        Color_SP3C,
        Color_SP3AB,
        Color_SP3BC,
        Color_SP3CA,
        Color_LL,
        Color_L1,
        Color_L2,
        Color_SP2U,
        Color_SP3U,
        Color_GRD,
        Color_INSTR,
        Color_UGSGRD,
        Color_3P4,
        Color_SP1A,
        Color_SP1B,
        Color_SP1C,
        /// <summary>
        /// CustomOverride (29) is the first member with no counterpart in ThemePenIndexEnum, whose
        /// last real member is Pen_SP1C (28).
        /// </summary>
        CustomOverride,
        DefaultBlack,
        DefaultLightGray,
        DefaultBlue,

        #endregion


        #region Display Option Settings

        Energized_AC,
        Energized_DC,
        Energized_Comp,

        Deenergized_AC,
        Deenergized_DC,
        Deenergized_Comp,

        GroundSwitch_AC,
        GroundSwitch_DC,
        GroundSwitch_Comp,
        GroundSwitch_Grounded,

        Pins_AC,
        Pins_DC,
        Pins_Comp,

        Selected_AC,
        Selected_DC,
        Selected_Comp,

        FaultedBus_AC,
        FaultedBus_DC,

        Annotation_AC,
        Annotation_DC,
        Annotation_Comp,
        Annotation_ACDC,

        #endregion


        #region Shared Colors with ETAP and PSMS
        ETAP_Alarm,
        ETAP_Warning,
        ETAP_AcknowledgedAlarm,

        PSMS_Alarm,
        PSMS_Warning,
        PSMS_AcknowledgedAlarm,
        #endregion

        #region Results Settings

        Results,
        #endregion


        #region Web Settings

        Hyperlink,
        VisitedHyperlink,
        #endregion

        #region DSSched Settings

        Online,
        Playback,
        #endregion

        #region Background Settings

        Grid,
        Background,
        Zoom,
        #endregion

        #region Instrumentation Settings
        Meters_INSTR,
        PTrans_INSTR,
        #endregion

        #region Ground Settings
        LV_Earth_Earth,
        LV_Earth_Neutral_Combined,
        LV_Earth_Neutral_Separated,
        LV_Earth_Neutral_Combined_Separate,
        LV_Isolate_Earth,
        LV_National_Electric_Code,
        LV_Undetermined,

        HV_GroundSystem_Solid,
        HV_GroundSystem_LowZ,
        HV_GroundSystem_HighZ,
        HV_GroundSystem_Grounded,
        #endregion

        #region Show As BG Color Settings

        MFXlt_Default,

        /// <summary>
        /// The members that follow form groups of four suffixes per color: the AC groups take
        /// values 83 to 98, the DC groups 99 to 114, and the Nu groups 115 to 130.
        /// </summary>
        MFXltACBlack_NHNINS,
        MFXltACBlack_NHINS,
        MFXltACBlack_HNISN,
        MFXltACBlack_HINS,

        MFXltACRed_NHNINS,
        MFXltACRed_NHINS,
        MFXltACRed_HNISN,
        MFXltACRed_HINS,

        MFXltACGreen_NHNINS,
        MFXltACGreen_NHINS,
        MFXltACGreen_HNISN,
        MFXltACGreen_HINS,

        MFXltACBlue_NHNINS,
        MFXltACBlue_NHINS,
        MFXltACBlue_HNISN,
        MFXltACBlue_HINS,

        MFXltDCBlack_NHNINS,
        MFXltDCBlack_NHINS,
        MFXltDCBlack_HNISN,
        MFXltDCBlack_HINS,

        MFXltDCRed_NHNINS,
        MFXltDCRed_NHINS,
        MFXltDCRed_HNISN,
        MFXltDCRed_HINS,

        MFXltDCGreen_NHNINS,
        MFXltDCGreen_NHINS,
        MFXltDCGreen_HNISN,
        MFXltDCGreen_HINS,

        MFXltDCBlue_NHNINS,
        MFXltDCBlue_NHINS,
        MFXltDCBlue_HNISN,
        MFXltDCBlue_HINS,

        MFXltNuBlack_NHNINS,
        MFXltNuBlack_NHINS,
        MFXltNuBlack_HNISN,
        MFXltNuBlack_HINS,

        MFXltNuRed_NHNINS,
        MFXltNuRed_NHINS,
        MFXltNuRed_HNISN,
        MFXltNuRed_HINS,

        MFXltNuGreen_NHNINS,
        MFXltNuGreen_NHINS,
        MFXltNuGreen_HNISN,
        MFXltNuGreen_HINS,

        MFXltNuBlue_NHNINS,
        MFXltNuBlue_NHINS,
        MFXltNuBlue_HNISN,
        MFXltNuBlue_HINS,


        /// <summary>
        /// The DC-only groups that follow have eight members per color, taking values 131 to 162.
        /// </summary>
        MFXltDCBlack_NENHNINS,
        MFXltDCBlack_NENHINS,
        MFXltDCBlack_NEHNISN,
        MFXltDCBlack_NEHINS,

        MFXltDCBlack_ENHNINS,
        MFXltDCBlack_ENHINS,
        MFXltDCBlack_EHNISN,
        MFXltDCBlack_EHINS,

        MFXltDCRed_NENHNINS,
        MFXltDCRed_NENHINS,
        MFXltDCRed_NEHNISN,
        MFXltDCRed_NEHINS,

        MFXltDCRed_ENHNINS,
        MFXltDCRed_ENHINS,
        MFXltDCRed_EHNISN,
        MFXltDCRed_EHINS,

        MFXltDCGreen_NENHNINS,
        MFXltDCGreen_NENHINS,
        MFXltDCGreen_NEHNISN,
        MFXltDCGreen_NEHINS,

        MFXltDCGreen_ENHNINS,
        MFXltDCGreen_ENHINS,
        MFXltDCGreen_EHNISN,
        MFXltDCGreen_EHINS,

        MFXltDCBlue_NENHNINS,
        MFXltDCBlue_NENHINS,
        MFXltDCBlue_NEHNISN,
        MFXltDCBlue_NEHINS,

        MFXltDCBlue_ENHNINS,
        MFXltDCBlue_ENHINS,
        MFXltDCBlue_EHNISN,
        MFXltDCBlue_EHINS,

        #endregion

        #region OLV shared colors
        NoTag,

        BadQuality,
        #endregion

        /// <summary>
        /// Equals 165, the number of members before it, so an array of that length has one slot for
        /// each color index.
        /// </summary>
        ThemeColorCount
    }

    /// <summary>
    /// Members run Pen_3P = 0 to Pen_SP1C = 28, in the same order as Color_3P to Color_SP1C. For
    /// example, (int)Pen_SP2A and (int)Color_SP2A are both 5, so the two lists must change together
    /// for this match to hold.
    /// </summary>
    [Serializable()]
    public enum ThemePenIndexEnum
    {
        #region Network Settings
        Pen_3P,
        Pen_SP2W,
        Pen_SP3W,
        Pen_DC,
        Pen_UNKNOWN,
        Pen_SP2A,
        Pen_SP2B,
        Pen_SP2C,
        Pen_SP2AB,
        Pen_SP2BC,
        Pen_SP2CA,
        Pen_SP3A,
        Pen_SP3B,
        Pen_SP3C,
        Pen_SP3AB,
        Pen_SP3BC,
        Pen_SP3CA,
        Pen_LL,
        Pen_L1,
        Pen_L2,
        Pen_SP2U,
        Pen_SP3U,
        Pen_GRD,
        Pen_INSTR,
        Pen_UGSGRD,
        Pen_3P4,
        Pen_SP1A,
        Pen_SP1B,
        Pen_SP1C,
        #endregion

        /// <summary>
        /// Equals 29, the number of pen members before it.
        /// </summary>
        ThemePenCount
    }

    /// <summary>
    /// InternalChange and SetInternalChange form a get/set pair for a single flag that the
    /// implementer holds.
    /// </summary>
    public interface IThemeHandler
    {
        void ApplyTheme();
        bool InternalChange();
        void SetInternalChange(bool bInternalChange);
        bool HandleDefaultTheme();
        bool HasLineThickness();
        bool IsThemeReadOnly();
    }

    [Serializable()]
    public enum PenStyles
    {
        Solid,
        Dash,
        Dot,
        DashDot,
        DashDotDot,
        DashDotDotDot,
        DashDashDot,
        DashDashDotDot,
        DashDashDotDotDot,
        /// <summary>
        /// Equals 9, one past the last real style, so the valid styles are 0 to 8.
        /// </summary>
        PenStylesMax,
    }

    public interface IThemePen
    {

        PenStyles Style
        {
            get;
            set;
        }

        /// <summary>
        /// Only a getter is declared here, unlike Style, LineThickness and Active, so code holding
        /// an IThemePen cannot change its color through this interface.
        /// </summary>
        Color Color
        {
            get;
        }

        float LineThickness
        {
            get;
            set;
        }

        bool Active
        {
            get;
            set;
        }

    };

    [Serializable()]
    public enum ServiceStateIndexEnum
    {
        AsBuild,
        New,
        Future,
        Moved,
        Modified,
        Removed,
        Warehouse,
        Abandoned,
        RepairShop,
        Other,
        /// <summary>
        /// Equals 10, the number of state members before it.
        /// </summary>
        ServiceStateCount
    }

    [Serializable()]
    public enum InstrumentationColor
    {
        /// <summary>
        /// UserDefined is 0, so it is the value of any field of this type that is never assigned.
        /// </summary>
        UserDefined,
        ThreePhase
    }

    [Serializable()]
    public enum ShowAsBGColorElements
    {
        /// <summary>
        /// NONE is 0, so an unassigned field of this type reads as NONE.
        /// </summary>
        NONE,
        PT,
        Meters,
        Relays,
        GroundingElements,
        GroundSwitch,
    }

    #region OLV related
    /// <summary>
    /// Values follow declaration order, from Background = 0 to GridLine = 17, and OLVLayerCount =
    /// 18.
    /// </summary>
    [Serializable()]
    public enum OLVLayerIndexEnum
    {
        Background,
        Legend,
        Border,
        OLEObject,
        GroundGrid,
        GroundingSymbol,

        ComoisitePicture,
        TextboxPolyline,
        Hyperlink,
        Taglink,
        AnnotationInfo,
        AnnotationResultFlow,
        AnnotationResultBus,

        Datablock,
        DatablockConnector,
        Tooltip,
        TooltipConnector,
        GridLine,
        OLVLayerCount
    }

    [Serializable()]
    public enum OLVSymbolIndexEnum
    {
        Source,
        Load,
        Transformer,
        CableLine,
        Composite,
        ACDCElement,
        SwitchDevice,
        ProtectiveDevice,
        CTPT,
        Meter,
        Relay,
        /// <summary>
        /// Equals 11, the number of symbol members from Source (0) to Relay (10).
        /// </summary>
        OLVSymbolCount
    }
    #endregion
}
