extern alias talroren64;
extern alias consolenative;
// Host stand-in for 017 (the 64-bit build of 016's console-control module): its own copy of the call home.
using System;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>017's DoCallHomeService on the ATL strings that callhome made (url, name, email, info).</summary>
        private static unsafe int CallHome64(IntPtr[] strings, byte type)
        {
            return talroren64::Module1.DoCallHomeService((consolenative::CStringKey*)strings[0], (consolenative::CStringKey*)strings[1], (consolenative::CStringKey*)strings[2], (consolenative::CStringKey*)strings[3], type);
        }
    }
}
