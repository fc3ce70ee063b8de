/*
 * Hosts a tree of track groups next to a member view for the selected group, and handles every
 * toolbar or menu action through one shared routed command whose string parameter picks the
 * action. SetCallback has to run first: it registers the command handlers on the parent window,
 * gives the tree the member view, and passes the callback to both children. Some actions edit the
 * tree directly, while others send a string command with a group id to the callback. The public
 * methods let outside code change groups and members by forwarding to the tree or the member view.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System;
using System.Collections.Generic;

namespace RaldeLia
{
    /// <summary>
    /// Interaction logic for EditorTrackGroup.xaml
    /// </summary>
    public partial class TrackGroupEditor : UserControl
    {
        /// <summary>
        /// Holds the callback used by the track select, repair and repair-all actions. It is null
        /// until SetCallback runs, so those actions need SetCallback to have been called first.
        /// </summary>
        public EditorTrack.EditorTrackCallback m_callback;

        public TrackGroupEditor()
        {
            InitializeComponent();
        }

        public void SetCallback(Window parent, EditorTrack.EditorTrackCallback callback)
        {
            // The binding goes on the parent window's CommandBindings, not on this control, so the
            // window catches CommandGeneric when any element inside it raises the command. Each
            // call to SetCallback adds another binding to the window.
            var binding = new CommandBinding(CommandGeneric);
            binding.Executed += this.GenericCommand_Executed;
            binding.CanExecute += this.GenericCommand_CanExecute;
            parent.CommandBindings.Add(binding);

            m_callback = callback;
            // The tree gets a reference to the member view here, before either child gets the
            // callback.
            TrackGroupsTree.SetDetailView(TrackGroupMembers);

            TrackGroupsTree.SetCallback(callback);
            TrackGroupMembers.SetCallback(callback);
        }

        /// <summary>
        /// These command names are the first argument to m_callback.OnCommand, so the receiver must
        /// compare against the same text.
        /// </summary>
        static public string cmdOnTrackGroupSelected = "ON_TRACKGROUPSELECTED";
        static public string cmdOnTrackGroupMemberSelected = "ON_TRACKGROUPMEMBERSELECTED";
        static public string cmdRequestTrackGroupTool = "REQUEST_TRACKGROUPTOOL";
        static public string cmdRequestTrackGroupRepairTool = "REQUEST_TRACKGROUPREPAIRTOOL";
        static public string cmdRequestSelectTrackWarehouse = "REQUEST_SELECTTRACKWAREHOUSE";
        static public string cmdPerformTrackGroupRepair = "PERFORM_TRACKGROUPREPAIR";

        /// <summary>
        /// Every action shares this one command. The CommandParameter decides which branch runs in
        /// the Executed and CanExecute handlers.
        /// </summary>
        static public RoutedUICommand CommandGeneric = new RoutedUICommand();
        /// <summary>
        /// Parameter strings that the shared command's parameter is matched against. A parameter
        /// with any other text does nothing when executed and is disabled.
        /// </summary>
        private class Commands
        {
            public const string New = "Command_New";
            public const string ExpandTree = "Command_ExpandTree";
            public const string CollapseTree = "Command_CollapseTree";
            public const string MoveUpGroup = "Command_MoveUpGroup";
            public const string MoveDownGroup = "Command_MoveDownGroup";
            public const string TrackSelect = "Command_TrackSelect";
            public const string Delete = "Command_Delete";
            public const string TrackRepair = "Command_TrackRepair";
            public const string DeleteMembers = "Command_DeleteMembers";
            public const string TrackRepairAll = "Command_TrackRepairAll";
        }

        private void GenericCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // A null parameter throws at ToString. Text that matches no case falls through the
            // switch without any effect.
            string cmdValue = e.Parameter.ToString();
            switch (cmdValue)
            {
                case Commands.New:
                    {
                        var group = ViewModelTrackGroup.NewGroup();
                        this.AddTrackGroup(group);
                        break;
                    }
                case Commands.ExpandTree:
                    {
                        TrackGroupsTree.ExpandTree();
                        break;
                    }
                case Commands.CollapseTree:
                    {
                        TrackGroupsTree.CollapseTree();
                        break;
                    }
                case Commands.MoveUpGroup:
                    {
                        // Moves the group currently shown in the member view. Passing true means
                        // up and false means down.
                        MoveTrackGroup(TrackGroupMembers.MyTrackGroup, true);
                        break;
                    }
                case Commands.MoveDownGroup:
                    {
                        MoveTrackGroup(TrackGroupMembers.MyTrackGroup, false);
                        break;
                    }
                case Commands.TrackSelect:
                    {
                        if (TrackGroupMembers.MyTrackGroup != null)
                            m_callback.OnCommand(cmdRequestTrackGroupTool, Convert.ToString(TrackGroupMembers.MyTrackGroup.Id));
                        break;
                    }
                case Commands.Delete:
                    {
                        if (TrackGroupMembers.MyTrackGroup != null)
                            DeleteTrackGroup(TrackGroupMembers.MyTrackGroup);
                        break;
                    }
                case Commands.TrackRepair:
                    {
                        if (TrackGroupMembers.MyTrackGroup != null)
                            m_callback.OnCommand(cmdRequestTrackGroupRepairTool, Convert.ToString(TrackGroupMembers.MyTrackGroup.Id));
                        break;
                    }
                case Commands.DeleteMembers:
                    {
                        if (TrackGroupMembers.MyTrackGroup != null)
                        {
                            // Copies the selected list items into a typed list and skips any item
                            // that is not a ViewModelTrackGroupMember. An empty selection still
                            // calls DeleteTrackGroupMembers, with an empty list.
                            System.Collections.Generic.List<ViewModelTrackGroupMember> members = new System.Collections.Generic.List<ViewModelTrackGroupMember>();
                            foreach (var member in TrackGroupMembers.TrackGroupMembers.SelectedItems)
                            {
                                ViewModelTrackGroupMember iMember = member as ViewModelTrackGroupMember;
                                if(iMember != null) members.Add(iMember);
                            }
                            DeleteTrackGroupMembers(TrackGroupMembers.MyTrackGroup, members);
                        }
                        break;
                    }
                case Commands.TrackRepairAll:
                    {
                        // The tree's DataContext must be a ViewModelTrackGroupRoot. Otherwise root
                        // is null and the loop throws.
                        ViewModelTrackGroupRoot root = TrackGroupsTree.DataContext as ViewModelTrackGroupRoot;
                        foreach (var group in root.TrackGroups)
                        {
                            // Each group is repaired in tree order, one callback call per group.
                            // The integer the callback returns is stored on that group. For
                            // example, three groups give three PERFORM_TRACKGROUPREPAIR calls and
                            // three stored results.
                            int result = m_callback.OnCommand(cmdPerformTrackGroupRepair, Convert.ToString(group.Id));
                            group.SetRepairResult(result);
                        }
                        break;
                    }
            }
        }

        private void GenericCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Starting from false means a parameter with no matching case leaves its button
            // disabled.
            bool canExecute = false;
            string cmdValue = e.Parameter.ToString();
            switch (cmdValue)
            {
                case Commands.New:
                    {
                        canExecute = true;
                        break;
                    }
                case Commands.ExpandTree:
                    {
                        canExecute = true;
                        break;
                    }
                case Commands.CollapseTree:
                    {
                        canExecute = true;
                        break;
                    }
                case Commands.MoveUpGroup:
                    {
                        // Actions on one group are enabled only while the member list has a
                        // DataContext. The Executed handler checks MyTrackGroup for null on its
                        // own before acting.
                        canExecute = (TrackGroupMembers.TrackGroupMembers.DataContext != null);
                        break;
                    }
                case Commands.MoveDownGroup:
                    {
                        canExecute = (TrackGroupMembers.TrackGroupMembers.DataContext != null);
                        break;
                    }
                case Commands.TrackSelect:
                    {
                        canExecute = (TrackGroupMembers.TrackGroupMembers.DataContext != null);
                        break;
                    }
                case Commands.Delete:
                    {
                        canExecute = (TrackGroupMembers.TrackGroupMembers.DataContext != null);
                        break;
                    }
                case Commands.TrackRepair:
                    {
                        canExecute = (TrackGroupMembers.TrackGroupMembers.DataContext != null);
                        break;
                    }
                case Commands.DeleteMembers:
                    {
                        canExecute = (TrackGroupMembers.TrackGroupMembers.DataContext != null);
                        break;
                    }
                case Commands.TrackRepairAll:
                    {
                        // Repair-all stays enabled even when no groups exist. In that case the
                        // loop in the Executed handler simply makes no calls.
                        canExecute = true;
                        break;
                    }
            }

            e.CanExecute = canExecute;
        }

        private void MoveTrackGroup(ViewModelTrackGroup group, bool up)
        {
            // Reordering is done by the tree. This control only chooses the group and the
            // direction.
            TrackGroupsTree.MoveTrackGroup(group, up);
        }

        /// <summary>
        /// Finds a group by its 64-bit id by asking the tree.
        /// </summary>
        public ViewModelTrackGroup FindTrackGroup(UInt64 id)
        {
            return TrackGroupsTree.FindTrackGroup(id);
        }

        public void AddTrackGroup(ViewModelTrackGroup group)
        {
            TrackGroupsTree.AddTrackGroup(group);
        }

        public void DeleteTrackGroup(ViewModelTrackGroup group)
        {
            TrackGroupsTree.DeleteTrackGroup(group);
        }

        /// <summary>
        /// The whole list is handed to the tree in one call. The tree removes the members from the
        /// given group.
        /// </summary>
        public void DeleteTrackGroupMembers(ViewModelTrackGroup group, List<ViewModelTrackGroupMember> members)
        {
            TrackGroupsTree.DeleteTrackGroupMember(group, members);
        }

        public void AddTrackGroupMember(ViewModelTrackGroup group, List<ViewModelTrackGroupMember> members)
        {
            TrackGroupsTree.AddTrackGroupMember(group, members);
        }

        /// <summary>
        /// insertAt is passed to the tree unchanged, so its valid range is whatever the tree
        /// accepts.
        /// </summary>
        public void InsertTrackGroupMember(ViewModelTrackGroup group, int insertAt, List<ViewModelTrackGroupMember> members)
        {
            TrackGroupsTree.InsertTrackGroupMember(group, insertAt, members);
        }

        public void UpdateWarehouseId(string warehouseId)
        {
            // The warehouse id goes to the member view and not to the tree.
            TrackGroupMembers.UpdateWarehouseId(warehouseId);
        }

        public void SelectElement(UInt64 objectId)
        {
            // Selection by object id is left entirely to the tree, which decides what matches the
            // id.
            TrackGroupsTree.SelectElement(objectId);
        }
    }
}
