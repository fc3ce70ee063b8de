/*
 * Names the revisions a recording can be tagged with, and the file-path properties and revision
 * query that both reader classes implement.
 */
namespace ComtradeReader
{
    public enum IEEEStandard
    {
        IEEE1991 = 0,
        IEEE1999 = 1,
        IEEE2013 = 2,
        INVALID = 3,
    }

    interface IComtradeReader
    {
        IEEEStandard GetStandard();
        #region Properties
        string HeaderFile { get; set; }
        string ConfigFile { get; set; }
        string DataFile { get; set; }
        string InfoFile { get; set; }
        #endregion
    }
}
