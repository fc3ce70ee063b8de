/*
 * Holds one record of string identifiers, each a type, oid and uid triple: one for the record
 * itself, one for a from end and a numbered series of to slots. Both constructors give every
 * instance its own hs_guidGis set; the default constructor also sets each field to an empty
 * string, while the copy constructor takes its values from another instance. Connections gathers
 * the oid of to slots 1 through 21 into that shared set, so repeated and empty oids collapse to
 * one entry each. The properties read and write the fields directly, and nothing recalculates the
 * set until Connections is called again.
 */
using System;
using System.Collections.Generic;


namespace TDUpdate
{
    public partial class GNConsData
    {
        /// <summary>
        /// The record's own type, oid and uid, read and written through FeatureType, OID and UID;
        /// Connections never reads them.
        /// </summary>
        private String featureType;
        private String oid;
        private String uid;

        /// <summary>
        /// The from end triple, stored and copied like the to slots but not part of the set
        /// Connections builds.
        /// </summary>
        private String fromType;
        private String fromOid;
        private String fromUid;

        /// <summary>
        /// Each numbered to slot is a type, oid and uid triple; only the oid of each slot feeds
        /// Connections.
        /// </summary>
        private String to1Type;
        private String to1Oid;
        private String to1Uid;

        /// <summary>
        /// Adding or removing a slot means changing, in step, this field list, both constructors,
        /// Connections and the property region, since nothing loops over slots.
        /// </summary>
        private String to2Type;
        private String to2Oid;
        private String to2Uid;

        private String to3Type;
        private String to3Oid;
        private String to3Uid;

        private String to4Type;
        private String to4Oid;
        private String to4Uid;

        private String to5Type;
        private String to5Oid;
        private String to5Uid;

        private String to6Type;
        private String to6Oid;
        private String to6Uid;

        private String to7Type;
        private String to7Oid;
        private String to7Uid;

        private String to8Type;
        private String to8Oid;
        private String to8Uid;

        private String to9Type;
        private String to9Oid;
        private String to9Uid;

        private String to10Type;
        private String to10Oid;
        private String to10Uid;

        private String to11Type;
        private String to11Oid;
        private String to11Uid;

        private String to12Type;
        private String to12Oid;
        private String to12Uid;

        private String to13Type;
        private String to13Oid;
        private String to13Uid;

        private String to14Type;
        private String to14Oid;
        private String to14Uid;

        private String to15Type;
        private String to15Oid;
        private String to15Uid;

        private String to16Type;
        private String to16Oid;
        private String to16Uid;

        private String to17Type;
        private String to17Oid;
        private String to17Uid;

        private String to18Type;
        private String to18Oid;
        private String to18Uid;

        private String to19Type;
        private String to19Oid;
        private String to19Uid;

        private String to20Type;
        private String to20Oid;
        private String to20Uid;

        private String to21Type;
        private String to21Oid;
        private String to21Uid;

        private String to22Type;
        private String to22Oid;
        private String to22Uid;


        private String to23Type;
        private String to23Oid;
        private String to23Uid;

        /// <summary>
        /// Result buffer owned by this instance: Connections clears and refills this same set and
        /// returns it, so a set obtained earlier changes on the next call. Being public, it can
        /// also be altered by other code between calls, and Connections discards any such changes.
        /// </summary>
        public HashSet<String> hs_guidGis;

