/*
 * Builds the element tree and drives the tabbed controls of a graph properties dialog.
 * AddElementNode and AddPropertiesNode first attach a node's children through AddElementCurves or
 * AddChildProperties. They then pass the node to AddPropertyNode, which drops hidden groups and
 * can fold a skip-level node into its first child. Each node's Tag holds a child index, or an
 * ArrayList of indexes for a folded node, and FindNodeByPath uses that list to match paths that
 * span several levels. SaveProperties copies control values into m_Properties and applies them
 * either to m_Graph or, when there is no graph, to CTCCGraph.defaultGraphProperties. The other
 * handlers validate voltage and tic entries, keep the sample grid preview current and owner-draw
 * the color and line style combo boxes.
 */
using RenvaRex;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

using BrivoLor;

namespace LorraTix
{
	public partial class TCCGraphPropertiesDialog : System.Windows.Forms.Form
	{
        #region internal functions

        /// <summary>
        /// Adds treeNode to ctlCollection unless its group is hidden. The caller must fill
        /// treeNode.Nodes first, because a skip-level node is never added itself: its first child
        /// takes its place and the other children are moved under that child. A null GroupName adds
        /// nothing.
        /// </summary>
        internal void AddPropertyNode( TreeNodeCollection ctlCollection, TreeNode treeNode,
            CGraphElementProperties props )
        {
            if (props.GroupName == null)
            {
                return;
            }

            // Without an Oti key the distanceRelayLabel group is dropped with everything beneath
            // it. GroupName is upper-cased before the comparison, so the label can only match if
            // it is upper case itself.
            if ((!m_StaticCallbacks.HasOtiKey()) && props.GroupName.ToUpper().Equals(distanceRelayLabel))
            {
                return;
            }

            // Example: a skip-level node with Tag 2 and children X (Tag 0) and Y (Tag 1) becomes X
            // with Tag [2, 0] and Y as its child, and X goes where the skip-level node would have
            // gone. A skip-level node with no children adds nothing at all.
            if (props.m_SkipLevel)
            {
                TreeNode exitingTreeNode = null;
                TreeNode[] childNodes = new TreeNode[treeNode.Nodes.Count];
                treeNode.Nodes.CopyTo(childNodes, 0);
                foreach (TreeNode finalTreeNode in childNodes)
                {
                    if (exitingTreeNode == null)
                    {
                        // A child that was already folded carries an ArrayList. The skipped node's
                        // index is put in front of it, so the list runs from the outermost level
                        // inwards and has one entry per level the node stands for.
                        ArrayList nodeIndexes = finalTreeNode.Tag as ArrayList;
                        if (nodeIndexes == null)
                        {
                            nodeIndexes = new ArrayList();
                            nodeIndexes.Add(finalTreeNode.Tag);
                        }
                        nodeIndexes.Insert(0, treeNode.Tag);
                        finalTreeNode.Tag = nodeIndexes;
                        exitingTreeNode = finalTreeNode;
                    }
                    else
                    {
                        // The children were copied before the loop, so moving a node to another
                        // collection does not disturb the enumeration.
                        exitingTreeNode.Nodes.Add(finalTreeNode);
                    }
                }

                if (exitingTreeNode != null)
                    ctlCollection.Add(exitingTreeNode);
            }
            else
            {
                // A normal node is added as it is, with the children the caller already attached.
                ctlCollection.Add(treeNode);
            }
        }

        /// <summary>
        /// Curves are attached before AddPropertyNode runs, because a skip-level node needs its
        /// children in place before it can be folded.
        /// </summary>
        internal void AddElementNode(TreeNodeCollection ctlCollection, TreeNode treeNode,
            CGraphElement graphElement)
        {
            AddElementCurves(treeNode, graphElement);            
            AddPropertyNode(ctlCollection, treeNode, graphElement.Properties);
            
        }

        /// <summary>
        /// Asks graphElement for its curves and adds a node for each curve that passes the Oti key
        /// filter and is shown in the tree. A node is added only when the curve's properties are
        /// found among graphElement's child properties. The node text is the element name, the Tag
        /// is the child index, and each node is built recursively through AddElementNode. A curve
        /// whose properties are not found (index below zero) is left out.
        /// </summary>
        internal void AddElementCurves(TreeNode finalTreeNode, CGraphElement graphElement)
        {
            ArrayList elements = new ArrayList();
            graphElement.GetElementCurves(elements);

            foreach (CGraphElement e in elements)
            {
                // Without an Oti key, curves with these four names are skipped before recursion,
                // so nothing beneath them is visited. Names are upper-cased before the comparison.
                if ((!m_StaticCallbacks.HasOtiKey()) && (
                    e.Name.ToUpper().Equals(phaseZsiLabel) ||
                    e.Name.ToUpper().Equals(groundZsiLabel) ||
                    e.Name.ToUpper().Equals(seenImpedancesLabel) ||
                    e.Name.ToUpper().Equals(elementCharacteristicsLabel) ))
                {
                    continue;
                }

                if (!e.m_Properties.m_ShowInTree) continue;

                 //
                // if limit property for this Graph
                //

                int indx = graphElement.Properties.GetChildIndex( e.Properties );
                if (indx >= 0)
                {
                    TreeNode childtreeNode = new TreeNode(e.GetElementName());                
                    childtreeNode.Tag = indx;

                    //
                    // Find properties for this graph element
                    //
                    AddElementNode(finalTreeNode.Nodes, childtreeNode, e);
                }
            }
        }

        /// <summary>
        /// Same two steps in the same order as AddElementNode, but walking the property tree
        /// instead of element curves.
        /// </summary>
        internal void AddPropertiesNode( TreeNodeCollection ctlCollection, TreeNode treeNode,
            CGraphElementProperties props )
        {
            AddChildProperties(treeNode, props);
            AddPropertyNode(ctlCollection, treeNode, props);
        }

