/*
 * Serializable holiday record pairing a LordelinHoliday with a pattern string and three byte flag
 * fields, all zeroed on construction; Deleted reports bit 0 of flags.
 */
using System;
using RenvaRex;
using ZentaRa;

namespace ObveRio
{
    [Serializable]
    public class CLoadProfileDataHoliday
    {
        public LordelinHoliday holiday;
        public string holidayPattern;
        public byte alteredFlags;
        public byte verifyFlags;
        public byte flags;
        
        public CLoadProfileDataHoliday()
        {
            holiday = new LordelinHoliday();
            alteredFlags = 0;
            verifyFlags = 0;
            flags = 0;
            holidayPattern = String.Empty;
        }

        public bool Deleted()
        {
            return (flags & 1) != 0;
        }

    }
}
