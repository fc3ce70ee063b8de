/*
 * Holds the property set of one electrical component in two arrays of RalreVik objects: a common
 * set (m_ComProps) and a per-component set (m_Props), whose size and XML tags come from the
 * component name. A constructor runs GeneralInit, InitComProps and InitProps, then builds lookup
 * arrays of names and tags; after that, callers read and write values through the typed
 * properties, through SetPropVal/GetPropVal with a 5000 offset, or in bulk through
 * MapData/MapXMLData. PDERow, PDERowExchange and FilterText turn the current values into tag
 * strings, and failures on those paths become message boxes through RaiseError. Transformer
 * helpers derive a typical X/R, a typical impedance and a maximum kVA from the stored values,
 * reading a class table from a database file for the last one. Validation and lookup messages
 * collect in MsgList.
 */
using System;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using TELTERIX;

namespace TormeLia
{
    /// <summary>
    /// Dispose only drops references to the resource managers and the property arrays. On the
    /// finalizer path nothing is released beyond setting the disposed flag, so any member access
    /// after Dispose meets null arrays.
    /// </summary>
    public class ETCommonProps : IDisposable
    {
        //Misc.
        protected const string mk_Sep = "&#x0A;";
        
        //My Properties
        private ResourceManager m_ComRM;
        /// <summary>
        /// Component resource manager created in InitProps from the component name; it stays null
        /// after the parameterless constructor, and the transformer helpers pass it to GetRes and
        /// ResVal for their messages.
        /// </summary>
        protected ResourceManager m_RM;
        protected NortaNo m_GU;
        protected string m_MyXmlTag;
        protected ETConnect m_Connect;
        /// <summary>
        /// Message accumulator that starts as an empty string in GeneralInit. Several helpers read
        /// m_MsgList.Length before appending, so the MsgList setter should be given an empty string
        /// rather than null to clear it.
        /// </summary>
        protected string m_MsgList;
        /// <summary>
        /// Count of per-component properties taken from GetNumOfProps. Zero here (parameterless
        /// constructor or unknown component) makes PDERow, PDERowExchange, FilterText, MapData and
        /// MapXMLData raise ER_NumOfPropsNotSet.
        /// </summary>
        protected int m_NumOfProps;
        /// <summary>
        /// Per-component properties, indexed by the component's own PNum enum; slot i carries the
        /// XML tag of enum value i and the NAME_i display name from m_RM.
        /// </summary>
        protected RalreVik[] m_Props;
        /// <summary>
        /// Equals ComPNum.NumOfComProps, or 50 fewer in distribution mode; every loop over
        /// m_ComProps uses this count rather than the array length.
        /// </summary>
        private int m_NumOfComProps;
        /// <summary>
        /// Common properties shared by every component type. Their slot layout depends on
        /// m_distribution; see InitComProps.
        /// </summary>
        private  RalreVik[] m_ComProps;
        /// <summary>
        /// Display-name arrays filled by CreateNameAndValArrays; PropIndex searches them, which
        /// makes display names the keys for MapData, PropExists and PropXmlTag.
        /// </summary>
        private string[] m_ComPropNames;
        private string[] m_PropNames;
        /// <summary>
        /// Value arrays filled by CreateNameAndValArrays with the Val strings present at that
        /// moment; they are a snapshot and do not follow later assignments.
        /// </summary>
        private string[] m_ComPropVals;
        private string[] m_PropVals;

        /// <summary>
        /// XML tag arrays built by CreateXmlTagAndArrays; XMLPropIndex, XmlPropNames and
        /// GetXmlPropName read them, and MapXMLData depends on them to resolve column names.
        /// </summary>
        private string[] m_XMLComPropNames;
        private string[] m_XMLPropNames;
        private string[] m_XMLComPropVals;
        private string[] m_XMLPropVals;
       
        /// <summary>
        /// Fixed at 5000 in GeneralInit. A property number below it addresses m_Props directly; a
        /// number at or above it addresses m_ComProps at number minus 5000.
        /// </summary>
        private int m_PropOffset;
        /// <summary>
        /// Path of the database file read by GetXFORM2W_MaxkVA; starts as an empty string, which
        /// ClassFileIsValid reports as not set.
        /// </summary>
        private string m_ANSI_IEC_ClassFilePath;
        /// <summary>
        /// List of display names (RalreVik.Name) compared by PDERowExchange; null, the value set in
        /// GeneralInit, makes PDERowExchange return exactly what PDERow returns.
        /// </summary>
        private ArrayList m_MappedFields;
        
       

        /// <summary>
        /// Last value given to ValidateProps, whose setter also copies it onto CauseValidation of
        /// every property in both arrays.
        /// </summary>
        protected bool m_ValidateProps;
        /// <summary>
        /// Selects the shorter, shifted common set in GeneralInit and InitComProps, and the space
        /// separator for common values in MapData.
        /// </summary>
        protected bool m_distribution;
        /// <summary>
        /// Always 50 after GeneralInit; it is both the amount cut from the common set in
        /// distribution mode and the amount subtracted by the distribution accessors from SubType
        /// onward.
        /// </summary>
        protected int m_distPropNum;
       
        /// <summary>
        /// Guards Dispose(bool) so that ReleaseAllResources runs at most once.
        /// </summary>
        private bool disposed;

      

        #region "Common Properties"
        /// <summary>
        /// Each common accessor uses the ComPNum value as the array index. In the non-distribution
        /// layout, slot k holds ComPNum value k, so the cast lands on the matching slot. In
        /// distribution mode, the array is 50 slots shorter and is laid out differently, so this
        /// kind of index addresses a different slot.
        /// </summary>
        public string GUID_SPEL
        {
            get
            {
                return m_ComProps[(int)ComPNum.GUID_SPEL_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.GUID_SPEL_Num].Val = value;
            }
        }
        public string GUID_CATIA
        {
            get
            {
                return m_ComProps[(int)ComPNum.GUID_CATIA_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.GUID_CATIA_Num].Val = value;
            }
        }
        public string GUID_EXC
        {
            get
            {
                return m_ComProps[(int)ComPNum.GUID_EXC_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.GUID_EXC_Num].Val = value;
            }
        }
        public string GUID_ACC
        {
            get
            {
                return m_ComProps[(int)ComPNum.GUID_ACC_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.GUID_ACC_Num].Val = value;
            }
        }
        public string GUID_EDPP
        {
            get
            {
                return m_ComProps[(int)ComPNum.GUID_EDPP_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.GUID_EDPP_Num].Val = value;
            }
        }
        public string GUID_GIS
        {
            get
            {
                return m_ComProps[(int)ComPNum.GUID_GIS_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.GUID_GIS_Num].Val = value;
            }
        }

        public string LordelinGUID
        {
            get
            {
                return m_ComProps[(int)ComPNum.OtiGUID_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.OtiGUID_Num].Val = value;
            }
        }
        public string RefEntry
        {
            get
            {
                return m_ComProps[(int)ComPNum.RefEntry_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.RefEntry_Num].Val = value;
            }
        }
        public static string NEW_LINE_SEP
        {
            get { return mk_Sep; }
        }
        /// <summary>
        /// Holds display names, not XML tags. PDERowExchange matches them with ArrayList.IndexOf,
        /// which compares strings exactly and is case-sensitive.
        /// </summary>
        public ArrayList MappedFields
        {
            get { return m_MappedFields; }
            set { m_MappedFields = value; }
        }
        /// <summary>
        /// The setter replaces the whole accumulated list; assigning an empty string clears the
        /// messages that UserField1IsValid, FieldLengthIsOK and the transformer helpers have
        /// appended.
        /// </summary>
        public string MsgList
        {
            get { return m_MsgList; }
            set { m_MsgList = value; }
        }
        public string PdeAction
        {
            get
            {
                return m_ComProps[(int)ComPNum.PdeAction_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.PdeAction_Num].Val = value;
            }
        }
        public string PdeDumpster
        {
            get
            {
                return m_ComProps[(int)ComPNum.PdeDumpster_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.PdeDumpster_Num].Val = value;
            }
        }
        public string PdeNewID
        {
            get
            {
                return m_ComProps[(int)ComPNum.PdeNewID_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.PdeNewID_Num].Val = value;
            }
        }
        public string PdeStatus
        {
            get
            {
                return m_ComProps[(int)ComPNum.PdeStatus_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.PdeStatus_Num].Val = value;
            }
        }
        public string PdeConfig
        {
            get
            {
                return m_ComProps[(int)ComPNum.PdeConfig_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.PdeConfig_Num].Val = value;
            }
        }
        public string LocX
        {
            get
            {
                return m_ComProps[(int)ComPNum.LocX_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.LocX_Num].Val = value;
            }
        }
        public string LocY
        {
            get
            {
                return m_ComProps[(int)ComPNum.LocY_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.LocY_Num].Val = value;
            }
        }
        public string ExtRef
        {
            get
            {
                return m_ComProps[(int)ComPNum.ExtRef_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.ExtRef_Num].Val = value;
            }
        }
        public string FixedLoc
        {
            get
            {
                return m_ComProps[(int)ComPNum.FixedLoc_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.FixedLoc_Num].Val = value;
            }
        }
        public string Hidden
        {
            get
            {
                return m_ComProps[(int)ComPNum.Hidden_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.Hidden_Num].Val = value;
            }
        }
        public string MetafileName
        {
            get
            {
                return m_ComProps[(int)ComPNum.MetafileName_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.MetafileName_Num].Val = value;
            }
        }
        public string Orientation
        {
            get
            {
                return m_ComProps[(int)ComPNum.Orientation_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.Orientation_Num].Val = value;
            }
        }
        public string SymbolSize
        {
            get
            {
                return m_ComProps[(int)ComPNum.SymbolSize_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.SymbolSize_Num].Val = value;
            }
        }
        public string SymbolType
        {
            get
            {
                return m_ComProps[(int)ComPNum.SymbolType_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.SymbolType_Num].Val = value;
            }
        }
        public string LocT
        {
            get
            {
                return m_ComProps[(int)ComPNum.LocT_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.LocT_Num].Val = value;
            }
        }
        public string LocL
        {
            get
            {
                return m_ComProps[(int)ComPNum.LocL_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.LocL_Num].Val = value;
            }
        }
        public string LocB
        {
            get
            {
                return m_ComProps[(int)ComPNum.LocB_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.LocB_Num].Val = value;
            }
        }
        public string LocR
        {
            get
            {
                return m_ComProps[(int)ComPNum.LocR_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.LocR_Num].Val = value;
            }
        }
        public string Color
        {
            get
            {
                return m_ComProps[(int)ComPNum.Color_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.Color_Num].Val = value;
            }
        }
        public string AlteredBy
        {
            get
            {
                return m_ComProps[(int)ComPNum.AlteredBy_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.AlteredBy_Num].Val = value;
            }
        }
        public string AlteredTime
        {
            get
            {
                return m_ComProps[(int)ComPNum.AlteredTime_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.AlteredTime_Num].Val = value;
            }
        }
        public string CheckedBy
        {
            get
            {
                return m_ComProps[(int)ComPNum.CheckedBy_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.CheckedBy_Num].Val = value;
            }
        }
        public string CheckedTime
        {
            get
            {
                return m_ComProps[(int)ComPNum.CheckedTime_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.CheckedTime_Num].Val = value;
            }
        }
        public string CheckerCommentPage
        {
            get
            {
                return m_ComProps[(int)ComPNum.CheckerCommentPage_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.CheckerCommentPage_Num].Val = value;
            }
        }
        public string DataRevs
        {
            get
            {
                return m_ComProps[(int)ComPNum.DataRevs_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.DataRevs_Num].Val = value;
            }
        }
        public string OID
        {
            get
            {
                return m_ComProps[(int)ComPNum.OID_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.OID_Num].Val = value;
            }
        }
        /// <summary>
        /// Unlike most accessors, this setter turns on CauseValidation before assigning Val, so the
        /// flag is already on when the new value arrives. ComPropValidater, attached to every
        /// common slot in InitComProps, limits ID to ComPMaxProp.MaxIDLen. MFRName, ReferenceDWG
        /// and UserField1 to UserField7 follow the same order.
        /// </summary>
        public string ID
        {
            get
            {
                return m_ComProps[(int)ComPNum.ID_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.ID_Num].CauseValidation = true;
                m_ComProps[(int)ComPNum.ID_Num].Val = value;
            }
        }
        public string IID
        {
            get
            {
                return m_ComProps[(int)ComPNum.IID_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.IID_Num].Val = value;
            }
        }
        public string InService
        {
            get
            {
                return m_ComProps[(int)ComPNum.InService_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.InService_Num].Val = value;
            }
        }
        public string Issue
        {
            get
            {
                return m_ComProps[(int)ComPNum.Issue_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.Issue_Num].Val = value;
            }
        }
        public string Revision
        {
            get
            {
                return m_ComProps[(int)ComPNum.Revision_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.Revision_Num].Val = value;
            }
        }
        public string MFRName
        {
            get
            {
                return m_ComProps[(int)ComPNum.MFRName_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.MFRName_Num].CauseValidation = true;
                m_ComProps[(int)ComPNum.MFRName_Num].Val = value;
            }
        }
        /// <summary>
        /// This setter leaves CauseValidation as it is. Its flag comes only from ValidateProps,
        /// even though ComPropValidater has a MaxRefDwgLen rule for this tag.
        /// </summary>
        public string OneLineDWG
        {
            get
            {
                return m_ComProps[(int)ComPNum.OneLineDWG_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.OneLineDWG_Num].Val = value;
            }
        }
        public string PurchasingDate
        {
            get
            {
                return m_ComProps[(int)ComPNum.PurchasingDate_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.PurchasingDate_Num].Val = value;
            }
        }
        public string ReferenceDWG
        {
            get
            {
                return m_ComProps[(int)ComPNum.ReferenceDWG_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.ReferenceDWG_Num].CauseValidation = true;
                m_ComProps[(int)ComPNum.ReferenceDWG_Num].Val = value;
            }
        }
        public string UserField1
        {
            get
            {
                return m_ComProps[(int)ComPNum.UserField1_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.UserField1_Num].CauseValidation = true;
                m_ComProps[(int)ComPNum.UserField1_Num].Val = value;
            }
        }
        /// <summary>
        /// Returns true for anything m_GU.IsNumber accepts. Otherwise it appends the
        /// MSG_InvalidUserField1 text, formatted with val, to m_MsgList, adding mk_Sep first only
        /// when the list already holds text, and returns false. ComPropValidater calls it for
        /// UserField1.
        /// </summary>
        public bool UserField1IsValid(string val)
        {
            if(m_GU.IsNumber(val))
            {
                return true;
            }
            m_MsgList += (m_MsgList.Length>0 ? mk_Sep : "")
                    + NortaNo.GetRes(m_ComRM, "MSG_InvalidUserField1", val);
            return false;
        }

