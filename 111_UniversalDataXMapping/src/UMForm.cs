/*
 * Shows a function's definition in a tooltip rich text box when an autocomplete entry is chosen,
 * then makes that box visible when the drop-down closes if it holds text. Both handlers read the
 * protected fields directly, so a derived form must assign them before these events fire.
 */
namespace Universal_DataX_Mapping
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public abstract class UMForm : Form
    {
        protected AutoCompleteCustom autoComplete1;
        protected RichTextBoxTooltip tooltipRTB;


        public abstract RichTextBoxTooltip RTB();
        public abstract AutoCompleteCustom AutoComplete();


        public void autoComplete1_AutoCompleteItemSelected(object sender, Syncfusion.Windows.Forms.Tools.AutoCompleteItemEventArgs args)
        {

            // Drops the final character, so a selected "SUM(" is searched as "SUM".
            string completeString = args.SelectedValue.Remove(args.SelectedValue.Length - 1);

            int endIndex = (completeString.Length - 1);
            string funcName = string.Empty;
            // Builds longer and longer suffixes from the end: for "x SUM" it tests "M", "UM", then
            // "SUM", and stops at the first known function.
            while (!(endIndex < 0))
            {
                char c = completeString[endIndex];
                funcName = c + funcName;

                if (autoComplete1.FunctionCollection.Contains(funcName))
                {
                    if (funcName.ToLower().IndexOf("case") == 0) return;
                    string func = tooltipRTB.GetFunctionDefinition(funcName);
                    if (!string.IsNullOrEmpty(func))
                    {
                        tooltipRTB.FormatRTF(func, 0);
                    }
                    break;
                }

                endIndex--;
                // A bracket or space ends the scan, but only after it has been tested as part of
                // the suffix.
                if (c == '(' || c == ')' || c == ' ')
                    break;
            }
        }

        protected void autoComplete1_DropDownClosed(object sender, Syncfusion.Windows.Forms.PopupClosedEventArgs e)
        {
            if (!string.IsNullOrEmpty(tooltipRTB.Text))
                tooltipRTB.Visible = true;
        }       
    }
}
