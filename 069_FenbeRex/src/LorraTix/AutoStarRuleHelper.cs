/*
 * Registers one shared helper with RuleManager for the AutoStar table and serves that table's
 * rules to the rest of the program. The static lookups fetch a rule through RuleManager and wrap
 * it in AutoStarRules. The instance methods open RulebookEditor forms to view or edit a rule. Each
 * editor created here gets the callbacks stored by RegisterRuleHelper and the current
 * m_IsLordelinKey value, so both must be set before an editor is opened. Convert upgrades an older
 * AutoStar table in a rule database file to the version that TableVersion reports.
 */
using System;
using System.Windows.Forms;
using System.IO;

using BrivoLor;

namespace LorraTix
{
    public class AutoStarRuleHelper : ILordelinRuleActionHelper
    {
        /// <summary>
        /// Replaced on every RegisterRuleHelper call; only editors opened after that call get the
        /// new set.
        /// </summary>
        static StaticCallbackSet s_StaticCallbacks;

        /// <summary>
        /// Built once, and the constructor is private, so this is the only instance.
        /// </summary>
        static AutoStarRuleHelper s_SingletonHelper;
        bool m_DisplayChangesInRed;
        /// <summary>
        /// Passed to every RulebookEditor constructor below; it changes only through
        /// IsAnLordelinKey.
        /// </summary>
        bool m_IsLordelinKey;
        private AutoStarRuleHelper()
        {
        }

        public BrivoLor.AccLevel UserAccessLevel { get; set; }

        /// <summary>
        /// Can be called more than once. The instance is built only on the first call, but the
        /// callbacks are replaced and the helper is re-registered under TableNames.AutoStar on
        /// every call. The result is always true, because the instance exists by the time it is
        /// checked.
        /// </summary>
        public static bool RegisterRuleHelper(StaticCallbackSet StaticCallbacks)
        {
            if (s_SingletonHelper == null)
            {
                s_SingletonHelper = new AutoStarRuleHelper();
            }
            s_StaticCallbacks = StaticCallbacks;
            if (s_SingletonHelper != null)
            {
                RuleManager.RegisterHelper(TableNames.AutoStar, s_SingletonHelper);
            }
            return (null != s_SingletonHelper);
        }

        public static AutoStarRules GetRule(string RulebookKey, string RulebookName)
        {
            // Getting rule.
            LordelinRule Rule = GetLordelinRule(RulebookKey, RulebookName);
            if (Rule != null)
            {
                AutoStarRules ASTR = new AutoStarRules(Rule);
                return ASTR;
            }
            return null;
        }

        public static LordelinRule GetLordelinRule(string RulebookKey, string RulebookName)
        {
            // Getting rule.
            RuleManager RuleMngr = RuleManager.ThisRulebookManager;
            if (RuleMngr != null)
            {
                // The rule starts with only the key and name and is passed by ref, so RulePick can
                // fill it in or replace it. It is returned only when RulePick reports success.
                LordelinRule Rule = new LordelinRule(RulebookKey, RulebookName);
                if (RuleMngr.RulePick(TableNames.AutoStar, ref Rule))
                {
                    return Rule;
                }
            }
            return null;
        }

        /// <summary>
        /// Opens a modeless editor with Show rather than ShowDialog and returns it, so the caller
        /// can later hide it, show it or swap its rule through ViewRule(rule, editor, toggle).
        /// Nothing is opened when there is no host.
        /// </summary>
        public System.Windows.Forms.Form CreateRuleViewer(LordelinRule Rule, IWin32Window host)
        {
            if (host == null)
                return null;

            RulebookEditor dlg = new RulebookEditor(true, m_IsLordelinKey);
            if (dlg == null)
                return null;

            dlg.StaticCallbacks = s_StaticCallbacks;
            dlg.Rule = Rule;
            dlg.Show(host);
            return dlg;
        }

        /// <summary>
        /// With toggle true, a non-null rule replaces the shown one and a hidden form is shown.
        /// With toggle false, the form is only hidden. The form is never closed or disposed here,
        /// so it can be reused.
        /// </summary>
        public void ViewRule(BrivoLor.LordelinRule rule, Form editor, bool toggle)
        {
            if (editor == null)
                return;

            RulebookEditor dlg = editor as RulebookEditor;

            if (dlg == null)
                return;

            if (toggle == true)
            {
                if (rule != null)
                {
                    dlg.Rule = rule;
                }

                if (dlg.Visible)
                    return;

                dlg.Visible = true;
            }
            else
            {
                if (dlg.Visible == true)
                {
                    dlg.Visible = false;
                }
            }
        }

        /// <summary>
        /// Modal counterpart of CreateRuleViewer: the editor gets the same first argument, true. It
        /// has no owner when host is null, it is disposed after it closes, and its result is
        /// discarded.
        /// </summary>
        public void ViewRule(LordelinRule Rule, IWin32Window host)
        {
            RulebookEditor dlg = new RulebookEditor(true, m_IsLordelinKey);

            if (dlg != null)
            {
                dlg.StaticCallbacks = s_StaticCallbacks;
                dlg.Rule = Rule;
                if (host == null)
                {
                    dlg.ShowDialog();
                }
                else
                {
                    dlg.ShowDialog(host);
                }
                dlg.Dispose();
            }
        }

