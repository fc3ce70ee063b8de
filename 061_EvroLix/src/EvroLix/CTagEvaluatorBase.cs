/*
 * Runs one evaluation pass over a program's composite tags and acts as their callback object.
 * ExecuteCode stores the resolver and log for the pass, then resets every real and composite tag
 * and hands each of them this object. It then asks each composite tag to make sure it is
 * evaluated, clearing the evaluation stack and the circular-reference flag before each one. During
 * the pass, tags push and pop themselves on the stack and fold quality into the tag on top. They
 * reach live data, the key/value dictionary, control writes and engine flags through the resolver.
 * The resolver and log are dropped when the pass ends, so those calls only work while ExecuteCode
 * runs.
 */
using System;
using System.Collections.Generic;

using ObsaNo;

namespace EvroLix
{
    /// <summary>
    /// Base class for Composite Tag handlers
    /// </summary>
    public class CTagEvaluatorBase : MarshalByRefObject, IExecuteCode, CTagCallback
    {
        /// <summary>
        /// Set and Get the circular reference flag.
        /// </summary>
        /// <returns>is a circular reference</returns>
        public bool GetIsCircularReference()
        {
            return m_isCircularReference;
        }

        /// <summary>
        /// Flags the tag as having a circular reference.
        /// </summary>
        public void FlagTagAsCircularReference()
        {
            // The flag stays set until ExecuteCode clears it before evaluating the next top-level
            // composite tag.
            m_isCircularReference = true;
        }

        /// <summary>
        /// push new tag on eval stack
        /// </summary>
        /// <param name="tag">tag to push</param>
        public void PushNewTagEvaluation(CCompositeTag tag)
        {
            // Each push must be matched by PopTagEvaluation; while a tag is on top, it receives
            // every FoldInQuality call.
            m_TagsBeingEvaluated.Push(tag);
        }

        /// <summary>
        /// Folds this quality OPC quality code into current top tag
        /// </summary>
        /// <param name="opcQuality">opc quality of something</param>
        /// <param name="obsTime">data point timestamp</param>
        public void FoldInQuality(ushort opcQuality, MFILETIME obsTime)
        {
            // When no tag is being evaluated, or the top entry is null, the quality is dropped
            // instead of causing a failure.
            if ((m_TagsBeingEvaluated.Count > 0) && (null != m_TagsBeingEvaluated.Peek()))
            {
                m_TagsBeingEvaluated.Peek().FoldInQuality(opcQuality, obsTime);
            }
        }

        /// <summary>
        /// pop top tag off eval stack
        /// </summary>
        public void PopTagEvaluation()
        {
            // Popping an empty stack throws InvalidOperationException; inside ExecuteCode, the
            // catch turns that into E_FAIL.
            m_TagsBeingEvaluated.Pop();
        }

