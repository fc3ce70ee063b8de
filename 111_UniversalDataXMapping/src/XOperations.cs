/*
 * Groups six public values into one value type, each set by the constructor.
 */
namespace Universal_DataX_Mapping
{
    internal struct XOperations
    {
        public string name;
        public string content;
        public bool check;
        public string prop;
        public string desc;
        public string unit;

        /// <summary>
        /// Copies each argument into the field of the same name, without checking or changing any
        /// value.
        /// </summary>
        public XOperations(string name, string content, bool check, string prop, string desc, string unit)
        {
            this.content = content;
            this.name = name;
            this.check = check;
            this.prop = prop;
            this.desc = desc;
            this.unit = unit;
        }
    }
}
