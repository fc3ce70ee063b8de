using System.Drawing;

namespace LorraTix
{
    /// <summary>
    /// The plot settings' members that the graphs and the properties dialog call.
    /// </summary>
    public partial class CGraphProperties
    {
        /// <summary>the graph takes every setting of the defaults</summary>
        internal void Apply(CGraphProperties defaults) { CopyAllFrom(defaults); }

        /// <summary>the axis line colour chosen in the preferences, for every axis</summary>
        internal void SetDefaultPreferencesColor(Color color) { SetAxisColor(color); }
    }
}
