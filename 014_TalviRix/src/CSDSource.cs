/*
 * Holds ParentGID, ParentIID, the ToGID, ToIID and ToPin values in slots 0 and 1, plus MW and
 * Locked, as XML attributes of a source element. Every property just stores its string, and no
 * lookup or consistency check joins these values. The class defines no constructor, so only
 * SourceElement's Phase default of "0" applies, not the inherited fields that Battery assigns.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix
{
    public class CSDSource : SourceElement
    {
        private string parentGID;
        /// <summary>
        /// Slot 0 and slot 1 each have a ToGID, ToIID and ToPin; setting one member of a slot
        /// leaves the other two unchanged, so callers must keep them in step.
        /// </summary>
        private string toGID0;
        private string toGID1;
        private string toIID0;
        private string toIID1;
        private string toPin0;
        private string toPin1;
        private string parentIID;
        private string mW;
        private string locked;

	    [XmlAttribute ("ParentGID")] 
        [DefaultValue(null)]
        public string ParentGID
	    {
            get { return this.parentGID; }
            set { this.parentGID = value; }
	    }

	    [XmlAttribute ("ToGID0") ]
        [DefaultValue(null)]
        public string ToGID0
	    {
            get { return this.toGID0; }
            set { this.toGID0 = value; }
	    }

	    [XmlAttribute("ToGID1")]
        [DefaultValue(null)]
        public string ToGID1
	    {
            get { return this.toGID1; }
            set { this.toGID1 = value; }
	    }

	    [XmlAttribute("ToIID0")]
        [DefaultValue(null)]
        public string ToIID0
	    {
            get { return this.toIID0; }
            set { this.toIID0 = value; }
	    }

	    [XmlAttribute("ToIID1")]
        [DefaultValue(null)]
        public string ToIID1
	    {
            get { return this.toIID1; }
            set { this.toIID1 = value; }
	    }

	    [XmlAttribute("ToPin0")]
        [DefaultValue(null)]
        public string ToPin0
	    {
            get { return this.toPin0; }
            set { this.toPin0 = value; }
	    }

	    [XmlAttribute("ToPin1")]
        [DefaultValue(null)]
        public string ToPin1
	    {
            get { return this.toPin1; }
            set { this.toPin1 = value; }
	    }

	    [XmlAttribute("ParentIID")]
        [DefaultValue(null)]
        public string ParentIID
	    {
            get { return this.parentIID; }
            set { this.parentIID = value; }
	    }

	    /// <summary>
	    /// The XML attribute stays MW; the Alias text is separate and does not change the
	    /// serialized name.
	    /// </summary>
	    [XmlAttribute ("MW") ]
        [DefaultValue(null)]
        [Alias("MW Rating")]
        public string MW
	    {
		    get{ return this.mW;}
		    set{this.mW=value;}
	    }

	    [XmlAttribute ("Locked") ]
        [DefaultValue(null)]
        public string Locked
	    {
		    get{return this.locked;}
		    set{ this.locked = value;}
	    }
    }
}
