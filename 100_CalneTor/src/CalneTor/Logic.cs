namespace CalneTor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using TalviRix;

    /// <summary>
    /// Identify functions based on types
    /// </summary>
    public enum FuncType
    {
        /// <summary>
        /// Base Functions
        /// </summary>
        BaseFunctions,

        /// <summary>
        /// Cable Functions
        /// </summary>
        CableFunctions,

        /// <summary>
        /// Capacitor Functions
        /// </summary>
        CapacitorFunctions,

        /// <summary>
        /// Load Functions
        /// </summary>
        LoadFunctions,

        /// <summary>
        /// Motor Functions
        /// </summary>
        MotorFunctions,

        /// <summary>
        /// Transformer Functions
        /// </summary>
        XFormFunctions
    }

    public class Logic
    {
        /// <summary>
        /// This maps a device table name, matched case-insensitively, to the FuncType whose
        /// functions class evaluates its formulas. Names that are not listed fall back to
        /// BaseFunctions.
        /// </summary>
        public static readonly Dictionary<string, FuncType> typesDictionary = new Dictionary<string, FuncType>(StringComparer.OrdinalIgnoreCase)
        {
            {"Ammeter", FuncType.BaseFunctions},
            {"Battery", FuncType.BaseFunctions},
            {"Bus", FuncType.BaseFunctions},
            {"BusDuct", FuncType.BaseFunctions},
            {"Cable", FuncType.CableFunctions},
            {"Capacitor", FuncType.CapacitorFunctions},
            {"Charger", FuncType.BaseFunctions},
            {"Contactor", FuncType.BaseFunctions},
            {"CSDDevice", FuncType.BaseFunctions},
            {"CSDSource", FuncType.BaseFunctions},
            {"CSDWire", FuncType.BaseFunctions},
            {"CurrentTransformer", FuncType.BaseFunctions},
            {"DCBus", FuncType.BaseFunctions},
            {"DCCable", FuncType.BaseFunctions},
            {"DCCircuitBreaker", FuncType.BaseFunctions},
            {"DCConverter", FuncType.BaseFunctions},
            {"DCDSwitch", FuncType.BaseFunctions},
            {"DCFuse", FuncType.BaseFunctions},
            {"DCImpedance", FuncType.BaseFunctions},
            {"DCLump", FuncType.LoadFunctions},
            {"DCMach", FuncType.BaseFunctions},
            {"DCSingleSwitch", FuncType.BaseFunctions},
            {"DCStaticLoad", FuncType.BaseFunctions},
            {"DISTBREAKER", FuncType.BaseFunctions},
            {"DISTFUSE", FuncType.BaseFunctions},
            {"DISTJUMPER", FuncType.BaseFunctions},
            {"DISTLINE", FuncType.BaseFunctions},
            {"DISTSPOTLOAD", FuncType.BaseFunctions},
            {"DISTXFMR", FuncType.BaseFunctions},
            {"DoubleSwitch", FuncType.BaseFunctions},
            {"FrequencyRelay", FuncType.BaseFunctions},
            {"Fuse", FuncType.BaseFunctions},
            {"HFilter", FuncType.BaseFunctions},
            {"HighVoltageCircuitBreaker", FuncType.BaseFunctions},
            {"HVDCLink", FuncType.BaseFunctions},
            {"Impedance", FuncType.BaseFunctions},
            {"InductionMotor", FuncType.MotorFunctions},
            {"Inverter", FuncType.BaseFunctions},
            {"LowVoltageCircuitBreaker", FuncType.BaseFunctions},
            {"LumpedLoad", FuncType.LoadFunctions},
            {"MGSet", FuncType.BaseFunctions},
            {"MotorOperatedValve", FuncType.BaseFunctions},
            {"MultiMeter", FuncType.BaseFunctions},
            {"MVSSTRelay", FuncType.BaseFunctions},
            {"OverloadHeater", FuncType.BaseFunctions},
            {"Panel", FuncType.BaseFunctions},
            {"PotentialTransformer", FuncType.BaseFunctions},
            {"PVArray", FuncType.BaseFunctions},
            {"Reactor", FuncType.BaseFunctions},
            {"Recloser", FuncType.BaseFunctions},
            {"Relay", FuncType.BaseFunctions},
            {"ReversePowerRelay", FuncType.BaseFunctions},
            {"SingleSwitch", FuncType.BaseFunctions},
            {"StaticLoad", FuncType.LoadFunctions},
            {"StaticVar", FuncType.BaseFunctions},
            {"SynchronousGenerator", FuncType.BaseFunctions},
            {"SynchronousMotor", FuncType.MotorFunctions},
            {"Transformer2W", FuncType.XFormFunctions},
            {"Transformer3W", FuncType.XFormFunctions},
            {"TransmissionLine", FuncType.BaseFunctions},
            {"UPS", FuncType.BaseFunctions},
            {"Utility", FuncType.BaseFunctions},
            {"VoltageRegulator", FuncType.BaseFunctions},
            {"VoltageRelay", FuncType.BaseFunctions},
            {"VoltMeter", FuncType.BaseFunctions},
            {"VFD", FuncType.BaseFunctions},
            {"WindTurbineGenerator", FuncType.BaseFunctions},
            {"ZigZagTransformer", FuncType.BaseFunctions}
        };

        #region Private Variables
        /// <summary>
        /// Q and Stk hold the RPN output and operator stack shared across one Parse call. They are
        /// static, so only one parse can run at a time.
        /// </summary>
        private static Queue<string> Q = new Queue<string>();
        private static Stack<string> Stk = new Stack<string>();
        /// <summary>
        /// Precedence values: * and / bind tighter than + and -. Parentheses are not in this table
        /// and are handled separately.
        /// </summary>
        private static Dictionary<char, int> operatorOrder = new Dictionary<char, int>()
        {
            {'*', 2},
            {'/', 2},
            {'+', 1},
            {'-', 1}
        };
        internal static Type FunctionType;
        private static string TEXTMARKOPEN = "<<";
        private static string TEXTMARKCLOSE = ">>";
        #endregion

        /// <summary>
        /// Tries to invoke a method and return the solved string value.
        /// </summary>
        /// <param name="functionType">The type to query for the method.</param>
        /// <param name="methodCall">The method with parameters AND suffix.</param>
        /// <param name="keepSuffix">Defines whether or not the suffix will be preserved.</param>
        /// <returns>The returned value from executing the method.</returns>
        public static string Invoke(Type functionType, string methodCall, bool keepSuffix = false)
        {
            // Any parse or invocation failure, including a malformed call string, gives null.
            try
            {
                // Parse out the params and any suffixes
                var args = Logic.FindParams(methodCall).ToArray<object>();
                var pos = methodCall.IndexOf('(');
                // A leading '(' is skipped when the name is read. For example "(f(a))" gives "f",
                // and in that case no suffix is looked for.
                string methodName = (pos == 0)
                    ? methodCall.Substring(1, methodCall.Substring(1).IndexOf('(')).Trim()
                    : methodCall.Substring(0, methodCall.IndexOf('(')).Trim();
                string suffix = String.Empty;
                if (pos != 0)
                {
                    pos = methodCall.LastIndexOf(')');
                    // Text after the final ')' is the suffix. For example "f(a) kv" gives " kv",
                    // trimmed to "kv".
                    if (pos != methodCall.Length - 1)
                    {
                        suffix = methodCall.Substring(pos + 1).Trim();
                    }
                }

                if(keepSuffix)
                {
                    // Invoke the method and keep the reconstructed string
                    return Invoke(functionType, methodName, args) + suffix;
                }
                else
                {
                    // Invoke the method and return the raw result
                    return Invoke(functionType, methodName, args);
                }

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Tries to invoke a method of the specified type with the defined arguments and returns the solved string value.
        /// </summary>
        /// <param name="functionType">The type to query for the method.</param>
        /// <param name="methodName">The name of the method without the parameters.</param>
        /// <param name="args">The parameters of the method.</param>
        /// <returns>The returned value from executing the method.</returns>
        public static string Invoke(Type functionType, string methodName, object[] args)
        {
            // Initiate the queue, our object, and the return value
            string tempValue = null;
            object tempObject = Activator.CreateInstance(functionType);
            // The name is split on arithmetic operators, then split again using those pieces as
            // separators, to get the operators themselves in order. For "a+b*c" the pieces are a,
            // b, c and the operators are +, *.
            string[] tempStrings = methodName.Split(new char[] { '-', '+', '*', '/' });
            string[] tempMethodNames = methodName.Split(tempStrings, StringSplitOptions.RemoveEmptyEntries);
            Queue<string> outQ = new Queue<string>();

            // Calculate what the new value should be
            MemberInfo method;
            double tempDouble;
            int methodIter = 0;
            foreach (string str in tempStrings)
            {
                // A numeric piece is copied through as a number, followed by the next operator, so
                // the rebuilt string keeps the original operand/operator order.
                if (double.TryParse(str, out tempDouble))
                {
                    outQ.Enqueue(tempDouble.ToString());
                    if (tempMethodNames.Count() != 0)
                    {
                        if (methodIter < tempMethodNames.Count())
                        {
                            outQ.Enqueue(tempMethodNames[methodIter].ToString());
                            methodIter++;
                        }
                    }
                    continue;
                }

                // First make sure it is a method, then make sure we have the correct amount of args
                methodName = str.Substring(0, 1).ToUpper() + str.Substring(1);
                method = functionType.GetMethod(methodName);
                if (method != null)
                {
                    // The parameter type names are read from MethodInfo.ToString(), for example
                    // "Double Foo(Double, Int32)". An array first parameter means the method takes
                    // any number of arguments.
                    List<string> tempParams = Logic.FindParams(method.ToString());
                    bool infParams = false;
                    if (tempParams.Count > 0)
                    {
                        if (tempParams[0].Contains("[]"))
                        {
                            infParams = true;
                        }
                    }

                    if (infParams || (args != null && args.Count() == tempParams.Count()))
                    {
                        // ensure the data types of the args match up with the params
                        if (!Logic.FixArgsDataType(ref args, tempParams, functionType))
                        {
                            return tempValue;
                        }
                        
                        // The same args array is used for every piece of a compound name, and the
                        // instance is set to null after the first call. A later instance-method
                        // piece would be invoked with a null target.
                        tempValue = ((MethodInfo)method).Invoke(tempObject, args).ToString();

                        if (tempValue != null)
                        {
                            outQ.Enqueue(tempValue);
                            if (tempMethodNames.Count() != 0)
                            { 
                                if (methodIter < tempMethodNames.Count())
                                {
                                    outQ.Enqueue(tempMethodNames[methodIter].ToString());
                                    methodIter++;
                                }
                            }
                        }
                        tempObject = null;
                    }
                }
                else
                {
                    // not a method, but something else
                    tempValue = Logic.InvokeOperator(methodName, args);
                    if (tempValue == null)
                    {
                        outQ.Enqueue(str);
                        if (tempMethodNames.Count() != 0)
                        {
                            if (methodIter < tempMethodNames.Count())
                            {
                                outQ.Enqueue(tempMethodNames[methodIter].ToString());
                                methodIter++;
                            }
                        }
                    }
                    else
                    {
                        outQ.Enqueue(tempValue);
                        if (tempMethodNames.Count() != 0)
                        {
                            if (methodIter < tempMethodNames.Count())
                            {
                                outQ.Enqueue(tempMethodNames[methodIter].ToString());
                                methodIter++;
                            }
                        }
                    }
                }
            }

            // return the string as either the return value of the method, or just the string
            StringBuilder result = new StringBuilder();
            while (outQ.Count != 0)
            {
                result.Append(outQ.Dequeue());
            }
            return result.ToString();
        }

        /// <summary>
        /// Takes the args in the parameter list, and converts them to the data types we expect
        /// </summary>
        /// <param name="args">The object[] of arguments sent in</param>
        /// <param name="paramList">The parameters, to compare type to</param>
        /// <param name="functionType">The current functional type</param>
        /// <returns>True if everything successful, false if something not</returns>
        private static bool FixArgsDataType(ref object[] args, List<string> paramList, Type functionType)
        {
            int i = 0;
            int tempV;
            object tempObj;
            string tempString, paramString;
            double tempD;
            long tempL;
            string tempStr = string.Empty;
            foreach (string p in paramList)
            {
                paramString = p.Trim();
                // Arguments are matched to parameters by position, so args must have at least as
                // many entries as paramList. Otherwise the indexer throws and false is returned.
                tempObj = args[i];
                tempString = tempObj.GetType().Name;
                tempStr = string.Empty;
                try
                {
                    // fix to string due to obj to give copy issues
                    if (!tempString.Equals(p) && p.Equals(typeof(string).Name))
                    {
                        args[i] = args[i].ToString();
                    }

                    if (!paramString.Equals(tempString))
                    {
                        if (paramString.Equals(typeof(double).Name) || paramString.Equals(typeof(double).Name))
                        {
                            if (tempString.Equals(typeof(string).Name))
                            {
                                if (double.TryParse(args[i].ToString(), out tempD))
                                {
                                    args[i] = tempD;
                                }
                                else
                                {
                                    // check if method or prop
                                    bool converted = false;
                                    if (args[i].ToString().IndexOf('(') != -1)
                                    {
                                        // A numeric argument written as a nested call is evaluated
                                        // first with its suffix kept. Its result must then parse
                                        // as the target type.
                                        tempStr = Invoke(functionType, args[i].ToString(), true);
                                        if (double.TryParse(tempStr, out tempD))
                                        {
                                            converted = true;
                                            args[i] = tempD;
                                        }
                                    }

                                    if (!converted)
                                    {
                                        tempStr = String.IsNullOrEmpty(tempStr) && args[i] != null ? args[i].ToString() : tempStr;
                                        string val;
                                        if (Logic.SolveSimpleMathOperation(tempStr, out val))
                                        {
                                            if (double.TryParse(val, out tempD))
                                            {
                                                args[i] = tempD;
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            // For double, when the text cannot be solved as
                                            // arithmetic, the parse result is used even when it
                                            // fails, so the argument becomes 0.
                                            double.TryParse(tempStr, out tempD);
                                            args[i] = tempD;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                args[i] = Convert.ToDouble(args[i]);
                            }
                        }
                        else if (paramString.Equals(typeof(int).Name) || paramString.Equals(typeof(int).Name))
                        {
                            if (tempString.Equals(typeof(string).Name))
                            {
                                if (int.TryParse(args[i].ToString(), out tempV))
                                {
                                    args[i] = tempV;
                                }
                                else
                                {
                                    // check if method or prop
                                    bool converted = false;
                                    if (args[i].ToString().IndexOf('(') != -1)
                                    {
                                        tempStr = Invoke(functionType, args[i].ToString(), true);
                                        if (int.TryParse(tempStr, out tempV))
                                        {
                                            converted = true;
                                            args[i] = tempV;
                                        }
                                    }

                                    if (!converted)
                                    {
                                        tempStr = String.IsNullOrEmpty(tempStr) && args[i] != null ? args[i].ToString() : tempStr;
                                        string val;
                                        if (SolveSimpleMathOperation(tempStr, out val))
                                        {
                                            if (int.TryParse(val, out tempV))
                                            {
                                                args[i] = tempV;
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                args[i] = Convert.ToInt32(args[i]);
                            }
                        }
                        else if (paramString.Equals(typeof(long).Name) || paramString.Equals(typeof(long).Name))
                        {
                            if (tempString.Equals(typeof(string).Name))
                            {
                                if (long.TryParse(args[i].ToString(), out tempL))
                                {
                                    args[i] = tempL;
                                }
                                else
                                {
                                    // check if method or prop
                                    bool converted = false;
                                    if (args[i].ToString().IndexOf('(') != -1)
                                    {
                                        tempStr = Invoke(functionType, args[i].ToString(), true);
                                        if (long.TryParse(tempStr, out tempL))
                                        {
                                            converted = true;
                                            args[i] = tempL;
                                        }
                                    }

                                    if (!converted)
                                    {
                                        tempStr = String.IsNullOrEmpty(tempStr) && args[i] != null ? args[i].ToString() : tempStr;
                                        string val;
                                        if (SolveSimpleMathOperation(tempStr, out val))
                                        {
                                            if (long.TryParse(val, out tempL))
                                            {
                                                args[i] = tempL;
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                args[i] = Convert.ToInt64(args[i]);
                            }
                        }
                        else if (paramString.Equals(typeof(double[]).Name))
                        {
                            // A params double[] parameter gathers every argument into one array
                            // and replaces args with it. Entries that cannot be parsed or invoked
                            // stay 0.
                            double[] tempArr = new double[args.Count()];
                            for (int j = 0; j < args.Count(); j++)
                            {
                                if (!double.TryParse(args[j] as string, out tempArr[j]) && args[j].ToString().IndexOf('(') != -1)
                                {
                                    tempStr = Invoke(functionType, args[j].ToString(), true);
                                    if (double.TryParse(tempStr, out tempD))
                                    {
                                        tempArr[j] = tempD;
                                    }
                                }
                            }

                            args = new object[1];
                            args[0] = tempArr;
                        }
                    }
                }
                catch
                {
                    return false;
                }

                i++;
            }

            return true;
        }

        /// <summary>
        /// Try to solve a simple math operation.
        /// </summary>
        /// <param name="tempS">The string to find and solve.</param>
        /// <param name="tempV">The new string solved.</param>
        /// <returns>True if tempS found and solved, false otherwise.</returns>
        private static bool SolveSimpleMathOperation(string tempS, out string tempV)
        {
            tempV = tempS;
            List<string> tempList = Utils.OperatorsList.ToList();

            // Create the token list
            LinkedList<string> tokens = CreateTokens(Logic.FunctionType, tempS, false);
            Stack<string> stk = new Stack<string>();
            Queue<string> q = new Queue<string>();

            // Evaluate the tokens; the stack and queue contain the RPN Form
            EvaluateToken(tokens, stk, q);
            string newVal = EvaluatorRPN(stk, q);

            if (string.IsNullOrEmpty(newVal))
            {
                return false;
            }

            tempV = newVal;
            return true;
        }
        
        internal static string InvokeOperator(string methodName, params object[] args)
        {
            methodName = methodName.Substring(0, 1).ToUpper() + methodName.Substring(1);

            MethodInfo method = null;
            try
            {
                // GetMethod by name alone throws for overloaded Math methods such as Abs or Max.
                // The fallback then picks the overload with one double per argument.
                method = typeof(System.Math).GetMethod(methodName, BindingFlags.Static | BindingFlags.Public);
            }
            catch (AmbiguousMatchException)
            {
                List<Type> tempTypes = new List<Type>();
                for (int i = 0; i < args.Count(); i++)
                {
                    tempTypes.Add(typeof(double));
                }

                method = typeof(System.Math).GetMethod(methodName, tempTypes.ToArray());
            }
            
            if (method == null)
            {
                return null;
            }

            List<string> tempParams = FindParams(method.ToString());
            try
            {
                // The Math arguments are converted using BaseFunctions as the type for resolving
                // nested calls.
                if (!FixArgsDataType(ref args, tempParams, typeof(BaseFunctions)))
                {
                    return null;
                }

                // The result is cast to double, so a Math method returning another type throws and
                // gives null here.
                return ((double)method.Invoke(null, args)).ToString();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Find the paramaters.
        /// </summary>
        /// <param name="p">The string to analyze.</param>
        /// <returns>The list of paramaters found.</returns>
        internal static List<string> FindParams(string p)
        {
            // The text between the first '(' and the last ')' is used. Without parens, IndexOf
            // gives 0 and the length becomes -1, so Substring throws.
            int pos = p.IndexOf('(') + 1;
            int length = p.LastIndexOf(')') - pos;
            string str = p.Substring(pos, length);

            if (str.IndexOf('(') != -1)
            {
                int i = 0, bracketCount = 0;
                bool hasBracket = false;
                StringBuilder builder = new StringBuilder();
                List<string> list = new List<string>();

                while (i < str.Length)
                {
                    char ch = str[i];

                    // Skip spaces
                    if (ch.Equals(' '))
                    {
                        i++;
                        continue;
                    }

                    // Handle other chars
                    if (ch == '(')
                    {
                        builder.Append(ch);
                        hasBracket = true;
                        bracketCount++;
                    }
                    else if (ch == ')')
                    {
                        builder.Append(ch);
                        bracketCount--;
                    }
                    else if (ch == ',')
                    {
                        // A comma splits arguments only at bracket depth 0. For example "f(a,b),c"
                        // gives ["f(a,b)","c"].
                        if (hasBracket && (bracketCount == 0))
                        {
                            list.Add(builder.ToString());
                            builder.Clear();
                            hasBracket = false;
                        }
                        else if (!hasBracket)
                        {
                            list.Add(builder.ToString());
                            builder.Clear();
                        }
                        else
                        {
                            builder.Append(ch);
                        }
                    }
                    else
                    {
                        builder.Append(ch);
                    }

                    i++;
                }

                // The last argument has no comma after it, so it is added here.
                if (builder.Length != 0)
                {
                    list.Add(builder.ToString());
                    return list;
                }

                return list;
            }

            // Without nested parens a plain comma split is used. Spaces are kept, so callers trim
            // them.
            return str.Split(new char[] { ',' }).ToList();
        }

        /// <summary>
        /// Parses mapped object based on its functional type
        /// </summary>
        /// <param name="obj">The mapped object to parse</param>
        public static void Parse(MappedObject obj)
        {
            string key;
            string logic;
            FuncType funcType;
            // An unknown table name leaves the default enum value, BaseFunctions.
            typesDictionary.TryGetValue(obj.NorritixTableName, out funcType);
            // The function class is found by swapping its name in BaseFunctions'
            // assembly-qualified name. This requires every FuncType name to be a class in the same
            // namespace and assembly.
            string typeName = typeof(BaseFunctions).AssemblyQualifiedName.ToString().Replace("BaseFunctions", funcType.ToString("G"));
            Type newType = Type.GetType(typeName);

            // Rebuild the mapping based off of function type
            for (int i = 0; i < obj.FieldMapping.Count(); i++)
            {
                key = obj.FieldMapping.ElementAt(i).Key;
                logic = obj.FieldMapping[key];
                if (!string.IsNullOrEmpty(logic))
                {
                    obj.FieldMapping[key] = Parse(newType, logic, obj);
                }
            }
        }

        /// <summary>
        /// Parses SPEL Logic strings into solved strings for SPELParser project to use
        /// </summary>
        /// <param name="EtapTableName">The EtapType to index functionType off of</param>
        /// <param name="logic">The SPEL string to be parsed</param>
        /// <param name="obj">The mappedObject containing the spel string</param>
        /// <returns>A solved SPEL string</returns>
        public static string Parse(string EtapTableName, string logic, MappedObject obj)
        {
            FuncType funcType;
            // The table name comes from obj, not from the EtapTableName parameter.
            typesDictionary.TryGetValue(obj.NorritixTableName, out funcType);
            string typeName = typeof(BaseFunctions).AssemblyQualifiedName.ToString().Replace("BaseFunctions", funcType.ToString("G"));
            Type newType = Type.GetType(typeName);
            return Parse(newType, logic, obj);
        }

        /// <summary>
        /// Parses the string
        /// </summary>
        /// <param name="functionType">The type to find the method in</param>
        /// <param name="logic">The logic string to parse</param>
        /// <param name="obj">The mapped object so that we can verify FalseInvoke calls property and db calls</param>
        /// <returns>A solved SPEL string</returns>
        public static string Parse(Type functionType, string logic, MappedObject obj)
        {
            // The shared static stack, queue and function type are reset for each parse. Because
            // of this, parses must not overlap or run on several threads at once.
            FunctionType = functionType;
            Q.Clear();
            Stk.Clear();

            if (!Logic.PrepLogicString(ref logic, obj))
            {
                return null;
            }

            // Create the token list
            LinkedList<string> tokens = CreateTokens(functionType, logic);
            return EvaluatorRPN(Stk, Q);
        }

        /// <summary>
        /// Evaluates the RPN form of the tokens: that means that the order of operations must be kept 
        /// throughout the solving
        /// </summary>
        /// <param name="stk">The stk containing the RPN form</param>
        /// <param name="q">The q containing the RPN form</param>
        /// <returns>Solved expression/eval, considering order of operators</returns>
        private static string EvaluatorRPN(Stack<string> stk, Queue<string> q)
        {
            double valToRight = 0, valToLeft = 0;
            string top;

            // cases where a method/property could've been set to a single value in SPEL
            if (stk.Count == 1 && q.Count == 0) 
            {
                return stk.Pop();
            }

            // The remaining operators are appended to the output, which completes the RPN sequence
            // before evaluation starts.
            while (stk.Count != 0)
            {
                q.Enqueue(stk.Pop());
            }
            
            while(q.Count != 0)
            {
                // if it's an operator the convert from RPN form
                top = q.Dequeue();
                if (double.TryParse(top, out valToLeft))
                {
                    stk.Push(valToLeft.ToString());
                }
                else
                {
                    if (stk.Count > 0 && double.TryParse(stk.Pop(), out valToRight))
                    {
                        // A missing or non-numeric left operand means a unary minus has slipped
                        // into the RPN sequence. The branches below try to rebuild a negative
                        // operand from the head of the queue.
                        if (stk.Count == 0 || !double.TryParse(stk.Pop(), out valToLeft))
                        {
                            // operators are binary I'm assuming...if they are part of an expression like "10*-5", then this is bad
                            // if valL is negative, stk.Pop would have gotten the 'negative' sign, which really just is a 'minus', so we look at the Q
                            // to see if (((10*)-5)) is a valid eq, then -5 isn't removed from the head of the queue
                            if (stk.Count == 0 && q.Count != 0)
                            {
                                if (q.Peek().Equals("-") && q.Count > 1)
                                {
                                    // get rid of the operator and the equation is 10*(-5), so
                                    // the whole statement becomes ((10*)(-5))
                                    top = q.Dequeue() + q.Dequeue();
                                    if (!double.TryParse(top, out valToLeft))
                                    {
                                        return null;
                                    }
                                }
                                else if (operatorOrder.ContainsKey(top[0]) && operatorOrder[top[0]] > operatorOrder['-'] && (q.Count > 1))
                                {
                                    // e.g. ((10*)6)-7 ~ equation left is '10' and head of q is '*', want to now remove minus to get expression
                                    // to: ((10*)(6-7))
                                    if (double.TryParse(q.Peek(), out valToLeft))
                                    {
                                        string tempVal = q.Dequeue();
                                        if (q.Peek().Equals("-"))
                                        {
                                            // The minus is placed in front of the number it
                                            // follows in the queue. For example "6" then "-" gives
                                            // "-6".
                                            tempVal = q.Dequeue() + tempVal;

                                            if (!double.TryParse(tempVal, out valToLeft))
                                            {
                                                return null;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                                else
                                {
                                    return null;
                                }
                            }
                            else if (top.Equals("-") && (q.Count == 0) && (stk.Count == 0))
                            {
                                // the last minus means that the equation is only a negative number, which in SPEL is
                                // stored as a complete string (e.g, "-2.0") or can be solved ((-2.0)). Make -2.0.
                                stk.Push((valToRight * -1).ToString());
                                break;
                            }
                            else
                            {
                                // Poorly formatted/parsed SPEL logic string
                                return null;
                            }
                        }

                        // once it's analyzed, put it back on the stack
                        if (top.Length == 1)
                        {
                            if (top[0] == '*')
                            {
                                stk.Push((valToLeft * valToRight).ToString());
                            }
                            else if (top[0] == '/')
                            {
                                // Division by zero is not checked here. A double division produces
                                // Infinity or NaN, and that is pushed as its text.
                                stk.Push((valToLeft / valToRight).ToString());
                            }
                            else if (top[0] == '+')
                            {
                                stk.Push((valToLeft + valToRight).ToString());
                            }
                            else if (top[0] == '-')
                            {
                                stk.Push((valToLeft - valToRight).ToString());
                            }
                        }
                        else
                        {
                            // Fail...method sig must've have messed up
                            return null;
                        }
                    }
                    else
                    {
                        // Poorly formatted/parsed SPEL logic string
                        return null;
                    }
                }
            }

            // This fallback handles stack items left in infix-like order of operand, operand,
            // operator. Each group of three is reduced until one value remains.
            while (stk.Count() != 0)
            {
                if (stk.Count == 1)
                {
                    // return the solved value, as this might be the end result of a (()) that was added
                    return stk.Pop();
                }

                if (stk.Count > 0 && double.TryParse(stk.Pop(), out valToRight))
                {
                    if (stk.Count > 0 && double.TryParse(stk.Pop(), out valToLeft))
                    {
                        if (stk.Count != 0)
                        {
                            top = stk.Pop();
                            if (top.Length != 1)
                            {
                                return null;
                            }

                            if (top[0] == '*')
                            {
                                stk.Push((valToLeft * valToRight).ToString());
                            }
                            else if (top[0] == '/')
                            {
                                stk.Push((valToLeft / valToRight).ToString());
                            }
                            else if (top[0] == '+')
                            {
                                stk.Push((valToLeft + valToRight).ToString());
                            }
                            else if (top[0] == '-')
                            {
                                stk.Push((valToLeft - valToRight).ToString());
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }

            // We shouldn't make it to the end, if any checks fail we should've returned null
            stk.Clear();
            q.Clear();
            return null;
        }

        /// <summary>
        /// Evaluates each token in our list.
        /// </summary>
        /// <param name="functionType">The type to find and invoke the method from.</param>
        /// <param name="token">The current token to analyze.</param>
        public static void EvaluateToken(Type functionType, string token)
        {
            StringBuilder stringBuilder = new StringBuilder();
            string invoked;
            string eval = string.Empty;
            eval = token;
            invoked = null;

            // Evaluate complex tokens that include methods
            if (eval.IndexOf('(') != -1)
            {
                EvaluateComplexToken(functionType, token, ref eval, ref invoked, stringBuilder);
            }

            // Token length >= 1: solve a single char token or a simple token and push onto stack
            if (eval.Length == 1)
            {
                EvaluateSingleCharSimpleToken(eval, Stk, Q, stringBuilder);
            }
            else if (eval.Length > 1 || !string.IsNullOrEmpty(invoked))
            {
                if(!string.IsNullOrEmpty(invoked))
                {
                    // Push the value of an invoked method onto the queue
                    eval = invoked;
                }

                double tempD;
                if (double.TryParse(eval, out tempD))
                {
                    // Enqueue any remaining numeric values to the output queue
                    Q.Enqueue(eval);
                }
                else
                {
                    // Push any other invoked methods onto the stack
                    EvaluateSimpleToken(eval, Stk, Q, stringBuilder);
                }
            }

            if (stringBuilder.Length != 0)
            {
                Stk.Push(stringBuilder.ToString());
                stringBuilder.Clear();
            }
        }

        /// <summary>
        /// Evaluates each token in a linked list
        /// </summary>
        /// <param name="tokens">The list of tokens.</param>
        /// <param name="stk">The stack data structure used to aid in translating the statements into RPN.</param>
        /// <param name="q">The queue data structure that holds the RPN form of the statements.</param>
        private static void EvaluateToken(LinkedList<string> tokens,
                                         Stack<string> stk, 
                                         Queue<string> q)
        {
            StringBuilder stringBuilder = new StringBuilder();
            string invoked;
            string eval = string.Empty;
            foreach (string token in tokens)
            {
                eval = token;
                invoked = null;

                // Evaluate complex tokens that include methods
                if (eval.IndexOf('(') != -1)
                {
                    EvaluateComplexToken(FunctionType, token, ref eval, ref invoked, stringBuilder);
                }

                // Token length >= 1: solve a single char token or a simple token and push onto stack
                if (eval.Length == 1)
                {
                    EvaluateSingleCharSimpleToken(eval, stk, q, stringBuilder);
                }
                else if (eval.Length > 1 || !string.IsNullOrEmpty(invoked))
                {
                    if (!string.IsNullOrEmpty(invoked))
                    {
                        // Push the value of an invoked method onto the queue
                        eval = invoked;
                    }

                    double tempD;
                    if (double.TryParse(eval, out tempD))
                    {
                        // Enqueue any remaining numeric values to the output queue
                        q.Enqueue(eval);
                    }
                    else
                    {
                        // Push any other invoked methods onto the stack
                        EvaluateSimpleToken(eval, stk, q, stringBuilder);
                    }
                }
            }
        }

        private static void EvaluateComplexToken(Type functionType,
                                                string token, 
                                                ref string eval, 
                                                ref string output, 
                                                StringBuilder buildStr)
        {
            string temp = eval;
            int pos = temp.IndexOf('(');
            int lastPos = temp.LastIndexOf(')');
            
            // Last position should be at the end of the token index
            // Double parens are the most common, but this should allow for n parens
            // ex ((something+somethingelse))
            StringBuilder frontParens = new StringBuilder();
            StringBuilder backParens = new StringBuilder();
            // Peel matching outer parens one layer per pass, but only while the token both starts
            // with '(' and ends with ')'. For example "((f(x)))" keeps its outer pair peeled off
            // and stored so it can be put back around the invoked result.
            while (pos == 0 && lastPos == temp.Length - 1 && (pos != -1 || lastPos != -1))
            {
                frontParens.Append(temp.Substring(pos, 1));
                backParens.Append(temp.Substring(lastPos, 1));

                // Trim off the end of the method that contained parens
                temp = temp.Substring(pos + 1, lastPos - 1);
                pos = temp.IndexOf('(');
                lastPos = temp.LastIndexOf(')');
            }
            eval = temp;

            // Attempt to invoke the method
            if (eval.LastIndexOf(')') != eval.Length - 1)
            {
                // Any text after the last ')' is treated as a suffix. It is placed in front of the
                // saved closing parens so it is re-appended after the invoked value.
                backParens.Insert(0, eval.Substring(eval.LastIndexOf(')') + 1));
            }
            output = Invoke(functionType, eval, false);
            // An invoked result can itself contain a call, such as "x(...)" with '(' past index 0.
            // In that case it is invoked again with its suffix kept, until it returns a plain
            // value or empty.
            while (!string.IsNullOrEmpty(output) && output.IndexOf('(') > 0)
            {
                output = Invoke(functionType, output, true);
                if (output != null && output.IndexOf('(') == 0)
                {
                    // A result that starts with '(' and holds an if has its first balanced pair of
                    // parens stripped. Only the first '(' and its matching ')' are removed.
                    if (output.IndexOf("if(") != -1 || 
                        output.IndexOf("if (") != -1)
                    {
                        int innerParenCount = 0;
                        int i;
                        for (i = 0; i < output.Length; i++)
                        {
                            if (output[i] == '(')
                            {
                                innerParenCount++;
                            }
                            else if (output[i] == ')')
                            {
                                innerParenCount--;
                            }

                            if (innerParenCount == 0)
                            {
                                break;
                            }
                        }
                        
                        if (innerParenCount == 0)
                        {
                            output = output.Remove(i, 1).Remove(0, 1);
                        }
                    }
                }
            }

            // Put the stripped parens back around the invoked value
            if (!string.IsNullOrEmpty(output))
            {
                if (frontParens.Length != 0)
                {
                    output = output.Insert(0, frontParens.ToString());
                }

                if (backParens.Length != 0)
                {
                    output = output + backParens.ToString();
                }
            }
            else
            {
                // Set the evaluated string back
                eval = token;
            }
        }

        /// <summary>
        /// Evaluator for a single character token
        /// </summary>
        /// <param name="eval">The string token to analyze.</param>
        /// <param name="stk">The stack used to help put the tokens in RPN form.</param>
        /// <param name="q">The queue holding the output in RPN form.</param>
        /// <param name="buildStr">A StringBuilder holding a pending operand.</param>
        private static void EvaluateSingleCharSimpleToken(string eval, 
                                                         Stack<string> stk, 
                                                         Queue<string> q, 
                                                         StringBuilder buildStr)
        {
            char token = eval[0];
            char pk;
            double doubleVal;

            // Numerical Digits: Enqueue
            if (double.TryParse(eval, out doubleVal))
            {
                q.Enqueue(eval);
            }
            
            // Operators: Pop from stack onto queue while stack holds higher priority operators
            else if (operatorOrder.ContainsKey(token))
            {
                bool pushed = false;
                while (stk.Count != 0)
                {
                    pk = stk.Peek()[0];
                    if (!operatorOrder.ContainsKey(pk))
                    {
                        break;
                    }

                    // Operators of equal or lower precedence than the operator on top of the stack
                    // pop it to the output. This keeps left-to-right order for equal precedence:
                    // in "8-3+1" the '-' is output before the '+'.
                    if (operatorOrder[token] <= operatorOrder[pk])
                    {
                        q.Enqueue(stk.Pop());
                    }
                    else
                    {
                        stk.Push(token.ToString());
                        pushed = true;
                        break;
                    }
                }

                // A pending operand in the builder is flushed before the operator is stacked, so
                // operands come ahead of their operator in the queue.
                if (buildStr.Length != 0)
                {
                    q.Enqueue(buildStr.ToString());
                    buildStr.Clear();
                }

                if (!pushed)
                {
                    stk.Push(token.ToString());
                }
            }
        }

        private static void EvaluateSimpleToken(string eval,
                                                Stack<string> stk,
                                                Queue<string> q,
                                                StringBuilder buildStr)
        {
            for (int j = 0; j < eval.Length; j++)
            {
                char token = eval[j];

                // alg operators and higher priority
                if (operatorOrder.ContainsKey(token))
                {
                    char peek;
                    bool opStayedInStack;
                    double tempDouble;
                    string temp;

                    // a negative number, where the character ahead is not an operator
                    if ((token == '-') &&
                        FindNextNumerical(eval, j, out temp) &&
                        !double.TryParse(buildStr.ToString(), out tempDouble))
                    {
                        buildStr.Append(string.Empty + token + temp);
                        j += temp.Length;
                        continue;
                    }

                    opStayedInStack = false;
                    while (stk.Count != 0)
                    {
                        peek = stk.Peek()[0];
                        if (operatorOrder.ContainsKey(peek))
                        {
                            // priority high and stack operator peeking == token
                            if (operatorOrder[token] <= operatorOrder[peek])
                            {
                                // empty string builder and put in q
                                if (buildStr.Length != 0)
                                {
                                    q.Enqueue(buildStr.ToString());
                                    buildStr.Clear();
                                }

                                // dequeue stack and put into q
                                q.Enqueue(stk.Pop());
                            }
                            // priority to stack operator peek lower; push token onto stack
                            else
                            {
                                // put in stack
                                stk.Push(token.ToString());
                                opStayedInStack = true;
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    if (buildStr.Length != 0)
                    {
                        q.Enqueue(buildStr.ToString());
                        buildStr.Clear();
                    }

                    if (!opStayedInStack)
                    {
                        stk.Push(token.ToString());
                    }
                }

                // left parens: push to the stack
                else if (token == '(')
                {
                    stk.Push(token.ToString());
                }

                // right parens: dequeue stack onto q until left parens encountered
                else if (token == ')')
                {
                    // Operators are popped to the output until the matching '(' is found, and that
                    // '(' is dropped. If the stack runs out first, no error is raised.
                    while (stk.Count != 0)
                    {
                        if (stk.Peek()[0] == '(')
                        {
                            stk.Pop();
                            break;
                        }

                        // remove either from string or builder...old builders have to be dealt with first
                        if (buildStr.Length != 0)
                        {
                            q.Enqueue(buildStr.ToString());
                            buildStr.Clear();
                        }

                        q.Enqueue(stk.Pop());
                    }
                }

                // operand; append to template string builder
                else
                {
                    buildStr.Append(token);
                }
            }
        }

        public static bool FindNextNumerical(string substring, int start, out string tempStr)
        {
            tempStr = string.Empty;
            if (string.IsNullOrEmpty(substring))
            {
                return false;
            }

            string reBefore = @"[0-9]+\.*[0-9]*";

            Regex regBefore = new Regex(reBefore, RegexOptions.IgnoreCase);
            Match match = regBefore.Match(substring, start);
            if (match.Success)
            {
                // A match exists, but the '-' is the last character of the string, so there is
                // nothing after it to take as the number.
                if (start + 1 >= substring.Length)
                {
                    return false;
                }

                // The next char before the number
                string tempV = substring.Substring(start + 1, match.Index - start - 1);
                if (!string.IsNullOrEmpty(tempV.Trim()))
                {
                    return false;
                }

                double tempD;
                if (double.TryParse(match.Value, out tempD))
                {
                    tempStr = match.Value;
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Creates the list of tokens
        /// </summary>
        /// <param name="functionType">The type to find the method in</param>
        /// <param name="logic">The current logic string</param>
        /// <param name="evaluateToken">True if the object stack needs evaluation, false otherwise</param>
        /// <returns>The list of tokens</returns>
        public static LinkedList<string> CreateTokens(Type functionType, string logic, bool evaluateToken = true)
        {
            LinkedList<string> tokens = new LinkedList<string>();

            // Evaluate the string, solving as we go
            HashSet<string> list = Utils.OperatorsList;
            
            // The comma and '=' are added to the shared operator set for the length of this call
            // and removed again at the end. If an exception happens in between, they stay in the
            // set.
            list.Add(",");
            list.Add("=");

            int iter = 0, bracketCount = 0;
            char cTemp;
            StringBuilder buildStr = new StringBuilder();
            bool evaluatingLogic = false;

            // Return if there is only one token in the chain (<<5>>)
            int openDelim = logic.IndexOf(TEXTMARKOPEN);
            int closeDelim = logic.LastIndexOf(TEXTMARKCLOSE);
            // A logic string that is entirely one <<...>> marker becomes one literal token. For
            // "<<5>>" the token is "5", and it is pushed straight onto the shared stack.
            if (openDelim == 0 && closeDelim == logic.Length-2)
            {
                string token = logic.Substring(openDelim+2, logic.Length - 4);
                Stk.Push(token);
                tokens.AddFirst(token);
                return tokens;
            }
            
            while (iter < logic.Length)
            {
                cTemp = logic[iter];

                // Ignore spaces
                if (cTemp == ' ')
                {
                    iter++;
                    continue;
                }
                
                // Append everything between the text markers into one token
                // These tokens are not evaluated outside of text conversion
                if (cTemp == '<' &&
                    iter + 1 < logic.Length &&
                    (cTemp.ToString() + logic[iter + 1]).Equals(TEXTMARKOPEN))
                {
                    // Marked text is copied without its delimiters and never split on operators
                    // inside it. The skip length is its length plus the four marker characters.
                    int end = logic.IndexOf(TEXTMARKCLOSE, iter + 1);
                    string temp = logic.Substring(iter + 2, end - iter - 2);
                    buildStr.Append(temp);

                    iter += temp.Length + 4;
                    continue;
                }

                buildStr.Append(cTemp);

                // Append anything inside of parens to the substring, even if there are
                // more operands.
                if (buildStr.Length != 1 &&	
                    list.Contains(buildStr.ToString()) &&
                    logic.Contains('(') &&
                    (logic[iter + 1] == '(' || logic[iter + 1] == ' '))
                {
                    while (iter < logic.Length - 1)
                    {
                        iter++;
                        cTemp = logic[iter];
                        if (cTemp != ' ')
                        {
                            if (cTemp == '(')
                            {
                                bracketCount++;
                            }

                            if (cTemp == ')')
                            {
                                bracketCount--;
                            }

                            buildStr.Append(cTemp);
                            if (bracketCount == 0)
                            {
                                break;
                            }
                        }
                    }

                    // Evaluated has hit its end either with this run, or the last run
                    // If evaluatingLogic, output to Q and clear the evaluation
                    if (evaluateToken)
                    {
                        Logic.EvaluateToken(functionType, buildStr.ToString());
                    }
                    tokens.AddLast(buildStr.ToString());
                    evaluatingLogic = false;
                    buildStr.Clear();
                }
                // Either we've already evaluated the parens contents and need to evaluative
                // next or its a single paren.
                else if (list.Contains(cTemp.ToString()))
                {
                    // We should only be pushing back onto the stack if the buildStr containts
                    // just one char ((5 + 6)*2) and the head is '*'
                    if (buildStr.Length == 1)
                    {
                        if (evaluateToken)
                        {
                            Logic.EvaluateToken(functionType, buildStr.ToString());
                        }
                        tokens.AddLast(buildStr.ToString());
                        buildStr.Clear();
                    }
                    else if (buildStr.Length != 0 && !evaluatingLogic)
                    {
                        // The operator char that was just appended is removed, so the preceding
                        // operand and the operator become two separate tokens in that order.
                        buildStr.Remove(buildStr.Length - 1, 1);
                        if (evaluateToken)
                        {
                            Logic.EvaluateToken(functionType, buildStr.ToString());
                        }
                        tokens.AddLast(buildStr.ToString());
                        if (evaluateToken)
                        {
                            Logic.EvaluateToken(functionType, cTemp.ToString());
                        }
                        tokens.AddLast(cTemp.ToString());
                        buildStr.Clear();
                    }
                }
                // Evaluating a method, start our count
                else if(cTemp == '(')
                {
                    bracketCount++;
                    evaluatingLogic = true;
                }
                // Should be end of an evaluation, take our count off
                else if (cTemp == ')')
                {
                    bracketCount--;
                }

                // As long as we're not currently evaluating a method, clear the string
                if (evaluatingLogic && bracketCount == 0)
                {
                    if (evaluateToken)
                    {
                        Logic.EvaluateToken(functionType, buildStr.ToString());
                    }
                    tokens.AddLast(buildStr.ToString());
                    evaluatingLogic = false;
                    buildStr.Clear();
                }

                iter++;
            }

            // Only fires when entire token takes up the rest of string (5+6)
            if (buildStr.Length != 0)
            {
                // A trailing remainder is only evaluated when its parens are balanced. It is
                // always added to the token list, even when it is not evaluated.
                if (bracketCount == 0 && !evaluatingLogic)
                {
                    if (evaluateToken)
                    {
                        Logic.EvaluateToken(functionType, buildStr.ToString());
                    }
                }

                tokens.AddLast(buildStr.ToString());
            }

            // return back generic state
            list.Remove(",");
            list.Remove("=");
            return tokens;
        }

        /// <summary>
        /// Parses the logic into something SPELEngine can solve
        /// </summary>
        /// <param name="logic">The current logic</param>
        /// <param name="mappedObj">The mappedObject this logic came from</param>
        /// <returns>True if the logic could be solved, false otherwise</returns>
        public static bool PrepLogicString(ref string logic, MappedObject mappedObj)
        {
            bool retVal = true;
            // The first pass rewrites each text(x) into <<x>>, so the text inside passes through
            // tokenizing as one literal. The search is case-sensitive for "text", but the
            // verifying regex is not.
            int i = logic.IndexOf("text");

            // Verify the surrounding text is valid
            if (i != -1)
            {
                // Verify new starting point
                i = VerifyAndFindStartIndex(logic, i, "text");
            }

            int startIndex = i;
            int length = i;
            string substring = logic;
            string parameter = String.Empty;
            // Return the "Text(x)" back to "<<x>>"
            try
            {
                while (i != -1)
                {
                    substring = substring.Substring(i);
                    i = substring.IndexOf('(');
                    // length accumulates absolute offsets as start plus the offset of '(' plus the
                    // offset of ')', so that logic.Substring(startIndex, length - startIndex + 1)
                    // covers "text(...)". The argument must not hold a nested ')'.
                    length += i;

                    substring = substring.Substring(i);
                    int tempI = substring.IndexOf(')');
                    length += tempI;

                    parameter = substring.Substring(1, tempI - 1);
                    var tempstr = logic.Substring(startIndex, (length - startIndex) + 1);

                    // We have a new string, save off our starting point
                    substring = logic = logic.Replace(tempstr, TEXTMARKOPEN + parameter + TEXTMARKCLOSE);
                    i = substring.IndexOf("text");

                    if (i != -1)
                    {
                        // Verify new starting point
                        i = VerifyAndFindStartIndex(logic, i, "text");
                    }

                    length = startIndex = i;
                }
            }
            catch
            {
                return false;
            }

            // Replace each "DB(x)" with the property value from the mapped object or solved value in "db(xSolved)"
            i = logic.IndexOf("db");
            if (i != -1)
            {
                // Verify new starting point
                i = VerifyAndFindStartIndex(logic, i, "db");
            }

            startIndex = i;
            length = i;
            substring = logic;
            parameter = string.Empty;

            // We want to know when we have a property instead of a method: db(prop)
            Dictionary<string, string> dict = mappedObj.PropDict;
            try
            {
                int lastIndex = 0;
                while (i != -1)
                {
                    // This checks whether a getunits(db(...)) wraps this db call. In that case the
                    // unit is kept on the value and not stripped.
                    bool insideGetUnits = IsGetUnitsBeforeDB(substring, lastIndex, i);
                    substring = substring.Substring(i);
                    i = substring.IndexOf('(');
                    length += i;

                    substring = substring.Substring(i);
                    int tempI = substring.IndexOf(')');
                    length += tempI;

                    parameter = substring.Substring(1, tempI - 1);
                    string value;
                    // The lookup tries PropDict first and falls back to the object's property
                    // getter. An empty result aborts the whole parse with false.
                    if (!dict.TryGetValue(parameter.Trim(), out value))
                    {
                        value = mappedObj.GetPropValue(parameter.Trim());
                        if (string.IsNullOrEmpty(value))
                        {
                            return false;
                        }
                    }

                    // Is there a unit associated, if it's a double and not part of getunits, we need to take it off
                    int unitPos = value.IndexOf(' ');
                    // A value such as "400.0 m" with a numeric head is reduced to "400.0". A value
                    // such as "10 NC" whose head is not numeric is wrapped as <<...>> text so that
                    // it stays one token.
                    if (unitPos != -1 && !insideGetUnits)
                    {
                        double tempe;
                        if (double.TryParse(value.Substring(0, value.IndexOf(' ')), out tempe))
                        {
                            value = value.Substring(0, unitPos);
                        }
                        else
                        {
                            value = TEXTMARKOPEN + value + TEXTMARKCLOSE;
                        }
                    }

                    var tempstr = logic.Substring(startIndex, (length - startIndex) + 1);

                    // We have a new string, save off our starting point
                    substring = logic = logic.Substring(0, startIndex) + value + logic.Substring(startIndex + tempstr.Length);
                    i = substring.IndexOf("db");

                    if (i != -1)
                    {
                        // Verify new starting point
                        i = VerifyAndFindStartIndex(substring, i, "db");
                    }

                    lastIndex = startIndex;
                    length = startIndex = i;
                }
            }
            catch
            {
                // Any parse failure here is reported as an invalid property through a blocking
                // message box.
                System.Windows.Forms.MessageBox.Show(parameter + " is an invalid SPEL Property, please verify that property exists");
                return false;
            }

            if (!string.IsNullOrEmpty(logic) && logic.ToLower().IndexOf("case") != -1)
            {
                retVal = TranslateCase(ref logic);
            }

            return retVal;
        }

        /// <summary>
        /// If SPEL uses db(x) or text(x) w/o passing in valid chars front and back, ignore.
        /// This might happen in "=SYNCHRONOUS GENERATORdbase(PhaseClass=0)" vs. the intented "=SYNCHRONOUS GENERATOR dbase(PhaseClass=0)"
        /// </summary>
        /// <param name="substring">The SPEL string to check against</param>
        /// <param name="start">The starting position of a "db" or "text" keyword</param>
        /// <param name="keyword">The keyword to verify ("db" or "text")</param>
        /// <returns>The index of the keyword followed by a paren, -1 if none found</returns>
        public static int VerifyAndFindStartIndex(string substring, int start, string keyword)
        {
            if (string.IsNullOrEmpty(substring))
            {
                return -1;
            }

            // The keyword must be followed by optional whitespace and '(', matched
            // case-insensitively. The returned index is that of the keyword match, found at or
            // after start.
            string pattern = keyword + "\\s*\\(";
            Regex rex = new Regex(pattern, RegexOptions.IgnoreCase);
            Match match = rex.Match(substring, start);
            if (match.Success)
            {
                return match.Index;
            }

            return -1;
        }

        public static bool IsGetUnitsBeforeDB(string substring, int lastIndex, int currentIndex)
        {
            if (string.IsNullOrEmpty(substring))
            {
                return false;
            }

            int tempI = substring.ToLower().IndexOf("getunits", lastIndex);
            if (tempI == -1)
            {
                return false;
            }

            // The greedy ".*" lets the pattern span up to the last ')' it can match. The match
            // only counts if it begins at or before the db index being processed.
            string patternGetUnits = @"getunits\s*\(\s*db\s*\(.*\)\s*\)";

            // Handle in case we're passing in the wrong DB syntax
            Regex rex = new Regex(patternGetUnits, RegexOptions.IgnoreCase);
            Match match = rex.Match(substring, tempI);
            if (match.Success && match.Index <= currentIndex)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Analyzes a string for SPEL CASE expressions, translates them and verifies
        /// a new string
        /// </summary>
        /// <param name="logic">Current logic to analyze</param>
        /// <returns>True if logic strings are different in any way, false if same</returns>
        public static bool TranslateCase(ref string logic)
        {
            string verifier = TranslateCase(logic);
            if (!logic.Equals(verifier))
            {
                // They aren't the same, strings should change
                logic = verifier;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Translates SPEL Case statements into ifs. The goal is to remove if
        /// and use SPELEngine to use our calculator which supports case statements
        /// </summary>
        /// <param name="logic">The SPEL string to be analyzed.</param>
        /// <returns>Inner logic string of the case statement.</returns>
        public static string TranslateCase(string logic)
        {
            if (string.IsNullOrEmpty(logic))
            {
                return string.Empty;
            }

            // Evaluate the string for the presence of case
            int pos;
            // The last "case" is translated first and the result is fed back in recursively. This
            // way nested or repeated cases are handled from the innermost or rightmost one
            // outward.
            if ((pos = logic.ToLower().LastIndexOf("case")) == -1)
            {
                return logic;
            }

            // Analyze the string by translating to "If" blocks
            // Assumptions we make are:
            // 1) This string wont contain multiple case statements
            // 2) This string only contains "=" as value comparators
            int bracketCount;
            string begin = string.Empty;
            if (pos > 0)
            {
                begin = logic.Substring(0, pos);
            }

            string temp = logic.Substring(pos);
            if (temp.ToLower().IndexOf(")") == -1 || temp.IndexOf('(') == -1)
            {
                // Translating to ifs didn't work, just return logic and
                // we'll likely fail with our calculator but at least
                // propagate the message up
                return logic;
            }

            // Obtain the simple case string, change it to an "if" string
            // Only handles one case statement at a time
            pos = 0;
            bracketCount = 0;
            char cTemp;
            foreach (char c in temp)
            {
                cTemp = c;
                if (cTemp == '(')
                {
                    bracketCount++;
                }
                if (cTemp == ')')
                {
                    bracketCount--;
                    if (bracketCount == 0)
                    {
                        break;
                    }
                }
                pos++;
            }

            // temp = "Case(5=5,10,0)"; for our example
            // case = Case(5=5,10,0...), else = remainder of string
            string translation = string.Empty;
            // pos is the index of the ')' that balances the first '('. If the loop ran to the end
            // without balancing, the whole remainder is taken as the case text.
            if (pos <= temp.Length - 1)
            {
                translation = TranslateToIf(temp.Substring(0, pos + 1));
                temp = temp.Substring(pos + 1);
            }
            else
            {
                translation = TranslateToIf(temp.Substring(0, pos));
                temp = temp.Substring(pos);
            }

            // Append the translated case statement to the beginning and continue
            // to parse for other case statements
            return TranslateCase(begin + translation + temp);
        }

        /// <summary>
        /// Decompiles the case statement and produces a stringof if's that can be evaluated
        /// </summary>
        /// <param name="str">The case statement string to analyze</param>
        /// <returns>A string of if(a=b)(1*2)if(a=b)(2*2)(3*3) style statements</returns>
        private static string TranslateToIf(string str)
        {
            // no '(' -> invalid case, but easy to deal with
            int pos;
            // When there is no '(' (IndexOf gives -1), this test is false. Only a '(' in one of
            // the last two characters returns the input unchanged.
            if ((pos = str.IndexOf('(')) > str.Length - 2)
            {
                return str;
            }
            
            str = str.Substring(pos);
            // The case arguments are split on every comma, including commas inside nested calls.
            // The state machine below rebuilds nested if(...) parts by counting parens.
            string[] split = str.Split(new char[] { ',' });
            string currentToken;
            string total = string.Empty;
            string hold = string.Empty;

            // The states alternate between comparison value (EVENTRANS) and result (ODDTRANS). The
            // first element is the case subject that gets compared.
            const int STARTTRANS = 0;
            const int EVENTRANS = 1;
            const int ODDTRANS = 2;
            const int CHECKFORIF = 3;

            int state = STARTTRANS;
            int i = 0;
            bool parensIssue = false;
            int count = 0;

            int oldTransition = 0;

            int tempI;
            while (i != split.Count()) 
            {
                currentToken = split[i].Trim();
                switch (state)
                {
                    // Figure out whether or not we are starting with an opening paren, as that is common in
                    // SPEL Logic blocks
                    // Go to EVENTRANS to handle the next element that was parsed from this string
                    case STARTTRANS:
                        if (currentToken[0] == '(')
                        {
                            tempI = VerifyAndFindStartIndex(currentToken, 0, "if");
                            if (tempI >= 0)
                            {
                                // already in form if(5=5) say, so preserve entire statement
                                hold = currentToken.Trim();
                            }
                            else
                            {
                                // not in de-comped form, a little trickier...preserve just the value
                                hold = currentToken.Substring(1).Trim();
                            }

                            state = EVENTRANS;
                        }

                        oldTransition = 0;
                        break;

                    case EVENTRANS:
                        tempI = VerifyAndFindStartIndex(currentToken, 0, "if");
                        if(tempI >= 0)
                        {
                            // handle the if on the next pass
                            state = CHECKFORIF;
                        }
                        else
                        {
                            if (i == split.Count() - 1)
                            {
                                total += currentToken;
                            }
                            else
                            {
                                tempI = VerifyAndFindStartIndex(hold, 0, "if");
                                if (tempI >= 0)
                                {
                                    total += hold + "," + currentToken + ",";
                                }
                                else
                                {
                                    if (parensIssue)
                                    {
                                        total += currentToken + ",";
                                        if (currentToken.Contains(')'))
                                        {
                                            parensIssue = false;
                                        }
                                    }
                                    else
                                    {

                                        // Each value/result pair becomes
                                        // "if(subject=value,result,". For example
                                        // Case(x,1,10,2,20,0) gives if(x=1,10,if(x=2,20,0 and then
                                        // the closing parens.
                                        total += "if(" + hold + "=" + currentToken + ",";
                                    }
                                }

                                count++;
                            }

                            state = ODDTRANS;
                        }

                        oldTransition = 1;
                        break;

                    case ODDTRANS:
                        tempI = VerifyAndFindStartIndex(currentToken, 0, "if");
                        if (tempI >= 0)
                        {
                            // handle the if on the next pass
                            state = CHECKFORIF;
                        }
                        else
                        {
                            if (currentToken.IndexOf('(') >= 2)
                            {
                                parensIssue = true;
                            } 
                            else if (currentToken.IndexOf(')') >= 0)
                            {
                                parensIssue = false;
                            }

                            total = total + currentToken + ",";
                            state = EVENTRANS;
                        }

                        oldTransition = 2;
                        break;

                    case CHECKFORIF:
                        // The index is stepped back so the token that showed an if is re-read. The
                        // inner loop then gathers split pieces until that if's parens balance.
                        i--;
                        int parenCount = 0;
                        StringBuilder tempBuilder = new StringBuilder();
                        int countLength = 0;
                        while (i <= split.Count() - 1)
                        {
                            currentToken = split[i].Trim();

                            tempI = VerifyAndFindStartIndex(currentToken, 0, "if");
                            if (tempI >= 0)
                            {
                                // we have an if here...acount for it
                                countLength++;
                            }

                            parenCount += currentToken.Count(c => c == '(');
                            var j = currentToken.Count(c => c == ')');
                            parenCount -= j;
                            countLength -= j;
                            if (parenCount < 0)
                            {
                                if (tempBuilder.Length == 0)
                                {
                                    break;
                                }

                                total += tempBuilder.ToString();

                                if (i + 1 >= split.Count())
                                {
                                    break;
                                }

                                // for correct parsing of cases where paren count of last elem is diff
                                int endPos;
                                if ((endPos = FindIndexWhereParenthesesMatches(split[i])) == split[i].Length)
                                {
                                    endPos = split[i].Count(c => c == ')');
                                    split[i] = split[i].Replace(')', ' ').Trim();

                                    // we've removed a paren, so lower total count
                                    count += endPos;
                                }

                                // After a nested if closes, the next two pieces open a new
                                // comparison pair using the current element as the subject.
                                total += "if(" + split[i].Trim() + "=" + split[i + 1].Trim() + ",";
                                count++;
                                hold = split[i].Trim();
                                i = i + 2;
                                oldTransition = 1;
                                state = ODDTRANS;
                                break;
                            }

                            i++;
                            tempBuilder.Append(currentToken);
                            if (parenCount == 0)
                            {
                                while (countLength-- > 1)
                                {
                                    tempBuilder.Append(')');
                                }

                                tempBuilder.Append(',');
                                total += tempBuilder.ToString();
                                break;
                            }

                            if (i != split.Count())
                            {
                                tempBuilder.Append(',');
                            }
                        }

                        if (oldTransition == 0)
                        {
                            state = EVENTRANS;
                        }
                        else if (oldTransition == 1)
                        {
                            state = ODDTRANS;
                        }
                        else if (oldTransition == 2)
                        {
                            state = EVENTRANS;
                        }

                        continue;
                    default:
                        break;
                }

                i++;
            }
                    
            // One ')' is appended for each opened if beyond the first. count counts the if(
            // openings, and the first one's ')' is assumed to be in the input.
            while (count-- > 1)
            {
                total += ')';
            }

            return total;
        }

        public static int FindIndexWhereParenthesesMatches(string str)
        {
            // The result is the index of the ')' that balances the first '('. It equals the length
            // when there is no '(' or the parens never balance.
            int pos = str.IndexOf('(');
            if (pos == -1)
            {
                return str.Length;
            }

            int parenCount = 0;
            for (; pos < str.Length; pos++)
            {
                if (str[pos] == '(')
                {
                    parenCount++;
                }
                else if (str[pos] == ')')
                {
                    parenCount--;
                }

                if (parenCount == 0)
                {
                    return pos;
                }
            }

            return str.Length;
        }

        /// <summary>
        /// Parses the tempList Dictionary for unit conversions to support 
        /// getunits calls. Calls MakeSolvableUnits with the string, device, and property
        /// 
        /// The keys are equivalent to SPEL properties
        /// The values are the list of properties to query from the device that are associated with such a unit conversion
        /// </summary>
        /// <param name="tempList">The values with units, keyed by property</param>
        /// <param name="dev">The device to set the properties on</param>
        public static void ParseAndSetMultiValueUnits(Dictionary<string, List<string>> tempList, Device dev)
        {
            string[] tempElem;
            string tempStr;
            foreach (KeyValuePair<string, List<string>> kvp in tempList)
            {
                tempStr = String.Empty;
                // The first list entry is the raw value with its units, split on spaces. For
                // example "10 kv" gives ["10","kv"]. It is removed, so the rest of the list is
                // property names.
                tempElem = kvp.Value[0].Split(new char[] { ' ' });
                kvp.Value.RemoveAt(0);

                if (tempElem.Count() > 1)
                {
                    foreach (string str in kvp.Value)
                    {
                        Type tempT = dev.GetType();
                        PropertyInfo tempI = tempT.GetProperty(str);

                        if (str.Equals(kvp.Key))
                        {
                            // We have the property before it was set, will be grabbed in next conditional
                            var val = tempI.GetValue(dev);
                            if (val != null)
                            {
                                // A property already holding the number has no need to keep that
                                // number. Blanking it marks the numeric part as used.
                                if (val.ToString().Equals(tempElem[0]))
                                {
                                    tempElem[0] = String.Empty;
                                }
                            }
                            else
                            {
                                tempI.SetValue(dev, tempElem[0]);
                                tempElem[0] = String.Empty;
                            }
                        }
                        // This property is presumed solved, and an attribute will tell us whether or not we need a unit translation
                        else
                        {
                            // When handling a String[] output, sometimes we have issues where there is no
                            // attribute defined. In that case, we don't want to take any action
                            NorritixUnits eUnits;
                            try
                            {
                                // Single() throws when there is no units attribute or when there
                                // are several. Such properties are skipped.
                                eUnits = (NorritixUnits)(from x in tempI.GetCustomAttributes(false)
                                                     where x.GetType().BaseType == typeof(NorritixUnits)
                                                     select x).Single();
                            }
                            catch
                            {
                                continue;
                            }

                            for(int i = 0; i < tempElem.Count(); i++)
                            {
                                if (eUnits != null)
                                {
                                    eUnits.FindUnitInString(ref tempElem[i], out tempStr);
                                    if (!String.IsNullOrEmpty(tempStr))
                                    {
                                        // What remains after taking the unit out is written to
                                        // slot 1, whatever i is. The unit itself is set only if
                                        // the property is still null.
                                        tempElem[1] = tempElem[i].Replace(tempStr, "");
                                        if (tempI.GetValue(dev) == null)
                                        {
                                            tempI.SetValue(dev, tempStr);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #region Testers

        /// <summary>
        /// Windows Form Application entry point
        /// </summary>
        /// <param name="args">Argument list.</param>
        public static void Main(string[] args)
        {
            // The test dialog runs modally first, and the sample object below is built only after
            // it is closed.
            LogicParserTest test = new LogicParserTest();
            test.ShowDialog();
            MappedObject obj = new MappedObject();
            obj.NorritixTableName = "StaticLoad";
            obj.PropDict = new Dictionary<string, string>()
            {
                {"hp", "100"},
                {"pf", "100"},
                {"lgVolts", "100"},
                {"foo", "200"},
                {"position", "NC"},
                {"kw", "1"},
                {"fifty", "50"},
                {"standby", "10"},
                {"text", "10"},
                {"unitval", "10 kv"},
                {"JacketInsulationMaterial", "THHN"},
                {"NoOfPhases", "10"},
                {"RatedVoltage", "10"},
                {"RatedActiveLoad", "8"},
                {"RatedReactiveLoad", "6"},
                {"ActualLength", "400.0 m"},
                {"CabinetRatedPower", "10"},
                {"PowerFactorFullLoad", "10"},
                {"CRP", "10"},
                {"PFFL", "1"},
            };
        }
        #endregion
    }
}
