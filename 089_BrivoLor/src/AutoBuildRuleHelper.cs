/*
 * Supplies the rule-action helper for the AutoBuild table: RegisterRuleHelper builds one shared
 * instance and registers it with RuleManager, which can then call its members to open
 * AutoBuildRuleBookEditor forms for a rule. Each editor is built from the instance's current
 * access level, red-highlight flag and key flag, so those values must be set before a form is
 * opened to take effect on it. Modal views and edits dispose their form once it closes, while
 * CreateRuleViewer hands back a modeless form that the caller keeps and later shows or hides
 * through ViewRule. Static callbacks are not stored here but read from UGSRuleHelper, so the
 * editors of both tables share one callback object.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

namespace BrivoLor
{

	public class AutoBuildRuleHelper : ILordelinRuleActionHelper
	{
		/// <summary>
		/// The shared instance, null until the first RegisterRuleHelper call; the constructor is
		/// private, so this is the only instance the class creates.
		/// </summary>
		private static AutoBuildRuleHelper s_SingletonHelper = null;

		private AccLevel m_UserAccessLevel;
		private bool m_DisplayChangesInRed = false;
        /// <summary>
        /// Set at construction from the first RegisterRuleHelper argument, but the public setter
        /// can change it later, and each new editor reads whatever value it holds at that moment.
        /// </summary>
        private bool m_IsLordelinKey = false;
        

        /// <summary>
        /// Forwards to UGSRuleHelper.StaticCallbacks, so the value set there before EditRule or
        /// EditRuleFromPage is the one AutoBuild editors receive.
        /// </summary>
        public static IUGSStaticCallbacks StaticCallbacks
        {
            get { return UGSRuleHelper.StaticCallbacks; }
        }


		/// <summary>
		/// Only the first call creates the instance and fixes its IsLordelinKey value; each call
		/// registers it under TableNames.AutoBuild.
		/// </summary>
		public static bool RegisterRuleHelper(bool IsLordelinKey)
		{
			if (s_SingletonHelper == null)
			{
                s_SingletonHelper = new AutoBuildRuleHelper(IsLordelinKey);
			}

			if (s_SingletonHelper != null)
			{
				RuleManager.RegisterHelper(TableNames.AutoBuild, s_SingletonHelper);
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

        // * added Sep/14/2007:job1518 - test to dislay rules' change in RED
        public bool DisplayChangesInRed { get { return m_DisplayChangesInRed; } set { m_DisplayChangesInRed = value; } }

        // * added Sep/25/2007:job1541-LORDELIN keys, no admin - indicates that product uses LORDELIN-key
        public bool IsAnLordelinKey { get { return m_IsLordelinKey; } set { m_IsLordelinKey = value; } }

        private AutoBuildRuleHelper(bool IsLordelinKey)
        {
            m_IsLordelinKey = IsLordelinKey;
        }

		/// <summary>
		/// Returns null when there is no host; otherwise it shows the editor modeless with host as
		/// owner and returns it, so the caller can later pass it back to ViewRule(rule, editor,
		/// toggle).
		/// </summary>
		public Form CreateRuleViewer(LordelinRule Rule, IWin32Window host)
		{
			if (host == null)
			{
				return null;
			}

			AutoBuildRuleBookEditor ed = new AutoBuildRuleBookEditor(true, UserAccessLevel, m_DisplayChangesInRed, m_IsLordelinKey);

			if (ed == null)
			{
				return null;
			}
			ed.Rule = Rule;
			ed.Show(host);
			return ed;
		}

		/// <summary>
		/// With toggle true, swaps in the rule if one is given and then shows the form; with toggle
		/// false it only hides the form. A form that is not an AutoBuildRuleBookEditor is left
		/// untouched.
		/// </summary>
		public void ViewRule(LordelinRule rule, Form editor, bool toggle)
		{
			if (editor == null)
			{
				return;
			}

			AutoBuildRuleBookEditor ed = editor as AutoBuildRuleBookEditor;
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

		/// <summary>
		/// Blocks until the dialog closes, then disposes it; without a host the dialog is shown
		/// with no owner.
		/// </summary>
		public void ViewRule(LordelinRule Rule, IWin32Window host)
		{
			AutoBuildRuleBookEditor ed = new AutoBuildRuleBookEditor(true, UserAccessLevel, m_DisplayChangesInRed, m_IsLordelinKey);

			if (ed != null)
			{
				ed.Rule = Rule;
				if (host == null) ed.ShowDialog();
				else ed.ShowDialog(host);
                ed.Dispose();
			}
		}

		/// <summary>
		/// The editor class's static callbacks are refreshed before showing, so the dialog sees the
		/// current UGSRuleHelper value; returns true only when the dialog ends with
		/// DialogResult.OK.
		/// </summary>
		public bool EditRule(LordelinRule Rule, IWin32Window host)
		{
			AutoBuildRuleBookEditor ed = new AutoBuildRuleBookEditor(UserAccessLevel, m_DisplayChangesInRed, m_IsLordelinKey);

			if (ed != null)
			{
                AutoBuildRuleBookEditor.StaticCallbacks = StaticCallbacks;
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
			AutoBuildRuleBookEditor ed = new AutoBuildRuleBookEditor(UserAccessLevel, m_DisplayChangesInRed, m_IsLordelinKey);

			if (ed != null)
			{
                AutoBuildRuleBookEditor.StaticCallbacks = StaticCallbacks;
				ed.Rule = Rule;
				// Selects the tab at pageDisplayIndex before the dialog opens, so editing starts
				// on that page.
				ed.SetTabIndexEditor(pageDisplayIndex);
				DialogResult result = DialogResult.None;
                result = ed.ShowDialog();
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
		public void SetExtraColumns(LordelinRule Rule, RuleAddDialog dlg)
		{
			if (Rule.ViewerColumns == null)
			{
				Rule.ViewerColumns = ExtraColumnsFormat();
			}
		}

		public ExtraColumns ExtraColumnsFormat()
		{
            return null;
		}


		public int TableVersion()
		{
			return 1;
		}

		/// <summary>
		/// Returns -1 for a null or empty name, -2 when the file does not exist, and 1 otherwise
		/// without opening the file; 1 is also the success code UGSRuleHelper.Convert returns.
		/// </summary>
		public int Convert(string fileName, int version)
		{
			if (string.IsNullOrEmpty(fileName)) return -1;
			if (!File.Exists(fileName)) return -2;
			return 1;
		}	// end: method

		public void ResetNeedsToBeVerified(LordelinRule BaseRule)
		{
			AutoBuildRule.ResetNeedsToBeVerified(BaseRule);
		}
		#endregion ILordelinRuleActionHelper Members
	}	// end: class AutoBuildRuleHelper
}	// end: namespace BrivoLor
