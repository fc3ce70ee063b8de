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
    /* Composite Tag classes...
    /*******************************************************************************/

    /**  CompositeTag float value class.....                                          */
    public abstract class CCompositeTag_float : CCompositeTag
    {
        private float m_TagValue;      /* Memory instance of tag for value     */


        //*********  Constructor *******************
        public CCompositeTag_float(string ID, DBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        protected float TagValue
        {
            get { return m_TagValue; }
            // Any assignment, through Value or NewValue too, marks the expression as having
            // produced a result.
            set { m_TagValue = value; m_haveSetTagValue = true; }
        }

        protected float Value
        {
            get { return TagValue; }
            set { TagValue = value; }
        }

        protected float NewValue
        {
            get { return TagValue; }
            set { TagValue = value; }
        }

        //*********  GetValue_float ****************
        /// <summary>
        /// Gets a float value for this tag.  If the tag has not been resolved, then
        /// it is resolved and it's value is stored in memory.
        /// </summary>
        protected float GetValue_float()
        {
            // Evaluates at most once per cycle; a circular call returns the value held so far.
            MakeSureEvaluated();
            // Passes this tag's quality and timestamp on to the expression that is reading it.
            m_Callbacks.FoldInQuality(m_opcQuality, m_Timestamp);
            return TagValue;
        }

        //*********  operator overloads ************
        public CCompositeTag_float Tag { get { return this; } }     // output just the ID for this tag:  result = Tag;
        public float Val { get { return GetValue_float(); } }	    // force translation to (evaluated) Value:  result = Val;

        //The following allows the user to directly assign CTag objects to s32's. Eg:
        //      float result = some_ctag_object;
        //The assignment really calls the member function GetValue_float();
        public static implicit operator float(CCompositeTag_float t) { return t.Val; }		// translation to an output (calls t.Val):


        //*********  SetTagValue *******************
        /// <summary>
        /// Sets the 'fixed' tag value to the new evaluated result.
        /// </summary>
        protected override unsafe void SetTagValue()
        {
            if (m_Callbacks != null)
            {
                // The final true asks for the writable entry of this tag.
                ObsaNo.ILSData* access = m_Callbacks.ResolveTag(this, TagType.Float, true);

                if (null != access)
                {
                    //Set the sub-tag value to myVal
                    access->rawValF = (float)TagValue;
                    access->rawOPCQuality = m_opcQuality;
                    access->observationTime = m_Timestamp;
                    // Flag bits are ORed in, so bits already set on the entry are kept.
                    access->datatype |= 0x1000u;

                    //If the accessor is not suspended, update the value in the database too....
                    if (0 == access->isPinned)
                    {
                        // Every live field is copied from its raw field, so live and raw match
                        // after the write.
                        access->valF = access->rawValF;
                        access->valDouble = access->rawValDouble;
                        access->opcQuality = access->rawOPCQuality;
                        access->valI = access->rawValI;
                        access->valI64 = access->rawValI64;
                        access->valSoETime = access->rawSoETime;
                    }//endif not suspended...
                }//end if accessor found..
            }//end if have callbacks...
        }//end function SetTagValue...


        //*********  SetCircularReferenceValue *****
        /// <summary>
        /// Sets the 'fixed' tag with a bad value to show that a circular reference was encountered
        /// </summary>
        protected override unsafe void SetCircularReferenceValue()
        {
            if (m_Callbacks != null)
            {
                ObsaNo.ILSData* access = m_Callbacks.ResolveTag(this, TagType.Float, true);

                if (null != access)
                {
                    //Set the sub-tag value to a bad number: CONFIG ERROR
                    access->rawSoETime.dwLowDateTime = access->rawSoETime.dwHighDateTime = 0;    // NOTE: This could also have been set to the current time.
                    access->rawValI = (int)-1;
                    access->rawValI64 = (Int64)(-1);
                    access->rawValF = (float)Single.NaN;
                    access->rawValDouble = (double)Double.NaN;
                    access->rawOPCQuality = ILSData.OPC_QUALITY_CONFIG_ERROR;
                    // Uses the same flag bit as SetTagValue for this type.
                    access->datatype |= 0x1000u;

                    //If the accessor is not suspended, update the value in the database too....
                    if (0 == access->isPinned)
                    {
                        access->valF = access->rawValF;
                        access->valDouble = access->rawValDouble;
                        access->opcQuality = access->rawOPCQuality;
                        access->valI = access->rawValI;
                        access->valI64 = access->rawValI64;
                        access->valSoETime = access->rawSoETime;
                    }//endif not suspended...
                }//end if accessor found..
            }//end if have callbacks...
        }//end function SetCircularReferenceValue...
    }//end class CCompositeTag_float...





    /**  Composite tag double value class.....                                         */
    public abstract class CCompositeTag_double : CCompositeTag
    {
        private double m_TagValue;      /* Memory instance of tag for value     */


        //*********  Constructor *******************
        public CCompositeTag_double(string ID, DBID dbid, string VarName) : base(ID, dbid, VarName)
        {
        }

        protected double TagValue
        {
            get { return m_TagValue; }
            set { m_TagValue = value; m_haveSetTagValue = true; }
        }

        protected double Value
        {
            get { return TagValue; }
            set { TagValue = value; }
        }

        protected double NewValue
        {
            get { return TagValue; }
            set { TagValue = value; }
        }

        //*********  GetValue_double ***************
        /// <summary>
        /// Gets a double value for this tag.  If the tag has not been resolved, then
        /// it is resolved and it's value is stored in memory.
        /// </summary>
        protected double GetValue_double()
        {
            MakeSureEvaluated();
            // Passes this tag's quality and timestamp on to the expression that is reading it.
            m_Callbacks.FoldInQuality(m_opcQuality, m_Timestamp);
            return TagValue;
        }

        //*********  operator overloads ************
        public CCompositeTag_double Tag { get { return this; } }   // output just the ID for this tag:  result = Tag;
        public double Val { get { return GetValue_double(); } } // force translation to (evaluated) Value:  result = Val;

        //The following allows the user to directly assign CTag objects to s32's. Eg:
        //      double result = some_ctag_object;
        //The assignment really calls the member function GetValue_double();
        public static implicit operator double(CCompositeTag_double t) { return t.Val; }		// translation to an output (calls t.Val):



        //*********  SetTagValue *******************
        /// <summary>
        /// Sets the 'fixed' tag value to the new evaluated result.
        /// </summary>
        protected override unsafe void SetTagValue()
        {
            if (m_Callbacks != null)
            {
                ObsaNo.ILSData* access = m_Callbacks.ResolveTag(this, TagType.Double, true);

                if (null != access)
                {
                    //Set the sub-tag value
                    access->rawValDouble = (double)TagValue;
                    access->rawOPCQuality = m_opcQuality;
                    access->observationTime = m_Timestamp;
                    // Flag bits are ORed in, so bits already set on the entry are kept.
                    access->datatype |= 0x1000u;

                    //If the accessor is not suspended, update the value in the database too....
                    if (0 == access->isPinned)
                    {
                        access->valF = access->rawValF;
                        access->valDouble = access->rawValDouble;
                        access->opcQuality = access->rawOPCQuality;
                        access->valI = access->rawValI;
                        access->valI64 = access->rawValI64;
                        access->valSoETime = access->rawSoETime;
                    }//endif not suspended...
                }//end if accessor found..
            }//end if have callbacks...
        }//end function SetTagValue...

        //*********  SetCircularReferenceValue *************
        /// <summary>
        /// Sets the 'fixed' tag with a bad value to show that a circular reference was encountered
        /// </summary>
        protected override unsafe void SetCircularReferenceValue()
        {
            if (m_Callbacks != null)
            {
                ObsaNo.ILSData* access = m_Callbacks.ResolveTag(this, TagType.Double, true);

                if (null != access)
                {
                    //Set the sub-tag value to a bad number: CONFIG ERROR
                    access->rawSoETime.dwLowDateTime = access->rawSoETime.dwHighDateTime = 0;
                    access->rawValI = (int)-1;
                    access->rawValI64 = (Int64)(-1);
                    access->rawValF = (float)Single.NaN;
                    access->rawValDouble = (double)Double.NaN;
                    access->rawOPCQuality = ILSData.OPC_QUALITY_CONFIG_ERROR;
                    // This ORs 0x10000000, which differs from the 0x1000 set by SetTagValue for
                    // this type.
                    access->datatype |= 0x10000000u;

                    //If the accessor is not suspended, update the value in the database too....
                    if (0 == access->isPinned)
                    {
                        access->valF = access->rawValF;
                        access->valDouble = access->rawValDouble;
                        access->opcQuality = access->rawOPCQuality;
                        access->valI = access->rawValI;
                        access->valI64 = access->rawValI64;
                        access->valSoETime = access->rawSoETime;
                    }//endif not suspended...
                }//end if accessor found..
            }//end if have callbacks...
        }//end function SetCircularReferenceValue...

    }//end class CCompositeTag_double...




    /**  CompositeTag int value class.....                                            */
    public abstract class CCompositeTag_int : CCompositeTag
    {
        private int m_TagValue;      /* Memory instance of tag for value     */


        //*********  Constructor *******************
        public CCompositeTag_int(string ID, DBID dbid, string VarName) : base(ID, dbid, VarName)
        {
        }

        protected int TagValue
        {
            get { return m_TagValue; }
            // Any assignment, through Value or NewValue too, marks the expression as having
            // produced a result.
            set { m_TagValue = value; m_haveSetTagValue = true; }
        }

        protected int Value
        {
            get { return TagValue; }
            set { TagValue = value; }
        }

        protected int NewValue
        {
            get { return TagValue; }
            set { TagValue = value; }
        }

        //*********  GetValue_int ****************
        /// <summary>
        /// Gets a int value for this tag.  If the tag has not been resolved, then
        /// it is resolved and it's value is stored in memory.
        /// </summary>
        protected int GetValue_int()
        {
            // Evaluates at most once per cycle; a circular call returns the value held so far.
            MakeSureEvaluated();
            // Passes this tag's quality and timestamp on to the expression that is reading it.
            m_Callbacks.FoldInQuality(m_opcQuality, m_Timestamp);
            return TagValue;
        }

        //*********  operator overloads ************
        public CCompositeTag_int Tag { get { return this; } }       // output just the ID for this tag:  result = Tag;
        public int Val { get { return GetValue_int(); } }      // force translation to (evaluated) Value:  result = Val;

        //The following allows the user to directly assign CTag objects to s32's. Eg:
        //      int result = some_ctag_object;
        //The assignment really calls the member function GetValue_int();
        public static implicit operator int(CCompositeTag_int t) { return t.Val; }	// translation to an output (calls t.Val):




        //*********  SetTagValue *******************
        /// <summary>
        /// Sets the 'fixed' tag value to the new evaluated result.
        /// </summary>
        protected override unsafe void SetTagValue()
        {
            if (m_Callbacks != null)
            {
                // Integer composite tags write to an entry resolved as TagType.Digital.
                ObsaNo.ILSData* access = m_Callbacks.ResolveTag(this, TagType.Digital, true);

                if (null != access)
                {
                    //Set the sub-tag value to myVal
                    access->rawValI = (int)TagValue;
                    access->rawOPCQuality = m_opcQuality;
                    access->observationTime = m_Timestamp;
                    // Integer entries get bit 0x2000, where float and double get 0x1000.
                    access->datatype |= 0x2000u;

                    //If the accessor is not suspended, update the value in the database too....
                    if (0 == access->isPinned)
                    {
                        access->valF = access->rawValF;
                        access->valDouble = access->rawValDouble;
                        access->opcQuality = access->rawOPCQuality;
                        access->valI = access->rawValI;
                        access->valI64 = access->rawValI64;
                        access->valSoETime = access->rawSoETime;
                    }//endif not suspended...
                }//end if accessor found..
            }//end if have callbacks...
        }//end function SetTagValue..



        //*********  SetCircularReferenceValue *****
        /// <summary>
        /// Sets the 'fixed' tag with a bad value to show that a circular reference was encountered
        /// </summary>
        protected override unsafe void SetCircularReferenceValue()
        {
            if (m_Callbacks != null)
            {
                ObsaNo.ILSData* access = m_Callbacks.ResolveTag(this, TagType.Digital, true);

                if (null != access)
                {
                    //Set the sub-tag value to a bad number: CONFIG ERROR
                    access->rawSoETime.dwLowDateTime = access->rawSoETime.dwHighDateTime = 0;
                    access->rawValI = (int)-1;
                    access->rawValI64 = (Int64)(-1);
                    access->rawValF = (float)Single.NaN;
                    access->rawValDouble = (double)Double.NaN;
                    access->rawOPCQuality = ILSData.OPC_QUALITY_CONFIG_ERROR;
                    access->datatype |= 0x2000u;

                    //If the accessor is not suspended, update the value in the database too....
                    if (0 == access->isPinned)
                    {
                        access->valF = access->rawValF;
                        access->valDouble = access->rawValDouble;
                        access->opcQuality = access->rawOPCQuality;
                        access->valI = access->rawValI;
                        access->valI64 = access->rawValI64;
                        access->valSoETime = access->rawSoETime;
                    }//endif not suspended...
                }//end if accessor found..
            }//end if have callbacks...
        }//end function SetCircularReferenceValue...
    }//end class CCompositeTag_int...
}
