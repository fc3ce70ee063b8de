// Stand-in of the Syncfusion.Windows.Forms namespace: the colour picker button and its drop-down
// container, with called members only. The picker keeps the chosen colour and raises
// ColorSelected; a click opens the standard colour dialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public enum WhidbeyCompatibleControlStyles { DoubleBuffer = ControlStyles.DoubleBuffer }

    /// <summary>The pop-up that holds a picker's palette; BeforePopup/BeforeCloseUp may cancel.</summary>
    public class PopupControlContainer
    {
        public event CancelEventHandler BeforePopup;
        public event CancelEventHandler BeforeCloseUp;
        public Control ParentControl { get; internal set; }
        public int Width { get; set; }

        public bool ShowPopup()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforePopup != null) BeforePopup(this, e);
            return !e.Cancel;
        }

        public bool HidePopup()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforeCloseUp != null) BeforeCloseUp(this, e);
            return !e.Cancel;
        }
    }

    public class ColorPickerButton : Button
    {
        private Color m_color = Color.Black;

        public ColorPickerButton() { DropDownContainer = new PopupControlContainer { ParentControl = this }; }

        public PopupControlContainer DropDownContainer { get; private set; }
        public bool SelectedAsBackcolor { get; set; }
        public Size ColorUISize { get; set; }
        public Size BeforeTouchSize { get; set; }
        public bool IsBackStageButton { get; set; }
        public event EventHandler ColorSelected;

        public Color SelectedColor
        {
            get { return m_color; }
            set { m_color = value; if (SelectedAsBackcolor) BackColor = value; }
        }

        /// <summary>Sets the colour as a user's choice does: it raises ColorSelected.</summary>
        public void SelectColor(Color color)
        {
            SelectedColor = color;
            if (ColorSelected != null) ColorSelected(this, EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!DropDownContainer.ShowPopup()) return;
            using (ColorDialog dialog = new ColorDialog { Color = m_color, FullOpen = true })
            {
                DialogResult result = dialog.ShowDialog(this);
                if (DropDownContainer.HidePopup() && result == DialogResult.OK) SelectColor(dialog.Color);
            }
        }
    }
}
