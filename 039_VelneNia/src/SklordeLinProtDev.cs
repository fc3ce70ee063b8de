/*
 * Carries one protective device's text fields for DBAccessHelper. InsertFuseData writes the first
 * twelve fields to columns of the same names, and UpdateFuseData and SearchData use four of them
 * to find the row.
 */
using system = System;

namespace VelneNia
{
    public class SklordeLinProtDev
    {
        public string PtwDevName;
        public string PtwFunction;
        public string PtwMfr;
        public string PtwModel;
        public string PtwDesc;
        public string PtwVoltage;
        public string PtwTccNo;
        public string PtwFuseSize;
        public string PtwrelayCTPrim;
        public string PtwRelayCTSec;
        public string PtwSettings;
        public string LibHeaderData;        
        public string NorritixFuseLibData;
        public string NorritixLVCBLibData;
        public int PtwProtDevType;
    }
}
