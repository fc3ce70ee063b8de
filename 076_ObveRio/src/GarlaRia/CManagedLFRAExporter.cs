/*
 * Holds export settings (target file path, open flag, parent window handle) and six worksheet
 * objects, and decides per column whether a worksheet's values depend on the unit system. The
 * worksheet setters copy incoming data into the held instances through Assign rather than
 * replacing references, so each field must already hold a worksheet. IsUnitDependent combines a
 * column-name prefix test with per-tab rules keyed on tab and column index. Disposal follows the
 * standard pattern with a virtual hook.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;

namespace GarlaRia
{
    public class CManagedLFRAExporter : IDisposable
    {
        #region Fields
        protected bool m_OpenFileUnderExcel;
        protected string m_ExcelFileNamePath;
        protected int m_ParentWinHandle;
        protected CManagedLFRAWorkSheet m_GeneralData;
        protected CManagedLFRAWorkSheet m_BusData;
        protected CManagedLFRAWorkSheet m_BranchData;
        protected CManagedLFRAWorkSheet m_LoadData;
        protected CManagedLFRAWorkSheet m_SourceData;
        protected CManagedLFRAWorkSheet m_AFRAData;
        protected CultureInfo m_MachineCI;
        protected CultureInfo m_EnglishCI;
        private int m_StartRow;
        private int m_StartColumn;
        #endregion

        #region Properties
        public bool OpenFileUnderExcel
        {
            get { return m_OpenFileUnderExcel; }
        }
        public String ExcelFileNamePath
        {
            get { return m_ExcelFileNamePath; }
            set { m_ExcelFileNamePath = value; }
        }
        public int PerantWinHandle
        {
            get { return m_ParentWinHandle; }
        }
        public CManagedLFRAWorkSheet GeneralData
        {
            get { return m_GeneralData; }
            // Copies value into the existing m_GeneralData; every worksheet setter works this way,
            // so a null field throws NullReferenceException here.
            set { m_GeneralData.Assign(value); }
        }
        public CManagedLFRAWorkSheet BusData
        {
            get { return m_BusData; }

            set { m_BusData.Assign(value); }
        }
        public CManagedLFRAWorkSheet BranchData
        {
            get { return m_BranchData; }
            set { m_BranchData.Assign(value); }
        }
        public CManagedLFRAWorkSheet LoadData
        {
            get { return m_LoadData; }
            set { m_LoadData.Assign(value); }
        }
        public CManagedLFRAWorkSheet SourceData
        {
            get { return m_SourceData; }
            set { m_SourceData.Assign(value); }
        }
        public CManagedLFRAWorkSheet AFRAData
        {
            get { return m_AFRAData; }
            set { m_AFRAData.Assign(value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The bool result is marshalled as a single byte when the method is reached through
        /// interop.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsUnitDependent(int tabIndex, string columnName, int colIndex)
        {
            bool isUnitDependent = false;
            // Every tab starts from the "Size" prefix test, and later cases only ever turn the
            // result on, so a "Size" column is unit dependent on any tab; a null columnName throws
            // here.
            isUnitDependent = (columnName.StartsWith("Size")) ? true : false;

            // Tabs without a case, such as 5, keep only the "Size" result. Example: tab 3 with "25
            // ..." gives true, tab 3 with "Rating" gives false.
            switch (tabIndex)
            {
                case 2:
                    if (columnName.StartsWith("O.D") || columnName.StartsWith("Thick"))
                        isUnitDependent = true;
                    break;
                case 3:
                    if (columnName.StartsWith("25"))
                        isUnitDependent = true;
                    break;
                case 4:
                    isUnitDependent = (columnName.StartsWith("Phase")) ? true : isUnitDependent;
                    // Column positions count regardless of name: on tab 4, colIndex 7 named
                    // "Rating" returns true, colIndex 9 returns false.
                    switch (colIndex)
                    {
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 11:
                        case 12:
                            isUnitDependent = true;
                            break;
                    }
                    break;
                case 8:
                    if (columnName.StartsWith("Existing") || columnName.StartsWith("Required"))
                        isUnitDependent = true;
                    break;
                case 11:
                    // Tab 11 has no name rule of its own; only these positions or the "Size"
                    // prefix mark a column.
                    switch (colIndex)
                    {
                        case 5:
                        case 13:
                        case 14:
                        case 15:
                        case 18:
                        case 19:
                        case 39:
                        case 42:
                        case 43:
                        case 44:
                        case 45:
                        case 48:
                        case 49:
                        case 50:
                        case 51:
                            isUnitDependent = true;
                            break;
                    }
                    break;
            }

            return isUnitDependent;
        }
        #endregion

        #region Cleanup
        /// <summary>
        /// Empty base hook for derived classes; disposing is true when reached through Dispose().
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run through Dispose(true), so finalization is suppressed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
