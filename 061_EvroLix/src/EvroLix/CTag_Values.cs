using System;
using System.Web;
using RenvaRex;

using FieldValue = System.Object;

//CCommon declarations...
using TagID = System.String;
using DBID = RenvaRex.DBID;
using ILSData = FensaRa.ILSData;


namespace EvroLix
{
    /*******************************************************************************/
    /* Tag number classes...
    /*******************************************************************************/

    /**  Tag float value class.....                                          */
    public class CTag_float : CTag
    {
        protected float m_Value;      /* Memory instance of tag for value     */
        protected bool m_HaveValue;   /* m_Value has been loaded from source  */

        //*********  Constructor *******************
        public CTag_float(string ID, DBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        //*********  Reset *************************
        /// <summary>
        /// Resets the tag value to unevaluated.
        /// </summary>
        public override void Reset()
        {
            m_HaveValue = false;
            m_Value = 0.0f;
        }

        //*********  MakeSureEvaluated *************
        public override bool MakeSureEvaluated()
        {
            //Evaluate the tag text if it has not been evaluated ....
            GetValue_float();
            return true;
        }

        //*********  GetValue_float ****************
        /// <summary>
        /// Gets a float value for this tag.  If the tag has not been resolved, then
        /// it is resolved and it's value is stored in memory.
        /// </summary>
        protected float GetValue_float()
        {
            // The store is read at most once between Reset calls; later reads return the cached
            // value and quality.
            if (!m_HaveValue)
            {
                // With no callbacks m_HaveValue stays false, so every later read retries the
                // lookup.
                if (m_Callbacks != null)
                {
                    unsafe
                    {
                        ObsaNo.ILSData* valueAccess = m_Callbacks.ResolveTag(this, TagType.Float, false);
                        // A null entry still marks the tag as loaded below, leaving the value from
                        // Reset (0) and the quality and timestamp as they were.
                        if (null != valueAccess)
                        {
                            //Set the sub-tag value and quality too.
                            //Note: If we are pinned to a timestamp, then this value is not going to be the last value we see.
                            //      We R going to allow for Last Known Value qualities to propagate upstream
                            //      only ig they are better than the current value.
                            if (ILSData.IsQualityOK(valueAccess->opcQuality)
                                || (ILSData.CompareQualities(valueAccess->opcQuality, m_opcQuality) >= 0))
                            {
                                m_Value = valueAccess->valF;
                                m_opcQuality = valueAccess->opcQuality;
                                m_Timestamp = valueAccess->observationTime;
                            }
                            else
                            {
                                // The old value is kept, but its quality is degraded to at best
                                // last known so callers can see it is stale.
                                m_opcQuality = ILSData.WorstQuality(ILSData.OPC_QUALITY_LAST_KNOWN, m_opcQuality);
                            }
                        }
                    }
                    // Set even when the lookup failed, so one read per cycle reaches the store.
                    m_HaveValue = true;
                }
            }
            //----
            if (m_Callbacks != null) m_Callbacks.FoldInQuality(m_opcQuality, m_Timestamp);
            return m_Value;
        }

        //*********  operator overloads ************
        public CTag_float Tag { get { return this; } }      // output just the ID for this tag:  result = Tag;
        /// <summary>
        /// Each read of Val folds quality into the current evaluation again.
        /// </summary>
        public float Val { get { return GetValue_float(); } }	// force translation to (evaluated) Value:  result = Val;

        //The following allows the user to directly assign CTag objects to s32's. Eg:
        //      float result = some_ctag_object;
        //The assignment really calls the member function GetValue_float();
        public static implicit operator float(CTag_float t) { return t.Val; }		// translation to an output (calls t.Val):
    }


    /**  Tag double value class.....                                         */
    public class CTag_double : CTag
    {
        protected double m_Value; /* Memory instance of tag for value     */
        protected bool m_HaveValue; /* m_Value has been loaded from source  */

