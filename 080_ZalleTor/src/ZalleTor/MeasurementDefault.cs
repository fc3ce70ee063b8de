using System.Collections.Generic;

namespace ZalleTor
{
    /// <summary>
    /// One default measurement of a device profile: its tag type, the input tag name and enum,
    /// and the optional output, raw output (local setpoint) and quality tags, plus the default
    /// properties a protocol copy starts from. Also holds the lookups the protocol pages use.
    /// </summary>
    public class MeasurementDefault
    {
        public enum TagType
        {
            Analog,
            AnalogInteger,
            Digital,
            DigitalControl,
            AnalogControl,
            AnalogOutput,
            DigitalOutput,
        }

        /// <summary>Index 0 is no archival; 1-3 keep local history (AddNS), 4-6 the same with Add.</summary>
        public static readonly string[] Archivals = new string[] { "none", "setpoint", "current", "current+setpoint", "setpoint history", "current history", "current+setpoint history" };

        /// <summary>Import, generation and load, in the order MakeTagDoc reads them.</summary>
        public static readonly string[] MeterTypes = new string[] { "Import", "Generation", "Load" };

        /// <summary>Modbus register names and the table number each stands for.</summary>
        public static readonly string[] ModbusRegisters = new string[] { "Coil", "Discrete Input", "Input Register", "Holding Register" };
        public static readonly int[] ModbusRegisterValues = new int[] { 0, 1, 3, 4 };

        /// <summary>DNP3 object group names and their group numbers.</summary>
        public static readonly string[] DNPObjects = new string[] { "Binary Input", "Binary Output", "Counter", "Analog Input", "Analog Output" };
        public static readonly int[] DNPObjectValues = new int[] { 1, 10, 20, 30, 40 };

        public TagType tagType;
        public string tagName_input;
        public int tagEnum_input;
        public string tagName_output;
        public int tagEnum_output;
        public string tagName_outputRaw;
        public int tagEnum_outputRaw;
        public string tagName_quality;
        public int tagEnum_quality;
        public Dictionary<string, string> defaultProperties = new Dictionary<string, string>();

        public MeasurementDefault(TagType type, string nameInput, int enumInput)
            : this(type, nameInput, enumInput, string.Empty, -1, string.Empty, -1, string.Empty, -1)
        {
        }

        public MeasurementDefault(TagType type, string nameInput, int enumInput, string nameOutput, int enumOutput)
            : this(type, nameInput, enumInput, nameOutput, enumOutput, string.Empty, -1, string.Empty, -1)
        {
        }

        public MeasurementDefault(TagType type, string nameInput, int enumInput, string nameOutput, int enumOutput, string nameOutputRaw, int enumOutputRaw)
            : this(type, nameInput, enumInput, nameOutput, enumOutput, nameOutputRaw, enumOutputRaw, string.Empty, -1)
        {
        }

        public MeasurementDefault(TagType type, string nameInput, int enumInput, string nameOutput, int enumOutput,
            string nameOutputRaw, int enumOutputRaw, string nameQuality, int enumQuality)
        {
            tagType = type;
            tagName_input = nameInput;
            tagEnum_input = enumInput;
            tagName_output = nameOutput;
            tagEnum_output = enumOutput;
            tagName_outputRaw = nameOutputRaw;
            tagEnum_outputRaw = enumOutputRaw;
            tagName_quality = nameQuality;
            tagEnum_quality = enumQuality;
            defaultProperties["type"] = TypeName(type);
            defaultProperties["stateGroup"] = string.Empty;
            defaultProperties["Description"] = string.Empty;
        }

        bool IsDigital
        {
            get { return tagType == TagType.Digital || tagType == TagType.DigitalControl || tagType == TagType.DigitalOutput; }
        }

        static string TypeName(TagType type)
        {
            switch (type)
            {
                case TagType.Digital: return "Digital Input";
                case TagType.DigitalControl: return "Digital Control";
                case TagType.AnalogControl: return "Analog Control";
                case TagType.AnalogOutput: return "Analog Output";
                case TagType.DigitalOutput: return "Digital Output";
                default: return "Analog Input";
            }
        }

        MeasurementDefault Copy()
        {
            var copy = (MeasurementDefault)MemberwiseClone();
            copy.defaultProperties = new Dictionary<string, string>(defaultProperties);
            return copy;
        }

        /// <summary>Copy with the Modbus defaults: coil or holding register, bit or REAL 32.</summary>
        public MeasurementDefault CopyModbus()
        {
            var copy = Copy();
            bool control = tagType == TagType.DigitalControl || tagType == TagType.AnalogControl;
            copy.defaultProperties["registerType"] = IsDigital ? ModbusRegisters[control ? 0 : 1] : ModbusRegisters[control ? 3 : 2];
            copy.defaultProperties["format"] = IsDigital ? "BINARY" : "REAL 32";
            copy.defaultProperties["address"] = tagEnum_input.ToString();
            return copy;
        }

        /// <summary>Copy with the DNP3 defaults: the object group of the tag type.</summary>
        public MeasurementDefault CopyDnp()
        {
            var copy = Copy();
            bool control = tagType == TagType.DigitalControl || tagType == TagType.AnalogControl;
            copy.defaultProperties["dnpObject"] = IsDigital ? DNPObjects[control ? 1 : 0] : DNPObjects[control ? 4 : 3];
            copy.defaultProperties["address"] = tagEnum_input.ToString();
            return copy;
        }

        /// <summary>Copy with the IEC 61850 default: the variable name as data attribute.</summary>
        public MeasurementDefault CopyIec61850()
        {
            var copy = Copy();
            copy.defaultProperties["address"] = tagName_input;
            return copy;
        }

        /// <summary>Copy with the OPC DA default: the variable name as item.</summary>
        public MeasurementDefault CopyOPCDA()
        {
            var copy = Copy();
            copy.defaultProperties["address"] = tagName_input;
            return copy;
        }

        /// <summary>Copy for the device monitor: no address.</summary>
        public MeasurementDefault CopyPing()
        {
            var copy = Copy();
            copy.defaultProperties["address"] = string.Empty;
            return copy;
        }
    }
}
