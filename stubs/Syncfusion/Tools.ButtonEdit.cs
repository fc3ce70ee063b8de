// Stand-in of the Syncfusion tools used by the configuration program (022): the text box with
// child buttons (ButtonEdit), the extended numeric and text boxes, and the folder browser over
// WinForms' FolderBrowserDialog. Called members only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public enum FolderBrowserFolder { Desktop, MyComputer, Personal }

    [Flags]
    public enum FolderBrowserStyles { None = 0, RestrictToFilesystem = 1, NewDialogStyle = 0x40, ShowTextBox = 0x10 }

    public class FolderBrowser : Component
    {
        public FolderBrowser() { }
        public FolderBrowser(IContainer container) { if (container != null) container.Add(this); }
        public FolderBrowserFolder StartLocation { get; set; }
        public string SelectLocation { get; set; }
        public string DirectoryPath { get; set; }
        public string Description { get; set; }
        public FolderBrowserStyles Style { get; set; }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (FolderBrowserDialog d = new FolderBrowserDialog { SelectedPath = SelectLocation ?? "", Description = Description ?? "" })
            {
                DialogResult r = d.ShowDialog(owner);
                if (r == DialogResult.OK) DirectoryPath = d.SelectedPath;
                return r;
            }
        }
        public DialogResult ShowDialog() { return ShowDialog(null); }
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public enum ButtonTypes { Normal, Browse, Navigational, Check, Custom, Down, Left, Redo, Right, Split, Undo, Up }

    public class ButtonEditChildButton : Button
    {
        public ButtonTypes ButtonType { get; set; }
        public int PreferredWidth { get; set; }
    }

    /// <summary>A text box followed by its child buttons; Text is the text box's.</summary>
    public class ButtonEdit : UserControl, ISupportInitialize
    {
        private readonly TextBox m_text = new TextBox { Dock = DockStyle.Fill };
        private readonly List<ButtonEditChildButton> m_buttons = new List<ButtonEditChildButton>();

        public ButtonEdit() { Controls.Add(m_text); }

        public IList<ButtonEditChildButton> Buttons { get { return new ButtonList(this); } }
        public bool ShowTextBox { get { return m_text.Visible; } set { m_text.Visible = value; } }
        public TextBox TextBox { get { return m_text; } }

        [Browsable(true)]
        public override string Text { get { return m_text.Text; } set { m_text.Text = value; } }

        public void BeginInit() { }
        public void EndInit() { }

        private class ButtonList : System.Collections.ObjectModel.Collection<ButtonEditChildButton>
        {
            private readonly ButtonEdit m_owner;
            public ButtonList(ButtonEdit owner) : base(owner.m_buttons) { m_owner = owner; }
            protected override void InsertItem(int index, ButtonEditChildButton item)
            {
                base.InsertItem(index, item);
                item.Dock = DockStyle.Right;
                if (item.PreferredWidth > 0) item.Width = item.PreferredWidth;
                m_owner.Controls.Add(item);
                m_owner.m_text.BringToFront();
            }
        }
    }

    public class NumericUpDownExt : NumericUpDown, ISupportInitialize
    {
        public int MaxLength { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class TextBoxExt : TextBox, ISupportInitialize
    {
        public string OverflowIndicatorToolTipText { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
