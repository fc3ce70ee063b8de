/*
 * Declares three public structs that hold only public fields and no logic. As value types they are
 * copied on assignment, though their string and Stream fields still refer to shared objects.
 */
using System.Windows.Forms;
using System.IO;
using System;

namespace QuameVo
{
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
        public String AttribName;
        public String OldVal;
        public String NewVal;
    }

    public struct stPDet
    {
        public string VersionNum;
        public string DataFileName;
        public string DataFilePath;
        public string GlobalAdd;
        public string GlobalDelete;
        public string GlobalModify;
        public string GlobalRename;
        public String ProjectName;
        public String ProjectPath;
        public String AutoCreateOLD;
        /// <summary>
        /// A default stPDet leaves this reference null until it is assigned.
        /// </summary>
        public Stream DataStream;
    }
}
