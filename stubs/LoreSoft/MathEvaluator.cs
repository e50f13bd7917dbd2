// Stand-in for LoreSoft.MathExpressions (the LoreSoft Calculator's expression library), which no
// package registry serves. Only what DoorTemplate.ResolveFormula calls: new MathEvaluator(),
// Variables.Add(name, value) and Evaluate(expression). The arithmetic is handed on to
// System.Data.DataTable.Compute after each variable name is replaced by its value.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace LoreSoft.MathExpressions
{
    /// <summary>
    /// Evaluates arithmetic expressions (numbers, + - * / %, parentheses, unary minus) that may
    /// name variables, e.g. "(W+H)/2".
    /// </summary>
    public class MathEvaluator
    {
        private readonly Dictionary<string, double> m_variables =
            new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Variable values by name. Names are matched case-insensitively, as whole words.
        /// </summary>
        public Dictionary<string, double> Variables
        {
            get { return m_variables; }
        }

        /// <summary>
        /// The value of the expression. Numbers are read in the invariant culture (a dot for
        /// decimals). A name that is not a variable throws EvaluateException.
        /// </summary>
        public double Evaluate(string expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }
            string substituted = Regex.Replace(expression, @"\b[A-Za-z_][A-Za-z0-9_]*\b", ReplaceVariable);
            using (DataTable table = new DataTable())
            {
                table.Locale = CultureInfo.InvariantCulture;
                object result = table.Compute(substituted, String.Empty);
                return Convert.ToDouble(result, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Puts a variable's value, in parentheses, in place of its name; leaves other words alone.
        /// </summary>
        private string ReplaceVariable(Match match)
        {
            double value;
            if (!m_variables.TryGetValue(match.Value, out value))
            {
                return match.Value;
            }
            return "(" + value.ToString("R", CultureInfo.InvariantCulture) + ")";
        }
    }
}
