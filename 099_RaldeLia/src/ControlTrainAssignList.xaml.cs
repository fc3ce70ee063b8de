/*
 * Shows train assignments from a ViewModelTrainAssignRoot in a DataGrid, grouped by route and then
 * by schedule through the collection's default view. ResetViewModel sets the DataContext that the
 * paste and config methods cast, and it installs the view's filter and two group levels; the
 * constructor calls it with a fresh root. Copy uses the grid's built-in Copy command, while paste,
 * also fired by Ctrl+V, hands the selected rows to the root. The config columns take their choices
 * from DatabaseTrainConfig or from the root's list of active or in-use configs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace RaldeLia
{
    public partial class ControlTrainAssignList
    {
        private EditorTrack.EditorTrackCallback m_callback;
        /// <summary>
        /// Default ListCollectionView of root.TrainAssigns, which is the collection set as the
        /// grid's ItemsSource, so ToggleGrouping and CanExpand reach this same view when they ask
        /// GetDefaultView again.
        /// </summary>
        private ListCollectionView m_cvs;

        public ControlTrainAssignList()
        {
            InitializeComponent();

            ResetViewModel(new ViewModelTrainAssignRoot());
        }

        /// <summary>
        /// True only while the default view supports grouping and has at least one group level, so
        /// expand and collapse are offered only when groups exist.
        /// </summary>
        public bool CanExpand()
        {
            var view = CollectionViewSource.GetDefaultView(TrainAssignList.ItemsSource);
            return view != null && view.CanGroup && view.GroupDescriptions.Count > 0;
        }

        public bool CanCollapse()
        {
            return CanExpand();
        }

        /// <summary>
        /// Any existing group levels are cleared; otherwise route is added before schedule, so
        /// schedules nest inside each route.
        /// </summary>
        public void ToggleGrouping()
        {
            var view = CollectionViewSource.GetDefaultView(TrainAssignList.ItemsSource);
            if (view != null && view.CanGroup)
            {
                if (view.GroupDescriptions.Count > 0)
                {
                    view.GroupDescriptions.Clear();
                }
                else
                {
                    view.GroupDescriptions.Add(new PropertyGroupDescription("TrainRoute"));
                    view.GroupDescriptions.Add(new PropertyGroupDescription("TrainSchedule"));
                }
            }
        }

        public void ExpandGrouping()
        {
            // Changes the container style of GroupStyle[0], so the grid must declare at least one
            // GroupStyle. A resource that is not a Style leaves the current style in place.
            var style = FindResource("GroupContainerStyleExpanded") as Style;
            if (style != null)
                TrainAssignList.GroupStyle[0].ContainerStyle = style;

        }

        public void CollapseGrouping()
        {
            var style = FindResource("GroupContainerStyleCollapsed") as Style;
            if (style != null)
                TrainAssignList.GroupStyle[0].ContainerStyle = style;
        }

        public void CopyClipboard()
        {
            ApplicationCommands.Copy.Execute(null, TrainAssignList);
        }

        public void PasteClipboard()
        {
            // Direct cast, so DataContext must already hold the ViewModelTrainAssignRoot set by
            // ResetViewModel.
            var root = (ViewModelTrainAssignRoot)DataContext;
            root.Paste(TrainAssignList.SelectedItems);
        }

        /// <summary>
        /// Enabled only when at least one row is selected. Paste uses the same rule because the
        /// pasted config id is written to the selected rows.
        /// </summary>
        public bool CanCopyClipboard()
        {
            if (TrainAssignList == null)
                return false;
            if (TrainAssignList.SelectedItems == null)
                return false;
            if (TrainAssignList.SelectedItems.Count == 0)
                return false;
            return true;
        }

        public bool CanPasteClipboard()
        {
            return CanCopyClipboard();
        }

        public void ResetViewModel(ViewModelTrainAssignRoot root)
        {
            DataContext = root;
            // The cast holds because an ObservableCollection, being an IList, gets a
            // ListCollectionView as its default view.
            m_cvs = (ListCollectionView)CollectionViewSource.GetDefaultView(root.TrainAssigns);
            // ContainsIt accepts every item, so no row is filtered out.
            m_cvs.Filter = ContainsIt;
            TrainAssignList.ItemsSource = root.TrainAssigns;

            m_cvs.GroupDescriptions.Add(new PropertyGroupDescription("TrainRoute"));
            m_cvs.GroupDescriptions.Add(new PropertyGroupDescription("TrainSchedule"));

            // Set the itemsource
            ColumnConfigId.ItemsSource = DatabaseTrainConfig.GetTrainConfigs();
            // Both config columns start with the full database list; UpdateAvailableConfigs later
            // replaces it with a narrower one.
            ColumnConsists.ItemsSource = DatabaseTrainConfig.GetTrainConfigs();
        }

        public void UpdateAvailableConfigs(ViewModelTrainConfigRoot configRoot)
        {
            // One list is shared by both columns. It keeps inactive configs that an assignment
            // still uses, so a config that is already chosen can still be displayed.
            var configs = ((ViewModelTrainAssignRoot) DataContext).BuildAvailableConfigs(configRoot);
            ColumnConfigId.ItemsSource = configs;
            ColumnConsists.ItemsSource = configs;
        }

        public void SetCallback(EditorTrack.EditorTrackCallback callback)
        {
            m_callback = callback;
        }

        #region Misc.

        private bool ContainsIt(object value)
        {
            return true;
        }

        private void TrainAssignList_KeyDown(object sender, KeyEventArgs e)
        {
            // Only checks that Control is among the modifiers, so Ctrl+Shift+V also pastes.
            if (e.Key == Key.V && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                PasteClipboard();
        }

        private void TrainAssignList_CopyingRowClipboardContent(object sender, DataGridRowClipboardEventArgs e)
        {
            
        }

        public void CommitGridChanges()
        {
            // The true argument also leaves editing mode once the row edit is committed.
            TrainAssignList.CommitEdit(DataGridEditingUnit.Row, true);
        }

        /// <summary>
        /// A single click on an editable cell focuses it and selects it, or selects its whole row
        /// when the grid selects full rows. Read-only cells and cells already editing are left
        /// alone.
        /// </summary>
        private void DataGridCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DataGridCell cell = sender as DataGridCell;
            if (cell != null && !cell.IsEditing &&
                !cell.IsReadOnly)
            {
                if(!cell.IsFocused)
                    cell.Focus();
                DataGrid dataGrid = FindVisualParent<DataGrid>(cell);
                if(dataGrid != null)
                {
                    if(dataGrid.SelectionUnit != DataGridSelectionUnit.FullRow)
                    {
                        if (!cell.IsSelected)
                            cell.IsSelected = true;
                    }
                    else
                    {
                        DataGridRow row = FindVisualParent<DataGridRow>(cell);
                        if(row != null && !row.IsSelected)
                        {
                            row.IsSelected = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts with the element itself and walks up the visual tree. It returns the first
        /// element of type T, or null once the top is passed or a parent is not a UIElement.
        /// </summary>
        private static T FindVisualParent<T>(UIElement element) where T : UIElement
        {
            UIElement parent = element;
            while(parent != null)
            {
                T correctlyTyped = parent as T;
                if(correctlyTyped != null)
                {
                    return correctlyTyped;
                }

                parent = VisualTreeHelper.GetParent(parent) as UIElement;
            }

            return null;
        }
        #endregion
    }
}
