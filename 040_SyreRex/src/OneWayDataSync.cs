// The import's defaults dialog, which ShowDataSync opens; no copy came with the part (011's
// OneWayDataSync has the same constructor over its own stPDet). It holds the project details,
// and an OK with them returns them as the new defaults.
using System;
using System.Windows.Forms;
using TELTERIX;

namespace SyreRex
{
    public class OneWayDataSync : Form
    {
        private stPDet m_Det;
        private DialogResult m_SetDefaults = DialogResult.Cancel;

        public OneWayDataSync(stPDet Det, string FieldTable)
        {
            m_Det = Det;
            Text = FieldTable;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            ok.Click += (s, e) => m_SetDefaults = DialogResult.OK;
            Controls.Add(ok);
            AcceptButton = ok;
        }

        /// <summary>The mapping-only view: the same dialog, the mapping opened for the given project.</summary>
        public DialogResult ShowMappingUI(NortaNo GU)
        {
            return ShowDialog();
        }

        public DialogResult SetDefaults { get { return m_SetDefaults; } }

        public stPDet ProjectDetails { get { return m_Det; } }

        public bool MappingChanged { get { return false; } }
    }
}
