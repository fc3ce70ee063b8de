/*
 * Compiles each equation into a typed expression once, caching it in a cache shared by every
 * instance, and then evaluates the whole list against named double values. The constructor runs
 * the base parser and then UpdateWithoutValues, which rebuilds the per-equation variable lists the
 * compile step reads. EvaluateBatch walks the same list by index, so position i ties the equation
 * text, its variable list and its result together. Parse failures and missing inputs are reported
 * through message boxes rather than exceptions.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using FenbeRex;
using System.Text;

namespace LorraTix
{
    /// <summary>
    /// Evaluates a set of equations using compiled expressions.
    /// </summary>
    public class EquationEvaluator : EquationParserBase
    {
        #region Fields

        /// <summary>
        /// The cache is static and never cleared here, keyed by display string. A later instance
        /// whose equation has the same display string reuses the compiled expression without
        /// parsing it again.
        /// </summary>
        static Dictionary<string, CompiledExpression> m_EquationsHash = null;
        /// <summary>
        /// Keyed by the raw equation text; when two equations share the same text, the first
        /// compiled expression is kept for both.
        /// </summary>
        Dictionary<string, CompiledExpression> m_LocalEquationHash = new Dictionary<string, CompiledExpression>();
        /// <summary>
        /// Holds one entry per input equation, blanks included, so index i here matches
        /// arrayVariableNames[i] in EvaluateBatch.
        /// </summary>
        List<string> m_LocalEquations = new List<string>();
        private bool m_IsValid = true;

        #endregion //Fields

        #region Constructor

        /// <summary>
        /// Parse the given equation string array.
        /// </summary>
        public EquationEvaluator(ArrayList Equations)
            : base(Equations)
        {
            if (m_EquationsHash == null)
            {
                m_EquationsHash = new Dictionary<string, CompiledExpression>();
            }
            // Must run before the loop, because it fills arrayVariableNames, which sizes and names
            // each expression's parameters.
            UpdateWithoutValues();

            for (int i = 0; i < Equations.Count; i++)
            {
                string strEquation = (string)Equations[i];

                string unique = DisplayStrings[i];

                CompiledExpression expr = null;

                if (!string.IsNullOrEmpty(strEquation))
                {
                    if (!m_EquationsHash.TryGetValue(unique, out expr))
                    {
                        // Every parameter is typed double, in variable-list order; EvaluateBatch
                        // passes the values in that same order.
                        ExpressionArgument[] Parameters = new ExpressionArgument[arrayVariableNames[i].Variables.Count];
                        for (int j = 0; j < arrayVariableNames[i].Variables.Count; j++)
                        {
                            Parameters[j] = new ExpressionArgument(typeof(double), (string)arrayVariableNames[i].Variables[j]);
                        }
                        expr = new CompiledExpression(typeof(double), unique, "Expression", Parameters);

                        // On a parse error the message is shown, IsValid becomes false and the
                        // constructor stops, so equations after this one are not added.
                        if (expr.Parse()) //Just parse first time always.
                        {
                            m_EquationsHash.Add(unique, expr);
                        }
                        else
                        {
                            MessageBox.Show(expr.ParseError());
                            m_IsValid = false;
                            return;
                        }
                    }

                    if (!m_LocalEquationHash.ContainsKey(strEquation))
                    {
                        m_LocalEquationHash.Add(strEquation, expr);
                    }
                }//Non-blank expression
                
                // Blank equations are added too, which keeps positions aligned with
                // arrayVariableNames.
                m_LocalEquations.Add(strEquation);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Evaluate the equations from this instantiated parsed Equations object
        /// using the passed variable names and values.
        /// </summary>
        /// <param name="ParamNames"></param>
        /// <param name="ParamValues"></param>
        public ArrayList EvaluateBatch(ArrayList ParamNames, ArrayList ParamValues)
        {
            ArrayList results = new ArrayList();

            // Dictionary.Add throws on a repeated name, and each ParamValues item must be a boxed
            // double for the cast.
            Dictionary<string, double> myHash = new Dictionary<string, double>();
            for (int i = 0; i < ParamNames.Count; i++)
            {
                myHash.Add((string)ParamNames[i], (double)ParamValues[i]);
            }

            StringBuilder sb = null;
            for (int i = 0; i < m_LocalEquations.Count; i++)
            {
                // A blank equation, or one with no compiled expression, contributes 0 at its
                // position.
                double result = 0;
                string strExpression = m_LocalEquations[i];

                if (!string.IsNullOrEmpty(strExpression))
                {
                    CompiledExpression exp = null;

                    m_LocalEquationHash.TryGetValue(strExpression, out exp);

                    if (exp != null)
                    {
                        object[] paremeterentries = new object[arrayVariableNames[i].Variables.Count];
                        for (int j = 0; j < arrayVariableNames[i].Variables.Count; j++)
                        {
                            double ParamVal;
                            if (myHash.TryGetValue((string)arrayVariableNames[i].Variables[j], out ParamVal))
                            {
                                paremeterentries[j] = ParamVal;
                            }
                            else //Else tell user
                            {
                                // Missing names are gathered across all equations before anything
                                // is shown.
                                if (sb == null)
                                {
                                    sb = new StringBuilder();
                                }
                                sb.AppendLine(string.Format("Missing argument value for {0}", (string)arrayVariableNames[i].Variables[j]));
                            }
                        }
                        // A missing value leaves its slot in the argument array null.
                        result = exp.EvaluateFunction("Expression", paremeterentries);
                    }
                }
                results.Add(result);
            }

            // If any value was missing, one message lists all of them and null is returned instead
            // of partial results. For example, equations using x and y with only x supplied
            // produce the single line "Missing argument value for y".
            if (sb != null)
            {
                MessageBox.Show(sb.ToString());
                return null;
            }

            return results;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns and indicator of whetherr or not the equation evaluator
        /// is valid for calculations
        /// </summary>
        public bool IsValid
        {
            get { return m_IsValid; }
        }

        #endregion //Public Properties


        /// <summary>
        /// Rebuilds the per-term variable entries and constant slots from terms, clears
        /// htFunctions, and applies parameter substitution to each term before handling if
        /// statements and functions.
        /// </summary>
        internal void UpdateWithoutValues()
        {
            int numTokens = terms.Count;
            arrayVariableNames = new EquationParserBase.EquationEntry[numTokens];
            arrayConstantParams = new string[numTokens];
            htFunctions.Clear();

            for (int i = 0; i < terms.Count; i++)
            {
                string token = terms[i] as string;
                arrayVariableNames[i] = new EquationParserBase.EquationEntry(token);

                this.SubstituteParameters(token, i);
            }

            UpdateIfStatements();
            foreach (string key in htFunctions.Keys)
            {
                this.IterateAndMakeSubstitutions(key, key);
            }

            // Double-bracket substitution runs only when no functions were found.
            if (htFunctions.Count == 0)
            {
                SubstituteDoubleBrackets();
            }
        }
    }
}
