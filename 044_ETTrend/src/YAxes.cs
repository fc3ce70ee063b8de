/*
 * Holds the display settings of one chart Y axis, such as scaling, limits, ticks, label, colour,
 * font and multiplier, together with the unit choices offered for it. Each axis carries an array
 * of YAxisUnits. Clone on YAxis builds a new axis and clones each unit in that array, so the
 * copy's units can be changed without touching the source. Both classes are plain property bags:
 * no setter checks or converts its value.
 */
using System;
using System.Drawing;


namespace ETTrend
{
    /// <summary>
    /// Summary description for YAxes.
    /// </summary>
    public class YAxis : ICloneable
    {
        #region Data Members 

        /// <summary>
        /// Defaults: auto scale and auto ticks on, label "Primary - Shared", tick step text "4",
        /// multiplier 1, and a black Arial 8.5 font. A new axis starts with these, and so does any
        /// clone whose source held null in that field.
        /// </summary>
        private bool yAxisAutoScale = true;
        private YAxisUnits[] yAxisUnits;
        /// <summary>
        /// The manual limits and step are kept as text. Nothing in this class parses or checks
        /// them, so any string, including null, is accepted.
        /// </summary>
        private string yAxisManualMinLimit;
        private string yAxisManualMaxLimit;
        private string yAxisManualStep;
        private string yAxisLabel = "Primary - Shared";
        private string yAxisTickStyle;
        private string yAxisTickStepByText = "4";
        private bool yAxisTickAuto = true;
        private string name;
        private string alias;
        private System.Drawing.Color yAxisColor = Color.Black;
        private System.Drawing.Font yAxisFont = new Font("Arial", 8.5f);
        private int yAxisMultiplier = 1;
        private bool isUsed = true;

        #endregion


        #region Public Members
        public YAxis()
        {

        }
        /// <summary>
        /// Builds a fresh axis and copies each setting into it. Value types copy outright, and
        /// strings are immutable, so sharing them has the same effect as copying them.
        /// </summary>
        public object Clone()
        {
            YAxis yaxis = new YAxis();

            yaxis.YAxisAutoScale = this.YAxisAutoScale;
            Color clr = this.YAxisColor;
            yaxis.YAxisColor = this.YAxisColor;



            // Each null check skips the copy, so the clone keeps its own default. For example, a
            // source with a null label gives a clone labelled "Primary - Shared", and a null font
            // gives a new Arial 8.5 font rather than null. A font that is not null is shared by
            // both axes as the same instance.
            if (this.YAxisFont != null)
            {
                yaxis.YAxisFont = this.YAxisFont;
            }
            if (this.YAxisLabel != null)
            {
                yaxis.YAxisLabel = this.YAxisLabel;
            }
            if (this.YAxisManualMaxLimit != null)
            {
                yaxis.YAxisManualMaxLimit = this.YAxisManualMaxLimit;
            }
            if (this.YAxisManualMinLimit != null)
            {
                yaxis.YAxisManualMinLimit = this.YAxisManualMinLimit;
            }
            if (this.YAxisManualStep != null)
            {
                yaxis.YAxisManualStep = this.YAxisManualStep;
            }

            yaxis.YAxisMultiplier = this.YAxisMultiplier;
            yaxis.YAxisTickAuto = this.YAxisTickAuto;

            if (this.YAxisTickStepByText != null)
            {
                yaxis.YAxisTickStepByText = this.YAxisTickStepByText;
            }
            if (this.YAxisTickStyle != null)
            {
                yaxis.YAxisTickStyle = this.YAxisTickStyle;
            }
            // A new array is built and each unit is cloned into it, so changing a unit's selection
            // on the copy leaves the source unchanged. A null element in the array throws here,
            // and a null array leaves the clone's array null.
            if (this.YAxisUnits != null)
            {
                yaxis.YAxisUnits = new YAxisUnits[this.YAxisUnits.Length];
                for (int Cnt = 0; Cnt < this.YAxisUnits.Length; Cnt++)
                {
                    yaxis.YAxisUnits[Cnt] = (YAxisUnits)this.YAxisUnits[Cnt].Clone();
                }
            }
            if (this.Alias != null)
            {
                yaxis.Alias = Alias;
            }
            if (this.Name != null)
            {
                yaxis.Name = Name;
            }
            yaxis.IsUsed = this.IsUsed;
            return yaxis;
        }