        /// <summary>
        /// Adds a node for each child property group that passes the Oti key filter, is shown in
        /// the tree, is found by GetChildIndex and has a non-null m_DBID. The node text is
        /// GroupName and the Tag is the child index. A null m_ChildProps adds nothing.
        /// </summary>
        internal void AddChildProperties(TreeNode finalTreeNode, CGraphElementProperties props)
        {
            //
            // If Child properities exist
            //
            if (props.m_ChildProps != null)
            {

                //
                // Check Each property
                //
                foreach (CGraphElementProperties p in props.m_ChildProps)
                {
                    // Without an Oti key five groups are skipped here: the four curve labels plus
                    // distanceRelayLabel. Their children are therefore never visited.
                    if (!m_StaticCallbacks.HasOtiKey())
                    {
                        if (p.GroupName.ToUpper().Equals(phaseZsiLabel)) continue;

                        if (p.GroupName.ToUpper().Equals(seenImpedancesLabel)) continue;

                        if (p.GroupName.ToUpper().Equals(groundZsiLabel)) continue;

                        if (p.GroupName.ToUpper().Equals(elementCharacteristicsLabel)) continue;

                        if ( p.GroupName.ToUpper().Equals( distanceRelayLabel ) ) continue;
                    }


                    if( !p.m_ShowInTree ) continue;

                    int pIndx = props.GetChildIndex( p );
                    // Groups with no DBID are left out of the tree, and so are groups that
                    // GetChildIndex does not find.
                    if (pIndx >= 0 && p.m_DBID != null )
                    {
                        TreeNode childtreeNode = new TreeNode( p.GroupName );
                        childtreeNode.Tag = pIndx;
                        AddPropertiesNode(finalTreeNode.Nodes, childtreeNode, p);
                    }
				}
			}
		}

		#endregion
		#region Form Center Selected Node Device Index

        //
        // what is the selected node current device index.
        //
        internal int DefaultDeviceIndex
		{
			get { return (m_DefaultDeviceIndex); }
			// The value is stored even when it does not fit. The tree selection moves only when
			// CMathLib.ValueInRange accepts it between 0 and the index of m_TopNode's last child.
			set
			{
				m_DefaultDeviceIndex = value;
				if( null != elementTree && CMathLib.ValueInRange( value, 0, m_TopNode.Nodes.Count - 1) )
				{
					elementTree.SelectedNode = m_TopNode.Nodes[value];
				}
			}
		}

		/// <summary>
		/// The getter returns the selected node's FullPath, or an empty string when nothing is
		/// selected. The setter ignores null, empty and unmatched paths. Otherwise it selects the
		/// node that FindNodeByPath returns, which for a partly matching path is the deepest match.
		/// </summary>
		internal string SelectedNodePath
		{
			get
			{
				if( null != elementTree.SelectedNode )
				{
					return( elementTree.SelectedNode.FullPath );
				}
				return( string.Empty );
			}

            set
            {
                if( null != value && 0 < value.Length )
                {
                    TreeNode treeNode = FindNodeByPath( value );
                    if( treeNode != null )
                    {
                        elementTree.SelectedNode = treeNode;
                    }
                }
            }
		}

		/// <summary>
		/// Only the page's direct child controls are changed; nested controls are shown or hidden
		/// with their container.
		/// </summary>
		internal void SetTabControlsVisible( TabPage tabPage, bool enable )
		{
			IEnumerator enmItem = tabPage.Controls.GetEnumerator();
			while( enmItem.MoveNext() )
			{
				Control cntrl = enmItem.Current as Control;
				if( null != cntrl )
				{
					cntrl.Visible = enable;
				}
			}
		}

		internal void SetTabControlsEnabled( TabPage tabPage, bool enable )
		{
			IEnumerator enmItem = tabPage.Controls.GetEnumerator();
			while( enmItem.MoveNext() )
			{
				Control cntrl = enmItem.Current as Control;
				if( null != cntrl )
				{
					cntrl.Enabled = enable;
				}
			}
		}

		/// <summary>
		/// Enables or disables everything through which the user can edit or commit settings: the
		/// six option tab pages, the settings panel, the logo browse button and the OK button.
		/// </summary>
		internal void SetDeviceControlsEnabled( bool enable )
		{
			SetTabControlsEnabled(			gridTabPage,				enable );
			SetTabControlsEnabled(			tabPageGrid,			enable );
			SetTabControlsEnabled(			optionsTabPage,				enable );
			SetTabControlsEnabled(			legendTitlesTabPage,		enable );
            SetTabControlsEnabled( tabPagePreferences, enable );
			SetTabControlsEnabled(			legendInfoTabPage,			enable );

			settingsPanel.Enabled = enable;
			logoBrowseButton.Enabled = enable;
 
			okButton.Enabled = enable;
		}

		/// <summary>
		/// Switches the tabs between "device selected" and "no device". axisPanel is taken out of
		/// legendTitlesTabPage first and put back last, so the SetTabControlsVisible calls on that
		/// page never reach it. Its Visible flag is set on its own and is the opposite of the
		/// page's other controls in each branch.
		/// </summary>
		internal void SetDeviceMode( bool enable, bool isOSII )
		{
			legendTitlesTabPage.Controls.Remove( axisPanel );

			if( enable )
			{
				// Font-only controls are toggled only when the controller is ready, here and in
				// the other branch.
				if( IsControllerReady() )
				{
				    for( int i = 0; i < m_DeviceControlsFontOnly.Length; i++ )
					{
						m_DeviceControlsFontOnly[i].Enabled = true;
					}
				}
   
                //
                // Enable device selected Controls.
                //

				tabPagePreferences.Controls.Remove( devicePreferencesGroup );

				
				// devicePreferencesGroup was removed from tabPagePreferences just above, so the
				// SetTabControlsVisible call below, which shows that page's controls only for
				// isOSII, leaves the group visible. The group is added back afterwards.
				devicePreferencesGroup.Visible = true;
				SetTabControlsVisible( legendTitlesTabPage, true );
				notAdjustableLabel.Visible = false;
				axisPanel.Visible = false;

				SetTabControlsVisible( tabPagePreferences, isOSII );
		

				tabPagePreferences.Controls.Add( devicePreferencesGroup );
			}
			else
			{
				//
				// No Device Selected. Disable All
				//
                SetTabControlsVisible(legendTitlesTabPage, false);
				axisPanel.Visible = true;
                SetTabControlsVisible( tabPagePreferences, false);

                if (IsControllerReady())
				{
				    for( int i = 0; i < m_DeviceControlsFontOnly.Length; i++ )
					{
						m_DeviceControlsFontOnly[i].Enabled = false;
					}
				}

				//
                // Clear out ComboBoxes
                //
				for( int ndx = 0; ndx < m_DeviceControlsComboBoxes.Length; ndx++ )
				{
					// Clearing every combo selection and text box leaves no values from the
					// previously selected device on screen.
					m_DeviceControlsComboBoxes[ndx].SelectedItem = null;
				}
                //
                // Clear out textboxes
                //
				for( int ndx = 0; ndx < m_DeviceControlsTextBoxes.Length; ndx++ )
				{
					m_DeviceControlsTextBoxes[ndx].Text = string.Empty;
				}
			}
			// Put back after either branch; Controls.Add appends it at the end of the page's
			// control collection.
			legendTitlesTabPage.Controls.Add( axisPanel );
		}

        /// <summary>
        /// The STAR name label and device label text are enabled and shown together, and disabled
        /// and hidden together.
        /// </summary>
        internal void SetLabelControlsEnabled(bool isEnabled)
        {
            starNameLabel.Enabled = isEnabled;
            starNameLabel.Visible = isEnabled;
            deviceLabelText.Enabled = isEnabled;
            deviceLabelText.Visible = isEnabled;
        }

