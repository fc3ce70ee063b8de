// Host side of 078_ZenvoMex: the plug-in host opens the command console, handles its extension
// commands and feeds it command lines.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZenvoMex;

namespace MainApp
{
    /// <summary>
    /// The host's command extension: takes "host ..." commands and lists them on "externalhelp".
    /// </summary>
    public class ConsoleHost
    {
        private readonly EtapDlg dlg;

        public ConsoleHost(EtapDlg dlg)
        {
            this.dlg = dlg;
            dlg.EventCommandExtension += OnCommand;
        }

        public void OnCommand(object sender, CommandExtensionEventArgs e)
        {
            if (e.CommandType == CommandExType.QUIT)
            {
                Console.WriteLine("[host] console closed");
            }
            else if (e.Command == "externalhelp")
            {
                dlg.OutputText("host <text> - echoes text from the host" + Environment.NewLine);
                e.CountHandled++;
            }
            else if (e.Command.StartsWith("host "))
            {
                dlg.OutputText("[host] " + e.Command.Substring(5) + Environment.NewLine);
                e.CountHandled++;
            }
        }
    }

    public static partial class Verbs
    {
        /// <summary>
        /// console [script]: opens the command console and types each line of the script (or of standard
        /// input) into it, as a user would; prints what each command writes to the console.
        /// </summary>
        public static int console(string[] args)
        {
            TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
            int failures = 0;
            using (EtapDlg dlg = new EtapDlg())
            {
                new ConsoleHost(dlg);
                UILibrary.ShellControl shell = (UILibrary.ShellControl)dlg.Controls["shellControl1"];
                string line, before = "";
                while ((line = input.ReadLine()) != null)
                {
                    try
                    {
                        TypeLine(shell, line);
                    }
                    catch (TargetInvocationException ex)
                    {
                        failures++;
                        dlg.OutputText("error: " + ex.InnerException.GetType().Name + ": " + ex.InnerException.Message + Environment.NewLine);
                    }
                    string now = shell.Text.Substring(0, shell.Text.Length - shell.Prompt.Length);
                    Console.Write(now.StartsWith(before) ? now.Substring(before.Length) : "(cleared)" + Environment.NewLine + now);
                    before = now;
                }
            }
            return failures == 0 ? 0 : 2;
        }

        /// <summary>Types a line into the console's text box and presses Enter.</summary>
        public static void TypeLine(UILibrary.ShellControl shell, string line)
        {
            TextBox box = (TextBox)shell.Controls[0];
            box.AppendText(line);
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }
    }
}
