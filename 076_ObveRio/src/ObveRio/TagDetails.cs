// Native placeholders: the host's tag details accessor (a native ITagDetails object of the
// original bridge), which the managed side only creates and destroys (TagDetailsAccess).
namespace ObveRio
{
    public interface ITagDetails { }

    public class TagDetails : ITagDetails { }
}

// Namespaces ConsoleMain names for its host-side helpers; nothing of them is used here.
namespace DebugOutputControl { }
namespace NorritixCommon { }
