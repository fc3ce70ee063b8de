/*
 * Supplies the rule-action helper for the UGS table: one shared instance, registered with
 * RuleManager, opens UgsRuleBookEditor forms to view and edit rules and upgrades a UGS rule
 * database file to the current table version. Editors are built from the instance's access level,
 * red-highlight flag and key flag, and the edit methods copy the static callbacks onto
 * UgsRuleBookEditor before showing, so StaticCallbacks should be set first. New rules get two
 * viewer columns, Type and Unit, filled from the add dialog's conduit type and unit. Convert opens
 * the file through SQL Server Compact, alters the UGS table when the stored version is below 1,
 * and then records the new version in RuleInfo.
 */
namespace BrivoLor
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlServerCe;
    using System.IO;
    using System.Windows.Forms;

public class UGSRuleHelper : ILordelinRuleActionHelper
{
    private static UGSRuleHelper s_SingletonHelper = null;

    /// <summary>
    /// A callback object shared by both helpers: AutoBuildRuleHelper.StaticCallbacks reads this
    /// field, and EditRule and EditRuleFromPage copy it onto the editor class before opening a
    /// dialog.
    /// </summary>
    private static IUGSStaticCallbacks s_StaticCallbacks = null;

    private AccLevel m_UserAccessLevel;
    private bool m_DisplayChangesInRed = false;
    private bool m_IsLordelinKey = false;

    private UGSRuleHelper(bool IsLordelinKey)
    {
        m_IsLordelinKey = IsLordelinKey;
    }

    static UGSRuleHelper()
    {
    }

    public static IUGSStaticCallbacks StaticCallbacks
    {
        get { return s_StaticCallbacks; }
        set { s_StaticCallbacks = value; }
    }

    /// <summary>
    /// Creates the shared instance on the first call only, so a later IsLordelinKey argument is
    /// ignored; each call registers the same instance again under TableNames.UGS.
    /// </summary>
    public static bool RegisterRuleHelper(bool IsLordelinKey)
    {
        if (s_SingletonHelper == null)
        {
            s_SingletonHelper = new UGSRuleHelper(IsLordelinKey);
        }

        if (s_SingletonHelper != null)
        {
            RuleManager.RegisterHelper(TableNames.UGS, s_SingletonHelper);
        }

        return (null != s_SingletonHelper);
    }
            
    #region ILordelinRuleActionHelper Members

    public AccLevel UserAccessLevel
    {
        get
        {
            return this.m_UserAccessLevel;
        }
        set
        {
            this.m_UserAccessLevel = value;
        }
    }

    /// <summary>
    /// Returns null when there is no host; otherwise the viewer is shown modeless with host as
    /// owner and returned, so the caller can toggle it later through ViewRule.
    /// </summary>
    public Form CreateRuleViewer(LordelinRule Rule, IWin32Window host)
    {
        if (host == null)
        {
            return null;
        }

        UgsRuleBookEditor ed = new UgsRuleBookEditor(true, UserAccessLevel, m_DisplayChangesInRed, m_IsLordelinKey);
        if (ed == null)
        {
            return null;
        }
        ed.Rule = Rule;
        ed.Show(host);
        return ed;
    }

    /// <summary>
    /// With toggle true, swaps in the rule if one is given and shows the form; with toggle false it
    /// only hides the form. A form that is not a UgsRuleBookEditor is ignored.
    /// </summary>
    public void ViewRule(LordelinRule rule, Form editor, bool toggle)
    {
        if (editor == null)
        {
            return;
        }

        UgsRuleBookEditor ed = editor as UgsRuleBookEditor;
        if (ed == null)
        {
            return;
        }
        if (toggle)
        {
            if (rule != null)
            {
                ed.Rule = rule;
            }
            if (ed.Visible)
            {
                return;
            }
            ed.Visible = true;
        }
        else
        {
            if (ed.Visible)
            {
                ed.Visible = false;
            }
        }
    }

    public void ViewRule(LordelinRule Rule, IWin32Window host)
    {
        UgsRuleBookEditor ed = new UgsRuleBookEditor(true, UserAccessLevel, m_DisplayChangesInRed, m_IsLordelinKey);
        if (ed != null)
        {
            ed.Rule = Rule;
            if (host == null) ed.ShowDialog();
            else ed.ShowDialog(host);
            ed.Dispose();
        }
    }

    /// <summary>
    /// Returns true only when the dialog ends with DialogResult.OK; the form is disposed in either
    /// case before returning.
    /// </summary>
    public bool EditRule(LordelinRule Rule, IWin32Window host) 
    {
        UgsRuleBookEditor ed = new UgsRuleBookEditor(m_UserAccessLevel, m_DisplayChangesInRed, m_IsLordelinKey);
        if (ed != null)
        {
            UgsRuleBookEditor.StaticCallbacks = UGSRuleHelper.s_StaticCallbacks;
            ed.Rule = Rule;
            DialogResult result = DialogResult.None;            
            if (host == null) result = ed.ShowDialog();
            else result = ed.ShowDialog(host);
            ed.Dispose();
            return (DialogResult.OK == result);
        }
        return false;
    }

