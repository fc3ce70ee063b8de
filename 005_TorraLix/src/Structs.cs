/*
 * Declares two plain value types with public fields and no behavior: a described field with a
 * blocked flag, value and index, and a numbered result with a join string.
 */
namespace TorraLix {
    using System;

    public struct stComField {
        public string FieldDes;
        public string ExactName;
        public bool Blocked;
        public string Val;
        public int Index;
    }

    public struct stLogicEvaluator {
        public int logicNum;
        public bool logicResult;
        public string joinOp;
    }
}
