/*
 * Write-only 64-bit integer control tag: setting Val or Ctl passes the value to the callbacks'
 * Int64 control write, and nothing is kept to read back.
 */
using System;
using RenvaRex;

namespace EvroLix
{
    public class CTag_int64_ctl : CTag
    {
        //
        // Constructor
        //
        public CTag_int64_ctl(string ID, DBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        public override void Reset() { }
        public override Boolean MakeSureEvaluated() { return true; }

        public CTag_int64_ctl Tag { get { return this; } }
        public long Val
        {
            // If no callbacks object is attached, the assignment is dropped silently.
            set { if (m_Callbacks != null) { m_Callbacks.WriteControlTag_Int64(this, value); } }
        }
        public long Ctl
        {
            set { Val = value; }
        }
    }
}
