/*
 * Declares the shared enumerations and plain value structs of the ETAccess namespace (element
 * kinds, action kinds, computed field names, project settings and cable properties); there is no
 * logic here, only types.
 */
using System;
using System.Collections.Generic;

namespace ETAccess
{
    /// <summary>
    /// Members take consecutive integers from 0 in declaration order (IndMotor 0 through
    /// InDeterminate 12), so inserting or moving a member changes the number of every later one.
    /// </summary>
    public enum ElementType // Do not change the order.
    {
        IndMotor = 0, SynMotor, NonMotorLoad, Heater, VFD, Capacitor, Bus, XFMR2W, XFMR3W, Cable, Reactor, Generator, InDeterminate
    }

    /// <summary>
    /// As a struct this is copied on assignment, and a default instance has null strings, zero
    /// numbers and false flags.
    /// </summary>
    public struct stPDet // Project Details Set
    {
        public string ProjectPath;
        public string ProjectName;
        public string DataFilePath;
        public string DataFileName;
        public string CabSizeFilePath;
        public string CabSizeFileName;
        public int DataFileType;
        public string Format3Table;
        public string MotorRatingUnit;
        public int Format2Rows;
        public int GlobalAdd;
        public int GlobalModify;
        public int GlobalDelete;
        public int GlobalRename;
        public int Frequency;
        public double NML_PF;
        public double HeaterPF;
        public string Delimeter;
        public double CableLen;
        public int CompMotorThreshold;
        public bool NewItemColExists;
        public bool VFDExists;
        public bool SinglePhExists;
        public bool CableLenExists;
    }

    /// <summary>
    /// Numbering starts at 3 and each later member adds one, so InstallationType is 4 and
    /// UnitLength is 15.
    /// </summary>
    public enum CHXLRows
    {
        ConductorType = 3
        , InstallationType
        , RatedkV
        , VClass
        , Source
        , Insulation
        , NumOfCon
        , UGTa
        , UGTc
        , UGRHO
        , AGTa
        , AGTc
        , UnitLength
    }

    public struct CablekV
    {
        public string Load;
        public string Rated;
    }

    /// <summary>
    /// Map is 0 and Remove is 6.
    /// </summary>
    public enum ActionType // Do not change the order.
    {
        Map = 0, DataTransfer, Add, Modify, Delete, Rename, Remove
    }

    public struct ModList // Modification List
    {
        public ActionType TypeOfAction;
        public string AttribName;
        public string OldVal;
        public string NewVal;
    }

    /// <summary>
    /// NumOfComFields is last, so its value (25) equals the count of named fields before it; new
    /// fields belong before it to keep that true.
    /// </summary>
    public enum CFNs // Computed Format Names
    {
        UniqueID = 0, NewID, Quantity
        , PowerReqd, EstAct, RunInt, MotorRPM
        , EquipCode, Unit, OperHP, NPHP, TertiarykV, NPKW, kVA, IsVFD, IsSinglePh
        , CableLen, DeleteFlag, MotorRatingUOM, Revision
        , CableID, CableSize, CableVoltage, CableNumOfCon, CableNumPerPhase
        , NumOfComFields
    }

    public struct stComField
    {
        public string FieldDes;
        public string ExactName;
        public bool Blocked;
        public string Val;
        public int Index;
    }

    public enum WriteTypes
    {
        Insert = 0, Update, Delete
    }

    /// <summary>
    /// Every property, length included, is held as a string, unlike the double CableLen in stPDet.
    /// </summary>
    public struct EqCableProps
    {
        public string CableID ;
        public string CableVoltage ;
        public string CableSize ;
        public string CableLength ;
        public string CableNumOfCon ; 
        public string CableNumPerPhase ;
    }
}
