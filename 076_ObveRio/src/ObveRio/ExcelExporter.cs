/*
 * Wraps one SmartXLS workbook created in the constructor, letting callers add sheets, pick the
 * active sheet and count sheets.
 */
using System.Data.OleDb;
using SmartXLS;
using MongoDB.Driver;
using MongoDB.Bson;

namespace ObveRio
{
    public class ExcelExporter
    {
        #region Member Variables
        WorkBook m_book;
        #endregion

        #region Constructors/Destructor/etc
        public ExcelExporter()
        {
            m_book = new WorkBook();
        }
        #endregion

        #region Public Members
        public void AddSheet()
        {
            m_book.NumSheets++;
        }

        public int SetSheet(int sheet)
        {
            m_book.Sheet = sheet;
            // The active sheet is set first, so this is the last row of the sheet just selected.
            return m_book.LastRow;
        }

        public int GetNumSheets() { return m_book.NumSheets; }
        #endregion
    }
}