		#endregion

        #region Static Functions

        /// <summary>
        /// Setting the host replaces graphController with a new AccessController built from it.
        /// IsControllerReady is checked only after both have been replaced, and its result enables
        /// or disables the device controls.
        /// </summary>
        internal FenbeRex.IAppHost StaticCallbacks
		{
			set
			{
				m_StaticCallbacks = value;
				graphController = new FenbeRex.AccessController( m_StaticCallbacks, null );

				SetDeviceControlsEnabled(IsControllerReady());
			}
		}
	
		#endregion

        /// <summary>
        /// Locate and retrieve a TreeNode, given the string representation of the Path, to that node.
        /// </summary>
        /// <param name="FullPath"></param>
        /// <returns></returns>
        internal TreeNode FindNodeByPath(string FullPath)
        {
            // Walks down from m_TopNode.Nodes one path segment at a time, comparing node Text with
            // string.CompareTo, which is case-sensitive and culture-sensitive. It returns the
            // deepest node matched, or null if the first segment matches nothing.
            TreeNode result = null;
            TreeNodeCollection col = m_TopNode.Nodes;
            // For a path from SelectedNodePath to round-trip, elementTree's PathSeparator must be
            // this same character.
            string[] path = FullPath.Split(new char[] { '\u0081' });
            bool found = true;

            //
            // only loop while the nodecollection still Contains nodes
            //
            for (int index = 0; found && (index < path.Length) && (null != col); index++)
            {
                // If no node at this level matches, found stays false, the outer loop stops, and
                // the last matched node is returned instead of null.
                found = false;
                
                //
                // loop for all nodes
                //
                for (int j = 0; j < col.Count; j++)
                {
                    TreeNode node = col[j];
                    int seachIndex = index;

                    // A folded node stands for several levels, one per entry in its ArrayList. It
                    // is tried at offsets Count-1 down to 0 from the current segment, furthest
                    // first. Example: with segments A, B, C at index 0 and a node "B" whose list
                    // has two entries, offset 1 matches path[1] and the walk continues at path[2].
                    // If no offset matches, seachIndex ends equal to index.
                    ArrayList nodeIndexes = node.Tag as ArrayList;
                    if (nodeIndexes != null)
                    {
                        for (int nodeIndx = nodeIndexes.Count - 1; 0 <= nodeIndx; nodeIndx--)
                        {
                            seachIndex = index + nodeIndx;
                            if (seachIndex < path.Length && path[seachIndex].CompareTo(node.Text) == 0)
                                break;
                        }
                    }
                    if (seachIndex < path.Length && path[seachIndex].CompareTo(node.Text) == 0)
                    {
                        // index jumps to the matched segment, and the for loop's increment then
                        // moves on to the segment after it.
                        index = seachIndex;
                        result = col[j];
                        col = col[j].Nodes;
                        found = true;
                        break;
                    }
                }
            }
            return (result);
        }

        /// <summary>
        /// Device, DevicePreferences and DeviceLabel open main tab index 4 and then device sub-tab
        /// 0, 1 or 2. Any other value is cast to int and used directly as the main tab index, so
        /// those enum values must equal their tab positions.
        /// </summary>
        internal TCCGraphPropertiesDialog.TabsEnum ActiveTab
        {
            set
            {
                switch (value)
                {
                    #region Enable Device
                    case TCCGraphPropertiesDialog.TabsEnum.Device:
                        mainTabControl.SelectedIndex = 4;
                        deviceTabs.SelectedIndex = 0;
                        return;
                    #endregion

                    #region Enable Device Preferences
                    case TCCGraphPropertiesDialog.TabsEnum.DevicePreferences:
                        mainTabControl.SelectedIndex = 4;
                        deviceTabs.SelectedIndex = 1;
                        return;
                    #endregion

                    #region Enable Device Label
                    case TCCGraphPropertiesDialog.TabsEnum.DeviceLabel:
                        mainTabControl.SelectedIndex = 4;
                        deviceTabs.SelectedIndex = 2;
                        return;
                    #endregion

                    default:
                        mainTabControl.SelectedIndex = (int)value;
                        return;
                }
            }
        }

        #region Overload Data Members

        #region APPLY and CANCEL

