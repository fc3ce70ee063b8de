namespace ETTrend
{
    /// <summary>
    /// Time resolution of a trend's data, from minute to yearly values.
    /// </summary>
    public enum DataModel
    {
        Minute = 1,
        Hourly,
        Daily,
        Weekly,
        Monthly,
        Yearly
    }

    /// <summary>
    /// What a mouse action on the chart does.
    /// </summary>
    public enum TrendMode
    {
        Default,
        CrossHair,
        ZoomIn
    }

    /// <summary>
    /// How the shown period is changed: Previous/Next step it, Calendar and MouseClick jump to a
    /// date.
    /// </summary>
    public enum NavigationType
    {
        Previous,
        Next,
        Calendar,
        MouseClick
    }

    /// <summary>
    /// Item of a ComboBoxEx: text, sample line style and colour, or image index.
    /// </summary>
    public class ComboBoxExItem
    {
        private string text;
        private int imageIndex = -1;
        private System.Drawing.Drawing2D.DashStyle dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
        private System.Drawing.Color penColor = System.Drawing.Color.Black;

        public ComboBoxExItem() : this("") { }
        public ComboBoxExItem(string text) { this.text = text; }
        public ComboBoxExItem(string text, int imageIndex) { this.text = text; this.imageIndex = imageIndex; }
        public ComboBoxExItem(string text, System.Drawing.Drawing2D.DashStyle dashStyle, System.Drawing.Color penColor)
        {
            this.text = text;
            this.dashStyle = dashStyle;
            this.penColor = penColor;
        }

        public string Text { get { return text; } set { text = value; } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; } }
        public System.Drawing.Drawing2D.DashStyle DashStyle { get { return dashStyle; } set { dashStyle = value; } }
        public System.Drawing.Color PenColor { get { return penColor; } set { penColor = value; } }

        public override string ToString() { return text; }
    }
}
