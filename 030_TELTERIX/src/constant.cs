/*
 * Declares four enumerations: the first two carry explicit values from 0, the last two take
 * implicit ones by position.
 */
namespace TELTERIX
{
    #region Constant Declarations

    public enum Installations
    {
        CAB_Mag = 0,
        CAB_NonMag = 1
    };

    public enum BusRatingTypes
    {
        BRT_Other = 0,
        BRT_MCC = 1,
        BRT_Switchgear = 2,
        BRT_Switchboard = 3,
        BRT_Switchrack = 4
    };

    public enum DocLevel
    {                           //document i.e. filename
        Root,                   //0
        ElementType,
        NORRITIXElementType,
        ElementInstance,
    }

    /// <summary>
    /// Import is 0, so a default ExcelDataXType reads Import, not NotSet, which is 3.
    /// </summary>
    public enum ExcelDataXType
    {
        Import,
        ExportDatasheet,
        ExportDataTables,
        NotSet,
    }
    #endregion
}
