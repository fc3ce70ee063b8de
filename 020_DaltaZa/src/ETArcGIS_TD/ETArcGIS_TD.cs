/*
 * Declares plain data types used across the namespace: enums for transformer grounding, line
 * phases, write kinds and table names, plus two structs holding field and mapping details.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;
using TELTERIX;
using TormeLia;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using IxveFen;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Conventions;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.GridFS;
using ETArcGIS_TD;

namespace ETArcGIS_TD
{
    /// <summary>
    /// Transformer grounding connection
    /// </summary>
    public enum XfmrGrdCon
    {
        /// <summary>
        /// Explicit integers let stored numbers cast straight to members; a number outside 0 to 7
        /// still casts but matches none.
        /// </summary>
        DELTA = 0, OPEN_WYE = 1, SOLID_WYE = 2, R_WYE = 3, X_WYE = 4, OPEN_DELTA = 5, LINE_GRD = 6, LINE_LINE = 7
    }
    /// <summary>
    /// Line phase types
    /// </summary>
    public enum TDPhaseTypes
    {
        /// <summary>
        /// Zero is the default value, so an unset phase reads as unknown.
        /// </summary>
        TD_UNKNOWN = 0,
        TD_A = 1, TD_B = 2, TD_C = 3, TD_AN = 4, TD_BN = 5, TD_CN = 6, TD_AB = 7, TD_BC = 8, TD_CA = 9, TD_ABN = 10, TD_BCN = 11, TD_CAN = 12, TD_ABC = 13, TD_ABCN = 14, TD_LLC = 15, TD_LL = 16,
        TD_L1 = 17, TD_L2 = 18
    }
    /// <summary>
    /// Description of a field
    /// </summary>
    public struct stComField
    {
        /// <summary>
        /// In a default instance the strings are null, Blocked is false and Index is zero.
        /// </summary>
        public string FieldDes;
        public string ExactName;
        public bool Blocked;
        public string Val;
        public int Index;
    }
    /// <summary>
    /// Structure object to store the mapping details
    /// </summary>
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
    public enum WriteTypes
    {
        /// <summary>
        /// Insert is zero, so an unset WriteTypes means Insert.
        /// </summary>
        Insert = 0,
        Update = 1,
        Delete = 2
    }
    public enum TableNames
    {
        /// <summary>
        /// Implicit values make CONINFO 0 and CKTSRC 1; reordering changes them.
        /// </summary>
        CONINFO,
        CKTSRC
    }
}