    public bool EditRuleFromPage(LordelinRule Rule, int pageDisplayIndex, IWin32Window host)
    {
        UgsRuleBookEditor ed = new UgsRuleBookEditor(m_UserAccessLevel, m_DisplayChangesInRed, m_IsLordelinKey);
        if (ed != null)
        {
            UgsRuleBookEditor.StaticCallbacks = UGSRuleHelper.s_StaticCallbacks;
            ed.Rule = Rule;
            // Opens the dialog on the tab at pageDisplayIndex rather than on its default page.
            ed.SetTabIndexEditor(pageDisplayIndex);
            DialogResult result = DialogResult.None;
            if (host == null) result = ed.ShowDialog();
            else result = ed.ShowDialog(host);
            ed.Dispose();
            return (DialogResult.OK == result);
        }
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

    //! \brief Set columns on a new rule
    public void SetExtraColumns(LordelinRule Rule,RuleAddDialog dlg)
    {
        // A rule that already has columns keeps them, and only their values are replaced below, so
        // ViewerColumns must hold at least two entries by this point.
        if(Rule.ViewerColumns == null)
        {
            Rule.ViewerColumns = ExtraColumnsFormat();
        }

        // Index 0 is the Type column and index 1 the Unit column, in the order ExtraColumnsFormat
        // adds them; each value is the string form of the dialog's conduit choice.
        Rule.ViewerColumns[0].Value = dlg.RuleConduitType.ToString();

        Rule.ViewerColumns[1].Value = dlg.RuleConduitUnit.ToString();
    }


    /// <summary>
    /// Builds a fresh two-column set each call: Type with the tooltip "Conduit Size", then Unit
    /// with the tooltip "inches". SetExtraColumns depends on this order.
    /// </summary>
    public ExtraColumns ExtraColumnsFormat()
    {
        ExtraColumns result = new ExtraColumns();

        string ToolTip = "Conduit Size";
        result.Add(new RuleColumn("Type", "DataGridViewTextBoxColumn", 3, "text", ToolTip));
        ToolTip = "inches";
        result.Add(new RuleColumn("Unit", "DataGridViewTextBoxColumn", 5, "text", ToolTip));

        return result;
    }
    
    public int TableVersion()
    { 
        // version    version content / change
        //   0        base UGS table  / first version
        //   1        new columns     / * removed [type] colunm (6)  * added [ViewerData] column (7)
        return 1;
    }

    /// <summary>
    /// Returns -1 for a null or empty name, -2 for a missing file, -3 when the connection cannot be
    /// opened, -5 when any SQL step fails, and 1 on success. The version argument is the file's
    /// stored table version: for example, 0 drops [Type], adds [ViewerData], then sets the version
    /// to 1, while 1 only rewrites the version row.
    /// </summary>
    public int Convert(string fileName, int version)
    {
        if (string.IsNullOrEmpty(fileName)) return -1;
        if (!File.Exists(fileName)) return -2;

        string connectionString = RuleManager.ConnectionString(fileName);
        SqlCeConnection connection = new SqlCeConnection(connectionString);
        SqlCeCommand command = null;
        try
        {
            connection.Open();
            command = connection.CreateCommand();
        }
        catch (Exception)
        {
            return -3;
        }

        // Upgrades from version 0 by dropping [Type] and then adding the nullable ntext
        // [ViewerData]; if either statement fails the method returns -5 before the version row is
        // updated.
        if (version < 1)
        {
            try
            {
                command.CommandText = string.Format("ALTER TABLE [{0}] DROP COLUMN [Type]", TableNames.UGS);
                command.ExecuteNonQuery();

                command.CommandText = string.Format("ALTER TABLE [{0}] ADD [ViewerData] [ntext] NULL", TableNames.UGS);
                command.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return -5;
            }
        }

        try
        {
            // Writes TableVersion(), which is 1, into the RuleInfo row whose Table value is the
            // UGS table name, recording that the file now has the current layout.
            command.CommandText = string.Format("UPDATE [RuleInfo] SET [Version] = {0} WHERE [Table] = '{1}'", TableVersion(), TableNames.UGS);
            command.ExecuteNonQuery();
            connection.Close();
        }
        catch (Exception)
        {
            return -5;
        }
        return 1;
    }

    public void ResetNeedsToBeVerified(LordelinRule BaseRule)
    {
        UgsRules.ResetNeedsToBeVerified(BaseRule);
    }

    // * added Sep/14/2007:job1518 - test to dislay rules' change in RED
    public bool DisplayChangesInRed
    {
        get { return m_DisplayChangesInRed; }
        set { m_DisplayChangesInRed = value; }
    }

    // * added Sep/25/2007:job1541-LORDELIN keys, no admin - indicates that product uses LORDELIN-key

    public bool IsAnLordelinKey
    {
        get { return m_IsLordelinKey; }
        set { m_IsLordelinKey = value; }
    }
    #endregion ILordelinRuleActionHelper Members
}
}
