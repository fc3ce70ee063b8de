/*
 * Turns numeric values into display text for rule grids. LordelinNumbericFormat is its own format
 * provider, so an item such as {0:Otix.xx} formatted with it reaches Format. Format rounds the
 * argument's text to a number of decimals chosen by the format name and, for some names, by the
 * value's size. Non-numeric text and names it doesn't handle come back unchanged. RulebookFormat
 * applies the same size bands to grid cells by setting the cell style's format instead.
 */
using System;
using System.Text.RegularExpressions;

using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace LorraTix
{
    class LordelinNumbericFormat : IFormatProvider, ICustomFormatter
    {

        /// <summary>
        /// Returning itself for ICustomFormatter is what makes string.Format call Format. Any other
        /// requested type gets null.
        /// </summary>
        public object GetFormat(Type type)
        {
            if (type == typeof(ICustomFormatter))
                return this;

            return null;
        }

        public string Format(string format, object arg, IFormatProvider provider)
        {
            // A null format prints the value as plain text; an empty format is treated as
            // "Lordelin" instead.
            if (format == null)
            {
                return string.Format("{0}", arg);
            }

            // Parsing and rounding start from the argument's own ToString text, and that same text
            // is returned when no case applies.
            string text = arg.ToString();
            if (string.IsNullOrEmpty(format))
                format = "Lordelin";

            if (IsNumeric(text))
            {
                float dValue = Convert.ToSingle(text);
                string actualFormat;

                switch (format)
                {
                    // Only the exact name "Lordelin" reaches this branch, so none of the F0 to F3
                    // checks below can match; it breaks and returns the text unchanged.
                    case "Lordelin":
                        actualFormat = format.Replace("Lordelin", "");
                        if (format.Equals("LordelinF0"))
                            return dValue.ToString(actualFormat);
                        else if (format.Equals("LordelinF1"))
                            return dValue.ToString(actualFormat);
                        else if (format.Equals("LordelinF2"))
                            return dValue.ToString(actualFormat);
                        else if (format.Equals("LordelinF3"))
                            return dValue.ToString(actualFormat);

                        break;

                    // Smaller values keep more decimals: up to 10 gets 4, up to 100 gets 3, up to
                    // 1000 gets 2, and larger values are rounded to whole numbers. For example,
                    // 12.34567 gives 12.346 and 2500.6 gives 2501.
                    case "LordelinRBCoordination":
                        if (CMathLib.FloatLE(dValue, 10.0F))
                        {
                            double newval1 = Math.Round((double)dValue, 4);
                            return newval1.ToString();
                        }
                        else if (CMathLib.FloatLE(dValue, 100.0F))
                        {
                            double newval1 = Math.Round((double)dValue, 3);
                            return newval1.ToString(); ;
                        }
                        else if (CMathLib.FloatLE(dValue, 1000.0F))
                        {
                            double newval1 = Math.Round((double)dValue, 2);
                            return newval1.ToString(); ;
                        }
                        else
                        {
                            double newval1 = Math.Round((double)dValue);
                            return newval1.ToString(); ;
                        }

                    // Values up to 10 are rounded to 2 decimals and values up to 100 to 1, then a
                    // zero fraction is dropped. Larger values leave the switch and keep their
                    // original text, so 3.456 gives 3.46 while 250.37 stays as written.
                    case "Otix.xx_xx.x":
                        if (CMathLib.FloatLE(dValue, 10.0F))
                        {
                            double newval1 = Math.Round((double)dValue, 2);
                            
                            return TrimTrailingZero(newval1.ToString());
                        }
                        else if (CMathLib.FloatLE(dValue, 100.0F))
                        {
                            double newval1 = Math.Round((double)dValue, 1);
                            return TrimTrailingZero(newval1.ToString()); 
                        }
                        break;

                    // Adds a third band, rounding values up to 1000 to whole numbers; only values
                    // above 1000 keep their original text.
                    case "Otix.xx_xx.x_xxx":
                        if (CMathLib.FloatLE(dValue, 10.0F))
                        {
                            double newval1 = Math.Round((double)dValue, 2);
                            return TrimTrailingZero(newval1.ToString());
                        }
                        else if (CMathLib.FloatLE(dValue, 100.0F))
                        {
                            double newval1 = Math.Round((double)dValue, 1);
                            return TrimTrailingZero(newval1.ToString());
                        }
                        else if (CMathLib.FloatLE(dValue, 1000.0F))
                        {
                            double newval1 = Math.Round((double)dValue, 0);
                            return TrimTrailingZero(newval1.ToString());
                        }
                        break;

                    // The remaining names round with no size band. For example, 7.96 under Otixx.x
                    // rounds to 8.
                    case "Otixxx":
                        double newval11 = Math.Round((double)dValue, 0);
                        return TrimTrailingZero(newval11.ToString());

                    case "Otixx.x":
                        double newval111 = Math.Round((double)dValue, 1);
                        return TrimTrailingZero(newval111.ToString());

                    case "Otix.xx":
                        return TrimTrailingZero(Math.Round((double)dValue, 2).ToString());
                }
            }

            return text;
        }

        /// <summary>
        /// Returns -1 for text that doesn't parse, which can't be told apart from text that parses
        /// to -1.
        /// </summary>
        public static float LordelinFloat(string number)
        {
            if (IsNumeric(number))
                return Convert.ToSingle(number);
            return (-1.0f);
        }

        /// <summary>
        /// Boxed Int16, Int32, Int64, Decimal, Single, Double and Boolean count as numeric without
        /// parsing. Anything else counts only if its text parses as a Double in the current
        /// culture, and a failed parse is reported as false.
        /// </summary>
        public static bool IsNumeric(System.Object Expression)
        {
            if (Expression == null || Expression is DateTime)
                return false;

            if (Expression is Int16 || Expression is Int32 || Expression is Int64 || Expression is Decimal || Expression is Single || Expression is Double || Expression is Boolean)
                return true;
            try
            {
                if (Expression is string)
                    Double.Parse(Expression as string);
                else
                    Double.Parse(Expression.ToString());
                return true;
            }
            catch { } // just dismiss errors but return false
            return false;
        }

        /// <summary>
        /// Drops the fraction only when it is all zeros, so "12.00" and "12." become "12". "12.50",
        /// "-3.0" and text with more than 10 integer digits stay as they are, because the first
        /// pattern allows no sign and at most 10 digits.
        /// </summary>
        public static string TrimTrailingZero(string text)
        {
            if (text != "0")
            {
                string pattern1 = @"^[0-9]{1,10}[\.]{0,1}0*$";
                Regex pattern1exp = new Regex(pattern1);

                string pattern2 = @"[\.]0*$";
                Regex pattern2exp = new Regex(pattern2);
                if (pattern1exp.IsMatch(text) && pattern2exp.IsMatch(text))
                    text = pattern2exp.Replace(text, "");

            }
            return text;
        }
    }

    class RulebookFormat : LordelinNumbericFormat
    {
        /// <summary>
        /// Counts the characters after the first '.', so "3.140" gives 3 and text with no point
        /// gives 0.
        /// </summary>
        internal static int SetDecimalPlace(string text)
        {
            if (text.IndexOf(".") != -1)
            {
                return (text.Length - (text.IndexOf(".") + 1));
            }
            return 0;
        }

        /// <summary>
        /// Acts only on non-static cells in float columns, and only on record rows, so headers and
        /// other rows keep their style. The record's value is read as text by column name.
        /// </summary>
        internal static void SetCoordinationGridCellFormat(GridTableCellStyleInfoEventArgs e)
        {
            if (e.Style.CellType != "Static" && e.TableCellIdentity.Column != null
                && e.TableCellIdentity.Column.Appearance.AlternateRecordFieldCell.CellValueType == typeof(float))
            {
                Element element = e.TableCellIdentity.DisplayElement;
                if (element != null && element.Kind == DisplayElementKind.Record)
                {
                    Record record = element.GetRecord();
                    if (record == null)
                        return;

                    string text = record.GetValue(e.TableCellIdentity.Column.Name).ToString();
                    SetCoordinationCellFormat(text, e);
                }
            }
        }

        /// <summary>
        /// Uses the same size bands as the "LordelinRBCoordination" format. Text that doesn't parse
        /// counts as 0 and gets F4, and values above 1000 keep their existing format.
        /// </summary>
        static void SetCoordinationCellFormat(string text, GridTableCellStyleInfoEventArgs e)
        {
            float volts = 0;
            float.TryParse(text, out volts);
            // Negative values also fall in this first band and get F4.
            if (CMathLib.FloatLE(volts, 10.0F))
            {
                ((GridStyleInfo)e.Style).Format = "F4";
            }
            else if (CMathLib.FloatLE(volts, 100.0F))
            {
                ((GridStyleInfo)e.Style).Format = "F3";
            }
            else if (CMathLib.FloatLE(volts, 1000.0F))
            {
                ((GridStyleInfo)e.Style).Format = "F2";

            }
           
        }

        /// <summary>
        /// Two or three integer digits followed by only zeros, or by a 9 and then digits 5 to 9,
        /// get F0, for example "45.0" or "45.97". Other such values with a fraction get F1, such as
        /// "45.3". A lone "0" clears the cell. F0 is tested first because the F1 pattern also
        /// matches those strings. Text like "4.5" matches neither pattern.
        /// </summary>
        static void SetCellFormat(string text, GridTableCellStyleInfoEventArgs e)
        {
            string pattern1 = @"^[0-9]{2,3}[\.]([0]*|9[5-9]*)$";
            Regex pattern1exp = new Regex(pattern1);

            string pattern2 = @"^[0-9]{2,3}[\.]([0-9])*$";
            Regex pattern2exp = new Regex(pattern2);

            string pattern3 = @"^[0]$";
            Regex pattern3exp = new Regex(pattern3);

            if (pattern1exp.IsMatch(text))
                ((GridStyleInfo)e.Style).Format = "F0";

            else if (pattern2exp.IsMatch(text))
                ((GridStyleInfo)e.Style).Format = "F1";

            else if (pattern3exp.IsMatch(text))
                ((GridStyleInfo)e.Style).CellValue = string.Empty;

        }
    }


}
