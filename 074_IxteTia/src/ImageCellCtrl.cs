using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using QuadeVex;

namespace IxteTia
{
    /// <summary>
    /// Drop-down picker of a line type, opened under a grid cell: one drawn sample per line type
    /// of LORDELINLayerData. SelectedIndex is the picked type, or -1 when closed without a pick.
    /// </summary>
    public class ImageCellCtrl : Form
    {
        private readonly ListBox m_list;

        public ImageCellCtrl(int currentIndex, Point ptScreen, int width)
        {
            SelectedIndex = -1;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Location = ptScreen;
            m_list = new ListBox { Dock = DockStyle.Fill, DrawMode = DrawMode.OwnerDrawFixed, ItemHeight = 16, IntegralHeight = false };
            m_list.Items.AddRange(LORDELINLayerData.m_aryLineTypes);
            if (currentIndex >= 0 && currentIndex < m_list.Items.Count)
                m_list.SelectedIndex = currentIndex;
            m_list.DrawItem += new DrawItemEventHandler(list_DrawItem);
            m_list.MouseClick += new MouseEventHandler(list_MouseClick);
            m_list.KeyDown += new KeyEventHandler(list_KeyDown);
            Controls.Add(m_list);
            ClientSize = new Size(Math.Max(width, 60), m_list.ItemHeight * m_list.Items.Count + 4);
            Deactivate += delegate { Close(); };
        }

        public int SelectedIndex { get; private set; }

        public static DashStyle DashStyleOf(int lineType)
        {
            switch (lineType)
            {
                case 1: return DashStyle.Dash;
                case 2: return DashStyle.Dot;
                case 3: return DashStyle.DashDot;
                case 4: return DashStyle.DashDotDot;
                default: return DashStyle.Solid;
            }
        }

        private void list_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
                return;
            using (Pen pen = new Pen(e.ForeColor, 2) { DashStyle = DashStyleOf(e.Index) })
            {
                int y = e.Bounds.Top + e.Bounds.Height / 2;
                e.Graphics.DrawLine(pen, e.Bounds.Left + 4, y, e.Bounds.Right - 4, y);
            }
            e.DrawFocusRectangle();
        }

        private void Pick(int index)
        {
            SelectedIndex = index;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void list_MouseClick(object sender, MouseEventArgs e)
        {
            int index = m_list.IndexFromPoint(e.Location);
            if (index >= 0)
                Pick(index);
        }

        private void list_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && m_list.SelectedIndex >= 0)
                Pick(m_list.SelectedIndex);
            else if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