        //*********  Constructor *******************
        public CTag_double(string ID, DBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        //*********  Reset *************************
        /// <summary>
        /// Resets the tag value to unevaluated.
        /// </summary>
        public override void Reset()
        {
            m_HaveValue = false;
            m_Value = 0.0;
        }

        //*********  MakeSureEvaluated *************
        public override bool MakeSureEvaluated()
        {
            //Evaluate the tag text if it has not been evaluated ....
            GetValue_double();
            return true;
        }

        //*********  GetValue_double **************
        /// <summary>
        /// Gets a double value for this tag.  If the tag has not been resolved, then
        /// it is resolved and it's value is stored in memory.
        /// </summary>
        protected double GetValue_double()
        {
            // The store is read at most once between Reset calls; later reads return the cached
            // value and quality.
            if (!m_HaveValue)
            {
                if (m_Callbacks != null)
                {
                    unsafe
                    {
                        ObsaNo.ILSData* valueAccess = m_Callbacks.ResolveTag(this, TagType.Double, false);
                        // A null entry still marks the tag as loaded below, leaving the value at
                        // 0.0 from Reset.
                        if (null != valueAccess)
                        {
                            //Set the sub-tag value and quality too.
                            //Note: If we are pinned to a timestamp, then this value is not going to be the last value we see.
                            //      We R going to allow for Last Known Value qualities to propagate upstream
                            //      only ig they are better than the current value.
                            if (ILSData.IsQualityOK(valueAccess->opcQuality)
                                || (ILSData.CompareQualities(valueAccess->opcQuality, m_opcQuality) >= 0))
                            {
                                m_Value = valueAccess->valDouble;
                                m_opcQuality = valueAccess->opcQuality;
                                m_Timestamp = valueAccess->observationTime;
                            }
                            else
                            {
                                // Keeps the old value, degrading its quality to at best last
                                // known.
                                m_opcQuality = ILSData.WorstQuality(ILSData.OPC_QUALITY_LAST_KNOWN, m_opcQuality);
                            }
                        }
                    }
                    // Set even when the lookup failed, so the store is read once per cycle.
                    m_HaveValue = true;
                }
            }
            //----
            if (m_Callbacks != null) m_Callbacks.FoldInQuality(m_opcQuality, m_Timestamp);
            return m_Value;
        }

        //*********  operator overloads ************
        public CTag_double Tag { get { return this; } }      // output just the ID for this tag:  result = Tag;
        public double Val { get { return GetValue_double(); } }	// force translation to (evaluated) Value:  result = Val;

        //The following allows the user to directly assign CTag objects to s32's. Eg:
        //      double result = some_ctag_object;
        //The assignment really calls the member function GetValue_double();
        public static implicit operator double(CTag_double t) { return t.Val; }		// translation to an output (calls t.Val):
    }


    /**  Tag int value class.....                                            */
    public class CTag_int : CTag
    {
        protected int m_Value;      /* Memory instance of tag for value     */
        protected bool m_HaveValue;   /* m_Value has been loaded from source  */

        //*********  Constructor *******************
        public CTag_int(string ID, DBID dbid, string VarName) : base(ID, dbid, VarName)
        {
        }

        //*********  Reset *************************
        /// <summary>
        /// Resets the tag value to unevaluated.
        /// </summary>
        public override void Reset()
        {
            m_HaveValue = false;
            m_Value = 0;
        }

        //*********  MakeSureEvaluated *************
        public override bool MakeSureEvaluated()
        {
            //Evaluate the tag text if it has not been evaluated ....
            GetValue_int();
            return true;
        }

        //*********  GetValue_int ****************
        /// <summary>
        /// Gets a int value for this tag.  If the tag has not been resolved, then
        /// it is resolved and it's value is stored in memory.
        /// </summary>
        protected int GetValue_int()
        {
            // The store is read at most once between Reset calls.
            if (!m_HaveValue)
            {
                if (m_Callbacks != null)
                {
                    unsafe
                    {
                        // Integer tags resolve as TagType.Digital and read valI.
                        ObsaNo.ILSData* valueAccess = m_Callbacks.ResolveTag(this, TagType.Digital, false);
                        if (null != valueAccess)
                        {
                            //Set the sub-tag value and quality too.
                            //Note: If we are pinned to a timestamp, then this value is not going to be the last value we see.
                            //      We R going to allow for Last Known Value qualities to propagate upstream
                            //      only ig they are better than the current value.
                            if (ILSData.IsQualityOK(valueAccess->opcQuality)
                                || (ILSData.CompareQualities(valueAccess->opcQuality, m_opcQuality) >= 0))
                            {
                                m_Value = valueAccess->valI;
                                m_opcQuality = valueAccess->opcQuality;
                                m_Timestamp = valueAccess->observationTime;
                            }
                            else
                            {
                                // Keeps the old value, degrading its quality to at best last
                                // known.
                                m_opcQuality = ILSData.WorstQuality(ILSData.OPC_QUALITY_LAST_KNOWN, m_opcQuality);
                            }
                        }
                    }//end unsafe...
                    // Set even when the lookup failed, so a missing entry reads as 0 until the
                    // next Reset.
                    m_HaveValue = true;
                }
            }//end if not have value..
            //----
            if (m_Callbacks != null) m_Callbacks.FoldInQuality(m_opcQuality, m_Timestamp);
            return m_Value;
        }

