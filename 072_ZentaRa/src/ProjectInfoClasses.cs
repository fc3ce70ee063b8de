/*
 * MeterPMax is a ProjectChange record whose inherited Content text holds a MeterPMaxData attribute
 * string. Constructing from a DataRow parses that text; Update writes it back by serializing
 * MeterData into m_Content before calling the inherited add or update method. GetMeterPMax selects
 * by element ID with SQL from ProjectChange.GetSelectProjectChangeSQL and builds from the first
 * row found. The property getters return fixed fallbacks whenever IsValid is false, while the
 * setters write whenever MeterData exists. MeterPMaxData follows the same copy, parse, serialize
 * and compare pattern as GeneratorProperyData, with a Version attribute added.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using TalvaNor;
using System.Xml.Serialization;

namespace ZentaRa {
    public class MeterPMax : ProjectChange
    {
        /// <summary>
        /// MeterData is null when Content failed to parse; IsValid reports this, and the accessors
        /// guard against it.
        /// </summary>
        private MeterPMaxData MeterData;

        public MeterPMax(DataRow Data)
            : base(Data)
        {
            // The base constructor runs first, so this parses whatever Content holds after it. A
            // failed parse leaves MeterData null rather than throwing.
            MeterPMaxData.GetContent(Content, out MeterData);
        }
        /// <summary>
        /// The ID-only constructor passes this class's gid and ITS values to the base. It starts
        /// with InterchangeCapabilityLimit and both user-defined values at zero.
        /// </summary>
        public MeterPMax(string ElementId)
            : base(ElementId, s_WattMeterGid, "MOD", s_ITS, String.Empty)
        {
            MeterData = new MeterPMaxData();
            MeterData.PMaxCalculationType = MeterPMaxCalculationType.InterchangeCapabilityLimit;
            MeterData.UserDefinedMW = 0.0f;
            MeterData.UserDefinedPercent = 0.0f;
        }

        public static MeterPMax GetMeterPMax(InterchangeClient DBClient, string ElementID)
        {
            MeterPMax Meter = null;
            // Only the first returned row is used; further rows for the same ID are ignored.
            DataTablePack HelperTable = new DataTablePack(DBClient.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX), GetSelectMeterSQL(ElementID), true);
            if (HelperTable.Fill())
            {
                if (0 < HelperTable.dt.Rows.Count)
                {
                    DataRow Data = HelperTable.dt.Rows[0];
                    Meter = new MeterPMax(Data);
                }
            }
            // This overload never returns null: with no row or a failed fill it returns a new
            // default instance built from the ID alone.
            if (null == Meter)
            {
                Meter = new MeterPMax(ElementID);
            }
            return Meter;
        }
        /// <summary>
        /// Unlike the InterchangeClient overload, this one returns null when no row is found, so
        /// callers must check.
        /// </summary>
        public static MeterPMax GetMeterPMax(ConnectionStringSettings cs, string ElementID)
        {
            MeterPMax Meter = null;
            DataTablePack HelperTable = new DataTablePack(cs, GetSelectMeterSQL(ElementID), true);
            if (HelperTable.Fill())
            {
                if (0 < HelperTable.dt.Rows.Count)
                {
                    DataRow Data = HelperTable.dt.Rows[0];
                    Meter = new MeterPMax(Data);
                }
            }
            return Meter;
        }

        protected static string GetSelectMeterSQL(string ElementId)
        {
            String qSQL = ProjectChange.GetSelectProjectChangeSQL(ElementId, s_WattMeterGid, s_ITS);
            return qSQL;
        }

        public MeterPMaxCalculationType PMaxCalculationType
        {
            get
            {
                // When invalid, the getter reports NetSchedulePower, not the
                // InterchangeCapabilityLimit value a new instance starts with.
                if (IsValid())
                {
                    return MeterData.PMaxCalculationType;
                }
                else
                {
                    return MeterPMaxCalculationType.NetSchedulePower;
                }
            }
            set
            {
                // The setters test only that MeterData exists, not Valid, so a value can be stored
                // on an instance whose getter still returns the fallback.
                if (null != MeterData)
                {
                    MeterData.PMaxCalculationType = value;
                }
            }
        }

        public float UserDefinedPercent
        {
            get
            {
                if (IsValid())
                {
                    return MeterData.UserDefinedPercent;
                }
                else
                {
                    return 0.0f;
                }
            }
            set
            {
                if (null != MeterData)
                {
                    MeterData.UserDefinedPercent = value;
                }
            }
        }

        public float UserDefinedMW
        {
            get
            {
                if (IsValid())
                {
                    return MeterData.UserDefinedMW;
                }
                else
                {
                    return 0.0f;
                }
            }
            set
            {
                if (null != MeterData)
                {
                    MeterData.UserDefinedMW = value;
                }
            }
        }

        public bool IsValid()
        {
            return Valid && !(null == MeterData);
        }
        public void Update(InterchangeClient DBClient)
        {
            // MeterData is serialized before either database call, so the stored content reflects
            // the current properties. A null MeterData would throw inside GetContentXml's Copy.
            m_Content = MeterPMaxData.GetContentXml(MeterData);
            int retval = 0;
            // A null UpdateTS selects AddToDB; otherwise UpdateToDB is used with the same
            // connection settings.
            if (null == UpdateTS)
            {
                retval = this.AddToDB(DBClient.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX));
                // After adding, the record is read back by ID and copied into this instance. The
                // InterchangeClient overload cannot return null, so Copy always receives an
                // object.
                MeterPMax NewGen = GetMeterPMax(DBClient, ID);
                this.Copy(NewGen);
            }
            else
            {
                retval = this.UpdateToDB(DBClient.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX));
            }
        }
        private static readonly uint s_WattMeterGid = 0x82220001;
        private static readonly string s_ITS = "ITS";
    }
    [Serializable]
    public class MeterPMaxData : IComparable
    {
        [XmlAttribute]
        public MeterPMaxCalculationType PMaxCalculationType;
        [XmlAttribute]
        public float UserDefinedPercent;
        [XmlAttribute]
        public float UserDefinedMW;
        internal float m_Version = s_CurrentVersion;
        internal static float s_CurrentVersion = 6;

        public MeterPMaxData()
        {
        }

        public void Copy(MeterPMaxData Other)
        {
            if (this != Other)
            {
                this.PMaxCalculationType = Other.PMaxCalculationType;
                this.UserDefinedPercent = Other.UserDefinedPercent;
                this.UserDefinedMW = Other.UserDefinedMW;
            }

        }
        /// <summary>
        /// Version always serializes as s_CurrentVersion, while a value read from XML lands in
        /// m_Version. A round trip through GetContent and GetContentXml therefore rewrites an older
        /// version number as the current one.
        /// </summary>
        [XmlAttribute]
        public float Version
        {
            get { return s_CurrentVersion; }
            set { m_Version = value; }
        }

        public static void GetContent(String XML, out MeterPMaxData Content)
        {
            Content = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MeterPMaxData));
                String qXML = String.Format("<MeterPMaxData {0} />", XML);
                System.IO.StringReader qReader = new System.IO.StringReader(qXML);
                Content = serializer.Deserialize(qReader) as MeterPMaxData;
            }
            catch
            {
            }
        }

        public static string GetContentXml(MeterPMaxData Content)
        {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(MeterPMaxData));
            MeterPMaxData Other = new MeterPMaxData();
            Other.Copy(Content);
            serializer.Serialize(writer, Other);
            string XMLstr = writer.ToString();
            String XML = InterchangeClient.XmlFragment(XMLstr, "MeterPMaxData");
            return XML;
        }

        /// <summary>
        /// Ordering is by the underlying enum value of PMaxCalculationType, then
        /// UserDefinedPercent, then UserDefinedMW; Version takes no part.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (!(obj is MeterPMaxData))
            {
                throw new ArgumentException("CompareTo() argument is not a MeterPMaxData", "obj");
            }
            else
            {
                MeterPMaxData Other = obj as MeterPMaxData;
                int Comp = this.PMaxCalculationType.CompareTo(Other.PMaxCalculationType);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.UserDefinedPercent.CompareTo(Other.UserDefinedPercent);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.UserDefinedMW.CompareTo(Other.UserDefinedMW);
                return Comp;
            }
        }
    }
}
