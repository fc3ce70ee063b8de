/*
 * A button that records whether it has been clicked, tints its text when changes are shown, and
 * carries permission and display-only settings set through SetEnvironment or its properties.
 * Clicks made between BeginInit and EndInit are not recorded.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BrivoLor
{
    public class LordelinButton : System.Windows.Forms.Button, ILordelinUserControl, ISupportInitialize
    {
        protected int[] m_Permissions;
        protected bool m_CheckerMode;
        protected Color m_VerifyColor = Color.Red;
        protected Color m_NormalColor;
        protected Color m_NormalBackColor;
        protected bool m_DisplayOnly;
        protected bool m_DisplayChanges;
        protected bool m_Changed;

        public LordelinButton()
            : base()
        {
            // The colors captured at construction are the ones Changed restores when it is set
            // false or when changes are not shown.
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
            // Turning checker mode on also sets the display-only and show-changes flags, but
            // turning it off leaves both as they were.
            set
            {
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
            // While checker mode is on, this reads true whatever the stored flag holds.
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
                // Uses VerifyColor only when changes are shown and the value is true. For example,
                // with DisplayChanges false and value true, the text still gets NormalColor.
                this.ForeColor = DisplayChanges && value ? VerifyColor : NormalColor;
                m_Changed = value;
            }
        }

        public void SetEnvironment(int[] Permissions, bool CheckerMode, bool DisplayChanges)
        {
            // Writes the fields directly, so unlike the CheckerMode setter it leaves the
            // display-only flag alone; the getters still report true while checker mode is on.
            m_Permissions = Permissions;
            m_CheckerMode = CheckerMode;
            m_DisplayChanges = DisplayChanges;
        }

        private bool m_Intializing;

        protected override void OnClick(EventArgs e)
        {
            // Only clicks outside an initialization block mark the button changed; the Click event
            // is raised either way.
            if (!m_Intializing)
            {
                Changed = true;
            }
            base.OnClick(e);
        }

        #region ISupportInitialize Members

        public void BeginInit()
        {
            m_Intializing = true;
        }

        public void EndInit()
        {
            m_Intializing = false;
        }

        #endregion
    }
}
