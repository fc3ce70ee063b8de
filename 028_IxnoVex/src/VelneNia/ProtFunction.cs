using System.Collections.Generic;

namespace VelneNia
{
    /// <summary>
    /// A named protection function. Both tables are created empty, so readers can add to them
    /// without null checks.
    /// </summary>
    public class ProtFunction
    {
        public string name;
        public Dictionary<string, string> property;
        public Dictionary<string, string> settings;
        public ProtFunction()
        {
            this.property = new Dictionary<string, string>();
            this.settings = new Dictionary<string, string>();
        }
    }
}
