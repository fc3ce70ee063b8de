/*
 * Declares plain structs of public fields with no behaviour; because they are value types,
 * assigning one copies every field, so editing a copy leaves the original unchanged.
 */
using System;

namespace SyreRex
{ 
	public struct stPDet
	{
		public string VersionNum;
		public string DataFileName;
		public string DataFilePath;
		public string GlobalAdd;
		public string GlobalDelete;
		public string GlobalModify;
		public string GlobalRename;
		public string ProjectName;
		public string ProjectPath;
		public string AutoCreateOLD;
		public string RelayShift;
		public string PlantName;
	}

    /// <summary>
    /// In a default instance, Blocked is false, Index is 0 and the string fields are null.
    /// </summary>
    public struct stComField
    {
        public string FieldDes;
        public string ExactName;
        public bool Blocked;
        public string Val;
        public int Index;
    }

    /// <summary>
    /// Pairs one attribute name with an action kind and its old and new values.
    /// </summary>
    public struct ModList
    {
        public ActionType TypeOfAction;
        public string AttribName;
        public string OldVal;
        public string NewVal;
    }

    /// <summary>
    /// Holds two X/Y pairs as floats.
    /// </summary>
    public struct Pos
    {
        public float X1;
        public float Y1;
        public float X2;
        public float Y2;
    }

    public struct PrimAndSeckV
    {
        public string primkV;
        public string seckV;
    }
}
