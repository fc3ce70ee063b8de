using System.Windows.Forms;

namespace LIBSDLL
{
    /// <summary>The property grid of the warehouse editor's sheet pages (line, line configuration).</summary>
    public class ExPropertyGrid : PropertyGrid
    {
    }
}