        //*********  operator overloads ************
        public CTag_int Tag { get { return this; } }       // output just the ID for this tag:  result = Tag;
        public int Val { get { return GetValue_int(); } }      // force translation to (evaluated) Value:  result = Val;

        //The following allows the user to directly assign CTag objects to s32's. Eg:
        //      int result = some_ctag_object;
        //The assignment really calls the member function GetValue_int();
        public static implicit operator int(CTag_int t) { return t.Val; }	// translation to an output (calls t.Val):
    }


    /** Int64 class type to represent digital tag (64Bit) success ..... */
public class CTag_int64 : CTag
    {
        protected Int64 m_Value;      /* Memory instance of tag for value     */
        protected bool m_HaveValue;   /* m_Value has been loaded from source  */

        //*********  Constructor *******************
        public CTag_int64(string ID, DBID dbid, string VarName) : base(ID, dbid, VarName)
        {
        }

        //*********  Reset *************************
        /// <summary>
        /// Resets the tag value to unevaluated.
        /// </summary>
        public override void Reset()
        {
            m_HaveValue = false;
            m_Value = 0;
        }

        //*********  MakeSureEvaluated *************
        public override bool MakeSureEvaluated()
        {
            //Evaluate the tag text if it has not been evaluated ....
            GetValue_int();
            return true;
        }

        //*********  GetValue_Int64 ****************
        /// <summary>
        /// Gets a Int64 value for this tag.  If the tag has not been resolved, then
        /// it is resolved and it's value is stored in memory.
        /// </summary>
        protected Int64 GetValue_int()
        {
            // The store is read at most once between Reset calls.
            if (!m_HaveValue)
            {
                if (m_Callbacks != null)
                {
                    unsafe
                    {
                        // Reads valI64 from an entry resolved as TagType.Int64.
                        ObsaNo.ILSData* valueAccess = m_Callbacks.ResolveTag(this, TagType.Int64, false);
                        if (null != valueAccess)
                        {
                            //Set the sub-tag value and quality too.
                            //Note: If we are pinned to a timestamp, then this value is not going to be the last value we see.
                            //      We R going to allow for Last Known Value qualities to propagate upstream
                            //      only ig they are better than the current value.
                            if (ILSData.IsQualityOK(valueAccess->opcQuality)
                                || (ILSData.CompareQualities(valueAccess->opcQuality, m_opcQuality) >= 0))
                            {
                                m_Value = valueAccess->valI64;
                                m_opcQuality = valueAccess->opcQuality;
                                m_Timestamp = valueAccess->observationTime;
                            }
                            else
                            {
                                // Keeps the old value, degrading its quality to at best last
                                // known.
                                m_opcQuality = ILSData.WorstQuality(ILSData.OPC_QUALITY_LAST_KNOWN, m_opcQuality);
                            }
                        }
                    }
                    // Set even when the lookup failed, so a missing entry reads as 0 until the
                    // next Reset.
                    m_HaveValue = true;
                }
            }
            //----
            if (m_Callbacks != null) m_Callbacks.FoldInQuality(m_opcQuality, m_Timestamp);
            return m_Value;
        }

        //*********  operator overloads ************
        public CTag_int64 Tag { get { return this; } }   // output just the ID for this tag:  result = Tag;
        public Int64 Val { get { return GetValue_int(); } }   // force translation to (evaluated) Value:  result = Val;

        //The following allows the user to directly assign CTag objects to s32's. Eg:
        //      int64 result = some_ctag_object;
        //The assignment really calls the member function GetValue_int();
        public static implicit operator long(CTag_int64 t) { return t.Val; }		// translation to an output (calls t.Val):
    }
}
