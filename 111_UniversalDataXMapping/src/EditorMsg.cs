/*
 * Holds one entry's mapping data in public fields, and the constructor gives every field an empty
 * string or a new empty collection or object, so none starts out null.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using CalneTor;

namespace Universal_DataX_Mapping
{
    public class EditorMsg
    {
        public EditorMsg()
        {
            Alias = string.Empty;
            Type = new SubType();
            Props = new DataBaseProp();
            Name = string.Empty;
            DBName = string.Empty;
            NamesCollection = new StringCollection();
            DirectMappedProps = new HashSet<string>();
            MappedProps = new HashSet<string>();
        }

        public string Alias;
        public SubType Type;
        public DataBaseProp Props;
        public string Name;
        public string DBName;
        public StringCollection NamesCollection;
        /// <summary>
        /// These two sets keep each property name once, since adding a name already present leaves
        /// the set unchanged; the StringCollection above keeps duplicates.
        /// </summary>
        public HashSet<string> DirectMappedProps;
        public HashSet<string> MappedProps;
    }
}