        /// <summary>
        /// Starting every field at an empty string rather than null means a fresh record reads back
        /// empty strings, and Connections on it returns a set holding only the empty string, Count
        /// 1.
        /// </summary>
        public GNConsData()
        {

            featureType = string.Empty;
            oid = string.Empty;
            uid = string.Empty;


            fromType = string.Empty;
            fromOid = string.Empty;
            fromUid = string.Empty;

            // Empty rather than null lets callers compare with string.Empty or call string methods
            // on a fresh record without a null check.
            to1Type = string.Empty;
            to1Oid = string.Empty;
            to1Uid = string.Empty;

            to2Type = string.Empty;
            to2Oid = string.Empty;
            to2Uid = string.Empty;

            to3Type = string.Empty;
            to3Oid = string.Empty;
            to3Uid = string.Empty;

            to4Type = string.Empty;
            to4Oid = string.Empty;
            to4Uid = string.Empty;

            to5Type = string.Empty;
            to5Oid = string.Empty;
            to5Uid = string.Empty;

            to6Type = string.Empty;
            to6Oid = string.Empty;
            to6Uid = string.Empty;

            to7Type = string.Empty;
            to7Oid = string.Empty;
            to7Uid = string.Empty;

            to8Type = string.Empty;
            to8Oid = string.Empty;
            to8Uid = string.Empty;

            to9Type = string.Empty;
            to9Oid = string.Empty;
            to9Uid = string.Empty;

            to10Type = string.Empty;
            to10Oid = string.Empty;
            to10Uid = string.Empty;

            to11Type = string.Empty;
            to11Oid = string.Empty;
            to11Uid = string.Empty;

            to12Type = string.Empty;
            to12Oid = string.Empty;
            to12Uid = string.Empty;

            to13Type = string.Empty;
            to13Oid = string.Empty;
            to13Uid = string.Empty;

            to14Type = string.Empty;
            to14Oid = string.Empty;
            to14Uid = string.Empty;

            to15Type = string.Empty;
            to15Oid = string.Empty;
            to15Uid = string.Empty;

            to16Type = string.Empty;
            to16Oid = string.Empty;
            to16Uid = string.Empty;

            to17Type = string.Empty;
            to17Oid = string.Empty;
            to17Uid = string.Empty;

            to18Type = string.Empty;
            to18Oid = string.Empty;
            to18Uid = string.Empty;

            to19Type = string.Empty;
            to19Oid = string.Empty;
            to19Uid = string.Empty;

            to20Type = string.Empty;
            to20Oid = string.Empty;
            to20Uid = string.Empty;

            to21Type = string.Empty;
            to21Oid = string.Empty;
            to21Uid = string.Empty;


            to22Type = string.Empty;
            to22Oid = string.Empty;
            to22Uid = string.Empty;

            to23Type = string.Empty;
            to23Oid = string.Empty;
            to23Uid = string.Empty;

            // Created here so Connections can call Clear and Add without a null check.
            hs_guidGis = new HashSet<string>();

        }

        /// <summary>
        /// Copies the string references from dat; strings are immutable, so later assignments to
        /// dat's properties replace dat's fields and leave this copy unchanged. A null dat throws
        /// NullReferenceException on the first field read. Values that were null in dat stay null
        /// here.
        /// </summary>
        public GNConsData(GNConsData dat)
        {
            featureType = dat.featureType;
            oid = dat.oid;
            uid = dat.uid;


            fromType = dat.fromType;
            fromOid = dat.fromOid;
            fromUid = dat.fromUid;

            // Copied one field at a time; adding a field to the class needs a matching line here
            // or the copy keeps its default value.
            to1Type = dat.to1Type;
            to1Oid = dat.to1Oid;
            to1Uid = dat.to1Uid;

            to2Type = dat.to2Type;
            to2Oid = dat.to2Oid;
            to2Uid = dat.to2Uid;

            to3Type = dat.to3Type;
            to3Oid = dat.to3Oid;
            to3Uid = dat.to3Uid;

            to4Type = dat.to4Type;
            to4Oid = dat.to4Oid;
            to4Uid = dat.to4Uid;

            to5Type = dat.to5Type;
            to5Oid = dat.to5Oid;
            to5Uid = dat.to5Uid;

            to6Type = dat.to6Type;
            to6Oid = dat.to6Oid;
            to6Uid = dat.to6Uid;

            to7Type = dat.to7Type;
            to7Oid = dat.to7Oid;
            to7Uid = dat.to7Uid;

            to8Type = dat.to8Type;
            to8Oid = dat.to8Oid;
            to8Uid = dat.to8Uid;

            to9Type = dat.to9Type;
            to9Oid = dat.to9Oid;
            to9Uid = dat.to9Uid;

            to10Type = dat.to10Type;
            to10Oid = dat.to10Oid;
            to10Uid = dat.to10Uid;

            to11Type = dat.to11Type;
            to11Oid = dat.to11Oid;
            to11Uid = dat.to11Uid;

            to12Type = dat.to12Type;
            to12Oid = dat.to12Oid;
            to12Uid = dat.to12Uid;


            to13Type = dat.to13Type;
            to13Oid = dat.to13Oid;
            to13Uid = dat.to13Uid;

            to14Type = dat.to14Type;
            to14Oid = dat.to14Oid;
            to14Uid = dat.to14Uid;

            to15Type = dat.to15Type;
            to15Oid = dat.to15Oid;
            to15Uid = dat.to15Uid;

            to16Type = dat.to16Type;
            to16Oid = dat.to16Oid;
            to16Uid = dat.to16Uid;

            to17Type = dat.to17Type;
            to17Oid = dat.to17Oid;
            to17Uid = dat.to17Uid;

            to18Type = dat.to18Type;
            to18Oid = dat.to18Oid;
            to18Uid = dat.to18Uid;

            to19Type = dat.to19Type;
            to19Oid = dat.to19Oid;
            to19Uid = dat.to19Uid;

            to20Type = dat.to20Type;
            to20Oid = dat.to20Oid;
            to20Uid = dat.to20Uid;

            to21Type = dat.to21Type;
            to21Oid = dat.to21Oid;
            to21Uid = dat.to21Uid;

            // The copy gets a new empty set instead of dat's, so the two never share a buffer and
            // the copy's set stays empty until Connections runs on it.
            hs_guidGis = new HashSet<string>();


        }

