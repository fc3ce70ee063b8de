using System;
using System.Drawing;
using System.Windows.Forms;
using QuadeVex;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace IxteTia
{
    /// <summary>
    /// The Font cell of a layer row: shows the layer's symbol character in its font and colour.
    /// A click lets the user pick another font for the row (identified by its row number).
    /// </summary>
    public class FontCellCtrl : UserControl, IFontCell
    {
        private readonly GridGroupingControl m_grid;
        private readonly Label m_label;
        private string m_fontFace;
        private float m_fontSize;

        public FontCellCtrl(GridGroupingControl grid, int identifier, string fontFace, float fontSize)
        {
            m_grid = grid;
            Identifier = identifier;
            m_label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, AutoSize = false };
            m_label.Click += new EventHandler(label_Click);
            Controls.Add(m_label);
            Size = new Size(25, 17);
            ChangeFont(fontFace, fontSize);
        }

        public int Identifier { get; private set; }
        public string FontFace { get { return m_fontFace; } }
        public float FontSize { get { return m_fontSize; } }
        public char Letter { get { return m_label.Text.Length > 0 ? m_label.Text[0] : ' '; } }

        public void ChangeFont(string fontFace, float fontSize)
        {
            m_fontFace = fontFace;
            m_fontSize = fontSize;
            try
            {
                m_label.Font = new Font(fontFace, Math.Max(1f, Math.Min(fontSize, 12f)));
            }
            catch (ArgumentException)
            {
            }
        }

        public void ChangeLabelLetter(char letter)
        {
            m_label.Text = letter.ToString();
        }

        public void ChangeLabelColor(Color color)
        {
            m_label.ForeColor = color;
        }

        public void SetControlSize(Size size)
        {
            Size = size;
        }

        private void label_Click(object sender, EventArgs e)
        {
            if (m_grid != null)
                PageHelper.OnChangeFont(Identifier, m_grid);
        }

        public override string ToString()
        {
            return m_fontFace;
        }
    }
}
