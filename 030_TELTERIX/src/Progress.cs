using System.Windows.Forms;

namespace TELTERIX
{
    /// <summary>
    /// Progress window shown by NortaNo.ShowProgress: a message label above a LordelinProgressBar.
    /// </summary>
    public class Progress : Form
    {
        private Label m_Msg;
        private LordelinProgressBar m_Bar;

        public Progress()
        {
            m_Msg = new Label();
            m_Bar = new LordelinProgressBar();
            SuspendLayout();
            m_Msg.SetBounds(12, 12, 360, 36);
            m_Bar.SetBounds(12, 54, 360, 20);
            ClientSize = new System.Drawing.Size(384, 86);
            Controls.Add(m_Msg);
            Controls.Add(m_Bar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }

        public string ProgressMsg
        {
            get { return m_Msg.Text; }
            set { m_Msg.Text = value; }
        }

        public void Begin(int min, int max)
        {
            m_Bar.Begin(min, max);
        }

        public void SetRange(int rangeStart, int rangeStop, int rangeCount)
        {
            m_Bar.SetRange(rangeStart, rangeStop, rangeCount);
        }

        public void Increment()
        {
            m_Bar.Increment();
        }
    }
}
