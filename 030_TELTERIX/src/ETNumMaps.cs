/*
 * Declares a record of an ID, an array of tree node names, a position and a row string, plus one
 * integer enumeration. The enumeration holds a contiguous device run from 100 to LAST_ELEMENT at
 * 189, with a distribution subrange inside it. After that come negative sentinels and two tag
 * groups starting at 300 and 400, kept apart from the device numbers.
 */
namespace TELTERIX
{
    /// <summary>
    /// In a default instance the strings and TreeNodes are null and Loc is TOP_OF_TREE, the zero
    /// value.
    /// </summary>
    public struct DirectedRec
    {
        public string ID;
        public string[] TreeNodes;
        public Location Loc;
        public string pdeRow;
        public enum Location
        {
            TOP_OF_TREE,
            BETWEEN_TREES,
            BOTTOM_OF_TREE
        };
    };

    /// <summary>
    /// Every member after norritixNONE is one more than the one above, so inserting a member before
    /// LAST_ELEMENT shifts all later values, including the numbers written in the trailing
    /// comments.
    /// </summary>
    public enum E_Num
    {
        /// <summary>
        /// FIRST_ELEMENT and norritixNONE share 100, so turning 100 back into a name may give
        /// either.
        /// </summary>
        FIRST_ELEMENT = 100,	//For any enumeration which does not start with 0, put FIRST_ELEMENT eg. VARS.E_Num.FIRST_ELEMENT
        norritixNONE = 100,
        norritixAMMETER,
        norritixBATTERY,
        norritixBUS,
        norritixCABLE,
        norritixCAPACITOR,
        norritixCHARGER,
        norritixCONTACTOR,
        norritixCXFORM,
        norritixCXMOTOR,
        norritixCXNETWORK,
        norritixDCBUS,
        norritixDCCB,
        norritixDCCONVERTER,
        norritixDCDOUBLESWITCH,
        norritixDCFUSE,
        norritixDCIMPEDANCE,
        norritixDCLUMPLOAD,
        norritixDCMACHINE,
        norritixDCSINGLESWITCH,
        norritixDCSTLOAD,
        norritixDOUBLESWITCH,
        norritixEHS,
        norritixELEMENTARYDIAGRAM,
        norritixFRELAY,
        norritixFUSE,
        norritixHARMFILTER,
        norritixHVCB,
        norritixIMPEDANCE,
        norritixINDMOTOR,
        norritixINVERTER,
        norritixLUMPEDLOAD,
        norritixLVCB,
        norritixMOV,
        norritixMULTIMETER,
        norritixOCRELAY,
        norritixPXFORM,
        norritixREACTOR,
        norritixSINGLESWITCH,
        norritixSTLOAD,
        norritixSYNGEN,
        norritixSYNMOTOR,
        norritixUPS,
        norritixUTIL,
        norritixVFDRIVE,
        norritixVOLTMETER,
        norritixVRELAY,
        norritixXFORM2W,
        norritixXFORM3W,
        norritixXLINE,
        norritixMTRRELAY,
        norritixPANEL,
        norritixRELAY32,
        norritixSPFEEDER,
        norritixOCCOMBRELAY,

        norritixUNIVERSALRELAY,
        norritixMVSSTRELAY,
        norritixOVERLOADHEATER, 
        norritixCSDWIRE,
        norritixCSDDUTYCONTACT,
        norritixCSDDEVICE,
        norritixCSDNODE,
        norritixCSDSOURCE,
        norritixCSDCONTROLCABLE,
        norritixSTATICVAR,
        norritixRECLOSER,
        norritixBUSDUCT,
        norritixPVARRAY,

        /// <summary>
        /// DIST_ELEMENT is 168, so the distribution members are those above it and below
        /// LAST_ELEMENT, 169 to 188.
        /// </summary>
        DIST_ELEMENT,           /////////////////////////////////////DIST ELEMENTS//////////////////////////////////////////
        norritixDISTBREAKER,        //169
        norritixDISTCABLE,          //170
        norritixDISTCUT,            //171
        norritixDISTDISTRIBUTEDLOAD,//172
        norritixDISTEDGE,           //173
        norritixDISTFUSE,           //174
        norritixDISTIMPEDANCE,      //175
        norritixDISTJUMPER,         //176
        norritixDISTJUNCTION,       //177
        norritixDISTLINE,           //178
        norritixDISTMETER,          //179
        norritixDISTRELAY,          //180
        norritixDISTRISER,          //181
        norritixDISTSPOTLOAD,       //182
        norritixDISTSWITCH,         //183        
        norritixDISTXFMR,           //184
        norritixDISTSUBSTATION,     //185
        norritixDISTSWSTATION,      //186
        norritixDISTOPENPOINT,      //187
        norritixDISTSPLICE,         //188

        /// <summary>
        /// 189 is one past norritixDISTSPLICE; the device run must stay below 300 to keep clear of
        /// the tag groups.
        /// </summary>
        LAST_ELEMENT,           //189 If inserting any more enums, set its value to initial value for LAST_ELEMENT and adjust LAST_ELEMENT to keep it up to date.

        /// <summary>
        /// Curve device types of SolviRa.AddDevicesTableRow, outside the device range.
        /// </summary>
        DTYPE_BAD = -1,
        /// <summary>
        /// Without its explicit -2, DTYPE_SWITCH would take the next value after -1, which is 0.
        /// </summary>
        DTYPE_SWITCH = -2,

        // Tags the ArcGIS exchange (021) names that no device number has, outside the device range.
        R_ArcGIS = 300, O_ArcGIS, AUTO, SPLTPH, PhaseAdapter, enumLDF, enumDistSubstationBus,

        // Tags the Excel exchange (005) names that no device number has, outside the device range.
        eeVBB = 400, eeSTAR, eeTD, eeMotorParameter, eeMOC, eeDCMotorParam, eeDCMOC, EL_OLV, EL_MO, EL_BREAKER_FA, EL_BRANCH,
        /// <summary>
        /// The 400 group continues implicitly from eeVBB at 400 to TwoWindingReactor at 425, so
        /// reordering these names changes their values.
        /// </summary>
        ETRacewayDuct, Branch, BranchX, Wire, OneWinding, TwoWinding, PTInductive, FuseSingle, FuseMulti, Generator, Indicator,
        Lightning, OneWindingReactor, TwoWindingCapacitor, TwoWindingReactor
    };
}
