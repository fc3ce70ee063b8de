/*
 * Turns lists of settings, inputs, timers, latches and output equations into C# source for a class
 * derived from RelayLogicBase. It compiles that source with CodeDom into a DLL in the startup
 * folder and creates one instance of the class. Instances are cached in a static dictionary keyed
 * by the definition text, so identical definitions share one compiled evaluator. The generated
 * class is built from five string builders, which GenerateFooter joins together. Timers and
 * latches must be generated before outputs, because output wrapping depends on their name sets.
 * The public methods pass through to the compiled evaluator and do nothing when it is missing.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Text;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using LorraTix;
 
namespace FenbeRex
{
    /// <summary>
    /// This class generates the logic needed for passing data to the Logic Evaluator.
    /// </summary>
    public class RelayLogicHost
    {
        /// <summary>
        /// Shared by every host in the process and keyed by the text from BuildDefinitionText.
        /// Entries are added here and never removed, so a compiled evaluator lives for the rest of
        /// the process.
        /// </summary>
        private static Dictionary<string, RelayLogicBase> s_Cache = new Dictionary<string, RelayLogicBase>();
        
        /// <summary>
        /// This is used by CreateLogic to create unique file names for each logic block.
        /// </summary>
        private static int s_Count = 0;
        
        /// <summary>
        /// This is used to split a logic string passed from the user into smaller peices for output generation.
        /// </summary>
        private static readonly char[] s_Delims = "() \t{}".ToCharArray();

        /// <summary>
        /// Stays null when any constructor list is null or the compile fails. IsLoaded reports
        /// this, and every public method checks for it.
        /// </summary>
        private RelayLogicBase m_Evaluator; //!< The compiled evaluator.
        /// <summary>
        /// Also passed to the generated constructor, so each evaluator carries the same text it is
        /// cached under.
        /// </summary>
        private string m_CacheKey; //!< Key of the evaluator in the cache.

        /// <summary>
        /// This builds the text that describes the logic definition.
        /// </summary>
        /// <param name="Settings">List of data settings.</param>
        /// <param name="Inputs">List of binary inputs.</param>
        /// <param name="Latches">List of latches.</param>
        /// <param name="TimerData">List of timers.</param>
        /// <param name="OutputNames">List of binary outputs.</param>
        /// <param name="OutputEquations">List of logic equations. This is parallel to the output names.</param>
        /// <returns>Formatted string describing the logic.</returns>
        internal static string BuildDefinitionText(ArrayList Settings, ArrayList Inputs, ArrayList Latches, ArrayList TimerData, ArrayList OutputNames, ArrayList OutputEquations)
        {
            // Writes the sections in a fixed order: settings, inputs, timers, latches, outputs.
            // Each entry is one line from its ToString, so this text works as both a description
            // and a cache key.
            StringBuilder builder = new StringBuilder();

            builder.AppendLine("Settings");
            for (int idx = 0; idx < Settings.Count; ++idx)
            {
                builder.AppendLine(Settings[idx].ToString());
            }
            builder.AppendLine("Inputs");
            for (int idx = 0; idx < Inputs.Count; ++idx)
            {
                builder.AppendLine(Inputs[idx].ToString());
            }

            builder.AppendLine("Timers");
            for (int idx = 0; idx < TimerData.Count; ++idx)
            {
                builder.AppendLine(TimerData[idx].ToString());
            }

            builder.AppendLine("Latches");
            for (int idx = 0; idx < Latches.Count; ++idx)
            {
                builder.AppendLine(Latches[idx].ToString());
            }

            builder.AppendLine("Outputs");
            // Stops at the shorter of the two lists, so an output name without an equation, or the
            // reverse, is left out. For example, name Trip with equation A AND B gives the line
            // Trip|A AND B.
            for (int idx = 0; idx < OutputNames.Count && idx < OutputEquations.Count; ++idx)
            {
                builder.AppendLine(string.Format("{0}|{1}", OutputNames[idx].ToString(), OutputEquations[idx].ToString()));
            }

            return builder.ToString();
        }
       
        // Collectors used when building a logic evaluator.
        private StringBuilder m_Builder = new StringBuilder(); //!< Holds compiler code being built.
        /// <summary>
        /// These fragments reach the generated class only when GenerateFooter copies them into
        /// m_Builder. Every Generate call must therefore come before the footer.
        /// </summary>
        private StringBuilder m_BuilderAdd = new StringBuilder(); //!< Holds the logic added on first initialization.
        private StringBuilder m_BuilderInit = new StringBuilder(); //!< Holds initial initialization.
        private StringBuilder m_BuilderConfirm = new StringBuilder(); //!< Holds the re-initialization.
        private StringBuilder m_BuilderReset = new StringBuilder(); //!< Holds the Reset logic

        /// <summary>
        /// GenerateTimer and the two-argument GenerateLatch fill m_Timers and m_Latches. The
        /// three-argument GenerateBinary reads them to decide how an output equation is wrapped.
        /// </summary>
        private HashSet<string> m_Settings = new HashSet<string>(); //!< List of known settings.
        private HashSet<string> m_Inputs = new HashSet<string>(); //!< List of known Inputs.
        private HashSet<string> m_Timers = new HashSet<string>(); //!< List of known Timers.
        private HashSet<string> m_Latches = new HashSet<string>(); //!< List of known Latches.

        public RelayLogicHost(ArrayList SettingNames, ArrayList InputNames, ArrayList LatchNames, ArrayList TimerData, ArrayList OutputNames, ArrayList OutputEquations)
        {
            // All six lists must be non-null; otherwise nothing is generated and the host stays
            // unloaded. Note that LatchNames comes before TimerData here, matching
            // BuildDefinitionText's parameter order.
            if (null != SettingNames && null != InputNames && null != TimerData && null != LatchNames && null != OutputNames && null != OutputEquations)
            {
                m_CacheKey = BuildDefinitionText(SettingNames, InputNames, LatchNames, TimerData, OutputNames, OutputEquations);

                // On a cache hit no source is generated, so this host's builders and name sets
                // stay empty.
                if (!s_Cache.TryGetValue(m_CacheKey, out m_Evaluator))
                {
                    m_Evaluator = CreateLogic(SettingNames, InputNames, LatchNames, TimerData, OutputNames, OutputEquations);
                    // A failed compile is not cached. The next host with the same definition
                    // generates and compiles again.
                    if (null != m_Evaluator)
                    {
                        s_Cache.Add(m_CacheKey, m_Evaluator);
                    }
                }
                
            }
        }

        /// <summary>
        /// This method generates the source code to compile into a Logic Evaluator class.
        /// </summary>
        /// <param name="SettingNames">List of data settings.</param>
        /// <param name="InputNames">List of binary inputs.</param>
        /// <param name="OutputNames">List of binary outputs.</param>
        /// <param name="OutputEquations">List of logic equations. This is parallel to the output names.</param>
        /// <returns>An instance of the logic evaluator. This is used internally.</returns>
        private RelayLogicBase CreateLogic(ArrayList SettingNames, ArrayList InputNames, ArrayList LatchNames, ArrayList TimerData, ArrayList OutputNames, ArrayList OutputEquations)
        {
            // Raised before the file name is formed. Together with the process id, this gives each
            // compile in the process its own .cs and .dll names.
            s_Count++;

            // The order is fixed: header, settings, inputs, timers, latches, outputs, footer.
            // Outputs come after timers and latches so GenerateBinary can find them in m_Timers
            // and m_Latches.
            GenerateHeader();

            for (int idx = 0; idx < SettingNames.Count; ++idx)
            {
                GenerateAnalog("double", RemoveBraces(SettingNames[idx].ToString()));
            }

            for (int idx = 0; idx < InputNames.Count; ++idx)
            {
                GenerateBinary("bool", RemoveBraces(InputNames[idx].ToString()));
            }

            for (int idx = 0; idx < TimerData.Count; ++idx)
            {
                // Every item must be a TimerDefinition. Any other type becomes null through the as
                // cast, and GenerateTimer then throws when it reads the name.
                GenerateTimer(TimerData[idx] as TimerDefinition);
            }

            for (int idx = 0; idx < LatchNames.Count; ++idx)
            {
                // Declares only the LatchInfo holder, named after the latch with a _LatchInfo
                // suffix. The bool output of the same name comes later, when an output equation
                // targets that latch.
                GenerateLatch("LatchInfo", RemoveBraces(LatchNames[idx].ToString()));
            }

            for (int idx = 0; idx < OutputNames.Count && idx < OutputEquations.Count; ++idx)
            {
                // The three-argument overload treats each equation by its target. It may drive a
                // timer, set a latch, or feed a plain bool output.
                GenerateBinary("bool", RemoveBraces(OutputNames[idx].ToString()), OutputEquations[idx].ToString());
            }

            GenerateFooter();

            string code = m_Builder.ToString();

            CompilerParameters parameters = new CompilerParameters();
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.Add("System.Core.dll");
            parameters.ReferencedAssemblies.Add(string.Format("{0}\\{1}",System.Windows.Forms.Application.StartupPath, "AlneBex.dll"));

            parameters.GenerateExecutable = false;
            Process prc = Process.GetCurrentProcess();
            string fileName = string.Format("RelayLogic{0}_{1}", prc.Id, s_Count);
            // The source is written next to the executable as RelayLogic{pid}_{n}.cs. The compiler
            // reads it from this file, so error line numbers match the code string that
            // ShowCompileErrors splits.
            string temp = string.Format("{0}\\{1}.cs", System.Windows.Forms.Application.StartupPath, fileName);
            StreamWriter sw2 = System.IO.File.CreateText(temp);
            sw2.Write(code);
            sw2.Flush();
            sw2.Close();

            parameters.GenerateInMemory = true;

            // /checked makes integer overflow in the generated code throw, and /define:DEBUG
            // enables any DEBUG-conditional code it uses.
            parameters.CompilerOptions = "/unsafe /checked /define:DEBUG /fullpaths";
            parameters.IncludeDebugInformation = true;
            parameters.GenerateInMemory = false;
            // The compiled DLL goes beside the source file, and CompiledAssembly is loaded from
            // it.
            parameters.OutputAssembly = string.Format("{0}\\{1}.dll", System.Windows.Forms.Application.StartupPath, fileName);
            
            CodeDomProvider cp = new Microsoft.CSharp.CSharpCodeProvider();
            CompilerResults r = null;
            Exception exc = null;

            // Tries at most three times, and only an exception causes another try. A run that
            // finishes, even with compile errors, leaves the loop at once.
            for (int count=0; count <3; ++count)
            {
                try
                {
                    r = cp.CompileAssemblyFromFile(parameters, new string[] { temp });
                }
                catch (Exception ex)
                {
                    exc = ex;
                    r = null;
                    continue;
                }
                break;
            }
                
        // r is null only when all three attempts threw. In that case the last exception message is
        // shown and the host stays unloaded.
        if (null == r)
        {
            if (null != exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
            }
            return null;
        }
        
        if (r.Errors.HasErrors)
        {
            ShowCompileErrors(r.Errors, code);
            return null;
        }
        
        Assembly a = r.CompiledAssembly;

        // The type name must match the namespace and class that GenerateHeader writes, matched
        // case-sensitively. m_CacheKey fills the generated constructor's single string parameter.
        RelayLogicBase result =
            a.CreateInstance("JalraNex.RelayLogicEvaluator", false,
            BindingFlags.Default, null,
                new object[] { m_CacheKey }, null, null) as RelayLogicBase;

            return result;
        }

        /// <summary>
        /// This method opens a dialog box to show the compile problems.
        /// </summary>
        internal void ShowCompileErrors(CompilerErrorCollection errs, string code)
        {
            // AppendLine ends lines with Environment.NewLine, so splitting on \n can leave a
            // trailing \r on each line. That only affects how lines look in the message.
            string[] lines = code.Split("\n".ToCharArray());
            StringBuilder sb = new StringBuilder();
            foreach (CompilerError err in errs)
            {
                // CS1002 (a missing semicolon) is skipped and never shown.
                if (err.ErrorNumber == "CS1002")
                {
                    continue;
                }

                if (0 < sb.Length)
                {
                    sb.Append("\n");
                }

                // CompilerError.Line starts at 1, so the source line is lines[Line - 1]. Errors
                // with no line, such as a missing reference, show only their number and text.
                if (0 < err.Line)
                {
                    sb.AppendFormat("Error in line {0} at position {1}: ", err.Line, err.Column);
                    sb.Append("\n");
                    sb.Append(lines[err.Line - 1]);
                    sb.Append("\n");
                    sb.AppendFormat("   {0}\n", err.ErrorText);
                }
                else
                {
                    sb.AppendFormat("{0} - {1}\n", err.ErrorNumber, err.ErrorText);
                }
            }
            System.Windows.Forms.MessageBox.Show(sb.ToString());
        }

        /// <summary>
        /// This method will remove { and } since those symbols
        /// are acceptable in variable names but not logical operators.
        /// </summary>
        private string SimpleString(string Name)
        {
            // Swaps each brace for a space, so the string keeps its length.
            return Name.Replace("{", " ").Replace("}", " ");
        }

        private string RemoveBraces(string Name)
        {
            // Removes both braces and trims the ends. For example, {Trip} becomes Trip.
            return Name.Replace("{", "").Replace("}", "").Trim();
        }

        /// <summary>
        /// If the data is an empy string, replace with float.MaxValue
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        private string ValidateValue(string Data)
        {
            // Delays are inserted into the generated source as literal text. An empty or
            // braces-only value becomes float.MaxValue, written in invariant culture so the
            // decimal point is always a period.
            string result = RemoveBraces(Data);
            if (0 == result.Length)
            {
                result = float.MaxValue.ToString(CultureInfo.InvariantCulture);
            }
            return result;
        }


        #region Code Generation

        /// <summary>
        /// This method generates the header of an evaluator class.
        /// 
        /// This class does not know the data it holds until it is compiled,
        /// until then those are placeholders.
        /// </summary>
        private void GenerateHeader()
        {
            // Opens the namespace and class and writes the constructor, which passes Key to the
            // base class. The braces stay open until GenerateFooter closes them.
            m_Builder.AppendLine("using System;");
            m_Builder.AppendLine("using System.Collections;");
            m_Builder.AppendLine("using System.Collections.Generic;");
            m_Builder.AppendLine("using LorraTix;");
            m_Builder.AppendLine("");
            m_Builder.AppendLine("namespace JalraNex");
            m_Builder.AppendLine("{");
            m_Builder.AppendLine("    public class RelayLogicEvaluator : RelayLogicBase");
            m_Builder.AppendLine("    {");
            m_Builder.AppendLine("");
            m_Builder.AppendLine("        public RelayLogicEvaluator(string Key) : base(Key)");
            m_Builder.AppendLine("        {");
            m_Builder.AppendLine("        }");
            m_Builder.AppendLine("");
        }

        /// <summary>
        /// This method generates the footer of an evaluator class.
        /// </summary>
        private void GenerateFooter()
        {
            m_Builder.AppendLine("");
            // The generated Initialize first adds every name to m_Names, then calls
            // base.Initialize. On the first call it then creates the timers and registers the
            // logic and latches; on later calls it only re-initializes the timers. m_Initialized,
            // m_Names, m_Logic, m_Timers and m_Latches are not declared in the generated text, so
            // the base class must supply them.
            m_Builder.AppendLine("        public override void Initialize(ArrayList InputNames, ArrayList InputValues)");
            m_Builder.AppendLine("        {");
            m_Builder.AppendLine("            if (!m_Initialized)");
            m_Builder.AppendLine("            {");
            m_Builder.Append(m_BuilderInit.ToString());
            m_Builder.AppendLine("            }");
            m_Builder.AppendLine("");
            m_Builder.AppendLine("            base.Initialize(InputNames, InputValues);");
            m_Builder.AppendLine("");
            m_Builder.AppendLine("            if (!m_Initialized)");
            m_Builder.AppendLine("            {");
            m_Builder.Append(m_BuilderAdd.ToString());
            m_Builder.AppendLine("                m_Initialized = true;");
            m_Builder.AppendLine("            }");
            m_Builder.AppendLine("            else");
            m_Builder.AppendLine("            {");
            m_Builder.Append(m_BuilderConfirm.ToString());
            m_Builder.AppendLine("            }");
            m_Builder.AppendLine("        }");
            m_Builder.AppendLine("");
            m_Builder.AppendLine("        public override void Reset()");
            m_Builder.AppendLine("        {");
            // The generated Reset calls Reset on each timer and latch holder. Plain bool fields
            // keep their values.
            m_Builder.Append(m_BuilderReset.ToString());
            m_Builder.AppendLine("        }");
            m_Builder.AppendLine("    }");
            m_Builder.AppendLine("}\n");
        }

        /// <summary>
        /// This method is used to declare variables and some basic m_Builder input.
        /// </summary>
        private void GenerateHeader(string Type, string Name, string Assignment)
        {
            // Writes a field, a property and a name registration. For example, Type double, Name
            // Pickup and Assignment = 0.0 give double m_Pickup = 0.0; plus a Pickup property.
            m_Builder.AppendLine(string.Format("        {0} m_{1}{2};", Type, Name, Assignment));
            m_Builder.AppendLine(string.Format("        public {0} {1}", Type, Name));
            m_Builder.AppendLine("        {");
            // The doubled braces escape string.Format, so the generated text has single braces.
            m_Builder.AppendLine(string.Format("            set {{ m_{0} = value; }}", Name));
            m_Builder.AppendLine(string.Format("            get {{ return m_{0}; }}", Name));
            m_Builder.AppendLine("        }\n");
            // Adds the name to m_Names inside the first-call block of Initialize, ahead of
            // base.Initialize.
            m_BuilderInit.AppendLine(string.Format("                m_Names.Add(\"{0}\");", Name));           
        }

        /// <summary>
        /// This method generates the code for an Analog Setting.
        /// </summary>
        private void GenerateAnalog(string Type, string Name)
        {
            // A setting becomes a double field that starts at 0.0.
            m_Settings.Add(Name);
            GenerateHeader(Type, Name, " = 0.0");
        }

        /// <summary>
        /// This method generates the code for a Binary Input.
        /// </summary>
        private void GenerateBinary(string Type, string Name)
        {
            // An input becomes a bool that starts false. It has no Set method, so nothing in
            // m_Logic changes it.
            m_Inputs.Add(Name);
            GenerateHeader(Type, Name, " = false");
        }

        /// <summary>
        /// This method generates the code for a Timer.
        /// </summary>
        private void GenerateTimer(TimerDefinition DataSet)
        {
            string Name = RemoveBraces(DataSet.GetName());
            m_Timers.Add(Name);

            // The timer field starts null and is created only in the first-call block of
            // Initialize. Reading the Name property, which returns m_Name.Output, before
            // Initialize throws in the generated code.
            m_Builder.AppendLine(string.Format("        TimerInfo m_{0} = null;", Name));
            m_Builder.AppendLine(string.Format("        public bool {0}", Name));
            m_Builder.AppendLine("        {");
            m_Builder.AppendLine(string.Format("            get {{ return m_{0}.Output; }}", Name));
            m_Builder.AppendLine("        }\n");
            // The delay strings are used as the TimerInfo arguments after ValidateValue, so they
            // must be valid C# expressions.
            string PickupDelay = DataSet.GetPickupDelay();
            string DropoutDelay = DataSet.GetDropoutDelay();
            m_BuilderAdd.AppendLine(string.Format("                m_{0} = new TimerInfo({1}, {2});", 
                                                        Name, 
                                                        ValidateValue(PickupDelay),
                                                        ValidateValue(DropoutDelay)));
            m_BuilderAdd.AppendLine(string.Format("                m_Timers.Add(m_{0});", Name));
            m_BuilderInit.AppendLine(string.Format("                m_Names.Add(\"{0}\");", Name));
            // Later Initialize calls pass the same two delays back to the existing timer instead
            // of replacing it.
            m_BuilderConfirm.AppendLine(string.Format("                m_{0}.Initialize({1}, {2});",
                                                        Name,
                                                        ValidateValue(PickupDelay),
                                                        ValidateValue(DropoutDelay)));
            m_BuilderReset.AppendLine(string.Format("            m_{0}.Reset();", Name));
        }

        /// <summary>
        /// This method generates the code for an Binary Output.
        /// </summary>
        private void GenerateBinary(string Type, string Name, string Assignment)
        {
            // Handles the form EXPR.TimerName, splitting at the first period. For example, A AND
            // B.{T1}, with T1 a timer, drives T1 from A && B and copies T1's output into this
            // output. If the text after the period is not a timer, the equation falls through to
            // the cases below.
            if (Assignment.Contains("."))
            {
                int index = Assignment.IndexOf('.');
                string ObjAssignment = string.Format("Timer(Time, {0}, false)", ConvertExpression(Assignment.Substring(0, index)));
                string ObjName = RemoveBraces(Assignment.Substring(index + 1));

                if (m_Timers.Contains(ObjName))
                {
                    GenerateArbitray(Type, ObjName, ObjAssignment, Name, ObjName);
                    return;
                }
            }

            {
                // When an output has the same name as a timer, its equation drives that timer. No
                // field is declared, because GenerateTimer already made m_Name and the Name
                // property. An equation not starting with Timer( is wrapped as Timer(Time, expr,
                // false).
                if (m_Timers.Contains(Name))
                {
                    string AssignmentSrc = Assignment;
                    if (!AssignmentSrc.StartsWith("Timer("))
                    {
                        AssignmentSrc = string.Format("Timer(Time, {0}, false)", ConvertExpression(Assignment));
                    }
                    m_Builder.AppendLine(string.Format("        public object Set{0}()", Name));
                    m_Builder.AppendLine("        {");
                    m_Builder.AppendLine(string.Format("            return m_{0}.{1};", Name, ConvertExpression(AssignmentSrc)));
                    m_Builder.AppendLine("        }\n");
                    m_BuilderAdd.AppendLine(string.Format("                m_Logic.Add(new EvaluateLogic(Set{0}));", Name));
                    return;
                }
                else if (m_Latches.Contains(Name))
                {
                    string AssignmentSrc = Assignment;
                    if (!AssignmentSrc.StartsWith("Latch("))
                    {
                        int index = Assignment.IndexOf(',');
                        if (0 <= index)
                        {
                            string Param1 = Assignment.Substring(0, index);
                            string Param2 = Assignment.Substring(index + 1);
                            if (0 < Param1.Length && Param1[0] == '(')
                            {
                                // Param1 keeps its opening parenthesis and Param2 its closing one,
                                // so only the word Latch is added in front.
                                AssignmentSrc = string.Format("Latch{0}, {1}", ConvertExpression(Param1), ConvertExpression(Param2));
                            }
                            else
                            {
                                AssignmentSrc = string.Format("Latch({0}, {1})", ConvertExpression(Param1), ConvertExpression(Param2));
                            }
                        }
                        else
                        {
                            AssignmentSrc = string.Format("Latch({0}, false)", ConvertExpression(Assignment));
                        }

                    }
                    else
                    {
                        AssignmentSrc = ConvertExpression(Assignment);
                    }

                    // The three-argument GenerateLatch declares the bool output and calls Latch on
                    // the LatchInfo holder that the earlier two-argument call created.
                    GenerateLatch(Type, Name, AssignmentSrc);
                    return;
                }

                // Any other output is a plain bool set to the converted expression each time its
                // Set method runs.
                GenerateArbitray(Type, Name, ConvertExpression(Assignment));
            }
        }


        /// <summary>
        /// This method removes things that might choke the compiler.
        /// Should you find a character that throws it off, add it here.
        /// </summary>
        /// <param name="Src">The assigmnet variable the user is asking for. 
        /// Something like (A&B&C)</param>
        /// <returns>mangled string</returns>
        public static string ConvertExpression(string Src)
        {
            // Splits the text at any character in s_Delims and trims each piece between
            // delimiters. Exact, case-sensitive AND, OR, NOT and XOR become &&, ||, ! and !=.
            // Braces are dropped and the other delimiters are copied. For example, NOT(A OR {B})
            // becomes !(A  ||  B).
            StringBuilder builder = new StringBuilder();
            int start = 0;
            while (start < Src.Length)
            {
                int find_index = Src.IndexOfAny(s_Delims, start);
                if (-1 == find_index)
                {
                    // Text after the last delimiter is copied as it is, without trimming or
                    // keyword mapping.
                    builder.Append(Src.Substring(start));
                    start = Src.Length;
                    continue;
                }

                string data = Src.Substring(start, find_index - start).Trim();
                if (0 < data.Length)
                {
                    if (data == "AND")
                    {
                        builder.Append(" && ");
                    }
                    else if (data == "OR")
                    {
                        builder.Append(" || ");
                    }
                    else if (data == "NOT")
                    {
                        builder.Append("!");
                    }
                    else if (data == "XOR")
                    {
                        builder.Append(" != ");
                    }
                    else
                    {
                        builder.Append(data);
                    }
                }

                switch (Src[find_index])
                {
                    case '{':
                        // remove it completely.
                        break;
                    case '}':
                        // remove it completely.
                        break;
                    default:
                        builder.Append(Src[find_index]);
                        break;
                }
                start = find_index + 1;
            }

            return builder.ToString();
        }

        /// <summary>
        /// This method generates an arbitrary Binary Output.
        /// </summary>
        private void GenerateArbitray(string Type, string Name, string Assignment)
        {
            // An empty Type skips the declaration, so a field named m_Name must already exist. A
            // bool starts false, while other types get no initializer.
            if (0 < Type.Length)
            {
                if (Type == "bool")
                {
                    GenerateHeader(Type, Name, " = false");
                }
                else
                {
                    GenerateHeader(Type, Name, "");
                }
            }

            m_Builder.AppendLine(string.Format("        public object Set{0}()", Name));
            m_Builder.AppendLine("        {");
            // The Set method stores the new value and returns it boxed. It is added to m_Logic in
            // the order outputs are generated.
            m_Builder.AppendLine(string.Format("            m_{0} = {1};", Name, Assignment));
            m_Builder.AppendLine(string.Format("            return m_{0};", Name));
            m_Builder.AppendLine("        }\n");
            m_BuilderAdd.AppendLine(string.Format("                m_Logic.Add(new EvaluateLogic(Set{0}));", Name));
        }

        /// <summary>
        /// This method generates a Latch Output
        /// </summary>
        private void GenerateLatch(string Type, string Name, string Assignment)
        {
            if (Type == "bool")
            {
                GenerateHeader(Type, Name, " = false");
            }
            else
            {
                GenerateHeader(Type, Name, "");
            }

            m_Builder.AppendLine(string.Format("        public object Set{0}()", Name));
            m_Builder.AppendLine("        {");
            // For example, Name L1 with Latch(S,  R) gives m_L1 = m_L1_LatchInfo.Latch(S,  R);.
            m_Builder.AppendLine(string.Format("            m_{0} = m_{0}_LatchInfo.{1};", Name, Assignment));
            m_Builder.AppendLine(string.Format("            return m_{0};", Name));
            m_Builder.AppendLine("        }\n");
            m_BuilderAdd.AppendLine(string.Format("                m_Logic.Add(new EvaluateLogic(Set{0}));", Name));
        }

        /// <summary>
        /// This method generates a Timer Output
        /// </summary>
        private void GenerateArbitray(string Type, string Object, string ObjAssignment, string Name, string Assignment)
        {
            if (Type == "bool")
            {
                GenerateHeader(Type, Name, " = false");
            }
            else
            {
                GenerateHeader(Type, Name, "");
            }

            m_Builder.AppendLine(string.Format("        public object Set{0}()", Name));
            m_Builder.AppendLine("        {");
            // The timer is driven first, then the output reads it. For example, m_T1.Timer(Time, A
            // && B, false); is followed by m_Out = T1;, which reads the timer's Output property.
            m_Builder.AppendLine(string.Format("            m_{0}.{1};", Object, ObjAssignment));
            m_Builder.AppendLine(string.Format("            m_{0} = {1};", Name, Assignment));
            m_Builder.AppendLine(string.Format("            return m_{0};", Name));
            m_Builder.AppendLine("        }\n");
            m_BuilderAdd.AppendLine(string.Format("                m_Logic.Add(new EvaluateLogic(Set{0}));", Name));
        }

        /// <summary>
        /// This method generates the code for an Latch Hold.
        /// </summary>
        private void GenerateLatch(string Type, string Name)
        {
            m_Latches.Add(Name);

            // The holder is named with the suffix so it does not clash with the bool output that
            // shares the latch's name.
            string NewName = Name + "_LatchInfo";

            // GenerateHeader also adds the suffixed name to m_Names and creates a public property
            // for the holder.
            GenerateHeader(Type, NewName, " = new LatchInfo()");
            m_BuilderReset.AppendLine(string.Format("            m_{0}.Reset();", NewName));
            m_BuilderAdd.AppendLine(string.Format("                m_Latches.Add(m_{0});", NewName));
            
        }
        #endregion


        #region External Interface
        /// <summary>
        /// This method is used to initialize the Evaluator before it is used.
        /// It holds the data in a LUT to be passed in through Evaluate.
        /// </summary>
        /// <param name="InputNames">List of input names. Must be parallel to InputValues.</param>
        /// <param name="InputValues">List of input values. Must be parallel to InputNames.</param>
        public void InitializeValues(ArrayList InputNames, ArrayList InputValues)
        {
            // Does nothing when either list is null or no evaluator was compiled.
            if (null != InputNames && null != InputValues && null != m_Evaluator)
            {
                m_Evaluator.Initialize(InputNames, InputValues);
            }
        }

        /// <summary>
        /// This method is used to evaluate the Relay Logic.
        /// </summary>
        /// <param name="Time">Passes Time</param>
        /// <param name="InputNames">List of binary inputs. Must be parrell to InputValues.</param>
        /// <param name="InputValues">List of binary inputs. Must be parrell to InputNames.</param>
        /// <returns>List of Output Names. This is parallel to the input value set.</returns>
        public ArrayList Evaluate(double Time, ArrayList InputNames, ArrayList InputValues)
        {
            // Returns null for null lists, for a missing evaluator, and when the generated code
            // throws. Callers cannot tell these cases apart.
            ArrayList results = null;
            if (null != InputNames && null != InputValues)
            {
                try
                {
                    if (null != m_Evaluator)
                    {
                        results = m_Evaluator.Evaluate(Time, InputNames, InputValues);
                    }
                }
                catch (Exception)
                {
                    results = null;
                }
            }

            return results;
        }

        /// <summary>
        /// This method returns true if the evaluator's computation is valid.
        /// </summary>
        /// <returns></returns>
        public bool IsLoaded()
        {
            return null != m_Evaluator;
        }

        /// <summary>
        /// This method resets any state that might exist in the logic.
        /// </summary>
        public void ResetLogic() 
        {
            if (null != m_Evaluator)
            {
                m_Evaluator.Reset();
            }
        }

        /// <summary>
        /// This method retrieves the state of a timer at index.
        /// </summary>
        /// <param name="index">Index to retrieve</param>
        /// <returns>True is an exists</returns>
        public bool GetTimerStateValues(int index, ref double RiseTime, ref double FallTime, ref double PickupDelay, ref double DropoutDealy, ref bool Input,  ref bool Output)
        {
            // The && stops the call when no evaluator exists, so the ref arguments are left as
            // they were and false is returned.
            return null != m_Evaluator && m_Evaluator.GetTimerState(index, ref RiseTime, ref FallTime, ref PickupDelay, ref DropoutDealy, ref Input, ref Output);
        }

        /// <summary>
        /// This method retrieves the state of a latch at index.
        /// </summary>
        /// <param name="index">Index to retrieve</param>
        /// <returns>True is an exists</returns>
        public bool GetLatchStateValues(int index, ref bool State, ref bool Set, ref bool Reset)
        {
            // Works like GetTimerStateValues: false, with the ref values untouched, when nothing
            // is loaded.
            return null != m_Evaluator && m_Evaluator.GetLatchState(index, ref State, ref Set, ref Reset);
        }
        #endregion
    }
}