        /// <summary>
        /// Writes control values into m_Properties and then applies them. It does nothing when the
        /// controller is not ready. The order is: X and Y axes, the first extra axis, grid, legend,
        /// ApplyChanges, relay curve options, then the graph or the defaults. float.Parse uses the
        /// current culture, and only the extra axis parsing is guarded by a try.
        /// </summary>
        private void SaveProperties()
        {
            if (!IsControllerReady())
            {
                return;
            }

            m_Properties.m_ShowRange = showRangeCheck.Checked;
            m_Properties.m_ShowExtendedTooltip = showExtendedTooltipCheck.Checked;
            m_Properties.m_UserCurveBase = userCurveBaseText.Text;
            m_Properties.m_IntegrateMotorProtectionCurves = integrateMotorCurvesCheck.Checked;

            // customCheckBox drives both ApplyDisplayModeChange and AutoScale. Only when AutoScale
            // is off are the manual X axis scale values applied, with leftValue multiplied by
            // 1000.
            ApplyDisplayModeChange(customCheckBox.Checked);
            m_Properties.AutoScale = customCheckBox.Checked;
            if (!m_Properties.AutoScale)
            {
                CTCCGraph.ApplyAxisScaleProperties(axisScale, leftValue * 1000f, m_Properties.m_XAxisProps);
            }

            if (zoneCombo.SelectedItem != null)
            {
                m_Properties.m_YAxisProps.m_AxisMaxValue = float.Parse(zoneCombo.SelectedItem.ToString());
            }
            if (fineScaleCombo.SelectedItem != null)
            {
                m_Properties.m_YAxisProps.m_AxisMinValue = float.Parse(fineScaleCombo.SelectedItem.ToString());
            }
            // The tic count is the rounded number of decades between min and max. For example, max
            // 1000 and min 0.01 give 3 - (-2) = 5. Both values must be positive for the logarithms
            // to be finite.
            m_Properties.m_YAxisProps.m_nTics = (int)Math.Round(Math.Log10(m_Properties.m_YAxisProps.m_AxisMaxValue) -
                Math.Log10(m_Properties.m_YAxisProps.m_AxisMinValue));

            m_Properties.m_XAxisProps.TicNumberFont(defaultFont);
            m_Properties.m_YAxisProps.TicNumberFont(defaultFont);
            m_Properties.m_XAxisProps.LabelFont(titleFont);
            m_Properties.m_YAxisProps.LabelFont(titleFont);

            // The reference bus is cleared first. It therefore stays empty in the user-defined
            // branch, and in the last branch when leftComboBox's text is not a key of majorTicMap.
            m_Properties.m_XAxisProps.ReferenceBus(DBID.Empty);
            if (customCheckBox.Checked)
            {
                m_Properties.m_XAxisProps.ReferenceBus(selectedDbid);
                if (overrideCheckBox.Checked)
                {
                    m_Properties.m_XAxisProps.DisplayMode(DisplaykVEnum.DisplaykV);
                }
                else
                {
                    m_Properties.m_XAxisProps.DisplayMode(DisplaykVEnum.DisplyNokV);
                }
            }
            else if (leftComboBox.Text.Equals(CTCCGraph.userDefinedLabel))
            {
                m_Properties.m_XAxisProps.DisplayMode(DisplaykVEnum.UserDefined);
            }
            else
            {
                if (overrideCheckBox.Checked)
                {
                    m_Properties.m_XAxisProps.DisplayMode(DisplaykVEnum.DisplaykV);
                }
                else
                {
                    m_Properties.m_XAxisProps.DisplayMode(DisplaykVEnum.DisplyNokV);
                }
                if (majorTicMap.ContainsKey(leftComboBox.Text))
                {
                    m_Properties.m_XAxisProps.ReferenceBus(majorTicMap[leftComboBox.Text] as DBID);
                }
            }

            // The converters are initialized before TicStyleConverter is read. One style from
            // majorTicStyleCombo goes to both axes, and that combo must have a selected item.
            FenbeRex.AxisTypeConverters.InitializeConverters();
            m_Properties.m_YAxisProps.m_TicStyle = m_Properties.m_XAxisProps.m_TicStyle =
                (AxisTicStyleEnum)FenbeRex.AxisTypeConverters.TicStyleConverter.ConvertFrom(majorTicStyleCombo.SelectedItem.ToString());
            m_Properties.m_XAxisProps.MinorTicDisplayString = FenbeRex.MinorTicFormatter.Format(majorTicDisplayCombo.Text);
            m_Properties.m_YAxisProps.MinorTicDisplayString = FenbeRex.MinorTicFormatter.Format(majorTicDisplayCombo.Text);

            // The axis color is stored once and then copied to the label color of the X axis, the
            // Y axis and, further down, the extra axis.
            m_Properties.SetAxisColor(GetSelectedColor(axisColorCombo));
            m_Properties.m_XAxisProps.LabelColor(m_Properties.GetAxisColor());
            m_Properties.m_YAxisProps.LabelColor(m_Properties.GetAxisColor());

            // Only the first extra axis is edited; if the list is null or empty, this whole block
            // is skipped.
            if (m_Properties.m_ExtraAxisProps != null && m_Properties.m_ExtraAxisProps.Count > 0)
            {
                CAxisProperties extraAxis = m_Properties.ExtraAxisProps(0);
                // If parsing fails, the defaults are scale 1 and voltage -1. The empty catch also
                // swallows a missing selection. If the scale parses but the offset text does not,
                // the parsed scale is kept with voltage -1. The offset is multiplied by 1000, like
                // leftValue above.
                float scale = 1f;
                float voltage = -1f;
                try
                {
                    scale = float.Parse(secondGridElementCombo.SelectedItem.ToString());
                    voltage = float.Parse(offsetTextBox.Text) * 1000f;
                }
                catch
                {
                }

                // Visibility always follows showGridCheck. Scale, display mode and bus change only
                // when the box is checked, while label color, fonts and the tic string are set
                // either way.
                extraAxis.m_Visible = showGridCheck.Checked;
                if (showGridCheck.Checked)
                {
                    // With nothing selected on the right, the user-defined entry is selected if
                    // the list has one, the same default that OnExtraAxisChecked applies.
                    if (rightComboBox.SelectedIndex < 0)
                    {
                        int indx = rightComboBox.Items.IndexOf(CTCCGraph.userDefinedLabel);
                        if (indx >= 0)
                        {
                            rightComboBox.SelectedIndex = indx;
                        }
                    }

                    if (rightComboBox.Text.Equals(CTCCGraph.userDefinedLabel))
                    {
                        extraAxis.DisplayMode(DisplaykVEnum.UserDefined);
                        extraAxis.ReferenceBus(DBID.Empty);
                        // When isDirty is set, a user-defined voltage exactly equal to the graph's
                        // base voltage, or to ValueFormatter.DefaultVoltage when there is no
                        // graph, is turned back into -1 before it is applied.
                        if (isDirty)
                        {
                            if (m_Graph != null)
                            {
                                if (voltage == m_Graph.GetBaseVoltage())
                                {
                                    voltage = -1f;
                                }
                            }
                            else if (voltage == FenbeRex.ValueFormatter.DefaultVoltage)
                            {
                                voltage = -1f;
                            }
                        }
                    }
                    else
                    {
                        if (gridOptionCheck.Checked)
                        {
                            extraAxis.DisplayMode(DisplaykVEnum.DisplaykV);
                        }
                        else
                        {
                            extraAxis.DisplayMode(DisplaykVEnum.DisplyNokV);
                        }
                        // The bus is looked up in majorTicMap by the right combo's text; the as
                        // cast turns any value that is not a DBID into null.
                        extraAxis.ReferenceBus(majorTicMap[rightComboBox.Text] as DBID);
                    }
                    CTCCGraph.ApplyAxisScaleProperties(scale, voltage, extraAxis);
                }
                extraAxis.LabelColor(m_Properties.GetAxisColor());
                extraAxis.TicNumberFont(defaultFont);
                extraAxis.LabelFont(titleFont);
                extraAxis.MinorTicDisplayString = FenbeRex.MinorTicFormatter.Format(majorTicDisplayCombo.Text);
            }

            m_Properties.m_GridProps.m_MajorPenStyle = ParseLineStyle(majorPenStyleCombo.Text);
            m_Properties.m_GridProps.m_MinorPenStyle = ParseLineStyle(minorPenStyleCombo.Text);
            m_Properties.m_GridProps.SetMajorColor(GetSelectedColor(majorColorCombo));
            m_Properties.m_GridProps.SetMinorColor(GetSelectedColor(minorColorCombo));
            m_Properties.m_GridProps.m_BackColor.SetColor(GetSelectedColor(backColorCombo));
            m_Properties.m_GridProps.m_BackColor.SetAlpha(backAlphaTrackBar.Value);
            m_Properties.m_GridProps.m_Visible = showGridLinesCheck.Checked;
            m_Properties.m_GridProps.m_DrawGridLinesOnTop = gridLinesOnTopCheck.Checked;
            m_Properties.m_GridProps.m_KeepSquare = keepSquareCheck.Checked;
            // Ticks per decade are taken only when SelectedValue is a boxed int; otherwise the
            // previous value stays.
            if (ticksPerDecadeCombo.SelectedValue is int)
            {
                m_Properties.m_GridProps.m_TicksPerDecade = (int)ticksPerDecadeCombo.SelectedValue;
            }

            m_Properties.m_LegendProps.m_Visible = showLegendCheck.Checked;
            m_Properties.m_LegendProps.m_Circuit = circuitText.Text;
            m_Properties.m_LegendProps.m_StudyRemarks = studyRemarksText.Text;
            m_Properties.m_LegendProps.m_ShowLeftTitle = showLeftTitleCheck.Checked;
            m_Properties.m_LegendProps.m_LeftLogo = leftLogoText.Text;
            m_Properties.m_LegendProps.m_LeftTitle = leftTitleText.Text;
            m_Properties.m_LegendProps.m_LeftTitleType = leftTitleTypeCheck.Checked ? TitleTypeEnum.Logo : TitleTypeEnum.Text;
            m_Properties.m_LegendProps.m_ShowRightTitle = showRightTitleCheck.Checked;
            m_Properties.m_LegendProps.m_RightLogo = rightLogoText.Text;
            m_Properties.m_LegendProps.m_RightTitle = rightTitleText.Text;
            m_Properties.m_LegendProps.m_RightTitleType = rightTitleTypeCheck.Checked ? TitleTypeEnum.Logo : TitleTypeEnum.Text;
            m_Properties.m_LegendProps.m_ShowProjectTitle = showProjectTitleCheck.Checked;
            m_Properties.m_LegendProps.m_ShowLocation = showLocationCheck.Checked;
            m_Properties.m_LegendProps.m_ShowContract = showContractCheck.Checked;
            m_Properties.m_LegendProps.m_ShowFilename = showFilenameCheck.Checked;
            m_Properties.m_LegendProps.m_ShowEngineer = showEngineerCheck.Checked;
            m_Properties.m_LegendProps.m_ShowName = showNameCheck.Checked;
            m_Properties.m_LegendProps.m_ShowDateRev = showDateRevCheck.Checked;
            m_Properties.m_LegendProps.m_Date = dateText.Text;
            m_Properties.m_LegendProps.m_Rev = revText.Text;
            m_Properties.m_LegendProps.m_ShowRevision = showRevisionCheck.Checked;
            m_Properties.m_LegendProps.m_ShowSerialNumber = showSerialNumberCheck.Checked;
            m_Properties.m_LegendProps.m_ShowFault = showFaultCheck.Checked;
            m_Properties.m_LegendProps.m_ShowCircuit = showCircuitCheck.Checked;
            m_Properties.m_LegendProps.m_ShowProjectRemarks = showProjectRemarksCheck.Checked;
            m_Properties.m_LegendProps.m_ShowStudyRemarks = showStudyRemarksCheck.Checked;
            // Cloning gives m_Properties its own Font objects, separate from the dialog's
            // legendTitleFont and legendTextFont.
            m_Properties.m_LegendProps.SetTitleFont(legendTitleFont.Clone() as Font);
            m_Properties.m_LegendProps.SetTextFont(legendTextFont.Clone() as Font);

            // ApplyChanges runs after the legend settings and before the relay curve options,
            // which are written after it returns.
            ApplyChanges();

            m_Properties.m_ExtrapolateRelayCurve = firstOptionCheck.Checked;
            m_Properties.m_ExtrapolateRelayInverseCurve = extrapolateInverseCheck.Checked;
            m_Properties.m_ConnectRelayDefiniteCurve = secondOptionCheck.Checked;
            m_Properties.m_ExtrapolateDefiniteDotted = limitCheckBox.Checked;
            m_Properties.m_ExtrapolateInverseDotted = inverseDottedCheck.Checked;
            m_Properties.m_ExtrapolateCombinedCurve = extrapolateCombinedCurveCheck.Checked;

            // With a graph, the settings are applied to that graph. Without one, they are copied
            // into CTCCGraph.defaultGraphProperties and saved.
            if (m_Graph != null)
            {
                // An empty STAR name box leaves the graph's name unchanged. Otherwise the box is
                // refilled from m_Graph.STARName after the assignment, and the dialog title shows
                // that name in brackets after baseTitle.
                if (0 < starNameText.Text.Length)
                {
                    m_Graph.STARName = starNameText.Text;
                    starNameText.Text = m_Graph.STARName;
                    this.Text = string.Format("{0} ({1})", baseTitle, starNameText.Text);
                }
                ((FenbeRex.ValueFormatter)m_Graph).ApplyProperties(m_Properties);
                CGraphElementProperties nodeProps = GetPropertiesForNode(CurrentNode, true);
                UpdateDamageFactorLabel(nodeProps, true);
                if (m_Graph.ParentView != null)
                {
                    // The parent view is told its contents changed size, using a rectangle the
                    // size of this dialog.
                    m_Graph.ParentView.OnContentsResized(new Rectangle(0, 0, Size.Width, Size.Height));
                }
            }
            else
            {
                // The defaults are copied and committed. ValueFormatter.DefaultProperties is then
                // given the same m_GraphElementColorProps object, not a copy. PropertiesChanged
                // listeners are notified if any are attached, and the defaults are saved through
                // m_StaticCallbacks.
                CTCCGraph.defaultGraphProperties.CopyFrom(m_Properties);
                CTCCGraph.defaultGraphProperties.Commit();
                FenbeRex.ValueFormatter.DefaultProperties.m_GraphElementColorProps = CTCCGraph.defaultGraphProperties.m_GraphElementColorProps;
                if (FenbeRex.ValueFormatter.PropertiesChanged != null)
                {
                    FenbeRex.ValueFormatter.PropertiesChanged.Invoke();
                }
                CTCCGraph.SaveDefaultTCCProperties(m_StaticCallbacks);
            }
        }

