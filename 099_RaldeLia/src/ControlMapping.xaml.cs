/*
 * Shows a grid of station mappings and records which rows the user has selected, so a caller can
 * later read back just those rows. Each grid item is a view model that wraps a StationMapping. The
 * constructor installs an empty ViewModelStationsMappingRoot as the DataContext, and callers
 * replace it through ResetViewModel. Rows are read through GetValue and NumberOfStations. A
 * station combo box in each row writes its choice straight into that row's StationMapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace RaldeLia
{
    /// <summary>
    /// Interaction logic for ControlMapping.xaml
    /// </summary>
    public partial class ControlMapping : UserControl
    {
        //Constructor
        public ControlMapping()
        {
            this.InitializeComponent();

            // Starts empty; indices are added only by StationsMapping_SelectionChanged and are
            // never removed here.
            this.ModifiedIndices = new List<int>();

            ViewModelStationsMappingRoot vStationMappingRoot = new ViewModelStationsMappingRoot();
            ResetViewModel(vStationMappingRoot);
        }

        public List<int> ModifiedIndices
        {
            get;
            private set;
        }

        public int NumberOfStations
        {
            get { return this.StationsMapping.Items.Count; }
        }

        // Created for simplicity - possible current and future alternative source of clear()
        public void ClearTrackRoutes()
        {
            // Does nothing unless the current DataContext is a ViewModelTrackRouteRoot.
            ViewModelTrackRouteRoot vTrackRouteRoot = this.DataContext as ViewModelTrackRouteRoot;
            if (vTrackRouteRoot != null)
            {
                vTrackRouteRoot.ClearTrackRoutes();
            }
        }

        public StationMapping GetValue(int index)
        {
            // The cast assumes every grid item is a ViewModelStationsMapping; index is a grid row
            // number, such as a value taken from ModifiedIndices.
            ViewModelStationsMapping vm = (ViewModelStationsMapping)this.StationsMapping.Items[index];
            return vm.Item;
        }

        /// <summary>
        /// Sets model to view representing the root node of the station mapping
        /// </summary>
        public void ResetViewModel(ViewModelStationsMappingRoot root)
        {
            if (this.DataContext != root)
            {
                this.DataContext = root;
            }
        }

        // Gets the associated ViewModel object of the combobox selection
        private ViewModelStationsMapping SelectedStationsMappingMember(object sender, SelectionChangedEventArgs e)
        {
            // Returning null when nothing was newly selected keeps the caller from reading
            // AddedItems[0].
            if (e.AddedItems.Count == 0)
            {
                return null;  // shouldn't be possible
            }

            // combobox's dataContext is the individual item.
            Control cb = sender as Control;
            ViewModelStationsMapping selectedItem = cb.DataContext as ViewModelStationsMapping;
            return selectedItem;
        }

        private void EtapStation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewModelStationsMapping selectedItem = SelectedStationsMappingMember(sender, e);
            if (selectedItem != null)
            {
                // Only the first added item is used, and the model object is changed in place.
                Station value = (Station)e.AddedItems[0];
                selectedItem.Item.EtapStation = value;
            }
        }

        private void StationsMapping_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems == null || e.AddedItems.Count == 0) { return; }

            DataGrid grid = (DataGrid)e.Source;
            int idx = grid.SelectedIndex;

            // SelectedIndex is -1 when no row is selected, and the Contains check keeps each index
            // once, so selecting rows 3, 5, 3 leaves ModifiedIndices as [3, 5].
            if (idx > -1 && !this.ModifiedIndices.Contains(idx))
            {
                this.ModifiedIndices.Add(idx);
            }
        }

    }

}
