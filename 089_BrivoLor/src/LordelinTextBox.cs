/*
 * A text box that marks itself changed when its text changes outside an initialization block. When
 * display-only, it blocks typing, Delete, Shift+Insert, cut, paste and clear, but caret movement
 * and selection still work. Changes are shown through the text color, and through the background
 * too when the changed box is empty.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BrivoLor
{
    public class LordelinTextBox : System.Windows.Forms.TextBox, ILordelinUserControl, ISupportInitialize
    {
        protected int[] m_Permissions;
        protected bool m_CheckerMode;
        protected Color m_VerifyColor = Color.Red;
        protected Color m_NormalColor;
        protected Color m_NormalBackColor;
        protected bool m_DisplayOnly;
        protected bool m_DisplayChanges;
        protected bool m_Changed;

        public LordelinTextBox()
            : base()
        {
            // The colors captured at construction are the ones Changed restores when it is cleared
            // or when changes are not shown.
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
                this.ForeColor = DisplayChanges && value ? VerifyColor : NormalColor;
                // The background turns VerifyColor only when changes are shown, the text is empty
                // and the value is true. For example, deleting all text with DisplayChanges on
                // colors both text and background, while any non-empty text keeps NormalBackColor.
                this.BackColor = DisplayChanges && this.Text.Length <= 0 && value ? VerifyColor : NormalBackColor; 
                m_Changed = value;
            }
        }

        public void SetEnvironment(int[] Permissions, bool CheckerMode, bool DisplayChanges)
        {
            // Bypasses the CheckerMode setter's side effects; the getters still read true while
            // checker mode is on.
            m_Permissions = Permissions;
            m_CheckerMode = CheckerMode;
            m_DisplayChanges = DisplayChanges;
        }

        private bool m_Initalizing;

        protected override void OnTextChanged(EventArgs e)
        {
            // Text changes made between BeginInit and EndInit are not recorded; later ones,
            // including text set in code, are.
            if (!m_Initalizing)
            {
                Changed = true;
            }
            base.OnTextChanged(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            // Only typed characters and editing keys are blocked, so caret movement and selection
            // still work in display-only mode. Text set in code is not blocked.
            if (m.Msg == 256 /*WM_KEYDOWN*/ && DisplayOnly)
            {
                // WParam carries the virtual key, and masking with KeyCode drops the modifier bits
                // so the comparison sees the bare key.
                Keys key = (Keys)(int)(long)m.WParam & Keys.KeyCode;
                if (key == Keys.Delete || (key == Keys.Insert && (ModifierKeys & Keys.Shift) == Keys.Shift))
                {
                    return true;
                }
            }
            if (m.Msg == 258 /*WM_CHAR*/ || m.Msg == 262 /*WM_SYSCHAR*/)
            {
                if (DisplayOnly)
                {
                    return true;
                }
            }
            
            return base.ProcessKeyEventArgs(ref m);
        }

        protected override void WndProc(ref Message m)
        {
            // Cut, paste and clear messages are dropped while display-only, which covers the
            // context menu and any code that sends these messages.
            if (DisplayOnly && (m.Msg == 768 /*WM_CUT*/ || m.Msg == 770 /*WM_PASTE*/ || m.Msg == 771 /*WM_CLEAR*/))
            {
                return;
            }
            base.WndProc(ref m);
        }

        #region ISupportInitialize Members

        public void BeginInit()
        {
            m_Initalizing = true;
        }

        public void EndInit()
        {
            m_Initalizing = false;
        }

        #endregion
    }
}
