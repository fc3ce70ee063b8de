using System.Text;

namespace FenbeRex
{
    /// <summary>
    /// Equation text as it is compiled: trimmed, and with every character outside printable
    /// ASCII (e.g. a non-breaking space copied from a library) turned into a plain space.
    /// </summary>
    internal static class EquationText
    {
        internal static string Clean(string Equation)
        {
            if (string.IsNullOrEmpty(Equation))
            {
                return string.Empty;
            }
            StringBuilder text = new StringBuilder(Equation.Length);
            foreach (char c in Equation)
            {
                text.Append((' ' <= c && c <= '~') ? c : ' ');
            }
            return text.ToString().Trim();
        }
    }
}
