// Stand-in of the online system that hosts the console-control module: its information block (the local
// and primary console numbers), the console lights shown on this screen, the state requests sent to the
// online database, the state texts and the permission lists the module fills.
using System;
using System.Collections.Generic;

public partial struct COnLineInfo
{
    public int consoleNumber;
    public int primaryConsoleNumber;
}

namespace ConsoleControlNative
{
    public static class OnlineSystem
    {
        private static readonly string[] Texts = { "Not Equipped", "Not Available", "Standby", "Active", "Home On" };

        /// <summary>Light number to the state shown on this console.</summary>
        public static readonly Dictionary<int, int> Lights = new Dictionary<int, int>();

        /// <summary>Requests sent to the online database: console number, light, state.</summary>
        public static readonly List<int[]> Requests = new List<int[]>();

        /// <summary>Native id lists by address, as the permission text filled them.</summary>
        public static readonly Dictionary<IntPtr, int[]> Lists = new Dictionary<IntPtr, int[]>();

        public static string StatusText(int state) => state >= 0 && state < Texts.Length ? Texts[state] : state.ToString();

        public static void ShowLight(int light, int state)
        {
            lock (Lights) Lights[light] = state;
        }

        public static void RequestState(int consoleNumber, int light, int state)
        {
            lock (Requests) Requests.Add(new[] { consoleNumber, light, state });
        }

        /// <summary>Fills a list from comma-separated ids; an empty field empties it.</summary>
        public static void SetList(IntPtr list, string ids)
        {
            List<int> values = new List<int>();
            foreach (string id in (ids ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                values.Add(int.Parse(id.Trim()));
            lock (Lists) Lists[list] = values.ToArray();
        }
    }
}

/// <summary>A service's insert data: its state word (low 16 bits the state, as the Win32 service states).</summary>
public partial struct InsData
{
    public enum SERVICE_STATE
    {
        SERVICE_STOPPED = 1,
        SERVICE_START_PENDING = 2,
        SERVICE_STOP_PENDING = 3,
        SERVICE_RUNNING = 4,
        SERVICE_CONTINUE_PENDING = 5,
        SERVICE_PAUSE_PENDING = 6,
        SERVICE_PAUSED = 7
    }
}
