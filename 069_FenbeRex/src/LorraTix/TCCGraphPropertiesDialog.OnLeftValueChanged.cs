using System;
using System.Globalization;
using System.Windows.Forms;
using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// The handlers that the dialog's designer code wires and the other parts of the dialog lack.
    /// </summary>
    public partial class TCCGraphPropertiesDialog
    {
        /// <summary>a user defined primary voltage typed into the left box is taken when the box is left</summary>
        private void OnLeftValueChanged(object sender, EventArgs e)
        {
            leftValue = ReadUserValue(scaleTextBox, leftValue);
        }

        /// <summary>a user defined secondary voltage typed into the right box is taken when the box is left</summary>
        private void OnRightValueChanged(object sender, EventArgs e)
        {
            rightValue = ReadUserValue(offsetTextBox, rightValue);
        }

        /// <summary>the value of an editable box, or value when the box is read only or holds no number; the box shows the result</summary>
        private static float ReadUserValue(TextBox box, float value)
        {
            float typed;
            if (!box.ReadOnly && float.TryParse(box.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out typed))
            {
                value = typed;
            }
            box.Text = ValueFormatter.Format(value);
            return value;
        }

        /// <summary>the help button asks for the same help as the F1 key</summary>
        private void OnHelpRequested(object sender, EventArgs e)
        {
            OnHelpRequested(sender, new HelpEventArgs(Control.MousePosition));
        }
    }
}
