/*
 * Declares plain value-type records with public fields and no behavior. Assigning one copies all
 * of its fields, and a default instance holds null strings, false and 0.
 */
using System;

namespace PrideNo
{
    /// <summary>
    /// A default stComField has Blocked set to false and Index set to 0.
    /// </summary>
    public struct stComField
    {
        public string FieldDes;
        public string ExactName;
        public bool Blocked;
        public string Val;
        public int Index;
    }

    public struct ModList
    {
        public ActionType TypeOfAction;
        public string AttribName;
        public string OldVal;
        public string NewVal;
    }

    public struct stPDet
    {
        public string VersionNum;
        public string DataFileName;
        public string DataFilePath;
        public string MelnetorMapIndex;
        public string GlobalAdd;
        public string GlobalDelete;
        public string GlobalModify;
        public string GlobalRename;
        public string ProjectName;
        public string ProjectPath;
    }
}
