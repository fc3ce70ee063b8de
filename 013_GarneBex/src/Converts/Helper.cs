/*
 * Holds the static lookup tables that link enumeration members to the text names used in CIM
 * input, the Norritix XML and device output, and the Excel sheet names. It also holds empty
 * per-device property tables that other code fills. The Dictionaries throw KeyNotFoundException
 * for a missing key, while the Hashtables return null, so callers must handle the two kinds
 * differently. The public properties hand out the live table objects, so any change a caller makes
 * is seen by every later lookup in the process. GetCIMDEVEnum reads m_CIMDevHash in reverse,
 * turning a CIM type name back into its enum member.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using GarneBex.Converts;
using GarneBex.Core;
using GarneBex.Meas;
using GarneBex.SCADA;
using GarneBex.Wires;
using GarneBex.LoadModel;
using GarneBex.Production;
using GarneBex.GenerationDynamics;

namespace GarneBex.Converts
{
    //定义并处理敏感字符串
    public static class Helper 
    {
        #region 敏感关键字及字符串处理
        /// <summary>
        /// A public static field that is not readonly, so any caller can reassign the root element
        /// name for every later reader.
        /// </summary>
        public static System.String CIMXMLPropRootElem = @"CIMMapping";
       
        /// <summary>
        /// Each value is in the description|pattern form that file dialog filters take;
        /// GetFilterString and BrowseKeyValyePair both read this same instance.
        /// </summary>
        private static Dictionary<BrowseOption, string> m_BrowseKeyValuePair = new Dictionary<BrowseOption, string>()
        {
            { BrowseOption.XML, "Select Norritix Xml file (*.xml)|*.xml" }
        };

        /// <summary>
        /// Each value spells the enum member's name in upper case; GetProtDevName and
        /// NorritixXmlDict both read this same instance.
        /// </summary>
        private static Dictionary<NorritixXmlNameEnum, string> m_NorritixXmlDict = new Dictionary<NorritixXmlNameEnum, string>()
        {
            {NorritixXmlNameEnum.PDE,"PDE"},
            {NorritixXmlNameEnum.PROJECTINFO,"PROJECTINFO"},
            {NorritixXmlNameEnum.COMPONENTS,"COMPONENTS"},
            {NorritixXmlNameEnum.LAYOUT,"LAYOUT"},
            {NorritixXmlNameEnum.DUMPSTERS,"DUMPSTERS"},
            {NorritixXmlNameEnum.CONNECTIONS,"CONNECTIONS"},
            {NorritixXmlNameEnum.CONNECT,"CONNECT"},
            {NorritixXmlNameEnum.CXNETWORK,"CXNETWORK"}  
        };
        /// <summary>
        /// Looks the member up in m_NorritixXmlDict, so NorritixXmlNameEnum.CONNECT yields
        /// "CONNECT"; a member without an entry throws KeyNotFoundException.
        /// </summary>
        public static string GetProtDevName(NorritixXmlNameEnum xmlNameEnum) { return m_NorritixXmlDict[xmlNameEnum]; }
        /// <summary>
        /// Throws KeyNotFoundException for a browse option not listed in m_BrowseKeyValuePair; only
        /// XML has an entry now.
        /// </summary>
        public static string GetFilterString(BrowseOption browseoption) { return m_BrowseKeyValuePair[browseoption]; }
        #endregion

        #region 自定义与ETAP的对应关系,以及原始设备名称和ETAP设备名称

        /// <summary>
        /// Keys are plain strings and values are CIMToNORRITIXExcelSheet members; Hashtable returns
        /// null for a missing key instead of throwing, so callers must check for null.
        /// </summary>
        private static Hashtable m_CIMToNorritixExcelSheetHash = new Hashtable()
        {
            {"CIMToNorritix",CIMToNORRITIXExcelSheet.CIMTOETAP },
            {"ACLineSegment",CIMToNORRITIXExcelSheet.ACLINESEGMENT },
            {"BusBarSection",CIMToNORRITIXExcelSheet.BUSBARSECTION },
            {"ShuntCompensator",CIMToNORRITIXExcelSheet.SHUNTCOMPENSATOR },
            {"Fuse",CIMToNORRITIXExcelSheet.FUSE }
        };

        /// <summary>
        /// Returns the table itself, so a caller that adds or removes a sheet name changes the
        /// result for every later caller.
        /// </summary>
        public static Hashtable CIMToNorritixExcelSheetHash { get { return m_CIMToNorritixExcelSheetHash; } }

        /// <summary>
        /// Created empty, and nothing in this class adds entries, so its content comes entirely
        /// from whatever code writes to this public field.
        /// </summary>
        public static Hashtable CIMToNorritixDev = new Hashtable();

        /// <summary>
        /// Most values are upper-case type tokens, but Ground maps to "GroundSwitch" and BusDuct to
        /// "BusDuct" in mixed case, so a case-sensitive comparison against these values must keep
        /// that casing.
        /// </summary>
        private static Dictionary<NorritixDevEnum, string> m_NorritixDevDict = new Dictionary<NorritixDevEnum, string>(){
            {NorritixDevEnum.Cable,"CABLE"},
            {NorritixDevEnum.Bus,"BUS"},
            {NorritixDevEnum.Fuse,"FUSE"},
            {NorritixDevEnum.ShuntCom,"CAPACITOR"},
            {NorritixDevEnum.Util,"UTIL"},
            {NorritixDevEnum.Ground,"GroundSwitch"},
            {NorritixDevEnum.BusDuct,"BusDuct"},
            {NorritixDevEnum.StatLoad,"LUMPEDLOAD"},
            {NorritixDevEnum.SynMachine,"SYNGEN"},
            {NorritixDevEnum.LVCB,"LVCB"},
            {NorritixDevEnum.HVCB,"HVCB"},
            {NorritixDevEnum.Impedance,"IMPEDANCE"},
            {NorritixDevEnum.VFD,"VFDRIVE"},
            {NorritixDevEnum.IndMotor,"INDMOTOR"},
            {NorritixDevEnum.TransLine,"XLINE"},
            {NorritixDevEnum.SingleSwitch,"SINGLESWITCH"},
            {NorritixDevEnum.Transformer2W,"XFORM2W"},
            {NorritixDevEnum.Transformer3W,"XFORM3W"},
            {NorritixDevEnum.Charger,"CHARGER"}
        };
        /// <summary>
        /// This property and the next two hand out the private dictionaries themselves, so edits
        /// made through them change what GetFilterString and GetProtDevName return.
        /// </summary>
        public static Dictionary<NorritixDevEnum, string> NorritixDevDict { get { return m_NorritixDevDict; } }
        public static Dictionary<BrowseOption, string> BrowseKeyValyePair { get { return m_BrowseKeyValuePair; } }
        public static Dictionary<NorritixXmlNameEnum, string> NorritixXmlDict { get { return m_NorritixXmlDict; } }

        /// <summary>
        /// Keys are CIMDevEnum members and values are their names as strings; GetCIMDEVEnum walks
        /// this table in reverse. The shunt entry is spelled "ShuntCompesator", so looking up
        /// "ShuntCompensator" yields CIMDevEnum.NULL.
        /// </summary>
        private static Hashtable m_CIMDevHash = new Hashtable() 
        {
                {CIMDevEnum.ElementMapping,"ElementMapping"},
                {CIMDevEnum.ACLineSegment,"ACLineSegment"},
                {CIMDevEnum.Breaker,"Breaker"},
                {CIMDevEnum.BusBarSection,"BusBarSection"},
                {CIMDevEnum.CurrentRelay,"CurrentRelay"},
                {CIMDevEnum.EnergyConsumer,"EnergyConsumer"},
                {CIMDevEnum.EquivalentLoad,"EquivalentLoad"},
                {CIMDevEnum.EquivalentSource,"EquivalentSource"},
                {CIMDevEnum.FrequencyConverter,"FrequencyConverter"},
                {CIMDevEnum.Fuse,"Fuse"},
                {CIMDevEnum.Ground,"Ground"},
                {CIMDevEnum.GroundDisconnector,"GroundDisconnector"},
                {CIMDevEnum.InductionMotorLoad,"InductionMotorLoad"},
                {CIMDevEnum.Jumper,"Jumper"},
                {CIMDevEnum.Junction,"Junction"},
                {CIMDevEnum.Line,"Line"},
                {CIMDevEnum.LoadBreakSwitch,"LoadBreakSwitch"},
                {CIMDevEnum.NULL,"NULL"},
                {CIMDevEnum.PowerTransformer,"PowerTransformer"},
                {CIMDevEnum.RectifierInverter,"RectifierInverter"},
                {CIMDevEnum.SeriesCompensator,"SeriesCompensator"},
                {CIMDevEnum.ShuntCompesator,"ShuntCompesator"},
                {CIMDevEnum.StaticVarCompensator,"StaticVarCompensator"},
                {CIMDevEnum.SynchronousMachine,"SynchronousMachine"},
                {CIMDevEnum.TransformerWinding,"TransformerWinding"}
             
        };
        /// <summary>
        /// Carries the same strings as m_CIMDevHash but is keyed by CIMDevMapEnum, so a boxed
        /// CIMDevEnum value never equals a key here and the Hashtable lookup returns null.
        /// </summary>
        private static Hashtable m_CIMDevMapHash = new Hashtable()
        {
                {CIMDevMapEnum.ElementMapping,"ElementMapping"},
                {CIMDevMapEnum.ACLineSegment,"ACLineSegment"},
                {CIMDevMapEnum.Breaker,"Breaker"},
                {CIMDevMapEnum.BusBarSection,"BusBarSection"},
                {CIMDevMapEnum.CurrentRelay,"CurrentRelay"},
                {CIMDevMapEnum.EnergyConsumer,"EnergyConsumer"},
                {CIMDevMapEnum.EquivalentLoad,"EquivalentLoad"},
                {CIMDevMapEnum.EquivalentSource,"EquivalentSource"},
                {CIMDevMapEnum.FrequencyConverter,"FrequencyConverter"},
                {CIMDevMapEnum.Fuse,"Fuse"},
                {CIMDevMapEnum.Ground,"Ground"},
                {CIMDevMapEnum.GroundDisconnector,"GroundDisconnector"},
                {CIMDevMapEnum.InductionMotorLoad,"InductionMotorLoad"},
                {CIMDevMapEnum.Jumper,"Jumper"},
                {CIMDevMapEnum.Junction,"Junction"},
                {CIMDevMapEnum.Line,"Line"},
                {CIMDevMapEnum.LoadBreakSwitch,"LoadBreakSwitch"},
                {CIMDevMapEnum.NULL,"NULL"},
                {CIMDevMapEnum.PowerTransformer,"PowerTransformer"},
                {CIMDevMapEnum.RectifierInverter,"RectifierInverter"},
                {CIMDevMapEnum.SeriesCompensator,"SeriesCompensator"},
                {CIMDevMapEnum.ShuntCompesator,"ShuntCompesator"},
                {CIMDevMapEnum.StaticVarCompensator,"StaticVarCompensator"},
                {CIMDevMapEnum.SynchronousMachine,"SynchronousMachine"},
                {CIMDevMapEnum.TransformerWinding,"TransformerWinding"}
             
        };
        
        //CIM设备类型Hash
        public static Hashtable CIMTONorritixElemementMap = new Hashtable() ;
        //ACLineSegment元件属性映射
        public static Hashtable ACLineSegmentPropHash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// ACLineSegmentPropHash ignores case, but this table and the ones below use the default
        /// comparer, so their string keys must match in case exactly.
        /// </summary>
        public static Hashtable BreakerPropHash = new Hashtable();
        public static Hashtable CurrentRelayPropHash = new Hashtable();
        public static Hashtable EnergyConsumerPropHash = new Hashtable();
        public static Hashtable BusBarSectionPropHash = new Hashtable();
        public static Hashtable EquivalentSourcePropHash = new Hashtable();
        public static Hashtable GroundDisconnectorPropHash = new Hashtable();
        public static Hashtable FusePropHash = new Hashtable();

        public static Hashtable ShuntCompensatorPropHash = new Hashtable();
        public static Hashtable EquivalentLoadPropHash = new Hashtable();
        public static Hashtable FrequencyConverterPropHash = new Hashtable();
        public static Hashtable GroundPropHash = new Hashtable();
        public static Hashtable InductionMotorLoadPropHash = new Hashtable();
        public static Hashtable JumperPropHash = new Hashtable();
        public static Hashtable JunctionPropHash = new Hashtable();
        public static Hashtable LinePropHash = new Hashtable();
        public static Hashtable LoadBreakSwitchPropHash = new Hashtable();
        public static Hashtable PowerTransformerPropHash = new Hashtable();
        public static Hashtable RectifierInverterPropHash = new Hashtable();
        public static Hashtable SeriesCompensatorPropHash = new Hashtable();
        /// <summary>
        /// A separate table from ShuntCompensatorPropHash above; entries put in one are not seen
        /// through the other.
        /// </summary>
        public static Hashtable ShuntCompesatorPropHash = new Hashtable();
        public static Hashtable StaticVarCompensatorPropHash = new Hashtable();
        public static Hashtable SynchronousMachinePropHash = new Hashtable();
        public static Hashtable TransformerWindingPropHash = new Hashtable();
        /// <summary>
        /// From here the tables are named after output device kinds like those in m_NorritixDevDict
        /// rather than after the CIM kinds above; where a kind appears on both sides, a Norritix
        /// suffix keeps the names apart, as with FusePropHash and FuseNorritixPropHash.
        /// </summary>
        public static Hashtable CablePropHash = new Hashtable();
        public static Hashtable BusPropHash = new Hashtable();
        public static Hashtable LVBCPropHash = new Hashtable();
        public static Hashtable HVCBPropHash = new Hashtable();
        public static Hashtable BusDuctPropHash = new Hashtable();
        public static Hashtable LumpedLoadPropHash = new Hashtable();
        public static Hashtable UtilityPropHash = new Hashtable();
        public static Hashtable VFDPropHash = new Hashtable();
        public static Hashtable FuseNorritixPropHash = new Hashtable();
        public static Hashtable GroundSwitchPropHash = new Hashtable();
        public static Hashtable JumperNorritixPropHash = new Hashtable();
        public static Hashtable JunctionNorritixPropHash = new Hashtable();
        public static Hashtable TransmissionLinePropHash = new Hashtable();
        public static Hashtable STSwitchPropHash = new Hashtable();
        public static Hashtable Tranformer2WPropHash = new Hashtable();
        public static Hashtable Transformer3WPropHash = new Hashtable();
        public static Hashtable ImpedancePropHash = new Hashtable();
        public static Hashtable CapacitorPropHash = new Hashtable();
        public static Hashtable StaticLoadPropHash = new Hashtable();
        public static Hashtable StaticVarColordeLinPropHash = new Hashtable();
        public static Hashtable SyncMotorPropHash = new Hashtable();
        public static Hashtable SyncGenPropHash = new Hashtable();
        public static Hashtable OverCurRelayPropHash = new Hashtable();
        public static Hashtable InductionMotorNorritixPropHash = new Hashtable();
        public static Hashtable ChargerPropHash = new Hashtable();

        /// <summary>
        /// Returns the live table; GetCIMDEVEnum reads the private field directly, so changes made
        /// through this property affect its results too.
        /// </summary>
        public static Hashtable CIMDevHash { get { return m_CIMDevHash; } }

        public static Hashtable CIMDevMapHash { get { return m_CIMDevMapHash; } }

        /// <summary>
        /// Reverse lookup from a CIM type name to its enum member: "Breaker" returns
        /// CIMDevEnum.Breaker, while "breaker" or an unlisted name returns CIMDevEnum.NULL, because
        /// both comparisons here are case-sensitive.
        /// </summary>
        public static CIMDevEnum GetCIMDEVEnum(string cimDevString)
        {
            // Fallback result when no value matches; the string "NULL" itself also maps to this
            // member, so the return value cannot tell the two cases apart.
            CIMDevEnum cimdevenum = CIMDevEnum.NULL;
            // ContainsValue compares with Equals, so a null or absent name skips the loop and
            // falls through to the NULL default; for a name that is present, this is a full scan
            // before the loop scans again.
            if (m_CIMDevHash.ContainsValue(cimDevString))
            {
                foreach (DictionaryEntry de in m_CIMDevHash)
                {
                   // Every value is a string, so ToString returns it unchanged; the values are
                   // distinct, so the first match is the only one and the Hashtable's unspecified
                   // order does not matter.
                   if(String.Compare(de.Value.ToString(),cimDevString)==0){
                        return (CIMDevEnum)(de.Key);
                   }
                }
            }
            return cimdevenum;
        }
        #endregion
    }
}