        /// <summary>
        /// Sets one error message on errorProvider and returns false when the text is empty, not a
        /// number in the current culture, or outside the range above 0 up to 9999. For example, "0"
        /// and "10000" fail and "13.8" passes. It never clears an error; ClearVoltageError does
        /// that.
        /// </summary>
        private bool ValidateVoltage(ErrorProvider errorProvider, TextBox textControl)
        {
            bool result = true; // assume success
            if (0 == textControl.Text.Length)
            {
                errorProvider.SetError(textControl, FenbeRex.ResourceText.GetText("A_voltage_is_required"));
                result = false;
            }
            else
            {
                try
                {
                    float val = float.Parse(textControl.Text);
                    if (0 >= val || 9999 < val)
                    {
                        errorProvider.SetError(textControl, FenbeRex.ResourceText.GetText("The_voltage_must_be_a_positive_number_and_less_than"));
                        result = false;
                    }
                }
                catch
                {
                    errorProvider.SetError(textControl, FenbeRex.ResourceText.GetText("The_voltage_is_not_a_valid_number"));
                    result = false;
                }
            }
            return (result);
        }

        /// <summary>
        /// This Validating handler checks the text only while leftComboBox shows the user-defined
        /// label; a failure sets Cancel, which keeps focus in the control.
        /// </summary>
        private void ValidateFirstVoltage(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // check the Reference Values used for this Voltage selection
            bool result = CTCCGraph.userDefinedLabel == leftComboBox.Text;
            if (result)
            {
                e.Cancel = !ValidateVoltage(iconErrorProvider, scaleTextBox);
            }
        }

