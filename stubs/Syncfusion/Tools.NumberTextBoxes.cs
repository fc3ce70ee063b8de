// Stand-in members of Syncfusion's number text boxes called by 022_ETConfig.
using System.Globalization;

namespace Syncfusion.Windows.Forms.Tools
{
    public partial class IntegerTextBox
    {
        /// <summary>Digit group separator of the shown number; the text is written without groups here.</summary>
        public string NumberGroupSeparator { get; set; } = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
    }

    public partial class DoubleTextBox
    {
        /// <summary>Number of decimals the box shows.</summary>
        public int NumberDecimalDigits { get; set; } = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
    }
}
