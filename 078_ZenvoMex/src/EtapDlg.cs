/*
 * A console form turns each line typed into its shell control into an action. Variable references
 * of the form #{name} are expanded first, and then the line is tried as a built-in command. If no
 * built-in takes it, the line is raised to event subscribers, and if none of them takes it either,
 * it runs through cmd.exe with its output captured. Variables live in one static dictionary that
 * every instance shares. Logging adds a global trace listener that echoes both input and output.
 * Play scripts feed each of their lines back through DoCommand, so scripts can call other scripts.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml;

namespace ZenvoMex
{
    public partial class EtapDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handlers receive each command that no built-in consumed, the literal "externalhelp" when
        /// help is requested, and a QUIT-typed notice when the form is disposed.
        /// </summary>
        public delegate void EtapDlgCommandEntered(Object sender, CommandExtensionEventArgs e);

        public event EtapDlgCommandEntered EventCommandExtension;

        /// <summary>
        /// Stays Off until a "log" command raises it to Info, and every Trace.WriteLineIf in this
        /// class is gated on it.
        /// </summary>
        private TraceSwitch trace;

        /// <summary>
        /// The listener added by the current "log" command, kept so the next "log" or "log off" can
        /// remove it from the global Trace.Listeners.
        /// </summary>
        private TextWriterTraceListener ts;

        private string helpText;

        public EtapDlg()
        {
            // The flag is cleared only after both initialization steps succeed, so the finally
            // block can tell a thrown exception from normal completion.
            bool failed = true;

            try
            {
                // This must run first because LocalInitialization subscribes to shellControl1,
                // which this call creates.
                this.InitializeComponent();
                this.LocalInitialization();

                //if all goes well, clear the failure bit
                failed = false;
            }
            finally
            {
                if (failed == true)
                {
                    // Calling base.Dispose rather than this.Dispose skips EtapDlgDispose, so
                    // subscribers get no QUIT notice from a form that never finished building; the
                    // exception still propagates to the caller.
                    base.Dispose(true);
                }
            }
        }

        protected void OnEventCommandExtension(Object sender, CommandExtensionEventArgs e)
        {
            // Copying the delegate before the null test keeps a concurrent unsubscribe from
            // leaving a null between the check and the call.
            EtapDlgCommandEntered handler = this.EventCommandExtension;
            if (null != handler)
            {
                handler(sender, e);
            }
        }

        public void LocalInitialization()
        {
            ts = null;
            // The switch starts at Off here, so commands entered before any "log" command are not
            // traced.
            trace = new TraceSwitch("PlugIn1Trace", "Traces input/output of PlugIn1");
            this.trace.Level = TraceLevel.Off;

            components = null;

            this.shellControl1.CommandEntered +=
                new UILibrary.EventCommandEntered(this.DlgCommandEntered);

            // The help text is built once and returned unchanged by GetHelpText for every "help"
            // command.
            StringBuilder sb = new StringBuilder();
            //Provide some initial text.
            sb.Append("ETAP Console");
            sb.Append(Environment.NewLine);
            sb.Append("*******************************************");
            sb.Append(Environment.NewLine);
            sb.Append("Commands Available");
            sb.Append(Environment.NewLine);
            sb.Append("(1) All DOS commands that operate on a single line");
            sb.Append(Environment.NewLine);
            sb.Append("(2) prompt - Changes prompt. Usage (prompt=<desired_prompt>");
            sb.Append(Environment.NewLine);
            sb.Append("(3) history - prints history of entered commands");
            sb.Append(Environment.NewLine);
            sb.Append("(4) cls - Clears the screen");
            sb.Append(Environment.NewLine);
            sb.Append("(5) log off - Discontinues logging of input and output");
            sb.Append(Environment.NewLine);
            sb.Append("(6) log \"filename\" - Logs all input and output to filename");
            sb.Append(Environment.NewLine);
            sb.Append("(7) play \"filename\" - reads filename and executes contained lines one at a time");
            sb.Append(Environment.NewLine);
            sb.Append("(8) var [varname[=value]] - manipulate local variables");
            sb.Append(Environment.NewLine);
            sb.Append("(9) savevar @varname \"filename\" - save text of variable to a file");
            sb.Append(Environment.NewLine);
            sb.Append("(10) loadvar @varname \"filename\" - set variable to the contents of a file");
            sb.Append(Environment.NewLine);
            sb.Append("(11) xslt [@varname] \"xslt file\" [\"result file\"] - applies xslt transform to xpath results\n");
            sb.Append(Environment.NewLine);
            this.helpText = sb.ToString();

            // The three static members are created only if null, so a second dialog reuses the
            // existing dictionary and keeps every variable already set.
            if (null == m_dict)
            {
                m_dict = new System.Collections.Generic.Dictionary<string, string>();
            }

            if (null == m_varReplaceDelegate)
            {
                m_varReplaceDelegate = new MatchEvaluator(ProcessOneVarReplaceMatch);
            }

            if (null == m_varReplaceRegex)
            {
                // Matches "#{name}" where name is one or more word characters; for example
                // "#{dir}" captures "dir" in group 1.
                m_varReplaceRegex = new Regex(@"\#\{(\w+)\}",
                    RegexOptions.Multiline | RegexOptions.IgnorePatternWhitespace);
            }
        }

        public void DlgCommandEntered(Object sender, UILibrary.CommandEnteredEventArgs e)
        {
            String s = e.Command;
            this.DoCommand(s);
        }

        public void DoCommand(String command)
        {
            // The original line is kept for logging and for the comparison below, and only the
            // expanded form is executed.
            String subCommand = SubstituteVariables(command);

            String logCommand = ">>> " + command;

            Trace.WriteLineIf(this.trace.TraceInfo, logCommand);

            // A second trace line marked ">>>* " appears only when expansion changed the text,
            // e.g. "dir #{p}" with p set to "C:\" logs ">>>* dir C:\".
            if (0 != String.Compare(command, subCommand))
            {
                logCommand = ">>>* " + subCommand;
                Trace.WriteLineIf(this.trace.TraceInfo, logCommand);
            }

            // The short-circuit order matters: built-ins win over subscribers, and cmd.exe runs
            // only when both decline.
            if ((false == this.ProcessInternalCommand(subCommand))
                && (false == this.ProcessCommandExtension(subCommand)))
            {
                ProcessStartInfo psi = new ProcessStartInfo("cmd.exe");
                psi.Arguments = "/C " + subCommand;
                psi.RedirectStandardError = true;
                psi.RedirectStandardOutput = true;
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;

                Process process = System.Diagnostics.Process.Start(psi);
                String error = null;
                // Stderr is drained on its own thread while this thread drains stdout, so a child
                // process that fills one pipe cannot block while the other pipe waits to be read.
                System.Threading.Thread errorThread = new System.Threading.Thread(
                    () => { error = process.StandardError.ReadToEnd(); });
                errorThread.Start();
                String output = process.StandardOutput.ReadToEnd();
                errorThread.Join();
                process.WaitForExit();

                // Stdout is preferred; stderr is shown only when the command printed nothing to
                // stdout.
                if (0 != output.Length)
                {
                    this.OutputText(output);
                }
                else if (0 != error.Length)
                {
                    this.OutputText(error);
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ProcessInternalCommand(String command)
        {
            // Returning false lets DoCommand offer the line to subscribers and then to cmd.exe.
            bool retval = false;

            // Branch order matters: exact matches such as "var" and "xslt" must be tested before
            // their "var " and "xslt " prefix forms.
            if ("cls" == command)
            {
                this.shellControl1.Clear();
                retval = true;
            }
            else if ("history" == command)
            {
                string[] sa = this.shellControl1.GetCommandHistory();

                // The argument only sets the builder's initial capacity; the text grows as history
                // lines are appended.
                StringBuilder sb = new StringBuilder(sa.Length);

                for (int i = 0; i < sa.Length; ++i)
                {
                    sb.Append(sa[i]);
                    sb.Append(Environment.NewLine);
                }

                this.OutputText(sb.ToString());
                retval = true;
            }
            else if ("help" == command)
            {
                this.OutputText(this.GetHelpText());
                this.OutputText("Plugged Commands:" + Environment.NewLine);
                // Subscribers can append their own command lists here; the return value is ignored
                // because "help" is consumed either way.
                this.ProcessCommandExtension("externalhelp");
                retval = true;
            }
            else if (command.StartsWith("prompt"))
            {
                //handle prompt command
                String[] parsedCommand = command.Split('=');
                // For example "prompt = $ " splits into "prompt " and " $ ", and the prompt
                // becomes "$". A value that itself contains '=' gives three parts and leaves the
                // prompt unchanged. Any line starting with "prompt" is consumed even when it is
                // malformed.
                if ((2 == parsedCommand.Length) && ("prompt" == parsedCommand[0].Trim()))
                {
                    this.shellControl1.Prompt = parsedCommand[1].Trim();
                }

                retval = true;
            }
            else if (command.StartsWith("savevar "))
            {
                // Remove(0, 8) strips "savevar " so CmdSaveVar sees only "@name file".
                retval = this.CmdSaveVar(command.Remove(0, 8));
            }
            else if (command.StartsWith("loadvar "))
            {
                retval = this.CmdLoadVar(command.Remove(0, 8));
            }
            else if ("var" == command)
            {
                ICollection ic = this.ListKeysInDictionary();
                foreach (String key in ic)
                {
                    OutputText(key + Environment.NewLine);
                }
                retval = true;
            }
            else if (command.StartsWith("var "))
            {
                // Everything after "var " goes to CmdHandleVarCmd, which sets a variable when the
                // text contains '=' and prints it otherwise.
                String V = command.Remove(0, 4);
                retval = this.CmdHandleVarCmd(V);
            }
            else if (command.StartsWith("rawvar "))
            {
                // This branch uses the same handler as "var ".
                String V1 = command.Remove(0, 7);
                retval = this.CmdHandleVarCmd(V1);
            }
            else if (command.StartsWith("xslt ") || ("xslt" == command))
            {
                // Only the four letters are removed, and CmdHandleXslt trims the leftover space; a
                // bare "xslt" leaves an empty string that triggers the usage message.
                retval = this.CmdHandleXslt(command.Remove(0, 4));
            }
            else if (this.IsLoggerCommand(command))
            {
                retval = true;
            }
            else if (this.IsPlayCommand(command))
            {
                retval = true;
            }

            return retval;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ProcessCommandExtension(String command)
        {
            bool retval = false;

            CommandExtensionEventArgs e = new CommandExtensionEventArgs(command);

            // All subscribers run before CountHandled is read, so a command is consumed if any one
            // of them pushed the count above zero.
            this.OnEventCommandExtension(this, e);

            if (0 < e.CountHandled)
            {
                retval = true;
            }

            return retval;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool RemoveTraceListener(TextWriterTraceListener listener)
        {
            if (null != listener)
            {
                // Trace.Listeners is process-wide, so the listener is found by reference; false
                // means it was null or already gone.
                int i = Trace.Listeners.IndexOf(listener);
                if (-1 < i)
                {
                    Trace.Listeners.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsPlayCommand(String command)
        {
            if (command.StartsWith("play "))
            {
                // Quotes are stripped and the path is made absolute against the current directory,
                // so PLAYDIR below always holds a full directory.
                String fileName = Path.GetFullPath(command.Remove(0, 5).Replace("\"", "").Trim());

                String directoryName = Path.GetDirectoryName(fileName);
                // The previous PLAYDIR is saved and restored around the run, so a script played
                // from inside another script leaves the outer script's #{PLAYDIR} intact when it
                // returns. When no outer value exists, FromDictionary yields an empty string, and
                // that empty value is what gets restored.
                String previousPLAYDIR = FromDictionary("PLAYDIR");
                ToDictionary("PLAYDIR", directoryName);
                try
                {
                    StreamReader sr = new StreamReader(fileName);
                    String str = String.Format("------- Playing file: {0}{1}", fileName, Environment.NewLine);
                    OutputText(str);

                    while (null != (str = sr.ReadLine()))
                    {
                        // Each line goes through DoCommand, so a nested "play" recurses through
                        // this method.
                        PlaySingleLine(str);
                    }
                    sr.Close();
                }
                catch (IOException e)
                {
                    // The error text is shown instead of thrown, and execution still reaches the
                    // PLAYDIR restore and returns true.
                    OutputText(e.Message);
                }

                ToDictionary("PLAYDIR", previousPLAYDIR);
                return true;
            }
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool PlaySingleLine(String line)
        {
            String trimmed = line.Trim();
            if (trimmed.Length > 0)
            {
                // A line starting with "//" is echoed as a comment, not executed; an empty or
                // whitespace-only line produces nothing.
                if (trimmed.StartsWith("//"))
                {
                    OutputText(trimmed, '\n');
                }
                else
                {
                    DoCommand(trimmed);
                }
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsLoggerCommand(String command)
        {
            // A bare "log" does not match "log " and falls through to subscribers and cmd.exe.
            if (command.StartsWith("log "))
            {
                if ("log off" == command)
                {
                    OutputText("Logging discontinued");
                    this.trace.Level = TraceLevel.Off;
                    RemoveTraceListener(ts);
                    ts = null;
                    return true;
                }

                // For example, log "C:\out.txt" becomes C:\out.txt once the surrounding quotes are
                // trimmed.
                String filename = command.Remove(0, 4).Trim();

                //remove quotes
                filename = filename.Trim(new char[] { '"' });

                StreamWriter sw = null;
                try
                {
                    // The file opens in append mode, so repeated sessions add to an existing log,
                    // and AutoFlush pushes each trace line to disk at once.
                    sw = new StreamWriter(filename, true);
                    sw.AutoFlush = true;
                }
                catch (IOException e)
                {
                    OutputText(e.Message);
                    // When the file cannot be opened, the command is still consumed and the
                    // earlier listener, if any, keeps logging.
                    return true;
                }

                // Only one listener from this dialog is active at a time: the previous one is
                // detached before the new one is added.
                RemoveTraceListener(ts);

                ts = new TextWriterTraceListener(sw);

                ts.Filter = new ETPlugInTraceFilter();

                System.Diagnostics.Trace.Listeners.Add(ts);
                // Raising the level to Info is what turns on the Trace.WriteLineIf calls in
                // DoCommand and OutputText.
                this.trace.Level = TraceLevel.Info;
                OutputText("Ok");
                return true;
            }
            return false;
        }

        public String GetHelpText()
        {
            return this.helpText;
        }

        public unsafe void OutputText(char* text,
            [MarshalAs(UnmanagedType.U2)] char splitterchar)
        {
            // The pointer is read as a null-terminated UTF-16 string.
            String tStr = new String(text);
            this.OutputText(tStr, splitterchar);
        }

        public unsafe void OutputText(char* text)
        {
            String tStr = new String(text);
            this.OutputText(tStr);
        }

        public void OutputText(String @out, [MarshalAs(UnmanagedType.U2)] char splitterchar)
        {
            // Passing '\0' means no splitting, so the text is written exactly as given, with no
            // newline added.
            if ('\0' == splitterchar)
            {
                this.OutputText(@out);
                return; // EARLY RETURN!!!
            }

            // Each piece gets its own newline, so "a\nb" prints two lines; a trailing '\n' adds
            // one empty line at the end.
            String[] ss = @out.Split(new char[] { splitterchar });

            for (int i = 0; i < ss.Length; i++)
            {
                String temp = ss[i];
                this.OutputText(temp + Environment.NewLine);
            }
        }

        public void OutputText(String txt)
        {
            // All visible output passes through here, so the log file records output as well as
            // input.
            this.shellControl1.WriteText(txt);
            Trace.WriteLineIf(this.trace.TraceInfo, txt);
        }

        public static unsafe void ToDictionary(char* key, char* value)
        {
            String k = new String(key);
            String v = new String(value);
            EtapDlg.ToDictionary(k, v);
        }

        public static void ToDictionary(String key, String value)
        {
            // The indexer adds a new key or overwrites an existing one, so setting a variable
            // twice keeps only the last value.
            m_dict[key] = value;
        }

        public static String FromDictionary(String key)
        {
            // A missing key yields an empty string, so an undefined #{name} expands to nothing.
            String retVal = String.Empty;
            if (true == m_dict.ContainsKey(key))
            {
                retVal = m_dict[key];
            }

            return retVal;
        }

        /// <summary>
        /// The names of the command variables, for the "var" command.
        /// </summary>
        public ICollection ListKeysInDictionary()
        {
            // The live key collection of the shared dictionary is returned, not a snapshot.
            return m_dict.Keys;
        }

        public static String SubstituteVariables(String raw)
        {
            // Passes repeat until one makes no replacement, so values that contain references are
            // expanded as well. For example, with a="#{b}" and b="x", "#{a}" becomes "#{b}", then
            // "x", and a third pass finds nothing and stops.
            m_replaceCount = 1;
            while (m_replaceCount > 0)
            {
                m_replaceCount = 0;
                raw = m_varReplaceRegex.Replace(raw, m_varReplaceDelegate); // helper code inside...
            }
            return raw;
        }
        /// <summary>
        /// Shared counter written by ProcessOneVarReplaceMatch and read by the loop above to decide
        /// whether another pass is needed.
        /// </summary>
        private static int m_replaceCount = 0;

        public static String ProcessOneVarReplaceMatch(Match m)
        {
            String retVal = m.Value;
            String g = m.Groups[1].Value;
            // Group 1 is never empty because the pattern requires at least one word character, so
            // every match is counted and replaced.
            if (false == String.IsNullOrEmpty(g))
            {
                m_replaceCount++;
                retVal = EtapDlg.FromDictionary(g);
            }
            return retVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CmdHandleVarCmd(String key)
        {
            int i = key.IndexOf('=');

            // The key is trimmed but the value is kept verbatim: "x = 5" stores key "x" with value
            // " 5". Text such as "=5", which has no name, gets the usage message.
            if (i >= 0)
            {
                String value = key.Remove(0, i + 1);
                key = key.Remove(i).Trim();
                if (String.IsNullOrEmpty(key))
                {
                    OutputText("Usage: var [varname[=value]]", '\n');
                }
                else
                {
                    EtapDlg.ToDictionary(key, value);
                }
            }
            else
            {
                // show the variable...
                key = key.Trim();
                // Printing a variable that does not exist prints an empty line.
                String str = EtapDlg.FromDictionary(key);
                OutputText(str, '\n');
            }

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CmdSaveVar(String txt)
        {
            String varName = null;
            String fileName = null;
            txt = txt.Trim();
            if (false == String.IsNullOrEmpty(txt))
            {
                // The leading '@' is optional, so "@v file" and "v file" behave the same.
                if ('@' == txt[0])
                {
                    txt = txt.Remove(0, 1).Trim();
                }
            }
            // The first space separates the name from the file, and the rest, with quotes removed,
            // is the file: "v \"out.txt\"" gives v and out.txt. With no space, both stay null and
            // the usage message is shown.
            int space = txt.IndexOf(' ');
            if (space > 0)
            {
                varName = txt.Remove(space).Trim();
                fileName = txt.Remove(0, space).Replace("\"", "").Trim();
            }
            if ((false == String.IsNullOrEmpty(varName)) &&
                (false == String.IsNullOrEmpty(fileName)))
            {
                String res = this.WriteVarToFile(varName, fileName);
                OutputText(res, '\n');
            }
            else
            {
                OutputText("Usage: savevar @varname \"file\"", '\n');
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CmdLoadVar(String txt)
        {
            String varName = null;
            String fileName = null;
            txt = txt.Trim();
            if (false == String.IsNullOrEmpty(txt))
            {
                if ('@' == txt[0])
                {
                    txt = txt.Remove(0, 1).Trim();
                }
            }
            // The name and file are split exactly as in CmdSaveVar, so the two commands take the
            // same syntax.
            int space = txt.IndexOf(' ');
            if (space > 0)
            {
                varName = txt.Remove(space).Trim();
                fileName = txt.Remove(0, space).Replace("\"", "").Trim();
            }
            if ((false == String.IsNullOrEmpty(varName)) &&
                (false == String.IsNullOrEmpty(fileName)))
            {
                String res = this.ReadVarFromFile(varName, fileName);
                OutputText(res, '\n');
            }
            else
            {
                OutputText("Usage: loadvar @varname \"file\"", '\n');
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CmdHandleXslt(String txt)
        {
            // xslt [@varname] "xslt file" ["result file"]
            String resultFileName = null;
            String xsltFileName = null;
            String varName = null;
            int i2;

            txt = txt.Trim();
            if (false == String.IsNullOrEmpty(txt))
            {
                if ('@' == txt[0])
                {
                    int ws = txt.IndexOf(' ');
                    if (ws > 0)
                    {
                        // Substring(1, ws) takes the name plus the following space, and Trim drops
                        // the space: "@r x.xsl" has ws=2, which gives "r".
                        varName = txt.Substring(1, ws).Trim();
                        txt = txt.Substring(ws + 1).Trim();
                    }
                }
            }

            if (false == String.IsNullOrEmpty(txt))
            {
                // A quoted first name ends at the next quote and an unquoted one at the next
                // space. For "\"t.xsl\" \"o.xml\"", i2=6, which leaves "\"t.xsl" and " \"o.xml\"";
                // both then lose their quotes and surrounding spaces.
                char c = (txt[0] != '"') ? ' ' : '"';
                i2 = txt.IndexOf(c, 1);
                if (i2 > 0)
                {
                    xsltFileName = txt.Substring(0, i2);
                    resultFileName = txt.Substring(i2 + 1);
                }
                else
                {
                    xsltFileName = txt;
                    resultFileName = String.Empty;
                }
                xsltFileName = xsltFileName.Replace("\"", "").Trim();
                resultFileName = resultFileName.Replace("\"", "").Trim();
            }

            if (String.IsNullOrEmpty(xsltFileName))
            {
                OutputText("Usage: xslt [@varname] \"xslt file\" [\"result file\"]");
                return true;
            }

            if (String.IsNullOrEmpty(varName))
            {
                // Without @varname, the input XML is taken from the variable lastXPathResult.
                varName = "lastXPathResult";
            }

            String xmlText = EtapDlg.FromDictionary(varName);
            String result = ApplyXsltToXmlString(xsltFileName, xmlText, resultFileName);
            // Text is shown only when no result file was given; otherwise the transform's output
            // went to the file.
            if (String.IsNullOrEmpty(resultFileName))
            {
                OutputText(result, '\n');
            }

            return true;
        }

        public String WriteVarToFile(String varName, String fileName)
        {
            String sRet = null;
            try
            {
                String varText = EtapDlg.FromDictionary(varName);
                TextWriter sw = new StreamWriter(fileName, false);
                // The file is overwritten, and WriteLine adds a trailing newline after the
                // variable's text.
                sw.WriteLine("{0}", varText);
                sw.Close();
                sRet = String.Format("Contents of variable '{0}' saved to '{1}'", varName, fileName);
            }
            catch (Exception e)
            {
                // Failures are returned as text so the caller can print them like a success
                // message.
                sRet = e.ToString();
            }
            return sRet;
        }

        public String ReadVarFromFile(String varName, String fileName)
        {
            String sRet = null;
            try
            {
                TextReader sr = new StreamReader(fileName);
                // The whole file, line breaks included, becomes the variable's value and replaces
                // any earlier value.
                String varText = sr.ReadToEnd();
                sr.Close();
                EtapDlg.ToDictionary(varName, varText);
                sRet = String.Format("Contents of variable '{0}' loaded from '{1}'", varName, fileName);
            }
            catch (Exception e)
            {
                sRet = e.ToString();
            }
            return sRet;
        }


        public String ApplyXsltToXmlString(String xsltFileName, String xmlText, String resultFileName)
        {
            String sRet = null;

            TextWriter outputWriter = null;
            XmlReader xmlReader = null;
            XmlReaderSettings xrs = null;

            try
            {
                sRet = String.Empty;
                outputWriter = null;
                xmlReader = null;

                xrs = new XmlReaderSettings();
                // The same settings serve both the input XML and the stylesheet; a null
                // XmlResolver stops external references in either from being fetched.
                xrs.ProhibitDtd = false; // funny as it opens a dialog window for dtd
                xrs.XmlResolver = null;
                XmlReader reader = XmlReader.Create(new StringReader(xmlText), xrs);

                // Output goes to memory when no result file was named, so it can be returned as a
                // string; otherwise the file is overwritten.
                if (String.IsNullOrEmpty(resultFileName))
                {
                    outputWriter = new StringWriter();
                }
                else
                {
                    outputWriter = new StreamWriter(resultFileName, false);
                }

                xmlReader = XmlReader.Create(xsltFileName, xrs);

                XslCompiledTransform xslt = new XslCompiledTransform();
                xslt.Load(xmlReader);
                xslt.Transform(reader, null, outputWriter);

                xmlReader.Close();
                xmlReader = null;

                if (String.IsNullOrEmpty(resultFileName))
                {
                    // When writing to a file, the return value stays empty, which is why
                    // CmdHandleXslt prints only in the in-memory case.
                    sRet = outputWriter.ToString();
                }
                else
                {
                    outputWriter.Close();
                    outputWriter = null;
                }
                return sRet;
            }
            catch (Exception e)
            {
                // Any failure, from a missing stylesheet to bad XML, comes back as the exception
                // text.
                sRet = e.ToString();
            }
            finally
            {
                // Writers and readers left open by an exception are closed here; the success path
                // has already set them to null.
                if (null != outputWriter)
                {
                    outputWriter.Close();
                }
                if (null != xmlReader)
                {
                    xmlReader.Close();
                }
            }
            return sRet;
        }

        //------------------------------------------------------------------
        // .NET stuff
        //------------------------------------------------------------------

        // dispose override to call the user-defined Dispose method only if
        // IDisposing is true.
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bIDisposing)
        {
            if (bIDisposing)
            {
                try
                {
                    // This raises the QUIT notice to subscribers before the container is disposed,
                    // and base.Dispose runs in the finally block even if a handler throws.
                    this.EtapDlgDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
            return;
        }

        /// <summary>
        /// Static, so every dialog and the static helpers share one set of variables, created by
        /// the first LocalInitialization.
        /// </summary>
        private static Dictionary<string, string> m_dict;

        private static MatchEvaluator m_varReplaceDelegate;

        private static Regex m_varReplaceRegex;
    }
}
