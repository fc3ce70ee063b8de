/*
 * Serves as the root of the device hierarchy, holding identity, source-tracking, service-state,
 * status and user-field values that XmlSerializer maps to XML attributes. TrackNode and
 * TrackSegment are registered through XmlInclude so that Device-typed members can hold them. Most
 * properties are plain string pass-throughs that are omitted when null. A few setters do real
 * work: InService lower-cases its value, UserField2 to UserField7 cut text to 12 characters, and
 * IID and AlteredTime record that they were assigned so their ShouldSerialize methods can decide
 * whether to write them. InServiceState's getter filters the stored value through a fixed set of
 * names and returns "New" for anything else.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalviRix
{
    [System.Xml.Serialization.XmlInclude(typeof(TrackNode))]
    [System.Xml.Serialization.XmlInclude(typeof(TrackSegment))]
    public class Device
    {

        private string guid_spel;
        private string id;
        /// <summary>
        /// iid holds the stored IID value; its companion flag iidSet records whether IID was ever
        /// assigned through the setter.
        /// </summary>
        private uint iid;
        /// <summary>
        /// iidSet never returns to false, and the constructor's direct write to iid leaves it
        /// false.
        /// </summary>
        private bool iidSet;
        private string commentText;
        private string description;
        /// <summary>
        /// alteredTimeSet works like iidSet: the AlteredTime setter turns it on, and nothing turns
        /// it off.
        /// </summary>
        private string alteredTime;
        private bool alteredTimeSet;
        private string alteredBy;
        private string inService;
        private string inServiceState;
        private string sourceID;
        private string sourceIID;
        private string sourceGUID;
        private string otiGUID;
        private string otiSourceGUID;
        private string fDRTag;
        private string pdeAction;
        private string extRef;
        private string purged;
        private string pdeStatus;
        private string userField1;
        private string userField2;
        private string userField3;
        private string userField4;
        private string userField5;
        private string userField6;
        private string userField7;



        [System.Xml.Serialization.XmlAttribute("PdeStatus")]
        [System.ComponentModel.DefaultValue(null)]
        public string PdeStatus
        {
            get
            {
                return this.pdeStatus;
            }
            set
            {
                this.pdeStatus = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PdeAction")]
        [System.ComponentModel.DefaultValue(null)]
        public string PdeAction
        {
            get
            {
                return this.pdeAction;
            }
            set
            {
                this.pdeAction = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("SourceID")]
        [System.ComponentModel.DefaultValue(null)]
        public string SourceID
        {
            get
            {
                return this.sourceID;
            }
            set
            {
                this.sourceID = value;
            }
        }


        [System.Xml.Serialization.XmlAttribute("SourceIID")]
        [System.ComponentModel.DefaultValue(null)]
        public string SourceIID
        {
            get
            {
                return this.sourceIID;
            }
            set
            {
                this.sourceIID = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("SourceGUID")]
        [System.ComponentModel.DefaultValue(null)]
        public string SourceGUID
        {
            get
            {
                return this.sourceGUID;
            }
            set
            {
                this.sourceGUID = value;
            }
        }


        [System.Xml.Serialization.XmlAttribute("OtiGUID")]
        [System.ComponentModel.DefaultValue(null)]
        public string OtiGUID
        {
            get
            {
                return this.otiGUID;
            }
            set
            {
                this.otiGUID = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("OtiSourceGUID")]
        [System.ComponentModel.DefaultValue(null)]
        public string OtiSourceGUID
        {
            get
            {
                return this.otiSourceGUID;
            }
            set
            {
                this.otiSourceGUID = value;
            }
        }


        [System.Xml.Serialization.XmlAttribute("GUID_SPEL")]
        [System.ComponentModel.DefaultValue(null)]
        public string GUID_SPEL
        {
            get
            {
                return this.guid_spel;
            }
            set
            {
                this.guid_spel = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("ID")]
        [System.ComponentModel.DefaultValue(null)]
        public string ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }


        /// <summary>
        /// IID has no DefaultValue, so only ShouldSerializeIID decides whether it is written. A new
        /// Device writes no IID, while assigning any value, even 0, makes it written from then on.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("IID")]
        public uint IID
        {
            get
            {
                return this.iid;
            }
            set
            {
                this.iidSet = true;
                this.iid = value;
            }
        }
        /// <summary>
        /// Deserializing an IID attribute goes through the setter, so an object read with an IID
        /// keeps writing it back out.
        /// </summary>
        public bool ShouldSerializeIID()
        {
            return this.iidSet;
        }


        [System.Xml.Serialization.XmlAttribute("CommentText")]
        [System.ComponentModel.DefaultValue(null)]
        public string CommentText
        {
            get
            {
                return this.commentText;
            }
            set
            {
                this.commentText = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Description")]
        [System.ComponentModel.DefaultValue(null)]
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// AlteredTime follows the IID pattern: after any assignment, even null,
        /// ShouldSerializeAlteredTime returns true.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("AlteredTime")]
        public string AlteredTime
        {
            get
            {
                return this.alteredTime;
            }
            set
            {
                this.alteredTimeSet = true;
                this.alteredTime = value;
            }
        }
        public bool ShouldSerializeAlteredTime()
        {
            return this.alteredTimeSet;
        }

        [System.Xml.Serialization.XmlAttribute("AlteredBy")]
        [System.ComponentModel.DefaultValue(null)]
        public string AlteredBy
        {
            get
            {
                return this.alteredBy;
            }
            set
            {
                this.alteredBy = value;
            }
        }


        /// <summary>
        /// The constructor writes "true" straight into the field. Later assignments are
        /// lower-cased, so "TRUE" becomes "true", and null is stored as null. No check limits the
        /// value to true or false.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("InService")]
        public string InService
        {
            get
            {
                return this.inService;
            }
            set
            {
                this.inService = value == null ? value : value.ToLower();
            }
        }

        /// <summary>
        /// Matching uses the default string comparer, so it is exact and case-sensitive:
        /// "as-built", or "As-Built" with a trailing space, is not a member. Each instance gets its
        /// own set, initialized before the constructor body runs.
        /// </summary>
        private System.Collections.Generic.HashSet<string> serviceStateHashSet = new HashSet<string> { "As-Built", "New", "Future", "Moved", "Modified", "Removed", "Warehouse", "Abandoned", "Repair Shop" };

        [System.Xml.Serialization.XmlAttribute("FDRTag")]
        [System.ComponentModel.DefaultValue(null)]
        public string FDRTag
        {
            get
            {
                return this.fDRTag;
            }
            set
            {
                this.fDRTag = value;
            }
        }
        /// <summary>
        /// The setter stores any text unchanged; only reads are filtered. A stored null fails
        /// Contains and reads as "New". Because XmlSerializer writes the getter's result, an
        /// unlisted value such as "Retired" is written out as "New".
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("InServiceState")]
        public string InServiceState
        {
            get
            {
                if (this.serviceStateHashSet.Contains(this.inServiceState))
                {
                    return this.inServiceState;
                }
                else
                {
                    return "New";
                }
            }
            set
            {
                this.inServiceState = value;
            }
        }

        /// <summary>
        /// isDC is protected so that subclass constructors, such as DCProtectiveDevice's, can set
        /// it directly. It reaches XML only through IsDC, as the DC attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        protected bool isDC;

        /// <summary>
        /// When reading, a DC value from the XML overrides the constructor's setting, because the
        /// deserializer assigns it after construction.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DC")]
        [System.ComponentModel.DefaultValue(null)]
        public bool IsDC
        {
            get
            {
                return this.isDC;
            }
            set
            {
                this.isDC = value;

            }
        }
        [System.Xml.Serialization.XmlAttribute("ExtRef")]
        [System.ComponentModel.DefaultValue(null)]
        public string ExtRef
        {
            get
            {
                return this.extRef;
            }
            set
            {
                this.extRef = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Purged")]
        [System.ComponentModel.DefaultValue(null)]
        public string Purged
        {
            get
            {
                return this.purged;
            }
            set
            {
                this.purged = value;
            }
        }


        /// <summary>
        /// UserField1 is stored in full, while UserField2 to UserField7 below are capped at 12
        /// characters.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("UserField1")]
        [System.ComponentModel.DefaultValue(null)]
        public string UserField1
        {
            get
            {
                return this.userField1;
            }
            set
            {
                this.userField1 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("UserField2")]
        [System.ComponentModel.DefaultValue(null)]
        public string UserField2
        {
            get
            {
                return this.userField2;
            }
            set
            {
                if (value != null)
                {
                    // Keeps the first 12 characters: the 16-character "ABCDEFGHIJKLMNOP" becomes
                    // "ABCDEFGHIJKL". "ABC" and "" are kept whole, because the length check picks
                    // value.Length when it is under 12.
                    this.userField2 = value.Substring(0, value.Length < 12 ? value.Length : 12);
                }
                else
                {
                    this.userField2 = value;
                }
            }
        }

        [System.Xml.Serialization.XmlAttribute("UserField3")]
        [System.ComponentModel.DefaultValue(null)]
        public string UserField3
        {
            get
            {
                return this.userField3;
            }
            set
            {
                if (value != null)
                {
                    // The same 12-character cap as UserField2; null passes through as null.
                    this.userField3 = value.Substring(0, value.Length < 12 ? value.Length : 12);
                }
                else
                {
                    this.userField3 = value;
                }
            }
        }

        [System.Xml.Serialization.XmlAttribute("UserField4")]
        [System.ComponentModel.DefaultValue(null)]
        public string UserField4
        {
            get
            {
                return this.userField4;
            }
            set
            {
                if (value != null)
                {
                    // The same 12-character cap, applied on every assignment, including
                    // deserialization.
                    this.userField4 = value.Substring(0, value.Length < 12 ? value.Length : 12);
                }
                else
                {
                    this.userField4 = value;
                }
            }
        }

        [System.Xml.Serialization.XmlAttribute("UserField5")]
        [System.ComponentModel.DefaultValue(null)]
        public string UserField5
        {
            get
            {
                return this.userField5;
            }
            set
            {
                if (value != null)
                {
                    // The same 12-character cap; a value of exactly 12 characters is kept
                    // unchanged.
                    this.userField5 = value.Substring(0, value.Length < 12 ? value.Length : 12);
                }
                else
                {
                    this.userField5 = value;
                }
            }
        }

        [System.Xml.Serialization.XmlAttribute("UserField6")]
        [System.ComponentModel.DefaultValue(null)]
        public string UserField6
        {
            get
            {
                return this.userField6;
            }
            set
            {
                if (value != null)
                {
                    // The same 12-character cap as the other capped user fields.
                    this.userField6 = value.Substring(0, value.Length < 12 ? value.Length : 12);
                }
                else
                {
                    this.userField6 = value;
                }
            }
        }

        [System.Xml.Serialization.XmlAttribute("UserField7")]
        [System.ComponentModel.DefaultValue(null)]
        public string UserField7
        {
            get
            {
                return this.userField7;
            }
            set
            {
                if (value != null)
                {
                    // The same 12-character cap as the other capped user fields.
                    this.userField7 = value.Substring(0, value.Length < 12 ? value.Length : 12);
                }
                else
                {
                    this.userField7 = value;
                }
            }
        }


        /// <summary>
        /// InServiceState is assigned through its property, but iid and inService are written
        /// directly, so iidSet is not set and no lower-casing runs. alteredTimeSet also stays
        /// false, so a fresh device writes neither IID nor AlteredTime.
        /// </summary>
        public Device()
        {

            this.InServiceState = "As-Built";
            this.isDC = false;
            this.iid = 0;
            this.inService = "true";
        }
    }
}
