/*
 * Lists train configurations in a DataGrid bound to a ViewModelTrainConfigRoot held as
 * DataContext, forwards edits to that root and loads the selected configuration into a detail view
 * set with SetDetailView. Copying rows records the Id of a copied configuration, and pasting
 * passes that Id to the root, so a copy must come before a paste can do anything. Key presses in
 * the grid are filtered through the root's AcceptKey, except Ctrl+V, which pastes. Pending row
 * edits are committed before pasting and whenever CommitGridChanges is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

namespace RaldeLia
{
    /// <summary>
    /// Description for ControlTrainConfigList.
    /// </summary>
    public partial class ControlTrainConfigList : UserControl
    {
        private ControlTrainConfigDetail m_detailView;
        private ViewModelTrainConfig m_selected;
        private EditorTrack.EditorTrackCallback m_callback;
        /// <summary>
        /// True while the detail view is being refreshed, so the selection handler ignores events
        /// raised during that refresh.
        /// </summary>
        private bool m_ignoreChange;
        /// <summary>
        /// Id recorded by the most recent row copy. It stays zero until a copy happens, and
        /// CanPasteClipboard treats zero as nothing to paste.
        /// </summary>
        private UInt64 m_copiedConfigId;

        public ControlTrainConfigList()
        {
            InitializeComponent();

            // A new root is set so the forwarding methods have a root before any call to
            // ResetViewModel.
            ResetViewModel(new ViewModelTrainConfigRoot());
        }

        public ViewModelTrainConfig FindTrainConfig(UInt64 id)
        {
            ViewModelTrainConfigRoot root = this.DataContext as ViewModelTrainConfigRoot;
            return root.FindTrainConfig(id);
        }

        public void AddTrainConfig(ViewModelTrainConfig group)
        {
            ViewModelTrainConfigRoot root = this.DataContext as ViewModelTrainConfigRoot;
            root.AddTrainConfig(group);
            // Selecting the new configuration raises SelectionChanged, which loads it into the
            // detail view.
            this.TrainConfigList.SelectedItem = group;
        }

        public void DeleteTrainConfig(ViewModelTrainConfig group)
        {
            // The index is read before deleting so the row that moves into that position can be
            // selected. With three rows and index 0 deleted, two rows remain and index 0 now
            // selects the former second row. Deleting index 2 leaves the check 2 < 2 false, so the
            // detail view is cleared instead.
            int selectedIndex = this.TrainConfigList.SelectedIndex;
            ViewModelTrainConfigRoot root = this.DataContext as ViewModelTrainConfigRoot;
            root.DeleteTrainConfig(group);

            // update the selection
            if (selectedIndex < this.TrainConfigList.Items.Count)
            {
                this.TrainConfigList.SelectedIndex = selectedIndex;
            }
            else
            {
                // The flag keeps selection events raised while the detail view is cleared from
                // reaching the handler.
                m_ignoreChange = true;
                m_detailView.RefreshViewModel(null);
                m_ignoreChange = false;
            }
        }

        public void DeleteTrainConfigMember(ViewModelTrainConfig group, List<ViewModelTrainConfigMember> members)
        {
            ViewModelTrainConfigRoot root = this.DataContext as ViewModelTrainConfigRoot;
            root.DeleteTrainConfigMember(group, members);
        }

        public void AddTrainConfigMember(ViewModelTrainConfig group, List<ViewModelTrainConfigMember> members)
        {
            ViewModelTrainConfigRoot root = this.DataContext as ViewModelTrainConfigRoot;
            root.AddTrainConfigMember(group, members);
        }

        public void InsertTrainConfigMember(ViewModelTrainConfig group, int insertAt, List<ViewModelTrainConfigMember> members)
        {
            ViewModelTrainConfigRoot root = this.DataContext as ViewModelTrainConfigRoot;
            root.InsertTrainConfigMember(group, insertAt, members);
        }

        public void AddNewTrainConfigMember(ViewModelTrainConfig group)
        {
            ViewModelTrainConfigRoot root = this.DataContext as ViewModelTrainConfigRoot;
            root.AddNewTrainConfigMember(group);
        }

        public void MoveTrainConfig(ViewModelTrainConfig group, bool up)
        {
            ViewModelTrainConfigRoot root = this.DataContext as ViewModelTrainConfigRoot;
            root.MoveTrainConfig(group, up);
        }

        public void ClearTrainConfigs()
        {
            ViewModelTrainConfigRoot root = this.DataContext as ViewModelTrainConfigRoot;
            root.ClearTrainConfigs();
        }

        public void ResetViewModel(ViewModelTrainConfigRoot root)
        {
            if (this.DataContext != root)
            {
                this.DataContext = root;
            }
        }

        public void SetDetailView(ControlTrainConfigDetail detailView)
        {
            m_detailView = detailView;
        }

        public void SetCallback(EditorTrack.EditorTrackCallback callback)
        {
            m_callback = callback;
        }

        private void TrainConfigList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_ignoreChange)
            {
                return;
            }

            if (e.AddedItems == null || e.AddedItems.Count == 0)
            {
                return;
            }

            ViewModelTrainConfig viewModel = e.AddedItems[0] as ViewModelTrainConfig;
            if (viewModel != null)
            {
                if (viewModel != m_selected)
                {
                    // Without a detail view, m_selected stays unchanged, so the configuration can
                    // still be shown once a detail view is set.
                    if (m_detailView != null)
                    {
                        m_selected = viewModel;

                        m_ignoreChange = true;
                        m_detailView.RefreshViewModel(viewModel);
                        m_ignoreChange = false;
                    }
                }
            }
        }

        internal void CopyClipboard()
        {
            // The Copy command makes the grid raise CopyingRowClipboardContent for each copied
            // row, and that handler records the Id.
            System.Windows.Input.ApplicationCommands.Copy.Execute(null, this.TrainConfigList);
        }

        internal void PasteClipboard()
        {
            // Commits any pending row edit and leaves edit mode before the root pastes, so the
            // paste does not mix with an unfinished edit.
            this.TrainConfigList.CommitEdit(DataGridEditingUnit.Row, true);

            ViewModelTrainConfigRoot root = this.DataContext as ViewModelTrainConfigRoot;
            // The root receives only the recorded Id, not the clipboard text.
            root.Paste(m_copiedConfigId);
        }

        internal bool CanPasteClipboard()
        {
            if (m_copiedConfigId == 0)
            {
                return false;
            }
            return true;
        }

        private void TrainConfigList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.V)
            {
                // Ctrl+V pastes and returns without consulting AcceptKey and without setting
                // e.Handled.
                if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                {
                    PasteClipboard();
                    return;
                }
            }

            // Other keys are checked against the property of the current cell. A key the root
            // refuses is marked handled so the grid does not act on it.
            string property = KeyDownCheck.GetCurrentProperty((DataGrid)sender);
            ViewModelTrainConfigRoot viewModel = this.DataContext as ViewModelTrainConfigRoot;
            if (!viewModel.AcceptKey(property, e.Key))
            {
                e.Handled = true;
            }
        }

        private void TrainConfigList_CopyingRowClipboardContent(object sender, DataGridRowClipboardEventArgs e)
        {
            ViewModelTrainConfig viewModel = e.Item as ViewModelTrainConfig;
            if (viewModel != null)
            {
                // When several rows are copied, the Id of the last row to raise this event is the
                // one kept.
                m_copiedConfigId = viewModel.Id;
            }
        }

        public void CommitGridChanges()
        {
            // Passing true ends edit mode as well as committing the current row.
            this.TrainConfigList.CommitEdit(DataGridEditingUnit.Row, true);
        }
    }
}
