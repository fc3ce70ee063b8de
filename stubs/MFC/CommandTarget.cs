// Stand-in of the MFC Windows Forms integration (Microsoft.VisualC.MFC): a hosted control is a
// command target that the MFC view hands its command source. The host program is not part of this
// code base, so the source carries no members of its own here: its callers call none.
namespace Microsoft.VisualC.MFC
{
    public interface ICommandSource
    {
    }

    public interface ICommandTarget
    {
        void Initialize(ICommandSource cmdSource);
    }
}
