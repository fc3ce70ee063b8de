/*
 * Defines the relay record built from the protection XML, the PTW relay description used as the
 * key in MappedRelayDevReader, and its comparer. Equality uses name, manufacturer, function, model
 * type and OccurID. The hash covers the first four, so equal relays always share a hash.
 */
using System;
using System.Collections.Generic;

namespace VelneNia
{
    public class SkmProtRelay : ISkmProtDevice
    {
        public SkmProtRelay()
        {
            this.ProtFunction = new ProtFunction();
        }
        #region ISkmProtDevice Members


        public string FunctionName { get; set; }
        public string DeviceID { get; set; }
        public ProtFunction ProtFunction { get; set; }
        public int IndexID
        {
            get;
            set;
        }

        #endregion
    }


    /// <summary>
    /// Relay as described by the source tool. PtwModelType is not set by the constructor, so the
    /// comparer allows it to be null.
    /// </summary>
    public class PTWRelay : IPTWProtDevice
    {
        public string PtwDevID { get; set; }
        public string PtwDevName { get; set; }
        public string PtwMfr { get; set; }
        public string PtwFunction { get; set; }
        public string PtwRelayCTPrim { get; set; }
        public string PtwRelayCTSec { get; set; }
        public string PtwModel { get; set; }
        public string PtwLVCBRating { get; set; }
        public string PtwModelType { get; set; }

        /// <summary>
        /// PtwDevID, PtwRelayCTPrim, PtwRelayCTSec, PtwLVCBRating and PtwModelType stay null until
        /// set; OccurID starts at "0".
        /// </summary>
        public PTWRelay()
        {
            this.PtwDevName = string.Empty;
            this.PtwFunction = string.Empty;
            this.PtwMfr = string.Empty;
            this.PtwModel = string.Empty;
            this.OccurID = "0";
        }

        #region IPTWProtDevice Members

        public string OccurID { get; set; }

        #endregion
    }

    public class PTWRelayEqualityComparer : IEqualityComparer<PTWRelay>
    {

        public bool Equals(PTWRelay x, PTWRelay y)
        {
            // PtwModel is not compared, so relays that differ only in model count as the same key.
            // OccurID must match, or be null on both.
            bool b1 = x.PtwDevName.Equals(y.PtwDevName) &&
            x.PtwMfr.Equals(y.PtwMfr) &&
            x.PtwFunction.Equals(y.PtwFunction) &&
            string.Equals(x.PtwModelType, y.PtwModelType);

            if (b1 &&
                x.OccurID == null && y.OccurID == null)
                return true;
            if (b1 &&
                x.OccurID != null && y.OccurID != null &&
                x.OccurID.Equals(y.OccurID))
                return true;

            return false;
        }

        public int GetHashCode(PTWRelay obj)
        {

            // A null PtwModelType adds 0 to the XOR of name, manufacturer and function hashes.
            int hashPtwDevName = obj.PtwDevName.GetHashCode();
            int hashPtwMfr = obj.PtwMfr.GetHashCode();
            int hashPtwFunction = obj.PtwFunction.GetHashCode();
            int hashPtwModel = obj.PtwModelType == null ? 0 : obj.PtwModelType.GetHashCode();

            int d = hashPtwDevName ^ hashPtwMfr ^ hashPtwFunction ^ hashPtwModel;
            return d;
        }

    }
}
