// Stand-in of the Telerik WPF libraries, grid view: an items control that keeps a column list
// and a selection (single item and item list) and raises SelectionChanged when either changes.
// Cells are not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class SelectionChangeEventArgs : RadRoutedEventArgs
    {
        public SelectionChangeEventArgs(IList<object> removedItems, IList<object> addedItems)
        {
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }

        public IList<object> AddedItems { get; private set; }
        public IList<object> RemovedItems { get; private set; }
    }

    public class RadGridView : ItemsControl
    {
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            "SelectedItem", typeof(object), typeof(RadGridView),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged));

        private bool syncing;

        public RadGridView()
        {
            Columns = new Data.GridViewColumnCollection();
            SelectedItems = new Data.ObservableItemCollection<object>();
            ((INotifyCollectionChanged)SelectedItems).CollectionChanged += SelectedItems_CollectionChanged;
        }

        public Data.GridViewColumnCollection Columns { get; private set; }

        /// <summary>The selected items; the first of them is SelectedItem.</summary>
        public IList SelectedItems { get; private set; }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public event EventHandler<SelectionChangeEventArgs> SelectionChanged;

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadGridView grid = (RadGridView)d;
            if (grid.syncing)
                return;
            grid.syncing = true;
            grid.SelectedItems.Clear();
            if (e.NewValue != null)
                grid.SelectedItems.Add(e.NewValue);
            grid.syncing = false;
            grid.RaiseSelectionChanged(e.OldValue, e.NewValue);
        }

        private void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (syncing)
                return;
            object old = SelectedItem;
            syncing = true;
            SelectedItem = SelectedItems.Count > 0 ? SelectedItems[0] : null;
            syncing = false;
            RaiseSelectionChanged(e.OldItems != null && e.OldItems.Count > 0 ? e.OldItems[0] : old,
                e.NewItems != null && e.NewItems.Count > 0 ? e.NewItems[0] : null);
        }

        private void RaiseSelectionChanged(object removed, object added)
        {
            List<object> removedItems = new List<object>();
            List<object> addedItems = new List<object>();
            if (removed != null) removedItems.Add(removed);
            if (added != null) addedItems.Add(added);
            SelectionChanged?.Invoke(this, new SelectionChangeEventArgs(removedItems, addedItems));
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public enum GridViewLengthUnitType
    {
        Auto,
        Pixel,
        Star,
    }

    public struct GridViewLength
    {
        public GridViewLength(double value, GridViewLengthUnitType unitType)
        {
            Value = value;
            UnitType = unitType;
        }

        public double Value { get; private set; }
        public GridViewLengthUnitType UnitType { get; private set; }
    }

    /// <summary>A grid column that shows the member its binding names.</summary>
    public class GridViewDataColumn
    {
        public object Header { get; set; }
        public Binding DataMemberBinding { get; set; }
        public bool IsReadOnly { get; set; }
        public TextAlignment HeaderTextAlignment { get; set; }
        public GridViewLength Width { get; set; }
    }
}
