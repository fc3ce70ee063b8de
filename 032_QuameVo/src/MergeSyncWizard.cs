/*
 * Runs a five-page merge-and-sync wizard. Each step is driven by a shared MergeSync object. The
 * control's Load event starts Step1 and fills the element grid. Loading page 3 applies the element
 * merge and runs Step2. Loading page 5 applies the TCC merge and runs Step3, which closes the
 * form. Each background step is given PerformClickNext, or Close for the last one, as its callback
 * for moving on. The Aborted and Completed flags on MergeSync stop later steps from starting and
 * decide whether closing the form cancels the work.
 */
namespace QuameVo
{
    using TELTERIX;
    using Syncfusion.Windows.Forms.Tools;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class MergeSyncWizard : Form
    {
        private IContainer components = null;
        public SyncControl m_SyncCtrl;
        /// <summary>
        /// Set only when the element page is finished, and read when page 4 loads to close the
        /// wizard without merging TCCs.
        /// </summary>
        protected bool m_SkipTccs = false;
        protected MergeSync MS;
        private PictureBox pictureBox1;
        private GradientPanel gradientPanel1;
        private Label label1;
        private Label label2;
        private WizardContainer wizardContainer1;
        private WizardControlPage wizardControlPage1;
        private WizardControlPage wizardControlPage2;
        private WizardControlPage wizardControlPage4;
        private WizardControlPage wizardControlPage3;
        private LordelinProgressBar progressBarAdv1;
        private LordelinProgressBar progressBarAdv2;
        private WizardControl wizardControl1;
        private TCCMergeControl m_TCCMergeCtrl;
        private WizardControlPage wizardControlPage5;
        private LordelinProgressBar progressBarAdv3;

        public MergeSyncWizard()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Every handler dereferences MS, so the form needs this constructor to work.
        /// </summary>
        public MergeSyncWizard(MergeSync _MS)
        {
            this.InitializeComponent();
            this.MS = _MS;
        }

        /// <summary>
        /// Moves the wizard forward in code. A WinForms button ignores PerformClick unless it is
        /// enabled and visible, so both are set first. When ShowTCCButton is false, the button is
        /// shrunk to 1x1 with no text so that it stays clickable but is not seen. After the click,
        /// its visibility follows ShowTCCButton again, and it is disabled when MergeSync reports no
        /// TCCs.
        /// </summary>
        public void PerformClickNext()
        {
            this.wizardControl1.NextButton.Enabled = true;
            this.wizardControl1.NextButton.Visible = true;
            if (!this.MS.ShowTCCButton)
            {
                this.wizardControl1.NextButton.Height = 1;
                this.wizardControl1.NextButton.Width = 1;
                this.wizardControl1.NextButton.Text = string.Empty;
            }
            this.wizardControl1.NextButton.PerformClick();
            this.wizardControl1.NextButton.Visible = this.MS.ShowTCCButton;
            if (!this.MS.ContainsTCCs())
            {
                this.wizardControl1.NextButton.Enabled = false;
            }
        }

        private void wizardControlPage3_PageLoad(object sender, EventArgs e)
        {
            if (!this.MS.Aborted)
            {
                this.m_SyncCtrl.Synchronize();
                // The TCC control must get the deleted elements before Step2 runs, because Step2
                // is given that control.
                this.m_TCCMergeCtrl.htDeletedElements = this.m_SyncCtrl.htDeletedElements;
                this.MS.SetupStep2(this.progressBarAdv2, new PerformOperation(this.PerformClickNext), this.m_TCCMergeCtrl);
                this.MS.RunProcessWithProgress(new ThreadStart(this.MS.Step2));
            }
        }

        private void wizardControl1_Load(object sender, EventArgs e)
        {
            if (!this.MS.Aborted)
            {
                this.MS.SetupStep1(this.progressBarAdv1, new PerformOperation(this.PerformClickNext), this.m_SyncCtrl);
                this.MS.RunProcessWithProgress(new ThreadStart(this.MS.Step1));
            }
        }

        private void wizardControl1_CancelButton_Click(object sender, EventArgs e)
        {
            this.MS.Aborted = true;
            base.Close();
        }

        private void wizardControl1_HelpButton_Click(object sender, EventArgs e)
        {
            // Tag holds a hex string that is parsed in base 16. The Merge TCCs page swaps in its
            // own id.
            string str = this.Tag.ToString();
            if (this.wizardControl1.SelectedPage.LayoutName == "Merge TCCs")
            {
                str = "0x79002";
            }
            NortaNo.NORRITIXHelp(this.Handle, Convert.ToUInt64(str, 0x10));
        }

        private void wizardControlPage5_PageLoad(object sender, EventArgs e)
        {
            if (!this.MS.Aborted)
            {
                // The user's TCC choices are applied before Step3 starts. Step3 gets Close as its
                // callback, so the form closes when it ends.
                this.m_TCCMergeCtrl.Synchronize();
                this.MS.SetupStep3(this.progressBarAdv3, new PerformOperation(this.Close));
                this.MS.RunProcessWithProgress(new ThreadStart(this.MS.Step3));
            }
        }

        private void wizardControlPage4_PageLoad(object sender, EventArgs e)
        {
            // If the user skipped TCCs or none were loaded, the wizard closes here. Otherwise the
            // element merge mapping is handed to the TCC control.
            if (this.m_SkipTccs || (this.m_TCCMergeCtrl.TCCListCount() == 0))
            {
                this.Close();
            }
            else
            {
                this.m_TCCMergeCtrl.MergeResultMapping = this.m_SyncCtrl.MergeResultMapping;
            }
        }

        private void wizardControlPage2_FinishClick(object sender, EventArgs e)
        {
            this.m_SkipTccs = true;
            this.PerformClickNext();
        }

        private void wizardControlPage4_FinishClick(object sender, EventArgs e)
        {
            this.PerformClickNext();
        }

        private void wizardControlProgressPage_CancelClick(object sender, EventArgs e)
        {
            this.MS.CancelProcess();
            base.Close();
        }

        internal bool SkipTccs
        {
            get
            {
                return this.m_SkipTccs;
            }
        }

        private void MergeSyncWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing before Completed, for example through the Cancel handler, stops any
            // background step still running.
            if (!this.MS.Completed)
            {
                this.MS.CancelProcess();
            }
        }

