/*
 * A radio button that marks itself changed on each check-state change outside an initialization
 * block and shows changes by switching its text color. It can be made display-only so clicks do
 * not check it; display-only follows either its own flag or checker mode.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BrivoLor
{
    public class LordelinRadioButton : System.Windows.Forms.RadioButton, ILordelinUserControl, ISupportInitialize
    {
        private int[] m_Permissions;
        private bool m_CheckerMode;
        private Color m_VerifyColor = Color.Red;
        private Color m_NormalColor = SystemColors.ControlText;
        private Color m_NormalBackColor = SystemColors.Control;
        private bool m_DisplayOnly;
        private bool m_DisplayChanges;
        private bool m_Changed;

        public LordelinRadioButton()
            : base()
        {
            m_NormalColor = this.ForeColor;
            m_NormalBackColor = this.BackColor;
        }

        public int[] Permissions
        {
            get { return m_Permissions; }
            set { m_Permissions = value; }
        }

        public bool CheckerMode
        {
            get { return m_CheckerMode; }
            set
            {
                // Turning checker mode on also sets the display-only and show-changes flags;
                // turning it off leaves them set.
                m_CheckerMode = value;
                if (value)
                {
                    m_DisplayOnly = true;
                    m_DisplayChanges = true;
                }
            }
        }

        public Color VerifyColor
        {
            get { return m_VerifyColor; }
            set { m_VerifyColor = value; }
        }

        public bool DisplayOnly
        {
            get { return m_DisplayOnly || m_CheckerMode; }
            set { m_DisplayOnly = value; }
        }

        public Color NormalColor
        {
            get { return m_NormalColor; }
            set { m_NormalColor = value; }
        }

        public Color NormalBackColor
        {
            get { return m_NormalBackColor; }
            set { m_NormalBackColor = value; }
        }

        public bool DisplayChanges
        {
            get { return m_DisplayChanges || m_CheckerMode; }
            set { m_DisplayChanges = value; }
        }

        public bool Changed
        {
            get { return m_Changed; }
            set
            {
                // Uses VerifyColor only when changes are shown and the value is true; otherwise it
                // uses NormalColor.
                this.ForeColor = DisplayChanges && value ? VerifyColor : NormalColor;
                m_Changed = value;
            }
        }

        public void SetEnvironment(int[] Permissions, bool CheckerMode, bool DisplayChanges)
        {
            // Bypasses the CheckerMode setter's side effects, though DisplayOnly and
            // DisplayChanges still read true while checker mode is on.
            m_Permissions = Permissions;
            m_CheckerMode = CheckerMode;
            m_DisplayChanges = DisplayChanges;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // Runs both when the button is checked and when it is cleared, so a button that loses
            // its check is marked changed too. State changes made in code after EndInit count as
            // well.
            if (!m_Initializing)
            {
                Changed = true;
            }
            base.OnCheckedChanged(e);
        }

        private bool m_Initializing;

        /// <summary>
        /// A new member, not an override, so only calls through a LordelinRadioButton reference see
        /// it. Unlike the check box version, it also returns false while in checker mode.
        /// </summary>
        public bool AutoCheck
        {
            get
            {
                return !DisplayOnly && base.AutoCheck;
            }
            set
            {
                base.AutoCheck = value;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Skipping the base handler keeps the click from checking the button and from raising
            // Click.
            if (!DisplayOnly)
            {
                base.OnClick(e);
            }
        }

        #region ISupportInitialize Members

        public void BeginInit()
        {
            m_Initializing = true;
        }

        public void EndInit()
        {
            m_Initializing = false;
        }

        #endregion
    }
}
