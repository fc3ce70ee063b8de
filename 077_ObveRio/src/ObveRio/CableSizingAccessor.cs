/*
 * Looks up single numeric values from cable-sizing tables kept in a SQL Server Compact database
 * file, Tables\Cable_Sizing.sdf under the application's startup folder, through OLE DB. The class
 * derives from Form, and its InitializeComponent also creates the connection and binds the one
 * shared command to it. OpenCableSizingAccessor must run first: it opens the connection, fills the
 * table-to-key-column map and sets the opened flag. Each GetValueFromTable overload then reads one
 * cell chosen by table, key value and column, and writes it through a float pointer. Failures show
 * a message box and return false.
 */
namespace ObveRio
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;

    public class CableSizingAccessor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to true only after the connection is open and every key-column entry has been added.
        /// Both lookup overloads return false at once while it is false.
        /// </summary>
        protected bool cableSizingAccessorOpened;
        /// <summary>
        /// Created in InitializeComponent with no connection string; the string is assigned only in
        /// OpenCableSizingAccessor.
        /// </summary>
        private OleDbConnection CableSizingConnection;
        /// <summary>
        /// One command is shared by both lookup overloads; each call overwrites its CommandText, so
        /// it holds only the most recent query.
        /// </summary>
        private OleDbCommand BSCommand;
        /// <summary>
        /// Maps each table name to the column its WHERE clause compares with the caller's key. A
        /// table missing from the map yields null, which QuoteIdentifier turns into "[]", so the
        /// query fails and the lookup reports an error.
        /// </summary>
        private Hashtable m_FirstColumns;
        /// <summary>
        /// Disposed by DisposeComponents only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components;

        public CableSizingAccessor()
        {
            // Must run before anything else, because it creates the connection and command that
            // every other method uses.
            this.InitializeComponent();
            this.cableSizingAccessorOpened = false;
        }

        public bool IsCableSizingAccessorOpened()
        {
            return this.cableSizingAccessorOpened;
        }

        /// <summary>
        /// Returns true once the connection is open and the key map is built; any exception in
        /// between is shown to the user and gives false, leaving the opened flag unchanged.
        /// </summary>
        public bool OpenCableSizingAccessor()
        {
            try
            {
                // Application.StartupPath is the folder of the executable, so the database must
                // sit in a Tables subfolder next to it.
                string SConnectionString = string.Format("Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source={0}\\Tables\\Cable_Sizing.sdf;Persist Security Info=False;SSCE:Database Password=<database-password>", Application.StartupPath);
                // An OLE DB connection accepts a new connection string only while closed, so
                // calling this method again while open throws here and ends in the catch with
                // false.
                this.CableSizingConnection.ConnectionString = SConnectionString;
                this.CableSizingConnection.Open();

                // A fresh Hashtable on each successful open means a reopen after closing rebuilds
                // the map instead of re-adding keys. Hashtable.Add throws on a duplicate key, so
                // every table name below must be unique or the open fails.
                this.m_FirstColumns = new Hashtable();
                //BS 
                this.m_FirstColumns.Add("BS_Table4B1", "RefMethOfInst");
                // A lookup compares the mapped column with the key, e.g.
                // GetValueFromTable("BS_Table4B2", 1, col, p) filters on ArrangOfCables = 1.
                this.m_FirstColumns.Add("BS_Table4B2", "ArrangOfCables");
                this.m_FirstColumns.Add("BS_Table4B3", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4C1", "TypeOfInsulation");
                // Different tables may share a key column name; only the table names must be
                // unique.
                this.m_FirstColumns.Add("BS_Table4C2", "TypeOfInsulation");
                this.m_FirstColumns.Add("BS_Table4D1A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4D1B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4D2A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4D2B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4D3A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4D3B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4D4A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4D4B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4D5A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4E1A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4E1B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4E2A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4E2B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4E3A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4E3B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4E4A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4E4B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4F1A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4F1B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4F2A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4F2B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4H1A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4H1B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4H2A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4H2B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4H3A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4H3B", "CrossSectArea");
                // Tables in an A/B pair do not always share a key column: BS_Table4J1A is keyed on
                // RowNo while BS_Table4J1B uses CrossSectArea.
                this.m_FirstColumns.Add("BS_Table4J1A", "RowNo");
                this.m_FirstColumns.Add("BS_Table4J1B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4J2A", "RowNo");
                this.m_FirstColumns.Add("BS_Table4J2B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4K1A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4K1B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4K2A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4K2B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4K3A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4K3B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4K4A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4K4B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4L1A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4L1B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4L2A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4L2B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4L3A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4L3B", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4L4A", "CrossSectArea");
                this.m_FirstColumns.Add("BS_Table4L4B", "CrossSectArea");
                // These tables are keyed on Rating_Amp, so the key passed in must match a stored
                // rating value exactly.
                this.m_FirstColumns.Add("BS_41B1", "Rating_Amp");
                this.m_FirstColumns.Add("BS_41B2", "Rating_Amp");
                this.m_FirstColumns.Add("BS_41C1", "Rating_Amp");
                this.m_FirstColumns.Add("BS_41C2", "Rating_Amp");
                this.m_FirstColumns.Add("BS_41D", "Rating_Amp");
                this.m_FirstColumns.Add("BS_604B1", "Rating_Amp");
                this.m_FirstColumns.Add("BS_604B2", "Rating_Amp");
                this.m_FirstColumns.Add("BS_88_21_88_2", "Rating");

                //IEC
                this.m_FirstColumns.Add("IEC_TableA52_2C", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_TableA52_2A", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_TableA52_3C", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_TableA52_3A", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_TableA52_4C", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_TableA52_4A", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_TableA52_5C", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_TableA52_5A", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_TableA52_6", "RowNo");
                this.m_FirstColumns.Add("IEC_TableA52_7", "RowNo");
                this.m_FirstColumns.Add("IEC_TableA52_8", "RowNo");
                this.m_FirstColumns.Add("IEC_TableA52_9", "RowNo");
                this.m_FirstColumns.Add("IEC_TableA52_10", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_TableA52_11", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_TableA52_12", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_TableA52_13", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_TableA52_14", "AmbientTemp");
                this.m_FirstColumns.Add("IEC_TableA52_15", "GroundTemp");
                this.m_FirstColumns.Add("IEC_TableB52_16", "RowNo");
                this.m_FirstColumns.Add("IEC_TableA52_17", "ArrangOfCables");
                this.m_FirstColumns.Add("IEC_TableA52_18", "NumOfCircuits");
                this.m_FirstColumns.Add("IEC_TableA52_19A", "NumOfCables");
                this.m_FirstColumns.Add("IEC_TableA52_19B", "NumOfCircuits");
                this.m_FirstColumns.Add("IEC_TableA52_20", "RowNo");
                this.m_FirstColumns.Add("IEC_TableA52_21", "RowNo");
                this.m_FirstColumns.Add("IEC_TableA54_2", "RowNo");
                this.m_FirstColumns.Add("IEC_TableA54_3", "RowNo");
                this.m_FirstColumns.Add("IEC_TableA54_4", "RowNo");
                this.m_FirstColumns.Add("IEC_TableA54_5", "RowNo");
                this.m_FirstColumns.Add("IEC_TableA54_6", "RowNo");

                //Special BS17
                this.m_FirstColumns.Add("BS17_Table4D1A", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4D3A", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4E1A", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4E3A", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4G1A", "RowNo");
                this.m_FirstColumns.Add("BS17_Table4G2A", "RowNo");
                this.m_FirstColumns.Add("BS17_Table4H1A", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4H2A", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4H3A", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4H4A", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4J1A", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4J2A", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4J3A", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4J4A", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4G1B", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4G2B", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4H1B", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4H2B", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4H3B", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4H4B", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4J1B", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4J2B", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4J3B", "CrossSectArea");
                this.m_FirstColumns.Add("BS17_Table4J4B", "CrossSectArea");
                // Keyed on temperatures: a call with 30 filters on AmbientTemp = 30, and the float
                // overload writes it as "30".
                this.m_FirstColumns.Add("BS17_Table4B1", "AmbientTemp");
                this.m_FirstColumns.Add("BS17_Table4B2", "GroundTemp");
                this.m_FirstColumns.Add("BS17_Table4B3", "RowNo");
                this.m_FirstColumns.Add("BS17_Table4B4", "RowNo");
                this.m_FirstColumns.Add("BS17_Table4C1", "ArrangOfCables");
                this.m_FirstColumns.Add("BS17_Table4C2", "NumOfCircuits");
                this.m_FirstColumns.Add("BS17_Table4C3I", "NumOfCables");
                this.m_FirstColumns.Add("BS17_Table4C3II", "NumOfCables");
                this.m_FirstColumns.Add("BS17_Table4C4", "RowNo");
                this.m_FirstColumns.Add("BS17_Table4C5", "RowNo");

                //Old BS88/3360-BreakerRating
                this.m_FirstColumns.Add("BS_1361", "Rating");
                this.m_FirstColumns.Add("BS_3036", "Rating");
                this.m_FirstColumns.Add("BS_88_21_88_6", "Rating");
                this.m_FirstColumns.Add("BS_EN_60898_61009_1", "Rating");
                this.m_FirstColumns.Add("BS_EN_60898_61009_2", "Rating");
                this.m_FirstColumns.Add("BS_EN_60898_61009_3", "Rating");

                //For NEC
                this.m_FirstColumns.Add("NEC_Table_310_16_A", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_16_B", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_17_A", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_17_B", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_67", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_68", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_69", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_70", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_71", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_72", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_73", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_74", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_75", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_76", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_77", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_78", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_79", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_80", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_81", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_82", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_83", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_84", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_85", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_310_86", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_B_310_10_A", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_B_310_10_B", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_B_310_6_A", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_B_310_6_B", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_B_310_7_A", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_B_310_7_B", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_B_310_8_A", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_B_310_8_B", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_B_310_9_A", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_B_310_9_B", "RowNo");
                this.m_FirstColumns.Add("NEC_Table_9", "RowNo");

                //For BS5467
                this.m_FirstColumns.Add("BS5467_Table_H1", "CrossSectArea");
                this.m_FirstColumns.Add("BS5467_Table_H2", "CrossSectArea");

                //For IEC_60228
                this.m_FirstColumns.Add("IMP_IEC_60228_Table_2", "RowNo");

                //For IEC_ICEA_S
                this.m_FirstColumns.Add("IMP_ICEA_S_95_658_Table_2_4", "RowNo");

                //For IEC MV Tables
                this.m_FirstColumns.Add("IEC_MV_TableB_2", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_MV_TableB_3", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_MV_TableB_4", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_MV_TableB_5", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_MV_TableB_6", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_MV_TableB_7", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_MV_TableB_8", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_MV_TableB_9", "CrossSectArea");
                // These two tables use MCT as their key column.
                this.m_FirstColumns.Add("IEC_MV_TableB_10", "MCT");
                this.m_FirstColumns.Add("IEC_MV_TableB_11", "MCT");
                this.m_FirstColumns.Add("IEC_MV_TableB_12", "RowNo");
                this.m_FirstColumns.Add("IEC_MV_TableB_13", "RowNo");
                this.m_FirstColumns.Add("IEC_MV_TableB_14", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_MV_TableB_15", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_MV_TableB_16", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_MV_TableB_17", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_MV_TableB_18", "NumOfCables");
                this.m_FirstColumns.Add("IEC_MV_TableB_19", "NumOfCables");
                this.m_FirstColumns.Add("IEC_MV_TableB_20", "NumOfCables");
                this.m_FirstColumns.Add("IEC_MV_TableB_21", "NumOfCables");
                this.m_FirstColumns.Add("IEC_MV_TableB_22", "RowNo");
                this.m_FirstColumns.Add("IEC_MV_TableB_23", "RowNo");

                //For NF
                this.m_FirstColumns.Add("NF_Table52H_A", "CrossSectArea");
                this.m_FirstColumns.Add("NF_Table52H_C", "CrossSectArea");
                this.m_FirstColumns.Add("NF_Table52J_A", "CrossSectArea");
                this.m_FirstColumns.Add("NF_Table52J_C", "CrossSectArea");
                this.m_FirstColumns.Add("NF_Table52K", "AmbientTemp");
                this.m_FirstColumns.Add("NF_Table52L", "AmbientTemp");
                // Keyed on SoilResistivity, so the key passed in is a resistivity value.
                this.m_FirstColumns.Add("NF_Table52M", "SoilResistivity");
                this.m_FirstColumns.Add("NF_Table52N", "ArrangOfCables");
                this.m_FirstColumns.Add("NF_Table52O", "RowNo");
                this.m_FirstColumns.Add("NF_Table52P", "VerticalCond");
                this.m_FirstColumns.Add("NF_Table52Q", "VerticalCond");
                this.m_FirstColumns.Add("NF_Table52R", "NumOfCircuits");
                this.m_FirstColumns.Add("NF_Table52S", "NumOfConduits");
                this.m_FirstColumns.Add("NF_Table52T", "RowNo");

                //For IEC 60853
                this.m_FirstColumns.Add("GeoFactors", "tT_d");
                this.m_FirstColumns.Add("RelativePermitivity", "InsulationTypeID");

                //For IEC_OS
                this.m_FirstColumns.Add("IEC_OS_TableA_1", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableA_2", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableA_3", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableA_4", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableA_5", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableA_6", "ArrangOfCables");
                this.m_FirstColumns.Add("IEC_OS_TableA_7", "RowNo");
                this.m_FirstColumns.Add("IEC_OS_TableA_8", "RowNo");
                // The only IEC_OS table keyed on MaxRatedTc.
                this.m_FirstColumns.Add("IEC_OS_Table3", "MaxRatedTc");

                // AC and DC variants of each B table are separate entries that share the
                // CrossSectArea key.
                this.m_FirstColumns.Add("IEC_OS_TableB_1AC", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableB_1DC", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableB_2AC", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableB_2DC", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableB_3AC", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableB_3DC", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableB_4AC", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableB_4DC", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableB_5AC", "CrossSectArea");
                this.m_FirstColumns.Add("IEC_OS_TableB_5DC", "CrossSectArea");
            }
            catch (Exception e)
            {
                // Reached when setting the string, opening or any Add fails; the full exception
                // text is shown. If Open had already succeeded, the connection is left open while
                // the flag stays false.
                MessageBox.Show(e.ToString(), "Cable Sizing Accessor", MessageBoxButtons.OK);
                return false;
            }
            // Reached only after every map entry was added without error.
            this.cableSizingAccessorOpened = true;
            return true;
        }

        public void CloseCableAccessor()
        {
            // Closing an already closed OLE DB connection raises no error, so repeated calls are
            // harmless.
            this.CableSizingConnection.Close();
        }

        /// <summary>
        /// Called from Dispose(true) to release the designer container when one exists.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles each closing bracket so it stays one SQL
        /// identifier, e.g. "a]b" becomes "[a]]b]"; null becomes "[]".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns true and writes *fColData only when the query yields a non-null value. It
        /// returns false without writing when the accessor is not opened, the command is null, no
        /// row matches, or an exception is caught. fColData must point to a writable float.
        /// </summary>
        public unsafe bool GetValueFromTable(string whichTable, float fUniqueKey, string whichCol, float* fColData)
        {
            if (!this.cableSizingAccessorOpened)
            {
                return false;
            }
            if (null != this.BSCommand)
            {
                try
                {
                    // Builds, e.g., SELECT [BS_Table4D1A].[col] FROM [BS_Table4D1A] WHERE
                    // [BS_Table4D1A].[CrossSectArea] = 2.5. Invariant formatting keeps the decimal
                    // point, so 2.5 is not written as "2,5" under a comma-decimal culture. The key
                    // must match the stored value exactly.
                    this.BSCommand.CommandText = string.Format("SELECT {0}.{1} FROM {0} WHERE {0}.{2} = {3}", new object[] { QuoteIdentifier(whichTable), QuoteIdentifier(whichCol), QuoteIdentifier(this.m_FirstColumns[whichTable] as string), fUniqueKey.ToString(NumberFormatInfo.InvariantInfo) });
                    // ExecuteScalar returns the first column of the first row, or null when no row
                    // matches.
                    object scalar = this.BSCommand.ExecuteScalar();
                    if (null != scalar)
                    {
                        *fColData = Convert.ToSingle(scalar);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    // The key in this message uses the current culture's formatting, unlike the
                    // invariant form used in the query.
                    string SWhere = string.Format(" in the look up table '{0}', column '{1}'", whichTable, whichCol);
                    MessageBox.Show(string.Format("Exception: Most likely the unique key '{0}' does not exist {1}.\n\n{2}", fUniqueKey.ToString(), SWhere, e.ToString()), "Cable Sizing Accessor", MessageBoxButtons.OK);
                }
            }
            // Reached when the accessor is not open, the command is null, no row matched or an
            // exception was shown.
            return false;
        }

        /// <summary>
        /// Same lookup as the float overload, for integer keys such as RowNo values; the same
        /// true/false and pointer rules apply.
        /// </summary>
        public unsafe bool GetValueFromTable(string whichTable, int iUniqueKey, string whichCol, float* fColData)
        {
            if (!this.cableSizingAccessorOpened)
            {
                return false;
            }
            if (null != this.BSCommand)
            {
                try
                {
                    // string.Format writes the int with no decimal separator, e.g. 3 gives WHERE
                    // [...].[RowNo] = 3.
                    this.BSCommand.CommandText = string.Format("SELECT {0}.{1} FROM {0} WHERE {0}.{2} = {3}", new object[] { QuoteIdentifier(whichTable), QuoteIdentifier(whichCol), QuoteIdentifier(this.m_FirstColumns[whichTable] as string), iUniqueKey });
                    object scalar = this.BSCommand.ExecuteScalar();
                    if (null != scalar)
                    {
                        *fColData = Convert.ToSingle(scalar);
                        // The cell is converted to float even though the key was an integer.
                        return true;
                    }
                }
                catch (Exception e)
                {
                    string SWhere = string.Format(" in the look up table '{0}', column '{1}'", whichTable, whichCol);
                    MessageBox.Show(string.Format("Exception: Most likely the unique key '{0}' does not exist {1}.\n{2}", iUniqueKey.ToString(), SWhere, e.ToString()), "Cable Sizing Accessor", MessageBoxButtons.OK);
                }
            }
            return false;
        }
        /// <summary>
        /// Creates the connection and command and sets the command's Connection, which the lookups
        /// rely on. The connection string is assigned later, when the accessor is opened.
        /// </summary>
        private void InitializeComponent()
        {
            this.CableSizingConnection = new System.Data.OleDb.OleDbConnection();
            this.BSCommand = new System.Data.OleDb.OleDbCommand();
            this.SuspendLayout();
            // 
            // BSCommand
            // 
            this.BSCommand.Connection = this.CableSizingConnection;
            // 
            // CableSizingAccessor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "CableSizingAccessor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }
        /// <summary>
        /// With disposing true, the finally block makes base.Dispose(true) run even if disposing
        /// the components throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // Finalizer path: managed components are left alone and only the base form cleans
                // up.
                base.Dispose(false);
            }
        }
    }
}
