using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuadeVex
{
    /// <summary>
    /// A drop-down list whose content is set by its data type. For LineStyle it lists the line
    /// types of LORDELINLayerData (index = line type) and draws each with its image of
    /// LineTypeImageList when there is one.
    /// </summary>
    public class VersatileDropDown : ComboBox
    {
        public enum DataType
        {
            Text,
            LineStyle,
        }

        private DataType m_dataType = DataType.Text;

        public VersatileDropDown()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public ImageList LineTypeImageList { get; set; }

        /// <summary>Kept for the designer; the arrow is always drawn by the system.</summary>
        public bool HideTriangle { get; set; }

        public DataType CurrentDataType
        {
            get { return m_dataType; }
        }

        public void SetDataType(DataType dataType)
        {
            m_dataType = dataType;
            BeginUpdate();
            Items.Clear();
            if (dataType == DataType.LineStyle)
            {
                Items.AddRange(LORDELINLayerData.m_aryLineTypes);
                DrawMode = DrawMode.OwnerDrawFixed;
            }
            else
            {
                DrawMode = DrawMode.Normal;
            }
            EndUpdate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                if (LineTypeImageList != null && e.Index < LineTypeImageList.Images.Count)
                    e.Graphics.DrawImage(LineTypeImageList.Images[e.Index], e.Bounds);
                else
                    TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
