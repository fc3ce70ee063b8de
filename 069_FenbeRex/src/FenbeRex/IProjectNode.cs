/*
 * Project node offering tag value lookup and update, comparison and relation to other nodes,
 * disabled tags and an ID.
 */
namespace FenbeRex
{
    public interface IProjectNode
    {
        string GetProjectValue(string TagName);
        bool UpdateProjectValue(string TagName);
        bool Equals(IProjectNode Other);
        bool IsRelatedTo(IProjectNode Other);
        bool IsDisabled(string Tag);
        string ID { get; }
    }
}
