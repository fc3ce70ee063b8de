/*
 * Defines the LVCB record produced by the protection XML reader, the PTW LVCB description made of
 * many string fields, and a comparer that keys PTWLVCB by field values. Equality needs name,
 * manufacturer, function, model and OccurID to match; the hash uses only the first four.
 */
using System;
using System.Collections.Generic;

namespace VelneNia
{
    public class SkmProtLVCB : ISkmProtDevice
    {
        public SkmProtLVCB()
        {
            // Ready at construction so the reader can fill settings and properties directly.
            this.ProtFunction = new ProtFunction();
        }
        #region ISkmProtDevice Members


        public string FunctionName { get; set; }
        public string DeviceID { get; set; }
        public ProtFunction ProtFunction { get; set; }

        public int IndexID
        {
            get;set;
        }

        #endregion
    }

    public class PTWLVCB : IPTWProtDevice
    {
        #region IPTWProtDevice Members


        /// <summary>
        /// Takes part in equality but not in the hash. The constructor sets "0", and null on both
        /// sides also counts as equal.
        /// </summary>
        public string OccurID { get; set; }

        public string PtwDevID
        {
            get;set;
        }

        public string PtwDevName
        {
            get;set;
        }

        public string PtwMfr
        {
            get;set;
        }

        public string PtwFunction
        {
            get;set;
        }

        public string PtwModel
        {
            get;set;
        }

        public string PtwModelDesc
        {
            get;set;
        }

        public string PtwDevDesc
        {
            get;set;
        }

        public string PtwDevVol
        {
            get;set;
        }

        public string PtwInterkA
        {
            get;set;
        }

        public string PtwPlugSensor
        {
            get;set;
        }

        public string PtwCurrentCarry
        {
            get;set;
        }

        public string PtwFrameRating
        {
            get;set;
        }

        public string PtwTccNo
        {
            get;set;
        }

        public string PtwCatalogNo
        {
            get;set;
        }

        public string LTPU
        {
            get;set;
        }

        public string LTD
        {
            get;set;
        }

        public string LTL2t
        {
            get;set;
        }

        public string STPU
        {
            get;set;
        }

        public string STD
        {
            get;set;
        }

        public string STL2T
        {
            get;set;
        }

        public string INST
        {
            get;set;
        }

        public string INSTDelay
        {
            get;set;
        }

        public string GFPU
        {
            get;set;
        }

        public string GFD
        {
            get;set;
        }

        public string GFINST
        {
            get;set;
        }
        #endregion

        /// <summary>
        /// Every string field except PtwDevID and PtwPlugSensor is set here, OccurID to "0" and the
        /// rest to empty strings. As a result, a default object never gives the comparer a null
        /// name, manufacturer, function or model.
        /// </summary>
        public PTWLVCB()
        {
            this.PtwDevName = string.Empty;
            this.PtwFunction = string.Empty;
            this.PtwMfr = string.Empty;
            this.PtwModel = string.Empty;
            this.PtwModelDesc = string.Empty;
            this.PtwDevDesc = string.Empty;
            this.PtwDevVol = string.Empty;
            this.PtwInterkA = string.Empty;
            this.PtwCurrentCarry = string.Empty;
            this.PtwFrameRating = string.Empty;
            this.PtwTccNo = string.Empty;
            this.PtwCatalogNo = string.Empty;
            this.LTPU = string.Empty;
            this.LTD = string.Empty;
            this.LTL2t = string.Empty;
            this.STPU = string.Empty;
            this.STD = string.Empty;
            this.STL2T = string.Empty;
            this.INST = string.Empty;
            this.INSTDelay = string.Empty;
            this.GFPU = string.Empty;
            this.GFD = string.Empty;
            this.GFINST = string.Empty;
            this.OccurID = "0";
        }
    }

    public class PTWLVCBEqualityComparer : IEqualityComparer<PTWLVCB>
    {

        /// <summary>
        /// Unlike the fuse and relay comparers, this one compares model with instance Equals, so a
        /// null PtwModel on x throws. OccurID must match, or be null on both.
        /// </summary>
        public bool Equals(PTWLVCB x, PTWLVCB y)
        {
            bool b1 = x.PtwDevName.Equals(y.PtwDevName) &&
            x.PtwMfr.Equals(y.PtwMfr) &&
            x.PtwFunction.Equals(y.PtwFunction) &&
            x.PtwModel.Equals(y.PtwModel);

            if (b1 &&
                x.OccurID == null && y.OccurID == null)
                return true;
            if (b1 &&
                x.OccurID != null && y.OccurID != null &&
                x.OccurID.Equals(y.OccurID))
                return true;

            return false;
        }

        public int GetHashCode(PTWLVCB obj)
        {

            // XOR of the four compared field hashes. Breakers equal in these fields but with
            // OccurID "0" and "1" hash alike yet remain separate keys.
            int hashPtwDevName = obj.PtwDevName.GetHashCode();
            int hashPtwMfr = obj.PtwMfr.GetHashCode();
            int hashPtwFunction = obj.PtwFunction.GetHashCode();
            int hashPtwModel = obj.PtwModel.GetHashCode();

            int d = hashPtwDevName ^ hashPtwMfr ^ hashPtwFunction ^ hashPtwModel;
            return d;
        }

    }
}
