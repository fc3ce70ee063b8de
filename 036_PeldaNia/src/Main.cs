/*
 * Defines the data-type enumeration and two holder classes. WorksheetObject carries an Excel
 * interop worksheet with its sheet number, column and row positions, name and time range, and its
 * Clear method releases the COM reference. The finalizer also calls Clear. TagObject describes a
 * tag through its ID, component, element, variable and grouping fields. Its string setters trim
 * input and turn null into empty, and the four fields shown in DisplayString drop the cached text
 * when set, so the text is rebuilt on the next read.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Xml.XPath;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace PeldaNia
{
    public enum DataTypeEnum
    {
        /// <summary>
        /// The values are set explicitly, so their integers stay the same if the members are
        /// reordered.
        /// </summary>
        Hourly = 0,
        Daily = 1,
        Snapshot = 2
    }

    public class WorksheetObject
    {
        public Microsoft.Office.Interop.Excel.Worksheet m_worksheet;
        public bool m_isContinuation;
        public int m_sheetNum;
        public int m_column;
        public int m_endColumn;
        public int m_row;
        public string m_worksheetName;
        public DateTime m_start;
        public DateTime m_end;

        public WorksheetObject()
        {
            m_worksheet = null;
            m_isContinuation = false;
            m_sheetNum = m_column = m_endColumn = m_row = 0;
            m_worksheetName = string.Empty;
            m_start = m_end = DateTime.Now;
        }

        ~WorksheetObject()
        {
            // Clear sets the field to null, so a finalizer that runs after an explicit Clear has
            // nothing left to release.
            Clear();
        }

        public void Clear()
        {
            if (m_worksheet != null)
            {
                int val;
                // ReleaseComObject returns the remaining reference count, so the loop repeats
                // until that count reaches 0 and every wrapper reference is dropped; a non-COM
                // object gives 0 and ends the loop after one pass.
                do
                {
                    val = Marshal.IsComObject(m_worksheet) ? Marshal.ReleaseComObject(m_worksheet) : 0;
                } while (val > 0);
                m_worksheet = null;
            }
        }
    }

    public class TagObject
    {
        private int m_TagID;
        private string m_ComponentName;
        private string m_ElementID;
        private string m_VarName;
        private string m_MType;
        private string m_MArea;
        private string m_MZone;
        private string m_MRegion;
        private string m_DisplayString;
        private bool m_Visible;
        private bool m_IsChecked;

        public TagObject()
        {
            m_TagID = -1;
            m_ComponentName = string.Empty;
            m_ElementID = string.Empty;
            m_VarName = string.Empty;
            m_MType = string.Empty;
            m_MArea = string.Empty;
            m_MZone = string.Empty;
            m_MRegion = string.Empty;
            // Null means the display text has not been built yet; DisplayString fills it on the
            // first read.
            m_DisplayString = null;
            m_Visible = false;
            m_IsChecked = false;
        }

        public override string ToString()
        {
            // Code that formats the object as text, such as list controls, gets DisplayString.
            return DisplayString;
        }

        public int TagID
        {
            get { return m_TagID; }
            set { m_TagID = value; m_DisplayString = null; }
        }

        public string ComponentName
        {
            get { return m_ComponentName; }
            set { m_ComponentName = FixString(value); m_DisplayString = null; }
        }

        public string ElementID
        {
            get { return m_ElementID; }
            set { m_ElementID = FixString(value); m_DisplayString = null; }
        }

        public string VarName
        {
            get { return m_VarName; }
            set { m_VarName = FixString(value); m_DisplayString = null; }
        }

        public string MType
        {
            get { return m_MType; }
            // The M fields are not part of DisplayString, so setting them keeps the cached text.
            set { m_MType = FixString(value); }
        }

        public string MArea
        {
            get { return m_MArea; }
            set { m_MArea = FixString(value); }
        }

        public string MZone
        {
            get { return m_MZone; }
            set { m_MZone = FixString(value); }
        }

        public string MRegion
        {
            get { return m_MRegion; }
            set { m_MRegion = FixString(value); }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        public bool IsChecked
        {
            get { return m_IsChecked; }
            set { m_IsChecked = value; }
        }

        public string DisplayString
        {
            get
            {
                if (m_DisplayString == null)
                {
                    var eid = string.Empty;
                    // TagID 5, ComponentName "Pump", ElementID "A1" and VarName "Flow" give "5
                    // (Pump - A1 - Flow)"; with an empty ElementID that segment is dropped, giving
                    // "5 (Pump - Flow)".
                    if (!string.IsNullOrEmpty(ElementID))
                    {
                        eid = string.Format(" - {0}", ElementID);
                    }

                    m_DisplayString = string.Format("{0} ({1}{2} - {3})", TagID, ComponentName, eid, VarName);
                }

                return m_DisplayString;
            }
        }

        private string FixString(string s)
        {
            // Null becomes empty and other values are trimmed, so values stored through the
            // setters are never null and have no outer whitespace.
            if (s == null)
            {
                s = string.Empty;
            }
            else
            {
                s = s.Trim();
            }

            return s;
        }
    }
}
