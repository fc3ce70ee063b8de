/*
 * Acts as the rule helper for the LFVoltAlert table: it defines the table's single extra viewer
 * column and upgrades an existing SQL CE rule file to the current table version.
 * RegisterRuleHelper creates one shared instance and hands it to RuleManager under the table name.
 * The viewing and editing members return null or false, or do nothing, so this helper offers no
 * viewer or editor form. Convert opens the file, alters the schema only when the stored version is
 * below 1, then records TableVersion in the RuleInfo table.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.IO;

namespace BrivoLor
{
    public class LFVoltAlertRuleHelper : ILordelinRuleActionHelper
    {
        /// <summary>
        /// One instance serves every registration, so the key flag passed on later calls never
        /// reaches it.
        /// </summary>
        private static LFVoltAlertRuleHelper s_SingletonHelper = null;
        bool m_DisplayChangesInRed = false;
		bool m_IsLordelinKey = false;

        private LFVoltAlertRuleHelper(bool IsLordelinKey)
        {
            m_IsLordelinKey = IsLordelinKey;
        }

        /// <summary>
        /// The first call builds the helper with the given flag; every call registers it again, and
        /// the result is true whenever an instance exists.
        /// </summary>
        public static bool RegisterRuleHelper(bool IsLordelinKey)
        {
            if (s_SingletonHelper == null)
            {
                s_SingletonHelper = new LFVoltAlertRuleHelper(IsLordelinKey);
            }

            if (s_SingletonHelper != null)
            {
                RuleManager.RegisterHelper(TableNames.LFVoltAlert, s_SingletonHelper);
            }

            return (s_SingletonHelper != null);
        }

        public AccLevel UserAccessLevel
        {
            get;
            set;
        }

        public Form CreateRuleViewer(LordelinRule Rule, IWin32Window host)
        {
            return null;
        }

        public void ViewRule(LordelinRule rule, Form editor, bool toggle)
        {

        }

        public void ViewRule(LordelinRule Rule, IWin32Window host)
        {
        }

        public bool EditRule(LordelinRule Rule, IWin32Window host)
        {
            return false;
        }

        public bool EditRuleFromPage(LordelinRule Rule, int pageDisplayIndex, IWin32Window host)
        {
            return false;
        }

        public object GetCheckerData(LordelinRule Rule)
        {
            throw new NotImplementedException();
        }

        public bool SetCheckerData(LordelinRule Rule, object CheckerData)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Creates the column set when the rule has none, then writes the dialog's rule type into
        /// index 0, which ExtraColumnsFormat defines as the "Type" column.
        /// </summary>
        public void SetExtraColumns(LordelinRule Rule, RuleAddDialog dlg)
        {
            if (Rule.ViewerColumns == null)
            {
                Rule.ViewerColumns = ExtraColumnsFormat();
            }
            Rule.ViewerColumns[0].Value = dlg.RuleType.ToString();
        }

        /// <summary>
        /// Builds exactly one int column named "Type" whose default value is the string "0".
        /// </summary>
        public ExtraColumns ExtraColumnsFormat()
        {
            ExtraColumns extraColumns = new ExtraColumns();
            const int LFVOLTALERT_DEFAULT = 0;
            extraColumns.Add(new RuleColumn("Type", "DataGridViewTextBoxColumn", 3, "int", LFVOLTALERT_DEFAULT.ToString()));
            return extraColumns;
        }

        public int TableVersion()
        {
            return 1;
        }

        /// <summary>
        /// Returns -1 for an empty name, -2 for a missing file, -3 if the connection or command
        /// cannot be created, -5 if any SQL step fails, and 1 on success; an early return still
        /// disposes the connection through the using block.
        /// </summary>
        public int Convert(string fileName, int version)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                return -1;
            }

            if (!File.Exists(fileName))
            {
                return -2;
            }

            string cnstring = RuleManager.ConnectionString(fileName);
            using (SqlCeConnection conn = new SqlCeConnection(cnstring))
            {
                SqlCeCommand command = null;
                try
                {
                    conn.Open();
                    command = conn.CreateCommand();
                }
                catch (Exception)
                {
                    return -3;
                }

                // With a stored version of 0, the Type column is dropped and a nullable ViewerData
                // column is added; with version 1 or higher this step is skipped.
                if (version < 1)
                {
                    try
                    {
                        command.CommandText = String.Format("ALTER TABLE [{0}] DROP COLUMN [Type]", TableNames.LFVoltAlert);
                        command.ExecuteNonQuery();

                        command.CommandText = String.Format("ALTER TABLE [{0}] ADD [ViewerData] [ntext] NULL", TableNames.LFVoltAlert);
                        command.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                        return -5;
                    }
                }

                // Runs for every version, so an up-to-date file simply has its version rewritten
                // to 1.
                try   //  Set to latest version
                {
                    command.CommandText = String.Format("UPDATE [RuleInfo] SET [Version] = {0} WHERE [Table] = '{1}'", TableVersion(), TableNames.LFVoltAlert);
                    command.ExecuteNonQuery();
                    conn.Close();
                }
                catch (Exception)
                {
                    return -5;
                }
            }
            return 1;
        }

        public void ResetNeedsToBeVerified(LordelinRule BaseRule)
        {
        }

        public bool DisplayChangesInRed
        {
            get { return m_DisplayChangesInRed; }
            set { m_DisplayChangesInRed = value; }
        }

        public bool IsAnLordelinKey
        {
            get { return m_IsLordelinKey; }
            set { m_IsLordelinKey = value; }
        }
    }
}