        public string UserField2
        {
            get
            {
                return m_ComProps[(int)ComPNum.UserField2_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.UserField2_Num].CauseValidation = true;
                m_ComProps[(int)ComPNum.UserField2_Num].Val = value;
            }
        }
        /// <summary>
        /// Returns the trimmed value, cut to its first MaxLen characters when longer. Example: "
        /// ABCDEFG " with MaxLen 5 gives "ABCDE", and MSG_InvalidUserField is appended with the
        /// single argument "FieldName,5, ABCDEFG " (untrimmed val). MaxLen must not be negative,
        /// because Substring would then throw; ComPropValidater only calls it when MaxLen is not
        /// -1.
        /// </summary>
        public string FieldLengthIsOK(string val, int MaxLen, string FieldName)
        {
            if(val.Trim().Length > MaxLen)
            {
                m_MsgList += (m_MsgList.Length > 0 ? mk_Sep : "")
                    + NortaNo.GetRes(m_ComRM, "MSG_InvalidUserField",
                        FieldName + "," + Convert.ToString(MaxLen) + "," + val);
                return val.Trim().Substring(0, MaxLen);
            }
            return val.Trim();
        }
        public string UserField3
        {
            get
            {
                return m_ComProps[(int)ComPNum.UserField3_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.UserField3_Num].CauseValidation = true;
                m_ComProps[(int)ComPNum.UserField3_Num].Val = value;
            }
        }
        public string UserField4
        {
            get
            {
                return m_ComProps[(int)ComPNum.UserField4_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.UserField4_Num].CauseValidation = true;
                m_ComProps[(int)ComPNum.UserField4_Num].Val = value;
            }
        }
        public string UserField5
        {
            get
            {
                return m_ComProps[(int)ComPNum.UserField5_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.UserField5_Num].CauseValidation = true;
                m_ComProps[(int)ComPNum.UserField5_Num].Val = value;
            }
        }
        public string UserField6
        {
            get
            {
                return m_ComProps[(int)ComPNum.UserField6_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.UserField6_Num].CauseValidation = true;
                m_ComProps[(int)ComPNum.UserField6_Num].Val = value;
            }
        }
        public string UserField7
        {
            get
            {
                return m_ComProps[(int)ComPNum.UserField7_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.UserField7_Num].CauseValidation = true;
                m_ComProps[(int)ComPNum.UserField7_Num].Val = value;
            }
        }
        public string CommentText
        {
            get
            {
                return m_ComProps[(int)ComPNum.CommentText_Num].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.CommentText_Num].Val = value;
            }
        }
        /// <summary>
        /// Distribution accessors subtract m_distPropNum from the enum value. InitComProps in
        /// distribution mode puts ComPNum value k+50 in slot k for every k of 1 or more, so
        /// subtracting 50 finds that slot: an enum value of 57 reads slot 7. m_distPropNum is 50 in
        /// both modes, so without distribution the accessor reads the slot 50 below the enum value.
        /// </summary>
        public string SubType
        {
            get
            {
                return m_ComProps[(int)ComPNum.SubType - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.SubType - m_distPropNum].Val = value;
            }
        }
        public string Layer
        {
            get
            {
                return m_ComProps[(int)ComPNum.Layer - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.Layer - m_distPropNum].Val = value;
            }
        }
        /// <summary>
        /// Uses ComPNum.InService with the 50 shift. That enum member is separate from
        /// InService_Num, which the InService accessor uses without a shift.
        /// </summary>
        public string In_OutOfService
        {
            get
            {
                return m_ComProps[(int)ComPNum.InService - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.InService - m_distPropNum].Val = value;
            }
        }
        public string FeederID
        {
            get
            {
                return m_ComProps[(int)ComPNum.FeederID - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.FeederID - m_distPropNum].Val = value;
            }
        }
        public string CktLevel
        {
            get
            {
                return m_ComProps[(int)ComPNum.CktLevel - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.CktLevel - m_distPropNum].Val = value;
            }
        }
        public string ObjectID
        {
            get
            {
                return m_ComProps[(int)ComPNum.ObjectID - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.ObjectID - m_distPropNum].Val = value;
            }
        }
        public string CreatedBy
        {
            get
            {
                return m_ComProps[(int)ComPNum.CreatedBy - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.CreatedBy - m_distPropNum].Val = value;
            }
        }
        public string ModifiedBy
        {
            get
            {
                return m_ComProps[(int)ComPNum.ModifiedBy - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.ModifiedBy - m_distPropNum].Val = value;
            }
        }
        public string DateCreated
        {
            get
            {
                return m_ComProps[(int)ComPNum.DateCreated - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.DateCreated - m_distPropNum].Val = value;
            }
        }
        public string DateModified
        {
            get
            {
                return m_ComProps[(int)ComPNum.DateModified - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.DateModified - m_distPropNum].Val = value;
            }
        }
        public string RatedKV
        {
            get
            {
                return m_ComProps[(int)ComPNum.RatedKV - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.RatedKV - m_distPropNum].Val = value;
            }
        }
        public string Ownership
        {
            get
            {
                return m_ComProps[(int)ComPNum.Ownership - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.Ownership - m_distPropNum].Val = value;
            }
        }
        public string Comments
        {
            get
            {
                return m_ComProps[(int)ComPNum.Comments - m_distPropNum].Val;
            }
            set
            {
                m_ComProps[(int)ComPNum.Comments - m_distPropNum].Val = value;
            }
        }
        // end common properties
        #endregion

        public void SetPropVal(int PNum, string val)
        {
            // Example: PNum 12 writes m_Props[12], and PNum 5003 writes m_ComProps[3]. A negative
            // PNum falls into the m_Props branch and throws IndexOutOfRangeException.
            if (PNum < m_PropOffset)
            {
                m_Props[PNum].Val = val;
            }
            else
            {
                m_ComProps[PNum-m_PropOffset].Val = val;
            }
        }
        /// <summary>
        /// Convert.ToString(double) formats with the current culture, so under a culture that uses
        /// a comma for decimals 1.5 is stored as "1,5".
        /// </summary>
        public void SetPropVal(int PNum, double val)
        {
            SetPropVal(PNum, Convert.ToString(val));
        }
        
