namespace FenbeRex
{
    /// <summary>
    /// The one-line host under the short names the elements read it by (project values, buses,
    /// phases, service state).
    /// </summary>
    public partial class ValueFormatter
    {
        internal IOneLineHost ape
        {
            get { return etap; }
        }

        internal IOneLineHost db
        {
            get { return etap; }
        }
    }
}
