/*
 * Write-only int control tag: setting Val or Ctl sends the value through the callbacks' digital
 * control write, not an integer-named one.
 */
using System;
using RenvaRex;

namespace EvroLix
{
    public class CTag_int_ctl : CTag
    {
        //
        // Constructor
        //
        public CTag_int_ctl(string ID, DBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        public override void Reset() { }
        public override Boolean MakeSureEvaluated() { return true; }

        public CTag_int_ctl Tag { get { return this; } }
        public int Val
        {
            // If no callbacks object is attached, the assignment is dropped silently.
            set { if (m_Callbacks != null) { m_Callbacks.WriteControlTag_Digital(this, value); } }
        }
        public int Ctl
        {
            set { Val = value; }
        }
    }
}
