using RenvaRex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FenbeRex;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace LorraTix
{
    // The Class containing the AutoStar Path dialog for use with ETAP.
    public partial class AutoStarPathDialog : Form
    {
        /// <summary>
        /// Selects the tree layout: Checked groups zones under per-type category nodes, anything
        /// else lists them flat under one presentation node. It is toggled only by
        /// SetAutoPathToAllCheckState.
        /// </summary>
        private CheckState m_AllButtonState;
        private IStarViewHost m_CallbackFunctions;
        private IAppHost m_StaticCallbackFunctions;
        private AutoStarPath m_AutoStarPath;
        /// <summary>
        /// Remembers the expanded state per node text, so it survives tree rebuilds. Nodes with
        /// equal text share one entry.
        /// </summary>
        private Dictionary<string, bool> m_ExpandCollapseSummary = new Dictionary<string, bool>();
        /// <summary>
        /// While true, Tree_AfterCheck ignores events, so checks set during a rebuild are not
        /// written back to the elements or sent to the diagram. It starts true and is cleared only
        /// at the end of a rebuild.
        /// </summary>
        private bool m_StopCheckOrUnCheckOfNodes = true;
        private List<TreeNodeAdv> m_NodeWithoutSubNode = new List<TreeNodeAdv>();

        // The texts of the create button used by this class.
        private static readonly string sm_Create = ResourceText.GetText("LordelinGr_Create");
        private static readonly string sm_Append = ResourceText.GetText("LordelinGr_Append");

        // A required designer variable.
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Count of checked tree nodes, captured after each rebuild in ExpandNodes. It picks the
        /// select/deselect button image.
        /// </summary>
        private int m_CheckedNodeCount;
        private TreeViewAdv m_TreeView;
        private Button m_CancelButton;
        private Button m_OKButton;
        private ImageList imageListZoneType;
        private Button m_EvaluateButton;
        private GroupBox groupBox1;
        private Button m_CreateStarButton;
        private CheckBox m_OpenCreatedStarCheckBox;
        private ComboBox m_StarViewCreateOptions;
        private Button m_SelectDeselectButton;
        private Button m_CollapseExpandButton;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonViewZoneCategories;
        private ToolStripButton toolStripButtonSortViewZoneNames;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabelZones;
        private ToolStripComboBox toolStripComboBoxZones;
        private ToolStripLabel toolStripLabelVoltage;
        private ToolStripComboBox toolStripComboBoxVoltageConditions;
        private ToolStripTextBox toolStripTextBoxVoltage;
        private ToolStripLabel toolStripLabelVoltagekV;
        private ImageList imageListToolStripButtons;
        private ErrorProvider m_ErrorProvider;
        private ToolStripButton toolStripButtonHighlightElements;
        private System.Windows.Forms.Panel panel1;
        private ComboBox m_VoltageComboBox;
        private Button m_CategorizeButton;
        private Label label2;
        private Button m_SortButton;
        private ComboBox m_ZoneComboBox;
        private Label label1;
        private Label m_VoltageLabel;
        private TextBox m_VoltageTextBox;
        private ToolTip toolTip1;
        private ImageList SortImageList;

        // Constructor
        /// <summary>
        /// Initializes a new instance of the AutoStarPathDialog class.
        /// </summary>
        public AutoStarPathDialog()
        {
            // The initial image of the expand/collapse button (Expand).
            m_CollapseExpandImageIndex = 7;

            // The initial image of the select/deselect button (UnCheckAll).
            m_SelectDeselectImageIndex = 9;

            // A required method for the dialog control support.
            InitializeComponent();

            // Set combo-boxes select index default value.
            m_StarViewCreateOptions.SelectedIndex = 0;
            // Index 0 is "All" in both filter combo boxes, so nothing is filtered at start.
            m_ZoneComboBox.SelectedIndex = 0;
            m_VoltageComboBox.SelectedIndex = 0;

            // Set default categorize icon.
            m_CategorizeButton.Image = imageListToolStripButtons.Images[0];

            // Set default textbox value and disable.
            VoltageUpdatewhenDropdownChanged();
            // Normalises the designer default "10.0" to the displayed precision before the dialog
            // is shown.
            ProcessVoltageMaxLength();
        }

        // Closes the dialog box
        public void CloseForm()
        {
            // Deallocate resources
            Close();  // Close the Dialog.
            // Dispose follows Close so the form's components are released even when the form was
            // shown modeless.
            Dispose();
        }

        // Centers the dialog box at a given point
        public void CenterAt(int x, int y)
        {
            // Manual start position is required, or the Location set below would be overridden
            // when the form is shown.
            StartPosition = FormStartPosition.Manual;
            // Offsets by half the form size so the given point becomes the centre, e.g. x = 1000
            // with Width 452 gives a left edge of 774.
            Point CenterPoint = new Point(x - (Width / 2), y - (Height / 2));
            Location = CenterPoint;
        }

        // Update the voltage text box per the voltage dropdown selected value
        private void VoltageUpdatewhenDropdownChanged()
        {
            // Index 0 is "All", which needs no threshold, so the text box is shown only for >=, <=
            // and ==.
            bool visibility = m_VoltageComboBox.SelectedIndex > 0;
            m_VoltageTextBox.Visible = visibility;
            m_VoltageLabel.Visible = visibility;
        }

        // Performs actions when the dialog is closed.
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Lets the host release its reference to this dialog after it has closed.
            if (m_CallbackFunctions != null)
            {
                m_CallbackFunctions.Closing();
            }
        }

        // The event handler that handles when the mouse cursor is over a
        // button or menu item
        private void ButtonOrMenuMouseOver(object sender, EventArgs e)
        {
            Control senderControl = sender as Control;
            // The null check is on the view host, but the call goes to the app host, so both hosts
            // are expected to be set together.
            if (m_CallbackFunctions != null && senderControl != null)
            {
                // Call the callback function to update the StatusText
                m_StaticCallbackFunctions.UpdateStatusText(senderControl.AccessibleDescription);
            }
        }

        // The event handler that handles when the mouse cursor leaves a
        // button or menu item
        private void ButtonOrMenuMouseLeave(object sender, EventArgs e)
        {
            if (m_CallbackFunctions != null)
            {
                // Reset the status text.
                m_StaticCallbackFunctions.UpdateStatusText(string.Empty);
            }
        }

        // The event handler that handles the click of the OK button
        private void OKButtonClick(object sender, EventArgs e)
        {
            // Close the Dialog
            CloseForm();
        }

        // The event handler that handles the click of the Cancel button
        private void CancelButtonClick(object sender, EventArgs e)
        {
            // Close the Dialog and signal to use to cancel
            CloseForm();
        }

        //Evaluate function for AddOn LORDELIN Graph
        private void EvaluateAutoStarPathGraph(object sender, EventArgs e)
        {
            if (m_CallbackFunctions != null && m_AutoStarPath != null)
            {
                // The AutoSTAR Evaluation
                m_CallbackFunctions.Evaluate(m_AutoStarPath);
            }
        }

        // Accessor method for the Callbacks variable.
        public IStarViewHost Callbacks
        {
            get => m_CallbackFunctions;
            set => m_CallbackFunctions = value;
        }

        // Determines whether the zone type is filtered out by the zone selection.
        private bool IsZoneFiltered(ZoneType zone)
        {
            // Returns true when the zone should be hidden. The combo index maps to All, Bus,
            // Branch, Load, Source in that order, and an index outside 0 to 4 hides nothing.
            var result = false;

            switch (m_ZoneComboBox.SelectedIndex)
            {
                case 0: //All Zones
                {
                    break;
                }
                case 1: // Bus
                {
                    if (zone == ZoneType.Bus)
                    {
                        break;
                    }
                    result = true;
                    break;
                }
                case 2: // Branch
                {
                    if (zone == ZoneType.Branch)
                    {
                        break;
                    }
                    result = true;
                    break;
                }
                case 3: // Load
                {
                    if (zone == ZoneType.Load)
                    {
                        break;
                    }
                    result = true;
                    break;
                }
                case 4: // Source
                {
                    if (zone == ZoneType.Source)
                    {
                        break;
                    }
                    result = true;
                    break;
                }
            }

            return result;
        }

        // Determines whether the element is filtered out by the voltage selection.
        private bool IsElementInVoltageLevelRange(AutoStarPathElement element)
        {
            // Returns true when the element is hidden by the voltage filter, and false when it
            // stays visible. "All" (index 0) never hides anything.
            if (m_VoltageComboBox.SelectedIndex == 0)
            {
                return false;
            }

            // Comparisons allow a 0.01 kV tolerance, so small rounding in the base voltage does
            // not flip the result. For example, 9.995 kV still passes ">= 10" because 9.995 + 0.01
            // >= 10.
            var variance = 0.01f;
            var value = element.kVBaseValue;
            // Elements whose kV base fails the library's log-value check are always hidden while a
            // voltage filter is active.
            if (!CMathLib.ValidLogFloat(value))
            {
                return true;
            }

            // The threshold is read from the text box on every call. The text box validation keeps
            // it a number between 0 and 9999.
            var number = float.Parse(m_VoltageTextBox.Text, CultureInfo.InvariantCulture);
            switch (m_VoltageComboBox.SelectedIndex)
            {
                case 0: // All Zones
                {
                    return false;
                }
                case 1: // Greater than or Equal
                {
                    if (value + variance >= number)
                    {
                        return false;
                    }

                    return true;
                }
                case 2: // Less than or equal
                {
                    if (value - variance <= number)
                    {
                        return false;
                    }

                    return true;
                }
                case 3: // Equal
                {
                    // "==" keeps values within 0.01 kV of the threshold, e.g. 13.79 to 13.81 for
                    // 13.8.
                    if (Math.Abs(value - number) <= variance)
                    {
                        return false;
                    }

                    return true;
                }
            }

            return false;
        }

        // Used to check to see if the Node is currently in the Tree.
        private bool IsNodeInTree(TreeNodeAdv tree, string node)
        {
            // Matches only the direct children of the given node, by display text.
            var result = false;
            foreach (TreeNodeAdv n in tree.Nodes)
            {
                if (n.Text == node)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        // Used to check to see if the Node is currently in the Tree.
        private bool IsNodeInMainTree(string node)
        {
            // Looks only under the first root node, which is the presentation node in the flat
            // layout. It returns false while the tree is empty.
            var result = false;

            if (m_TreeView.Nodes.Count > 0)
            {
                foreach (TreeNodeAdv n in m_TreeView.Nodes[0].Nodes)
                {
                    if (n.Text == node)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        // Used to check to see if the Path Element has been currently selected.
        private bool IsElementCurrentlySelected(AutoStarGroupZone inGroup, AutoStarPathElement elem)
        {
            // If all elements currently be used, it must have been selected.
            if (m_AutoStarPath == null)
            {
                return true;
            }

            // The match is by zone name and element name, not by id. The first matching element's
            // state wins.
            foreach (AutoStarGroupZone group in m_AutoStarPath)
            {
                if (inGroup.Name == group.Name)
                {
                    foreach (AutoStarPathElement temp in group)
                    {
                        if (elem.Name == temp.Name)
                        {
                            return temp.Checked;
                        }
                    }
                }
            }

            // If it is not currently selected, it must be new, and so it should be shown now (as being checked).
            return true;
        }

        // Function to update the data found in the dialog.
        private void DisplayAutoStarPath(AutoStarPath path)
        {
            // An empty zone list shows a single message node without a checkbox, instead of an
            // empty tree.
            if (path.Zones.Count == 0)
            {
                (m_TreeView.CheckedNodes).Clear();
                (m_TreeView.Nodes).Clear();
                DisplayErrorNode();
            }
            else
            {
                foreach (AutoStarGroupZone group in path)
                {
                    // Protective-device zones are never listed. Zones hidden by the type filter
                    // and zone names already present are skipped, so the same name appears only
                    // once.
                    if (group.ZoneType != ZoneType.Pd)
                    {
                        if (IsZoneFiltered(group.ZoneType) || IsNodeInMainTree(group.Name))
                        {
                            continue;
                        }

                        var groupNode = new TreeNodeAdv(group.Name);
                        groupNode.Checked = group.Checked;
                        groupNode.LeftImageIndices = new int[] { (int)group.ZoneType };
                        groupNode.Tag = group;
                        foreach (AutoStarPathElement elem in group)
                        {
                            var n = new TreeNodeAdv(elem.Name);
                            // This writes the carried-over selection back into the element as
                            // well, so the new path keeps the user's earlier checks.
                            n.Checked = elem.Checked = IsElementCurrentlySelected(group, elem);
                            n.Tag = elem;
                            groupNode.Nodes.Add(n);
                        }

                        // The presentation root is created lazily, so a path whose zones are all
                        // filtered leaves the tree empty.
                        AddPresentationNodeToRootIfUnavailable();
                        m_TreeView.Nodes[0].Nodes.Add(groupNode);
                    }
                }
            }

            // After looping, these are the considered the current path.
            m_AutoStarPath = path;

            // Update the clear button image to represent where we are in the checked state.
            if ((m_TreeView.CheckedNodes).Count > 0)
            {
                // Image 8 is CheckAll and image 9 is UnCheckAll.
                m_SelectDeselectButton.Image = imageListToolStripButtons.Images[8];
            }
            else
            {
                m_SelectDeselectButton.Image = imageListToolStripButtons.Images[9];
            }
        }

        // Method required to add the presentation node to the root of the TreeViewAdv.
        private void AddPresentationNodeToRootIfUnavailable()
        {
            // Only the first call adds a root. Later calls reuse Nodes[0] as the presentation
            // node.
            if (m_TreeView.Nodes.Count > 0)
            {
                return;
            }

            var PresName = " Presentation";
            if (m_CallbackFunctions != null)
            {
                // The host's presentation name replaces the placeholder whenever a host is
                // attached.
                PresName = m_CallbackFunctions.GetPresentationName();
            }

            var PresNode = new TreeNodeAdv(PresName);

            PresNode.Expanded = true;
            PresNode.Checked = true;
            m_TreeView.Nodes.Add(PresNode);
            // Selecting the root makes the first highlight pass cover the whole presentation.
            m_TreeView.SelectedNode = PresNode;
        }

        // Function to update the tree.
        private void DisplayErrorNode()
        {
            // Add an error message describing that there are no zones
            var errorNode = new TreeNodeAdv(" No energized element selected or element type not supported.");
            // The message node has no checkbox, so it cannot enter the checked-node count or the
            // selection lists.
            errorNode.ShowCheckBox = false;
            m_TreeView.Nodes.Add(errorNode);
        }

        
        // Accessor method for the Callbacks variable.
        public IAppHost StaticCallbacks
        {
            get => m_StaticCallbackFunctions;
            set => m_StaticCallbackFunctions = value;
        }

        // Function used to update the basic data of autostar protection zone dialog.
        public void Update(AutoStarPath Path)
        {
            // suspend layout to prevent flickering
            m_TreeView.SuspendLayout();

            // Display the errors and warnings (if appropriate) and update the Groups list and the
            // Prefault data.
            if (m_TreeView.Nodes != null && Path != null)
            {
                // Update the Prefault data and the Combo List Box
                DisplayAutoStarPath(Path);
            }

            // Now update the zones tree.
            ExpandNodes();

            // Update the expand/collapse button.
            m_CollapseExpandButton.Image = imageListToolStripButtons.Images[7];

            // resume layout after updating
            m_TreeView.ResumeLayout();

            // The diagram is only highlighted when the rebuilt tree has nodes. An empty result
            // leaves the previous highlight as it was.
            if ((m_TreeView.Nodes).Count > 0)
            {
                ToOLVSelectedElements(true);
            }
        }

        // Function to update the selection states of each group, based on the data in the
        // currently passed AutoStarPath
        private void UpdateSelection(List<DBID> selectedIDs)
        {
            // The list is cleared first, so the caller always gets only the current checks.
            selectedIDs.Clear();
            foreach (TreeNodeAdv zoneNode in m_TreeView.Nodes)
            {
                // Covers both layouts. In the flat layout the children of the root are zones. In
                // the grouped layout, element children appear under the zone nodes.
                foreach (TreeNodeAdv node in zoneNode.Nodes)
                {
                    if (node.Tag is AutoStarPathElement)
                    {
                        AddToListIfChecked(selectedIDs, node);
                    }
                    else if (node.Tag is AutoStarBaseZone && node.CheckState != CheckState.Unchecked)
                    {
                        // Elements of a fully unchecked zone are skipped without visiting them.
                        foreach (TreeNodeAdv elementNode in node.Nodes)
                        {
                            AddToListIfChecked(selectedIDs, elementNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add to the <paramref name="list"/> if <paramref name="node"/> is checked.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="node"></param>
        private void AddToListIfChecked(List<DBID> list, TreeNodeAdv node)
        {
            // Only fully checked element nodes count. Zone and category nodes add nothing
            // themselves.
            if (node.Tag is AutoStarPathElement && node.CheckState == CheckState.Checked)
            {
                var elem = node.Tag as AutoStarPathElement;
                if (elem != null)
                {
                    list.Add(elem.Dbid);

                    // Need to also check to see if there are any attached composite motors that
                    // also need to be added and highlighted.
                    for (var motor = elem.AttachedCompositeMotor; motor != null; motor = motor.AttachedCompositeMotor)
                    {
                        list.Add(motor.Dbid);
                    }
                }
            }
        }

        // The event handler that handles the click of the Star view button
        private void CreateStarButtonClick(object sender, EventArgs e)
        {
            // The option index follows the combo items: 0 creates one view per zone, 1 creates one
            // single view, 2 appends to an existing view.
            if (m_CallbackFunctions != null && m_StarViewCreateOptions.SelectedIndex > -1)
            {
                List<DBID> selectedIDs = new List<DBID>();

                switch (m_StarViewCreateOptions.SelectedIndex)
                {
                    default:
                        return;
                    case 1:
                    {
                        UpdateSelection(selectedIDs);
                        // Nothing is created or appended when no element is checked.
                        if (0 < selectedIDs.Count)
                        {
                            // Create a new Star View with all zone(s)
                            m_CallbackFunctions.CreateStarView(selectedIDs, m_OpenCreatedStarCheckBox.Checked);
                        }

                        break;
                    }
                    case 2:
                    {
                        UpdateSelection(selectedIDs);
                        if (0 < selectedIDs.Count)
                        {
                            // Create a new Star View with all zone(s) (appended to same Star View)
                            m_CallbackFunctions.AppendToStarView(selectedIDs, Handle);
                        }

                        break;
                    }
                    // Zone has its own Star View created
                    case 0:
                    {
                        // This reads the element flags, not the tree checks, and only the children
                        // of Nodes[0]. In the grouped layout those children are category nodes
                        // whose Tag is not a zone, so no view is made.
                        if ((m_TreeView.Nodes).Count > 0)
                        {
                            foreach (TreeNodeAdv elemNode in m_TreeView.Nodes[0].Nodes)
                            {
                                var group = elemNode.Tag as AutoStarGroupZone;
                                if (group != null)
                                {
                                    // The list is reused for each zone, so every star view gets
                                    // only that zone's elements.
                                    selectedIDs.Clear();
                                    foreach (AutoStarPathElement elem in group)
                                    {
                                        if (elem != null && elem.Checked)
                                        {
                                            selectedIDs.Add(elem.Dbid);
                                        
                                            // Need to also check to see if there are any attached composite motors that
                                            // also need to be added and highlighted.
                                            for (var motor = elem.AttachedCompositeMotor; motor != null; motor = motor.AttachedCompositeMotor)
                                            {
                                                selectedIDs.Add(motor.Dbid);
                                            }    
                                        }
                                    }

                                    // Zones with no highlighted element produce no view.
                                    if (0 < selectedIDs.Count)
                                    {
                                        // Create a new Star View for each zone
                                        m_CallbackFunctions.CreateStarView(selectedIDs,
                                            m_OpenCreatedStarCheckBox.Checked);
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
        }

        // Function to update the checked states of each group, based on the data in the
        // currently passed AutoStarPath
        private void GetSelectedElementsFromPath(HashSet<DBID> paths)
        {
            // Pd zones and zones hidden by type keep their flags. Elements hidden by voltage also
            // keep theirs, so filtering does not erase a selection.
            foreach (AutoStarGroupZone group in m_AutoStarPath)
            {
                if (group.ZoneType != ZoneType.Pd && !IsZoneFiltered(group.ZoneType))
                {
                    foreach (AutoStarPathElement path in group)
                    {
                        // Check filtering first as this affects the display check
                        if (!IsElementInVoltageLevelRange(path))
                        {
                            // Each visible element's flag is set exactly by membership in the
                            // given id set.
                            path.Checked = paths.Contains(path.Dbid);
                        }
                    }
                }
            }
        }

        // Function to check the current zones choice.
        public void UpdatePathFromViewer()
        {
            // Recomputes each zone's flag: it is true only if at least one element is both flagged
            // and visible under the voltage filter. Zones hidden by type are cleared, and Pd zones
            // are left as they are.
            foreach (AutoStarGroupZone zone in m_AutoStarPath)
            {
                var hasAtLeastOneChecked = false;

                if (zone.ZoneType == ZoneType.Pd)
                {
                    continue;
                }

                if (IsZoneFiltered(zone.ZoneType))
                {
                    zone.Checked = false;
                    continue;
                }

                foreach (AutoStarPathElement path in zone)
                {
                    if (path.Checked && !IsElementInVoltageLevelRange(path))
                    {
                        hasAtLeastOneChecked = true;
                        break;
                    }
                }
                zone.Checked = hasAtLeastOneChecked;
            }
        }

        //Function to call the OLV panel and communicate to set the selected elements as such.
        public void ToOLVSelectedElements(bool OpenView)
        {
            // selectedIDs are sent for highlighting and markedIDs are sent as marked. Hash sets
            // drop duplicates when zones share elements.
            if (m_CallbackFunctions != null)
            {
                var selectedIDs = new HashSet<DBID>();
                var markedIDs = new HashSet<DBID>();

                // Multiple zones can be selected in the tree view now using ctrl key
                foreach (TreeNodeAdv treeViewNode in m_TreeView.SelectedNodes)
                {
                    if (treeViewNode == null)
                    {
                        continue;
                    }

                    // mutiple selection of zones will have node and parent node
                    var tnList = GetAllParentNodes(treeViewNode);
                    tnList.Insert(0, treeViewNode); // add selected node

                    // Holds the id of the last zone element visited. It is compared against
                    // element nodes that follow.
                    var dbid = new DBID();

                    foreach (var currTreeNode in tnList)
                    {
                        // if selecting single zone OR Multiple zones
                        //           node and zone node                  OR partially checked zone nodes
                        if (tnList.Count == 1 || ((tnList.Count > 1) && currTreeNode.CheckState != CheckState.Unchecked))
                        {
                            var group = currTreeNode.Tag as AutoStarGroupZone;

                            if (group != null)
                            {
                                // Highlight in red a zone.
                                // Note that AutoStarPathElement.Checked currently means 'highlight
                                // this element' (which is different from being 'checked' in the
                                // TreeViewAdv), so this check is really asking: Should this node be
                                // highlighted in red in LORDELIN OLV?
                                if (group.Element.Checked)
                                {
                                    selectedIDs.Add(group.Element.Dbid);
                                }
                            
                                // Store in a temporary variable
                                dbid = group.Element.Dbid;

                                // Need to also add in any objects used that are linked to
                                // electrical elements.  For example: Fuse Device with Ground Overcurrent
                                // device as the time current characteristic.
                                foreach (DBID LinkedDBID in group.ContLabelsToHighlight)
                                {
                                    selectedIDs.Add(LinkedDBID);
                                }
                            }

                            if (currTreeNode.Tag is AutoStarPathElement elem)
                            {
                                if (!elem.Equals(dbid))
                                {
                                    selectedIDs.Add(elem.Dbid);
                                }
                            }
                        }
                        else
                        {
                            // Set everthing to gray
                            if (currTreeNode.Tag is AutoStarPathElement elem)
                            {
                                markedIDs.Add(elem.Dbid);
                            }
                        }
                    }
                }

                // Update the select/deselect button image.
                if ((m_TreeView.Nodes).Count > 0)
                {
                    // The count comes from the last rebuild, not from checks made since then.
                    if (m_CheckedNodeCount > 0)
                    {
                        m_SelectDeselectButton.Image = imageListToolStripButtons.Images[8];
                    }
                    else
                    {
                        m_SelectDeselectButton.Image = imageListToolStripButtons.Images[9];
                    }
                }

                // Call the routine that handle the AutoStar calculations and OLV highlighting.
                {
                    // The host takes lists, so the sets are copied. Set enumeration order is not
                    // guaranteed.
                    var selected = new List<DBID>();
                    foreach (var id in selectedIDs)
                    {
                        selected.Add(id);
                    }

                    {
                        var marked = new List<DBID>();
                        foreach (var id in markedIDs)
                        {
                            marked.Add(id);
                        }

                        m_CallbackFunctions.HighlightZone(selected, marked, OpenView);
                    }
                }
            }
        }

        // Used to check to see if the Node is a child of another node.
        private bool IsNodeChild(TreeNodeAdv child, TreeNodeAdv parent)
        {
            // Start with the input node.
            TreeNodeAdv node = child;
            // Walks up the ancestors. A node is not its own child, and a null parent never matches
            // while a real parent exists.
            while (node != null)
            {
                // Check the parent
                node = node.Parent;
                if (node == parent)
                {
                    return true;
                }
            }

            return false;
        }

        private void TreeView_Click(object sender, EventArgs e)
        {
        }

        // This function allows all the elements in the given parent node to also be checked.
        // This is done by checking all of the nodes that contain the same text as the parent node passed.
        private void UpdateTreeChecks(TreeNodeAdv parent)
        {
            // Collects every element node in the tree below every root. The same element can
            // appear under several zones.
            var zoneNode = new List<TreeNodeAdv>();
            foreach (TreeNodeAdv root in m_TreeView.Nodes)
            {
                zoneNode.AddRange(GetAllParentNodes(root));
            }
            foreach (var zn in zoneNode)
            {
                // Nodes are matched by text, so every copy of the element takes the same check
                // state.
                if (zn.Text == parent.Text)
                {
                    zn.Checked = parent.Checked;
                }
            }
        }

        // Used to find all the element nodes under a specific parent node.
        private List<TreeNodeAdv> GetAllParentNodes(TreeNodeAdv parent)
        {
            // Despite its name, this returns the element nodes (Tag is AutoStarPathElement) at any
            // depth below the given node, in depth-first order. The given node itself is not
            // included.
            var result = new List<TreeNodeAdv>();

            // Start with the root node and look through all nodes.
            foreach (TreeNodeAdv n in parent.Nodes)
            {
                // Only go after the element nodes.
                if (n.Tag is AutoStarPathElement)
                {
                    result.Add(n);
                }

                if (n.HasChildren == true)
                {
                    result.AddRange(GetAllParentNodes(n));
                }
            }

            return result;
        }

        // Function to update the data found in the dialog.
        private void UpdateZones()
        {
            // If the AutoSTAR thinks that there are no energized elements of the type it is
            // currently set to show, then just leave it, no reason to update.
            if (m_AutoStarPath != null && m_AutoStarPath.Zones.Count == 0)
            {
                return;
            }

            // Reset the flag.
            m_StopCheckOrUnCheckOfNodes = true;

            // Update the error node when applicable.
            if ((m_TreeView.Nodes != null) && (m_AutoStarPath != null))
            {
                // Clear the checked nodes
                (m_TreeView.CheckedNodes).Clear();

                // Clear the current nodes
                (m_TreeView.Nodes).Clear();

                // Add the data from the AutoSTAR Path in order.

                foreach (AutoStarGroupZone group in m_AutoStarPath)
                {
                    if (group.ZoneType != ZoneType.Pd)
                    {
                        // Check to see if it has to be shown.
                        bool isShown = false;

                        if (IsZoneFiltered(group.ZoneType))
                        {
                            continue;
                        }

                        if (IsNodeInMainTree(group.Name))
                        {
                            continue;
                        }

                        var groupNode = new TreeNodeAdv(group.Name);
                        groupNode.LeftImageIndices = new int[] { (int)group.ZoneType };
                        groupNode.Tag = group;

                        // And add all of the element nodes (only if they are flagged to do so :->).
                        foreach (AutoStarPathElement elem in group)
                        {
                            // Check filtering first as this affects the display check.
                            if (!IsElementInVoltageLevelRange(elem))
                            {
                                isShown = true;
                            }

                            var n = new TreeNodeAdv(elem.Name);
                            n.Checked = elem.Checked;
                            n.Tag = elem;
                            groupNode.Nodes.Add(n);
                        }

                        // If appropriate, add the node.
                        if (isShown)
                        {
                            // The checks are set again after the zone node is attached to the
                            // tree, so the tree's checked-node bookkeeping sees them.
                            AddPresentationNodeToRootIfUnavailable();
                            m_TreeView.Nodes[0].Nodes.Add(groupNode);
                            foreach(TreeNodeAdv subNode in groupNode.Nodes)
                            {
                                var element = subNode.Tag as AutoStarPathElement;
                                subNode.Checked = element.Checked;
                            }
                           
                        }
                    }
                }
            }

            // Reset the flag.
            m_StopCheckOrUnCheckOfNodes = false;
        }

        // Function to update the data found in the dialog.
        private void UpdateZonesGroupByType()
        {
            // Reset the flag.
            m_StopCheckOrUnCheckOfNodes = true;

            // Update the error node when applicable.
            if ((m_TreeView.Nodes != null) && (m_AutoStarPath != null))
            {
                // Clear the checked nodes
                (m_TreeView.CheckedNodes).Clear();

                // Clear the current nodes
                (m_TreeView.Nodes).Clear();

                // Add the data from the AutoSTAR Path in order.
                var busZoneNode = new TreeNodeAdv("Bus Zones");
                busZoneNode.LeftImageIndices = new int[] { (int)ZoneType.Bus };
                // Category nodes tag themselves, so no Tag type test mistakes them for zones or
                // elements.
                busZoneNode.Tag = busZoneNode;

                var branchZoneNode = new TreeNodeAdv("Branch Zones");
                branchZoneNode.LeftImageIndices = new int[] { (int)ZoneType.Branch };
                branchZoneNode.Tag = branchZoneNode;

                var sourceZoneNode = new TreeNodeAdv("Source Zones");
                sourceZoneNode.LeftImageIndices = new int[] { (int)ZoneType.Source };
                sourceZoneNode.Tag = sourceZoneNode;

                var loadZoneNode = new TreeNodeAdv("Load Zones");
                loadZoneNode.LeftImageIndices = new int[] { (int)ZoneType.Load };
                loadZoneNode.Tag = loadZoneNode;

                // Put the zones into their proper categories.
                foreach (AutoStarGroupZone group in m_AutoStarPath)
                {
                    // Create the node for the zone.
                    var groupNode = new TreeNodeAdv(group.Name);

                    // Check to see if it has to be shown.
                    bool isShown = false;

                    // Pd groups leave isShown false, so they are dropped along with zones hidden
                    // by type.
                    if (group.ZoneType != ZoneType.Pd)
                    {
                        if (IsZoneFiltered(group.ZoneType))
                        {
                            continue;
                        }

                        groupNode.LeftImageIndices = new int[] { (int)group.ZoneType };
                        groupNode.Tag = group;

                        // And add all of the element nodes (only if they are flagged to do so :->).
                        foreach (AutoStarPathElement elem in group)
                        {
                            // Check filtering first as this affects the display check.
                            if (!IsElementInVoltageLevelRange(elem))
                            {
                                isShown = true;
                            }

                            var n = new TreeNodeAdv(elem.Name);
                            n.Checked = elem.Checked;
                            n.Tag = elem;
                            groupNode.Nodes.Add(n);
                        }
                    }

                    // If the node is not a protective device node and it needs to be shown (at least one element is not filtered).
                    if (isShown)
                    {
                        switch (group.ZoneType)
                        {
                            // The zone is unknown and so should not be added.
                            default:
                                break;
                            // The zone is a bus and belongs in the bus zone category.
                            case ZoneType.Bus:
                                // Zone names stay unique within each category.
                                if (IsNodeInTree(busZoneNode, group.Name))
                                {
                                    break;
                                }

                                busZoneNode.Nodes.Add(groupNode);
                                break;
                            // The zone is a branch and belongs in the branch zone category.
                            case ZoneType.Branch:
                                if (IsNodeInTree(branchZoneNode, group.Name))
                                {
                                    break;
                                }

                                branchZoneNode.Nodes.Add(groupNode);
                                break;
                            // The zone is a source and belongs in the source zone category.
                            case ZoneType.Source:
                                if (IsNodeInTree(sourceZoneNode, group.Name))
                                {
                                    break;
                                }

                                sourceZoneNode.Nodes.Add(groupNode);
                                break;
                            // The zone is a load and belongs in the load zone category.
                            case ZoneType.Load:
                            {
                                if (!IsNodeInTree(loadZoneNode, group.Name))
                                {
                                    loadZoneNode.Nodes.Add(groupNode);
                                }

                                break;
                            }
                        }
                    }
                }

                // Add the nodes if there are nodes to add.
                if ((busZoneNode.Nodes).Count > 0)
                {
                    m_TreeView.Nodes.Add(busZoneNode);
                }

                if ((branchZoneNode.Nodes).Count > 0)
                {
                    m_TreeView.Nodes.Add(branchZoneNode);
                }

                if ((sourceZoneNode.Nodes).Count > 0)
                {
                    m_TreeView.Nodes.Add(sourceZoneNode);
                }

                if ((loadZoneNode.Nodes).Count > 0)
                {
                    m_TreeView.Nodes.Add(loadZoneNode);
                }

                // Checks are reapplied only after the nodes are in the tree, as in the flat
                // layout.
                foreach (TreeNodeAdv categoryNode in m_TreeView.Nodes)
                {
                    foreach (TreeNodeAdv zoneNode in categoryNode.Nodes)
                    {
                        foreach (TreeNodeAdv node in zoneNode.Nodes)
                        {
                            var elem = node.Tag as AutoStarPathElement;
                            node.Checked = elem.Checked;
                        }
                    }
                }
            }

            // Reset the flag.
            m_StopCheckOrUnCheckOfNodes = false;
        }

        // Function that rebuilds the tree and expands the nodes that are needed.
        private void ExpandNodes()
        {
            // Delay the drawing, to minimize flickering when sorting.
            m_TreeView.SuspendLayout();

            // Grouped by zone type or not
            if (m_AllButtonState == CheckState.Checked)
            {
                // Group the zones by their type.
                UpdateZonesGroupByType();
            }
            else
            {
                // Show the zones without categories.
                UpdateZones();
            }

            // Update to current sorting setting.
            UpdateSorting();

            // Resume/Enable drawing
            m_TreeView.ResumeLayout();

            // Store the new number of checked nodes.
            m_CheckedNodeCount = m_TreeView.CheckedNodes.Count;

            // check summary, and expand/collapse nodes as they were
            if (m_TreeView.Nodes.Count > 0)
            {
                // Restores the expanded state from the text-keyed summary. Nodes are only expanded
                // here, never collapsed.
                foreach (TreeNodeAdv node in m_TreeView.Nodes)
                {
                    ExpandCollapseNodes(m_ExpandCollapseSummary, node);
                }
            }
            else
            {
                // Update the expand/collapse button back to its original mode when there are no nodes
                m_CollapseExpandButton.Image = imageListToolStripButtons.Images[7];
            }

            // try to set active node, because it is null sometimes
            // when setting active node, it will activate it by setting focus on it
            // and tree node will select the node and raise the event    
            if (m_TreeView.ActiveNode == null && m_TreeView.Nodes.Count > 0)
            {
                // Setting ActiveNode selects the node, which raises AfterSelect and so
                // re-highlights the diagram.
                m_TreeView.ActiveNode = m_TreeView.Nodes[0];
            }

            // The tree is disabled whenever no node could be made active, which is the case for an
            // empty tree.
            m_TreeView.Enabled = !(m_TreeView.ActiveNode == null);
        }

        private void ExpandCollapseNodes(Dictionary<string, bool> expandCollapseSummary, TreeNodeAdv node)
        {
            if (node.HasChildren)
            {
                // Nodes without a recorded state, or recorded as collapsed, stay as built.
                if (expandCollapseSummary.ContainsKey(node.Text) && expandCollapseSummary[node.Text])
                {
                    // Determines, whether this node is expanded or not.
                    node.Expand();
                }

                // recursive call
                foreach (TreeNodeAdv Child in node.Nodes)
                {
                    ExpandCollapseNodes(expandCollapseSummary, Child);
                }
            }
        }

        // The event handler that handles the click of the categorize button. If the button is toggled to Checked,
        // then the zones are grouped by their type; otherwise the zones are listed without categories.
        private void SetAutoPathToAllCheckState(object sender, EventArgs e)
        {
            // The handler is also wired to a tool strip button, which is not a Button. The cast
            // assumes the categorize button is the sender.
            var ButtonSender = (Button)sender;

            // Is the Button checked?
            if (m_AllButtonState == CheckState.Checked)
            {
                // The new image is where the all button has been toggled to the unchecked state.
                ButtonSender.Image = imageListToolStripButtons.Images[0];

                // Set the flag.
                m_AllButtonState = CheckState.Unchecked;
            }
            else
            {
                // The new image is where the all button has been toggled to the checked state.
                ButtonSender.Image = imageListToolStripButtons.Images[1];

                // Set the flag.
                m_AllButtonState = CheckState.Checked;
            }

            ExpandNodes();
        }

        // Function to update the sort.
        private void UpdateSorting()
        {
            // Sort index 0 keeps the order of the path. 1 sorts A to Z and 2 sorts Z to A, by node
            // text, including the child nodes.
            if (m_SortButton.ImageIndex == 0)
            {
                // The order are in the order given by the AutoSTAR?
                return;
            }

            if (m_SortButton.ImageIndex == 1)
            {
                // Sort the nodes in ascending order (A-Z)?
                m_TreeView.Root.SortOrder = SortOrder.Ascending;
            }
            else if (m_SortButton.ImageIndex == 2)
            {
                // Sort the nodes in descending order (Z-A)?
                m_TreeView.Root.SortOrder = SortOrder.Descending;
            }

            // Sort using the title of the node.
            m_TreeView.Root.SortType = TreeNodeAdvSortType.Text;

            // Sort also for the sub-nodes per root node.
            m_TreeView.SortWithChildNodes = true;

            // Finally perform the sort.
            m_TreeView.Root.Sort();
        }

        // The event handler that handles the click of the Sort button. If the
        // Sort button is in the checked state, then the nodes will be re-sorted.
        private void SwitchButtonImage(object sender, EventArgs e)
        {
            var ButtonSender = (Button)sender;

            // Is the Sort Button object the default image, where the elements
            // are sorted based on the one line diagram or LORDELIN OLV?
            if (ButtonSender.ImageIndex == 2)
            {
                ButtonSender.ImageIndex = 0;
            }
            else
            {
                ButtonSender.ImageIndex += 1;
            }

            // Update the dialog.
            ExpandNodes();
        }

        // The event handler that handles the combo-box zone selection to
        // update the dialog box.
        private void RefreshStarViewTreeViewNodes(object sender, EventArgs e)
        {
            ExpandNodes();

            // Highlight in red a zone base on the selection on the dialogbox.
            ToOLVSelectedElements(true);
        }

        // The event handler that handles the combo-box voltage selection to
        // update the dialog box.
        private void ComboBoxVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Update the textbox content.
            VoltageUpdatewhenDropdownChanged();

            // Update the dialog.
            ExpandNodes();

            // Highlight in red a zone base on the selection on the dialogbox.
            ToOLVSelectedElements(true);
        }

        // Textbox validation
        private void TextBox1_KeyPress1(object sender, KeyPressEventArgs e)
        {
            var ToolStripSender = (TextBox)sender;
            if (ToolStripSender != null)
            {
                // Ensure that only one decimal point may be typed in.
                if (ToolStripSender.Text.IndexOf(".") != -1 && (e.KeyChar == '.'))
                {
                    e.Handled = true;
                    return;
                }

                // Other keys, letters and the minus sign included, are swallowed. Pasted text is
                // not checked here.
                if (e.KeyChar >= '0' && e.KeyChar <= '9'
                    || e.KeyChar == (char)Keys.Back || e.KeyChar == '.')
                {
                    return;
                }

                e.Handled = true;
            }
        }

        // Textbox validation
        private void TextBox1_OnKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Determines whether the given text box contents are in range such that they are valid.
        /// </summary>
        /// <param name="errorProvider">The target error provider in which error messages will be displayed.</param>
        /// <param name="tb">The text box to be validated.</param>
        /// <param name="minValue">The minimum allow value in the text box.</param>
        /// <param name="maxValue">The maximum allow value in the text box.</param>
        /// <returns>True if the data is valid, else false.</returns>
        private bool CheckValue(ErrorProvider errorProvider, TextBox tb, float minValue, float maxValue)
        {
            var result = true;
            // Empty text and values outside [minValue, maxValue] report the range message. Text
            // that fails to parse reports the invalid-number message.
            if (tb.Text.Length == 0)
            {
                errorProvider.SetError(tb, String.Format(ResourceText.GetText("LordelinGr_A_number_between_0_and_1_is_required"), minValue, maxValue));
                result = false;
            }
            else
            {
                try
                {
                    var value = float.Parse(tb.Text, CultureInfo.InvariantCulture);
                    if (minValue > value || maxValue < value)
                    {
                        errorProvider.SetError(tb, String.Format(ResourceText.GetText("LordelinGr_A_number_between_0_and_1_is_required"), minValue, maxValue));
                        result = false;
                    }
                }
                catch
                {
                    errorProvider.SetError(tb, ResourceText.GetText("LordelinGr_Not_a_valid_number"));
                    result = false;
                }
            }

            if (result)
            {
                // Clear removes errors from every control on this provider, not just the given
                // text box.
                errorProvider.Clear();
            }

            return result;
        }

        /// <summary>
        /// Validate the voltage value.
        /// </summary>
        /// <param name="sender">Textbox</param>
        /// <param name="e">Cancel event</param>
        private void TextBox1_OnValidate(object sender, CancelEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb != null)
            {
                // Cancelling keeps the focus in the text box until a value from 0 to 9999 kV is
                // entered.
                e.Cancel = !CheckValue(m_ErrorProvider, tb, 0f, 9999.0f);
            }
        }

        // To ensure that the chars does not exhaust the textbox
        private void ProcessVoltageMaxLength()
        {
            TextBox toolStripSender = m_VoltageTextBox;
            if (toolStripSender != null)
            {
                // Rounds to fewer decimals as the value grows, so it fits the narrow box. For
                // example 1.23456 becomes 1.235, 12.3456 becomes 12.35, 123.456 becomes 123.5,
                // 1234.56 becomes 1235, and 10000 or more becomes 9999.
                var s = float.Parse(toolStripSender.Text, CultureInfo.InvariantCulture);

                if (s < 10)
                {
                    toolStripSender.Text = LordelinNumbericFormat.TrimTrailingZero(Math.Round(s, 3).ToString(CultureInfo.InvariantCulture));
                }
                else if (s < 100)
                {
                    toolStripSender.Text = LordelinNumbericFormat.TrimTrailingZero(Math.Round(s, 2).ToString(CultureInfo.InvariantCulture));
                }
                else if (s < 1000)
                {
                    toolStripSender.Text = LordelinNumbericFormat.TrimTrailingZero(Math.Round(s, 1).ToString(CultureInfo.InvariantCulture));
                }
                else if (s < 10000)
                {
                    toolStripSender.Text = LordelinNumbericFormat.TrimTrailingZero(Math.Round(s, 0).ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    toolStripSender.Text = "9999";
                }
            }
        }

        private void TextBox1_Validated(object sender, EventArgs e)
        {
            Control senderControl = sender as Control;
            if (senderControl != null)
            {
                // Clears the error icon once the value has passed validation.
                m_ErrorProvider.SetError(senderControl, "");
            }

            var textBox = sender as TextBox;
            if (textBox != null)
            {
                ProcessVoltageMaxLength();
            }
        }

        private void ToolStripTextBox_LostFocus(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox == null)
            {
                return;
            }

            // An invalid value leaves the tree and the highlight unchanged.
            if (!CheckValue(m_ErrorProvider, textBox, 0f, 9999.0f))
            {
                return;
            }

            // Normalises the text first, so the filter uses the rounded value that is shown.
            ProcessVoltageMaxLength();
            ExpandNodes();
            ToOLVSelectedElements(true);
        }

        // The event handler that handles the checked of the create as dropdown select mode Create/Append (disable the open the strafe checkbox).
        private void M_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The append option needs no open choice, so the checkbox is hidden and the button
            // reads Append. Options 0 and 1 read Create.
            m_OpenCreatedStarCheckBox.Visible = !(m_StarViewCreateOptions.SelectedIndex == 2);
            m_CreateStarButton.Text = m_StarViewCreateOptions.SelectedIndex == 2
                                          ? sm_Append
                                          : sm_Create;
        }

        // The Callback function when the Treeview node has been expanded
        //
        // Updates the ExpandCollapse reference hash
        private void Tree_AfterExpand(object sender, TreeViewAdvNodeEventArgs e)
        {
            // The entry is keyed by node text, so it also applies to later rebuilds and to other
            // nodes with the same text.
            m_ExpandCollapseSummary[e.Node.Text] = true;
        }

        // The Callback function when the Treeview node has been collapsed
        //
        // Updates the ExpandCollapse reference hash
        private void Tree_AfterCollapse(object sender, TreeViewAdvNodeEventArgs e)
        {
            m_ExpandCollapseSummary[e.Node.Text] = false; 
        }

        private void HighlightElementsButtonClick(object sender, EventArgs e)
        {
        }

        // Callback function when the Treeview node is checked
        private void Tree_AfterCheck(object sender, TreeNodeAdvEventArgs e)
        {
            // If this is nested operation to one of Check/Un-check functions then return.
            if (m_StopCheckOrUnCheckOfNodes)
            {
                // Set during rebuilds, so programmatic checks do not change the element flags or
                // trigger highlighting.
                return;
            }

            if (e.Node != null)
            {
                // Only element nodes are handled here. Zone and category nodes do not enter this
                // branch.
                if (e.Node.Tag is AutoStarPathElement AutoStarPathElement)
                {
                    AutoStarPathElement.Checked = e.Node.Checked;
                    if (e.Node != null)
                    {
                        TreeNodeAdv node = e.Node;
                        if (node != null)
                        {
                            // check whether it is the child node (leaf) and update the zone node as well
                            if (!node.HasChildren)
                            {
                                UpdateTreeChecks(node);
                            }
                            else if ((m_TreeView.Nodes).Count > 0 && node != m_TreeView.Nodes[0]) // check if it is zone
                            {
                                // An element node with children also updates every element below
                                // it, but the presentation root is excluded.
                                var tn = GetAllParentNodes(node);
                                foreach (var child in tn)
                                {
                                    UpdateTreeChecks(child);
                                }
                            }
                        }
                    }

                    // Highlight in red a zone base on the selection on the tree.
                    ToOLVSelectedElements(false);

                    if (e.Node.Tag is AutoStarBaseZone zone)
                    {
                        zone.Checked = e.Node.Checked;
                    }
                }
            }
        }

        private void TreeView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        // Tree node selection changed
        private void BtnZoneSelectionChanged(object sender, EventArgs e)
        {
            // Highlight in red a zone base on the selection on the tree.
            ToOLVSelectedElements(true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal. The components container owns the image lists, the error
            // provider and the tool tip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoStarPathDialog));
            m_TreeView = new TreeViewAdv();
            imageListZoneType = new ImageList(components);
            m_CancelButton = new Button();
            m_OKButton = new Button();
            m_EvaluateButton = new Button();
            groupBox1 = new GroupBox();
            m_CreateStarButton = new Button();
            m_OpenCreatedStarCheckBox = new CheckBox();
            m_StarViewCreateOptions = new ComboBox();
            m_SelectDeselectButton = new Button();
            m_CollapseExpandButton = new Button();
            toolStrip1 = new ToolStrip();
            toolStripButtonViewZoneCategories = new ToolStripButton();
            toolStripButtonSortViewZoneNames = new ToolStripButton();
            toolStripButtonHighlightElements = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripLabelZones = new ToolStripLabel();
            toolStripComboBoxZones = new ToolStripComboBox();
            toolStripLabelVoltage = new ToolStripLabel();
            toolStripComboBoxVoltageConditions = new ToolStripComboBox();
            toolStripTextBoxVoltage = new ToolStripTextBox();
            toolStripLabelVoltagekV = new ToolStripLabel();
            imageListToolStripButtons = new ImageList(components);
            m_ErrorProvider = new ErrorProvider(components);
            m_CategorizeButton = new Button();
            m_SortButton = new Button();
            SortImageList = new ImageList(components);
            m_ZoneComboBox = new ComboBox();
            label1 = new Label();
            m_VoltageComboBox = new ComboBox();
            label2 = new Label();
            panel1 = new System.Windows.Forms.Panel();
            m_VoltageLabel = new Label();
            m_VoltageTextBox = new TextBox();
            toolTip1 = new ToolTip(components);
            ((ISupportInitialize)(m_TreeView)).BeginInit();
            groupBox1.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((ISupportInitialize)(m_ErrorProvider)).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // m_TreeView
            // 
            m_TreeView.AccelerateScrolling = AccelerateScrollingBehavior.Immediate;
            m_TreeView.AccessibleDescription = "Zones of the selected elements";
            m_TreeView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_TreeView.BeforeTouchSize = new Size(431, 356);
            m_TreeView.CanSelectDisabledNode = false;
            m_TreeView.HelpTextControl.BorderStyle = BorderStyle.FixedSingle;
            m_TreeView.HelpTextControl.Location = new Point(0, 0);
            m_TreeView.HelpTextControl.Name = "helpText";
            m_TreeView.HelpTextControl.Size = new Size(49, 15);
            m_TreeView.HelpTextControl.TabIndex = 0;
            m_TreeView.HelpTextControl.Text = "help text";
            m_TreeView.HideSelection = false;
            m_TreeView.InteractiveCheckBoxes = true;
            m_TreeView.LeftImageList = imageListZoneType;
            m_TreeView.Location = new Point(12, 69);
            m_TreeView.MetroColor = Color.FromArgb(17, 158, 218);
            m_TreeView.Name = "treeViewZones";
            m_TreeView.SelectionMode = TreeSelectionMode.MultiSelectAll;
            m_TreeView.ShowCheckBoxes = true;
            m_TreeView.ShowFocusRect = true;
            m_TreeView.Size = new Size(431, 356);
            m_TreeView.TabIndex = 0;
            m_TreeView.Text = "treeViewAdv1";
            m_TreeView.ToolTipControl.BackColor = SystemColors.Info;
            m_TreeView.ToolTipControl.BorderStyle = BorderStyle.FixedSingle;
            m_TreeView.ToolTipControl.Location = new Point(0, 0);
            m_TreeView.ToolTipControl.Name = "toolTip";
            m_TreeView.ToolTipControl.Size = new Size(157, 15);
            m_TreeView.ToolTipControl.TabIndex = 1;
            m_TreeView.ToolTipControl.Text = "Zones of the selected elements";
            m_TreeView.AfterSelect += new EventHandler(BtnZoneSelectionChanged);
            m_TreeView.AfterCheck += new TreeNodeAdvEventHandler(Tree_AfterCheck);
            m_TreeView.AfterExpand += new TreeViewAdvNodeEventHandler(Tree_AfterExpand);
            m_TreeView.AfterCollapse += new TreeViewAdvNodeEventHandler(Tree_AfterCollapse);
            m_TreeView.Click += new EventHandler(TreeView_Click);
            m_TreeView.DoubleClick += new EventHandler(TreeView_Click);
            m_TreeView.Enter += new EventHandler(ButtonOrMenuMouseOver);
            m_TreeView.KeyDown += new KeyEventHandler(TreeView_PreviewKeyDown);
            m_TreeView.Leave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // imageListZoneType
            // 
            imageListZoneType.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListZoneType.ImageStream")));
            imageListZoneType.TransparentColor = Color.Transparent;
            imageListZoneType.Images.SetKeyName(0, "Blank.bmp");
            imageListZoneType.Images.SetKeyName(1, "LoadZone.bmp");
            imageListZoneType.Images.SetKeyName(2, "BusZone.bmp");
            imageListZoneType.Images.SetKeyName(3, "BranchZone.bmp");
            imageListZoneType.Images.SetKeyName(4, "PdZone.bmp");
            imageListZoneType.Images.SetKeyName(5, "Blank.bmp");
            imageListZoneType.Images.SetKeyName(6, "SourceZone.bmp");
            // 
            // m_CancelButton
            // 
            m_CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_CancelButton.DialogResult = DialogResult.Cancel;
            m_CancelButton.Location = new Point(345, 343);
            m_CancelButton.Name = "buttonCancel";
            m_CancelButton.Size = new Size(75, 23);
            m_CancelButton.TabIndex = 1;
            m_CancelButton.Text = "&Cancel";
            m_CancelButton.UseVisualStyleBackColor = true;
            m_CancelButton.Visible = false;
            m_CancelButton.Click += new EventHandler(CancelButtonClick);
            // 
            // m_OKButton
            // 
            m_OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_OKButton.Location = new Point(225, 343);
            m_OKButton.Name = "buttonOK";
            m_OKButton.Size = new Size(75, 23);
            m_OKButton.TabIndex = 1;
            m_OKButton.Text = "&OK";
            m_OKButton.UseVisualStyleBackColor = true;
            m_OKButton.Visible = false;
            m_OKButton.Click += new EventHandler(OKButtonClick);
            m_OKButton.Enter += new EventHandler(ButtonOrMenuMouseOver);
            m_OKButton.Leave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // m_EvaluateButton
            // 
            m_EvaluateButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_EvaluateButton.Location = new Point(339, 297);
            m_EvaluateButton.Name = "buttonEvaluate";
            m_EvaluateButton.Size = new Size(75, 23);
            m_EvaluateButton.TabIndex = 1;
            m_EvaluateButton.Text = "&Evaluate";
            m_EvaluateButton.UseVisualStyleBackColor = true;
            m_EvaluateButton.Visible = false;
            m_EvaluateButton.Click += new EventHandler(EvaluateAutoStarPathGraph);
            m_EvaluateButton.Enter += new EventHandler(ButtonOrMenuMouseOver);
            m_EvaluateButton.Leave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(m_CreateStarButton);
            groupBox1.Controls.Add(m_OpenCreatedStarCheckBox);
            groupBox1.Controls.Add(m_StarViewCreateOptions);
            groupBox1.Location = new Point(12, 441);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(428, 101);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Star View TCC's";
            // 
            // m_CreateStarButton
            // 
            m_CreateStarButton.AccessibleDescription = "Create the Star View(s)";
            m_CreateStarButton.Location = new Point(228, 20);
            m_CreateStarButton.Name = "buttonCreateStar";
            m_CreateStarButton.Size = new Size(75, 23);
            m_CreateStarButton.TabIndex = 1;
            m_CreateStarButton.Text = "&Create";
            toolTip1.SetToolTip(m_CreateStarButton, "Create the Star View(s)");
            m_CreateStarButton.UseVisualStyleBackColor = true;
            m_CreateStarButton.Click += new EventHandler(CreateStarButtonClick);
            m_CreateStarButton.Enter += new EventHandler(ButtonOrMenuMouseOver);
            m_CreateStarButton.Leave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // m_OpenCreatedStarCheckBox
            // 
            m_OpenCreatedStarCheckBox.AccessibleDescription = "Open Star Views after creating it";
            m_OpenCreatedStarCheckBox.AutoSize = true;
            m_OpenCreatedStarCheckBox.Checked = true;
            m_OpenCreatedStarCheckBox.CheckState = CheckState.Checked;
            m_OpenCreatedStarCheckBox.Location = new Point(13, 56);
            m_OpenCreatedStarCheckBox.Name = "checkBoxOpenCreatedStar";
            m_OpenCreatedStarCheckBox.Size = new Size(170, 17);
            m_OpenCreatedStarCheckBox.TabIndex = 2;
            m_OpenCreatedStarCheckBox.Text = "&Open Star Views after creating";
            m_OpenCreatedStarCheckBox.UseVisualStyleBackColor = true;
            m_OpenCreatedStarCheckBox.Enter += new EventHandler(ButtonOrMenuMouseOver);
            m_OpenCreatedStarCheckBox.Leave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // m_StarViewCreateOptions
            // 
            m_StarViewCreateOptions.AccessibleDescription = "Select how to create the Star View(s)";
            m_StarViewCreateOptions.DropDownStyle = ComboBoxStyle.DropDownList;
            m_StarViewCreateOptions.FormattingEnabled = true;
            m_StarViewCreateOptions.Items.AddRange(new object[] {
                "Create individual Star View per zone",
                "Create single Star View",
                "Append to existing Star View"});
            m_StarViewCreateOptions.Location = new Point(13, 21);
            m_StarViewCreateOptions.Name = "comboBoxStarViewCreateOptions";
            m_StarViewCreateOptions.Size = new Size(200, 21);
            m_StarViewCreateOptions.TabIndex = 0;
            toolTip1.SetToolTip(m_StarViewCreateOptions, "Select how to create the Star View(s)");
            m_StarViewCreateOptions.SelectedValueChanged += new EventHandler(M_ComboBox_SelectedIndexChanged);
            m_StarViewCreateOptions.Enter += new EventHandler(ButtonOrMenuMouseOver);
            m_StarViewCreateOptions.Leave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // m_SelectDeselectButton
            // 
            m_SelectDeselectButton.AccessibleDescription = "Toggle to select or unselect all zones";
            m_SelectDeselectButton.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_SelectDeselectButton.Image = ((Image)(resources.GetObject("button2.Image")));
            m_SelectDeselectButton.Location = new Point(88, 22);
            m_SelectDeselectButton.Name = "button2";
            m_SelectDeselectButton.Size = new Size(25, 25);
            m_SelectDeselectButton.TabIndex = 2;
            toolTip1.SetToolTip(m_SelectDeselectButton, "Toggle to select or unselect all zones");
            m_SelectDeselectButton.UseVisualStyleBackColor = true;
            m_SelectDeselectButton.Click += new EventHandler(SelectDeselectButtonClick);
            m_SelectDeselectButton.Enter += new EventHandler(ButtonOrMenuMouseOver);
            m_SelectDeselectButton.Leave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // m_CollapseExpandButton
            // 
            m_CollapseExpandButton.AccessibleDescription = "Toggle to expand or collapse all zones";
            m_CollapseExpandButton.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_CollapseExpandButton.Image = ((Image)(resources.GetObject("button3.Image")));
            m_CollapseExpandButton.Location = new Point(117, 22);
            m_CollapseExpandButton.Name = "button3";
            m_CollapseExpandButton.Size = new Size(25, 25);
            m_CollapseExpandButton.TabIndex = 3;
            toolTip1.SetToolTip(m_CollapseExpandButton, "Toggle to expand or collapse all zones");
            m_CollapseExpandButton.UseVisualStyleBackColor = true;
            m_CollapseExpandButton.Click += new EventHandler(CollapseExpandButtonClick);
            m_CollapseExpandButton.Enter += new EventHandler(ButtonOrMenuMouseOver);
            m_CollapseExpandButton.Leave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // toolStrip1
            // 
            toolStrip1.AutoSize = false;
            toolStrip1.BackColor = SystemColors.Control;
            toolStrip1.Dock = DockStyle.None;
            toolStrip1.ImeMode = ImeMode.NoControl;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripButtonViewZoneCategories,
                toolStripButtonSortViewZoneNames,
                toolStripButtonHighlightElements,
                toolStripSeparator1,
                toolStripLabelZones,
                toolStripComboBoxZones,
                toolStripLabelVoltage,
                toolStripComboBoxVoltageConditions,
                toolStripTextBoxVoltage,
                toolStripLabelVoltagekV});
            toolStrip1.Location = new Point(9, 254);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(416, 34);
            toolStrip1.TabIndex = 5;
            toolStrip1.Text = "toolStrip1";
            toolStrip1.Visible = false;
            // 
            // toolStripButtonViewZoneCategories
            // 
            toolStripButtonViewZoneCategories.AccessibleDescription = "Zones Categories";
            toolStripButtonViewZoneCategories.AutoSize = false;
            toolStripButtonViewZoneCategories.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonViewZoneCategories.Image = ((Image)(resources.GetObject("toolStripButtonViewZoneCategories.Image")));
            toolStripButtonViewZoneCategories.ImageTransparentColor = Color.Magenta;
            toolStripButtonViewZoneCategories.Name = "toolStripButtonViewZoneCategories";
            toolStripButtonViewZoneCategories.Size = new Size(25, 25);
            toolStripButtonViewZoneCategories.Text = "toolStripButtonViewZoneCategories";
            toolStripButtonViewZoneCategories.ToolTipText = "Toggle to sort according to zone categories.";
            toolStripButtonViewZoneCategories.Click += new EventHandler(SetAutoPathToAllCheckState);
            toolStripButtonViewZoneCategories.MouseEnter += new EventHandler(ButtonOrMenuMouseOver);
            toolStripButtonViewZoneCategories.MouseLeave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // toolStripButtonSortViewZoneNames
            // 
            toolStripButtonSortViewZoneNames.AccessibleDescription = "Sort Ascending or Descending";
            toolStripButtonSortViewZoneNames.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonSortViewZoneNames.Image = ((Image)(resources.GetObject("toolStripButtonSortViewZoneNames.Image")));
            toolStripButtonSortViewZoneNames.ImageTransparentColor = Color.Magenta;
            toolStripButtonSortViewZoneNames.Name = "toolStripButtonSortViewZoneNames";
            toolStripButtonSortViewZoneNames.Size = new Size(23, 31);
            toolStripButtonSortViewZoneNames.Text = "toolStripButtonSortViewZoneNames";
            toolStripButtonSortViewZoneNames.ToolTipText = "Toggle to sort in ascending or descending order.";
            toolStripButtonSortViewZoneNames.Click += new EventHandler(SwitchButtonImage);
            toolStripButtonSortViewZoneNames.MouseEnter += new EventHandler(ButtonOrMenuMouseOver);
            toolStripButtonSortViewZoneNames.MouseLeave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // toolStripButtonHighlightElements
            // 
            toolStripButtonHighlightElements.AccessibleDescription = "Highlight Elements";
            toolStripButtonHighlightElements.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonHighlightElements.Image = ((Image)(resources.GetObject("toolStripButtonHighlightElements.Image")));
            toolStripButtonHighlightElements.ImageTransparentColor = Color.Magenta;
            toolStripButtonHighlightElements.Name = "toolStripButtonHighlightElements";
            toolStripButtonHighlightElements.Size = new Size(23, 31);
            toolStripButtonHighlightElements.Text = "toolStripButtonHighlightElements";
            toolStripButtonHighlightElements.ToolTipText = "Toggle to highlight elements on OLV.";
            toolStripButtonHighlightElements.Visible = false;
            toolStripButtonHighlightElements.Click += new EventHandler(HighlightElementsButtonClick);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 34);
            // 
            // toolStripLabelZones
            // 
            toolStripLabelZones.AutoSize = false;
            toolStripLabelZones.Name = "toolStripLabelZones";
            toolStripLabelZones.Size = new Size(50, 31);
            toolStripLabelZones.Text = "Zones ";
            toolStripLabelZones.TextAlign = ContentAlignment.MiddleRight;
            // 
            // toolStripComboBoxZones
            // 
            toolStripComboBoxZones.AccessibleDescription = "Zone types to display";
            toolStripComboBoxZones.AutoToolTip = true;
            toolStripComboBoxZones.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxZones.DropDownWidth = 50;
            toolStripComboBoxZones.Items.AddRange(new object[] {
                "All",
                "Bus",
                "Branch",
                "Load",
                "Source"});
            toolStripComboBoxZones.Name = "toolStripComboBoxZones";
            toolStripComboBoxZones.RightToLeft = RightToLeft.No;
            toolStripComboBoxZones.Size = new Size(75, 34);
            toolStripComboBoxZones.ToolTipText = "Zones types to display.";
            toolStripComboBoxZones.SelectedIndexChanged += new EventHandler(RefreshStarViewTreeViewNodes);
            toolStripComboBoxZones.MouseEnter += new EventHandler(ButtonOrMenuMouseOver);
            toolStripComboBoxZones.MouseLeave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // toolStripLabelVoltage
            // 
            toolStripLabelVoltage.Name = "toolStripLabelVoltage";
            toolStripLabelVoltage.Size = new Size(47, 31);
            toolStripLabelVoltage.Text = "Voltage";
            toolStripLabelVoltage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // toolStripComboBoxVoltageConditions
            // 
            toolStripComboBoxVoltageConditions.AccessibleDescription = "Filter the zone tree according to the following voltage level";
            toolStripComboBoxVoltageConditions.AutoToolTip = true;
            toolStripComboBoxVoltageConditions.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxVoltageConditions.Items.AddRange(new object[] {
                "All",
                ">=",
                "<=",
                "=="});
            toolStripComboBoxVoltageConditions.Name = "toolStripComboBoxVoltageConditions";
            toolStripComboBoxVoltageConditions.RightToLeft = RightToLeft.No;
            toolStripComboBoxVoltageConditions.Size = new Size(75, 34);
            toolStripComboBoxVoltageConditions.ToolTipText = "Voltage levels to display.";
            toolStripComboBoxVoltageConditions.SelectedIndexChanged += new EventHandler(ComboBoxVoltage_SelectedIndexChanged);
            toolStripComboBoxVoltageConditions.MouseEnter += new EventHandler(ButtonOrMenuMouseOver);
            toolStripComboBoxVoltageConditions.MouseLeave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // toolStripTextBoxVoltage
            // 
            toolStripTextBoxVoltage.AccessibleDescription = "Voltage levels to display";
            toolStripTextBoxVoltage.AutoToolTip = true;
            toolStripTextBoxVoltage.Name = "toolStripTextBoxVoltage";
            toolStripTextBoxVoltage.Size = new Size(60, 34);
            toolStripTextBoxVoltage.Text = "10.0";
            toolStripTextBoxVoltage.TextBoxTextAlign = HorizontalAlignment.Center;
            toolStripTextBoxVoltage.ToolTipText = "Enter voltage in kV";
            toolStripTextBoxVoltage.LostFocus += new EventHandler(ToolStripTextBox_LostFocus);
            toolStripTextBoxVoltage.KeyDown += new KeyEventHandler(TextBox1_OnKeyDown);
            toolStripTextBoxVoltage.KeyPress += new KeyPressEventHandler(TextBox1_KeyPress1);
            toolStripTextBoxVoltage.Validating += new CancelEventHandler(TextBox1_OnValidate);
            toolStripTextBoxVoltage.Validated += new EventHandler(TextBox1_Validated);
            // 
            // toolStripLabelVoltagekV
            // 
            toolStripLabelVoltagekV.Name = "toolStripLabelVoltagekV";
            toolStripLabelVoltagekV.Size = new Size(20, 31);
            toolStripLabelVoltagekV.Text = "kV";
            // 
            // imageListToolStripButtons
            // 
            imageListToolStripButtons.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListToolStripButtons.ImageStream")));
            imageListToolStripButtons.TransparentColor = Color.Transparent;
            imageListToolStripButtons.Images.SetKeyName(0, "UnGroup.bmp");
            imageListToolStripButtons.Images.SetKeyName(1, "Group.bmp");
            imageListToolStripButtons.Images.SetKeyName(2, "AscendingSort.bmp");
            imageListToolStripButtons.Images.SetKeyName(3, "DescendingSort.bmp");
            imageListToolStripButtons.Images.SetKeyName(4, "HighlightOff.bmp");
            imageListToolStripButtons.Images.SetKeyName(5, "HighlightOn.bmp");
            imageListToolStripButtons.Images.SetKeyName(6, "Collapse.bmp");
            imageListToolStripButtons.Images.SetKeyName(7, "Expand.bmp");
            imageListToolStripButtons.Images.SetKeyName(8, "CheckAll.bmp");
            imageListToolStripButtons.Images.SetKeyName(9, "UnCheckAll.bmp");
            // 
            // m_ErrorProvider
            // 
            m_ErrorProvider.ContainerControl = this;
            // 
            // m_CategorizeButton
            // 
            m_CategorizeButton.AccessibleDescription = "Toggle to sort according to zone categories";
            m_CategorizeButton.Image = ((Image)(resources.GetObject("m_CategorizeButton.Image")));
            m_CategorizeButton.Location = new Point(15, 22);
            m_CategorizeButton.Name = "m_CategorizeButton";
            m_CategorizeButton.Size = new Size(25, 25);
            m_CategorizeButton.TabIndex = 0;
            toolTip1.SetToolTip(m_CategorizeButton, "Toggle to sort according to zone categories");
            m_CategorizeButton.UseVisualStyleBackColor = true;
            m_CategorizeButton.Click += new EventHandler(SetAutoPathToAllCheckState);
            m_CategorizeButton.Enter += new EventHandler(ButtonOrMenuMouseOver);
            // 
            // m_SortButton
            // 
            m_SortButton.AccessibleDescription = "Toggle to sort in ascending or descending order";
            m_SortButton.ImageIndex = 0;
            m_SortButton.ImageList = SortImageList;
            m_SortButton.Location = new Point(43, 22);
            m_SortButton.Name = "m_SortButton";
            m_SortButton.Size = new Size(25, 25);
            m_SortButton.TabIndex = 1;
            toolTip1.SetToolTip(m_SortButton, "Toggle to sort in ascending or descending order");
            m_SortButton.UseVisualStyleBackColor = true;
            m_SortButton.Click += new EventHandler(SwitchButtonImage);
            m_SortButton.Enter += new EventHandler(ButtonOrMenuMouseOver);
            m_SortButton.Leave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // SortImageList
            // 
            SortImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("SortImageList.ImageStream")));
            SortImageList.TransparentColor = Color.Transparent;
            SortImageList.Images.SetKeyName(0, "ElementOrder.bmp");
            SortImageList.Images.SetKeyName(1, "AscendingSort.bmp");
            SortImageList.Images.SetKeyName(2, "DescendingSort.bmp");
            // 
            // m_ZoneComboBox
            // 
            m_ZoneComboBox.AccessibleDescription = "Zone types to display";
            m_ZoneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ZoneComboBox.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_ZoneComboBox.FormattingEnabled = true;
            m_ZoneComboBox.Items.AddRange(new object[] {
                "All",
                "Bus",
                "Branch",
                "Load",
                "Source"});
            m_ZoneComboBox.Location = new Point(191, 23);
            m_ZoneComboBox.Name = "m_ZoneComboBox";
            m_ZoneComboBox.Size = new Size(65, 23);
            m_ZoneComboBox.TabIndex = 4;
            toolTip1.SetToolTip(m_ZoneComboBox, "Zone types to display");
            m_ZoneComboBox.SelectedIndexChanged += new EventHandler(RefreshStarViewTreeViewNodes);
            m_ZoneComboBox.Enter += new EventHandler(ButtonOrMenuMouseOver);
            m_ZoneComboBox.Leave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // label1
            // 
            label1.Font = new Font("Segoe UI", 9F);
            label1.ImageAlign = ContentAlignment.MiddleRight;
            label1.Location = new Point(156, 27);
            label1.Name = "label1";
            label1.Size = new Size(34, 15);
            label1.TabIndex = 8;
            label1.Text = "Zone";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_VoltageComboBox
            // 
            m_VoltageComboBox.AccessibleDescription = "Voltage levels to display";
            m_VoltageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_VoltageComboBox.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_VoltageComboBox.FormattingEnabled = true;
            m_VoltageComboBox.Items.AddRange(new object[] {
                "All",
                ">=",
                "<=",
                "=="});
            m_VoltageComboBox.Location = new Point(322, 22);
            m_VoltageComboBox.MaxDropDownItems = 6;
            m_VoltageComboBox.Name = "m_VoltageComboBox";
            m_VoltageComboBox.Size = new Size(45, 23);
            m_VoltageComboBox.TabIndex = 5;
            toolTip1.SetToolTip(m_VoltageComboBox, "Voltage levels to display");
            m_VoltageComboBox.SelectedIndexChanged += new EventHandler(ComboBoxVoltage_SelectedIndexChanged);
            m_VoltageComboBox.Enter += new EventHandler(ButtonOrMenuMouseOver);
            m_VoltageComboBox.Leave += new EventHandler(ButtonOrMenuMouseLeave);
            // 
            // label2
            // 
            label2.Font = new Font("Segoe UI", 9F);
            label2.ImageAlign = ContentAlignment.MiddleRight;
            label2.Location = new Point(274, 26);
            label2.Name = "label2";
            label2.Size = new Size(47, 15);
            label2.TabIndex = 10;
            label2.Text = "Voltage";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            panel1.Controls.Add(m_VoltageLabel);
            panel1.Controls.Add(m_VoltageTextBox);
            panel1.Controls.Add(m_CollapseExpandButton);
            panel1.Controls.Add(m_VoltageComboBox);
            panel1.Controls.Add(m_SelectDeselectButton);
            panel1.Controls.Add(m_CategorizeButton);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(m_SortButton);
            panel1.Controls.Add(m_ZoneComboBox);
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(452, 63);
            panel1.TabIndex = 1;
            // 
            // m_VoltageLabel
            // 
            m_VoltageLabel.Font = new Font("Segoe UI", 9F);
            m_VoltageLabel.ImageAlign = ContentAlignment.MiddleRight;
            m_VoltageLabel.Location = new Point(420, 26);
            m_VoltageLabel.Name = "m_VoltageLabel";
            m_VoltageLabel.Size = new Size(20, 15);
            m_VoltageLabel.TabIndex = 12;
            m_VoltageLabel.Text = "kV";
            m_VoltageLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_VoltageTextBox
            // 
            m_VoltageTextBox.AccessibleDescription = "Enter voltage in kV";
            m_VoltageTextBox.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_VoltageTextBox.Location = new Point(372, 22);
            m_VoltageTextBox.Name = "m_VoltageTextBox";
            m_VoltageTextBox.Size = new Size(46, 23);
            m_VoltageTextBox.TabIndex = 6;
            m_VoltageTextBox.Text = "10.0";
            m_VoltageTextBox.TextAlign = HorizontalAlignment.Center;
            toolTip1.SetToolTip(m_VoltageTextBox, "Enter voltage in kV");
            m_VoltageTextBox.Enter += new EventHandler(ButtonOrMenuMouseOver);
            m_VoltageTextBox.KeyPress += new KeyPressEventHandler(TextBox1_KeyPress1);
            m_VoltageTextBox.Leave += new EventHandler(ButtonOrMenuMouseLeave);
            m_VoltageTextBox.LostFocus += new EventHandler(ToolStripTextBox_LostFocus);
            m_VoltageTextBox.Validating += new CancelEventHandler(TextBox1_OnValidate);
            m_VoltageTextBox.Validated += new EventHandler(TextBox1_Validated);
            // 
            // AutoStarPathDialog
            // 
            AcceptButton = m_OKButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = m_CancelButton;
            ClientSize = new Size(452, 554);
            Controls.Add(panel1);
            Controls.Add(groupBox1);
            Controls.Add(m_TreeView);
            Controls.Add(m_EvaluateButton);
            Controls.Add(m_OKButton);
            Controls.Add(m_CancelButton);
            Controls.Add(toolStrip1);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(300, 500);
            Name = "AutoStarPathDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Protection Zone Viewer";
            ((ISupportInitialize)(m_TreeView)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((ISupportInitialize)(m_ErrorProvider)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
