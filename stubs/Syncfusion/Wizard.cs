// Stand-in of the Syncfusion tools wizard (WizardControl, its pages and container), the gradient
// banner panel, the tube progress bar (ProgressBarAdv) and the zip file-name hook, with called
// members only. The wizard shows one page at a time; Next moves to the page's NextPage and raises
// its PageLoad, Finish raises the page's FinishClick, Cancel its CancelClick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum ProgressBarBackgroundStyles { None, Gradient }
    public enum ProgressBarStyles { Constant, Tube }

    public class ButtonAdv : Button
    {
        public Size BeforeTouchSize { get; set; }
        public bool IsBackStageButton { get; set; }
    }

    public class GradientPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Lays the banner and the page container out; the wizard docks them itself.</summary>
    public class GridBagLayout : ISupportInitialize
    {
        public Control ContainerControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class WizardContainer : Panel { }

    public class WizardControlPage : Panel, ISupportInitialize
    {
        public WizardControlPage() { }
        public WizardControlPage(IContainer container) { if (container != null) container.Add(this); }

        public bool BackVisible { get; set; }
        public bool NextVisible { get; set; }
        public bool FullPage { get; set; }
        public bool CancelOverFinish { get; set; }
        public string Description { get; set; }
        public string Title { get; set; }
        public string LayoutName { get; set; }
        public WizardControlPage NextPage { get; set; }
        public WizardControlPage PreviousPage { get; set; }
        public event EventHandler PageLoad;
        public event EventHandler FinishClick;
        public event EventHandler CancelClick;

        internal void RaisePageLoad() { if (PageLoad != null) PageLoad(this, EventArgs.Empty); }
        internal void RaiseFinishClick() { if (FinishClick != null) FinishClick(this, EventArgs.Empty); }
        internal void RaiseCancelClick() { if (CancelClick != null) CancelClick(this, EventArgs.Empty); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class WizardControl : UserControl, ISupportInitialize
    {
        private WizardControlPage m_selected;
        private WizardControlPage[] m_pages = new WizardControlPage[0];
        private readonly Panel m_buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };

        public WizardControl()
        {
            GridBagLayout = new GridBagLayout();
            BackButton = new ButtonAdv(); NextButton = new ButtonAdv(); FinishButton = new ButtonAdv();
            CancelButton = new ButtonAdv(); HelpButton = new ButtonAdv();
            foreach (ButtonAdv b in new[] { BackButton, NextButton, FinishButton, CancelButton, HelpButton })
            {
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                m_buttons.Controls.Add(b);
            }
            Controls.Add(m_buttons);
            BackButton.Click += delegate { if (m_selected != null && m_selected.PreviousPage != null) SelectedWizardPage = m_selected.PreviousPage; };
            NextButton.Click += delegate { if (m_selected != null && m_selected.NextPage != null) SelectedWizardPage = m_selected.NextPage; };
            FinishButton.Click += delegate { if (m_selected != null) m_selected.RaiseFinishClick(); };
            CancelButton.Click += delegate { if (m_selected != null) m_selected.RaiseCancelClick(); };
        }

        public ButtonAdv BackButton { get; private set; }
        public ButtonAdv NextButton { get; private set; }
        public ButtonAdv FinishButton { get; private set; }
        public new ButtonAdv CancelButton { get; private set; }
        public ButtonAdv HelpButton { get; private set; }
        public GridBagLayout GridBagLayout { get; private set; }
        public Control Banner { get; set; }
        public Control BannerPanel { get; set; }
        public Label Title { get; set; }
        public Label Description { get; set; }
        public WizardContainer WizardPageContainer { get; set; }

        public WizardControlPage[] WizardPages
        {
            get { return m_pages; }
            set { m_pages = value ?? new WizardControlPage[0]; }
        }

        public WizardControlPage SelectedPage { get { return m_selected; } }

        /// <summary>Shows the page alone in the container and raises its PageLoad.</summary>
        public WizardControlPage SelectedWizardPage
        {
            get { return m_selected; }
            set
            {
                m_selected = value;
                foreach (WizardControlPage p in m_pages) p.Visible = p == value;
                if (value == null) return;
                value.Dock = DockStyle.Fill;
                if (Title != null) Title.Text = value.Title;
                if (Description != null) Description.Text = value.Description;
                BackButton.Visible = value.BackVisible && value.PreviousPage != null;
                value.RaisePageLoad();
            }
        }

        public void BeginInit() { }
        public void EndInit()
        {
            // The buttons sit right-aligned in the bottom bar in their order, Back to Help.
            int x = m_buttons.Width = Width;
            for (int i = m_buttons.Controls.Count - 1; i >= 0; i--)
            {
                Control b = m_buttons.Controls[i];
                x -= b.Width + 6;
                b.Location = new Point(x, 6);
            }
            if (BannerPanel != null) BannerPanel.Dock = DockStyle.Top;
            if (WizardPageContainer != null) { WizardPageContainer.Dock = DockStyle.Fill; WizardPageContainer.BringToFront(); }
        }
    }

    /// <summary>A progress bar with the tube and gradient look settings kept but drawn plainly; a value past the range is held at its end.</summary>
    public class ProgressBarAdv : ProgressBar, ISupportInitialize
    {
        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
        public Color BackGradientEndColor { get; set; }
        public Color BackGradientStartColor { get; set; }
        public ProgressBarBackgroundStyles BackgroundStyle { get; set; }
        public Color[] BackMultipleColors { get; set; }
        public bool BackSegments { get; set; }
        public Color BackTubeEndColor { get; set; }
        public Color BackTubeStartColor { get; set; }
        public string CustomText { get; set; }
        public bool CustomWaitingRender { get; set; }
        public Color FontColor { get; set; }
        public Image ForegroundImage { get; set; }
        public Color GradientEndColor { get; set; }
        public Color GradientStartColor { get; set; }
        public Color[] MultipleColors { get; set; }
        public ProgressBarStyles ProgressStyle { get; set; }
        public int SegmentWidth { get; set; }
        public bool ThemesEnabled { get; set; }
        public Color TubeEndColor { get; set; }
        public Color TubeStartColor { get; set; }
        public int WaitingGradientWidth { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Syncfusion.Compression.Zip
{
    /// <summary>Turns an entry's full name into the name stored in the archive.</summary>
    public interface IFileNamePreprocessor
    {
        string PreprocessName(string fullName);
    }
}
