using System;
using System.Linq;

namespace IxnoVex
{
    /// <summary>
    /// manufacturing type determines etap class belongs to as well as kvspeed info.
    /// </summary>
    public class FuseEZPToEtapTable
    {
        /// <summary>
        /// mapping the manufacturer
        /// </summary>
        public string EzpMfr { get; set; }

        public string EzpType { get; set; }

        public string EzpStyle { get; set; }

        public string EtapMfr { get; set; }

        public string EtapModel { get; set; }
        /// <summary>
        /// Backing field for EtapKVSpeed; every write through the property also re-splits it into
        /// EtapKV and EtapSpeed.
        /// </summary>
        private string m_etapKVSpeed;
        /// <summary>
        /// mapping the breaker etap kv and speed (the speed of contact) 
        /// </summary>
        public string EtapKVSpeed
        {
            get { return m_etapKVSpeed; }
            set 
            { 
                m_etapKVSpeed = value;
                // The split runs inside the setter, so EtapKV and EtapSpeed follow the combined
                // value only when it is assigned through this property.
                SetEtapKVSpeed();
            }
        }
        private void SetEtapKVSpeed()
        {
            /*
             * ignore line if no data input
             * сначала мы должны проверить что существует строка, и в этой строке есть данные
             */
            if (m_etapKVSpeed == null)
                return;
            if (m_etapKVSpeed == string.Empty)
                return;

            // Only the first two '*' parts are used. For example, "0.6*Fast" gives EtapKV "0.6"
            // and EtapSpeed "Fast"; "0.6*Fast*X" drops "X".
            string[] values = m_etapKVSpeed.Trim().Split('*');
            // A value without '*' leaves EtapKV and EtapSpeed untouched, so they keep any earlier
            // values.
            if (values.Count() > 1)
            {
                EtapKV = values[0];
                EtapSpeed = values[1];
            }
        }

        /// <summary>
        /// mapping the etap kv, could be empty
        /// </summary>
        public string EtapKV { get; set; }

        /// <summary>
        /// mapping the etap speed, could be empty
        /// </summary>
        public string EtapSpeed { get; set; }
        
        public FuseEZPToEtapTable()
        {
            EzpMfr = string.Empty;
            EzpType = string.Empty;
            EzpStyle = string.Empty;
            EtapMfr = string.Empty;
            EtapModel = string.Empty;
            // EtapKVSpeed is assigned before EtapKV and EtapSpeed. Its setter returns early on the
            // empty string, so the two explicit assignments below are what set them to empty.
            EtapKVSpeed = string.Empty;
            EtapKV = string.Empty;
            EtapSpeed = string.Empty;
        }

        public FuseEZPToEtapTable(string ezpMfr, string ezpType, string ezpStyle,string etapMfr, string etapModel, string etapKVSpeed)
        {
            EzpMfr = ezpMfr;
            EzpType = ezpType;
            EzpStyle = ezpStyle;
            EtapMfr = etapMfr;
            EtapModel = etapModel;
            // EtapKV and EtapSpeed are set only through this split, so they stay null if
            // etapKVSpeed is null, empty or has no '*'.
            EtapKVSpeed = etapKVSpeed;
        }
    }

    /// <summary>
    /// provides mapping from manufacturing device type down to etap submitted classes
    /// This class describes as String mapping
    /// </summary>
    public class LVCBEZPToEtapTable
    {
        /// <summary>
        /// mapping the manufacturer
        /// </summary>
        public string EzpMfr { get; set; }

        public string EzpType { get; set; }

        public string EzpStyle { get; set; }

        public string EtapMfr { get; set; }

        public string EtapModel { get; set; }

        public LVCBEZPToEtapTable()
        {
            EzpMfr = string.Empty;
            EzpType = string.Empty;
            EzpStyle = string.Empty;
            EtapMfr = string.Empty;
            EtapModel = string.Empty;
        }

        /// <summary>
        /// Arguments are stored as given, with no null or trim handling, unlike the empty defaults
        /// of the parameterless constructor.
        /// </summary>
        public LVCBEZPToEtapTable(string ezpMfr, string ezpType, string ezpStyle, string etapMfr, string etapModel)
        {
            EzpMfr = ezpMfr;
            EzpType = ezpType;
            EzpStyle = ezpStyle;
            EtapMfr = etapMfr;
            EtapModel = etapModel;
        }
    }

    public class RelayEZPToEtapTable
    {
        /// <summary>
        /// mapping the manufacturer
        /// </summary>
        public string EzpMfr { get; set; }

        public string EzpType { get; set; }

        public string EzpStyle { get; set; }

        public string EtapMfr { get; set; }

        public string EtapModel { get; set; }
        public RelayEZPToEtapTable()
        {
            EzpMfr = string.Empty;
            EzpType = string.Empty;
            EzpStyle = string.Empty;
            EtapMfr = string.Empty;
            EtapModel = string.Empty;
        }

        public RelayEZPToEtapTable(string ezpMfr, string ezpType, string ezpStyle, string etapMfr, string etapModel)
        {
            EzpMfr = ezpMfr;
            EzpType = ezpType;
            EzpStyle = ezpStyle;
            EtapMfr = etapMfr;
            EtapModel = etapModel;
        }
    }    

    /// <summary>
    /// Pairs a spreadsheet column name with the XML element it is written to.
    /// </summary>
    public class ColToXmlMap
    {
        public string ColName;
        public string XlmElem;

        public ColToXmlMap(string colname, string xmlelem)
        {
            ColName = colname;
            XlmElem = xmlelem;
        }
    }
}
