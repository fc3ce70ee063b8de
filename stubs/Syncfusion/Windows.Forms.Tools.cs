// Stand-in of the Syncfusion tools namespace (Syncfusion.Windows.Forms.Tools): the image combo
// box and its list, with called members only, over the standard ComboBox and ListBox.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>A combo box whose items may show an image of its ImageList.</summary>
    public partial class ComboBoxAdv : ComboBox, ISupportInitialize
    {
        private ListControl m_list;

        public ComboBoxAdv()
        {
            PopupContainer = new PopupControlContainer { ParentControl = this };
            ItemsImageIndexes = new List<ImageIndexItem>();
        }

        /// <summary>Ties an item (by its text) to an image index.</summary>
        public partial class ImageIndexItem
        {
            public ImageIndexItem(ComboBoxAdv owner, string text, int imageIndex) { Owner = owner; Text = text; ImageIndex = imageIndex; }
            public ComboBoxAdv Owner { get; private set; }
            public string Text { get; private set; }
            public int ImageIndex { get; private set; }
        }

        public PopupControlContainer PopupContainer { get; private set; }
        public List<ImageIndexItem> ItemsImageIndexes { get; private set; }
        public ImageList ImageList { get; set; }
        public bool ReadOnly { get; set; }
        public Size BeforeTouchSize { get; set; }
        public Color FlatBorderColor { get; set; }
        public bool ForceImageIndent { get; set; }
        public bool ShowImageInTextBox { get; set; }
        public bool ShowImagesInComboListBox { get; set; }

        /// <summary>The list shown in the drop-down, made once by CreateListControl.</summary>
        public ListControl ListControl { get { return m_list ?? (m_list = CreateListControl()); } }

        protected virtual ListControl CreateListControl() { return new ComboListBox(this); }
        protected virtual void SetTextBoxBounds(Rectangle rect) { }
        protected virtual void UpdatePopupControlBounds() { }

        protected override void OnDropDown(EventArgs e)
        {
            if (!PopupContainer.ShowPopup()) return;
            UpdatePopupControlBounds();
            base.OnDropDown(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            PopupContainer.HidePopup();
            base.OnDropDownClosed(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The list of a ComboBoxAdv; it draws each item's image and then its text.</summary>
    public class ComboListBox : ListBox
    {
        public ComboListBox(ComboBoxAdv combo) { ComboBox = combo; DrawMode = DrawMode.OwnerDrawFixed; }
        public ComboBoxAdv ComboBox { get; private set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && ComboBox.ImageList != null)
                foreach (ComboBoxAdv.ImageIndexItem item in ComboBox.ItemsImageIndexes)
                    if (item.Text == Items[e.Index].ToString() && item.ImageIndex < ComboBox.ImageList.Images.Count)
                        e.Graphics.DrawImage(ComboBox.ImageList.Images[item.ImageIndex], e.Bounds.Location);
            DrawText(e);
        }

        protected virtual void DrawText(DrawItemEventArgs e)
        {
            if (e.Index >= 0) TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), e.Font, e.Bounds, e.ForeColor);
        }
    }
}
