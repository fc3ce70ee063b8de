/*
 * A DevPresentation subtype with no members of its own; Transformer extends it.
 */
namespace TalviRix
{
    public class BranchElement : DevPresentation
    {
        public BranchElement()
        {
        }
    }
}