        /// <summary>
        /// Mirror of SetPropVal: the same 5000 split chooses the array, and the same range rules
        /// apply to both halves.
        /// </summary>
        public string GetPropVal(int PNum)
        {
            if (PNum < m_PropOffset)
            {
                return m_Props[PNum].Val;
            }
            else
            {
                return m_ComProps[PNum - m_PropOffset].Val;
            }
        }
        /// <summary>
        /// Com must not be null, since Trim is called on it before any check.
        /// </summary>
        public void AddComment(string Com)
        {
            // Blank or whitespace-only text is ignored. New text is joined to the existing comment
            // with mk_Sep, so "A" followed by "B" gives "A&#x0A;B".
            if (Com.Trim().Length > 0)
            {
                string oldStr = m_ComProps[(int)ComPNum.CommentText_Num].Val;
                // Reads the existing text from the non-distribution CommentText slot.
                // oldStr.Length requires a non-null Val there; InitComProps sets it to an empty
                // string, so a new object satisfies this.
                oldStr = string.Format("{0}{1}{2}",oldStr,oldStr.Length==0?"":ETCommonProps.mk_Sep,Com);
                m_ComProps[(int)ComPNum.CommentText_Num].Val = oldStr;
            }

        }

        
        #region "Construction/Destruction"
        //*********************\\
        // Construction/Disposal\\
        //*********************\\
        public ETCommonProps(string XmlTag)
        {
            // m_distribution must be set before GeneralInit, which reads it to size m_ComProps.
            // The sequence then allocates, fills the common set, fills the component set, and only
            // then takes the name and tag snapshots, because those read both filled arrays.
            m_distribution = false;        
            GeneralInit();
            InitComProps();
            InitProps(XmlTag);
            CreateNameAndValArrays();
            CreateXmlTagAndArrays();
        }
        public ETCommonProps(string XmlTag, bool distribution)
        {
            // Same sequence as the one-argument constructor, with the distribution flag supplied
            // by the caller instead of false.
            m_distribution = distribution;
            GeneralInit();
            InitComProps();
            InitProps(XmlTag);
            CreateNameAndValArrays();
            CreateXmlTagAndArrays();
        }
        /// <summary>
        /// Builds only the common set. m_Props stays null and m_NumOfProps stays 0, m_distribution
        /// keeps its default of false, and the name and tag arrays stay null until PropIndex or
        /// XMLPropIndex build them.
        /// </summary>
        public ETCommonProps()
        {
            GeneralInit();
            InitComProps();
        }
        // Finalizer
        ~ETCommonProps()
        {
            // Runs with disposing false, which only marks the object disposed; no references are
            // cleared on this path.
            Dispose(false);
        }
        /// <summary>
        /// Clears the property slots and drops every array, so after Dispose the typed accessors
        /// and lookups hit null arrays. ResourceManager.ReleaseAllResources closes the resource
        /// sets each manager has cached.
        /// </summary>
        private void ReleaseAllResources()
        {
            m_Connect = null;

            if (m_RM != null)
            {
                m_RM.ReleaseAllResources();
                m_RM = null;
            }
            if (m_ComRM != null)
            {
                m_ComRM.ReleaseAllResources();
                m_ComRM = null;
            }

            int UpLim;
            if (m_ComProps != null)
            {
                UpLim = m_ComProps.GetUpperBound(0);
                for (int i = 0; i <= UpLim; i++)
                {
                    m_ComProps[i] = null;
                }
                m_ComProps = null;
            }

            if (m_Props != null)
            {
                UpLim = m_Props.GetUpperBound(0);
                for (int i = 0; i < UpLim; i++)
                {
                    m_Props[i] = null;
                }
                m_Props = null;
            }

            if (m_ComPropVals != null)
            {

                m_ComPropVals = null;
            }
            if (m_ComPropNames != null)
            {
                m_ComPropNames = null;
            }
            if (m_PropNames != null)
            {
                m_PropNames = null;
            }
            
        }

