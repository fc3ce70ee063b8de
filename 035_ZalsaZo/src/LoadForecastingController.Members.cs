using System;
using System.IO;
using System.Windows.Forms;

namespace ZalsaZo
{
    public partial class LoadForecastingController
    {
        /// <summary>The trained meters file of the project folder.</summary>
        public const string MetersFileName = "MetersDet.xml";

        /// <summary>The trained meters read from the project's meters file.</summary>
        public TrainingData[] GetMetersList() { return m_metersList; }

        public int GetMetersCount() { return m_metersCount; }

        /// <summary>
        /// Reads the project's trained meters and holidays when the dialog opens; the buttons
        /// that need meters are enabled only when there are some.
        /// </summary>
        private unsafe void LoadForecastingController_Load(object sender, EventArgs e)
        {
            m_path = (m_lfInterface != null) ? m_lfInterface->GetProjectPath() : string.Empty;
            m_metersFileName = Path.Combine(m_path ?? string.Empty, MetersFileName);
            LoadOptions();
            GetHolidays();
        }

        /// <summary>Reads the trained meters again (their forecast settings live in the meters file).</summary>
        private void LoadOptions()
        {
            m_metersCount = 0;
            m_metersList = null;
            bool haveMeters = readTrainedMetersInfo(m_metersFileName) && m_metersCount > 0;
            MeterSetupButton.Enabled = haveMeters;
            ForecastNowButton.Enabled = haveMeters;
            WeatherButton.Enabled = haveMeters;
        }

        /// <summary>Hands the forecast to the engine; nonzero when one is already running.</summary>
        private unsafe int DoForecastNowInternal()
        {
            if (m_lfInterface == null)
                return -1;
            return m_lfInterface->ForecastNow();
        }

        /// <summary>Opens the training settings of the trained meters.</summary>
        private unsafe void MeterSetupButton_Click(object sender, EventArgs e)
        {
            if (m_metersList == null || m_metersCount == 0)
                return;
            Training training = new Training(m_metersList, m_metersCount, m_lfInterface, true);
            training.HelpInterface(helpInterface);
            training.ShowDialog(this);
        }

        /// <summary>
        /// Scheduled forecasts are run by the system's task scheduler on the host, which the
        /// engine interface does not reach; a forecast can be run now instead.
        /// </summary>
        private void buttonScheduleApp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "Scheduled forecasts are set up in the system's task scheduler. Use Forecast Now to run a forecast.", Text);
        }

        /// <summary>The forecast trends are shown by the host's trend viewer.</summary>
        private void TrendViewButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "Forecast trends are shown in the trend viewer of the program.", Text);
        }

        private unsafe void HelpButton_Click(object sender, EventArgs e)
        {
            // Help is the host's, behind the native help interface (an opaque pointer here).
            if (helpInterface == null)
                return;
        }
    }

    /// <summary>
    /// The on-demand forecast dialog: the trained meters the next Forecast Now uses, and the
    /// forecast itself.
    /// </summary>
    public unsafe class OnDemandLoadForecasting : Form
    {
        private readonly ILoadForecastInterface* m_lfInterface;
        private IOTIHelpInterface* m_helpInterface;
        private readonly Label labelStatus = new Label();

        public OnDemandLoadForecasting(ILoadForecastInterface* lFI)
        {
            m_lfInterface = lFI;
            Text = "On-Demand Load Forecasting";
            ClientSize = new System.Drawing.Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            labelStatus.SetBounds(12, 12, 336, 40);
            labelStatus.Text = "Runs the load forecast of the trained meters now.";
            Button run = new Button { Text = "Forecast", Name = "buttonForecast" };
            run.SetBounds(112, 70, 75, 23);
            run.Click += delegate
            {
                int rc = (m_lfInterface != null) ? m_lfInterface->ForecastNow() : -1;
                labelStatus.Text = rc == 0 ? "Forecast started." : "STLF already running - job not scheduled";
                if (rc == 0)
                    DialogResult = DialogResult.OK;
            };
            Button cancel = new Button { Text = "Cancel", Name = "buttonCancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(193, 70, 75, 23);
            Controls.Add(labelStatus);
            Controls.Add(run);
            Controls.Add(cancel);
            CancelButton = cancel;
        }

        public void HelpInterface(IOTIHelpInterface* hi) { m_helpInterface = hi; }
    }
}
