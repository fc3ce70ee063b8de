// The progress window of an import of relay test files into the master database. The import runs
// on a worker thread: Max, Progress and Close may be called from it.
using System;
using System.Windows.Forms;

namespace LorraTix
{
    public class ARTTSImportProgress : Form
    {
        readonly ProgressBar m_Bar = new ProgressBar();

        public ARTTSImportProgress()
        {
            Text = "ARTTS";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ClientSize = new System.Drawing.Size(320, 40);
            m_Bar.SetBounds(10, 10, 300, 20);
            Controls.Add(m_Bar);
        }

        void OnUi(Action Work)
        {
            if (InvokeRequired)
            {
                if (IsHandleCreated && !IsDisposed)
                    Invoke(Work);
            }
            else
            {
                Work();
            }
        }

        public int Max
        {
            get { return m_Bar.Maximum; }
            set { OnUi(delegate { m_Bar.Maximum = Math.Max(value, 0); }); }
        }

        public int Progress
        {
            get { return m_Bar.Value; }
            set { OnUi(delegate { m_Bar.Value = Math.Max(m_Bar.Minimum, Math.Min(value, m_Bar.Maximum)); }); }
        }

        public new void Close()
        {
            OnUi(delegate { base.Close(); });
        }
    }
}