        /// <summary>
        /// Passes false as the first editor argument. Returns true only when the dialog closes with
        /// DialogResult.OK, so Cancel or closing the window gives false.
        /// </summary>
        public bool EditRule(LordelinRule Rule, IWin32Window host)
        {
            RulebookEditor dlg = new RulebookEditor(false, m_IsLordelinKey);

            if(dlg != null)
            {
                dlg.StaticCallbacks = s_StaticCallbacks;
                dlg.Rule = Rule;

                DialogResult dr = DialogResult.None;
                if (host == null)
                {
                    dr = dlg.ShowDialog();
                }
                else
                {
                    dr = dlg.ShowDialog(host);
                }
                dlg.Dispose();

                return (DialogResult.OK == dr);
            }
            return false;
        }

        public bool EditRuleFromPage(BrivoLor.LordelinRule Rule, int pageDisplayIndex, IWin32Window host)
        {
            RulebookEditor dlg = new RulebookEditor(m_IsLordelinKey);

            if (dlg != null)
            {
                dlg.StaticCallbacks = s_StaticCallbacks;
                dlg.Rule = Rule;

                DialogResult dr = DialogResult.None;
                if (host == null)
                {
                    dr = dlg.ShowDialog();
                }
                else
                {
                    dr = dlg.ShowDialog(host);
                }
                dlg.Dispose();

                return (DialogResult.OK == dr);
            }
            return false;
        }

        public object GetCheckerData(BrivoLor.LordelinRule Rule)
        {
            throw new NotImplementedException();
        }


        #region ILordelinRuleActionHelper Members


        public bool SetCheckerData(LordelinRule Rule, object CheckerData)
        {
			throw new NotImplementedException();
		}

        #endregion

        public void SetExtraColumns(BrivoLor.LordelinRule Rule, BrivoLor.RuleAddDialog dlg)
        {
        }

        public BrivoLor.ExtraColumns ExtraColumnsFormat()
        {
            return null;
        }

        /// <summary>
        /// Convert writes this value into RuleInfo, and its version &lt; 1 branch brings older
        /// tables up to it.
        /// </summary>
        public int TableVersion()
        {
            return 1;
        }

        /// <summary>
        /// Returns 1 on success, -1 for an empty name, -2 for a missing file, -3 when the
        /// connection can't be opened and -5 when a statement fails. For example, version 0 drops
        /// Type, adds a nullable ntext ViewerData column, then sets AutoStar's RuleInfo version to
        /// 1. Version 1 only rewrites that row.
        /// </summary>
        public int Convert(string fileName, int version)
        {
            if (string.IsNullOrEmpty(fileName))
                return -1;

            if (!File.Exists(fileName))
                return -2;

            // Need to change the table structure again.
            // Open a connection to SQL CE.
            String ConnStr = RuleManager.ConnectionString(fileName);
            System.Data.SqlServerCe.SqlCeConnection SqlConn = new System.Data.SqlServerCe.SqlCeConnection(ConnStr);
            System.Data.SqlServerCe.SqlCeCommand SqlCmd = null;
            try
            {
                SqlConn.Open();
                SqlCmd = SqlConn.CreateCommand();
            }
            catch (System.Exception ex)
            {
                return -3;
            }

            if(version < 1)
            {
                try
                {
                    SqlCmd.CommandText = String.Format("ALTER TABLE [{0}] DROP COLUMN [Type]", TableNames.AutoStar);
                    SqlCmd.ExecuteNonQuery();
                    SqlCmd.CommandText = String.Format("ALTER TABLE [{0}] ADD [ViewerData] [ntext] NULL", TableNames.AutoStar);
                    SqlCmd.ExecuteNonQuery();
                }
                catch(System.Exception ex)
                {
                    SqlConn.Close();
                    return -5;
                }
            }
            
            // Change the version of the table to current.
            try
            {
                // Change table version from 0 to 1
                SqlCmd.CommandText = "UPDATE [RuleInfo] SET [Version] = @version WHERE [Table] = @table";
                // This update runs for every input version, so on success the RuleInfo row matches
                // TableVersion.
                SqlCmd.Parameters.AddWithValue("@version", TableVersion());
                SqlCmd.Parameters.AddWithValue("@table", TableNames.AutoStar.ToString());
                SqlCmd.ExecuteNonQuery();
                SqlConn.Close();
            }
            catch(System.Exception ex)
            {
                SqlConn.Close();
                return -5;
            }
            return 1;
        }

        public void ResetNeedsToBeVerified(BrivoLor.LordelinRule BaseRule)
        {
            AutoStarRules.ResetNeedsToBeVerified(BaseRule);
        }

        public bool DisplayChangesInRed
        {
            get
            {
                return m_DisplayChangesInRed;
            }
            set
            {
                m_DisplayChangesInRed = value;
            }
        }

        public bool IsAnLordelinKey
        {
            get
            {
                return m_IsLordelinKey;
            }
            set
            {
                m_IsLordelinKey = value;
            }
        }
    }
}
