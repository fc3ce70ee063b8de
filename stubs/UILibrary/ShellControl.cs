// Stand-in of UILibrary.ShellControl, a console control: a text box that shows a prompt, takes the line
// typed after it when Enter is pressed, keeps it in the history and raises CommandEntered with it.
// Written from its callers (078_ZenvoMex); only the members they use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UILibrary
{
    public delegate void EventCommandEntered(object sender, CommandEnteredEventArgs e);

    public class CommandEnteredEventArgs : EventArgs
    {
        public CommandEnteredEventArgs(string command)
        {
            Command = command;
        }

        public string Command { get; private set; }
    }

    public class ShellControl : UserControl
    {
        private readonly TextBox shellTextBox;
        private readonly List<string> history = new List<string>();
        private string prompt = ">>>";
        private int inputStart;

        public event EventCommandEntered CommandEntered;

        public ShellControl()
        {
            shellTextBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, AcceptsReturn = true };
            shellTextBox.KeyDown += ShellTextBoxKeyDown;
            Controls.Add(shellTextBox);
            WritePrompt();
        }

        public string Prompt
        {
            get { return prompt; }
            set
            {
                // the prompt on the input line changes with it
                string typed = shellTextBox.Text.Substring(inputStart);
                shellTextBox.Text = shellTextBox.Text.Substring(0, inputStart - prompt.Length);
                prompt = value;
                WritePrompt();
                shellTextBox.AppendText(typed);
            }
        }

        public Color ShellTextBackColor
        {
            get { return shellTextBox.BackColor; }
            set { shellTextBox.BackColor = value; }
        }

        public Color ShellTextForeColor
        {
            get { return shellTextBox.ForeColor; }
            set { shellTextBox.ForeColor = value; }
        }

        public Font ShellTextFont
        {
            get { return shellTextBox.Font; }
            set { shellTextBox.Font = value; }
        }

        /// <summary>The whole console text.</summary>
        public override string Text
        {
            get { return shellTextBox.Text; }
            set { shellTextBox.Text = value; }
        }

        /// <summary>Empties the console, leaving the prompt.</summary>
        public void Clear()
        {
            shellTextBox.Clear();
            WritePrompt();
        }

        public string[] GetCommandHistory()
        {
            return history.ToArray();
        }

        /// <summary>Writes text above the input line.</summary>
        public void WriteText(string text)
        {
            int promptStart = inputStart - prompt.Length;
            shellTextBox.Text = shellTextBox.Text.Insert(promptStart, text);
            inputStart += text.Length;
            shellTextBox.SelectionStart = shellTextBox.TextLength;
        }

        private void WritePrompt()
        {
            shellTextBox.AppendText(prompt);
            inputStart = shellTextBox.TextLength;
        }

        private void ShellTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            e.SuppressKeyPress = true;
            string command = shellTextBox.Text.Substring(inputStart).Trim();
            shellTextBox.AppendText(Environment.NewLine);
            WritePrompt();
            if (command.Length == 0) return;
            history.Add(command);
            EventCommandEntered handler = CommandEntered;
            if (handler != null) handler(this, new CommandEnteredEventArgs(command));
        }
    }
}
