using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using CalneTor;

namespace Universal_DataX_Mapping
{
    /// <summary>
    /// Model behind the logic editor: the operators and the functions of CalneTor.Logic that an
    /// equation may use, with their tool tips and descriptions (from the FunctionsInfo attributes of
    /// the function class that Logic picks for the element).
    /// </summary>
    public class ModelLogic
    {
        private readonly Dictionary<string, string> descriptions = new Dictionary<string, string>();

        public ModelLogic(string dbName)
        {
            DBName = dbName;
            Operators = new StringCollection() { "+", "-", "*", "/", "(", ")" };
            Functions = new StringCollection();
            ToolTip = new Dictionary<string, string>();
            FillFunctionList(string.Empty);
        }

        public string DBName { get; private set; }
        public StringCollection Operators { get; private set; }
        public StringCollection Functions { get; private set; }
        public Dictionary<string, string> ToolTip { get; private set; }

        /// <summary>Lists the functions Logic evaluates for the element's table (BaseFunctions when unknown).</summary>
        public void FillFunctionList(string etapElement)
        {
            FuncType funcType;
            Logic.typesDictionary.TryGetValue(etapElement ?? string.Empty, out funcType);
            Type type = Type.GetType(typeof(BaseFunctions).AssemblyQualifiedName.Replace("BaseFunctions", funcType.ToString("G"))) ?? typeof(BaseFunctions);
            Functions = new StringCollection();
            ToolTip.Clear();
            descriptions.Clear();
            foreach (MethodInfo mi in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                FunctionsInfo info = (FunctionsInfo)Attribute.GetCustomAttribute(mi, typeof(FunctionsInfo));
                if (info == null || Functions.Contains(info.FunctionName)) continue;
                Functions.Add(info.FunctionName);
                ToolTip[info.FunctionName] = info.ToolTip;
                descriptions[info.FunctionName] = info.Description;
            }
        }

        /// <summary>The description of a function, or the general help text for an empty name.</summary>
        public string GetDescription(string name)
        {
            if (string.IsNullOrEmpty(name))
                return "Select an item on the left to see its description.";
            string result;
            if (descriptions.TryGetValue(name, out result)) return result;
            return Operators.Contains(name) ? "Operator " + name : string.Empty;
        }
    }
}
