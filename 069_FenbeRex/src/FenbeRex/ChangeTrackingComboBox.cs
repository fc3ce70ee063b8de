// A combo box of the rule book viewers that marks itself changed (in VerifyColor) when its
// selection is edited, and takes no edits while display-only (checker mode).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeRex
{
    public class ChangeTrackingComboBox : ComboBox, IEditorPanel
    {
        int[] m_Permissions;
        bool m_CheckerMode;
        Color m_VerifyColor = Color.Red;
        Color m_NormalColor = SystemColors.WindowText;
        Color m_NormalBackColor = SystemColors.Window;
        bool m_DisplayOnly;
        bool m_DisplayChanges;
        bool m_Changed;
        bool m_Initializing;
        int m_LastIndex = -1;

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
            set { m_NormalBackColor = value; BackColor = value; }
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
                ForeColor = DisplayChanges && value ? VerifyColor : NormalColor;
                m_Changed = value;
            }
        }

        public void SetEnvironment(int[] Permissions, bool CheckerMode, bool DisplayChanges)
        {
            m_Permissions = Permissions;
            m_CheckerMode = CheckerMode;
            m_DisplayChanges = DisplayChanges;
        }

        public void SetDropDownStyle(ComboBoxStyle Style)
        {
            DropDownStyle = Style;
        }

        /// <summary>A display-only box puts the selection back; any other edit marks it changed.</summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!m_Initializing)
            {
                if (DisplayOnly && m_LastIndex != -1 && SelectedIndex != m_LastIndex)
                {
                    SelectedIndex = m_LastIndex;
                    return;
                }
                if (m_LastIndex != -1)
                    Changed = true;
            }
            m_LastIndex = SelectedIndex;
            base.OnSelectedIndexChanged(e);
        }

        public void BeginInit()
        {
            m_Initializing = true;
        }

        public void EndInit()
        {
            m_Initializing = false;
        }
    }
}
