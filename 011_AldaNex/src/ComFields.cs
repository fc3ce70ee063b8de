/*
 * Declares plain value types and enumerations with no logic of their own: a change record, a named
 * field, a set of project settings and numeric codes for element kinds, actions and write kinds.
 */
using System;

namespace AldaNex
{
    public struct ModList
    {
        public ActionType TypeOfAction;
        public string AttribName;
        /// <summary>
        /// Old and new values are held as strings whatever the attribute's kind.
        /// </summary>
        public string OldVal;
        public string NewVal;
    }

    public struct stComField
    {
        public string FieldDes;
        public string ExactName;
        public bool Blocked;
        public string Val;
        public int Index;
    }

    public struct stPDet {
        public string VersionNum;

        public string DataFileName;
        public string DataFilePath;

        public string GlobalAdd;
        public string GlobalDelete;
        public string GlobalModify;
        public string GlobalRename;

        public string ProjectName;
        public string ProjectPath;

        public string Delimiter;

        /// <summary>
        /// Count-like settings are stored as strings, so readers must parse them.
        /// </summary>
        public string MinMotorsForCXMot;
        public string AllBusToNode;
        public string ShowLog;
        public string MinCompsForCXNet;
    }
    public enum CFNs
    {
        UniqueID = 0,
        Status = 1,
    }

    public enum eDPPElementType
    {
        INTOLH = 0,
        INTCable = 1,
        INTXFMR2 = 2,
        INTXFMR3 = 3,
        INTFuse = 4,
        INTHVCB = 5,
        INTLVCB = 6,
        INTPowerGrid = 7,
        INTUPS = 8,
        INTContactor = 9,
        INTCAP = 10,
        INTIndMotor = 11,
        INTLump = 12,
        INTMOV = 13,
        INTStaticLoad = 14,
        INTSynMotor = 15,
        INTSynGen = 16,
        INTCXMotor = 17,
        INTCXNetwork = 18,
        INTBus = 19,

        /// <summary>
        /// NumOfElements equals the count of values 0 through 19, so it can size arrays indexed by
        /// element type; a new type must come before it.
        /// </summary>
        NumOfElements = 20
    }

    public enum ActionType
    {
        /// <summary>
        /// Only Map is numbered; the rest count up, so Remove is 6.
        /// </summary>
        Map = 0,
        DataTransfer,
        Add,
        Modify,
        Delete,
        Rename,
        Remove
    }

    public enum WriteTypes
    {
        Insert = 0,
        Update = 1,
        Delete = 2,
    }
}
