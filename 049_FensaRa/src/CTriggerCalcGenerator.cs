/*
 * Generates the source of a C# class CTriggerCalc deriving from BaseTriggerCalc, compiles it with
 * the CodeDom C# provider and hands back a live instance through a Loader. A caller first runs
 * Initialize, which resets all state and opens the class and its constructor. Each Add method then
 * appends lines to several StringBuilder fragments at once (constructor body, field declarations,
 * callback wiring, reset code, array initializers) and bumps the counters that number the
 * generated names. AddTriggerCalculation stitches the fragments into m_Code in a fixed order,
 * rewrites DebugLog calls and element markers in user code, and records where the user lines land
 * so that compiler errors can be mapped back. Verify compiles in memory only to report errors,
 * Attach builds and wires an instance, and Detach unwinds it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using System.Runtime.Remoting;

using System.CodeDom.Compiler;

namespace FensaRa
{
    /// <summary>
    /// Derives from MarshalByRefObject so an instance can be called across an application-domain
    /// boundary. All state lives in instance fields, so one generator builds one class at a time.
    /// </summary>
    unsafe public class CTriggerCalcGenerator : MarshalByRefObject
    {
        /// <summary>
        /// Global ID that marks a source as a generator. AddSource compares it with SourceDBID.gid
        /// to decide whether the source gets a rating constant or a null placeholder.
        /// </summary>
        private static readonly UInt32 GeneratorGID = 0x82130001;

        /// <summary>
        /// Finds each DebugLog call. The word boundary keeps names such as MyDebugLog from
        /// matching, and whitespace is allowed before the parenthesis. The match ends just after
        /// the opening parenthesis, which is where FindClosingBrace starts scanning.
        /// </summary>
        private static Regex s_LogFinder = new Regex(@"\bDebugLog\s*\(", RegexOptions.Multiline | RegexOptions.Compiled);
        /// <summary>
        /// Matches element markers such as [[plc:CB7]] or [[src:G1]]. Group 2 captures the ID, and
        /// the lazy .+? stops at the first ]] so that two markers on one line stay separate.
        /// </summary>
        private static Regex s_ElementIndexRegex = new Regex(@"\[\[(plc|src):(.+?)]]", RegexOptions.Compiled);

        public CTriggerCalcGenerator()
        {
        }

        /// <summary>
        /// Escapes text for a C# double-quoted literal. Backslashes are doubled first, because
        /// escaping quotes first would double the backslashes added for them. Example: input a"b\
        /// becomes a\"b\\.
        /// </summary>
        private static string Q(string s)
        {
            return s.Replace(@"\", @"\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Returning null gives this remoting object an infinite lease, so it is not disconnected
        /// while idle between Verify, Attach and Detach calls.
        /// </summary>
        public override Object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Holds the user trigger code after DebugLog and element-marker rewriting; it is spliced
        /// into the generated UserCode method.
        /// </summary>
        internal string m_TriggerCalcBlock = String.Empty;
        /// <summary>
        /// Both ranges hold newline counts in m_Code and are -1 until AddTriggerCalculation sets
        /// them. User declarations occupy compiler lines [0]+1 through [1], and
        /// OutputCompilerErrors relies on this to renumber errors.
        /// </summary>
        internal int[] m_DeclarationsRange = new int[] { -1, -1 };
        /// <summary>
        /// Holds the newline count just before the user trigger block and that count plus the
        /// block's own newlines, so the first user trigger line is compiler line [0]+1.
        /// </summary>
        internal int[] m_TriggerCalculationRange = new int[] { -1, -1 };
        /// <summary>
        /// Holds the whole generated source. Every other builder below is a fragment that
        /// AddTriggerCalculation copies into it at a fixed place.
        /// </summary>
        internal StringBuilder m_Code;
        /// <summary>
        /// Collects statements for the SetEngineCallbacks override, one per tag, trigger, CB and
        /// source object.
        /// </summary>
        internal StringBuilder m_CodeSetCallbacks;
        internal StringBuilder m_CodeProperties;
        internal StringBuilder m_CodeTags;
        internal StringBuilder m_CodeTriggers;
        /// <summary>
        /// m_CodeResetCBs fills the ResetCBs override, while m_CodeResetCB and m_CodeResetSource
        /// fill the Loads and Sources parts of Reset; the first two names differ by one letter.
        /// </summary>
        internal StringBuilder m_CodeResetCBs;
        internal StringBuilder m_CodeResetCB;
        internal StringBuilder m_CodeResetSource;
        /// <summary>
        /// Hold initializer lines for the AllTriggers, load, status, in-service, source and rating
        /// arrays. Each entry ends with a comma, which C# allows before the closing brace.
        /// </summary>
        internal StringBuilder m_CodeTriggerArray;
        internal StringBuilder m_CodeSourceArray;
        internal StringBuilder m_CodeSourceRatingArray;
        internal StringBuilder m_CodeLoadMWArray;
        internal StringBuilder m_CodeLoadStatusArray;
        internal StringBuilder m_CodeCBInServiceArray;
        /// <summary>
        /// Collects per-trigger LogOutputs calls, which are placed in the LogOutputsGenerated
        /// override.
        /// </summary>
        internal StringBuilder m_CodeLogOutputs;

        /// <summary>
        /// Holds field declarations: the generated CB and source tag fields come first, then the
        /// processed user declarations are appended after them.
        /// </summary>
        internal StringBuilder m_Declarations;
        /// <summary>
        /// Maps a generated C# name to a readable marker such as [[t:ID|Var]], with p for property,
        /// t for tag and c for control tag. ProcessLogStatements uses it to label DebugLog output.
        /// Hashtable.Add throws on a repeated name.
        /// </summary>
        internal Hashtable m_ReplacedVariables = new Hashtable();

        /// <summary>
        /// Counters for generated names. m_nTag is shared by all tag kinds, so no two tags get the
        /// same number. m_nCB and m_nSource are used as-is in field names and minus one as array
        /// indexes.
        /// </summary>
        internal int m_nProp;
        internal int m_nTag;
        internal int m_nCB;
        internal int m_nSource;
        internal int m_NumTriggers;
        /// <summary>
        /// Maps CB and source IDs to their 1-based number as text, for [[plc:...]] and [[src:...]]
        /// markers. Both kinds share this map, and a repeated ID keeps the latest number.
        /// </summary>
        internal Dictionary<string, string> m_ElementIndexDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Created by Attach to build the assembly; Detach unloads and clears it.
        /// </summary>
        internal Loader loader;
        /// <summary>
        /// Holds the IDs of overload triggers, which AddTriggerCalculation checks for matching
        /// On{ID}Tripped handlers.
        /// </summary>
        internal StringCollection m_OverloadTriggers;

        /// <summary>
        /// Must run before any Add method, since the fragment builders start null. It resets every
        /// builder, counter, range and map, then writes the usings and opens the namespace, class
        /// and constructor. The constructor body stays open until AddTriggerCalculation closes it,
        /// so the Add methods write straight into it.
        /// </summary>
        public void Initialize()
        {
            m_Code = new StringBuilder();
            m_CodeSetCallbacks = new StringBuilder();
            m_CodeProperties = new StringBuilder();
            m_CodeTags = new StringBuilder();
            m_CodeTriggers = new StringBuilder();
            m_CodeResetCBs = new StringBuilder();
            m_CodeResetCB = new StringBuilder();
            m_CodeResetSource = new StringBuilder();
            m_CodeTriggerArray = new StringBuilder();
            m_CodeSourceArray = new StringBuilder();
            m_CodeSourceRatingArray = new StringBuilder();
            m_CodeLoadMWArray = new StringBuilder();
            m_CodeLoadStatusArray = new StringBuilder();
            m_CodeCBInServiceArray = new StringBuilder();
            m_CodeLogOutputs = new StringBuilder();

            m_Declarations = new StringBuilder();
            m_TriggerCalcBlock = String.Empty;

            m_DeclarationsRange[0] = -1;
            m_DeclarationsRange[1] = -1;
            m_TriggerCalculationRange[0] = -1;
            m_TriggerCalculationRange[1] = -1;

            m_nProp = 0;
            m_nTag = 0;
            m_nCB = 0;
            m_nSource = 0;

            m_NumTriggers = 0;

            m_ReplacedVariables.Clear();
            m_ElementIndexDictionary.Clear();

            m_OverloadTriggers = new StringCollection();

            m_Code.Append("using System;\n");
            m_Code.Append("using System.Collections;\n");
            m_Code.Append("using System.Runtime.Serialization;\n");
            m_Code.Append("\n");
            m_Code.Append("namespace FensaRa\n");
            m_Code.Append("{\n");
            m_Code.Append("    unsafe public class CTriggerCalc : BaseTriggerCalc, ITriggerCalcInterface\n");
            m_Code.Append("    {\n");
            m_Code.Append("        public CTriggerCalc()\n");
            m_Code.Append("        {\n");
        }

        public void AddFloatProperty(string CSPropName, string PropID, LordelinDBID DBID, string VarName, string PropValue)
        {
            m_nProp++;

            // PropValue is pasted in as literal text ahead of an f suffix, so it must read as a
            // number; for example, name P1 with value 2.5 gives const float P1 = 2.5f. The ID and
            // variable go into a trailing comment.
            m_CodeProperties.AppendFormat("        const float {0} = {1}f; // {2} : {3}\n",
                CSPropName, PropValue, PropID, VarName);

            m_ReplacedVariables.Add(CSPropName, "[[p:" + PropID + "|" + VarName + "]]");
        }

        /// <summary>
        /// Same as AddFloatProperty, but emits an int constant with no suffix.
        /// </summary>
        public void AddIntProperty(string CSPropName, string PropID, LordelinDBID DBID, string VarName, string PropValue)
        {
            m_nProp++;

            m_CodeProperties.AppendFormat("        const int {0} = {1}; // {2} : {3}\n",
                CSPropName, PropValue, PropID, VarName);

            m_ReplacedVariables.Add(CSPropName, "[[p:" + PropID + "|" + VarName + "]]");
        }

        public void AddStringProperty(string CSPropName, string PropID, LordelinDBID DBID, string VarName, string PropValue)
        {
            m_nProp++;

            // The value goes through Q so that quotes and backslashes survive inside the emitted
            // literal.
            m_CodeProperties.AppendFormat("        static readonly string {0} = \"{1}\"; // {2} : {3}\n",
                CSPropName, Q(PropValue), PropID, VarName);

            m_ReplacedVariables.Add(CSPropName, "[[p:" + PropID + "|" + VarName + "]]");
        }

        public void AddLordelinDBIDProperty(string CSPropName, string PropID, LordelinDBID DBID, string VarName)
        {
            m_nProp++;

            // The initializer is new followed by DBID.ToString(), so that string has to read as a
            // constructor call. The tag, CB, source and trigger code below relies on the same
            // assumption.
            m_CodeProperties.AppendFormat("        static readonly LordelinDBID {0} = new {1}; // {2} : {3}\n",
                CSPropName, DBID.ToString(), PropID, VarName);

            m_ReplacedVariables.Add(CSPropName, "[[p:" + PropID + "|" + VarName + "]]");
        }

        /// <summary>
        /// Plain tags get a six-digit field name; the third tag, for example, becomes Tag000003.
        /// That field is created in the constructor, declared as a null field and wired in
        /// SetEngineCallbacks. CSTagName is not declared in the generated code and is only
        /// registered in m_ReplacedVariables.
        /// </summary>
        public void AddFloatTag(string CSTagName, string TagID, LordelinDBID DBID, string VarName)
        {
            // A blank line separates the first tag of any kind from earlier constructor lines.
            if (0 == m_nTag)
            {
                m_Code.Append("\n");
            }
            m_nTag++;

            m_Code.AppendFormat("            Tag{0:D6} = new FloatTagSupport(\"{1}\", new {2}, ", m_nTag, Q(TagID), DBID.ToString());
            m_Code.AppendFormat("\"{0}\");\n", Q(VarName));
            m_CodeTags.AppendFormat("        FloatTagSupport Tag{0:D6} = null;\n", m_nTag);
            m_CodeSetCallbacks.AppendFormat("            Tag{0:D6}.SetCallbacks(_m_Callbacks);\n", m_nTag);

            m_ReplacedVariables.Add(CSTagName, "[[t:" + TagID + "|" + VarName + "]]");
        }

        /// <summary>
        /// Int counterpart of AddFloatTag, using IntTagSupport.
        /// </summary>
        public void AddIntTag(string CSTagName, string TagID, LordelinDBID DBID, string VarName)
        {
            if (0 == m_nTag)
            {
                m_Code.Append("\n");
            }
            m_nTag++;

            m_Code.AppendFormat("            Tag{0:D6} = new IntTagSupport(\"{1}\", new {2}, ", m_nTag, Q(TagID), DBID.ToString());
            m_Code.AppendFormat("\"{0}\");\n", Q(VarName));
            m_CodeTags.AppendFormat("        IntTagSupport Tag{0:D6} = null;\n", m_nTag);
            m_CodeSetCallbacks.AppendFormat("            Tag{0:D6}.SetCallbacks(_m_Callbacks);\n", m_nTag);

            m_ReplacedVariables.Add(CSTagName, "[[t:" + TagID + "|" + VarName + "]]");
        }

        /// <summary>
        /// CSTagName becomes a public set-only OFloat property that forwards to the backing
        /// m_Tag{n} field only while InCurrentValuePass is true, so writes made at other times are
        /// dropped. Backing fields use an unpadded number, for example m_Tag3.
        /// </summary>
        public void AddFloatReportTag(string CSTagName, string TagID, LordelinDBID DBID, string VarName)
        {
            if (0 == m_nTag)
            {
                m_Code.Append("\n");
            }
            m_nTag++;

            m_Code.AppendFormat("            m_Tag{0} = new FloatReportTagSupport(\"{1}\", new {2}, ", m_nTag, Q(TagID), DBID.ToString());
            m_Code.AppendFormat("\"{0}\");\n", Q(VarName));
            m_CodeTags.AppendFormat("        public OFloat {0}\n", CSTagName);
            m_CodeTags.Append("        {\n");
            m_CodeTags.Append("            set\n");
            m_CodeTags.Append("            {\n");
            m_CodeTags.Append("                if (InCurrentValuePass)\n");
            m_CodeTags.AppendFormat("                    m_Tag{0}.SetValue(value);\n", m_nTag);
            m_CodeTags.Append("            }\n");
            m_CodeTags.Append("        }\n");
            m_CodeTags.AppendFormat("        FloatReportTagSupport m_Tag{0} = null;\n", m_nTag);
            m_CodeSetCallbacks.AppendFormat("            m_Tag{0}.SetCallbacks(_m_Callbacks);\n", m_nTag);

            m_ReplacedVariables.Add(CSTagName, "[[t:" + TagID + "|" + VarName + "]]");
        }

        /// <summary>
        /// Int version of the report tag, exposing a set-only OInteger property.
        /// </summary>
        public void AddIntReportTag(string CSTagName, string TagID, LordelinDBID DBID, string VarName)
        {
            if (0 == m_nTag)
            {
                m_Code.Append("\n");
            }
            m_nTag++;

            m_Code.AppendFormat("            m_Tag{0} = new IntReportTagSupport(\"{1}\", new {2}, ", m_nTag, Q(TagID), DBID.ToString());
            m_Code.AppendFormat("\"{0}\");\n", Q(VarName));
            m_CodeTags.AppendFormat("        public OInteger {0}\n", CSTagName);
            m_CodeTags.Append("        {\n");
            m_CodeTags.Append("            set\n");
            m_CodeTags.Append("            {\n");
            m_CodeTags.Append("                if (InCurrentValuePass)\n");
            m_CodeTags.AppendFormat("                    m_Tag{0}.SetValue(value);\n", m_nTag);
            m_CodeTags.Append("            }\n");
            m_CodeTags.Append("        }\n");
            m_CodeTags.AppendFormat("        IntReportTagSupport m_Tag{0} = null;\n", m_nTag);
            m_CodeSetCallbacks.AppendFormat("            m_Tag{0}.SetCallbacks(_m_Callbacks);\n", m_nTag);

            m_ReplacedVariables.Add(CSTagName, "[[t:" + TagID + "|" + VarName + "]]");
        }

        /// <summary>
        /// Generates the same set-only property and backing field as a float report tag, but
        /// registers the name with the c marker instead of t.
        /// </summary>
        public void AddFloatControlTag(string CSTagName, string TagID, LordelinDBID DBID, string VarName)
        {
            if (0 == m_nTag)
            {
                m_Code.Append("\n");
            }
            m_nTag++;

            m_Code.AppendFormat("            m_Tag{0} = new FloatControlTagSupport(\"{1}\", new {2}, ", m_nTag, Q(TagID), DBID.ToString());
            m_Code.AppendFormat("\"{0}\");\n", Q(VarName));
            m_CodeTags.AppendFormat("        public OFloat {0}\n", CSTagName);
            m_CodeTags.Append("        {\n");
            m_CodeTags.Append("            set\n");
            m_CodeTags.Append("            {\n");
            m_CodeTags.Append("                if (InCurrentValuePass)\n");
            m_CodeTags.AppendFormat("                    m_Tag{0}.SetValue(value);\n", m_nTag);
            m_CodeTags.Append("            }\n");
            m_CodeTags.Append("        }\n");
            m_CodeTags.AppendFormat("        FloatControlTagSupport m_Tag{0} = null;\n", m_nTag);
            m_CodeSetCallbacks.AppendFormat("            m_Tag{0}.SetCallbacks(_m_Callbacks);\n", m_nTag);

            m_ReplacedVariables.Add(CSTagName, "[[c:" + TagID + "|" + VarName + "]]");
        }

        /// <summary>
        /// Boolean control tag: the set-only property takes OBoolean and forwards to
        /// DigitalControlTagSupport.
        /// </summary>
        public void AddDigitalControlTag(string CSTagName, string TagID, LordelinDBID DBID, string VarName)
        {
            if (0 == m_nTag)
            {
                m_Code.Append("\n");
            }
            m_nTag++;

            m_Code.AppendFormat("            m_Tag{0} = new DigitalControlTagSupport(\"{1}\", new {2}, ", m_nTag, Q(TagID), DBID.ToString());
            m_Code.AppendFormat("\"{0}\");\n", Q(VarName));
            m_CodeTags.AppendFormat("        public OBoolean {0}\n", CSTagName);
            m_CodeTags.Append("        {\n");
            m_CodeTags.Append("            set\n");
            m_CodeTags.Append("            {\n");
            m_CodeTags.Append("                if (InCurrentValuePass)\n");
            m_CodeTags.AppendFormat("                    m_Tag{0}.SetValue(value);\n", m_nTag);
            m_CodeTags.Append("            }\n");
            m_CodeTags.Append("        }\n");
            m_CodeTags.AppendFormat("        DigitalControlTagSupport m_Tag{0} = null;\n", m_nTag);
            m_CodeSetCallbacks.AppendFormat("            m_Tag{0}.SetCallbacks(_m_Callbacks);\n", m_nTag);

            m_ReplacedVariables.Add(CSTagName, "[[c:" + TagID + "|" + VarName + "]]");
        }

        /// <summary>
        /// Fast and GenShed triggers differ only in the input type passed on; both become plain
        /// TriggerObject instances.
        /// </summary>
        public void AddFastTrigger(string TriggerID, LordelinDBID TriggerTagDBID)
        {
            AddTrigger(ILSTrigger_InputTypes.ILST_IT_Fast, TriggerID, TriggerTagDBID);
        }

        public void AddGenShedTrigger(string TriggerID, LordelinDBID TriggerTagDBID)
        {
            AddTrigger(ILSTrigger_InputTypes.ILST_IT_GenShed, TriggerID, TriggerTagDBID);
        }

        /// <summary>
        /// After the shared trigger code, adds a SetDelay call to the constructor right after the
        /// trigger's creation line. Units is cast to IlsOverloadTimeUnits and formatted by the
        /// enum's ToString. The ID is kept for handler lookup in AddTriggerCalculation.
        /// </summary>
        public void AddOverloadTrigger(string TriggerID, LordelinDBID TriggerTagDBID, int Shed, int Recovery,
                                        int Condition, int Restore, int Units)
        {
            AddTrigger(ILSTrigger_InputTypes.ILST_IT_Overload, TriggerID, TriggerTagDBID);

            m_OverloadTriggers.Add(TriggerID);

            m_Code.AppendFormat("            ((OverloadTriggerObject) {0}).SetDelay({1}, {2}, {3}, {4}, IlsOverloadTimeUnits.{5});\n",
                                    TriggerID, Shed, Recovery, Condition, Restore, (IlsOverloadTimeUnits)Units);
        }

        /// <summary>
        /// Numbers triggers from 1 in call order, which matches their order in the AllTriggers
        /// array. The field is declared with the interface type and cast to the concrete class for
        /// SetCallbacks and LogOutputs. Each trigger also adds a LogOutputs call followed by an
        /// empty DebugLog line.
        /// </summary>
        internal void AddTrigger(ILSTrigger_InputTypes TriggerType, string TriggerID, LordelinDBID TriggerTagDBID)
        {
            string type = "TriggerObject";
            string itype = "ITriggerObject";
            string valName = "status";

            if (ILSTrigger_InputTypes.ILST_IT_Overload == TriggerType)
            {
                type = "OverloadTriggerObject";
                itype = "IOverloadTriggerObject";
            }

            m_NumTriggers++;
            int TriggerNumber = m_NumTriggers;

            // Separates the first trigger from the preceding constructor lines.
            if (1 == TriggerNumber)
            {
                m_Code.Append("\n");
            }

            m_Code.AppendFormat("            {0} = new {1}(\"{0}\", {2}, new {3}, \"{4}\");\n",
                TriggerID, type, TriggerNumber, TriggerTagDBID.ToString(), valName);
            m_CodeTriggers.AppendFormat("        {1} {0} = null;\n", TriggerID, itype);
            m_CodeSetCallbacks.AppendFormat("            (({1}){0}).SetCallbacks(_m_Callbacks);\n", TriggerID, type);

            m_CodeTriggerArray.AppendFormat("                {0},\n", TriggerID);

            m_CodeLogOutputs.AppendFormat("            (({1}){0}).LogOutputs(this);\n", TriggerID, type);
            m_CodeLogOutputs.Append("            DebugLog(\"\");\n");
        }

        /// <summary>
        /// Each CB gets load, status and in-service tag fields numbered from 1, while the _m_CBs
        /// entries it updates are 0-based; the second CB, for example, uses _m_CBLoad2 and
        /// _m_CBs[1]. The load tag reads MW from MMID, and the other two read from the CB. All
        /// fragments are appended in the same order, so array position n-1 matches field n.
        /// </summary>
        public void AddCB(string CBID, LordelinDBID CBDBID, string MMID, LordelinDBID MMDBID)
        {
            m_nCB++;

            m_ElementIndexDictionary[CBID] = m_nCB.ToString();

            m_Declarations.AppendFormat("        FloatTagSupport _m_CBLoad{0} = null;\n", m_nCB);
            m_Declarations.AppendFormat("        IntTagSupport _m_CBStatus{0} = null;\n", m_nCB);
            m_Declarations.AppendFormat("        IntTagSupport _m_CBIsHot{0} = null;\n", m_nCB);

            m_Code.Append("\n");
            m_Code.AppendFormat("            _m_CBLoad{0} = new FloatTagSupport(\"{1}\", new {2}, \"MW\");\n", m_nCB, Q(MMID), MMDBID.ToString());
            m_Code.AppendFormat("            _m_CBStatus{0} = new IntTagSupport(\"{1}\", new {2}, \"status\");\n", m_nCB, Q(CBID), CBDBID.ToString());
            m_Code.AppendFormat("            _m_CBIsHot{0} = new IntTagSupport(\"{1}\", new {2}, \"_CompIsHot\");\n", m_nCB, Q(CBID), CBDBID.ToString());

            // Each tag's ShouldBeValid follows the ActiveInPLC flag of its _m_CBs entry.
            m_CodeResetCB.AppendFormat("            _m_CBLoad{1}.ShouldBeValid = _m_CBs[{0}].ActiveInPLC != 0;\n", m_nCB - 1, m_nCB);
            m_CodeResetCB.AppendFormat("            _m_CBStatus{1}.ShouldBeValid = _m_CBs[{0}].ActiveInPLC != 0;\n", m_nCB - 1, m_nCB);
            m_CodeResetCB.AppendFormat("            _m_CBIsHot{1}.ShouldBeValid = _m_CBs[{0}].ActiveInPLC != 0;\n", m_nCB - 1, m_nCB);
            // The meter MW is multiplied by the entry's PolarityFlag, so a flag of -1 flips its
            // sign.
            m_CodeResetCB.AppendFormat("            _m_CBs[{0}].TagLoadMW = _m_CBs[{0}].PolarityFlag * (float)_m_CBLoad{1}.GetValue();\n", m_nCB - 1, m_nCB);
            m_CodeResetCB.Append("\n");

            m_CodeResetCBs.AppendFormat("            _m_CBs[{0}].CB_Status = _m_CBStatus{1}.AsBoolByte;\n", m_nCB - 1, m_nCB);
            m_CodeResetCBs.AppendFormat("            _m_CBs[{0}].CBIsHot = _m_CBIsHot{1}.AsBoolByte;\n", m_nCB - 1, m_nCB);
            m_CodeResetCBs.AppendFormat("            _m_CBs[{0}].Subsystem = ETAPDataSupport.GetSubsystem(_m_CBLoad{1}, _m_CBStatus{1});\n", m_nCB - 1, m_nCB);
            // Sheddable load is set equal to the tag load each time ResetCBs runs.
            m_CodeResetCBs.AppendFormat("            _m_CBs[{0}].SheddableLoadMW = _m_CBs[{0}].TagLoadMW;\n", m_nCB - 1);
            m_CodeResetCBs.Append("\n");

            m_CodeSetCallbacks.AppendFormat("            _m_CBLoad{0}.SetCallbacks(_m_Callbacks);\n", m_nCB);
            m_CodeSetCallbacks.AppendFormat("            _m_CBStatus{0}.SetCallbacks(_m_Callbacks);\n", m_nCB);
            m_CodeSetCallbacks.AppendFormat("            _m_CBIsHot{0}.SetCallbacks(_m_Callbacks);\n", m_nCB);

            m_CodeLoadMWArray.AppendFormat("                _m_CBLoad{0},\n", m_nCB);
            m_CodeLoadStatusArray.AppendFormat("                _m_CBStatus{0},\n", m_nCB);
            m_CodeCBInServiceArray.AppendFormat("                _m_CBIsHot{0},\n", m_nCB);
        }

        /// <summary>
        /// Numbers sources from 1 like AddCB, registers the source ID in _m_SourceIDs and adds one
        /// operating MW tag per source. The rating array gets one entry per source, named
        /// _m_Source{n}RatedKW, so its indices line up with _m_SourceMWTags.
        /// </summary>
        public void AddSource(string SourceID, LordelinDBID SourceDBID, string MMID, LordelinDBID MMDBID, string RatingKW)
        {
            m_nSource++;

            m_ElementIndexDictionary[SourceID] = m_nSource.ToString();
            string ratingKwName = string.Format("_m_Source{0}RatedKW", m_nSource);

            m_Declarations.AppendFormat("        FloatTagSupport _m_Source{0}OperMW = null;\n", m_nSource);

            m_Code.Append("\n");
            m_Code.AppendFormat("            _m_Source{0}OperMW = new FloatTagSupport(\"{1}\", new {2}, \"MW\");\n", m_nSource, Q(MMID), MMDBID.ToString());
            m_Code.AppendFormat("            _m_SourceIDs.Add(\"{0}\");\n", Q(SourceID));

            m_CodeResetSource.AppendFormat("            _m_Sources[{0}].OperatingMW = _m_Sources[{0}].PolarityFlag * (float)_m_Source{1}OperMW.GetValue();\n", m_nSource - 1, m_nSource);

            m_CodeSetCallbacks.AppendFormat("            _m_Source{0}OperMW.SetCallbacks(_m_Callbacks);\n", m_nSource);

            m_CodeSourceArray.AppendFormat("                _m_Source{0}OperMW,\n", m_nSource);

            // Generator sources get a float rating constant through AddFloatProperty, which also
            // counts a property and registers the name with the source ID and MW. Other sources
            // get a null OFloat field with the same name.
            if (SourceDBID.gid == GeneratorGID)
            {
                AddFloatProperty(string.Format(ratingKwName, m_nSource), SourceID, SourceDBID, "MW", RatingKW);
            }
            else
            {
                m_CodeProperties.AppendFormat("        static readonly OFloat {0} = null; // {1} placeholder\n", ratingKwName, SourceID);
            }
            m_CodeSourceRatingArray.AppendFormat("                {0},\n", ratingKwName);
        }

        /// <summary>
        /// Counts newline characters, not visible lines: "abc" gives 0 and "a\nb\n" gives 2. The
        /// range calculations use this count as the number of the last complete line.
        /// </summary>
        internal static int GetLineCount(string Text)
        {
            int retVal = 0;
            CharEnumerator ce = Text.GetEnumerator();

            while (ce.MoveNext()) if ('\n' == ce.Current) retVal++;

            return retVal;
        }

        /// <summary>
        /// Call after all Add methods, because it freezes their fragments into m_Code. It finishes
        /// the constructor with the array initializers and delayed-operation hookups, then emits
        /// SetEngineCallbacks, LogOutputsGenerated, the properties, tags, triggers and declarations
        /// sections, Reset, ResetCBs and UserCode.
        /// </summary>
        public void AddTriggerCalculation(string Declarations, string TriggerCalculation, bool LogDebug)
        {
            m_Code.Append("\n");
            m_Code.Append("            AllTriggers = new ITriggerObject[]\n");
            m_Code.Append("            {\n");
            m_Code.Append(m_CodeTriggerArray);
            m_Code.Append("            };\n");
            m_Code.Append("\n");
            m_Code.Append("            _m_LoadMWTags = new FloatTagSupport[]\n");
            m_Code.Append("            {\n");
            m_Code.Append(m_CodeLoadMWArray);
            m_Code.Append("            };\n");
            m_Code.Append("\n");
            m_Code.Append("            _m_LoadStatusTags = new IntTagSupport[]\n");
            m_Code.Append("            {\n");
            m_Code.Append(m_CodeLoadStatusArray);
            m_Code.Append("            };\n");
            m_Code.Append("\n");
            m_Code.Append("            _m_CBIsHotTags = new IntTagSupport[]\n");
            m_Code.Append("            {\n");
            m_Code.Append(m_CodeCBInServiceArray);
            m_Code.Append("            };\n");
            m_Code.Append("\n");
            m_Code.Append("            _m_SourceMWTags = new FloatTagSupport[]\n");
            m_Code.Append("            {\n");
            m_Code.Append(m_CodeSourceArray);
            m_Code.Append("            };\n");
            m_Code.Append("\n");
            m_Code.Append("            _m_SourceRatingkWValues = new OFloat[]\n");
            m_Code.Append("            {\n");
            m_Code.Append(m_CodeSourceRatingArray);
            m_Code.Append("            };\n");

            bool firstDelayedOperation = true;

            // An overload trigger is hooked to a delayed operation only when the text
            // On{ID}Tripped appears anywhere in the user declarations. The emitted delegate refers
            // to that method, so it has to exist there.
            foreach (string trigger in m_OverloadTriggers)
            {
                string method = string.Format("On{0}Tripped", trigger);

                if (0 <= Declarations.IndexOf(method))
                {
                    if (firstDelayedOperation) m_Code.Append("\n");

                    m_Code.AppendFormat("            ((OverloadTriggerObject) {0}).AddDelayedOperation(new DelayedOperationDelegate(On{0}Tripped));\n",
                                            trigger);

                    firstDelayedOperation = false;
                }
            }

            // Ensures the declarations end with a newline, so Reset starts on its own line and the
            // newline count used for the ranges covers the last declaration line.
            if (Declarations.Length > 0 && !Declarations.EndsWith("\n")) Declarations += "\n";
            // DebugLog calls are rewritten before element markers are replaced, so a marker inside
            // a logged expression is still converted.
            m_Declarations.Append(ProcessTagElements(ProcessLogStatements(Declarations, LogDebug)));
            m_TriggerCalcBlock = ProcessTagElements(ProcessLogStatements(TriggerCalculation, LogDebug));

            m_Code.Append("        }\n");
            m_Code.Append("\n");
            m_Code.Append("\n");
            m_Code.Append("        public override void SetEngineCallbacks(IEngineCallbacks Callbacks)\n");
            m_Code.Append("        {\n");
            m_Code.Append("            base.SetEngineCallbacks(Callbacks);\n");
            m_Code.Append(m_CodeSetCallbacks);
            m_Code.Append("        }\n");
            m_Code.Append("\n");
            m_Code.Append("\n");
            m_Code.Append("        protected override void LogOutputsGenerated()\n");
            m_Code.Append("        {\n");
            m_Code.Append("            base.LogOutputsGenerated();\n");
            m_Code.Append("            DebugLog(\"\");\n");
            m_Code.Append(m_CodeLogOutputs);
            m_Code.Append("            DebugLog(\"\");\n");
            m_Code.Append("        }\n");
            m_Code.Append("\n\n// Properties\n\n");
            m_Code.Append(m_CodeProperties);
            m_Code.Append("\n// Tags\n\n");
            m_Code.Append(m_CodeTags);
            m_Code.Append("\n// Triggers\n\n");
            m_Code.Append(m_CodeTriggers);
            m_Code.Append("\n// Declarations\n\n");
            m_Code.Append(m_Declarations);

            // The end is the newline count after all declarations. Subtracting the user's
            // declaration newlines leaves out the generated CB and source fields; for example, 120
            // in total with 3 in Declarations gives 117 to 120.
            m_DeclarationsRange[1] = GetLineCount(m_Code.ToString());
            m_DeclarationsRange[0] = m_DeclarationsRange[1] - GetLineCount(Declarations);

            m_Code.Append("        public override void Reset()\n");
            m_Code.Append("        {\n");
            m_Code.Append("            base.Reset();\n");
            m_Code.Append("\n");
            m_Code.Append("            //\n");
            m_Code.Append("            // Loads\n");
            m_Code.Append("            //\n");
            m_Code.Append("\n");
            m_Code.Append(m_CodeResetCB);
            m_Code.Append("            //\n");
            m_Code.Append("            // Sources\n");
            m_Code.Append("            //\n");
            m_Code.Append("\n");
            m_Code.Append(m_CodeResetSource);
            m_Code.Append("        }\n");
            m_Code.Append("\n");
            m_Code.Append("        public override void ResetCBs()\n");
            m_Code.Append("        {\n");
            m_Code.Append(m_CodeResetCBs);
            m_Code.Append("        }\n");
            m_Code.Append("\n");
            m_Code.Append("\n");
            m_Code.Append("        public override void UserCode()\n");
            m_Code.Append("        {\n");
            m_Code.Append("//******************** Trigger code fragment goes here. ********************\n");
            // Recorded after the start-marker line is appended, so the first user line is compiler
            // line [0]+1; for example, a count of 200 with a block of 5 newlines gives 200 to 205.
            m_TriggerCalculationRange[0] = GetLineCount(m_Code.ToString());
            m_TriggerCalculationRange[1] = m_TriggerCalculationRange[0] + GetLineCount(m_TriggerCalcBlock);
            m_Code.Append(m_TriggerCalcBlock);
            m_Code.Append("//******************** Trigger code fragment ends here. ********************\n");
            m_Code.Append("        }\n");
            m_Code.Append("    }\n");
            m_Code.Append("}\n");
            m_Code.Append("\n");
        }

        /// <summary>
        /// Builds and loads the generated class through a new Loader, passing this generator, the
        /// source and both line ranges. Any exception is reported through Callbacks and null is
        /// returned; otherwise the instance receives the callbacks before it is returned.
        /// </summary>
        public ITriggerCalcInterface Attach(IEngineCallbacks Callbacks)
        {
            ITriggerCalcInterface TriggerCalc = null;

            try
            {
                loader = new Loader();
                TriggerCalc = loader.BuildAssembly(this, Callbacks, m_Code.ToString(), m_TriggerCalculationRange, m_DeclarationsRange);
            }
            catch (Exception e)
            {
                Callbacks.PutMessage(0, e.Message);
            }

            if (null != TriggerCalc) TriggerCalc.SetEngineCallbacks(Callbacks);

            return TriggerCalc;
        }

        /// <summary>
        /// Compiles m_Code with the given parameters and returns null on failure. Compile errors
        /// are not retried; they are formatted by OutputCompilerErrors.
        /// </summary>
        private CompilerResults Build(IEngineCallbacks Callbacks, CompilerParameters cp)
        {
            CodeDomProvider cdp = new 
                Microsoft.CSharp.CSharpCodeProvider();
            CompilerResults cr = null;

            Callbacks.PutMessage(0, "Compiling ILS Logic...");

            // The loop ends at the first attempt that does not throw. After three throwing
            // attempts cr stays null, which leads to the temporary-file message.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    cr = cdp.CompileAssemblyFromSource(cp, m_Code.ToString());
                }
                catch
                {
                    cr = null;

                    continue;
                }

                break;
            }

            if (null == cr)
            {
                Callbacks.PutMessage(0, "Unable to create equation evaluator.  Unable to create temporary file.");

                return null;
            }

            if (cr.Errors.HasErrors)
            {
                OutputCompilerErrors(Callbacks, cr.Errors);

                return null;
            }

            Callbacks.PutMessage(0, "ILS Logic compiled...");

            return cr;
        }

        /// <summary>
        /// Clears the instance's callbacks before the loader is unloaded. A null instance or a
        /// missing loader is skipped, so a second call does no unloading.
        /// </summary>
        public void Detach(ITriggerCalcInterface TriggerCalc)
        {
            if (null != TriggerCalc) TriggerCalc.SetEngineCallbacks(null);

            TriggerCalc = null;

            if (null != loader)
            {
                loader.Unload();
                loader = null;
            }
        }

        internal void OutputCompilerErrors(IEngineCallbacks Callbacks, CompilerErrorCollection Errors)
        {
            string[] lines = m_Code.ToString().Split("\n".ToCharArray());
            StringBuilder msgBuild = new StringBuilder();

            foreach (CompilerError err in Errors)
            {
                if (0 < msgBuild.Length) msgBuild.Append("\n");

                if (m_TriggerCalculationRange[0] <= err.Line && err.Line <= m_TriggerCalculationRange[1])
                {
                    msgBuild.AppendFormat("Error in line {0} at position {1}: ",
                        err.Line - m_TriggerCalculationRange[0] + m_DeclarationsRange[1] - m_DeclarationsRange[0], err.Column);
                    msgBuild.Append("\n");
                    // Compiler lines are 1-based, while the split array is 0-based.
                    msgBuild.Append(lines[err.Line - 1]);
                    msgBuild.Append("\n");
                }
                else if (m_DeclarationsRange[0] <= err.Line && err.Line <= m_DeclarationsRange[1])
                {
                    msgBuild.AppendFormat("Error in line {0} at position {1}: ", err.Line - m_DeclarationsRange[0], err.Column);
                    msgBuild.Append("\n");
                    msgBuild.Append(lines[err.Line - 1]);
                    msgBuild.Append("\n");
                }

                msgBuild.AppendFormat("   {0}\n", err.ErrorText);
            }

            Callbacks.PutMessage(0, msgBuild.ToString());
        }

        /// <summary>
        /// Starts just after an opening parenthesis at depth 1 and returns the index where the
        /// depth reaches 0, ignoring parentheses inside string literals. A doubled quote inside a
        /// string counts as one escaped quote. Example: for f(a), b) it returns the last
        /// parenthesis. Start is returned when no end is found.
        /// </summary>
        protected int FindClosingBrace(string Text, int Start)
        {
            int level = 1;
            bool insideString = false;

            for (int i = Start; i < Text.Length; i++)
            {
                switch (Text[i])
                {
                    case '(':
                        if (!insideString) level++;
                        break;

                    case ')':
                        if (!insideString) level--;
                        break;

                    // Reached only when parentheses are still open at a statement end. Stepping
                    // back one keeps the semicolon outside the returned span.
                    case ';':
                        if (!insideString)
                        {
                            // DebugLog should take no more than one parameter.  Too
                            // lazy to write a full blown parser right now so that works
                            // but the user should get an error to scan here.
                            i--; 
                            level = 0;
                        }
                        break;

                    case '"':
                        if (insideString && i+1 < Text.Length && '"' == Text[i+1])
                        {
                            i++; // skip the escaped "
                        }
                        else
                        {
                            insideString = !insideString;
                        }
                        break;
                }

                if (0 == level) return i;
            }

            return Start;
        }

        /// <summary>
        /// Copies the user code and rewrites each DebugLog call. With LogDebug, an argument without
        /// quotes becomes a labelled String.Format; the label is the argument's marker if
        /// m_ReplacedVariables knows the trimmed argument, else its raw text. Example: DebugLog(x)
        /// for tag x becomes DebugLog(String.Format("[[t:ID|Var]] = {0}", x)). An argument
        /// containing a quote is copied unchanged.
        /// </summary>
        protected string ProcessLogStatements(string UserCode, bool LogDebug)
        {
            StringBuilder sb = new StringBuilder((int)(UserCode.Length * 1.2));
            int start = 0;
            MatchCollection mc = s_LogFinder.Matches(UserCode);

            for (int i = 0; i < mc.Count; i++)
            {
                Match m = mc[i];

                if (null != m)
                {
                    if (m.Index > start) sb.Append(UserCode.Substring(start, m.Index - start));

                    int end = m.Index + m.Length;
                    int braceEnd = FindClosingBrace(UserCode, end);

                    if (LogDebug)
                    {
                        sb.Append(m.Value);

                        string value = UserCode.Substring(end, braceEnd - end);

                        if (-1 == value.IndexOf('"'))
                        {
                            if (m_ReplacedVariables.Contains(value.Trim()))
                            {
                                sb.AppendFormat("String.Format(\"{0} = ", m_ReplacedVariables[value.Trim()]);
                            }
                            else
                            {
                                sb.AppendFormat("String.Format(\"{0} = ", value);
                            }
                            sb.Append("{0}\"");
                            // Closes both Format and DebugLog here; start then skips the original
                            // closing character at braceEnd.
                            sb.AppendFormat(", {0}))", value);
                        }
                        else
                        {
                            sb.Append(value);
                            sb.Append(UserCode[braceEnd]);
                        }
                    }
                    else
                    {
                        // Without LogDebug, the call through its closing character is wrapped in a
                        // block comment, leaving the trailing semicolon as an empty statement.
                        sb.Append("/*");
                        sb.Append(UserCode.Substring(m.Index, braceEnd - m.Index + 1));
                        sb.Append("*/");
                    }

                    // Copying resumes after the call's closing character.
                    start = braceEnd + 1;
                }
            }

            // Copies the tail after the last call; with no matches this is the whole input.
            sb.Append(UserCode.Substring(start));

            return sb.ToString();
        }

        protected string ProcessTagElements(string UserCode)
        {
            var sb = new StringBuilder(UserCode.Length);
            var start = 0;
            MatchCollection mc = s_ElementIndexRegex.Matches(UserCode);

            for (int i = 0; i < mc.Count; i++)
            {
                var m = mc[i];

                if (null != m)
                {
                    if (m.Index > start) sb.Append(UserCode.Substring(start, m.Index - start));

                    var elementId = m.Groups[2].Value;

                    if (m_ElementIndexDictionary.ContainsKey(elementId))
                    {
                        sb.AppendFormat("{0} /*{1}*/", m_ElementIndexDictionary[elementId], m.Value);
                    }
                    else
                    {
                        sb.Append(m.Value);
                    }

                    start = m.Index + m.Length;
                }
            }

            sb.Append(UserCode.Substring(start));

            return sb.ToString();
        }

        /// <summary>
        /// Compiles the generated source in memory only to find out whether it builds, with /unsafe
        /// and references to System.dll and three assemblies from the startup folder. Errors are
        /// reported through Callbacks, and only the success flag is returned.
        /// </summary>
        public bool Verify(IEngineCallbacks Callbacks)
        {
            CompilerParameters cp = new CompilerParameters();

            cp.ReferencedAssemblies.Add("System.dll");
            cp.ReferencedAssemblies.Add(Application.StartupPath + "\\ILSUtils.dll");
            cp.ReferencedAssemblies.Add(Application.StartupPath + "\\RenvaRex.dll");
            cp.ReferencedAssemblies.Add(Application.StartupPath + "\\ObsaNo.dll");
            cp.GenerateExecutable = false;
            cp.CompilerOptions = "/unsafe";
            cp.GenerateInMemory = true;

            bool verify = (null != Build(Callbacks, cp));

            return verify;
        }
    }
}
