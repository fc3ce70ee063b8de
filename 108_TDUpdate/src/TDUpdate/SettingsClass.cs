/*
 * Holds plain option values with no validation; setters store any value, and a new instance has
 * every flag false and every number zero.
 */
using System;
using System.Runtime.CompilerServices;

namespace TDUpdate
{
    public class SettingsClass
    {
        public Boolean AddLoadsToSecondary { get; set; }
        public Boolean AddLoadsToDistXFmr { get; set; }
        public double XfmrMVA { get; set; }
        public Boolean UseXfmrGrounding { get; set; }
        public int primGnd { get; set; }
        public int secGnd { get; set; }

        public SettingsClass()
        {
        }
    }
}