        private void wizardControlPage2_PageLoad(object sender, EventArgs e)
        {
            // Fits the element page into a short control. For example, with Height 500 and
            // Button1.Height 23, both buttons get Top 477 when they are 23 tall, and the grid then
            // ends 14 pixels above the bottom.
            if (this.m_SyncCtrl.Button1.Bottom > this.m_SyncCtrl.Height)
            {
                this.m_SyncCtrl.Button1.Top = this.m_SyncCtrl.Height - this.m_SyncCtrl.Button1.Height - 14;
                this.m_SyncCtrl.Button2.Top = this.m_SyncCtrl.Height - this.m_SyncCtrl.Button2.Height - 14;
                this.m_SyncCtrl.GridGroupingControl1.Height = (this.m_SyncCtrl.Height - this.m_SyncCtrl.GridGroupingControl1.Top) - 14;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MergeSyncWizard));
            this.wizardControl1 = new WizardControl();
            this.gradientPanel1 = new GradientPanel();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.wizardContainer1 = new WizardContainer();
            this.wizardControlPage1 = new WizardControlPage(this.components);
            this.progressBarAdv1 = new LordelinProgressBar();
            this.wizardControlPage2 = new WizardControlPage(this.components);
            this.m_SyncCtrl = new SyncControl();
            this.wizardControlPage3 = new WizardControlPage(this.components);
            this.progressBarAdv2 = new LordelinProgressBar();
            this.wizardControlPage4 = new WizardControlPage(this.components);
            this.m_TCCMergeCtrl = new TCCMergeControl();
            this.wizardControlPage5 = new WizardControlPage(this.components);
            this.progressBarAdv3 = new LordelinProgressBar();
            ((ISupportInitialize) this.wizardControl1).BeginInit();
            ((ISupportInitialize) this.wizardControl1.GridBagLayout).BeginInit();
            this.wizardControl1.SuspendLayout();
            ((ISupportInitialize) this.gradientPanel1).BeginInit();
            this.gradientPanel1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.wizardContainer1.SuspendLayout();
            ((ISupportInitialize) this.wizardControlPage1).BeginInit();
            this.wizardControlPage1.SuspendLayout();
            ((ISupportInitialize) this.progressBarAdv1).BeginInit();
            ((ISupportInitialize) this.wizardControlPage2).BeginInit();
            this.wizardControlPage2.SuspendLayout();
            ((ISupportInitialize) this.wizardControlPage3).BeginInit();
            this.wizardControlPage3.SuspendLayout();
            ((ISupportInitialize) this.progressBarAdv2).BeginInit();
            ((ISupportInitialize) this.wizardControlPage4).BeginInit();
            this.wizardControlPage4.SuspendLayout();
            ((ISupportInitialize) this.wizardControlPage5).BeginInit();
            this.wizardControlPage5.SuspendLayout();
            ((ISupportInitialize) this.progressBarAdv3).BeginInit();
            base.SuspendLayout();
            this.wizardControl1.BackButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.wizardControl1.BackButton.BeforeTouchSize = new Size(0x4b, 0x17);
            this.wizardControl1.BackButton.IsBackStageButton = false;
            this.wizardControl1.BackButton.Location = new Point(0x14d, 0xee);
            this.wizardControl1.BackButton.Name = "backButton";
            this.wizardControl1.BackButton.Text = "<< Back";
            this.wizardControl1.BackButton.Visible = false;
            this.wizardControl1.Banner = null;
            this.wizardControl1.BannerPanel = this.gradientPanel1;
            this.wizardControl1.CancelButton.BeforeTouchSize = new Size(0x4b, 0x17);
            this.wizardControl1.CancelButton.DialogResult = DialogResult.Cancel;
            this.wizardControl1.CancelButton.IsBackStageButton = false;
            this.wizardControl1.CancelButton.Location = new Point(0x2c0, 0x29b);
            this.wizardControl1.CancelButton.Name = "helpButton";
            this.wizardControl1.CancelButton.Text = "Help";
            this.wizardControl1.CancelButton.Click += new EventHandler(this.wizardControl1_HelpButton_Click);
            this.wizardControl1.Controls.Add(this.wizardContainer1);
            this.wizardControl1.Controls.Add(this.gradientPanel1);
            this.wizardControl1.Description = this.label2;
            this.wizardControl1.Dock = DockStyle.Fill;
            this.wizardControl1.FinishButton.BeforeTouchSize = new Size(0x4b, 0x17);
            this.wizardControl1.FinishButton.IsBackStageButton = false;
            this.wizardControl1.FinishButton.Location = new Point(0x310, 0x29b);
            this.wizardControl1.FinishButton.Name = "finishButton";
            this.wizardControl1.FinishButton.Size = new Size(90, 0x17);
            this.wizardControl1.FinishButton.Text = "Merge One-Line";
            this.wizardControl1.GridBagLayout.ContainerControl = this.wizardControl1;
            this.wizardControl1.HelpButton.BeforeTouchSize = new Size(0x4b, 0x17);
            this.wizardControl1.HelpButton.IsBackStageButton = false;
            this.wizardControl1.HelpButton.Location = new Point(0x36f, 0x29b);
            this.wizardControl1.HelpButton.Name = "cancelButton";
            this.wizardControl1.HelpButton.Text = "Cancel";
            this.wizardControl1.HelpButton.Click += new EventHandler(this.wizardControl1_CancelButton_Click);
            this.wizardControl1.Location = new Point(0, 0);
            this.wizardControl1.MinimumSize = new Size(0, 0x235);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.NextButton.BeforeTouchSize = new Size(0x4b, 0x17);
            this.wizardControl1.NextButton.IsBackStageButton = false;
            this.wizardControl1.NextButton.Location = new Point(0x198, 0xee);
            this.wizardControl1.NextButton.Name = "nextButton";
            this.wizardControl1.NextButton.Text = "Merge TCC";
            this.wizardControl1.NextButton.Visible = false;
            this.wizardControl1.SelectedWizardPage = this.wizardControlPage1;
            this.wizardControl1.Size = new Size(0x3bf, 0x2af);
            this.wizardControl1.TabIndex = 0;
            this.wizardControl1.Title = this.label1;
            this.wizardControl1.WizardPageContainer = this.wizardContainer1;
            this.wizardControl1.WizardPages = new WizardControlPage[] { this.wizardControlPage1, this.wizardControlPage2, this.wizardControlPage3, this.wizardControlPage4, this.wizardControlPage5 };
            this.wizardControl1.Load += new EventHandler(this.wizardControl1_Load);
            this.gradientPanel1.Controls.Add(this.pictureBox1);
            this.gradientPanel1.Controls.Add(this.label1);
            this.gradientPanel1.Controls.Add(this.label2);
            this.gradientPanel1.Location = new Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new Size(0x3bf, 0x3a);
            this.gradientPanel1.TabIndex = 12;
            this.pictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(0x378, -503);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x3d, 0x3d);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.label1.Location = new Point(10, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xd0, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "This is the title of the Wizard Page.";
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.Location = new Point(20, 0x18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(210, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "This is the description of the Wizard Page.";
            this.wizardContainer1.BackColor = SystemColors.ActiveBorder;
            this.wizardContainer1.Controls.Add(this.wizardControlPage1);
            this.wizardContainer1.Controls.Add(this.wizardControlPage2);
            this.wizardContainer1.Controls.Add(this.wizardControlPage3);
            this.wizardContainer1.Controls.Add(this.wizardControlPage4);
            this.wizardContainer1.Controls.Add(this.wizardControlPage5);
            this.wizardContainer1.Location = new Point(0, 0x3a);
            this.wizardContainer1.MinimumSize = new Size(0, 0x249);
            this.wizardContainer1.Name = "wizardContainer1";
            this.wizardContainer1.Size = new Size(0x3bf, 0x24c);
            this.wizardContainer1.TabIndex = 1;
            this.wizardControlPage1.BackColor = SystemColors.Control;
            this.wizardControlPage1.BackVisible = false;
            this.wizardControlPage1.BorderStyle = BorderStyle.None;
            this.wizardControlPage1.Controls.Add(this.progressBarAdv1);
            this.wizardControlPage1.Description = "";
            this.wizardControlPage1.FullPage = false;
            this.wizardControlPage1.LayoutName = "Card1";
            this.wizardControlPage1.Location = new Point(0, 0);
            this.wizardControlPage1.MinimumSize = new Size(0, 0x235);
            this.wizardControlPage1.Name = "wizardControlPage1";
            this.wizardControlPage1.NextPage = this.wizardControlPage2;
            this.wizardControlPage1.NextVisible = false;
            this.wizardControlPage1.PreviousPage = null;
            this.wizardControlPage1.Size = new Size(0x3bf, 0x24c);
            this.wizardControlPage1.TabIndex = 0;
            this.wizardControlPage1.Title = "Loading Element Data";
            this.wizardControlPage1.CancelClick += new EventHandler(this.wizardControlProgressPage_CancelClick);
            this.progressBarAdv1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.progressBarAdv1.BackGradientEndColor = Color.White;
            this.progressBarAdv1.BackGradientStartColor = Color.LightGray;
            this.progressBarAdv1.BackgroundStyle = ProgressBarBackgroundStyles.Gradient;
            this.progressBarAdv1.BackMultipleColors = new Color[0];
            this.progressBarAdv1.BackSegments = false;
            this.progressBarAdv1.BackTubeEndColor = Color.White;
            this.progressBarAdv1.BackTubeStartColor = Color.LightGray;
            this.progressBarAdv1.CustomText = null;
            this.progressBarAdv1.CustomWaitingRender = false;
            this.progressBarAdv1.FontColor = Color.White;
            this.progressBarAdv1.ForegroundImage = null;
            this.progressBarAdv1.GradientEndColor = Color.Lime;
            this.progressBarAdv1.GradientStartColor = Color.Red;
            this.progressBarAdv1.Location = new Point(0x1b, 0x13d);
            this.progressBarAdv1.MultipleColors = new Color[0];
            this.progressBarAdv1.Name = "progressBarAdv1";
            this.progressBarAdv1.ProgressStyle = ProgressBarStyles.Tube;
            this.progressBarAdv1.SegmentWidth = 12;
            this.progressBarAdv1.Size = new Size(0x389, 0x17);
            this.progressBarAdv1.TabIndex = 0;
            this.progressBarAdv1.Text = "progressBarAdv1";
            this.progressBarAdv1.ThemesEnabled = true;
            this.progressBarAdv1.TubeEndColor = Color.Black;
            this.progressBarAdv1.TubeStartColor = Color.Red;
            this.progressBarAdv1.Value = 0;
            this.progressBarAdv1.WaitingGradientWidth = 400;
            this.wizardControlPage2.BackColor = SystemColors.Control;
            this.wizardControlPage2.BackVisible = false;
            this.wizardControlPage2.BorderStyle = BorderStyle.None;
            this.wizardControlPage2.CancelOverFinish = false;
            this.wizardControlPage2.Controls.Add(this.m_SyncCtrl);
            this.wizardControlPage2.Description = "";
            this.wizardControlPage2.FullPage = false;
            this.wizardControlPage2.LayoutName = "Card2";
            this.wizardControlPage2.Location = new Point(0, 0);
            this.wizardControlPage2.MinimumSize = new Size(0, 0x235);
            this.wizardControlPage2.Name = "wizardControlPage2";
            this.wizardControlPage2.NextPage = this.wizardControlPage3;
            this.wizardControlPage2.PreviousPage = this.wizardControlPage1;
            this.wizardControlPage2.Size = new Size(0x3bf, 0x24c);
            this.wizardControlPage2.TabIndex = 1;
            this.wizardControlPage2.Title = "Merge Elements";
            this.wizardControlPage2.FinishClick += new EventHandler(this.wizardControlPage2_FinishClick);
            this.wizardControlPage2.PageLoad += new EventHandler(this.wizardControlPage2_PageLoad);
            this.m_SyncCtrl.Dock = DockStyle.Fill;
            this.m_SyncCtrl.Location = new Point(0, 0);
            this.m_SyncCtrl.MinimumSize = new Size(600, 0x235);
            this.m_SyncCtrl.Name = "m_SyncCtrl";
            this.m_SyncCtrl.Size = new Size(0x3bf, 0x24c);
            this.m_SyncCtrl.TabIndex = 0;
            this.wizardControlPage3.BackColor = SystemColors.Control;
            this.wizardControlPage3.BackVisible = false;
            this.wizardControlPage3.BorderStyle = BorderStyle.None;
            this.wizardControlPage3.Controls.Add(this.progressBarAdv2);
            this.wizardControlPage3.Description = "";
            this.wizardControlPage3.FullPage = false;
            this.wizardControlPage3.LayoutName = "Card3";
            this.wizardControlPage3.Location = new Point(0, 0);
            this.wizardControlPage3.MinimumSize = new Size(0, 0x235);
            this.wizardControlPage3.Name = "wizardControlPage3";
            this.wizardControlPage3.NextPage = this.wizardControlPage4;
            this.wizardControlPage3.NextVisible = false;
            this.wizardControlPage3.PreviousPage = this.wizardControlPage2;
            this.wizardControlPage3.Size = new Size(0x3bf, 0x24c);
            this.wizardControlPage3.TabIndex = 2;
            this.wizardControlPage3.Title = "Writing Element XML and Loading TCC data";
            this.wizardControlPage3.CancelClick += new EventHandler(this.wizardControlProgressPage_CancelClick);
            this.wizardControlPage3.PageLoad += new EventHandler(this.wizardControlPage3_PageLoad);
            this.progressBarAdv2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.progressBarAdv2.BackGradientEndColor = Color.White;
            this.progressBarAdv2.BackGradientStartColor = Color.LightGray;
            this.progressBarAdv2.BackgroundStyle = ProgressBarBackgroundStyles.Gradient;
            this.progressBarAdv2.BackMultipleColors = new Color[0];
            this.progressBarAdv2.BackSegments = false;
            this.progressBarAdv2.BackTubeEndColor = Color.White;
            this.progressBarAdv2.BackTubeStartColor = Color.LightGray;
            this.progressBarAdv2.CustomText = null;
            this.progressBarAdv2.CustomWaitingRender = false;
            this.progressBarAdv2.FontColor = Color.White;
            this.progressBarAdv2.ForegroundImage = null;
            this.progressBarAdv2.GradientEndColor = Color.Lime;
            this.progressBarAdv2.GradientStartColor = Color.Red;
            this.progressBarAdv2.Location = new Point(0x1b, 0x13d);
            this.progressBarAdv2.MultipleColors = new Color[0];
            this.progressBarAdv2.Name = "progressBarAdv2";
            this.progressBarAdv2.ProgressStyle = ProgressBarStyles.Tube;
            this.progressBarAdv2.SegmentWidth = 12;
            this.progressBarAdv2.Size = new Size(0x389, 0x17);
            this.progressBarAdv2.TabIndex = 1;
            this.progressBarAdv2.Text = "progressBarAdv2";
            this.progressBarAdv2.ThemesEnabled = true;
            this.progressBarAdv2.TubeEndColor = Color.Black;
            this.progressBarAdv2.TubeStartColor = Color.Red;
            this.progressBarAdv2.Value = 0;
            this.progressBarAdv2.WaitingGradientWidth = 400;
            this.wizardControlPage4.BackColor = SystemColors.Control;
            this.wizardControlPage4.BackVisible = false;
            this.wizardControlPage4.BorderStyle = BorderStyle.None;
            this.wizardControlPage4.CancelOverFinish = false;
            this.wizardControlPage4.Controls.Add(this.m_TCCMergeCtrl);
            this.wizardControlPage4.Description = "";
            this.wizardControlPage4.FullPage = false;
            this.wizardControlPage4.LayoutName = "Card4";
            this.wizardControlPage4.Location = new Point(0, 0);
            this.wizardControlPage4.MinimumSize = new Size(0, 0x235);
            this.wizardControlPage4.Name = "wizardControlPage4";
            this.wizardControlPage4.NextPage = this.wizardControlPage5;
            this.wizardControlPage4.NextVisible = false;
            this.wizardControlPage4.PreviousPage = this.wizardControlPage3;
            this.wizardControlPage4.Size = new Size(0x3bf, 0x24c);
            this.wizardControlPage4.TabIndex = 3;
            this.wizardControlPage4.Title = "Merge TCCs";
            this.wizardControlPage4.FinishClick += new EventHandler(this.wizardControlPage4_FinishClick);
            this.wizardControlPage4.PageLoad += new EventHandler(this.wizardControlPage4_PageLoad);
            this.m_TCCMergeCtrl.Dock = DockStyle.Fill;
            this.m_TCCMergeCtrl.Location = new Point(0, 0);
            this.m_TCCMergeCtrl.MinimumSize = new Size(600, 270);
            this.m_TCCMergeCtrl.Name = "m_TCCMergeCtrl";
            this.m_TCCMergeCtrl.Size = new Size(0x3bf, 0x24c);
            this.m_TCCMergeCtrl.TabIndex = 0;
            this.wizardControlPage5.BackColor = SystemColors.Control;
            this.wizardControlPage5.BackVisible = false;
            this.wizardControlPage5.BorderStyle = BorderStyle.None;
            this.wizardControlPage5.Controls.Add(this.progressBarAdv3);
            this.wizardControlPage5.Description = "";
            this.wizardControlPage5.FullPage = false;
            this.wizardControlPage5.LayoutName = "Card5";
            this.wizardControlPage5.Location = new Point(0, 0);
            this.wizardControlPage5.MinimumSize = new Size(0, 0x235);
            this.wizardControlPage5.Name = "wizardControlPage5";
            this.wizardControlPage5.NextPage = null;
            this.wizardControlPage5.NextVisible = false;
            this.wizardControlPage5.PreviousPage = this.wizardControlPage4;
            this.wizardControlPage5.Size = new Size(0x3bf, 0x24c);
            this.wizardControlPage5.TabIndex = 4;
            this.wizardControlPage5.Title = "Writing TCC data";
            this.wizardControlPage5.CancelClick += new EventHandler(this.wizardControlProgressPage_CancelClick);
            this.wizardControlPage5.PageLoad += new EventHandler(this.wizardControlPage5_PageLoad);
            this.progressBarAdv3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.progressBarAdv3.BackGradientEndColor = Color.White;
            this.progressBarAdv3.BackGradientStartColor = Color.LightGray;
            this.progressBarAdv3.BackgroundStyle = ProgressBarBackgroundStyles.Gradient;
            this.progressBarAdv3.BackMultipleColors = new Color[0];
            this.progressBarAdv3.BackSegments = false;
            this.progressBarAdv3.BackTubeEndColor = Color.White;
            this.progressBarAdv3.BackTubeStartColor = Color.LightGray;
            this.progressBarAdv3.CustomText = null;
            this.progressBarAdv3.CustomWaitingRender = false;
            this.progressBarAdv3.FontColor = Color.White;
            this.progressBarAdv3.ForegroundImage = null;
            this.progressBarAdv3.GradientEndColor = Color.Lime;
            this.progressBarAdv3.GradientStartColor = Color.Red;
            this.progressBarAdv3.Location = new Point(0x1b, 0x13d);
            this.progressBarAdv3.MultipleColors = new Color[0];
            this.progressBarAdv3.Name = "progressBarAdv3";
            this.progressBarAdv3.ProgressStyle = ProgressBarStyles.Tube;
            this.progressBarAdv3.SegmentWidth = 12;
            this.progressBarAdv3.Size = new Size(0x389, 0x17);
            this.progressBarAdv3.TabIndex = 1;
            this.progressBarAdv3.Text = "lordelinProgressBar1";
            this.progressBarAdv3.ThemesEnabled = true;
            this.progressBarAdv3.TubeEndColor = Color.Black;
            this.progressBarAdv3.TubeStartColor = Color.Red;
            this.progressBarAdv3.Value = 0;
            this.progressBarAdv3.WaitingGradientWidth = 400;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.wizardControl1.CancelButton;
            base.ClientSize = new Size(0x3bf, 0x2af);
            base.Controls.Add(this.wizardControl1);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MinimumSize = new Size(640, 0x2d5);
            base.Name = "MergeSyncWizard";
            this.Tag = "0x79001";
            this.Text = "NORRITIX Merge & Sync Wizard";
            base.FormClosed += new FormClosedEventHandler(this.MergeSyncWizard_FormClosed);
            ((ISupportInitialize) this.wizardControl1.GridBagLayout).EndInit();
            ((ISupportInitialize) this.wizardControl1).EndInit();
            this.wizardControl1.ResumeLayout(false);
            ((ISupportInitialize) this.gradientPanel1).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.wizardContainer1.ResumeLayout(false);
            ((ISupportInitialize) this.wizardControlPage1).EndInit();
            this.wizardControlPage1.ResumeLayout(false);
            ((ISupportInitialize) this.progressBarAdv1).EndInit();
            ((ISupportInitialize) this.wizardControlPage2).EndInit();
            this.wizardControlPage2.ResumeLayout(false);
            ((ISupportInitialize) this.wizardControlPage3).EndInit();
            this.wizardControlPage3.ResumeLayout(false);
            ((ISupportInitialize) this.progressBarAdv2).EndInit();
            ((ISupportInitialize) this.wizardControlPage4).EndInit();
            this.wizardControlPage4.ResumeLayout(false);
            ((ISupportInitialize) this.wizardControlPage5).EndInit();
            this.wizardControlPage5.ResumeLayout(false);
            ((ISupportInitialize) this.progressBarAdv3).EndInit();
            base.ResumeLayout(false);
        }
    }
}