        /// <summary>
        /// GC.SuppressFinalize is called because the release work has been done, so the finalizer
        /// no longer needs to run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    ReleaseAllResources();

                }
                
                // Set on both paths, so a later Dispose call, or the finalizer after a Dispose
                // call, does nothing.
                disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Copies each property's Name and its Val at this moment into plain string arrays, common
        /// set first. Values assigned later are not reflected. It needs m_Props to hold at least
        /// m_NumOfProps entries. PropIndex calls it again when the name arrays are null.
        /// </summary>
        public void CreateNameAndValArrays()
        {
            // for UI
            m_ComPropNames = new string[m_NumOfComProps];
            m_PropNames = new string[m_NumOfProps];
            // for database
            m_ComPropVals = new string[m_NumOfComProps];
            m_PropVals = new string[m_NumOfProps];

            for (int i = 0; i < m_NumOfComProps; i++)
            {
                m_ComPropNames[i] = m_ComProps[i].Name;
                m_ComPropVals[i] = m_ComProps[i].Val;
            }
            for (int i = 0; i < m_NumOfProps; i++)
            {
                m_PropNames[i] = m_Props[i].Name;
                m_PropVals[i] = m_Props[i].Val;
            }
        }
        /// <summary>
        /// Builds the XML tag and value arrays in the same common-then-component order as
        /// CreateNameAndValArrays. XMLPropIndex and MapXMLData resolve column names only against
        /// these tags, so they must be current when mapping.
        /// </summary>
        public void CreateXmlTagAndArrays()
        {
            
            m_XMLComPropNames = new string[m_NumOfComProps];
            m_XMLPropNames = new string[m_NumOfProps];
            m_XMLComPropVals = new string[m_NumOfComProps];
            m_XMLPropVals = new string[m_NumOfProps];

            for (int i = 0; i < m_NumOfComProps; i++)
            {
                m_XMLComPropNames[i] = m_ComProps[i].XmlTag;
                m_XMLComPropVals[i] = m_ComProps[i].Val;
            }
            for (int i = 0; i < m_NumOfProps; i++)
            {
                m_XMLPropNames[i] = m_Props[i].XmlTag;
                m_XMLPropVals[i] = m_Props[i].Val;
            }
        }     

        #region "Basic Initialization,MyTag,Num of Props,Set property"

        /// <summary>
        /// Sets defaults and allocates m_ComProps with empty slots for InitComProps to fill.
        /// Example: without distribution, the array has ComPNum.NumOfComProps slots; with
        /// distribution, it has that count minus 50.
        /// </summary>
        private void GeneralInit()
        {
            m_ComRM = new ResourceManager("TormeLia.ETCommonProps",
                    typeof(ETCommonProps).Assembly);
            m_GU = new NortaNo();
            m_Connect = null;
            m_MsgList = "";
            m_NumOfComProps = (int)ComPNum.NumOfComProps;
            m_distPropNum = 50;
            if (m_distribution)
            {
                // In distribution mode the common set is 50 entries shorter than
                // ComPNum.NumOfComProps. InitComProps then maps each remaining slot onto a shifted
                // enum position.
                m_NumOfComProps -= m_distPropNum; 
            }
            // Component PNum enums must stay below this value, because SetPropVal, GetPropVal and
            // GetProperty send any number at or above it to the common set.
            m_PropOffset = 5000;
            m_ComProps = new RalreVik[m_NumOfComProps];
            m_ANSI_IEC_ClassFilePath = "";
            m_MappedFields = null;
            m_ValidateProps = false;

        }
        /// <summary>
        /// Gives every common slot a new RalreVik with a tag, an empty Val, a display name and the
        /// ComPropValidater hook. Without distribution, slot k takes the name of ComPNum value k
        /// minus "_Num". With distribution, slot 0 takes enum value 33 and slot k (1 or more) takes
        /// enum value k+50, keeping the full name.
        /// </summary>
        private void InitComProps()
        {
            string ResName;
            int ResNum;
            // set XmlTag and initialize value to blank
            int j = 33;
            int i = 50;

            for (int k = 0; k < m_NumOfComProps; k++)
            {
                
                m_ComProps[k] = new RalreVik();
                if (!m_distribution)
                {   
                    // Convert.ToString on an enum returns the member's name; a value with no
                    // member returns its digits, which would then become the tag.
                    m_ComProps[k].XmlTag = Convert.ToString((ComPNum)k).Replace("_Num", "");
                    if (k == (int)ComPNum.Orientation_Num)
                    {
                        // The Orientation slot's tag is set explicitly, replacing the name derived
                        // from the enum.
                        m_ComProps[k].XmlTag = "Orientation";
                    }
                 }
                else
                {
                    if(k==0)
                    {
                        m_ComProps[k].XmlTag = Convert.ToString((ComPNum)j);
                    }
                    else
                    {
                        m_ComProps[k].XmlTag = Convert.ToString((ComPNum)(k+i));
                        
                    }
                }
                m_ComProps[k].Val = "";
                // The resource number follows the same numbering as the tag, so name and tag
                // describe the same enum member. Example: in distribution mode k=4 uses ComPNum
                // value 54 and key NAME_54; without distribution, k=4 uses NAME_4.
                if (m_distribution && k == 0)
                {
                    ResNum = j;
                }
                else if (m_distribution)
                {
                    ResNum = k + i;
                }
                else
                {
                    ResNum = k;
                }
                ResName = string.Format("NAME_{0}", ResNum);
                m_ComProps[k].Name = m_GU.ResVal(m_ComRM, ResName);
                // Every common slot shares one handler; ComPropValidater tells them apart by
                // comparing the sender's XmlTag.
                m_ComProps[k].Validate += new System.EventHandler(ComPropValidater);
            }
        }
        
        /// <summary>
        /// Returns the component name stored by InitProps; it stays null after the parameterless
        /// constructor.
        /// </summary>
        public string MyXMLTag()
        {
            return m_MyXmlTag;
        }

        protected void InitProps(string CompName)
        {
            // The resource base name is built from the component name. For example, "Bus" becomes
            // "TormeLia.ETBus", which must exist in this assembly for NAME_i lookups to find
            // text.
            m_RM = new ResourceManager(string.Format("TormeLia.ET{0}", CompName),
                    typeof(ETCommonProps).Assembly);
            // An unknown component name gives 0 here, leaving an empty m_Props and making the
            // string builders raise ER_NumOfPropsNotSet.
            m_NumOfProps = GetNumOfProps(CompName);
            // set XmlTag and initialize value to blank
            m_Props = new RalreVik[m_NumOfProps];
            m_MyXmlTag = CompName;

            for (int i = 0; i < m_NumOfProps; i++)
            {
                m_Props[i] = new RalreVik();
                // The tag comes from the component's enum by position, and the display name comes
                // from key NAME_i in the component resources, so both are tied to index i.
                m_Props[i].XmlTag = GetPropTag(CompName, i);
                string ResName = string.Format("NAME_{0}", i);
                m_Props[i].Name = m_GU.ResVal(m_RM, ResName);
                m_Props[i].Val = "";
            }
        }
        /// <summary>
        /// Same work as the one-argument overload, plus it stores the distribution flag. m_ComProps
        /// was already sized and tagged by GeneralInit and InitComProps, so the new flag changes
        /// only later reads such as MapData's separator.
        /// </summary>
        protected void InitProps(string CompName, bool distribution)
        {
            m_distribution = distribution;
            
            m_RM = new ResourceManager(string.Format("TormeLia.ET{0}", CompName),
                    typeof(ETCommonProps).Assembly);
            m_NumOfProps = GetNumOfProps(CompName);
            // set XmlTag and initialize value to blank
            m_Props = new RalreVik[m_NumOfProps];
            m_MyXmlTag = CompName;

            for (int i = 0; i < m_NumOfProps; i++)
            {
                m_Props[i] = new RalreVik();
                m_Props[i].XmlTag = GetPropTag(CompName, i);
                string ResName = string.Format("NAME_{0}", i);
                m_Props[i].Name = m_GU.ResVal(m_RM, ResName);
                m_Props[i].Val = "";
            }
        }

        /// <summary>
        /// Compares CompName with the tag m_GU.DevXMLTag gives for each E_Num member in turn. The
        /// first match picks the enum type, and the name of its value at index, minus "_Num",
        /// becomes the tag. An index with no member gives its digits. NONE, " " and unmatched names
        /// give an empty tag.
        /// </summary>
        private string GetPropTag(string CompName, int index)
        {
            string PropTag;
            if (CompName == m_GU.DevXMLTag(E_Num.norritixAMMETER))
            {
                PropTag = Convert.ToString((AmmeterPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixBATTERY))
            {
                PropTag = Convert.ToString((BatteryPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixBUS))
            {
                PropTag = Convert.ToString((BusPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCABLE))
            {
                PropTag = Convert.ToString((CablePNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCAPACITOR))
            {
                PropTag = Convert.ToString((CapacitorPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCHARGER))
            {
                PropTag = Convert.ToString((ChargerPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCONTACTOR))
            {
                PropTag = Convert.ToString((ContactorPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCXFORM))
            {
                PropTag = Convert.ToString((CXFormPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCXMOTOR))
            {
                PropTag = Convert.ToString((CXMotorPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCXNETWORK))
            {
                PropTag = Convert.ToString((CXNetworkPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDCBUS))
            {
                PropTag = Convert.ToString((DCBusPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDCCB))
            {
                PropTag = Convert.ToString((DCCBPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDCCONVERTER))
            {
                PropTag = Convert.ToString((DCConverterPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDCDOUBLESWITCH))
            {
                PropTag = Convert.ToString((DCDoubleSwitchPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDCFUSE))
            {
                PropTag = Convert.ToString((DCFusePNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDCIMPEDANCE))
            {
                PropTag = Convert.ToString((DCImpedancePNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDCLUMPLOAD))
            {
                PropTag = Convert.ToString((DCLumpLoadPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDCMACHINE))
            {
                PropTag = Convert.ToString((DCMachinePNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDCSINGLESWITCH))
            {
                PropTag = Convert.ToString((DCSingleSwitchPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDCSTLOAD))
            {
                PropTag = Convert.ToString((DCStLoadPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDOUBLESWITCH))
            {
                PropTag = Convert.ToString((DoubleSwitchPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixEHS))
            {
                PropTag = Convert.ToString((EHSPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixELEMENTARYDIAGRAM))
            {
                PropTag = Convert.ToString((ElementaryDiagramPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixFRELAY))
            {
                PropTag = Convert.ToString((FRelayPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixFUSE))
            {
                PropTag = Convert.ToString((FusePNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixHARMFILTER))
            {
                PropTag = Convert.ToString((HarmFilterPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixHVCB))
            {
                PropTag = Convert.ToString((HVCBPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixRECLOSER))
            {
                PropTag = Convert.ToString((RECLOSERPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixIMPEDANCE))
            {
                PropTag = Convert.ToString((ImpedancePNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixINDMOTOR))
            {
                PropTag = Convert.ToString((IndMotorPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixINVERTER))
            {
                PropTag = Convert.ToString((InverterPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixLUMPEDLOAD))
            {
                PropTag = Convert.ToString((LumpedLoadPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixLVCB))
            {
                PropTag = Convert.ToString((LVCBPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixMOV))
            {
                PropTag = Convert.ToString((MOVPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixMTRRELAY))
            {
                PropTag = Convert.ToString((MtrRelayPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixMULTIMETER))
            {
                PropTag = Convert.ToString((MultiMeterPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixMVSSTRELAY))
            {
                PropTag = Convert.ToString((MVSStRelayPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixNONE))
            {
                PropTag = string.Empty;
            }
            else if (CompName == " ")
            {
                PropTag = string.Empty;
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixOCCOMBRELAY))
            {
                PropTag = Convert.ToString((OCCombRelayPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixOCRELAY))
            {
                PropTag = Convert.ToString((OCRelayPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixOVERLOADHEATER))
            {
                PropTag = Convert.ToString((OverloadHeaterPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixPANEL))
            {
                PropTag = Convert.ToString((PanelPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixREACTOR))
            {
                PropTag = Convert.ToString((ReactorPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixRELAY32))
            {
                PropTag = Convert.ToString((Relay32PNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixSINGLESWITCH))
            {
                PropTag = Convert.ToString((SingleSwitchPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixSPFEEDER))
            {
                PropTag = Convert.ToString((SPFeederPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixSTLOAD))
            {
                PropTag = Convert.ToString((StLoadPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixSYNGEN))
            {
                PropTag = Convert.ToString((SynGenPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixSYNMOTOR))
            {
                PropTag = Convert.ToString((SynMotorPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixUNIVERSALRELAY))
            {
                PropTag = Convert.ToString((UniversalRelayPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixUPS))
            {
                PropTag = Convert.ToString((UPSPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixUTIL))
            {
                PropTag = Convert.ToString((UtilPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixVFDRIVE))
            {
                PropTag = Convert.ToString((VFDrivePNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixVOLTMETER))
            {
                PropTag = Convert.ToString((VoltmeterPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixVRELAY))
            {
                PropTag = Convert.ToString((VRelayPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixXFORM2W))
            {
                PropTag = Convert.ToString((XFORM2WPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixXFORM3W))
            {
                PropTag = Convert.ToString((XFORM3WPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixXLINE))
            {
                PropTag = Convert.ToString((XLinePNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixSTATICVAR))
            {
                PropTag = Convert.ToString((STATICVARPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCSDWIRE))
            {
                PropTag = Convert.ToString((CSDWirePNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCSDDUTYCONTACT))
            {
                PropTag = Convert.ToString((CSDDutyContactPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCSDDEVICE))
            {
                PropTag = Convert.ToString((CSDDevicePNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCSDNODE))
            {
                PropTag = Convert.ToString((CSDNODEPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCSDSOURCE))
            {
                PropTag = Convert.ToString((CSDSOURCEPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixCSDCONTROLCABLE))
            {
                PropTag = Convert.ToString((CSDCONTROLCABLEPNum)index);
            }
            else if (CompName.ToUpper() == m_GU.DevXMLTag(E_Num.norritixBUSDUCT))
            {
                PropTag = Convert.ToString((BusDuctPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixBUSDUCT))
            {
                PropTag = Convert.ToString((BusDuctPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixPVARRAY))
            {
                PropTag = Convert.ToString((PVArrayPNum)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTBREAKER))
            {
                PropTag = Convert.ToString((DistBreakerProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTCABLE))
            {
                PropTag = Convert.ToString((DistCableProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTCUT))
            {
                PropTag = Convert.ToString((DistCutProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTDISTRIBUTEDLOAD))
            {
                PropTag = Convert.ToString((DistDistributedLoadProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTEDGE))
            {
                PropTag = Convert.ToString((DistEdgeProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTFUSE))
            {
                PropTag = Convert.ToString((DistFuseProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTIMPEDANCE))
            {
                PropTag = Convert.ToString((DistImpedanceProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTJUMPER))
            {
                PropTag = Convert.ToString((DistJumperProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTJUNCTION))
            {
                PropTag = Convert.ToString((DistJunctionProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTLINE))
            {
                PropTag = Convert.ToString((DistLineProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTMETER))
            {
                PropTag = Convert.ToString((DistMeterProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTRELAY))
            {
                PropTag = Convert.ToString((DistRelayProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTRISER))
            {
                PropTag = Convert.ToString((DistRiserProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTSPOTLOAD))
            {
                PropTag = Convert.ToString((DistSpotLoadProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTSWITCH))
            {
                PropTag = Convert.ToString((DistSwitchProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTXFMR))
            {
                PropTag = Convert.ToString((DistXfmrProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTSUBSTATION))
            {
                PropTag = Convert.ToString((DistSubstationProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTSWSTATION))
            {
                PropTag = Convert.ToString((DistSWStationProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTOPENPOINT))
            {
                PropTag = Convert.ToString((DistOpenpointProps)index);
            }
            else if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTSPLICE))
            {
                PropTag = Convert.ToString((DistSpliceProps)index);
            }
            else
            {
                PropTag = string.Empty;
            }
            // Replace removes "_Num" wherever it appears in the enum name, not only at the end.
            return PropTag.Replace("_Num", "");
        }
        private int GetNumOfProps(string CompName)
        {
            // The property count is the value of each enum's NumOfProps member. This holds only if the
            // members run from 0 up to that member without gaps. An unknown name returns 0.
            if (CompName == m_GU.DevXMLTag(E_Num.norritixAMMETER))
            {
                return (int)AmmeterPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixBATTERY))
            {
                return (int)BatteryPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixBUS))
            {
                return (int)BusPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCABLE))
            {
                return (int)CablePNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCAPACITOR))
            {
                return (int)CapacitorPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCHARGER))
            {
                return (int)ChargerPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCONTACTOR))
            {
                return (int)ContactorPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCXFORM))
            {
                return (int)CXFormPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCXMOTOR))
            {
                return (int)CXMotorPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCXNETWORK))
            {
                return (int)CXNetworkPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDCBUS))
            {
                return (int)DCBusPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDCCB))
            {
                return (int)DCCBPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDCCONVERTER))
            {
                return (int)DCConverterPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDCDOUBLESWITCH))
            {
                return (int)DCDoubleSwitchPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDCFUSE))
            {
                return (int)DCFusePNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDCIMPEDANCE))
            {
                return (int)DCImpedancePNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDCLUMPLOAD))
            {
                return (int)DCLumpLoadPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDCMACHINE))
            {
                return (int)DCMachinePNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDCSINGLESWITCH))
            {
                return (int)DCSingleSwitchPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDCSTLOAD))
            {
                return (int)DCStLoadPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDOUBLESWITCH))
            {
                return (int)DoubleSwitchPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixEHS))
            {
                return (int)EHSPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixELEMENTARYDIAGRAM))
            {
                return (int)ElementaryDiagramPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixFRELAY))
            {
                return (int)FRelayPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixFUSE))
            {
                return (int)FusePNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixHARMFILTER))
            {
                return (int)HarmFilterPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixHVCB))
            {
                return (int)HVCBPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixRECLOSER))
            {
                return (int)RECLOSERPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixIMPEDANCE))
            {
                return (int)ImpedancePNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixINDMOTOR))
            {
                return (int)IndMotorPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixINVERTER))
            {
                return (int)InverterPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixLUMPEDLOAD))
            {
                return (int)LumpedLoadPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixLVCB))
            {
                return (int)LVCBPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixMOV))
            {
                return (int)MOVPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixMTRRELAY))
            {
                return (int)MtrRelayPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixMULTIMETER))
            {
                return (int)MultiMeterPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixMVSSTRELAY))
            {
                return (int)MVSStRelayPNum.NumOfProps;
            }
            // NONE and an empty name both give 0 properties, so such a component has only common
            // properties.
            if (CompName == m_GU.DevXMLTag(E_Num.norritixNONE))
            {
                return 0;
            }
            if (CompName == "")
            {
                return 0;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixOCCOMBRELAY))
            {
                return (int)OCCombRelayPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixOCRELAY))
            {
                return (int)OCRelayPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixOVERLOADHEATER))
            {
                return (int)OverloadHeaterPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixPANEL))
            {
                return (int)PanelPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixREACTOR))
            {
                return (int)ReactorPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixRELAY32))
            {
                return (int)Relay32PNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixSINGLESWITCH))
            {
                return (int)SingleSwitchPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixSPFEEDER))
            {
                return (int)SPFeederPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixSTLOAD))
            {
                return (int)StLoadPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixSYNGEN))
            {
                return (int)SynGenPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixSYNMOTOR))
            {
                return (int)SynMotorPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixUNIVERSALRELAY))
            {
                return (int)UniversalRelayPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixUPS))
            {
                return (int)UPSPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixUTIL))
            {
                return (int)UtilPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixVFDRIVE))
            {
                return (int)VFDrivePNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixVOLTMETER))
            {
                return (int)VoltmeterPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixVRELAY))
            {
                return (int)VRelayPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixXFORM2W))
            {
                return (int)XFORM2WPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixXFORM3W))
            {
                return (int)XFORM3WPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixXLINE))
            {
                return (int)XLinePNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixSTATICVAR))
            {
                return (int)STATICVARPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCSDWIRE))
            {
                return (int)CSDWirePNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCSDDUTYCONTACT))
            {
                return (int)CSDDutyContactPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCSDDEVICE))
            {
                return (int)CSDDevicePNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCSDNODE))
            {
                return (int)CSDNODEPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCSDSOURCE))
            {
                return (int)CSDSOURCEPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixCSDCONTROLCABLE))
            {
                return (int)CSDCONTROLCABLEPNum.NumOfProps;
            }
            if(CompName == m_GU.DevXMLTag(E_Num.norritixBUSDUCT))
            {
                return (int)BusDuctPNum.NumOfProps;
            }
            // The same upper-case match for BusDuct as in GetPropTag, so both methods accept the
            // same spellings.
            if(CompName.ToUpper() == m_GU.DevXMLTag(E_Num.norritixBUSDUCT))
            {
                return (int)BusDuctPNum.NumOfProps;
            }
            
            if(CompName == m_GU.DevXMLTag(E_Num.norritixPVARRAY))
            {
                return (int)PVArrayPNum.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTBREAKER))
            {
                return (int)DistBreakerProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTCABLE))
            {
                return (int)DistCableProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTCUT))
            {
                return (int)DistCutProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTDISTRIBUTEDLOAD))
            {
                return (int)DistDistributedLoadProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTEDGE))
            {
                return (int)DistEdgeProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTFUSE))
            {
                return (int)DistFuseProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTIMPEDANCE))
            {
                return (int)DistImpedanceProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTJUMPER))
            {
                return (int)DistJumperProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTJUNCTION))
            {
                return (int)DistJunctionProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTLINE))
            {
                return (int)DistLineProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTMETER))
            {
                return (int)DistMeterProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTRELAY))
            {
                return (int)DistRelayProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTRISER))
            {
                return (int)DistRiserProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTSPOTLOAD))
            {
                return (int)DistSpotLoadProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTSWITCH))
            {
                return (int)DistSwitchProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTXFMR))
            {
                return (int)DistXfmrProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTSUBSTATION))
            {
                return (int)DistSubstationProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTSPLICE))
            {
                return (int)DistSpliceProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTOPENPOINT))
            {
                return (int)DistOpenpointProps.NumOfProps;
            }
            if (CompName == m_GU.DevXMLTag(E_Num.norritixDISTSWSTATION))
            {
                return (int)DistSWStationProps.NumOfProps;
            }
            return 0;
        }

        #endregion
        #region "Access and string Functions"
        /// <summary>
        /// The setter changes only the count; m_Props keeps its length. PDERow, FilterText and
        /// CreateNameAndValArrays index m_Props up to this count, so it must not exceed
        /// m_Props.Length.
        /// </summary>
        public  int NumOfProps
        {
            get
            {
               return m_NumOfProps;
            }
            set
            {
                m_NumOfProps = value;
            }
        }
        
        /// <summary>
        /// Produces "&lt;" plus the component tag, then for each component property and then each
        /// common property with a non-null Val, the trimmed m_GU.FormatPropVal result preceded by
        /// one space when non-empty, and finally "/&gt;". Example: tag "Bus" with two non-empty
        /// results "a" and "b" gives "&lt;Bus a b/&gt;".
        /// </summary>
        public string PDERow
        {
            get
            {
                try
                {
                    if (m_NumOfProps == 0)
                    {
                        // The exception text is a resource key: RaiseError looks it up in m_ComRM,
                        // shows it in a message box, and the getter returns an empty string.
                        throw new System.SystemException("ER_NumOfPropsNotSet");
                    }
                    StringBuilder buf = new StringBuilder("<");
                    buf.Append(m_MyXmlTag);
                    string vl;
                    for (int i = 0; i < m_NumOfProps; i++)
                    {
                        if (m_Props[i].Val != null)
                        {
                            vl = m_GU.FormatPropVal(m_Props[i].XmlTag, m_Props[i].Val);
                            buf.Append(vl.Trim().Length == 0 ? "" : " ");
                            buf.Append(vl.Trim());
                           
                        }
                        
                    }
                    for (int i = 0; i < m_NumOfComProps; i++)
                    {
                        if (m_ComProps[i].Val != null)
                        {
                             vl = m_GU.FormatPropVal(m_ComProps[i].XmlTag, m_ComProps[i].Val);
                             buf.Append(vl.Trim().Length == 0 ? "" : " ");
                             buf.Append(vl.Trim());
                            
                        }
                       
                    }
                   
                    buf.Append("/>");
                    
                    return buf.ToString();
                 }
                catch(System.SystemException s)
                {
                    RaiseError(s);
                    return "";
                }
                
                
            }
        }
        /// <summary>
        /// Same layout as PDERow, except properties whose display Name is in MappedFields are
        /// formatted with the extra true argument. Unlike PDERow, values are passed to
        /// FormatPropVal without a null check.
        /// </summary>
        public string PDERowExchange
        {
            get
            {
                try
                {
                    if (m_NumOfProps == 0)
                    {
                        throw new System.SystemException("ER_NumOfPropsNotSet");
                    }
                    if (m_MappedFields == null)
                    {
                        // With no map, the result and the error handling are exactly those of
                        // PDERow.
                        return PDERow;
                    }
                    string vl;
                    string rtnStr = "<" + m_MyXmlTag;
                    int i;
                    for (i = 0; i < m_NumOfProps; i++)
                    {
                        if (m_MappedFields.IndexOf((m_Props[i].Name)) > -1)
                        {
                            vl = m_GU.FormatPropVal(m_Props[i].XmlTag, m_Props[i].Val, true);
                        }
                        else
                        {
                            vl = m_GU.FormatPropVal(m_Props[i].XmlTag, m_Props[i].Val);
                        }
                        rtnStr += (vl.Trim().Length == 0 ? "" : " ") + vl.Trim();

                    }
                    for (i = 0; i < m_NumOfComProps; i++)
                    {
                        if (MappedFields.IndexOf((m_ComProps[i].Name)) > -1)
                        {
                            vl = m_GU.FormatPropVal(m_ComProps[i].XmlTag, m_ComProps[i].Val, true);
                        }
                        else
                        {
                            vl = m_GU.FormatPropVal(m_ComProps[i].XmlTag, m_ComProps[i].Val);
                        }
                        rtnStr += (vl.Trim().Length == 0 ? "" : " ") + vl.Trim();

                    }
                    rtnStr += "/>";
                    return rtnStr;
                }
                catch(System.SystemException s)
                {
                    RaiseError(s);
                    return "";
                }
                
            }
        }
        /// <summary>
        /// Returns a new array with the common tags first and the component tags after them. It
        /// needs CreateXmlTagAndArrays to have run, which the tag-taking constructors do.
        /// </summary>
        public string[]  XmlPropNames
        {
            get
            {
                string[] rtnArr=new string[m_XMLComPropNames.Length +m_XMLPropNames.Length];
                
                Array.Copy(m_XMLComPropNames,0,rtnArr,0,m_XMLComPropNames.Length);
                Array.Copy(m_XMLPropNames,0,rtnArr,m_XMLComPropNames.Length,m_XMLPropNames.Length);
                return rtnArr;
            }
        }
        /// <summary>
        /// Uses the same combined order as XmlPropNames. Example: with 60 common tags, index 62
        /// returns m_XMLPropNames[2], and index 59 returns the last common tag.
        /// </summary>
        public string GetXmlPropName(int index)
        {
            if(index>=m_XMLComPropNames.Length)
            {
                return  m_XMLPropNames[index-m_XMLComPropNames.Length];
            }
            else
            {
                return  m_XMLComPropNames[index];
            }
            
        }
        /// <summary>
        /// Produces an empty-element list such as
        /// "&lt;Bus&gt;&lt;Tag1/&gt;&lt;Tag2/&gt;&lt;/Bus&gt;", component tags before common tags;
        /// values play no part.
        /// </summary>
        public string FilterText
        {
            get
            {
                try
                {
                    if (m_NumOfProps == 0)
                    {
                        throw new System.SystemException("ER_NumOfPropsNotSet");
                    }
                    StringBuilder buf =
                        new StringBuilder(string.Format("<{0}>", m_MyXmlTag));
                    for (int i = 0; i < m_NumOfProps; i++)
                    {
                        buf.AppendFormat("<{0}/>", m_Props[i].XmlTag);

                    }
                    for (int i = 0; i < m_NumOfComProps; i++)
                    {
                        buf.AppendFormat("<{0}/>", m_ComProps[i].XmlTag);

                    }

                    buf.AppendFormat("</{0}>", m_MyXmlTag);
                    return buf.ToString();
                }
                catch (System.SystemException s)
                {
                    RaiseError(s);
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Combined display names, common first, built from the snapshot arrays; those arrays are
        /// null until CreateNameAndValArrays or PropIndex has run.
        /// </summary>
        public string[] PropNames
        {
            get
            {
                string[] rtnArr = new string[m_ComPropNames.Length + m_PropNames.Length];
              
                Array.Copy(m_ComPropNames, 0, rtnArr, 0, m_ComPropNames.Length);
                Array.Copy(m_PropNames, 0, rtnArr, m_ComPropNames.Length, m_PropNames.Length);
                return rtnArr;
            }
        }
        /// <summary>
        /// Same index rule as GetXmlPropName, applied to display names.
        /// </summary>
        public string GetPropName(int index)
        {
            if (index >= m_ComPropNames.Length)
            {
                return m_PropNames[index - m_ComPropNames.Length];
            }
            else
            {
                return m_ComPropNames[index];
            }

        }
        /// <summary>
        /// Searches display names through PropIndex and reports whether the name exists in either
        /// set.
        /// </summary>
        public bool PropExists(string PropName)
        {
            
            bool bval = false;
            int i=PropIndex(PropName,ref bval);
            return i>-1?true:false;
        }
        /// <summary>
        /// Uses IsComProp from PropIndex to choose the array, checks the index against that array's
        /// length, and returns an empty string when the name is unknown.
        /// </summary>
        public string PropXmlTag(string PropName)
        {
            
            bool bval = false;
            int i = PropIndex(PropName, ref bval);
            if(bval)
            {
                if(i>-1 && i<m_ComProps.Length)
                {
                   return  m_ComProps[i].XmlTag;
                }
            }
            else
            {
                if (i > -1 && i < m_Props.Length)
                {
                    return m_Props[i].XmlTag;
                }
            }

            return "";
        }
        /// <summary>
        /// Builds the name arrays on first use. It searches the common set first, so a display name
        /// present in both resolves to the common slot. The returned index is into the array that
        /// IsComProp indicates, not into the combined list. An absent name returns -1 with
        /// IsComProp false.
        /// </summary>
        public int PropIndex(string PropName, ref bool IsComProp)
        {
            if(m_ComPropNames==null || m_PropNames==null)
            {
                CreateNameAndValArrays();
            }
            int index=Array.IndexOf(m_ComPropNames,PropName);
            if(index==-1)
            {
                index = Array.IndexOf(m_PropNames, PropName);
                IsComProp = false;
            }
            else
            {
                 IsComProp = true;
            }
            return index;
        }
        /// <summary>
        /// Like PropIndex, but it matches XML tags from CreateXmlTagAndArrays; the arrays are
        /// rebuilt when the common tag array or the argument is null.
        /// </summary>
        public int XMLPropIndex(string XMLPropName,ref bool IsComProp)
        {
            if (m_XMLComPropNames == null || XMLPropName == null)
            {
                CreateXmlTagAndArrays();
            }
            int index = Array.IndexOf(m_XMLComPropNames, XMLPropName);
            if (index == -1)
            {
                index = Array.IndexOf(m_XMLPropNames, XMLPropName);
                IsComProp = false;
            }
            else
            {
                IsComProp = true;
            }
            return index;
        }
        /// <summary>
        /// Applies column values to properties found by XML tag, in column order. It returns the
        /// first column name with no matching tag, or an empty string when every column matched or
        /// an error was raised.
        /// </summary>
        public string MapXMLData(ArrayList ColNames,ArrayList ColVals)
        {
            int UpLimN = 0;
            int UpLimV = 0;
            int indx;
            bool IsComProp = false;

            try
            {
                if (m_NumOfProps == 0)
                {
                    throw new System.SystemException("ER_NumOfPropsNotSet");
                }
                UpLimN = ColNames.Count;
                UpLimV = ColVals.Count;
                // Extra values beyond the names are ignored, but fewer values than names throw.
                // Example: 3 names and 2 values give "ER_ColValMismatch,C = 3 V = 2", which
                // RaiseError splits at the comma.
                if (UpLimV < UpLimN)
                {
                    throw new System.SystemException("ER_ColValMismatch,C = "
                                + Convert.ToString(UpLimN) + " V = " + Convert.ToString(UpLimV));
                }

                for (int i = 0; i < UpLimN; i++)
                {
                    indx = -1;
                    string pname = Convert.ToString(ColNames[i]);
                    indx = XMLPropIndex(pname, ref IsComProp);

                    int vindx = indx;
                    if (vindx != -1)
                    {
                        if (IsComProp)
                        {
                            // Appends rather than replaces: a common property that already holds
                            // text gets "\n" plus the new value, so a repeated column adds a line.
                            // Component properties are joined with a space instead.
                            m_ComProps[vindx].Val += (m_ComProps[vindx].Val.Length > 0 ? "\n" : "")
                                    + ColVals[i];
                            // An "In Service" column that leaves the value empty (empty existing
                            // text plus an empty or null value) is stored as "1".
                            if(pname=="In Service" && m_ComProps[vindx].Val=="")
                            {
                                m_ComProps[vindx].Val = "1";
                            }
                        }
                        else
                        {
                            
                            m_Props[vindx].Val += (m_Props[vindx].Val.Length > 0 ? " " : "")
                                                        + ColVals[i];
                            // These caps are checked after appending, so the total is cut:
                            // Description to 100 characters, FDR Tag to 25, Equipment Name to 50.
                            // They are matched by column name and apply only to component
                            // properties.
                            switch (pname)
                            {
                                case "Description":
                                        if(m_Props[vindx].Val.Length>100)
                                        {
                                            m_Props[vindx].Val=m_Props[vindx].Val.Substring(0,100);
                                        }
                                    break;
                                case "FDR Tag":
                                        if (m_Props[vindx].Val.Length > 25)
                                        {
                                            m_Props[vindx].Val = m_Props[vindx].Val.Substring(0,25);
                                        }
                                    break;
                                case "Equipment Name":
                                        if (m_Props[vindx].Val.Length > 50)
                                        {
                                            m_Props[vindx].Val = m_Props[vindx].Val.Substring(0,50);
                                        }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Stops at the first unmatched column; values from earlier columns have
                        // already been written.
                        return pname;
                    }
                }
                return "";
                
            }
            catch (System.SystemException s)
            {
                RaiseError(s);
                return "";
            }
        }
        /// <summary>
        /// Same flow as MapXMLData, but columns are matched against display names through
        /// PropIndex.
        /// </summary>
        public string MapData(ArrayList ColNames, ArrayList ColVals)
        {
            int UpLimN = 0;
            int UpLimV = 0;
            int indx;
            bool IsComProp = false;
			
            try
            {
                if (m_NumOfProps == 0)
                {
                    throw new System.SystemException("ER_NumOfPropsNotSet");
                }
                UpLimN = ColNames.Count;
                UpLimV = ColVals.Count;
                if (UpLimV < UpLimN)
                {
                    throw new System.SystemException("ER_ColValMismatch,C = "
                                + Convert.ToString(UpLimN) + " V = " + Convert.ToString(UpLimV));
                }
                for (int i = 0; i < UpLimN; i++)
                {
                    indx = -1;
                    string pname = Convert.ToString(ColNames[i]);
                    indx = PropIndex(pname, ref IsComProp);

                    int vindx = indx;
                    if (vindx != -1)
                    {
                        if (IsComProp)
                        {
                            // In distribution mode, common values are joined with a space;
                            // otherwise with "\n", as in MapXMLData.
                            if (m_distribution)
                            {
                                m_ComProps[vindx].Val += (m_ComProps[vindx].Val.Length > 0 ? " " : "")
                                       + ColVals[i];
                            }
                            else
                            {
                                m_ComProps[vindx].Val += (m_ComProps[vindx].Val.Length > 0 ? "\n" : "")
                                    + ColVals[i];
                            }
                            if (pname == "In Service" && m_ComProps[vindx].Val == "")
                            {
                                m_ComProps[vindx].Val = "1";
                            }
                        }
                        else
                        {

                            m_Props[vindx].Val += (m_Props[vindx].Val.Length > 0 ? " " : "")
                                                        + ColVals[i];
                            switch (pname)
                            {
                                case "Description":
                                    if (m_Props[vindx].Val.Length > 100)
                                    {
                                        m_Props[vindx].Val = m_Props[vindx].Val.Substring(0, 100);
                                    }
                                    break;
                                case "FDR Tag":
                                    if (m_Props[vindx].Val.Length > 25)
                                    {
                                        m_Props[vindx].Val = m_Props[vindx].Val.Substring(0, 25);
                                    }
                                    break;
                                case "Equipment Name":
                                    if (m_Props[vindx].Val.Length > 50)
                                    {
                                        m_Props[vindx].Val = m_Props[vindx].Val.Substring(0, 50);
                                    }
                                    break;
                            }
                        }
                    }
                    else if (i >= UpLimN)
                    {
                        return pname;
                    }

                }
                return "";

            }
            catch (System.SystemException s)
            {
                RaiseError(s);
                return "";
            }
        }
        /// <summary>
        /// Splits the exception message at commas. The first part is a key in m_ComRM; a second
        /// part, when present, is appended in single quotes, and any later parts are dropped. The
        /// caption is the runtime type's full name, and MessageBox.Show blocks until the user
        /// closes the box.
        /// </summary>
        protected void RaiseError(SystemException s)
        {
            string msgtxt=s.Message;
            string[] parts = msgtxt.Split(',');
            string fmtMsg;
            if(parts.GetUpperBound(0)==0)
            {
                fmtMsg = m_GU.ResVal(m_ComRM, parts[0]);
            }
            else
            {
                    // Example: "ER_ColValMismatch,C = 3 V = 2" shows the ER_ColValMismatch text
                    // followed by 'C = 3 V = 2'.
                    fmtMsg = m_GU.ResVal(m_ComRM, parts[0]) + "'" + parts[1] + "'";
            }

            

            MessageBox.Show(fmtMsg, this.GetType().FullName, 
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        //For switch code to find parent id.
        public string getParentBus()
        {
            // Returns the value of the first component property whose tag is "Bus", or an empty
            // string when none has that tag.
            for (int i = 0; i < m_NumOfProps; i++)
            {
                if (m_Props[i].XmlTag == "Bus")
                {
                    return m_Props[i].Val;
                }
            }
            return "";
        }
        #endregion

        #region "Virtual Functions"
        //*********************
        // Virtual Functions
        //*********************
        private void InitXFORMProps()
        {
            m_Props[(int)XFORM2WPNum.XFMRStandard_Num].Val = Convert.ToString(0);
            m_ComProps[(int)ComPNum.Ownership].Val = Convert.ToString(0);
        }
        #endregion

        #region  "ANSI_IEC_Class Props and bus"
        /// <summary>
        /// Setting this only stores the path; GetXFORM2W_MaxkVA checks it through ClassFileIsValid
        /// each time it runs.
        /// </summary>
        public string ANSI_IEC_ClassFilePath
        {
            set
            {
                m_ANSI_IEC_ClassFilePath = value;
            }
            get
            {
                return m_ANSI_IEC_ClassFilePath;
            }
        }

        //**************************************
        // XFORM2W methods for ANSI and IEC classes
        //**************************************

        public double GetXFORM2W_TypicalXOverR()
        {
        //====This is based on the values that are in xform.cpp and are for "OTHER" class=========
            int voltcat;
           
            // AnsiMVA_Num (in kVA) is divided by 1000, so every band below compares thousands of kVA. For
            // example, "75" becomes 0.075 and falls in the <= 0.1 band. With kV 12.47 and kV2
            // 0.48, voltcat is 2 and the result is 2.92.
            double KVA = m_GU.CDouble(m_Props[(int)XFORM2WPNum.AnsiMVA_Num].Val) / 1000;
            // GetHVkV returns the larger of the primary and secondary voltages, so the order of
            // the windings does not matter. voltcat is 1 up to 8.32, 2 up to 12.47 and -1 above
            // that; -1 makes every band up to 0.5 return -1.
            double hvkV = GetHVkV();
            voltcat = (hvkV <= 8.32) ? 1 : (hvkV <= 12.47) ? 2 : -1;
            // KVA is rounded to three decimals before each of these comparisons. Example: 25.4 kVA
            // gives 0.0254, which rounds to 0.025 and falls in the 0.025 band, not the 0.05 band.
            if (Math.Round(KVA, 3) <= (0.005))
            {
                switch (voltcat)
                {
                    case 2:
                        return 0.77;
                    case 1:
                        return 0.88;
                    default:
                        return -1;
                }
            }
            //< 25 kVA	incl.
            if (Math.Round(KVA, 3) <= 0.025)
            {
                switch (voltcat)
                {
                    case 2:
                        return 1;
                    case 1:
                        return 1.13;
                    default:
                        return -1;
                }
            }
            if (Math.Round(KVA, 3) <= .05)
            {
                switch (voltcat)
                {
                    case 2:
                        return 1.54;
                    case 1:
                        return 1.69;
                    default:
                        return -1;
                }
            }
            if (Math.Round(KVA, 3) <= .1)
            {
                switch (voltcat)
                {
                    case 2:
                        return 2.92;
                    case 1:
                        return 1.92;
                    default:
                        return -1;
                }
            }
            if (Math.Round(KVA, 3) <= 0.167)
            {
                switch (voltcat)
                {
                    case 2:
                        return 3.6;
                    case 1:
                        return 3.45;
                    default:
                        return -1;
                }
            }
            if (Math.Round(KVA, 3) <= .5)
            {
                switch (voltcat)
                {
                    case 2:
                        return 5.1;
                    case 1:
                        return 4.7;
                    default:
                        return -1;
                }
            }
            if (Math.Round(KVA, 1) <= .5)
            {
                return -1;
            }
            // Past 0.5 the bands ignore voltage and round KVA to one decimal. Example: 1500 kVA
            // gives 1.5, which passes the 1 band and lands in the 2 band, returning 7.098.
            if (Math.Round(KVA, 1) <= 1)
            {
                return 5.79;
            }
            if (Math.Round(KVA, 1) <= 2)
            {
                return 7.098;
            }
            if (Math.Round(KVA, 1) <= 3)
            {
                return 10.67;
            }
            if (Math.Round(KVA, 1) <= 4)
            {
                return 11.41;
            }
            if (Math.Round(KVA, 1) <= 5)
            {
                return 12.14;
            }
            if (Math.Round(KVA, 1) <= 6)
            {
                return 12.85;
            }
            if (Math.Round(KVA, 1) <= 7)
            {
                return 13.55;
            }
            if (Math.Round(KVA, 1) <= 8)
            {
                return 14.23;
            }
            if (Math.Round(KVA, 1) <= 10)
            {
                return 15.5;
            }
            if (Math.Round(KVA, 1) <= 20)
            {
                return 18.6;
            }
            if (Math.Round(KVA, 1) <= 30)
            {
                return 23.7;
            }
            if (Math.Round(KVA, 1) <= 40)
            {
                return 27.3;
            }
            if (Math.Round(KVA, 1) <= 50)
            {
                return 29.5;
            }
            if (Math.Round(KVA, 1) <= 100)
            {
                return 34.1;
            }
            if (Math.Round(KVA, 1) <= 200)
            {
                return 42.0;
            }
            if (Math.Round(KVA, 1) <= 1000)
            {
                return 50.0;
            }
            // Reached when KVA, rounded to one decimal, exceeds 1000; callers can tell this -2
            // apart from the -1 voltage-category result.
            return -2;  
        }
//========================================
        public double GetXFORM2W_TypicalZ() 
        {
        //====This is based on the values that are in xform.cpp and are for "OTHER" class=========
            int voltcat;
            // Three flags decide the table used above 0.5: a low-side voltage below 2.4 kV takes
            // the first table, otherwise a true GetLVLTC result takes the second, otherwise the
            // last one applies.
            bool IsLV_OR_Delta=false;
            bool IsLVLTC=false;
            bool PowerCo_Ownership=false;
            
            double KVA = m_GU.CDouble(m_Props[(int)XFORM2WPNum.AnsiMVA_Num].Val) / 1000;
            double hvkV = GetHVkV();
            double lvkV = GetLVkV();
            PowerCo_Ownership = GetLVLTC();
            // The upper limit of category 2 here is 13.80, not the 12.47 used by
            // GetXFORM2W_TypicalXOverR, so 13.2 kV counts as category 2 in this method only.
            voltcat = (hvkV <= 8.32) ? 1 : (hvkV <= 13.80) ? 2 : -1;
            if (lvkV < 2.4)
            {
                 IsLV_OR_Delta = true;
            }
            else if (PowerCo_Ownership)
            {
                IsLVLTC = true;
            }
            else
            {
                IsLVLTC = false;
            }
            if (Math.Round(KVA, 3) <= (0.005))
            {
                switch (voltcat)
                {
                    case 2:
                        return 2.8;
                    case 1:
                        return 2.3;
                    default:
                        return -1;
                }
            }
            //< 25 kVA	incl.
            if (Math.Round(KVA, 3) <= 0.025)
            {
                switch (voltcat)
                {
                    case 2:
                        return 2.3;
                    case 1:
                        return 2.3;
                    default:
                        return -1;
                }
            }
            if (Math.Round(KVA, 3) <= .05)
            {
                switch (voltcat)
                {
                    case 2:
                        return 2.4;
                    case 1:
                        return 2.6;
                    default:
                        return -1;
                }
            }
            if (Math.Round(KVA, 3) <= .1)
            {
                switch (voltcat)
                {
                    case 2:
                        return 3.7;
                    case 1:
                        return 2.6;
                    default:
                        return -1;
                }
            }
            if (Math.Round(KVA, 3) <= 0.167)
            {
                switch (voltcat)
                {
                    case 2:
                        return 3.7;
                    case 1:
                        return 4.0;
                    default:
                        return -1;
                }
            }
            if (Math.Round(KVA, 3) <= .5)
            {
                switch (voltcat)
                {
                    case 2:
                        return 5.2;
                    case 1:
                        return 4.8;
                    default:
                        return -1;
                }
            }
            // Example: 2000 kVA gives 2.0, above every small band; primary 13.8 and secondary 0.48
            // give a low side of 0.48, below 2.4, and a high side of 13.8, so the result is 5.75.
            if (IsLV_OR_Delta)
            {
                if (hvkV <= 13.8)
                {
                    return 5.75;
                }
                if (hvkV <= 23)
                {
                    return 6.75;
                }
                if (hvkV <= 34.5)
                {
                    return 7.25;
                }
                if (hvkV <= 46)
                {
                    return 7.75;
                }
                return -1;
            }
            // Example: primary 13.2 and secondary 69 with GetLVLTC true give a high side of 69, so
            // the result is 8; with the flag false, the last table would give 8.5.
            if (IsLVLTC)
            {
                if (hvkV <= 13.8)
                {
                    return 5.5;
                }
                if (hvkV <= 23)
                {
                    return 6.5;
                }
                if (hvkV <= 34.5)
                {
                    return 7;
                }
                if (hvkV <= 46)
                {
                    return 7.5;
                }
                if (hvkV <= 69)
                {
                    return 8;
                }
                if (hvkV <= 115)
                {
                    return 8.5;
                }
                if (hvkV <= 138)
                {
                    return 9;
                }
                if (hvkV <= 161)
                {
                    return 9.5;
                }
                if (hvkV <= 230)
                {
                    return 10;
                }
                return -1;
            }
            // With no low-voltage and no load-tap flag, a high side of 13.8 kV or less returns -1,
            // and anything above 230 also returns -1.
            if (hvkV <= 13.8)
            {
                return -1;
            }
            if (hvkV <= 23)
            {
                return 7;
            }
            if (hvkV <= 34.5)
            {
                return 7.5;
            }
            if (hvkV <= 46)
            {
                return 8;
            }
            if (hvkV <= 69)
            {
                return 8.5;
            }
            if (hvkV <= 115)
            {
                return 9;
            }
            if (hvkV <= 138)
            {
                return 9.5;
            }
            if (hvkV <= 161)
            {
                return 10;
            }
            if (hvkV <= 230)
            {
                return 10.5;
            }
            return -1;
        }

        /// <summary>
        /// Returns the larger of the two winding voltages read through m_GU.CDouble; when they are
        /// equal, either one is returned.
        /// </summary>
        private double GetHVkV()
        {
            double kVa = m_GU.CDouble(m_Props[(int)XFORM2WPNum.PrimkV_Num].Val);
            double kVb = m_GU.CDouble(m_Props[(int)XFORM2WPNum.SeckV_Num].Val);

            return (kVa < kVb) ? kVb : kVa;
            
        }
        /// <summary>
        /// Counterpart of GetHVkV: returns the smaller voltage, which GetXFORM2W_TypicalZ compares
        /// with 2.4.
        /// </summary>
        private double GetLVkV()
        {
            double kVa = m_GU.CDouble(m_Props[(int)XFORM2WPNum.PrimkV_Num].Val);
            double kVb = m_GU.CDouble(m_Props[(int)XFORM2WPNum.SeckV_Num].Val);

            return (kVa < kVb) ? kVa : kVb;
        }

        /// <summary>
        /// Picks the low-voltage side: the primary when its voltage is below the secondary's,
        /// otherwise the secondary, including when they are equal. It returns true only when that
        /// side's check-box value equals Winding.LV.
        /// </summary>
        private bool GetLVLTC()
        {
            double kVa = m_GU.CDouble(m_Props[(int)XFORM2WPNum.PrimkV_Num].Val);
            double kVb = m_GU.CDouble(m_Props[(int)XFORM2WPNum.SeckV_Num].Val);
            bool rtn = (kVa < kVb) ? true : false;
            int tci=m_GU.CInt(m_Props[(int)XFORM2WPNum.PrimCheckBox_Num].Val);
            int nmi = m_GU.CInt(m_Props[(int)XFORM2WPNum.SecCheckBox_Num].Val);
            if (rtn)
            {
                if (tci != (int)Winding.LV)
                {
                    return false;
                }
            }
            else//we have to use nmside
            {
                if (nmi != (int)Winding.LV)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the rated kVA for standard units (XFMRStandard 1). Otherwise it returns -1 when
        /// the class file is unusable, -2 when class or temperatures are missing, and -3 when no
        /// row matches, each with a message in m_MsgList; a match gives the rise factor times a
        /// size-based factor times kVA. Unlike the typical-value helpers, kVA is not divided by
        /// 1000 here.
        /// </summary>
        public double GetXFORM2W_MaxkVA()
        {
            //only use classes for standard instances
            double rtn;
            double Ztypical, Ztypical_Class,  kVA_i;
            double kVA = m_GU.CDouble(m_Props[(int)XFORM2WPNum.AnsiMVA_Num].Val);
            int iStdXform = m_GU.CInt(m_Props[(int)XFORM2WPNum.XFMRStandard_Num].Val);
            if (iStdXform == 1)
            {
                return kVA;
            }
            
            if (!ClassFileIsValid() )
            {
                return -1;
            }
            string cl = m_Props[(int)XFORM2WPNum.ClassName_Num].Val.Trim().ToUpper();
            string temp1 = m_Props[(int)XFORM2WPNum.Temp1_Num].Val.Trim();
            string temp2 = m_Props[(int)XFORM2WPNum.Temp2_Num].Val.Trim();
            int iPowerCo = m_GU.CInt(m_ComProps[(int)ComPNum.Ownership].Val);
            // Class, Temp1 and Temp2 are trimmed and the class is upper-cased before the check, so
            // whitespace-only input counts as missing and the lookup below is on the upper-case
            // class.
            if (cl.Length == 0 || temp1.Length == 0 || temp2.Length == 0)
            {
                m_MsgList += NortaNo.GetRes(m_RM, "MSG_MissingInput",
                                "ClassName = " + cl + " Temp1 = " + temp1 + " Temp2 = " + temp2);
                return -2;
            }
            //fixed for xl compatibilty
            const string classfieldName = "ClassName";
            const string temp1FIeldName = "Temp1";
            const string temp2FieldName = "Temp2";
            const string riseFieldName = "C_Rise_MF";
            const string ty_aFieldname = "Type_MFa";
            const string ty_bFieldname = "Type_MFb";
            const string ty_cFieldname = "Type_MFc";

            
            //end of change for xl

            string ConnectString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
            "Data Source=" + m_ANSI_IEC_ClassFilePath;

            System.Data.OleDb.OleDbConnection MyConnection =
                new System.Data.OleDb.OleDbConnection(ConnectString);


            // Opens an OLE DB connection to the class file and loads the whole ANSI_IEC_ClassInfo
            // table into memory through TableDirect, then closes the connection. The filtering
            // happens in memory with DataTable.Select. The table is read even when the OTHER/65/55
            // case below returns the rated kVA.
            MyConnection.Open();


            System.Data.OleDb.OleDbCommand MyObject = new System.Data.OleDb.OleDbCommand();
            MyObject.Connection = MyConnection;
            MyObject.CommandType = System.Data.CommandType.TableDirect;
            string TableName = "ANSI_IEC_ClassInfo";
            MyObject.CommandText = TableName;

            System.Data.OleDb.OleDbDataAdapter myAdapter =
                new System.Data.OleDb.OleDbDataAdapter(MyObject);

            System.Data.DataTable dt = new System.Data.DataTable(TableName);
            myAdapter.Fill(dt);


            MyConnection.Close();


            myAdapter.Dispose();
            myAdapter = null;
            MyObject.Dispose();
            MyObject = null;
            MyConnection = null;

            //If it is "other" and there are no windings then it can take any kVA
            if (cl.CompareTo("OTHER") == 0 &&
                temp1.CompareTo("65") == 0 &&
                temp2.CompareTo("55") == 0)
            {
                // Class OTHER with temperatures 65 and 55 returns the rated kVA without looking
                // for a row.
                return kVA;
            }


            //fixed for xl compatibilty
            string Conditions = classfieldName + " = '" + cl.Replace("'", "''") + "' AND " +
            temp1FIeldName + " = '" + temp1.Replace("'", "''") + "' AND " +
            temp2FieldName + " = '" + temp2.Replace("'", "''") + "'";
            //end of change


            
            System.Data.DataRow[] rows = dt.Select(Conditions);
            // Quotes in the inputs were doubled when the filter was built, so a name containing an
            // apostrophe still forms a valid Select expression.
            if (rows.Length <= 0)
            {
                m_MsgList += NortaNo.GetRes(m_RM, "MSG_NoRowsFound", Conditions) + mk_Sep;
                return -3;
            }
            else
                if (rows.Length > 1)
                {
                    // With several matches, a message is recorded and the first row is used.
                    m_MsgList += NortaNo.GetRes(m_RM, "MSG_MultipleMatches", Conditions) + mk_Sep;
                }

            //fixed for xl compatibilty
            if (iPowerCo == 1)
            {
                // The size factor column depends on kVA and ownership. With ownership 1, up to
                // 2499 uses Type_MFa, up to 9999 uses Type_MFb and larger uses Type_MFc; otherwise
                // the middle limit is 11999. Example: 10000 kVA picks Type_MFc with ownership 1
                // and Type_MFb without it.
                kVA_i = m_GU.doubleReader((kVA <= 2499) ? rows[0][ty_aFieldname] :
                            (kVA <= 9999) ? rows[0][ty_bFieldname] : rows[0][ty_cFieldname]);
            }
            else
            {
                kVA_i = m_GU.doubleReader((kVA <= 2499) ? rows[0][ty_aFieldname] :
                            (kVA <= 11999) ? rows[0][ty_bFieldname] : rows[0][ty_cFieldname]);
            }

            Ztypical = m_GU.doubleReader(rows[0][riseFieldName]); ;
            Ztypical_Class = Ztypical * kVA_i;
            // Example: 5000 kVA with a C_Rise_MF of 1.0 and a chosen factor of 1.25 gives 1.0 ×
            // 1.25 × 5000 = 6250.
            rtn = Ztypical_Class * kVA;
            dt.Dispose();
            dt = null;
            return rtn;
        }

        /// <summary>
        /// Appends one message, followed by mk_Sep, for an empty path or a missing file. The
        /// existence check trims the path, so surrounding spaces do not cause a false miss.
        /// </summary>
        private bool ClassFileIsValid()
        {
            if (m_ANSI_IEC_ClassFilePath.Trim().Length == 0)
            {
                m_MsgList += m_GU.ResVal(m_RM, "MSG_ANSI_IEC_ClassFilePathNotSet") + mk_Sep;
                return false;
            }
            if (!System.IO.File.Exists(m_ANSI_IEC_ClassFilePath.Trim()))
            {
                m_MsgList += NortaNo.GetRes(m_RM, "MSG_ANSI_IEC_ClassFileDoesNotExist",
                                m_ANSI_IEC_ClassFilePath) + mk_Sep;
                return false;
            }
            return true;
        }
        #endregion
        #region "Data Exchange Support Functions"
        /// <summary>
        /// Returns the RalreVik object itself, using the same 5000 split as GetPropVal, so the
        /// caller's changes to it show up in this object's values.
        /// </summary>
        public RalreVik GetProperty(int PNum)
        {
            if (PNum < m_PropOffset)
            {
                return m_Props[PNum];
            }
            else
            {
                return m_ComProps[PNum - m_PropOffset];
            }
        }
        public void SetCommonProperties(RalreVik[] ComProps)
        {
            // This copies references into the existing array starting at slot 0. The device then
            // shares the RalreVik objects with the caller. A source longer than m_ComProps
            // throws, and a shorter one leaves the rest unchanged.
            ComProps.CopyTo(m_ComProps, 0);
        }
        /// <summary>
        /// Same reference copy as SetCommonProperties, applied to m_Props; the source must not be
        /// longer than m_Props, and shorter sources leave the rest of the slots unchanged.
        /// </summary>
        public void SetDistinctProperties(RalreVik[] Props)
        {
            Props.CopyTo(m_Props, 0);
        }
        #endregion
        #region "Validation support Functions"
        /// <summary>
        /// The setter pushes the flag onto every property in both arrays. It iterates m_Props, so
        /// InitProps must have run first; after the parameterless constructor m_Props is null and
        /// the loop throws.
        /// </summary>
        public bool ValidateProps
        {
            get { return m_ValidateProps; }
            set
            {
                m_ValidateProps = value;
                foreach (RalreVik P in m_ComProps)
                {
                    P.CauseValidation = m_ValidateProps;
                }
                foreach (RalreVik P in m_Props)
                {
                    P.CauseValidation = m_ValidateProps;
                }
            }
        }
        /// <summary>
        /// ValidVal starts as a copy of Val and is then corrected. The field is identified by
        /// comparing the sender's tag with the tag in each known common slot, and a length limit
        /// from ComPMaxProp is chosen for it. UserField1 gets a numeric rule instead. Fields not
        /// listed keep Val unchanged as ValidVal.
        /// </summary>
        private void ComPropValidater(object sender, EventArgs e)
        {
            int MaxLen=-1;
            RalreVik Property = (RalreVik)sender;
            Property.ValidVal = Property.Val;
            if (Property.XmlTag == m_ComProps[(int)ComPNum.ID_Num].XmlTag)
            {
                MaxLen = (int)ComPMaxProp.MaxIDLen;
            }
            else if(Property.XmlTag == m_ComProps[(int)ComPNum.MFRName_Num].XmlTag)
            {
                MaxLen = (int)ComPMaxProp.MaxMFRNameLen;
            }
            else if (Property.XmlTag == m_ComProps[(int)ComPNum.ReferenceDWG_Num].XmlTag)
            {
                MaxLen = (int)ComPMaxProp.MaxRefDwgLen;
            }
            else if (Property.XmlTag == m_ComProps[(int)ComPNum.OneLineDWG_Num].XmlTag)
            {
                MaxLen = (int)ComPMaxProp.MaxRefDwgLen;
            }
            else if (Property.XmlTag == m_ComProps[(int)ComPNum.UserField2_Num].XmlTag)
            {
                MaxLen = (int)ComPMaxProp.MaxUserFieldLen;
            }
            else if (Property.XmlTag == m_ComProps[(int)ComPNum.UserField3_Num].XmlTag)
            {
                MaxLen = (int)ComPMaxProp.MaxUserFieldLen;
            }
            else if (Property.XmlTag == m_ComProps[(int)ComPNum.UserField4_Num].XmlTag)
            {
                MaxLen = (int)ComPMaxProp.MaxUserFieldLen;
            }
            else if (Property.XmlTag == m_ComProps[(int)ComPNum.UserField5_Num].XmlTag)
            {
                MaxLen = (int)ComPMaxProp.MaxUserFieldLen;
            }
            else if (Property.XmlTag == m_ComProps[(int)ComPNum.UserField6_Num].XmlTag)
            {
                MaxLen = (int)ComPMaxProp.MaxUserFieldLen;
            }
            else if (Property.XmlTag == m_ComProps[(int)ComPNum.UserField7_Num].XmlTag)
            {
                MaxLen = (int)ComPMaxProp.MaxUserFieldLen;
            }
            else if (Property.XmlTag == m_ComProps[(int)ComPNum.PurchasingDate_Num].XmlTag)
            {
                MaxLen = (int)ComPMaxProp.MaxRevDateLen;
            }
            else if (Property.XmlTag == m_ComProps[(int)ComPNum.UserField1_Num].XmlTag)
            {
                // A value IsNumber rejects clears ValidVal and adds a message. An accepted value
                // above 99999 is capped: "123456" becomes "99999". MaxLen stays -1, so no length
                // rule follows.
                if (!UserField1IsValid(Property.Val))
                {
                    Property.ValidVal = "";
                }
                else
                {
                    Int64 ModifiedVal = Convert.ToInt64(Property.Val);
                    if (ModifiedVal > 99999)
                    {
                        Property.ValidVal = "99999";
                    }
                }
            }
            // Applies the chosen limit through FieldLengthIsOK, which trims and truncates and
            // appends a message when it cuts. Example: an ID longer than MaxIDLen keeps only its
            // first MaxIDLen characters in ValidVal.
            if(MaxLen!=-1)
            {
                Property.ValidVal = FieldLengthIsOK(Property.Val,MaxLen,Property.Name);
            }
        }
        #endregion
       }
}
