// Stand-in of the Telerik WPF libraries, namespace Telerik.Windows.Data: the collections that
// the grid view keeps.
using System.Collections.ObjectModel;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Data
{
    public class ObservableItemCollection<T> : ObservableCollection<T>
    {
    }

    public class GridViewColumnCollection : ObservableCollection<GridViewDataColumn>
    {
    }
}
