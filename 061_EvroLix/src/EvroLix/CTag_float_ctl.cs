/*
 * Write-only float control tag: setting Val or Ctl passes the value to the callbacks' float
 * control write, and nothing is kept to read back.
 */
using System;
using RenvaRex;

namespace EvroLix
{
    public class CTag_float_ctl : CTag
    {
        //
        // Constructor
        //
        public CTag_float_ctl(string ID, DBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        public override void Reset() { }
        /// <summary>
        /// Returns true at once because this tag holds no value to evaluate.
        /// </summary>
        public override Boolean MakeSureEvaluated() { return true; }

        public CTag_float_ctl Tag { get { return this; } }
        public float Val
        {
            set { if (m_Callbacks != null) { m_Callbacks.WriteControlTag_Float(this, value); } }
        }
        public float Ctl
        {
            set { Val = value; }
        }
    }
}
