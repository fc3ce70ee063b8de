
namespace CalneTor
{
    /// <summary>
    /// A collection of functions that are to be used in the Cables class.
    /// </summary>
    public class CableFunctions : BaseFunctions
    {
    }
}