        /// <summary>
        /// Rebuilds the set from the oid of to slots 1 through 21, in slot order, and returns the
        /// set itself rather than a copy. A HashSet keeps one of each value, so with To1OID and
        /// To2OID both "A" and the other slots empty the result is {"A", ""}, Count 2. Type and uid
        /// values and the from end never contribute.
        /// </summary>
        public HashSet<String> Connections()
        {
            // Clearing first keeps oids from an earlier call out of the result after a slot has
            // been changed or emptied.
            hs_guidGis.Clear();

            // A slot set to null through its property adds a null entry, which HashSet<string>
            // accepts once like any other value.
            hs_guidGis.Add(to1Oid);
            hs_guidGis.Add(to2Oid);
            // Adding the same value twice is harmless; HashSet.Add returns false and leaves the
            // set as it was, so the result never exceeds 21 entries.
            hs_guidGis.Add(to3Oid);
            hs_guidGis.Add(to4Oid);
            hs_guidGis.Add(to5Oid);
            hs_guidGis.Add(to6Oid);
            hs_guidGis.Add(to7Oid);
            hs_guidGis.Add(to8Oid);
            hs_guidGis.Add(to9Oid);
            hs_guidGis.Add(to10Oid);
            hs_guidGis.Add(to11Oid);
            hs_guidGis.Add(to12Oid);
            hs_guidGis.Add(to13Oid);
            hs_guidGis.Add(to14Oid);
            hs_guidGis.Add(to15Oid);
            hs_guidGis.Add(to16Oid);
            hs_guidGis.Add(to17Oid);
            hs_guidGis.Add(to18Oid);
            hs_guidGis.Add(to19Oid);
            hs_guidGis.Add(to20Oid);
            // The last Add; after it the set holds between 1 and 21 entries, 1 when all 21 oids
            // are equal, including the all-empty case.
            hs_guidGis.Add(to21Oid);

            // Callers that must keep this result past the next call need to copy it, since the
            // same instance is cleared then.
            return hs_guidGis;
            
        }

        #region Properties

        /// <summary>
        /// Each property is a plain pass-through: the getter returns its field and the setter
        /// stores the value unchanged, with no null check, trimming or validation.
        /// </summary>
        public String FeatureType
        {
            get { return this.featureType; }
            set { this.featureType = value; }
        }
        /// <summary>
        /// OID and UID identify the record itself and are not added to the set by Connections.
        /// </summary>
        public String OID
        {
            get { return this.oid; }
            set { this.oid = value; }
        }
        public String UID
        {
            get { return this.uid; }
            set { this.uid = value; }
        }
        /// <summary>
        /// Setting the from end triple has no effect on what Connections returns.
        /// </summary>
        public String FromType
        {
            get { return this.fromType; }
            set { this.fromType = value; }
        }
        public String FromOID
        {
            get { return this.fromOid; }
            // Nothing checks FromOID against the ToNOID values, so the same oid may appear at both
            // ends.
            set { this.fromOid = value; }
        }

