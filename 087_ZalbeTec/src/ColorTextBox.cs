/*
 * Read-only tag text box that also picks its foreground and background brushes from numeric tag
 * values. CheckFormatText, called from the base SetCallback, caches four threshold values and five
 * brushes for each colour. SignalUpdate resolves each range tag to a double, walks the thresholds
 * in DetermineBrush and applies the chosen brush, then resolves the format text as the base does.
 * It replaces the base update, so alarm-based colouring is not applied here.
 */
using System.Windows.Media;

namespace ZalbeTec
{
    public class ColorTextBox : TextBox
    {
        /// <summary>
        /// Four thresholds split values into five bands, which is why each brush array holds one
        /// more entry than its value array.
        /// </summary>
        protected const int  NUM_VALUES = 4;

        public ColorTextBox()
        {
            this.fgValues = new double[NUM_VALUES];
            this.fgBrushes = new Brush[NUM_VALUES + 1];
            this.bgValues = new double[NUM_VALUES];
            this.bgBrushes = new Brush[NUM_VALUES + 1];
        }

        // range brushes
        public Brush  LordelinForeground1 { get; set; }
        public Brush  LordelinForeground2 { get; set; }
        public Brush  LordelinForeground3 { get; set; }
        public Brush  LordelinForeground4 { get; set; }
        public Brush  LordelinForeground5 { get; set; }
        // range tag
        public string LordelinForegroundTag { get; set; }
        // range values
        public string LordelinForegroundValue1 { get; set; }
        public string LordelinForegroundValue2 { get; set; }
        public string LordelinForegroundValue3 { get; set; }
        public string LordelinForegroundValue4 { get; set; }
        // cache
        private double[] fgValues;
        private Brush[] fgBrushes;

        // range brushes
        public Brush  LordelinBackground1 { get; set; }
        public Brush  LordelinBackground2 { get; set; }
        public Brush  LordelinBackground3 { get; set; }
        public Brush  LordelinBackground4{ get; set; }
        public Brush  LordelinBackground5 { get; set; }
        // range tag
        public string LordelinBackgroundTag { get; set; }
        // range values
        public string LordelinBackgroundValue1 { get; set; }
        public string LordelinBackgroundValue2 { get; set; }
        public string LordelinBackgroundValue3 { get; set; }
        public string LordelinBackgroundValue4 { get; set; }
        // cache
        private double[] bgValues;
        private Brush[] bgBrushes;

        // convenience method to facilitate setting brush-switching values
        protected double GetValueAsDouble(string s, double defaultValue)
        {
            // Threshold text is handed to ControlUtils together with the callback and a fallback
            // value.
            return ControlUtils.GetValueAsDouble(callBack, s, defaultValue);
        }

        protected override void CheckFormatText()
        {
            // Runs the base setup first so FormatText is settled, then caches thresholds and
            // brushes. These are read once per SetCallback, so later property changes only take
            // effect after the next SetCallback.
            base.CheckFormatText();
            fgValues[0] = GetValueAsDouble(LordelinForegroundValue1, 0);
            fgValues[1] = GetValueAsDouble(LordelinForegroundValue2, 0);
            fgValues[2] = GetValueAsDouble(LordelinForegroundValue3, 0);
            fgValues[3] = GetValueAsDouble(LordelinForegroundValue4, 0);

            bgValues[0] = GetValueAsDouble(LordelinBackgroundValue1, 0);
            bgValues[1] = GetValueAsDouble(LordelinBackgroundValue2, 0);
            bgValues[2] = GetValueAsDouble(LordelinBackgroundValue3, 0);
            bgValues[3] = GetValueAsDouble(LordelinBackgroundValue4, 0);

            fgBrushes[0] = this.LordelinForeground1;
            fgBrushes[1] = this.LordelinForeground2;
            fgBrushes[2] = this.LordelinForeground3;
            fgBrushes[3] = this.LordelinForeground4;
            fgBrushes[4] = this.LordelinForeground5;

            bgBrushes[0] = this.LordelinBackground1;
            bgBrushes[1] = this.LordelinBackground2;
            bgBrushes[2] = this.LordelinBackground3;
            bgBrushes[3] = this.LordelinBackground4;
            bgBrushes[4] = this.LordelinBackground5;
        }

        private double GetTagValue(string tag)
        {
            // Returns NaN when the tag name is empty or its resolved text is empty or not a
            // double; the caller then leaves that colour unchanged.
            double tagValue = double.NaN;
            if (!string.IsNullOrEmpty(tag))
            {
                string str = callBack.ResolveTags(tag);
                if (string.IsNullOrEmpty(str) || !double.TryParse(str, out tagValue))
                {
                    tagValue = double.NaN;
                }
            }
            return tagValue;
        }

        private Brush DetermineBrush(double newValue, double[] ranges, Brush[] brushes)
        {
            Brush brush = null;

            // Without a first brush no colour is chosen. With thresholds 10, 20, 30, 40 and all
            // five brushes, 25 passes 10 and 20 but not 30, giving the third brush. Exactly 20
            // stays on the second brush because the test is strictly greater, and a null brush
            // stops the walk at the last non-null one.
            if (null != brushes[0])
            {
                brush = brushes[0];
                for (int i = 0; i < NUM_VALUES; ++i)
                {
                    if ((null == brushes[i+1]) || !(newValue > ranges[i]))
                    {
                        break;
                    }
                    brush = brushes[i+1];
                }
            }
            return brush;
        }

        public override void SignalUpdate()
        {
            // Skipped once updated when OnlyUpdateOnce is set; with no callback the text is
            // cleared instead.
            if (!(haveUpdated && OnlyUpdateOnce))
            {
                if (callBack != null)
                {
                    double tagValue;
                    Brush brush;

                    // adjust foreground
                    if (!double.IsNaN(tagValue = GetTagValue(this.LordelinForegroundTag)))
                    {
                        if (null != (brush = DetermineBrush(tagValue, fgValues, fgBrushes)))
                        {
                            this.Foreground = brush;
                        }
                    }

                    // adjust background
                    if (!double.IsNaN(tagValue = GetTagValue(this.LordelinBackgroundTag)))
                    {
                        if (null != (brush = DetermineBrush(tagValue, bgValues, bgBrushes)))
                        {
                            this.Background = brush;
                        }
                    }

                    // Colours are set before the text on each pass, and a tag that stops parsing
                    // keeps its last colour.
                    this.Text = callBack.ResolveTags(FormatText);
                    haveUpdated = true;
                }
                else
                {
                    this.Text = string.Empty;
                }
            }
        }
    }
}
