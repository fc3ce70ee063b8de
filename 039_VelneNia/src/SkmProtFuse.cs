/*
 * Defines the fuse record built from the protection XML, the PTW fuse description with a method
 * that writes a few of its fields as one XML element, and a comparer that lets PTWFuse act as a
 * dictionary key by field values. Equals and the hash agree on name, manufacturer, function and
 * type. OccurID takes part only in Equals, so fuses differing just in OccurID share a hash but are
 * separate keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;

namespace VelneNia
{
    public class SkmProtFuse : ISkmProtDevice
    {
        public SkmProtFuse()
        {
            // Created at construction so the readers can set its name and fill its settings and
            // property maps at once.
            this.ProtFunction = new ProtFunction();
        }

        public string FunctionName { get; set; }
        public string DeviceID { get; set; }
        public ProtFunction ProtFunction { get; set; }

        #region ISkmProtDevice Members
        public int IndexID
        {
            get;set;
        }

        #endregion
    }

    public class PTWFuse : IPTWProtDevice
    {
        public string PtwDevID { get; set; }
        public string PtwDevName { get; set; }
        public string PtwMfr { get; set; }
        public string PtwFunction { get; set; }
        public string PtwModel { get; set; }
        public string PtwType { get; set; }

        /// <summary>
        /// Name, function, manufacturer and model start empty because the comparer calls Equals and
        /// GetHashCode directly on name, manufacturer and function. PtwType stays null, which the
        /// comparer handles.
        /// </summary>
        public PTWFuse()
        {
            this.PtwDevName = string.Empty;
            this.PtwFunction = string.Empty;
            this.PtwMfr = string.Empty;
            this.PtwModel = string.Empty;
            this.OccurID = "0";
        }
        
        public string PtwMaxKV { get; set; }
        public string PtwSpeed { get; set; }
        public string ContAmp { get; set; }
        public string IntKA { get; set; }
        public string OccurID { get; set; }

        /// <summary>
        /// Writes only name, function, manufacturer and model. Values are XML-escaped before they
        /// are inserted.
        /// </summary>
        public StringBuilder CreateXmlString()
        {
            StringBuilder build = new StringBuilder();
            build.Append("<PTWFuse ");
            build.Append("PtwDevName = \"" + SecurityElement.Escape(this.PtwDevName) + "\" ");
            build.Append("PtwFunction = \"" + SecurityElement.Escape(this.PtwFunction) + "\" ");
            build.Append("PtwMfr = \"" + SecurityElement.Escape(this.PtwMfr) + "\" ");
            build.Append("PtwModel = \"" + SecurityElement.Escape(this.PtwModel) + "\"");
            build.Append("/>");
            return build;
        }
    }

    public class PTWFuseEqualityComparer : IEqualityComparer<PTWFuse>
    {

        /// <summary>
        /// Two fuses match when name, manufacturer, function and type are equal and OccurID is
        /// equal, or when OccurID is null on both. A null PtwType only matches another null PtwType.
        /// </summary>
        public bool Equals(PTWFuse x, PTWFuse y)
        {
            // Instance Equals on x's name, manufacturer and function throws if either argument or
            // one of x's fields is null. Type goes through static string.Equals, which accepts
            // nulls.
            bool b1 = x.PtwDevName.Equals(y.PtwDevName) &&
            x.PtwMfr.Equals(y.PtwMfr) &&
            x.PtwFunction.Equals(y.PtwFunction) &&
            string.Equals(x.PtwType, y.PtwType);

            if (b1 &&
                x.OccurID == null && y.OccurID == null)
                return true;
            if (b1 &&
                x.OccurID != null && y.OccurID != null &&
                x.OccurID.Equals(y.OccurID))
                return true;

            return false;
        }

        public int GetHashCode(PTWFuse obj)
        {
            // XOR of the name, manufacturer, function and type hashes, with 0 for a null type.
            // Equal fuses share all four fields, so they always hash alike.
            int hashPtwDevName = obj.PtwDevName.GetHashCode();
            int hashPtwMfr = obj.PtwMfr.GetHashCode();
            int hashPtwFunction = obj.PtwFunction.GetHashCode();
            int hashPtwModel = obj.PtwType == null ? 0 : obj.PtwType.GetHashCode();
            int d = hashPtwDevName ^ hashPtwMfr ^ hashPtwFunction ^ hashPtwModel;
            return d;
        }
    }
}
