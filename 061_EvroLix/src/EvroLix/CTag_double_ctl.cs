/*
 * Write-only double control tag: setting Val or Ctl passes the value to the callbacks' double
 * control write, and nothing is kept to read back.
 */
using System;
using RenvaRex;

namespace EvroLix
{
    public class CTag_double_ctl : CTag
    {
        //
        // Constructor
        //
        public CTag_double_ctl(string ID, DBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }
        public override void Reset() { }
        public override Boolean MakeSureEvaluated() { return true; }

        public CTag_double_ctl Tag { get { return this; } }
        public double Val
        {
            // If no callbacks object is attached, the assignment is dropped silently.
            set { if (m_Callbacks != null) { m_Callbacks.WriteControlTag_Double(this, value); } }
        }
        public double Ctl
        {
            set { Val = value; }
        }
    }
}
