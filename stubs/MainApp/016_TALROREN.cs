extern alias talroren;
extern alias consolenative;
// Host stand-in for 016 (console-control module of the online system): the console states of the
// client machines through CConsoleControl_data_CLR, state changes through SetConsoleState, the dialog
// opened as the native ShowConsoleControlDialog opens it; and the call home (DoCallHomeService) on a given service url.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using talroren::TALROREN;
using OnLine = consolenative::COnLineInfo;
using consolenative::ConsoleControlNative;
using CONSOLE_MODULE = talroren::CONSOLE_MODULE;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// console_control &lt;machine=s1,s2,s3,s4,s5,s6&gt;... [set=&lt;client&gt;,&lt;light&gt;,&lt;state&gt;]... [edit] [show]:
        /// machines are consoles 1, 2, ... (this machine is console 1, the primary); states are codes 0-4.
        /// </summary>
        public static unsafe int console_control(string[] args)
        {
            List<ConsoleStatus> consoles = new List<ConsoleStatus>();
            List<int[]> sets = new List<int[]>();
            bool edit = false, show = false;
            foreach (string arg in args)
            {
                if (arg == "edit") edit = true;
                else if (arg == "show") show = true;
                else if (arg.StartsWith("set="))
                    sets.Add(Array.ConvertAll(arg.Substring(4).Split(','), int.Parse));
                else if (arg.Contains("="))
                {
                    string[] parts = arg.Split('=');
                    ConsoleStatus status = new ConsoleStatus { machineName = parts[0], consoleNumber = consoles.Count + 1 };
                    string[] states = parts[1].Split(',');
                    for (int i = 0; i < states.Length && i < 6; i++)
                        status.states[i] = (ConsoleStateEnum_CLR)int.Parse(states[i]);
                    consoles.Add(status);
                }
            }
            if (consoles.Count == 0)
            {
                Console.WriteLine("usage: MainApp console_control <machine=s1,...,s6>... [set=<client>,<light>,<state>]... [edit] [show]");
                return 1;
            }
            OnLine* info = (OnLine*)Marshal.AllocHGlobal(sizeof(OnLine));
            info->consoleNumber = 1;
            info->primaryConsoleNumber = 1;
            talroren::Module1.onLineInfoPointer = info;
            CConsoleControl_data_CLR data = new CConsoleControl_data_CLR { consoles = consoles.ToArray() };
            foreach (int[] set in sets)
                data.SetConsoleState(set[0], set[1], (ConsoleStateEnum_CLR)set[2]);
            PrintConsoles(data);
            foreach (KeyValuePair<int, int> light in OnlineSystem.Lights)
                Console.WriteLine("light " + (CONSOLE_MODULE)light.Key + " shown " + OnlineSystem.StatusText(light.Value));
            foreach (int[] request in OnlineSystem.Requests)
                Console.WriteLine("request console " + request[0] + " " + (CONSOLE_MODULE)request[1] + " -> " + OnlineSystem.StatusText(request[2]));
            if (show)
            {
                // As ShowConsoleControlDialog: a new dialog, the help interface, the edit right, the console data, modal.
                ConsoleControlDialog dialog = new ConsoleControlDialog();
                dialog.HelpInterface((IOTIHelpInterface*)null);
                dialog.CanEdit(edit);
                dialog.ConsoleInfoInterface(data);
                dialog.ShowDialog();
                PrintConsoles(data);
            }
            return 0;
        }

        private static void PrintConsoles(IConsoleInfoInterface data)
        {
            for (int client = 0; client < data.NumClients(); client++)
            {
                List<string> states = new List<string>();
                for (int light = 0; light < 6; light++)
                    states.Add(talroren::Module1.FormatValueStatusText(data.GetConsoleState(client, light)));
                Console.WriteLine(data.GetMachineName(client) + " (console " + data.GetConsoleNumber(client) + "): " + string.Join(", ", states));
            }
        }

        /// <summary>callhome &lt;url&gt; &lt;name&gt; &lt;email&gt; &lt;info&gt; &lt;type&gt; [64]: DoCallHomeService, as the native caller hands it its strings
        /// (64: the 64-bit build's copy in 017).</summary>
        public static unsafe int callhome(string[] args)
        {
            if (args.Length < 5)
            {
                Console.WriteLine("usage: MainApp callhome <url> <name> <email> <info> <type> [64]");
                return 1;
            }
            // the host's settings point the code's fixed hosts at this machine unless they are given
            if (Environment.GetEnvironmentVariable("LICMANAGER_HOST") == null) Environment.SetEnvironmentVariable("LICMANAGER_HOST", "127.0.0.1");
            if (Environment.GetEnvironmentVariable("CALLHOME_URL") == null) Environment.SetEnvironmentVariable("CALLHOME_URL", args[0]);
            IntPtr[] strings = new IntPtr[4];
            try
            {
                for (int i = 0; i < 4; i++)
                {
                    // an ATL string: its first member points at the characters
                    strings[i] = Marshal.AllocHGlobal(IntPtr.Size);
                    Marshal.WriteIntPtr(strings[i], Marshal.StringToHGlobalUni(args[i]));
                }
                int result = args.Length > 5 && args[5] == "64" ? CallHome64(strings, byte.Parse(args[4])) : talroren::Module1.DoCallHomeService((consolenative::dn*)strings[0], (consolenative::dn*)strings[1], (consolenative::dn*)strings[2], (consolenative::dn*)strings[3], byte.Parse(args[4]));
                Console.WriteLine("call home result: " + result);
                return result == 0 ? 0 : 2;
            }
            finally
            {
                foreach (IntPtr s in strings)
                    if (s != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(Marshal.ReadIntPtr(s));
                        Marshal.FreeHGlobal(s);
                    }
            }
        }
    }
}
