using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxteTia
{
    /// <summary>
    /// Colour pick-up window for the host: a palette of the standard colours plus "More
    /// Colors..." (the system colour dialog). SelectedColor keeps its value when the window is
    /// closed without a pick.
    /// </summary>
    public class SyncFusionColorPicker : Form
    {
        private static readonly Color[] s_palette =
        {
            Color.Black, Color.DimGray, Color.Gray, Color.Silver, Color.White, Color.Maroon, Color.Red, Color.Orange,
            Color.Yellow, Color.Olive, Color.Lime, Color.Green, Color.Teal, Color.Aqua, Color.Blue, Color.Navy,
            Color.Purple, Color.Fuchsia, Color.Brown, Color.Pink, Color.Gold, Color.SkyBlue, Color.Violet, Color.Tan,
        };

        public SyncFusionColorPicker()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Text = "Color";
            const int cell = 20, perRow = 8;
            for (int i = 0; i < s_palette.Length; i++)
            {
                Button swatch = new Button
                {
                    BackColor = s_palette[i],
                    FlatStyle = FlatStyle.Flat,
                    Bounds = new Rectangle(4 + (i % perRow) * cell, 4 + (i / perRow) * cell, cell - 2, cell - 2),
                    Tag = s_palette[i],
                };
                swatch.Click += new EventHandler(swatch_Click);
                Controls.Add(swatch);
            }
            int rows = (s_palette.Length + perRow - 1) / perRow;
            Button more = new Button { Text = "More Colors...", Bounds = new Rectangle(4, 6 + rows * cell, perRow * cell - 2, 23) };
            more.Click += new EventHandler(more_Click);
            Controls.Add(more);
            ClientSize = new Size(8 + perRow * cell, 34 + rows * cell);
        }

        public Color SelectedColor { get; set; }

        private void swatch_Click(object sender, EventArgs e)
        {
            SelectedColor = (Color)((Control)sender).Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void more_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog { Color = SelectedColor, FullOpen = true })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                SelectedColor = dlg.Color;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
