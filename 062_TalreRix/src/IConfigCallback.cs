/*
 * Declares the callbacks that a configuration host implements for help, updates, applied changes
 * and reloads.
 */
namespace TalreRix
{
    public interface IConfigCallback
    {
        void OnHelp(int nID);
        void OnUpdate();
        void ApplyChange(int key);
        void OnReloadStarDefaults();
        void OnReinitializeThemeManager();
        string GetDalvivanIniFileName();
    }
}