        public String FromUID
        {
            get { return this.fromUid; }
            set { this.fromUid = value; }
        }


        /// <summary>
        /// Only the ToNOID properties affect Connections; ToNType and ToNUID values are stored but
        /// not gathered.
        /// </summary>
        public String To1Type
        {
            get { return this.to1Type; }
            set { this.to1Type = value; }
        }
        /// <summary>
        /// A change made here reaches hs_guidGis only when Connections is called again.
        /// </summary>
        public String To1OID
        {
            get { return this.to1Oid; }
            set { this.to1Oid = value; }
        }

        /// <summary>
        /// Assigning null here replaces the constructor's empty string with null, and the copy
        /// constructor then carries that null into a copy.
        /// </summary>
        public String To1UID
        {
            get { return this.to1Uid; }
            set { this.to1Uid = value; }
        }



        public String To2Type
        {
            get { return this.to2Type; }
            set { this.to2Type = value; }
        }

        /// <summary>
        /// If this equals To1OID, Connections still yields a single entry for the shared value.
        /// </summary>
        public String To2OID
        {
            get { return this.to2Oid; }
            set { this.to2Oid = value; }
        }

        public String To2UID
        {
            get { return this.to2Uid; }
            set { this.to2Uid = value; }
        }



        public String To3Type
        {
            get { return this.to3Type; }
            set { this.to3Type = value; }
        }
        public String To3OID
        {
            get { return this.to3Oid; }
            set { this.to3Oid = value; }
        }


        public String To3UID
        {
            get { return this.to3Uid; }
            set { this.to3Uid = value; }
        }

        public String To4Type
        {
            get { return this.to4Type; }
            set { this.to4Type = value; }
        }
        /// <summary>
        /// Slots need not be filled in order: with only To4OID set to "B", Connections returns
        /// {"B", ""}, the empty string coming from the unused slots.
        /// </summary>
        public String To4OID
        {
            get { return this.to4Oid; }
            set { this.to4Oid = value; }
        }
        public String To4UID
        {
            get { return this.to4Uid; }
            set { this.to4Uid = value; }
        }
        public String To5Type
        {
            get { return this.to5Type; }
            set { this.to5Type = value; }
        }
        public String To5OID
        {
            get { return this.to5Oid; }
            set { this.to5Oid = value; }
        }

        public String To5UID
        {
            get { return this.to5Uid; }
            set { this.to5Uid = value; }
        }

        public String To6Type
        {
            get { return this.to6Type; }
            set { this.to6Type = value; }
        }

        public String To6OID
        {
            get { return this.to6Oid; }
            set { this.to6Oid = value; }
        }

        public String To6UID
        {
            get { return this.to6Uid; }
            set { this.to6Uid = value; }
        }

        /// <summary>
        /// Type values are free text here; nothing in this class compares them or ties them to the
        /// oid of the same slot.
        /// </summary>
        public String To7Type
        {
            get { return this.to7Type; }
            set { this.to7Type = value; }
        }
        public String To7OID
        {
            get { return this.to7Oid; }
            set { this.to7Oid = value; }
        }

        public String To7UID
        {
            get { return this.to7Uid; }
            set { this.to7Uid = value; }
        }
        public String To8Type
        {
            get { return this.to8Type; }
            set { this.to8Type = value; }
        }
        public String To8OID
        {
            get { return this.to8Oid; }
            set { this.to8Oid = value; }
        }
        public String To8UID
        {
            get { return this.to8Uid; }
            set { this.to8Uid = value; }
        }
        public String To9Type
        {
            get { return this.to9Type; }
            set { this.to9Type = value; }
        }

        public String To9OID
        {
            get { return this.to9Oid; }
            set { this.to9Oid = value; }
        }
        public String To9UID
        {
            get { return this.to9Uid; }
            set { this.to9Uid = value; }
        }
        public String To10Type
        {
            get { return this.to10Type; }
            set { this.to10Type = value; }
        }
        /// <summary>
        /// Slot numbers carry no order into the result: HashSet enumeration order is not defined,
        /// so callers should not rely on it to recover which slot an oid came from.
        /// </summary>
        public String To10OID
        {
            get { return this.to10Oid; }
            set { this.to10Oid = value; }
        }

