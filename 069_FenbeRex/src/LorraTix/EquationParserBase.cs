using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;

namespace LorraTix
{
    /// <summary>
    /// Parser base of EquationEvaluator. Each term of the set is one equation, optionally named
    /// ("Name = expression"); a named term is a function that later terms may use by its name.
    /// The parse turns each term into a C# expression (DisplayStrings): names of other terms are
    /// replaced by their bracketed expressions, if(cond, a, b) becomes a conditional, and the
    /// remaining identifiers (other than Math members) become the term's variables.
    /// </summary>
    public class EquationParserBase
    {
        private static readonly Regex IdentifierRegex = new Regex(@"(?<![\w.])[A-Za-z_]\w*");
        private static readonly Regex DefinitionRegex = new Regex(@"^\s*([A-Za-z_]\w*)\s*=(?!=)(.*)$", RegexOptions.Singleline);

        protected ArrayList terms;
        protected EquationEntry[] arrayVariableNames;
        /// <summary>Name each term defines ("Name = ..."), null for an unnamed term.</summary>
        protected string[] arrayConstantParams;
        /// <summary>Function name to its expression, for the named terms.</summary>
        protected Hashtable htFunctions = new Hashtable();
        protected string[] displayLines = new string[0];

        public EquationParserBase(ArrayList Equations)
        {
            terms = Equations ?? new ArrayList();
        }

        /// <summary>The parsed expression of each term, index-aligned with the terms.</summary>
        public virtual string[] DisplayStrings
        {
            get { return displayLines; }
        }

        /// <summary>
        /// Records term Index: its definition name (if any), its expression and its variables.
        /// </summary>
        protected void SubstituteParameters(string Token, int Index)
        {
            if (displayLines.Length != terms.Count)
            {
                displayLines = new string[terms.Count];
            }
            string expression = Token ?? string.Empty;
            Match definition = DefinitionRegex.Match(expression);
            if (definition.Success)
            {
                arrayConstantParams[Index] = definition.Groups[1].Value;
                expression = definition.Groups[2].Value.Trim();
                htFunctions[arrayConstantParams[Index]] = expression;
            }
            displayLines[Index] = expression.Trim();
            arrayVariableNames[Index].SetVariables(displayLines[Index]);
        }

        /// <summary>
        /// Rewrites each if(cond, a, b) of every term as ((cond) ? (a) : (b)).
        /// </summary>
        protected void UpdateIfStatements()
        {
            for (int i = 0; i < displayLines.Length; i++)
            {
                string line = displayLines[i];
                if (line == null)
                {
                    continue;
                }
                Match m;
                while ((m = Regex.Match(line, @"(?<![\w.])if\s*\(")).Success)
                {
                    int open = m.Index + m.Length - 1;
                    ArrayList args = new ArrayList();
                    int depth = 0, start = open + 1, close = -1;
                    for (int j = open; j < line.Length && close < 0; j++)
                    {
                        char c = line[j];
                        if (c == '(') depth++;
                        else if (c == ')' && --depth == 0) { args.Add(line.Substring(start, j - start)); close = j; }
                        else if (c == ',' && depth == 1) { args.Add(line.Substring(start, j - start)); start = j + 1; }
                    }
                    if (close < 0 || args.Count != 3)
                    {
                        throw new ArgumentException(string.Format("if needs a condition and two values: {0}", line));
                    }
                    string conditional = string.Format("(({0}) ? ({1}) : ({2}))", ((string)args[0]).Trim(), ((string)args[1]).Trim(), ((string)args[2]).Trim());
                    line = line.Substring(0, m.Index) + conditional + line.Substring(close + 1);
                }
                if (line != displayLines[i])
                {
                    displayLines[i] = line;
                    arrayVariableNames[i].SetVariables(line);
                }
            }
        }

        /// <summary>
        /// Replaces the function Name by its bracketed expression in every other term, again and
        /// again while the inserted expressions name further functions. Origin is the function the
        /// substitution started from; meeting it again means the definitions refer to themselves.
        /// </summary>
        protected void IterateAndMakeSubstitutions(string Name, string Origin)
        {
            string body = "(" + (string)htFunctions[Name] + ")";
            Regex nameRegex = new Regex(@"(?<![\w.])" + Regex.Escape(Name) + @"\b(?!\s*\()");
            for (int i = 0; i < displayLines.Length; i++)
            {
                if (displayLines[i] == null || Name == arrayConstantParams[i] || !nameRegex.IsMatch(displayLines[i]))
                {
                    continue;
                }
                displayLines[i] = nameRegex.Replace(displayLines[i], body);
                arrayVariableNames[i].SetVariables(displayLines[i]);
            }
            foreach (string inner in arrayVariableNamesOf(body))
            {
                if (inner == Origin)
                {
                    throw new ArgumentException(string.Format("Equation {0} refers to itself", Origin));
                }
                if (htFunctions.ContainsKey(inner))
                {
                    IterateAndMakeSubstitutions(inner, Origin);
                }
            }
        }

        /// <summary>
        /// Drops redundant bracket pairs, e.g. ((M)) becomes (M), so that equal equations share
        /// one display string.
        /// </summary>
        protected void SubstituteDoubleBrackets()
        {
            for (int i = 0; i < displayLines.Length; i++)
            {
                string line = displayLines[i];
                if (line == null)
                {
                    continue;
                }
                bool changed = true;
                while (changed)
                {
                    changed = false;
                    for (int open = line.IndexOf("(("); open >= 0 && !changed; open = line.IndexOf("((", open + 1))
                    {
                        int inner = MatchingBracket(line, open + 1);
                        if (inner > 0 && inner + 1 < line.Length && line[inner + 1] == ')' && MatchingBracket(line, open) == inner + 1)
                        {
                            line = line.Remove(inner, 1).Remove(open, 1);
                            changed = true;
                        }
                    }
                }
                displayLines[i] = line;
            }
        }

        private static int MatchingBracket(string Line, int Open)
        {
            int depth = 0;
            for (int j = Open; j < Line.Length; j++)
            {
                if (Line[j] == '(') depth++;
                else if (Line[j] == ')' && --depth == 0) return j;
            }
            return -1;
        }

        private static ArrayList arrayVariableNamesOf(string Expression)
        {
            EquationEntry entry = new EquationEntry(Expression);
            entry.SetVariables(Expression);
            return entry.Variables;
        }

        /// <summary>
        /// One term: its text and the names of the variables its expression uses, in order of
        /// first appearance (Math members, function calls and true/false are not variables).
        /// </summary>
        protected internal class EquationEntry
        {
            public string Text;
            public ArrayList Variables = new ArrayList();

            public EquationEntry(string Token)
            {
                Text = Token ?? string.Empty;
            }

            internal void SetVariables(string Expression)
            {
                Variables.Clear();
                foreach (Match m in IdentifierRegex.Matches(Expression ?? string.Empty))
                {
                    string name = m.Value;
                    int next = m.Index + m.Length;
                    while (next < Expression.Length && char.IsWhiteSpace(Expression[next])) next++;
                    bool isCall = next < Expression.Length && Expression[next] == '(';
                    if (isCall || name == "true" || name == "false" || typeof(Math).GetField(name) != null || Variables.Contains(name))
                    {
                        continue;
                    }
                    Variables.Add(name);
                }
            }
        }
    }
}
