/*
 * Lets grid cells hold formula-like text that is drawn as coloured rich text and shows a parameter
 * hint while the user types. RichTextInCellRenderer paints each cell through an off-screen
 * RichTextBox, using GenerateRTF to colour db(...), text(...) and userdefined(...) calls. It also
 * attaches a ToolTipUMEventListener to the cell's editing text box. On each text change, that
 * listener asks the owning UMForm for its shared RichTextBoxTooltip and finds the function call
 * around the caret. It then counts commas to learn which argument is being typed and has FormatRTF
 * bold that argument in the function's definition.
 */
using CalneTor;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Universal_DataX_Mapping
{
    //textbox for syncfusion 
    public class RichTextBoxTooltip : RichTextBox
    {
        /// <summary>
        /// Maps a function name, as matched by MatchFunctionName, to its definition text; commas in
        /// a definition separate its parameter slots. It must be assigned before any lookup, since
        /// GetFunctionDefinition calls TryGetValue on it directly.
        /// </summary>
        private Dictionary<string, string> _tooltip;
        public Dictionary<string, string> ToolTip
        {
            get
            {
                return this._tooltip;
            }
            set
            {
                this._tooltip = value;
            }
        }
        public RichTextBoxTooltip()
        {

        }
        protected override void OnTextChanged(EventArgs e)
        {

            this.Width = this.Text.Trim().Length * 6;
            // This size replaces the width set just above: 7 pixels per trimmed character and two
            // font lines high, so a 20-character definition gives a box 140 pixels wide.
            this.Size = new System.Drawing.Size((this.Text.Trim().Length) * 7, this.Font.Height * 2);
            base.OnTextChanged(e);
        }

        public string GetFunctionDefinition(string s)
        {

            string result;
            // TryGetValue leaves result null when the key is absent, so unknown names come back
            // null and callers test with IsNullOrEmpty.
            this.ToolTip.TryGetValue(s, out result);
            return result;
        }

        /// <summary>
        /// Wraps s in a minimal RTF group, bolding the index-th (1-based) comma-separated
        /// parameter. For example, "SUM(a,b,c)" with index 2 becomes "SUM(a,\bb\b0,c)". Index 0, or
        /// an index above the comma count plus one, leaves s unbolded.
        /// </summary>
        public string FormatRTF(string s, int index)
        {
            StringBuilder sb = new StringBuilder("{\\rtf1\\ansi ");
            if (index > 0 && index - 1 <= s.Count(x => x == ','))
            {
                string key = string.Empty;
                string val = string.Empty;
                // First parameter: bold runs from just after '(' up to the first ',' or, with no
                // comma, up to ')'. "SUM(a,b)" gives "SUM(\ba\b0,b)". When s has no '(', nothing
                // is appended here and the result is an empty group.
                if (0 == index - 1)
                {
                    
                    if (s.IndexOf('(') != -1)
                    {
                        key = s.Substring(0, s.IndexOf('(') + 1);
                        val = s.Substring(s.IndexOf('(') + 1);
                        if (val.IndexOf(',') != -1)
                            key = key + "\\b" + val.Substring(0, val.IndexOf(',')) + "\\b0" + val.Substring(val.IndexOf(','));
                        else if (val.IndexOf(')') != -1)
                            key = key + "\\b" + val.Substring(0, val.IndexOf(')')) + "\\b0" + val.Substring(val.IndexOf(')'));
                        else
                            key = key + val;
                        sb.Append(key);
                    }
                }
                else if (0 < index - 1)
                {

                    // Later parameters: key gathers text through index-1 commas and val keeps the
                    // rest, so the bold span starts right after the (index-1)-th comma. For
                    // "SUM(a,b,c)" and index 3, key is "SUM(a,b," and val is "c)", giving
                    // "\bc\b0)".
                    int count = 1;
                    key = s.Substring(0, s.IndexOf(',') + 1);
                    val = s.Substring(s.IndexOf(',') + 1);
                    while (count < index - 1)
                    {
                        key = key + val.Substring(0, val.IndexOf(',') + 1);
                        val = val.Substring(val.IndexOf(',') + 1);
                        count++;
                    }
                    if (val.IndexOf(',') != -1)
                        key = key + "\\b" + val.Substring(0, val.IndexOf(',')) + "\\b0" + val.Substring(val.IndexOf(','));
                    else if (val.IndexOf(')') != -1)
                    {
                        key = key + "\\b" + val.Substring(0, val.IndexOf(')')) + "\\b0" + val.Substring(val.IndexOf(')'));
                    }

                    sb.Append(key);
                }
                else
                    sb.Append(s);
            }
            else
                sb.Append(s);

            sb.Append(" }");
            // Sets this box's Rtf and returns the same string; ParseText assigns the returned
            // value to Rtf a second time.
            this.Rtf = sb.ToString();
            return sb.ToString();
        }

    }
    /// <summary>
    /// Watches one grid editing text box and keeps the owning form's tooltip box in step with the
    /// function call around the caret.
    /// </summary>
    public class ToolTipUMEventListener
    {
        private GridOriginalTextBoxControl textbox;
        public ToolTipUMEventListener(GridOriginalTextBoxControl textbox)
        {
            this.textbox = textbox;
            textbox.TextChanged += textbox_TextChanged;
        }

        /// <summary>
        /// Runs on every keystroke in the watched text box and either shows the tooltip styled as a
        /// hint or clears its text.
        /// </summary>
        private void textbox_TextChanged(object sender, EventArgs e)
        {
            Form owner = textbox.FindForm();
            // The text box's form must be a UMForm; it supplies the shared tooltip box and the
            // autocomplete control.
            RichTextBoxTooltip tooltip = ((UMForm)owner).RTB();
            AutoCompleteCustom am = ((UMForm)owner).AutoComplete();
            if (am != null)
            {
                // The tooltip is left untouched while the autocomplete list is open.
                if (!am.IsDropDownShowing())
                {
                    if (ParseText(tooltip, ((GridOriginalTextBoxControl)sender).SelectionStart))
                    {
                        tooltip.BorderStyle = BorderStyle.None;
                        tooltip.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                        tooltip.Visible = true;
                        tooltip.BringToFront();
                        tooltip.Show();
                    }
                    else
                    {
                        // Clearing the text means the next ParseText starts with no definition and
                        // must look the function name up again.
                        tooltip.Text = string.Empty;
                    }
                }

            }
        }

        /// <summary>
        /// Grows key one character at a time from the end of val and looks up each suffix. For
        /// "x+SUM" it tries "M", "UM", then "SUM", and the first match sets the tooltip text. The
        /// walk stops after trying a suffix that starts with '(', ')' or a space. When nothing
        /// matches, the tooltip text is left as it was.
        /// </summary>
        public void MatchFunctionName(RichTextBoxTooltip tooltip, string val)
        {

            string key = string.Empty;
            string result;
            for (int i = val.Length - 1; i >= 0; i--)
            {
                char c = val[i];
                key = c + key;

                result = tooltip.GetFunctionDefinition(key);
                if (!string.IsNullOrEmpty(result))
                {
                    tooltip.Text = result;
                    return;
                }
                else if (c == '(' || c == ')' || c == ' ')
                    break;
            }
        }
        /// <summary>
        /// Decides whether a hint should show for the caret position curPos. It returns true after
        /// loading the matching definition with the current argument bolded. Empty text gives
        /// false; a caret at 0 keeps whatever tooltip text is already present.
        /// </summary>
        public bool ParseText(RichTextBoxTooltip tooltip, int curPos)
        {
            if (string.IsNullOrEmpty(textbox.Text))
                return false;
            else if (curPos == 0)
                return !string.IsNullOrEmpty(tooltip.Text);
            else
            {
                // Each comma-separated part of the current definition is one parameter slot. A
                // single part means there is no definition yet, or one with no comma-separated
                // parameters.
                string[] functionDef = tooltip.Text.Split(',');
                string key = string.Empty;
                // Only the text left of the caret is parsed; the definition is chosen by what
                // precedes the cursor.
                string val = textbox.Text.Substring(0, curPos);
                // determine if inside parentheses
                int count = 0;
                int j = 0;
                if (functionDef.Count() == 1)
                {
                    // With no usable definition loaded, the name before the open parenthesis is
                    // tried first. If the definition found still has one part, no argument can be
                    // highlighted, so the method returns early.
                    key = Helper.GetSubstringBeforeOpenParenth(val);

                    if (!string.IsNullOrEmpty(key))
                    {
                        MatchFunctionName(tooltip, key);
                        functionDef = tooltip.Text.Split(',');
                        if (functionDef.Count() == 1)
                            return !string.IsNullOrEmpty(tooltip.Text);
                    }
                }
                count = 0;

                // Scans leftwards, counting '(' as +1 and ')' as -1, and stops at the first '('
                // not closed before the caret. For "SUM(a,MAX(b),c" the scan passes "(b)" and
                // stops at the '(' after SUM. When no such '(' exists, j reaches -1.
                for (j = val.Length - 1; j >= 0; j--)
                {
                    if (val[j] == '(')
                        count++;
                    else if (val[j] == ')')
                        count--;
                    if (count > 0)
                    {
                        break;
                    }

                }



                if (j == -1)
                    return false;
                // get keeps the text through the unclosed '(', except when that '(' is the last
                // character typed; then get stops just before it.
                j = ((j + 1 == val.Length) ? j : j + 1);

                string get = val.Substring(0, j).Trim();
                if (string.IsNullOrEmpty(get))
                    return false;
                if (get.Contains('('))
                {

                    // When get has a space, only the part after its last space is kept, so
                    // preceding expressions do not hide the function name.
                    if ((count = get.IndexOf(' ')) != -1 && count < j)
                        get = get.Substring(get.LastIndexOf(' ') + 1);

                }
                // A function name is only looked up when get ends in a parenthesis. Otherwise key
                // may stay empty and the counting below is skipped.
                if (get.Trim()[get.Trim().Length - 1] == ')' || (get.Trim()[get.Trim().Length - 1] == '('))
                {
                    key = Helper.GetSubstringBeforeOpenParenth(get);
                    if (string.IsNullOrEmpty(key))
                        tooltip.Text = string.Empty;
                    else
                    {
                        // A name starting with "case" (any letter case) never gets a hint.
                        if (key.ToLower().IndexOf("case") == 0)
                        {
                            tooltip.Text = string.Empty;
                            return false;
                        }
                        MatchFunctionName(tooltip, key);
                    }
                }
                // st ends up holding one entry per argument already passed at the function's own
                // nesting level. ")" entries stand for closing parentheses seen going leftwards
                // whose opening ones have not been met yet.
                Stack<string> st = new Stack<string>();
                Queue<string> test = new Queue<string>();
                string aft = textbox.Text.Substring(curPos);

                // Splitting the text before the caret on commas gives tokens to walk from the
                // caret backwards to the token naming the function.
                string[] stArray = val.Split(',');
                int count2 = 0;
                string token = string.Empty;
                count = 0;


                // Counting runs only when key names a known function; otherwise count stays 0 and
                // the method returns false below.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(tooltip.GetFunctionDefinition(key)))
                {
                    for (int i = stArray.Count() - 1; i >= 0; i--)
                    {
                        token = stArray[i];
                        // With nothing on the stack, a token containing the name means the caret
                        // is in the first argument. count and count2 are set to 1 to mark success.
                        if (st.Count == 0 && token.Contains(key))
                        {
                            count = 1;
                            count2 = count;
                            break;
                        }
                        else if (token.Contains('(') || token.Contains(')'))
                        {
                            // The sign of Helper.CountParentheses(token) picks the branch: zero,
                            // positive or negative.
                            count = Helper.CountParentheses(token);
                            count2 += count;
                            if (count == 0)
                            {
                                // A balanced token containing the name with no pending ")" marks
                                // the function start, like the empty-stack case above.
                                if (st.Count(x => x == ")") == 0 && count == 0 && token.Contains(key))
                                {
                                    count = 1;
                                    count2 = count;
                                    break;
                                }
                                else if (token.IndexOf(')') < token.IndexOf('('))
                                {
                                    while (st.Count != 0)
                                    {
                                        if (st.Pop().Equals(")"))
                                        {
                                            st.Push(")");
                                            break;
                                        }
                                    }
                                    if (token.Contains(key) && !st.Contains(")"))
                                    {

                                        break;
                                    }
                                }
                                else st.Push(token);
                            }
                            else if (count > 0)
                            {
                                #region abstract


                                // A result of 1 on the name's own token, with no pending ")", is
                                // the function start: the arguments already pushed give the
                                // position.
                                if (count == 1 && token.Contains(key) && !st.Contains(")"))
                                {
                                    count = 1;
                                    count2 = count;
                                    break;
                                }
                                // Otherwise this token's opening parentheses cancel pending ")"
                                // markers one by one. Empty strings are pushed so that the
                                // cancelled group still counts as one argument slot.
                                if ((j = st.Count(x => x == ")")) != 0 && j != count)
                                {
                                    j = count;
                                    while (j > 0)
                                    {
                                        if (st.Count == 0)
                                        {

                                            break;
                                        }
                                        if (st.Pop().Equals(")"))
                                        {

                                            j--;
                                            if (st.Contains(")"))
                                                st.Push("");
                                            else
                                            {

                                                break;
                                            }

                                        }
                                    }
                                }
                                else if (j == count)
                                {
                                    if (count == 1 && st.Count(x => x == ")") == count)
                                    {
                                        while (st.Count != 0)
                                        {
                                            if (st.Pop().Equals(")"))
                                            {
                                                break;
                                            }
                                        }
                                        st.Push("");
                                    }
                                    else
                                    {
                                        while (j > 0)
                                        {
                                            if (st.Count == 0)
                                            {
                                                break;
                                            }
                                            if (st.Pop().Equals(")"))
                                            {
                                                j--;
                                            }
                                        }
                                        st.Push("");
                                    }
                                }
                                #endregion
                                // A positive count2 means an unmatched opening parenthesis was
                                // reached, so the walk stops here.
                                if (count2 > 0)
                                    break;
                            }
                            else if (count < 0)
                            {
                                // A negative result means more ')' than '(' in the token; that
                                // many ")" markers are pushed. The exception is when the token
                                // also opens the named call with nothing pending, which ends the
                                // search.
                                if (token.LastIndexOf(')') < token.LastIndexOf('('))
                                {
                                    if (token.Contains(key) && !st.Contains(")"))
                                    {
                                        count = 1;
                                        count2 = count;
                                        break;
                                    }
                                    while (count < 0)
                                    {
                                        st.Push(")");
                                        count++;
                                    }
                                }
                                else
                                {
                                    while (count < 0)
                                    {
                                        st.Push(")");
                                        count++;
                                    }
                                }
                            }
                        }
                        else
                            st.Push(token);
                    }
                }
                // A hint is shown only when the function start was found, the definition has at
                // least st.Count + 1 parameters, and count2 is nonzero.
                if (count > 0 && functionDef.Count() >= st.Count + 1 && (count2 != 0))
                {

                    // st.Count arguments lie before the caret at this level, so the caret's
                    // argument is number st.Count + 1. In "SUM(a,b" one token is pushed, so
                    // parameter 2 is bolded.
                    tooltip.Rtf = tooltip.FormatRTF(tooltip.Text, st.Count + 1);
                    return true;
                }
                else
                {
                    // Clearing Rtf also clears the text, so a later ParseText will look the
                    // definition up again.
                    tooltip.Rtf = string.Empty;
                    return false;
                }
            }
        }

    }
    /// <summary>
    /// Grid cell renderer that edits with Syncfusion's original text box but paints the stored text
    /// as coloured RTF.
    /// </summary>
    public class RichTextInCellRenderer : GridOriginalTextBoxCellRenderer
    {

        public GridOriginalTextBoxControl textBoxControl;
        /// <summary>
        /// Off-screen box used only as the rendering surface for RichTextPaint.DrawRichText and as
        /// the target of AssignRtf.
        /// </summary>
        public RichTextBox richTextBox;
        /// <summary>
        /// Created once per renderer; it hooks the editing text box's TextChanged event for as long
        /// as the renderer lives.
        /// </summary>
        ToolTipUMEventListener toolTipListener;
        //Creating a costructor
        public RichTextInCellRenderer(Syncfusion.Windows.Forms.Grid.GridControlBase control, Syncfusion.Windows.Forms.Grid.GridCellModelBase model)
            : base(control, model)
        {
            SupportsFocusControl = true;
            // This is null if the base renderer's TextBox is some other control type, and then the
            // border and multiline setup below is skipped.
            textBoxControl = TextBox as GridOriginalTextBoxControl;
            richTextBox = new RichTextBox();
            ShouldRefreshCurrentCell();
            if (textBoxControl != null)
            {
                textBoxControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
                textBoxControl.Multiline = true;
                richTextBox.Multiline = true;
                richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            // The listener gets textBoxControl as is and subscribes to its TextChanged in its
            // constructor.
            toolTipListener = new ToolTipUMEventListener(textBoxControl);
        }



        /// <summary>
        /// Reattaches the editing control to the grid window when it is not parented to the grid or
        /// is hidden. It parks the control at -1000,-1000 so it stays out of sight until OnDraw
        /// gives it the cell's bounds.
        /// </summary>
        protected void FixControlParent(Control control)
        {
            if (control != null)
            {
                if (control.Parent != Grid || control.Visible == false)
                {
                    control.Location = new System.Drawing.Point(-1000, -1000);
                    control.CausesValidation = false;
                    control.Anchor = AnchorStyles.None;
                    control.Dock = System.Windows.Forms.DockStyle.None;
                    Grid.GetWindow().Controls.Add(control);
                    control.Visible = true;
                    // SetControl registers the reparented control as this renderer's active
                    // editing control.
                    SetControl(control);
                }
            }
        }
        /// <summary>
        /// builds the rich text shown in the cell, coloring database properties, text and user defined variables
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string GenerateRTF(string text)
        {
            // The property lists come from a Container form. When the grid sits on some other
            // form, that form's owner is used instead.
            Form container = this.Control.FindForm();

            if ((container as Container) == null)
                container = container.FindForm().Owner;

            System.Collections.Generic.List<string> dbList = (container as Container).GetPropList("Database Properties");
            System.Collections.Generic.List<string> userDefinedList = (container as Container).GetPropList("User Defined Variables");

            // Backslashes are escaped before braces. Doing it in the other order would double the
            // backslashes that escape the braces.
            text = text.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}");
            text = text.Replace("\n\r\n", "{\\par}");

            int count = 0;
            string temp = text;
            text = string.Empty;

            // First pass: for each "db" call found by Logic.VerifyAndFindStartIndex, its argument
            // gets colour 2 when it is a known database property. Text is moved from temp to text
            // up to each processed ')', so each search starts after the last call.
            while (count != -1)
            {
                count = Logic.VerifyAndFindStartIndex(temp.ToLowerInvariant(), 0, "db");
                int fromDb = 0;
                if (count != -1)
                    fromDb = temp.IndexOf('(', count) - count - 2;

                if (count != -1)
                {
                    // index2 is the first ')' anywhere in temp, not necessarily the one after this
                    // call.
                    int index2 = temp.IndexOf(")");
                    if (index2 > count)
                    {
                        var extract = temp.Substring(count + 2 + 1 + fromDb, (index2 - count - 2 - 1 - fromDb)).Trim();

                        if (dbList.Contains(extract))
                        {
                            // The closing brace is inserted at index2 plus the inserted prefix
                            // length, which lands just before the shifted ')'. In "db (Name)" the
                            // ')' moves from 8 to 14 and the '}' goes at 14.
                            temp = temp.Insert(count + 2 + fromDb + 1, "{\\cf2 ");
                            temp = temp.Insert(index2 + "{\\cf2 ".Length, "}");

                            text += temp.Substring(0, (index2 + "{\\cf2 ".Length + "}".Length + 1));
                            // Everything through the call's ')' has been copied to text; the
                            // remainder is searched next.
                            count = index2 + "{\\cf2 ".Length + "}".Length + 1;
                        }
                        else
                        {
                            text += temp.Substring(0, index2 + 1);
                            count = index2 + 1;
                        }
                    }
                    else if (index2 != -1)
                    {
                        if (index2 == 0)
                            text += temp.Substring(0, 1);
                        else
                            text += temp.Substring(0, index2 + 1);

                        count = index2 + 1;
                    }
                    else
                    {
                        // With no ')' left the pass ends, and the unprocessed rest is appended
                        // below.
                        break;
                    }
                    temp = temp.Substring(count);
                }
            }

            text += temp;


            count = 0;
            temp = text;
            text = string.Empty;
            while (count != -1)
            {
                // Second pass: every "text" call's argument gets colour 3 with no list check. The
                // offset arithmetic is the same, with the keyword length 4.
                count = Logic.VerifyAndFindStartIndex(temp.ToLowerInvariant(), 0, "text");
                int fromDb = 0;
                if (count != -1)
                    fromDb = temp.IndexOf('(', count) - count - 4;

                if (count != -1)
                {
                    int index2 = temp.IndexOf(")");
                    if (index2 > count)
                    {
                        var extract = temp.Substring(count + 4 + 1 + fromDb, (index2 - count - 4 - 1 - fromDb)).Trim();

                        temp = temp.Insert(count + 4 + fromDb + 1, "{\\cf3 ");
                        temp = temp.Insert(index2 + "{\\cf3 ".Length, "}");

                        text += temp.Substring(0, (index2 + "{\\cf3 ".Length + "}".Length + 1));
                        count = index2 + "{\\cf3 ".Length + "}".Length + 1;
                    }
                    else if (index2 != -1)
                    {
                        if (index2 == 0)
                            text += temp.Substring(0, 1);
                        else
                            text += temp.Substring(0, index2 + 1);

                        count = index2 + 1;
                    }
                    else
                    {
                        break;
                    }
                    temp = temp.Substring(count);
                }
            }

            text += temp;

            count = 0;
            temp = text;
            text = string.Empty;

            while (count != -1)
            {
                // Third pass: "userdefined" call arguments are made bold only when listed in User
                // Defined Variables, using keyword length 11.
                count = Logic.VerifyAndFindStartIndex(temp.ToLowerInvariant(), 0, "userdefined");
                int fromDb = 0;
                if (count != -1)
                    fromDb = temp.IndexOf('(', count) - count - 11;

                if (count != -1)
                {
                    int index2 = temp.IndexOf(")");
                    if (index2 > count)
                    {
                        var extract = temp.Substring(count + 11 + 1 + fromDb, (index2 - count - 11 - 1 - fromDb)).Trim();

                        if (userDefinedList.Contains(extract))
                        {


                            temp = temp.Insert(count + 11 + fromDb + 1, "{\\b ");
                            temp = temp.Insert(index2 + "{\\b ".Length, "}");

                            text += temp.Substring(0, (index2 + "{\\b".Length + 1 + "}".Length + 1));
                            count = index2 + "{\\b ".Length + "}".Length + 1;
                        }
                        else
                        {
                            text += temp.Substring(0, index2 + 1);
                            count = index2 + 1;
                        }
                    }
                    else if (index2 != -1)
                    {
                        if (index2 == 0)
                            text += temp.Substring(0, 1);
                        else
                            text += temp.Substring(0, index2 + 1);

                        count = index2 + 1;
                    }
                    else
                    {
                        break;
                    }
                    temp = temp.Substring(count);
                }
            }

            text += temp;
            // The header defines Arial and Courier New fonts and a colour table (1 black, 2 pure
            // red, 3 grey) and opens a group at 8-point size (\fs16 is in half-points). OnDraw
            // appends the "}" that closes that group.
            return "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fnil Arial;}{\\f1\\fnil\\fcharset0 Courier New;}}{\\colortbl;\\red0\\green0\\blue0;\\red255\\green0\\blue0;\\red139\\green137\\blue137;}{\\viewkind4\\fs16 "
                + text;
        }

        /// <summary>
        /// Loads the model's cell value into the editor and makes sure the editing text box is
        /// attached to the grid.
        /// </summary>
        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            base.OnInitialize(rowIndex, colIndex);
            ControlValue = Grid.Model[rowIndex, colIndex].CellValue;
            FixControlParent(textBoxControl);
            if (ControlValue != null)
                AssignRtf(richTextBox, ControlValue.ToString());

            // Loading the value into the editor does not by itself count as a user edit.
            Grid.CurrentCell.IsModified = false;
        }
        //This overridden method helps to draw the cell at the run time.
        protected override void OnDraw(System.Drawing.Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {

            // RemoveMargins leaves the area inside the style's margins, which is where both the
            // editor and the painted text go.
            System.Drawing.Rectangle cellBounds = RemoveMargins(clientRectangle, style);
            var a = CurrentCell.HasCurrentCellAt(rowIndex, colIndex);
            var b = HasControlValue;
            var c = ShouldDrawFocused(rowIndex, colIndex);
            var d = CurrentCell.IsEditing;
            // While the current cell is being edited and drawn focused, the real text box covers
            // the cell and no rich text is painted.
            if (CurrentCell.HasCurrentCellAt(rowIndex, colIndex) && HasControlValue && ShouldDrawFocused(rowIndex, colIndex) && CurrentCell.IsEditing)
            {

                //Position the control and set the current value
                textBoxControl.Bounds = cellBounds;
                textBoxControl.BackColor = style.BackColor;

                if (!textBoxControl.Focused)
                    textBoxControl.Focus();
            }
            else
            {

                //if not editing then display the value i.e. updating the value on grid cell.
                string rtf = string.Empty;
                // A modified current cell shows the pending editor value rather than the stored
                // style text.
                if (CurrentCell.HasCurrentCellAt(rowIndex, colIndex) && CurrentCell.IsModified && HasControlValue)
                {
                    rtf += GenerateRTF(ControlValue.ToString()) + "}{\\par}";
                }
                else
                {
                    rtf += GenerateRTF(style.Text) + "}{\\par}";

                }

                System.Drawing.Rectangle bounds = GetCellBoundsCore(rowIndex, colIndex, true);
                // Alpha is forced to 255 so the painted background is always opaque.
                var backColor = System.Drawing.Color.FromArgb(255, style.Interior.BackColor);
                // The text area is inset 1 pixel on the left and 2 on the right.
                cellBounds = new System.Drawing.Rectangle(cellBounds.X + 1, cellBounds.Y, cellBounds.Width - 3, cellBounds.Height);

                RichTextPaint.DrawRichText(g, richTextBox, rtf, Grid.PrintingMode, Grid.GridBounds, cellBounds, bounds, backColor, style.WrapText, 100);

            }

        }

        /// <summary>
        /// Starts editing on a click in the current cell and passes the mouse-down on to the text
        /// box, so the caret can land where the user clicked.
        /// </summary>
        protected override void OnClick(int rowIndex, int colIndex, System.Windows.Forms.MouseEventArgs e)
        {
            if (Grid.CurrentCell.HasCurrentCellAt(rowIndex, colIndex))
            {
                GridCellLayout layout = GetCellLayout(rowIndex, colIndex, Grid.Model[rowIndex, colIndex]);
                bool pointInBox = layout.ClientRectangle.Contains(new System.Drawing.Point(e.X, e.Y));
                bool activateEditing = false;
                // && binds tighter than ||, so the DblClickOnCell option starts editing even when
                // the point is outside the client rectangle.
                if (pointInBox && (Grid.Model.Options.ActivateCurrentCellBehavior & GridCellActivateAction.ClickOnCell) != 0
                    ||
                    (Grid.Model.Options.ActivateCurrentCellBehavior & GridCellActivateAction.DblClickOnCell) != 0)
                {
                    activateEditing = true;
                }

                if (activateEditing)
                {
                    CurrentCell.BeginEdit();

                    // When neither DblClickOnCell nor PositionCaret is set, a left click with
                    // ClickOnCellWithoutCaptureMouse only refreshes the grid, and other clicks are
                    // forwarded.
                    if ((Grid.Model.Options.ActivateCurrentCellBehavior & (GridCellActivateAction.DblClickOnCell | GridCellActivateAction.PositionCaret)) == 0)
                    {
                        if (e.Button == System.Windows.Forms.MouseButtons.Left && ((Grid.Model.Options.ActivateCurrentCellBehavior & GridCellActivateAction.ClickOnCellWithoutCaptureMouse) != 0))
                        {
                            Grid.Update();
                            System.Drawing.Point textLocation = layout.TextRectangle.Location;
                            var pt = new System.Drawing.Point(e.X - textLocation.X, e.Y - textLocation.Y);
                        }
                        else
                        {
                            System.Drawing.Point textLocation = layout.TextRectangle.Location;
                            var pt = new System.Drawing.Point(e.X - textLocation.X, e.Y - textLocation.Y);
                            // The mouse point is made relative to the text rectangle before it
                            // goes to ControlMouseDown.
                            ControlMouseDown(this, new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, 0));

                        }
                    }
                    else
                    {
                        System.Drawing.Point textLocation = layout.TextRectangle.Location;
                        var pt = new System.Drawing.Point(e.X - textLocation.X, e.Y - textLocation.Y);
                        ControlMouseDown(this, new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, 0));

                    }
                }
            }
        }
        /// <summary>
        /// Sets rtb's Rtf only when RichTextPaint.IsValidRtf accepts the string; otherwise rtb
        /// keeps its previous content.
        /// </summary>
        private void AssignRtf(RichTextBox rtb, string rtf)
        {
            if (RichTextPaint.IsValidRtf(rtf))
                rtb.Rtf = rtf;
        }
    }
}
