/*
 * A numeric up-down that marks itself changed whenever its text changes. When display-only, it
 * ignores typed characters, key events and the up and down buttons. Display-only is true while
 * either its own flag or checker mode is set, and changes are shown by switching the text color.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BrivoLor
{
    public class LordelinNumericUpDown : System.Windows.Forms.NumericUpDown, ILordelinUserControl, ISupportInitialize
    {
        private int[] m_Permissions;
        private bool m_CheckerMode;
        private Color m_VerifyColor = Color.Red;
        private Color m_NormalColor = SystemColors.ControlText;
        private Color m_NormalBackColor = SystemColors.Control;
        private bool m_DisplayOnly;
        private bool m_DisplayChanges;
        private bool m_Changed;

        public LordelinNumericUpDown() 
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
                // Turning checker mode on also sets display-only and show-changes; turning it off
                // leaves both set.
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
            // Bypasses the CheckerMode setter, so the stored display-only flag is unchanged; the
            // getters still read true while checker mode is on.
            m_Permissions = Permissions;
            m_CheckerMode = CheckerMode;
            m_DisplayChanges = DisplayChanges;
        }

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            // Character messages are swallowed while display-only, so typed digits never reach the
            // text. Other key messages go on to the base class.
            if (m.Msg == 258 /*WM_CHAR*/ || m.Msg == 262 /*WM_SYSCHAR*/)
            {
                if (DisplayOnly)
                {
                    return true;
                }
            }
            return base.ProcessKeyEventArgs(ref m);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (DisplayOnly)
            {
                // Handled is set before the base handler runs, and the key-down and key-up
                // overrides below do the same.
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (DisplayOnly)
            {
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (DisplayOnly)
            {
                e.Handled = true;
            }
            base.OnKeyUp(e);
        }


        protected override void OnTextChanged(EventArgs e)
        {
            // There is no initialization check here, so any text change, including a value set in
            // code, marks the control changed.
            Changed = true;
            base.OnTextChanged(e);
        }

        public override void UpButton()
        {
            // UpButton and DownButton both do nothing while display-only, so the value cannot be
            // stepped.
            if (!DisplayOnly)
            {
                base.UpButton();
            }
        }

        public override void DownButton()
        {
            if (!DisplayOnly)
            {
                base.DownButton();
            }
        }
    }
}
