/*
 * Lets view models request file opening and application shutdown through one interface.
 */
namespace PlotManager.ViewModel
{
    public interface IAppUtility
    {
        string[] OpenFile();
        void CloseApplication();
    }
}