        /// <summary>
        /// Clears the error on whichever control raised the event, so one handler can serve several
        /// controls.
        /// </summary>
        private void ClearVoltageError(object sender, System.EventArgs e)
        {
            Control control = sender as Control;
            if (null != control)
                iconErrorProvider.SetError(control, "");
        }

        /// <summary>
        /// Same rule as ValidateFirstVoltage, applied to rightComboBox and offsetTextBox.
        /// </summary>
        private void ValidateSecondVoltage(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // check the Reference Values used for this Voltage selection
            bool result = CTCCGraph.userDefinedLabel == rightComboBox.Text;
            if (result)
            {
                e.Cancel = !ValidateVoltage(iconErrorProvider, offsetTextBox);
            }
        }

        /// <summary>
        /// Accepts the three named display values as MinorTicDisplayConverter renders them, or a
        /// list of whole numbers from 1 to 9 separated by spaces, commas or semicolons. "2, 5"
        /// passes, "2;12" fails on "12", and "x" fails as not a number. Each bad token sets the
        /// error again, so only the last one is shown.
        /// </summary>
        private void ValidateMinorTicDisplay(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FenbeRex.AxisTypeConverters.InitializeConverters();
            System.ComponentModel.TypeConverter Tc = FenbeRex.AxisTypeConverters.MinorTicDisplayConverter;
            if (majorTicDisplayCombo.Text.CompareTo(Tc.ConvertTo(AxisMinorTicDisplayEnum.All, typeof(string))) != 0 &&
                majorTicDisplayCombo.Text.CompareTo(Tc.ConvertTo(AxisMinorTicDisplayEnum.None, typeof(string))) != 0 &&
                majorTicDisplayCombo.Text.CompareTo(Tc.ConvertTo(AxisMinorTicDisplayEnum.Standard, typeof(string))) != 0)
            {
                // Empty entries from separators in a row are dropped before parsing.
                string[] ticvalStrings = majorTicDisplayCombo.Text.Split(" ,;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                foreach (string val in ticvalStrings)
                {
                    try
                    {
                        int mod = int.Parse(val);
                        if (mod < 1 || mod > 9)
                        {
                            iconErrorProvider.SetError(majorTicDisplayCombo, "\"" + val + FenbeRex.ResourceText.GetText("should_be_between_and") );
                            e.Cancel = true;
                        }
                    }
                    catch
                    {
                        iconErrorProvider.SetError(majorTicDisplayCombo, "\"" + val + FenbeRex.ResourceText.GetText("is_not_a_valid_number"));
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fill up the ComboBox with voltage information.
        /// </summary>
        private void PopulateVoltageLists()
        {
            // The user-defined entry is added to both combos before any bus names, so it comes
            // first in lists that start out empty.
            leftComboBox.Items.Add(CTCCGraph.userDefinedLabel);
            rightComboBox.Items.Add(CTCCGraph.userDefinedLabel);

            // get information from graph
            if (null != m_Graph)
            {
                // DoReferenceVoltageList is called before any of the maps are read from the graph.
                m_Graph.DoReferenceVoltageList();

                //If it found Feeders, we fill up the voltage information
                if (0 < m_Graph.GetBusNameKVMap().Count)
                {
                    // Both combos list the keys of the GetBusNameKVMap map in its enumeration
                    // order. Without entries, all three maps point to the same ValueCache object;
                    // with no graph, the maps are not touched.
                    styleMap = m_Graph.GetBusNameKVMap();
                    majorTicMap = m_Graph.GetBusNameDbidMap();
                    minorTicMap = m_Graph.GetDbidBusNameMap();
                    foreach (string refKY in styleMap.Keys)
                    {
                        leftComboBox.Items.Add(refKY);
                        rightComboBox.Items.Add(refKY);
                    }
                }
                else
                {
                    //not available
                    styleMap = ValueCache;
                    majorTicMap = ValueCache;
                    minorTicMap = ValueCache;
                }
            }
        }

        private void PopulateColorList(ComboBox comboBox)
        {
            // BeginUpdate and EndUpdate hold off redrawing while the items are added. Items go in
            // ColorList order, which DrawColorItem relies on when it indexes ColorBrushes and
            // ColorList with the item index.
            comboBox.BeginUpdate();
            for (int i = 0; i < FenbeRex.ValueFormatter.ColorList.Length; i++)
            {
                comboBox.Items.Add(FenbeRex.ValueFormatter.ColorList[i]);
            }
            comboBox.EndUpdate();
        }

        /// <summary>
        /// Paints the sample grid inside logoPictureBox's bounds, clipped to that rectangle, and
        /// restores the previous clip afterwards. The offset passed is the picture box location
        /// less 40 in each direction. Grid lines are painted a second time, on top, when
        /// m_DrawGridLinesOnTop is set.
        /// </summary>
        private void PaintSampleGrid(object sender, PaintEventArgs e)
        {
            e.Graphics.FillRectangle(ControlLightBrush, logoPictureBox.Bounds);
            Region oldClip = e.Graphics.Clip;
            e.Graphics.Clip = new Region(logoPictureBox.Bounds);
            System.Drawing.Size offset = new System.Drawing.Size(logoPictureBox.Location.X - 40, logoPictureBox.Location.Y - 40);
            m_SampleGrid.OnPaint(offset, e.Graphics);
            if (m_Properties.m_GridProps.m_DrawGridLinesOnTop)
            {
                m_SampleGrid.OnPaintGridLines(offset, e.Graphics);
            }
            e.Graphics.Clip = oldClip;
        }

        /// <summary>
        /// Color and style changes for the same grid level share one apply method.
        /// </summary>
        private void OnMajorColorChanged(object sender, System.EventArgs e)
        {
            ApplyMajorGridStyle();
        }

        private void OnMinorColorChanged(object sender, System.EventArgs e)
        {
            ApplyMinorGridStyle();
        }

        private void OnMajorStyleChanged(object sender, System.EventArgs e)
        {
            ApplyMajorGridStyle();
        }

        private void OnMinorStyleChanged(object sender, System.EventArgs e)
        {
            ApplyMinorGridStyle();
        }

        /// <summary>
        /// Writes straight into m_Properties.m_GridProps as soon as a combo changes, before
        /// SaveProperties runs, then updates the sample grid and repaints the grid tab. Nothing
        /// happens while no color is selected, even if the style changed.
        /// </summary>
        private void ApplyMajorGridStyle()
        {
            object selectedColor = majorColorCombo.SelectedItem;
            LORDELINLineStyleEnum lineStyle = ParseLineStyle(majorPenStyleCombo.Text);
            if (selectedColor != null)
            {
                m_Properties.m_GridProps.SetMajorColor((Color)selectedColor);
                m_Properties.m_GridProps.m_MajorPenStyle = lineStyle;
                m_SampleGrid.SetGridProperties(m_Properties.m_GridProps);
                tabPageGrid.Invalidate();
            }
        }

        private void ApplyMinorGridStyle()
        {
            object selectedColor = minorColorCombo.SelectedItem;
            LORDELINLineStyleEnum lineStyle = ParseLineStyle(minorPenStyleCombo.Text);
            if (selectedColor != null)
            {
                m_Properties.m_GridProps.SetMinorColor((Color)selectedColor);
                m_Properties.m_GridProps.m_MinorPenStyle = lineStyle;
                m_SampleGrid.SetGridProperties(m_Properties.m_GridProps);
                tabPageGrid.Invalidate();
            }
        }

        /// <summary>
        /// Owner-draw for the color combos; a disabled combo draws nothing. An index below zero
        /// draws the "Various" text. The edit portion is filled entirely with the color. List rows
        /// get a square swatch as wide as the row is high, with the name starting 1.05 swatch
        /// widths from the left, so a 16-pixel row puts the text 16.8 pixels in. The selected row
        /// uses CaptionBrush with light text.
        /// </summary>
        private void DrawColorItem(object sender, DrawItemEventArgs e)
		{
			Control control = sender as Control;
            if (control.Enabled)
            {
                if (0 > e.Index)
                {
                    Rectangle r = e.Bounds;
                    e.Graphics.FillRectangle(ControlLightBrush, r);
                    e.Graphics.DrawString(FenbeRex.ResourceText.GetText("Various"), control.Font, ControlTextBrush, r.Left, r.Top);
                }
                else
                {
                    if (e.Index < FenbeRex.ValueFormatter.ColorBrushes.Length)
                    {
                        if (0 != (e.State & DrawItemState.ComboBoxEdit))
                        {
                            e.Graphics.FillRectangle(FenbeRex.ValueFormatter.ColorBrushes[e.Index], e.Bounds);
                        }
                        else
                        {
                            Rectangle r = e.Bounds;
                            r.Width = r.Height;
                            if (0 != (e.State & DrawItemState.Selected))
                            {
                                e.Graphics.FillRectangle(CaptionBrush, e.Bounds);
                                e.Graphics.DrawString(FenbeRex.ValueFormatter.ColorList[e.Index].Name, control.Font, ControlLightBrush, r.Left + r.Width * 1.05f, r.Top);
                            }
                            else
                            {
                                e.Graphics.FillRectangle(ControlLightBrush, e.Bounds);
                                e.Graphics.DrawString(FenbeRex.ValueFormatter.ColorList[e.Index].Name, control.Font, ControlTextBrush, r.Left + r.Width * 1.05f, r.Top);
                            }
                            e.Graphics.FillRectangle(FenbeRex.ValueFormatter.ColorBrushes[e.Index], r);
                        }
                    }
                }
            }
		}

		/// <summary>
		/// Uses the same "Various" and selection rules as DrawColorItem. Each row draws one
		/// horizontal line through its middle, in the style found at that index in
		/// COTILineStyle.GetLineStyleValues, so the combo items must follow that order. A pen width
		/// of 0 gives the thinnest line GDI+ draws.
		/// </summary>
		private void DrawLineStyleItem(object sender, DrawItemEventArgs e)
		{
			Control control = sender as Control;
            if (control.Enabled)
            {
                if (0 > e.Index)
                {
                    Rectangle r = e.Bounds;
                    e.Graphics.FillRectangle(ControlLightBrush, r);
                    e.Graphics.DrawString(FenbeRex.ResourceText.GetText("Various"), control.Font, ControlTextBrush, r.Left, r.Top);
                    return;
                }
                int[] linestyles = COTILineStyle.GetLineStyleValues();
                if (e.Index < linestyles.Length)
                {
                    Rectangle r = e.Bounds;
                    Pen pen = null;
                    if (0 != (e.State & DrawItemState.Selected))
                    {
                        e.Graphics.FillRectangle(CaptionBrush, r);
                        pen = new Pen(ControlLightBrush, 0);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(ControlLightBrush, r);
                        pen = new Pen(ControlTextBrush, 0);
                    }
                    int y = (r.Top + r.Bottom) / 2;
                    COTILineStyle.Apply((LORDELINLineStyleEnum)linestyles[e.Index], pen);
                    e.Graphics.DrawLine(pen, r.Left, y, r.Right, y);
                }
            }
		}

        /// <summary>
        /// Returns Black when nothing is selected. GetSelectedColorOrEmpty returns Color.Empty
        /// instead, so callers that need to can tell "no selection" apart from a real color.
        /// </summary>
        internal Color GetSelectedColor(ComboBox Combo)
		{
			if( null != Combo.SelectedItem )
			{
				return( ( System.Drawing.Color )Combo.SelectedItem );
			}
			return( System.Drawing.Color.Black );
		}

        internal Color GetSelectedColorOrEmpty(ComboBox Combo)
		{
			if( null != Combo.SelectedItem )
			{
				return( ( System.Drawing.Color )Combo.SelectedItem );
			}
			return( System.Drawing.Color.Empty );
		}

		internal void SetSelectedColor( ComboBox Combo, System.Drawing.Color Value )
		{

			if( null != Combo )
			{
                // Color.Empty clears the selection, so after setting Empty,
                // GetSelectedColorOrEmpty gives Empty again while GetSelectedColor gives Black. A
                // null combo is ignored.
                Combo.SelectedItem = Value != System.Drawing.Color.Empty ? (object)Value : null;
			}
		}


		/// <summary>
		/// Saves, then redraws the graph if there is one; with no graph, SaveProperties has already
		/// stored the defaults.
		/// </summary>
		private void OnApplyButtonClick( object sender, System.EventArgs e)
		{
            SaveProperties();
            if (null != m_Graph)
            {
                m_Graph.Redraw();
            }
		}


		/// <summary>
		/// Only the grid back color is refreshed on this event.
		/// </summary>
		private void OnPropertiesChanged( object sender, System.EventArgs e)
		{
            ApplyGridBackColor();
		}

        /// <summary>
        /// Loads one element's properties into the device tab. When the controller is ready, it
        /// first decides which controls are enabled and visible. Colors are editable when
        /// deviceColorCheck is checked or when there is no graph.
        /// </summary>
        private void LoadElementProperties(CGraphElementProperties props)
        {
            if (IsControllerReady())
            {
                bool isColorable, isLineColorable, isOverRidden;

                isColorable =
                    deviceColorCheck.CheckState == CheckState.Checked ||
                    null == m_Graph;
                // isLineColorable is computed before the CTransformerDamageCurve rule below. The
                // fill combos' Enabled state therefore ignores that rule, while their Visible
                // state follows isColorable.
                isLineColorable = isColorable && props.m_IsFilledShape;


                //
                // If this property is overridden, make it visible
                //

                isOverRidden = deviceColorCheck.CheckState == CheckState.Unchecked &&
                    null != props.m_NotSetColorObject;

                // With colors overridden, an element whose type's base type is
                // CTransformerDamageCurve is not colorable, and the pattern list is hidden.
                if (props.ColorPropertiesOverridden)
                {
                    isColorable &=
                        props.m_ElementType.BaseType != typeof(CTransformerDamageCurve);
                    isOverRidden = false;
                }


                fillStyleCombo.Enabled = isLineColorable;
                fillBackColorCombo.Enabled = isLineColorable;
                fillForeColorCombo.Enabled = isLineColorable;
                lineStyleCombo.Enabled = isColorable;
                legendPreview.Enabled = isColorable;
                deviceLineColorCombo.Enabled = isColorable;


                //
                // Checkbox Indeterminate Value
                //
                patternListBox.Visible = isOverRidden;
                labelColorSequence.Visible = isOverRidden;

                fillStyleCombo.Visible = isColorable;
                labelDeviceFillStyle.Visible = isColorable;
                fillBackColorCombo.Visible = isColorable;
                labelDeviceFillColor.Visible = isColorable;
                fillForeColorCombo.Visible = isColorable;
                labelDeviceForegroundColor.Visible = isColorable;
                lineStyleCombo.Visible = isColorable;
                lineStyleLabel.Visible = isColorable;
                legendPreview.Visible = isColorable;
                labelDeviceLineWidth.Visible = isColorable;
                deviceLineColorCombo.Visible = isColorable;
                labelDeviceLineColor.Visible = isColorable;
            }

            // CurrentNode is null while the controls are filled and is restored at the end. Any
            // code reached from the resulting change events that reads CurrentNode therefore sees
            // no node.
            TreeNode savedNode = CurrentNode;
            CurrentNode = null;

            if (props.m_IsFilledShape)
            {
                // Indeterminate, or a hatch style of -1, clears the fill style selection. Checked
                // selects the first entry. Any other hatch style is set as text by its enum name.
                CheckState isFill = props.CheckGraphElementIsFilledShape();
                switch (isFill)
                {
                    case CheckState.Indeterminate:
                        fillStyleCombo.SelectedItem = null;
                        break;

                    case CheckState.Checked:
                        fillStyleCombo.SelectedIndex = 0;
                        break;

                    case CheckState.Unchecked:
                        System.Drawing.Drawing2D.HatchStyle hatchStyle = props.GetGraphElementHatchStyle();

                        if ( hatchStyle == (System.Drawing.Drawing2D.HatchStyle)(-1) )
                        {
                            fillStyleCombo.SelectedItem = null;
                        }
                        else
                        {
                            fillStyleCombo.Text = hatchStyle.ToString();
                        }

                        break;
                }        

                SetSelectedColor(fillBackColorCombo, props.GetGraphElementFillColor());
                SetSelectedColor(fillForeColorCombo, props.GetGraphElementHatchColor());
            }
            else
            {
                // For shapes without a fill, all three fill combos are cleared.
                fillStyleCombo.SelectedIndex = -1;
                fillBackColorCombo.SelectedIndex = -1;
                fillForeColorCombo.SelectedIndex = -1;
            }

            LORDELINLineStyleEnum LineStyle = props.GetGraphElementLineStyle();
            // A line style of -1 clears the selection; any other value is shown by its enum name.
            if ((LORDELINLineStyleEnum)(-1) == LineStyle)
            {
                lineStyleCombo.SelectedItem = null;
            }
            else
            {
                lineStyleCombo.Text = LineStyle.ToString();
            }

            legendPreview.SetValue(props.GetGraphElementLineWidth());

            SetSelectedColor(deviceLineColorCombo, props.GetGraphElementLineColor());

            CurrentNode = savedNode;
        }

		private void UpdateLabelVisibility( CGraphElementProperties props )
		{
			// The label group is shown only when label properties exist and their text is not
			// empty.
			bool isEnabled = (null != props.m_LabelProperties) && ( 0 < props.m_LabelProperties.GetLabelText().Length );
			//
			// Set up the Components for Label Properties.
			//
			labelGroup.Visible = isEnabled;
			labelFillColorCheck.Visible = isEnabled;
        }

        /// <summary>
        /// controlGroupMap maps a key object to an ArrayList of controls; a key that is not in the
        /// map changes nothing. OnExtraAxisChecked uses the showGridCheck control itself as a key.
        /// </summary>
        private void SetControlGroupEnabled(object key, bool isEnabled)
        {
            if (controlGroupMap.ContainsKey(key))
            {
                ArrayList controls = (ArrayList)controlGroupMap[key];
                foreach (Control control in controls)
                {
                    control.Enabled = isEnabled;
                }
            }
        }

        private void SetControlGroupVisible(object key, bool isVisible)
        {
            if (controlGroupMap.ContainsKey(key))
            {
                ArrayList controls = (ArrayList)controlGroupMap[key];
                foreach (Control control in controls)
                {
                    control.Visible = isVisible;
                }
            }
        }

		/// <summary>
		/// Shows or hides the controls grouped under showGridCheck. When the box is turned on with
		/// nothing selected on the right, it selects the user-defined entry, the same default
		/// SaveProperties applies.
		/// </summary>
		private void OnExtraAxisChecked( object sender, System.EventArgs e)
		{
			SetControlGroupVisible( showGridCheck, showGridCheck.Checked );

			if( showGridCheck.Checked && rightComboBox.SelectedIndex < 0 )
			{
				int Indx = rightComboBox.Items.IndexOf( CTCCGraph.userDefinedLabel );
				if( 0 <= Indx )
				{
					rightComboBox.SelectedIndex = Indx;
				}
			}
		}
        #endregion
        #endregion
    }
}
