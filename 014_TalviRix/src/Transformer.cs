/*
 * Extends BranchElement with transformer descriptor strings, each a plain pass-through that
 * XmlSerializer maps to an XML attribute of the same name. Four properties carry
 * DefaultValue(null) and are skipped when null. PrimConnectionButton and PrimGroundingType have no
 * DefaultValue, so their output is not filtered against a default. The constructor adds nothing
 * beyond what the base constructors set.
 */
using System;

namespace TalviRix
{
    public class Transformer : BranchElement
    {
        private string className;
        private string dataFromLib;
        private string manufacturerName;
        private string typeName;
        private string primConnectionButton;
        private string primGroundingType;

        /// <summary>
        /// ClassName and TypeName carry the Alias texts "Class Name" and "Type", which differ from
        /// their XML attribute names. The XML uses only the names given in XmlAttribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ClassName")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Class Name")]
        public string ClassName
        {
            get
            {
                return this.className;
            }
            set
            {
                this.className = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("DataFromLib")]
        [System.ComponentModel.DefaultValue(null)]
        public string DataFromLib
        {
            get
            {
                return this.dataFromLib;
            }
            set
            {
                this.dataFromLib = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("ManufacturerName")]
        [System.ComponentModel.DefaultValue(null)]
        public string ManufacturerName
        {
            get
            {
                return this.manufacturerName;
            }
            set
            {
                this.manufacturerName = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("TypeName")]
        [Alias("Type")]
        [System.ComponentModel.DefaultValue(null)]
        public string TypeName
        {
            get
            {
                return this.typeName;
            }
            set
            {
                this.typeName = value;
            }
        }
        /// <summary>
        /// The Alias "Primary Grounding Connection" differs from both the property name and the
        /// attribute name "PrimConnectionButton".
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PrimConnectionButton")]
        [Alias("Primary Grounding Connection")]
        public string PrimConnectionButton
        {
            get
            {
                return this.primConnectionButton;
            }
            set
            {
                this.primConnectionButton = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("PrimGroundingType")]
        [Alias("Primary Grounding Type")]
        public string PrimGroundingType
        {
            get
            {
                return this.primGroundingType;
            }
            set
            {
                this.primGroundingType = value;
            }
        }

        public Transformer()
        {
        }

    }
}
