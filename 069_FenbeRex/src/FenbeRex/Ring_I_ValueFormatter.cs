namespace FenbeRex
{
    /// <summary>
    /// The one-line host under the short name some elements read it by (project values, buses,
    /// phases, service state).
    /// </summary>
    public partial class ValueFormatter
    {
        internal IOneLineHost db
        {
            get { return etap; }
        }
    }
}