        public bool YAxisAutoScale
        {
            get { return yAxisAutoScale; }
            set { this.yAxisAutoScale = value; }
        }
        public bool YAxisTickAuto
        {
            get { return yAxisTickAuto; }
            set { this.yAxisTickAuto = value; }
        }
        public string YAxisManualMinLimit
        {
            get { return yAxisManualMinLimit; }
            set { this.yAxisManualMinLimit = value; }
        }
        public string YAxisManualMaxLimit
        {
            get { return yAxisManualMaxLimit; }
            set { this.yAxisManualMaxLimit = value; }
        }
        public string YAxisManualStep
        {
            get { return yAxisManualStep; }
            set { this.yAxisManualStep = value; }
        }
        public string YAxisLabel
        {
            get { return yAxisLabel; }
            set { this.yAxisLabel = value; }
        }
        public string YAxisTickStyle
        {
            get { return yAxisTickStyle; }
            set { this.yAxisTickStyle = value; }
        }
        public string YAxisTickStepByText
        {
            get { return yAxisTickStepByText; }
            set { this.yAxisTickStepByText = value; }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public string Alias
        {
            get
            {
                return alias;
            }
            set
            {
                alias = value;
            }
        }

        public System.Drawing.Color YAxisColor
        {
            get { return yAxisColor; }
            set { this.yAxisColor = value; }
        }
        public System.Drawing.Font YAxisFont
        {
            get { return yAxisFont; }
            set { this.yAxisFont = value; }
        }
        /// <summary>
        /// Returns the stored array itself, so a caller that edits its elements changes this axis
        /// directly.
        /// </summary>
        public YAxisUnits[] YAxisUnits
        {
            get { return yAxisUnits; }
            set { this.yAxisUnits = value; }
        }
        public int YAxisMultiplier
        {
            get { return yAxisMultiplier; }
            set { this.yAxisMultiplier = value; }
        }
        public bool IsUsed
        {
            get { return isUsed; }
            set { this.isUsed = value; }
        }


        #endregion
    }

    /// <summary>
    /// One unit choice offered for an axis, with a name, label, multiplier and selection flag. The
    /// multiplier defaults to 0 here, while an axis multiplier defaults to 1.
    /// </summary>
    public class YAxisUnits : ICloneable
    {
        #region Data Members

        private string name;
        private string label;
        private int multiplier;
        private bool isSelected;

        #endregion

        public YAxisUnits()
        {
        }
        #region Public Members
        /// <summary>
        /// Copies all four values. A skipped null leaves the new unit's string null anyway, since
        /// its fields start null, so the copy matches the source exactly.
        /// </summary>
        public object Clone()
        {
            YAxisUnits unit = new YAxisUnits();
            unit.IsSelected = this.IsSelected;
            if (this.YAxisUnitLabel != null)
            {
                unit.YAxisUnitLabel = this.YAxisUnitLabel;
            }
            unit.YAxisUnitMultiplier = this.YAxisUnitMultiplier;
            if (this.YAxisUnitName != null)
            {
                unit.YAxisUnitName = this.YAxisUnitName;
            }
            return unit;
        }
        public string YAxisUnitName
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public string YAxisUnitLabel
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }
        public int YAxisUnitMultiplier
        {
            get
            {
                return multiplier;
            }
            set
            {
                multiplier = value;
            }
        }
        public bool IsSelected
        {
            get { return isSelected; }
            set { this.isSelected = value; }
        }
        #endregion
    }
}