        /// <summary>
        /// Implementation of IExecuteCode
        /// </summary>
        /// <param name="resolver">Callback for accessing live data</param>
        /// <param name="log">messages written during execution go here</param>
        /// <returns></returns>
        public int ExecuteCode(IResolveReferences resolver, IReportErrors log)
        {
            int hr = 0;

            // Both are stored before the null check because ReportError and ResolveTag read these
            // fields during the pass.
            m_Resolver = resolver;
            m_Log = log;

            try
            {
                // A missing resolver or log only sets E_INVALIDARG and evaluation continues; a
                // later failure overwrites hr with E_FAIL. A null m_Tags or m_CompositeTags array
                // throws inside the try and also gives E_FAIL.
                if ((null == m_Resolver) || (null == m_Log))
                {
                    hr = Constants.E_INVALIDARG;
                }

                // All tags are reset and wired to this object before any is evaluated, so a
                // composite tag that reads another tag during evaluation finds that tag already
                // prepared.
                foreach (CTag tag in m_Tags)
                {
                    {
                        tag.Reset();
                        tag.SetCallbacks(this);
                    }
                }

                foreach (CCompositeTag tag in m_CompositeTags)
                {
                    {
                        tag.Reset();
                        tag.SetCallbacks(this);
                    }
                }

                foreach (CCompositeTag tag in m_CompositeTags)
                {
                    {
                        // Each top-level evaluation starts with an empty stack and a cleared flag,
                        // so a circular reference found while evaluating one tag does not carry
                        // over to the next.
                        m_TagsBeingEvaluated.Clear();
                        m_isCircularReference = false;

                        // A false result turns hr into E_FAIL but the loop goes on, so the
                        // remaining tags are still evaluated.
                        if (!tag.MakeSureEvaluated())
                        {
                            hr = Constants.E_FAIL;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                hr = Constants.E_FAIL;
                // m_Log is still set at this point, so the message reaches the log if one was
                // supplied.
                ReportError(0, String.Format("Error: tag evaluation failed: {0}", ex.Message));
            }

            // Reached after both success and a caught exception, so this object keeps no reference
            // to the caller's resolver or log between passes.
            m_Resolver = null;
            m_Log = null;

            return hr;
        }

        /// <summary>
        /// LifetimeServices is a process-wide thing.
        ///
        /// Set this to eternal
        /// </summary>
        /// <returns>always null</returns>
        public override object InitializeLifetimeService()
        {
            // Returning null gives this MarshalByRefObject an unlimited remoting lease, so its
            // proxy does not expire between passes.
            return null;
        }

        /// <summary>
        /// output message 
        /// </summary>
        /// <param name="destination">message destinations</param>
        /// <param name="msg">something to print</param>
        public void ReportError(UInt32 destination, String msg)
        {
            if (null != m_Log)
            {
                m_Log.ReportError(destination, msg);
            }
        }

        /// <summary>
        /// brute force tag name to value resolver for CTag 
        /// </summary>
        /// <param name="tag">tag whose name we need to resolve</param>
        /// <param name="tagType">how we're going to access it</param>
        /// <param name="writingTagVal">resolving for reading or writing</param>
        /// <returns>data structure reference or a null pointer</returns>
        unsafe public ILSData* ResolveTag(CTag tag, TagType tagType, bool writingTagVal)
        {
            // Returns null both when there is no resolver and when the resolver returns
            // IntPtr.Zero. Any non-zero result is used as a pointer to the live ILSData record.
            ILSData* pData = null;
            bool haveRet = false;

            if (null != m_Resolver)
            {
                IntPtr ret = m_Resolver.ResolveTag(tag.m_ID, tag.m_dbid.gid, tag.m_dbid.iid, tag.m_VarName);
                haveRet = IntPtr.Zero != ret;

                if (haveRet)
                {
                    pData = (ILSData*)ret.ToPointer();
                    if (writingTagVal)
                    {
                        // For writes, the resolver is notified before the caller stores the data
                        // through the returned pointer.
                        m_Resolver.TagUpdated(tag.m_ID, tag.m_dbid.gid, tag.m_dbid.iid, tag.m_VarName);
                    }
                }
            }

            // A failed lookup is logged for both reads and writes; the caller only sees the null
            // pointer.
            if (null == pData)
            {
                const String msg_fmt = "Error: tag not found {0} ({1}, id:[0x{2:x08},0x{3:x08}], var:{4}, res:{5})";
                String msg = String.Format(msg_fmt, tag.TagString, tag.m_ID, tag.m_dbid.gid, tag.m_dbid.iid, tag.m_VarName, haveRet);
                ReportError(0, msg);
            }
            else if (!writingTagVal)
            {
                // write a little printf check
                if ((TagType.Float == tagType) && !InIsFloat(pData->datatype))
                {
                    // Datatype mismatches are reported only while InInitialPasses is false, and
                    // the pointer is returned either way, so a mismatch never blocks the read.
                    if (!InInitialPasses())
                    {
                        String err = String.Format("Error: tag {0} expected float datatype (got 0x{1:x08}, wanted bit 0x{2:x08}", tag.TagString, pData->datatype, 0x1000u);
                        ReportError(0, err);
                    }
                }
                else if ((TagType.Double == tagType) && !InIsDouble(pData->datatype))
                {
                    if (!InInitialPasses())
                    {
                        String err = String.Format("Error: tag {0} expected float datatype (got 0x{1:x08}, wanted bit 0x{2:x08}", tag.TagString, pData->datatype, 0x1000u);
                        ReportError(0, err);
                    }
                }
                else if (((TagType.Int32 == tagType) || (TagType.Digital == tagType)) && !InIsInt32(pData->datatype))
                {
                    // Digital tags are checked against the same Int32 bit as Int32 tags.
                    if (!InInitialPasses())
                    {
                        String err = String.Format("Error: tag {0} expected int datatype (got 0x{1:x08}, wanted bit 0x{2:x08}", tag.TagString, pData->datatype, 0x2000u);
                        ReportError(0, err);
                    }
                }
                else if ((TagType.Int64 == tagType) && !InIsInt64(pData->datatype))
                {
                    if (!InInitialPasses())
                    {
                        String err = String.Format("Error: tag {0} expected int datatype (got 0x{1:x08}, wanted bit 0x{2:x08}", tag.TagString, pData->datatype, 0x2000u);
                        ReportError(0, err);
                    }
                }
            }

            // Tag types other than Float, Double, Int32, Digital and Int64, DateTime among them,
            // are never type-checked.
            return pData;
        }

        /// <summary>
        /// set key and associated value 
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="value">value</param>
        public void SetDictionaryValue(String key, String value)
        {
            // Like the other pass-through methods below, this dereferences m_Resolver without a
            // check.
            m_Resolver.SetDictionaryValue(key, value);
        }

        /// <summary>
        /// get value associated with key
        /// </summary>
        /// <param name="key">key</param>
        public String GetDictionaryValue(String key)
        {
            return m_Resolver.GetDictionaryValue(key);
        }

        /// <summary>
        /// This handles calls to the WriteControlTag_Digital() function.
        /// </summary>
        /// <param name="tag">CTag</param>
        /// <param name="value">*sets* this composite tag's value to be value</param>
        public bool WriteControlTag_Digital(CTag tag, Int32 value)
        {
            // The tag is identified by the same four fields ResolveTag uses, and the resolver's
            // bool result is returned unchanged.
            return m_Resolver.WriteControlTag_Digital(tag.m_ID, tag.m_dbid.gid, tag.m_dbid.iid, tag.m_VarName, value);
        }

        /// <summary>
        /// This handles calls to the WriteControlTag_Float() function.
        /// </summary>
        /// <param name="tag">CTag</param>
        /// <param name="value">*sets* this composite tag's value to be value</param>
        public bool WriteControlTag_Float(CTag tag, Single value)
        {
            return m_Resolver.WriteControlTag_Float(tag.m_ID, tag.m_dbid.gid, tag.m_dbid.iid, tag.m_VarName, value);
        }

        /// <summary>
        /// This handles calls to the WriteControlTag_Int64() function.
        /// </summary>
        /// <param name="tag">CTag</param>
        /// <param name="value">*sets* this composite tag's value to be value</param>
        public bool WriteControlTag_Int64(CTag tag, Int64 value)
        {
            return m_Resolver.WriteControlTag_Int64(tag.m_ID, tag.m_dbid.gid, tag.m_dbid.iid, tag.m_VarName, value);
        }

        /// <summary>
        /// This handles calls to the WriteControlTag_Double() function.
        /// </summary>
        /// <param name="tag">CTag</param>
        /// <param name="value">*sets* this composite tag's value to be value</param>
        public bool WriteControlTag_Double(CTag tag, Double value)
        {
            return m_Resolver.WriteControlTag_Double(tag.m_ID, tag.m_dbid.gid, tag.m_dbid.iid, tag.m_VarName, value);
        }

        /// <summary>
        /// returns processing flags => if any of the initial flags are set user is doing callbacks
        /// </summary>
        /// <returns></returns>
        public uint GetEngineFlags()
        {
            return m_Resolver.GetEngineFlags();
        }

        /// <summary>
        /// launch an execuable that will wait up to N seconds before exiting (can specify -1)
        /// </summary>
        public void LaunchExternalProcess(String exeName, String args, Int32 secondsToWaitForExeToExit)
        {
            m_Resolver.LaunchExternalProcess(exeName, args, secondsToWaitForExeToExit);
        }
        
        //
        // Helpers
        //

        public bool InInitialPasses()
        {
            // True when either bit of the mask 0x30000 is set; e.g. engine flags 0x10005 give true
            // and 0x00005 give false. The flags are read from the resolver on every call.
            return 0 != (m_Resolver.GetEngineFlags() & 0x30000u);
        }

        /// <summary>
        /// Datatype has the float bit
        /// </summary>
        /// <param name="flags"></param>
        /// <returns>true iff is float</returns>
        public static bool InIsFloat(uint flags)
        {
            // Each helper tests one bit, so a datatype carrying several type bits passes more than
            // one helper; e.g. 0x3000 passes both InIsFloat and InIsInt32.
            return (0x1000u == (flags & 0x1000u));
        }

        /// <summary>
        /// Datatype has the double bit
        /// </summary>
        /// <param name="flags"></param>
        /// <returns>true iff is double</returns>
        public static bool InIsDouble(uint flags)
        {
            return (0x10000000u == (flags & 0x10000000u));
        }

        /// <summary>
        /// datatype has the int bit
        /// </summary>
        /// <param name="flags"></param>
        /// <returns>true iff is int</returns>
        public static bool InIsInt32(uint flags)
        {
            return (0x2000u == (flags & 0x2000u));
        }

        /// <summary>
        /// datatype has the int64 bit
        /// </summary>
        /// <param name="flags"></param>
        /// <returns>true iff is int64</returns>
        public static bool InIsInt64(uint flags)
        {
            return (0x04000000u == (flags & 0x04000000u));
        }

        /// <summary>
        /// array of all virtual (composite) tags
        /// </summary>
        protected CCompositeTag[] m_CompositeTags = null;

        /// <summary>
        /// array of all *used* real tags
        /// </summary>
        protected CTag[] m_Tags = null;

        /// <summary>
        /// tag resolver
        /// </summary>
        private IResolveReferences m_Resolver = null;

        /// <summary>
        /// Logger
        /// </summary>
        private IReportErrors m_Log = null;

        /// <summary>
        /// eval stack
        /// </summary>
        private Stack<CCompositeTag> m_TagsBeingEvaluated = new Stack<CCompositeTag>();

        /// <summary>
        /// flag for circular references
        /// </summary>
        private bool m_isCircularReference = false;
    }
}