        public String To10UID
        {
            get { return this.to10Uid; }
            set { this.to10Uid = value; }
        }

        public String To11Type
        {
            get { return this.to11Type; }
            set { this.to11Type = value; }
        }
        public String To11OID
        {
            get { return this.to11Oid; }
            set { this.to11Oid = value; }
        }
        public String To11UID
        {
            get { return this.to11Uid; }
            set { this.to11Uid = value; }
        }
        public String To12Type
        {
            get { return this.to12Type; }
            set { this.to12Type = value; }
        }
        public String To12OID
        {
            get { return this.to12Oid; }
            set { this.to12Oid = value; }
        }
        public String To12UID
        {
            get { return this.to12Uid; }
            set { this.to12Uid = value; }
        }

        public String To13Type
        {
            get { return this.to13Type; }
            set { this.to13Type = value; }
        }
        public String To13OID
        {
            get { return this.to13Oid; }
            set { this.to13Oid = value; }
        }

        public String To13UID
        {
            get { return this.to13Uid; }
            set { this.to13Uid = value; }
        }
        public String To14Type
        {
            get { return this.to14Type; }
            set { this.to14Type = value; }
        }
        public String To14OID
        {
            get { return this.to14Oid; }
            set { this.to14Oid = value; }
        }
        public String To14UID
        {
            get { return this.to14Uid; }
            set { this.to14Uid = value; }
        }


        public String To15Type
        {
            get { return this.to15Type; }
            set { this.to15Type = value; }
        }

        public String To15OID
        {
            get { return this.to15Oid; }
            set { this.to15Oid = value; }
        }

        public String To15UID
        {
            get { return this.to15Uid; }
            set { this.to15Uid = value; }
        }

        public String To16Type
        {
            get { return this.to16Type; }
            set { this.to16Type = value; }
        }

        public String To16OID
        {
            get { return this.to16Oid; }
            set { this.to16Oid = value; }
        }

        public String To16UID
        {
            get { return this.to16Uid; }
            set { this.to16Uid = value; }
        }

        public String To17Type
        {
            get { return this.to17Type; }
            set { this.to17Type = value; }
        }

        public String To17OID
        {
            get { return this.to17Oid; }
            set { this.to17Oid = value; }
        }

        public String To17UID
        {
            get { return this.to17Uid; }
            set { this.to17Uid = value; }
        }


        public String To18Type
        {
            get { return this.to18Type; }
            set { this.to18Type = value; }
        }

        public String To18OID
        {
            get { return this.to18Oid; }
            set { this.to18Oid = value; }
        }

        public String To18UID
        {
            get { return this.to18Uid; }
            set { this.to18Uid = value; }
        }
        public String To19Type
        {
            get { return this.to19Type; }
            set { this.to19Type = value; }
        }
        public String To19OID
        {
            get { return this.to19Oid; }
            set { this.to19Oid = value; }
        }

        /// <summary>
        /// UIDs are copied and stored alongside each oid but play no part in the duplicate check
        /// Connections performs.
        /// </summary>
        public String To19UID
        {
            get { return this.to19Uid; }
            set { this.to19Uid = value; }
        }
        public String To20Type
        {
            get { return this.to20Type; }
            set { this.to20Type = value; }
        }

        public String To20OID
        {
            get { return this.to20Oid; }
            set { this.to20Oid = value; }
        }

        public String To20UID
        {
            get { return this.to20Uid; }
            set { this.to20Uid = value; }
        }

        public String To21Type
        {
            get { return this.to21Type; }
            set { this.to21Type = value; }
        }
        /// <summary>
        /// Highest-numbered oid that Connections reads.
        /// </summary>
        public String To21OID
        {
            get { return this.to21Oid; }
            set { this.to21Oid = value; }
        }
        public String To21UID
        {
            get { return this.to21Uid; }
            set { this.to21Uid = value; }
        }

        #endregion
    }
}
