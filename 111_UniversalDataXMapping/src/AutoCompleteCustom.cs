/*
 * Extends the Syncfusion AutoComplete control to suggest names while a formula is typed into a
 * grid cell's text box. The suggestions come from function names, PropsCollection and
 * UserDefinedCollection. AutoCompleteCustomize picks one of the three collections as DataSource
 * from the text before the caret. MatchItem then accepts or cancels each candidate, handing
 * function-style text to MatchItemNonDB, and AutoCompleteItemSelected rewrites the cell text for
 * the chosen item. DropDownDisplayed saves the caret in currentCursorPosition and clears
 * CurrentCursorPositionMoved; the selection handler reads the saved caret while that flag is set
 * and clears it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Specialized;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace Universal_DataX_Mapping
{
	public class AutoCompleteCustom : Syncfusion.Windows.Forms.Tools.AutoComplete
	{
		/// <summary>
		/// Chosen as DataSource when "db" sits right before the caret or the caret is inside a
		/// "db(" argument.
		/// </summary>
		public StringCollection PropsCollection;
		/// <summary>
		/// Read through Contains by the selection handler, so it must be assigned before an item is
		/// chosen; also the fallback DataSource when no property or user-defined context is found.
		/// </summary>
		public StringCollection FunctionCollection;
		/// <summary>
		/// Chosen when the text before the open parenthesis ends with "userdefined".
		/// </summary>
		public StringCollection UserDefinedCollection;
		/// <summary>
		/// Caret index saved when the drop-down opens and after a selection; used instead of
		/// SelectionStart while CurrentCursorPositionMoved is true.
		/// </summary>
		public int currentCursorPosition;

		public AutoCompleteCustom()
			: base()
		{

			// Popup sized to its item count, partial match mode, sorted list, and no border,
			// gripper or close button.
			this.AdjustHeightToItemCount = true;
			this.PreferredHeight = 200;
			this.MatchMode = Syncfusion.Windows.Forms.Tools.AutoCompleteMatchModes.PartialMatch;
			this.PreferredWidth = 100;
			this.AutoSortList = true;
			this.ShowCloseButton = false;
			this.ShowGripper = false;
			this.BorderType = Syncfusion.Windows.Forms.Tools.AutoCompleteBorderTypes.NoBorder;
			this.AutoCompletePopup.AutoScroll = true;

			// All of the control's own behaviour comes from these four handlers.
			this.MatchItem += new Syncfusion.Windows.Forms.Tools.AutoCompleteMatchItemEventHandler(autoComplete1_MatchItem);
			this.DropDownDisplayed += new EventHandler(autoComplete1_DropDownDisplayed);
			this.AutoCompleteItemSelected += new AutoCompleteItemEventHandler(autoComplete1_AutoCompleteItemSelected);
			this.AutoCompleteCustomize += new AutoCompleteCustomizeEventHandler(AutoCompleteCustom_AutoCompleteCustomize);
			
		}

		private bool _CurrentCursorPositionMoved;
		public bool CurrentCursorPositionMoved
		{
			get { return _CurrentCursorPositionMoved; }
			set { _CurrentCursorPositionMoved = value; }
		}
		/// <summary>
		/// Builds the full new cell text for the chosen item and returns it through
		/// args.SelectedValue instead of inserting the bare item. Function names become "Name(" in
		/// place of the typed fragment; any other item replaces the text after the last '(' and is
		/// closed with ')'.
		/// </summary>
		public void autoComplete1_AutoCompleteItemSelected(object sender, AutoCompleteItemEventArgs args)
		{
			AutoComplete auto = (AutoComplete)sender;
			GridOriginalTextBoxControl original_textbox = (GridOriginalTextBoxControl)auto.ActiveFocusControl;

			int cursorposition;
			string text = String.Empty;
			string insert = String.Empty;
			int tempindex;
			// Function branch: find how much of the name was already typed before the caret,
			// remove it, then insert "Name(".
			if (FunctionCollection.Contains(args.SelectedValue))
			{
				cursorposition = original_textbox.SelectionStart;
				if (CurrentCursorPositionMoved == true)
					cursorposition = this.currentCursorPosition;

				string tempstring = string.Empty;
				int matchtextcount = 0;
				if (original_textbox.Text.Length > 0)
				{
					// Walks backwards from the character before the caret, skipping spaces. It
					// collects characters while the collected string is still found in the
					// selected name, ignoring case.
					tempindex = (cursorposition == 0) ? 0 : (cursorposition - 1);
					// The test runs before each new character is added, so the count usually
					// includes one character beyond the fragment. Example: "ab su", caret 5, SUM
					// collects "bsu", count 3, and stops because "bsu" is not in "sum".
					while(tempindex >= 0 && (args.SelectedValue.ToLower().IndexOf(tempstring.ToLower()) != (-1) || tempstring.Trim().Equals(string.Empty)))
					{
						if (original_textbox.Text[tempindex] != ' ')
						{
							tempstring = original_textbox.Text[tempindex] + tempstring;
							matchtextcount++;
						}
						tempindex--;
					}
				}

				// With the caret at 0 nothing was typed before it, so no text is removed.
				if (cursorposition != 0)
				{	
					if (tempstring.ToLower().Equals(args.SelectedValue.ToLower()))
						original_textbox.Text = original_textbox.Text.Remove(cursorposition - matchtextcount, matchtextcount);
					else
					{
						// The +1 and -1 drop the extra counted character. In the example,
						// Remove(3, 2) turns "ab su" into "ab ", and the later insert at 3 gives
						// "ab SUM(". When the whole text matched exactly, as with "sum", all of it
						// is removed.
						if ((cursorposition - matchtextcount) == 0)
							original_textbox.Text = original_textbox.Text.Remove(0, matchtextcount);
						else
							original_textbox.Text = original_textbox.Text.Remove(cursorposition - matchtextcount + 1, matchtextcount - 1);
					}
				}
				// Ensures non-empty text ends with a space before the name is inserted.
				if (original_textbox.Text.Length != 0 && original_textbox.Text[original_textbox.Text.Length - 1] != ' ')
					original_textbox.Text += " ";

				// Empty text yields just "Name(", and SelectionStart is set to the name length
				// plus two.
				if (original_textbox.Text.Length == 0)
				{
					insert = original_textbox.Text.Insert(0, args.SelectedValue + "(");
					original_textbox.SelectionStart = args.SelectedValue.Length + 2;
				}
				else
				{
					// SelectionStart goes to the start of the removed fragment, set to 0 when the
					// count overshot the caret by one.
					if ((cursorposition - matchtextcount) == 0)
					{
						insert = original_textbox.Text.Insert(0, args.SelectedValue + "(");
						if ((cursorposition - matchtextcount) == -1)
							original_textbox.SelectionStart = 0;
						else
							original_textbox.SelectionStart = (cursorposition - matchtextcount);
					}
					else
					{
						insert = original_textbox.Text.Insert(cursorposition - matchtextcount + 1, args.SelectedValue + "(");
						if ((cursorposition - matchtextcount) == -1)
							original_textbox.SelectionStart = 0;
						else
							original_textbox.SelectionStart = (cursorposition - matchtextcount);
					}
				}
			}
			else
			{
				// Argument branch: replace everything between the last '(' before the caret and
				// the caret with "Value)". Example: "db(ab", caret 5, Name gives "db(Name)". With
				// no '(' the whole prefix is replaced.
				cursorposition = original_textbox.SelectionStart;
				if (CurrentCursorPositionMoved == true)
					cursorposition = this.currentCursorPosition;

				text = original_textbox.Text.Substring(0, cursorposition);
				tempindex = text.LastIndexOf('(');

				insert = string.Empty;
				if (tempindex + 1 < original_textbox.Text.Length)
				{
					original_textbox.Text = original_textbox.Text.Remove(tempindex + 1, cursorposition - tempindex - 1);
					insert = original_textbox.Text.Insert(tempindex + 1, args.SelectedValue + ")");
				}
				else
					insert = original_textbox.Text +args.SelectedValue + ")";
			}

			// Handled is set together with the rewritten full text, so the event is treated as
			// processed by this handler.
			args.SelectedValue = insert;
			args.Handled = true;
			// A caret at 0 is not saved, so the earlier saved position is kept.
			if (original_textbox.SelectionStart != 0)
				this.currentCursorPosition = original_textbox.SelectionStart;
			CurrentCursorPositionMoved = false;
		}

		/// <summary>
		/// Places the popup next to the cell, closes it for empty text, saves the caret and hides
		/// the host form's tooltip.
		/// </summary>
		private void autoComplete1_DropDownDisplayed(object sender, EventArgs e)
		{
			Control ctrl = (Control)ActiveFocusControl;
			if (ctrl is GridOriginalTextBoxControl)
			{
				AutoCompletePopup.DiscreetLocation = Helper.CalculatePositionAutoComplete(ctrl as GridOriginalTextBoxControl);
			}
			// The list closes for empty text, but the caret and tooltip steps below still run.
			if (string.IsNullOrEmpty(ctrl.Text))
				CloseDropDown();
			CurrentCursorPositionMoved = false;
			// Saves the caret for the selection handler and clears the moved flag until something
			// sets it again.
			currentCursorPosition = ((GridOriginalTextBoxControl)ctrl).SelectionStart;
			Form form = ctrl.FindForm();
			// The host form must be a UMForm; its rich-text tooltip is hidden while suggestions
			// show.
			RichTextBoxTooltip rtb = ((UMForm)form).RTB();
			if (rtb != null)
				rtb.Visible = false;
		}

		
		/// <summary>
		/// Chooses DataSource from the text before the caret of the cell text box, which is reached
		/// through ParentForm.
		/// </summary>
		private void AutoCompleteCustom_AutoCompleteCustomize(object sender, AutoCompleteCustomizeEventArgs args)
		{
			GridOriginalTextBoxControl auto = (GridOriginalTextBoxControl)((AutoComplete)sender).ParentForm;

			int cursorposition = auto.SelectionStart;
			string text = auto.Text.Substring(0, cursorposition);

			string textAfterCaret = string.Empty;
			int tempcount = Helper.CountParentheses(auto.Text);
			int index = 0;
			// With fewer than two characters before the caret only function names make sense.
			if (cursorposition < 2)
			{
				DataSource = FunctionCollection;
			}
			else if (auto.TextLength < 3 || string.IsNullOrEmpty(auto.Text) || auto.SelectionStart == 0)
			{
				// For short text, "db" just before the caret with a space before it selects
				// properties. Example: "x db", caret 4, finds "db" at 2 = 4 - 2, so
				// PropsCollection is used.
				if (cursorposition >= 2 && auto.Text.Length >= 2 && text.ToLowerInvariant().LastIndexOf("db") == cursorposition - 2 && auto.Text.Length > 3 && auto.Text[cursorposition - 3] == ' ')
				{
					DataSource = PropsCollection;
				}
				else
				{
					DataSource = FunctionCollection;
				}
			}
			else if (tempcount == 0)
			{
				if (cursorposition >= 2 && auto.Text.Length >= 2 && (index = text.ToLowerInvariant().LastIndexOf("db")) == cursorposition - 2 && index != -1)
				{
					DataSource = PropsCollection;
				}
				else
				{
					DataSource = FunctionCollection;
				}
			}

			if (cursorposition <= auto.Text.Length)
				textAfterCaret = auto.Text.Substring(cursorposition);
			// The block below assigns DataSource on every path, based on the last "db(" before the
			// caret.
			int openparenthpos = text.ToLowerInvariant().LastIndexOf("db(");
			int closeparenthpos = textAfterCaret.ToLowerInvariant().IndexOf(")");
			int userDefinedPos = text.ToLowerInvariant().LastIndexOf("userdefined(");

			// No "db(" before the caret: a trailing "db" gives properties, otherwise the
			// userdefined test decides.
			if (openparenthpos == -1)
			{
				if (cursorposition >= 2 && auto.Text.Length >= 2 && (index = text.ToLowerInvariant().LastIndexOf("db")) == cursorposition - 2 && index != -1)
				{
					DataSource = PropsCollection;
				}
				else
				{
					string textbeforeparenth = Helper.GetSubstringBeforeOpenParenth(text); ;
					// Matches when Helper.GetSubstringBeforeOpenParenth returns text ending in
					// userdefined in any case. It also matches when that helper returns nothing
					// and the typed text itself ends in lowercase "userdefined".
					if ((!string.IsNullOrEmpty(textbeforeparenth) && textbeforeparenth.Length >= 11 && textbeforeparenth.Substring(textbeforeparenth.Length - 11, 11).ToLowerInvariant().Equals("userdefined")) || (string.IsNullOrEmpty(textbeforeparenth) && text.Length >= 11 && text.Substring(text.Length - 11, 11).Equals("userdefined")))
						DataSource = UserDefinedCollection;
					else
						DataSource = FunctionCollection;
				}
			}
			else if (openparenthpos != -1)
			{
				// When Helper.CountParentheses returns 0 for the text before the caret, "db" is
				// not considered and only the userdefined test applies.
				if (Helper.CountParentheses(text) == 0)
				{
					string textbeforeparenth = Helper.GetSubstringBeforeOpenParenth(text); ;
					if ((!string.IsNullOrEmpty(textbeforeparenth) && textbeforeparenth.Length >= 11 && textbeforeparenth.Substring(textbeforeparenth.Length - 11, 11).ToLowerInvariant().Equals("userdefined")) || (string.IsNullOrEmpty(textbeforeparenth) && text.Length >= 11 && text.Substring(text.Length - 11, 11).Equals("userdefined")))
						DataSource = UserDefinedCollection;
					else
						DataSource = FunctionCollection;
				}
				else
				{
					// The word before the parenthesis picks the source: a trailing "db"
					// (case-sensitive, needs at least two characters) gives properties and
					// "userdefined" gives user-defined names.
					string textbeforeparenth = Helper.GetSubstringBeforeOpenParenth(text);
					if (string.IsNullOrEmpty(textbeforeparenth))
						DataSource = FunctionCollection;
					else if (textbeforeparenth.Substring(textbeforeparenth.Length - 2, 2).Equals("db"))
						DataSource = PropsCollection;
					else if (textbeforeparenth.Length >= 11 && textbeforeparenth.Substring(textbeforeparenth.Length - 11, 11).Equals("userdefined"))
						DataSource = UserDefinedCollection;
					else
						DataSource = FunctionCollection;
				}
			}
		}
		
		/// <summary>
		/// Accepts or cancels one candidate by setting args.Cancel. Inside a "db(" or
		/// "userdefined(" argument, the candidate is compared with the argument text around the
		/// caret.
		/// </summary>
		private void autoComplete1_MatchItem(object sender, AutoCompleteMatchItemEventArgs args)
		{
			GridOriginalTextBoxControl auto = (GridOriginalTextBoxControl)((AutoComplete)sender).ParentForm;
			AutoCompletePopup.DiscreetLocation = Helper.CalculatePositionAutoComplete(auto);
			int cursorposition = auto.SelectionStart;
			string text = auto.Text.Substring(0, cursorposition);
			string textAfterCaret = string.Empty;

			// Blank cell text cancels every candidate.
			if (string.IsNullOrEmpty(auto.Text.Trim()))
			{
				args.Cancel = true;
				return;
			}

			// Short text and the function source use the word-based matcher instead.
			if (cursorposition < 2 || auto.TextLength < 3 || auto.SelectionStart == 0)
			{
				autoComplete1_MatchItemNonDB(sender, args);
				return;
			}

			if (cursorposition <= auto.Text.Length)
				textAfterCaret = auto.Text.Substring(cursorposition);

			if (DataSource == FunctionCollection)
			{
				autoComplete1_MatchItemNonDB(sender, args);
				return;
			}

			// Last positions of both argument openers before the caret, and the first ')' after
			// it.
			int tempindex = text.ToLowerInvariant().LastIndexOf("db(");
			int locDB = textAfterCaret.ToLowerInvariant().IndexOf(")");
			int tempuserdefined = text.ToLowerInvariant().LastIndexOf("userdefined(");

			// 0 selects the "db(" context and 1 selects "userdefined(". The opener nearer the
			// caret wins. Example: "db(a) userdefined(b", caret 19: db is at 0 and userdefined at
			// 6, so 1 is chosen and the fragment is "b".
			int tempinacccurate = 0;
			if (tempindex != -1 && tempuserdefined != -1)
			{
				if (Math.Abs(cursorposition - tempindex) < Math.Abs(cursorposition - tempuserdefined))
					tempinacccurate = 0;
				else
					tempinacccurate = 1;
			}
			else if (tempindex == -1)
			{
				tempinacccurate = 1;
			}
			else if (tempuserdefined == 0)
			{
				tempinacccurate = 0;
			}

			// 3 and 12 are the lengths of "db(" and "userdefined(".
			if (tempindex != -1 && tempinacccurate != 1)
				text = text.Substring(tempindex + 3);
			else if (tempuserdefined != -1 && tempinacccurate != 0)
				text = text.Substring(tempuserdefined + 12);

			// Appends the text after the caret up to the next ')', or nothing if no ')' follows.
			if (locDB != (-1))
				textAfterCaret = textAfterCaret.Substring(0, locDB);
			else
				textAfterCaret = string.Empty;
			string substringtext = text + textAfterCaret;

			// A ')' inside the combined fragment cancels every candidate.
			if (substringtext.Contains(")"))
			{
				args.Cancel = true;
				return;
			}

			// A blank fragment returns without touching Cancel.
			if (string.IsNullOrEmpty(substringtext) || string.IsNullOrWhiteSpace(substringtext))
			{
				return;
			}

			// A longer candidate is rejected unless its first fragment-length characters contain
			// the trimmed fragment, ignoring case. Example: "na" against "Name" checks "Na", which
			// passes, so the candidate is accepted in the final else.
			if (args.PossibleMatch.Length > substringtext.Trim().Length && args.PossibleMatch.Length > substringtext.Length && args.PossibleMatch.Substring(0, substringtext.Length).ToLower().Contains(substringtext.Trim().ToLower()) == false)
			{
				args.Cancel = true;
			}
			else if ((args.PossibleMatch.Length <= substringtext.Trim().Length) == true)
			{
				// A candidate no longer than the fragment is kept only if the trimmed fragment
				// contains the lowercased candidate; the fragment itself is not lowercased.
				args.Cancel = true;
				if (substringtext.Trim().Contains(args.PossibleMatch.ToLower()))
					args.Cancel = false;
			}
			else
			{
				args.Cancel = false;
			}
		}

		/// <summary>
		/// Sends a synthetic selection of "Match(" to the host UMForm's own selection handler
		/// rather than to this class's handler.
		/// </summary>
		private void invoke_autoComplete1_AutoCompleteItemSelected(object sender, AutoCompleteMatchItemEventArgs args)
		{
			AutoCompleteItemEventArgs args1 = new AutoCompleteItemEventArgs(new object[] { args.PossibleMatch }, 0);
			args1.Handled = true;
			args1.SelectedValue = args.PossibleMatch + "(";
			Form form = ParentForm.FindForm();
			((UMForm)form).autoComplete1_AutoCompleteItemSelected(sender, args1);
		}
		
		
		/// <summary>
		/// Matches the word being typed against function names. When text typed before a '(' equals
		/// a candidate except for case or spaces, it rewrites the cell text with the candidate's
		/// exact spelling and forwards a selection.
		/// </summary>
		private void autoComplete1_MatchItemNonDB(object sender, AutoCompleteMatchItemEventArgs args)
		{
			GridOriginalTextBoxControl auto = (GridOriginalTextBoxControl)((AutoComplete)sender).ActiveFocusControl;
			// Each '*' or '%' in CurrentText shifts the read position by two. With one '*' and
			// SelectionStart 5, the word is read from the first 7 characters.
			int asterisk = args.CurrentText.Count(x => x == '*' || x == '%');
			asterisk *= 2;

			int currentcursorposition = auto.SelectionStart + asterisk;
			bool invokeAutoComplete= false;
			int temp = currentcursorposition; 
			string text = args.CurrentText.Substring(0, temp);
			int index;
			// Keeps only the word after the last space before the caret.
			if ((index = text.LastIndexOf(' ')) != -1)
				text = text.Substring(index + 1);
			// A candidate containing the word is accepted only if it is a function name. Example:
			// "a su" keeps "su", so SUM is accepted.
			if (string.IsNullOrEmpty(text))
				args.Cancel = true;
			else if (args.PossibleMatch.ToLower().Contains(text.ToLower()))
				if (FunctionCollection != null && FunctionCollection.Contains(args.PossibleMatch) == true && args.PossibleMatch.ToLower().Contains(text.ToLower()))
					args.Cancel = false;
				else
					args.Cancel = true;
			else
			{
				// The word did not match, so this branch looks for a name already typed before a
				// '(' whose case or spacing differs from the candidate.
				if (index != -1)
				{
					string prevtext = string.Empty;
					text = args.CurrentText.Substring(index);
					int prevAbbrev = text.LastIndexOf('(');
					// Caret right after the '(' and the word before it equals the candidate,
					// ignoring case. Example: "x sum(", caret 6, candidate SUM: the text becomes
					// "x SUM(" and the caret is set to 1+3+2 = 6.
					if (prevAbbrev != -1 && currentcursorposition - 1 == prevAbbrev + index && args.PossibleMatch.ToLower().Equals(text.Substring(1, prevAbbrev - 1).ToLower().Trim()))
					{
						text = text.Remove(text.IndexOf(' ') + 1, prevAbbrev);
						text = text.Insert(text.IndexOf(' '), args.PossibleMatch + '(');
						text = text.Remove(text.IndexOf(' '), 1);
						auto.Text = auto.Text.Remove(index + 1 - asterisk) + text;
						auto.SelectionStart = index + args.PossibleMatch.Length + 2 - asterisk;
						invokeAutoComplete = true;
					}
					else if (prevAbbrev != -1 && (prevAbbrev = text.Substring(0, prevAbbrev).LastIndexOf('(')) != -1)
					{
						// The text between the two last '(' is compared with the candidate. With a
						// single ')' inside it, only the part after that ')' is compared.
						prevtext = text.Substring(prevAbbrev + 1, text.LastIndexOf('(') - prevAbbrev - 1);
						if (!args.PossibleMatch.Equals(prevtext) && args.PossibleMatch.ToLower().Equals(prevtext.ToLower().Trim()))
						{
							auto.Text = auto.Text.Remove(index + prevAbbrev + 1 - asterisk, prevtext.Length + 1);
							auto.Text = auto.Text.Insert(index + prevAbbrev + 1 - asterisk, args.PossibleMatch + "(");
							auto.SelectionStart = index + prevAbbrev + args.PossibleMatch.Length + 2 - asterisk;
							invokeAutoComplete = true;
						}
						else if (prevtext.Count(x => x == ')') == 1)
						{
							int y = prevtext.IndexOf(')') + 1;
							prevtext = prevtext.Substring(y);

							if (!args.PossibleMatch.Equals(prevtext) && args.PossibleMatch.ToLower().Equals(prevtext.ToLower().Trim()))
							{
								auto.Text = auto.Text.Remove(index + prevAbbrev + y + 1 - asterisk, prevtext.Length + 1);
								auto.Text = auto.Text.Insert(index + prevAbbrev + y + 1 - asterisk, args.PossibleMatch + "(");
								auto.SelectionStart = index + prevAbbrev + y + args.PossibleMatch.Length + 2 - asterisk;
								invokeAutoComplete = true;
							}
							else if (!string.IsNullOrEmpty(prevtext) && args.PossibleMatch.ToLower().Contains(prevtext.ToLower()))
							{
								args.Cancel = false;
								return;
							}
						}
					}
					else
					{
						// Fallbacks accept the candidate when it contains the trailing text
						// returned by Helper.GetSubstringAfterWellFormedText, or contains the
						// trimmed word.
						prevtext = Helper.GetSubstringAfterWellFormedText(prevtext);
						if (!string.IsNullOrEmpty(prevtext) && args.PossibleMatch.ToLower().Contains(prevtext.ToLower()))
						{
							args.Cancel = false;
							return;
						}
						if (string.IsNullOrEmpty(prevtext))
						{

							prevtext = Helper.GetSubstringAfterWellFormedText(text);
							if (!string.IsNullOrEmpty(prevtext) && args.PossibleMatch.ToLower().Contains(prevtext.Trim().ToLower()))
							{
								args.Cancel = false;
								return;
							}
							if (!string.IsNullOrEmpty(text) && args.PossibleMatch.ToLower().Contains(text.Trim().ToLower()))
							{
								args.Cancel = false;
								return;
							}
						}
					}
				}
				else if (text.LastIndexOf('(') != -1)
				{
					// Same rewrite and fallback rules when no space precedes the caret, working on
					// the whole prefix instead of the last word.
					string prevtext = string.Empty;
					int lastOpenParenthpos = text.IndexOf('(');
					prevtext = text.Substring(0, text.LastIndexOf('('));
					
					// Exact-spelling rewrite of the name before the first '('; Replace changes
					// every occurrence in the cell text.
					if (!args.PossibleMatch.Equals(text.Substring(0, lastOpenParenthpos)) && args.PossibleMatch.ToLower().Equals(text.Substring(0, lastOpenParenthpos).ToLower().Trim()))
					{
						auto.Text = auto.Text.Replace(text.Substring(0, lastOpenParenthpos), args.PossibleMatch);
						auto.SelectionStart = lastOpenParenthpos + 1 - asterisk;
						invokeAutoComplete = true;
					}
					else if ((lastOpenParenthpos = text.Substring(0, text.LastIndexOf('(')).LastIndexOf('(')) != -1)
					{
						// The text between the two last '(' is compared with the candidate,
						// dropping the final character of the prefix.
						prevtext = text.Substring(lastOpenParenthpos + 1, text.Length - lastOpenParenthpos - 2);
						if (!args.PossibleMatch.Equals(prevtext) && args.PossibleMatch.ToLower().Equals(prevtext.ToLower().Trim()))
						{

							auto.Text = auto.Text.Replace(text.Substring(lastOpenParenthpos + 1), args.PossibleMatch + "(");
							auto.SelectionStart = lastOpenParenthpos + args.PossibleMatch.Length + 2 - asterisk;
							invokeAutoComplete = true;
						}
						else if (prevtext.Count(x => x == ')') == 1)
						{
							int y = prevtext.IndexOf(')') + 1;
							prevtext = prevtext.Substring(y);

							if (!args.PossibleMatch.Equals(prevtext) && args.PossibleMatch.ToLower().Equals(prevtext.ToLower().Trim()))
							{
								auto.Text = auto.Text.Remove(lastOpenParenthpos + y + 1 - asterisk, prevtext.Length + 1);
								auto.Text = auto.Text.Insert(lastOpenParenthpos + y + 1 - asterisk, args.PossibleMatch + "(");
								auto.SelectionStart = lastOpenParenthpos + y + args.PossibleMatch.Length + 2 - asterisk;
								invokeAutoComplete = true;
							}
							else if (!string.IsNullOrEmpty(prevtext) && args.PossibleMatch.ToLower().Contains(prevtext.ToLower()))
							{
								args.Cancel = false;
								return;
							}
						}
						else if (prevtext.Count(x => x == '(') == 1)
						{
							// With a single '(' inside that text, only the part after it is
							// compared.
							int y = prevtext.IndexOf('(') + 1;
							prevtext = prevtext.Substring(y);

							if (!args.PossibleMatch.Equals(prevtext) && args.PossibleMatch.ToLower().Equals(prevtext.ToLower().Trim()))
							{
								auto.Text = auto.Text.Remove(lastOpenParenthpos + y + 1 - asterisk, prevtext.Length);
								auto.Text = auto.Text.Insert(lastOpenParenthpos + y + 1 - asterisk, args.PossibleMatch + "(");
								auto.SelectionStart = lastOpenParenthpos + y + args.PossibleMatch.Length + 2 - asterisk;
								invokeAutoComplete = true;
							}
							else if (!string.IsNullOrEmpty(prevtext) && args.PossibleMatch.ToLower().Contains(prevtext.ToLower()))
							{
								args.Cancel = false;
								return;
							}
						}
					}
					else if ((lastOpenParenthpos = text.LastIndexOf('(')) < text.Length)
					{
						// Plain case: the candidate is accepted if it contains the text typed
						// after the last '('.
						prevtext = text.Substring(text.LastIndexOf('(') + 1);
						if (!string.IsNullOrEmpty(prevtext))
						{
							if (args.PossibleMatch.ToLower().Contains(prevtext.ToLower()))
							{
								args.Cancel = false;
								return;
							}
							prevtext = Helper.GetSubstringAfterWellFormedText(prevtext);
							if (!string.IsNullOrEmpty(prevtext) && args.PossibleMatch.ToLower().Contains(prevtext.ToLower()))
							{
								args.Cancel = false;
								return;
							}
							if (string.IsNullOrEmpty(prevtext))
							{

								prevtext = Helper.GetSubstringAfterWellFormedText(text);
								if (!string.IsNullOrEmpty(prevtext) && prevtext.Length > 1)
									prevtext = prevtext.Substring(1);
								if (!string.IsNullOrEmpty(prevtext) && args.PossibleMatch.ToLower().Contains(prevtext.Trim().ToLower()))
								{
									args.Cancel = false;
									return;
								}
								if (!string.IsNullOrEmpty(text) && args.PossibleMatch.ToLower().Contains(text.Trim().ToLower()))
								{
									args.Cancel = false;
									return;
								}
							}
						}
					}
				}
				// Any path that did not return cancels the candidate. After a rewrite, the
				// selection is forwarded so the form completes the call.
				args.Cancel = true;
				if (invokeAutoComplete)
					invoke_autoComplete1_AutoCompleteItemSelected(sender, args);
			}
		}
	}
}
