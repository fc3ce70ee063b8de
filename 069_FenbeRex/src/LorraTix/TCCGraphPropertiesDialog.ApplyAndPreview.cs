/*
 * Part of the graph properties dialog that moves values between its controls and the graph's
 * property objects, and draws the element preview. Selecting a tree node first commits the old
 * node's edits through ApplyChanges and ApplyToElement. LoadSelectedNode then fills the controls
 * for the new node, and GetPropertiesForNode maps any tree node to its property object.
 * CurrentNode is shared state: it is cleared while controls load, so the pen, brush and preview
 * code does nothing, and gridPen and fillBrush are rebuilt from the controls for OnPreviewPaint.
 * The remaining handlers write grid, axis, font, logo file and voltage display settings into
 * m_Properties or dialog fields and repaint the sample pages.
 */
namespace LorraTix
{
using RenvaRex;
  using System;
  using System.Collections;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.IO;
  using System.Windows.Forms;

  public partial class TCCGraphPropertiesDialog : Form
  {
    #region Sub Class Methods

    /// <summary>
    /// Fills the scale text box and the grid element combo from the stored voltage fields. With
    /// customCheckBox checked, it shows the auto-scale kV and auto-scale voltage and turns a
    /// UserDefined mode into DisplaykV. Otherwise it shows either the user-defined left value or
    /// the selected device's styleMap entry, plus deviceValue, and selects that device in
    /// leftComboBox.
    /// </summary>
    private void RefreshVoltageFields()
    {
      string displaykVString = string.Empty;
      float displaykVValue = -1F;
      DisplaykVEnum lastkVSelection = DisplayMode;

      if (customCheckBox.Checked)
      {
        displaykVString = FenbeRex.ValueFormatter.FormatkV(autoScaleVoltageKv);
        displaykVValue = autoScaleVoltage;

        if (DisplaykVEnum.UserDefined == lastkVSelection)
        {
          lastkVSelection = DisplaykVEnum.DisplaykV;
          DisplayMode = DisplaykVEnum.DisplaykV;
        }
      }
      else
      {
        // Without a graph or a selected device there is nothing to look up in styleMap, so the
        // mode is forced to UserDefined. Both the local copy and DisplayMode change, so the branch
        // below sees the new mode.
        if (m_Graph == null || 0 == selectedDeviceName.Length)
        {
          lastkVSelection = DisplaykVEnum.UserDefined;
          DisplayMode = DisplaykVEnum.UserDefined;
        }

        if (DisplaykVEnum.UserDefined == lastkVSelection)
        {
          // The device name becomes the user-defined label, so the IndexOf lookup below selects
          // that entry in leftComboBox.
          selectedDeviceName = CTCCGraph.userDefinedLabel;
          displaykVString = FenbeRex.ValueFormatter.FormatkV(leftValue);
        }
        else
        {
          // Reads the device's value from styleMap; this branch runs only with a graph, a
          // non-empty device name and a mode other than UserDefined.
          displaykVString = FenbeRex.ValueFormatter.FormatkV((float)styleMap[selectedDeviceName]);
        }

        displaykVValue = deviceValue;
        // A name missing from the combo gives -1 and leaves the current selection unchanged.
        int item = leftComboBox.Items.IndexOf(selectedDeviceName);
        if (0 <= item)
        {
          leftComboBox.SelectedIndex = item;
        }
      }

      scaleTextBox.Text = displaykVString;
      // ToDisplayValue boxes values below 1 as float and others as truncated int, so the combo
      // compares its items against a value of that type.
      gridElementCombo.SelectedItem = ToDisplayValue(displaykVValue);
    }

    /// <summary>
    /// Copies user edits back into the voltage fields and settles DisplayMode. In auto-scale mode a
    /// UserDefined mode becomes DisplaykV. Otherwise leftValue is read from the scale text, but
    /// only when the user-defined label is chosen, and deviceValue comes from the grid element
    /// combo. Does nothing while properties are loading.
    /// </summary>
    private void ApplyDisplayModeChange(bool autoScalekV)
    {
      if (isLoadingProperties)
      {
        return;
      }

      if (autoScalekV)
      {
        if (DisplaykVEnum.UserDefined == DisplayMode)
        {
          DisplayMode = DisplaykVEnum.DisplaykV;
        }
      }
      else
      {
        if (leftComboBox.Text.Equals(CTCCGraph.userDefinedLabel))
        {
          leftValue = TryParseFloat(scaleTextBox.Text);
        }

        deviceValue = TryParseFloat(gridElementCombo.SelectedItem.ToString());
      }

      // When the override box is enabled it has the final word and replaces whatever mode the
      // steps above chose: checked gives DisplaykV, unchecked gives DisplyNokV.
      if (overrideCheckBox.Enabled)
      {
        if (overrideCheckBox.Checked)
        {
          DisplayMode = DisplaykVEnum.DisplaykV;
        }
        else
        {
          DisplayMode = DisplaykVEnum.DisplyNokV;
        }
      }
    }

    /// <summary>
    /// Handles a toggle of customCheckBox. It enables the control group, stores the edits, and when
    /// the box is checked recomputes the auto-scale values from the graph, then refreshes the
    /// fields. The refresh must come last because RefreshVoltageFields reads the autoScaleVoltageKv
    /// set here.
    /// </summary>
    private void OnAutoScaleChanged(object sender, EventArgs e)
    {
      if (isLoadingProperties)
      {
        return;
      }

      SetControlGroupEnabled(customCheckBox, !(customCheckBox.Checked));
      ApplyDisplayModeChange(!(customCheckBox.Checked));

      if (m_Graph != null)
      {
        if (customCheckBox.Checked)
        {
          float autoScaleMarginkV;
          // CalculateAutoScale fills autoScaleVoltage and selectedDbid directly; the margin is
          // used only to derive autoScaleVoltageKv below.
          m_Graph.CalculateAutoScale(out autoScaleVoltage, out autoScaleMarginkV, out selectedDbid);

          // customValue falls back to empty when minorTicMap has no entry for the returned DBID.
          customValue = string.Empty;
          if (minorTicMap.ContainsKey(selectedDbid))
          {
            customValue = (string)minorTicMap[selectedDbid];
          }

          // A margin of zero or less falls back to the sample x-axis maximum. Either source is
          // divided by 1000, e.g. a margin of 13800 gives 13.8.
          if (0.0F >= autoScaleMarginkV)
          {
            autoScaleVoltageKv = m_SampleXAxis.MaxValue() / 1000f;
          }
          else
          {
            autoScaleVoltageKv = autoScaleMarginkV / 1000f;
          }
        }
        else if (selectedDeviceName.Length <= 0 || !styleMap.Contains(selectedDeviceName))
        {
          // Leaving auto-scale with no device, or with a device unknown to styleMap, switches to
          // UserDefined so RefreshVoltageFields does not look the device up.
          DisplayMode = DisplaykVEnum.UserDefined;
        }
      }

      RefreshVoltageFields();
      RefreshControls();
    }

    /// <summary>
    /// Stores grid visibility, enables the grid controls to match and redraws the sample grid.
    /// </summary>
    private void OnGridVisibleChanged(object sender, EventArgs e)
    {
      m_Properties.m_GridProps.m_Visible = showGridLinesCheck.Checked;
      SetControlGroupEnabled(showGridLinesCheck, showGridLinesCheck.Checked);

      RefreshGrid();
    }

    /// <summary>
    /// Writes the color, fill, line width and line style controls into one element's properties. An
    /// element in the common setting list is skipped unless deviceColorCheck is checked, and an
    /// indeterminate checkbox writes nothing. Each value is written only when it differs from the
    /// element's value. The exception is when the element's common setting state differs from the
    /// checkbox: then every available value is written.
    /// </summary>
    internal void ApplyToElement(CGraphElementProperties pElemProperties)
    {
      if (pElemProperties.m_InEditableCommonSettingList && !deviceColorCheck.Checked)
      {
        return;
      }

      if (CheckState.Indeterminate != deviceColorCheck.CheckState)
      {
        // True when the checkbox and the element disagree about custom colors. It forces every
        // write below, so the element ends up fully in the new mode.
        bool bCommonSettingsStateChanged = !(pElemProperties.GetCommonSettingState() == deviceColorCheck.CheckState);
        if (bCommonSettingsStateChanged)
        {
          pElemProperties.CustomizedColor = deviceColorCheck.Checked;
        }

        if (!deviceColorCheck.Checked)
        {
          // With custom colors off, the scheme index is written when the mode changed. It is also
          // written when an index is selected (0 or more) and it differs from the element's index,
          // or the element's device color index is indeterminate. An index below 0 is written only
          // on a mode change.
          if (bCommonSettingsStateChanged || ((0 <= m_SelectedDeviceColorIndex)
                && ((pElemProperties.GetColorSchemeIndex() != m_SelectedDeviceColorIndex)
                    || (CGraphElementProperties.s_IndeterminateIndex == pElemProperties.GetDeviceColorIndex()))))
          {
            pElemProperties.SetColorSchemeIndex(m_SelectedDeviceColorIndex);
          }
        }
        else
        {
          // An Empty color from a combo skips that write, so an unset combo leaves the element's
          // color as it is.
          Color customColor = Color.Empty;
          // Fill colors and fill style apply only to filled shapes; the line color, width and
          // style below apply to every element that gets here.
          if (pElemProperties.m_IsFilledShape)
          {
            customColor = GetSelectedColorOrEmpty(fillForeColorCombo);
            if (Color.Empty != customColor)
            {
              if (bCommonSettingsStateChanged ||
                  (customColor != pElemProperties.GetFillForeColor()))
              {
                pElemProperties.SetFillForeColor(customColor);
              }
            }

            customColor = GetSelectedColorOrEmpty(fillBackColorCombo);
            if (Color.Empty != customColor)
            {
              if (bCommonSettingsStateChanged ||
                  (customColor != pElemProperties.GetFillBackColor()))
              {
                pElemProperties.SetFillBackColor(customColor);
              }
            }

            if (null != fillStyleCombo.SelectedItem)
            {
              // The first fill style entry means solid; any other index is a hatch whose name is
              // the combo text.
              bool isSolid = (0 == fillStyleCombo.SelectedIndex);

              // An element whose hatch state is mixed is rewritten so its solid flag is made
              // definite.
              if (bCommonSettingsStateChanged ||
                  isSolid != pElemProperties.GetIsSolidFilled() ||
                  CheckState.Indeterminate == pElemProperties.GetHatchStyleCheckState())
              {
                pElemProperties.SetIsSolidFilled(isSolid);
              }

              if (!isSolid)
              {
                // ParseHatchStyle falls back to Horizontal when the text is not a HatchStyle name.
                HatchStyle hatch = ParseHatchStyle(fillStyleCombo.Text);
                if (bCommonSettingsStateChanged || hatch != pElemProperties.GetHatchStyle())
                {
                  pElemProperties.SetHatchStyle(hatch);
                }
              }
            }
          }

          customColor = GetSelectedColorOrEmpty(deviceLineColorCombo);
          if (Color.Empty != customColor)
          {
            if (bCommonSettingsStateChanged ||
                customColor != pElemProperties.GetLineColor())
            {
              // outline color
              pElemProperties.SetLineColor(customColor);
            }
          }

          // width
          if (legendPreview.GetMinimum() <= legendPreview.GetValue())
          {
            // Reached only when the preview value is at least its minimum, so a value below it
            // leaves the element's width untouched.
            if (bCommonSettingsStateChanged || pElemProperties.GetLineWidth() != legendPreview.GetValue())
            {
              pElemProperties.SetLineWidth(legendPreview.GetValue());
            }
          }

          // line style
          if (null != lineStyleCombo.SelectedItem)
          {
            // ParseLineStyle falls back to Solid for text that is not a line style name.
            LORDELINLineStyleEnum lineStyle = ParseLineStyle(lineStyleCombo.Text);

            if (bCommonSettingsStateChanged ||
                lineStyle != pElemProperties.GetLineStyle())
            {
              pElemProperties.SetLineStyle(lineStyle);
            }
          }
        }
      }
    }

    /// <summary>
    /// Commits the controls to the node held in CurrentNode, before a new node is loaded. The top
    /// node edits the graph-wide defaults in m_Properties; any other node edits its element
    /// properties. An indeterminate checkbox writes nothing. A determinate one writes when it
    /// differs from the stored value, or when the stored state is itself indeterminate.
    /// </summary>
    private void ApplyChanges()
    {
      if (IsControllerReady() && null != CurrentNode)
      {
        if (m_TopNode == CurrentNode)
        {
          if (CheckState.Indeterminate != showLabelCheck.CheckState &&
              showLabelCheck.CheckState != m_Properties.GetDefaultShowLabelState())
          {
            m_Properties.SetDefaultShowLabel(showLabelCheck.Checked);
          }

          if (CheckState.Indeterminate != showArrowCheck.CheckState &&
              showArrowCheck.CheckState != m_Properties.GetDefaultShowLabelArrowState())
          {
            m_Properties.SetDefaultShowLabelArrow(showArrowCheck.Checked);
          }

          if (CheckState.Indeterminate != showSettingCheck.CheckState &&
              showSettingCheck.CheckState != m_Properties.GetDefaultShowSettingState())
          {
            m_Properties.SetDefaultShowSetting(showSettingCheck.Checked);
          }

          if (CheckState.Indeterminate != showIdCheck.CheckState &&
              showIdCheck.CheckState != m_Properties.GetDefaultShowIDState())
          {
            m_Properties.SetDefaultShowID(showIdCheck.Checked);
          }

          // Both radios unchecked means the order was indeterminate when loaded and the user chose
          // neither, so nothing is written.
          if (labelFrontRadio.Checked != labelBackRadio.Checked)
          {
            if (labelFrontRadio.Checked != (LabelDisplayOrder.Front == m_Properties.GetDefaultLabelDisplayOrder()) ||
                CheckState.Indeterminate == m_Properties.GetDefaultLabelDisplayOrderState())
            {
              if (labelFrontRadio.Checked)
              {
                m_Properties.SetDefaultLabelDisplayOrder(LabelDisplayOrder.Front);
              }
              else
              {
                m_Properties.SetDefaultLabelDisplayOrder(LabelDisplayOrder.Back);
              }
            }
          }

          if (CheckState.Indeterminate != solidBackgroundCheck.CheckState &&
              solidBackgroundCheck.CheckState != m_Properties.GetDefaultSolidLabelBackgroundState())
          {
            m_Properties.SetDefaultSolidLabelBackground(solidBackgroundCheck.Checked);
          }
        }
        else
        {
          // prop is the node's own properties and receives the writes. searchProp is found with
          // lower-level search through skip levels and is mostly what the controls are compared
          // against. Either one being null ends the commit.
          CGraphElementProperties prop = GetPropertiesForNode(CurrentNode, false);
          if (null == prop)
          {
            return;
          }

          CGraphElementProperties searchProp = GetPropertiesForNode(CurrentNode, true);
          if (null == searchProp)
          {
            return;
          }

          if (CheckState.Indeterminate != showLabelCheck.CheckState)
          {
            if (showLabelCheck.Checked != searchProp.m_LabelProperties.Enabled ||
                CheckState.Indeterminate == searchProp.GetShowLabelState())
            {
              prop.SetShowLabel(showLabelCheck.Checked);
            }
          }

          if (CheckState.Indeterminate != showArrowCheck.CheckState)
          {
            if (showArrowCheck.Checked != searchProp.m_LabelProperties.EnableArrow ||
                CheckState.Indeterminate == searchProp.GetShowArrowState())
            {
              prop.SetShowArrow(showArrowCheck.Checked);
            }
          }

          if (CheckState.Indeterminate != showSettingCheck.CheckState)
          {
            if (showSettingCheck.Checked != searchProp.m_LabelProperties.ShowSetting ||
                CheckState.Indeterminate == searchProp.GetShowSettingState())
            {
              prop.SetShowSetting(showSettingCheck.Checked);
            }
          }

          if (CheckState.Indeterminate != showIdCheck.CheckState)
          {
            if (showIdCheck.Checked != searchProp.m_LabelProperties.ShowID ||
                CheckState.Indeterminate == searchProp.GetShowIdState())
            {
              prop.SetShowId(showIdCheck.Checked);
            }
          }

          if (labelFrontRadio.Checked != labelBackRadio.Checked)
          {
            if (labelFrontRadio.Checked != (LabelDisplayOrder.Front == prop.GetLabelDisplayOrder()) ||
                CheckState.Indeterminate == searchProp.GetLabelDisplayOrderState())
            {
              if (labelFrontRadio.Checked)
              {
                prop.SetLabelDisplayOrder(LabelDisplayOrder.Front);
              }
              else
              {
                prop.SetLabelDisplayOrder(LabelDisplayOrder.Back);
              }
            }
          }

          if (CheckState.Indeterminate != solidBackgroundCheck.CheckState)
          {
            if (solidBackgroundCheck.Checked != prop.m_LabelProperties.m_SolidBackground ||
                CheckState.Indeterminate == searchProp.GetSolidBackgroundState())
            {
              prop.SetSolidBackground(solidBackgroundCheck.Checked);
            }
          }

          // The factor text is applied only when there is no graph or the graph does not use
          // auto-shift voltage levels; in that mode LoadSelectedNode shows a read-only factor
          // instead.
          if (null == m_Graph || !m_Graph.UseAutoShiftVoltageLevel())
          {
            if (0 < revisionText.Text.Length)
            {
              float newScale = 1.0F;

              try
              {
                // Text that fails to parse becomes 1.0 and is then compared like any other value.
                newScale = float.Parse(revisionText.Text);
              }
              catch
              {
                newScale = 1.0F;
              }

              // Written when the value differs from searchProp's factor, or when searchProp's
              // stored log float is not valid, so an invalid stored value is replaced by the typed
              // one.
              if (!CMathLib.FloatEqual(searchProp.GetScaleFactor(), newScale)
                   || (!CMathLib.ValidLogFloat(searchProp.GetLogFloat())))
              {
                prop.SetScaleFactor(newScale);
              }
            }
          }

          // Elements the user cannot adjust keep only the label and scale settings above. Colors,
          // transformer options, alignment, time stamp, label text and label colors are not
          // applied to them.
          if (!prop.m_UserAdjustable)
          {
            return;
          }

          ApplyToElement(prop);

          if (prop.m_ElementType.BaseType == typeof(CTransformer))
          {
            if (null != prop.m_ExtraProps)
            {
              // The first checked radio wins; with none checked, the stored protection side is
              // kept.
              if (primaryRadio.Checked)
              {
                prop.m_ExtraProps[CTransformer.ProtectionSideKey] = TransformerDamageSide.Primary;
              }
              else if (secondaryRadio.Checked)
              {
                prop.m_ExtraProps[CTransformer.ProtectionSideKey] = TransformerDamageSide.Secondary;
              }
              else if (tertiaryRadio.Checked)
              {
                prop.m_ExtraProps[CTransformer.ProtectionSideKey] = TransformerDamageSide.Tertiary;
              }

              if (null != sideComboBox.SelectedItem)
              {
                prop.m_ExtraProps[CTransformer.FaultSideKey] = (TransformerDamageSide)sideComboBox.SelectedItem;
              }

              prop.m_ExtraProps[CTransformer.ShowOverloadKey] = extraCheckBox.Checked;
            }

            // With more than three child nodes, the third child (index 2) gets the current preview
            // pen color and a dotted style.
            if (CurrentNode.GetNodeCount(false) > 3)
            {
              CGraphElementProperties linePen = GetPropertiesForNode(CurrentNode.Nodes[2], true);
              if (linePen.m_LinePenProperties != null)
              {
                linePen.ApplyLowerNodeUpdate();
                linePen.m_LinePenProperties.SetColor(gridPen.Color);
                linePen.m_LinePenProperties.SetStyle(LORDELINLineStyleEnum.Dot);
              }
            }

            deviceLabelText.Visible = true;
            damageOptionsPanel.Visible = true;
          }
          else if (prop.m_ElementType.BaseType == typeof(CTransformerDamageCurve))
          {
            // A damage curve keeps its transformer options on the parent node's properties, so the
            // same radio, combo and checkbox values are written there.
            CGraphElementProperties parentProp =
                GetPropertiesForNode(CurrentNode.Parent, true);
            if (parentProp.m_ExtraProps != null)
            {
              if (primaryRadio.Checked)
              {
                parentProp.m_ExtraProps[CTransformer.ProtectionSideKey] = TransformerDamageSide.Primary;
              }
              else if (secondaryRadio.Checked)
              {
                parentProp.m_ExtraProps[CTransformer.ProtectionSideKey] = TransformerDamageSide.Secondary;
              }
              else if (tertiaryRadio.Checked)
              {
                parentProp.m_ExtraProps[CTransformer.ProtectionSideKey] = TransformerDamageSide.Tertiary;
              }

              if (null != sideComboBox.SelectedItem)
              {
                parentProp.m_ExtraProps[CTransformer.FaultSideKey] = (TransformerDamageSide)sideComboBox.SelectedItem;
              }

              parentProp.m_ExtraProps[CTransformer.ShowOverloadKey] = extraCheckBox.Checked;
            }

            // Only the curve named DamageCurveName restyles the parent's third child; other curves
            // under the transformer leave it alone.
            if (prop.m_DisplayName == CTransformerDamageCurve.DamageCurveName &&
                CurrentNode.Parent.GetNodeCount(false) > 3)
            {
              CGraphElementProperties itemProp = GetPropertiesForNode(CurrentNode.Parent.Nodes[2], false);
              if (itemProp.m_LinePenProperties != null)
              {
                itemProp.ApplyLowerNodeUpdate();
                itemProp.m_LinePenProperties.SetColor(gridPen.Color);
                itemProp.m_LinePenProperties.SetStyle(LORDELINLineStyleEnum.Dot);
              }
            }
          }
          else if (prop.m_IsGroupNode)
          {
            // apply to all child nodes
            int index;
            // Each child in the common setting list that has no custom color follows the group: it
            // takes the current pen color and a dashed style.
            for (index = 0; index < CurrentNode.Nodes.Count; index++)
            {
              CGraphElementProperties itemProp = GetPropertiesForNode(CurrentNode.Nodes[index], false);

              if (itemProp.m_LinePenProperties != null &&
                  itemProp.m_InEditableCommonSettingList &&
                  !itemProp.CustomizedColor)
              {
                itemProp.m_LinePenProperties.SetColor(gridPen.Color);
                itemProp.m_LinePenProperties.SetStyle(LORDELINLineStyleEnum.Dash);
              }
            }
          }

          if (CheckState.Indeterminate != checkBoxOne.CheckState)
          {
            if (checkBoxOne.Checked != searchProp.GetAlignLeft() ||
                CheckState.Indeterminate == searchProp.GetAlignLeftState())
            {
              prop.SetAlignLeft(checkBoxOne.Checked);
            }
          }

          if (CheckState.Indeterminate != checkBoxTwo.CheckState)
          {
            if (checkBoxTwo.Checked != searchProp.GetIncludeTimeStamp() ||
                CheckState.Indeterminate == searchProp.GetTimeStampState())
            {
              prop.SetIncludeTimeStamp(checkBoxTwo.Checked);
            }
          }

          // The label text goes to searchProp, while the label colors below go to prop.
          searchProp.m_LabelProperties.SetFormatText(deviceLabelText.Lines);

          Color newColor = GetSelectedColorOrEmpty(deviceLabelCombo);
          if (Color.Empty != newColor &&
              prop.GetColor() != newColor)
          {
            prop.SetColor(newColor);
          }

          newColor = GetSelectedColorOrEmpty(secondaryColorPicker);
          if (Color.Empty != newColor &&
              prop.GetBackColor() != newColor)
          {
            prop.SetBackColor(newColor);
          }

          // Called last, after every label field above has been set.
          prop.ApplyLabelUpdate();
        }
      }
    }

    /// <summary>
    /// Maps a tree node to its element properties, or returns null for null or the top node.
    /// Children of the top node carry in Tag either an index into elementProperties or an ArrayList
    /// whose first entry is that index. Deeper nodes resolve their parent first, without
    /// lower-level search, and then look up their own Tag through it.
    /// </summary>
    private CGraphElementProperties GetPropertiesForNode(TreeNode node, bool searchLowerLevel)
    {
      if (null != node && m_TopNode != node)
      {
        if (m_TopNode == node.Parent)
        {
          if (node.Tag is ArrayList)
          {
            ArrayList neOpIndex = node.Tag as ArrayList;

            CGraphElementProperties findMe = elementProperties[(int)neOpIndex[0]];
            // With searchLowerLevel, a skip-level entry is replaced by the properties
            // FindSearchPathProperties finds along the node's Tag.
            if (searchLowerLevel && null != findMe &&
                findMe.m_SkipLevel)
            {
              findMe = findMe.FindSearchPathProperties(node.Tag, true);
            }
            return findMe;
          }

          return elementProperties[(int)node.Tag];
        }

        CGraphElementProperties findParent =
          GetPropertiesForNode(node.Parent, false);
        // While the parent is a skip level and this node's Tag is the int 0, the lookup descends
        // through the parent's ArrayList tag before the node's own Tag is resolved.
        while (findParent.m_SkipLevel && (node.Tag is int && 0 == (int)node.Tag))
        {
          findParent =
            findParent.FindSearchPathProperties(
            node.Parent.Tag as ArrayList, true);
        }

        return findParent.FindSearchPathProperties(node.Tag, false);
      }

      return null;
    }

    /// <summary>
    /// Fills every control from the node selected in elementTree. CurrentNode is cleared first and
    /// set again only after the controls are loaded, so the pen, brush and preview methods that
    /// check it do nothing meanwhile. For adjustable elements, the pen and brush are rebuilt
    /// explicitly at the end.
    /// </summary>
    private void LoadSelectedNode()
    {
      bool isEditing = IsControllerReady();

      m_DeviceColorOrder = null;

      SetDeviceControlsEnabled(isEditing);

      // The guard checks the node stored by the caller, but the data is read from
      // elementTree.SelectedNode.
      if (CurrentNode != null)
      {
        // Layout is suspended while many controls change; both exits below resume it.
        generalTab.SuspendLayout();
        TreeNode treeSelect = elementTree.SelectedNode;
        dialogTitleLabel.Text = string.Format("{0} {1}", dialogCaption, treeSelect.FullPath);

        CurrentNode = null;

        if (m_TopNode == treeSelect)
        {
          SetDeviceMode(false, true);

          showLabelCheck.CheckState = m_Properties.GetDefaultShowLabelState();
          showArrowCheck.CheckState = m_Properties.GetDefaultShowLabelArrowState();
          showSettingCheck.CheckState = m_Properties.GetDefaultShowSettingState();
          solidBackgroundCheck.CheckState = m_Properties.GetDefaultSolidLabelBackgroundState();

          showSettingCheck.Enabled = true;

          CheckState newTemp = m_Properties.GetDefaultLabelDisplayOrderState();
          // An indeterminate order leaves both radios unchecked, which ApplyChanges treats as no
          // change.
          labelFrontRadio.Checked = (CheckState.Checked == newTemp);
          labelBackRadio.Checked = (CheckState.Unchecked == newTemp);

          SetLabelControlsEnabled(false);

          CurrentNode = treeSelect;
          generalTab.ResumeLayout();
          return;
        }

        CGraphElementProperties prop = GetPropertiesForNode(treeSelect, true);

        SetDeviceMode(prop.m_UserAdjustable, !prop.m_InEditableCommonSettingList);

        showLabelCheck.CheckState = prop.GetShowLabelState();
        showArrowCheck.CheckState = prop.GetShowArrowState();

        showSettingCheck.CheckState = prop.GetShowSettingState();
        // The setting and ID boxes are disabled for time measurement and crosshair elements.
        showSettingCheck.Enabled = prop.m_ElementType != typeof(CTimeMeasurement) && prop.m_ElementType != typeof(Crosshair);

        showIdCheck.CheckState = prop.GetShowIdState();
        showIdCheck.Enabled = prop.m_ElementType != typeof(CTimeMeasurement) && prop.m_ElementType != typeof(Crosshair);

        if (CheckState.Indeterminate == prop.GetLabelDisplayOrderState())
        {
          labelFrontRadio.Checked = false;
          labelBackRadio.Checked = false;
        }
        else if (LabelDisplayOrder.Front == prop.GetLabelDisplayOrder())
        {
          labelFrontRadio.Checked = true;
        }
        else
        {
          labelBackRadio.Checked = true;
        }

        solidBackgroundCheck.CheckState = prop.GetSolidBackgroundState();

        // The factor box is shown for every element type except time measurements, crosshairs and
        // auto-shift arrows. In auto-shift mode it is also hidden when the factor is 1 or at most
        // 0; otherwise it shows the factor read-only.
        bool bIsAutoShift = prop.m_ElementType != typeof(CTimeMeasurement) &&
                            prop.m_ElementType != typeof(Crosshair) &&
                            prop.m_ElementType != typeof(CAutoShiftArrow);

        revisionText.ReadOnly = false;

        if (bIsAutoShift)
        {
          if (null == m_Graph || !m_Graph.UseAutoShiftVoltageLevel())
          {
            // Without automatic shifting, the box shows the stored log float, or stays empty when
            // that value is not valid.
            float temp = prop.GetLogFloat();
            if (CMathLib.ValidLogFloat(temp))
            {
              revisionText.Text = temp.ToString();
            }
            else
            {
              revisionText.Text = string.Empty;
            }
          }
          else if (CMathLib.FloatEqual(1.0F, prop.GetAutoShiftFactor()) || CMathLib.FloatGE(0.0F, prop.GetAutoShiftFactor()))
          {
            bIsAutoShift = false;
          }
          else
          {
            revisionText.ReadOnly = true;
            factorLabel.Text = FenbeRex.ResourceText.GetText("Auto_Shift_Factor");
            revisionText.Text = FenbeRex.ValueFormatter.FormatFactor(prop.GetAutoShiftFactor()).ToString();
          }
        }
        revisionText.Visible = bIsAutoShift;
        factorLabel.Visible = bIsAutoShift;

        if (prop.m_UserAdjustable)
        {
          // The device color sequence is listed only for elements outside the common setting list.
          if (null != prop.m_DeviceColorSelectionSet && !prop.m_InEditableCommonSettingList)
          {
            m_DeviceColorOrder = prop.m_DeviceColorSelectionSet.m_DeviceColorSequence;
          }

          patternListBox.Items.Clear();

          if (null != m_DeviceColorOrder)
          {
            deviceColorCheck.CheckState = prop.GetCommonSettingState();
            deviceColorCheck.Visible = true;

            m_SelectedDeviceColorIndex = prop.GetDeviceColorIndex();
            patternListBox.Items.AddRange(m_DeviceColorOrder);
          }
          else
          {
            deviceColorCheck.CheckState = prop.GetCommonSettingState();
            // Without a sequence, the custom color box is shown only for common list members that
            // are not transformer damage curves.
            deviceColorCheck.Visible = prop.m_InEditableCommonSettingList && prop.m_ElementType.BaseType != typeof(CTransformerDamageCurve);
          }

          // These run while CurrentNode is still null, so any pen or brush handler they trigger
          // does nothing.
          LoadElementProperties(prop);
          UpdateLabelVisibility(prop);

          CurrentNode = treeSelect;

          checkBoxOne.CheckState = prop.GetAlignLeftState();

          if (isEditing)
          {
            // Alignment is editable only while editing is possible and the element allows
            // overriding it.
            checkBoxOne.Enabled = prop.CanOverrideLabelAlignment();
          }

          checkBoxTwo.CheckState = prop.GetTimeStampState();

          deviceLabelText.Lines = prop.m_LabelProperties.m_FormatText.ToArray(typeof(string)) as string[];

          SetSelectedColor(deviceLabelCombo, prop.GetColor());

          SetSelectedColor(secondaryColorPicker, prop.GetBackColor());

          if (prop.m_ElementType.BaseType == typeof(CTransformer))
          {
            if (prop.m_ExtraProps != null)
            {
              UpdateTransformerOptions(prop, prop.m_ExtraProps[CTransformer.FaultSideKey],
                prop.m_ExtraProps[CTransformer.ProtectionSideKey]);

              extraCheckBox.Checked = (bool)(prop.m_ExtraProps[CTransformer.ShowOverloadKey]);
            }

            UpdateDamageFactorLabel(prop, true);
          }
          else if (prop.m_ElementType.BaseType == typeof(CTransformerDamageCurve))
          {
            CGraphElementProperties parentProp =
                GetPropertiesForNode(treeSelect.Parent, true);
            if (parentProp.m_ExtraProps != null)
            {
              UpdateTransformerOptions(parentProp, parentProp.m_ExtraProps[CTransformer.FaultSideKey],
                parentProp.m_ExtraProps[CTransformer.ProtectionSideKey]);

              extraCheckBox.Checked = (bool)(parentProp.m_ExtraProps[CTransformer.ShowOverloadKey]);
            }

            // Only the main and infrequent damage curves show the scale factor.
            UpdateDamageFactorLabel(prop,
              prop.GetDisplayName().Equals(CTransformerDamageCurve.DamageInfrequentCurveName) || prop.GetDisplayName().Equals(CTransformerDamageCurve.DamageCurveName));
          }
          else if (prop.m_IsGroupNode)
          {
            transformerOptionsGroup.Visible = false;

            // Loading a group also restyles its common, non-customized children with the group's
            // color and a dashed line, the same rule ApplyChanges applies with the pen color.
            for (int i = 0; i < CurrentNode.Nodes.Count; i++)
            {
              CGraphElementProperties selectionProp =
                  GetPropertiesForNode(CurrentNode.Nodes[i], false);

              if (selectionProp.m_LinePenProperties != null &&
                  selectionProp.m_InEditableCommonSettingList &&
                  !selectionProp.CustomizedColor)
              {
                selectionProp.m_LinePenProperties.SetColor(prop.GetColor());
                selectionProp.m_LinePenProperties.SetStyle(LORDELINLineStyleEnum.Dash);
              }
            }
          }
          else
          {
            transformerOptionsGroup.Visible = false;
          }

          // Rebuilt after CurrentNode is set, since both do nothing without it.
          UpdateFillBrush();
          UpdateLinePen();
        }
        else
        {
          // Non-adjustable elements show only the notice and the label checkbox; their color
          // controls are not loaded.
          CurrentNode = treeSelect;
          notAdjustableLabel.Visible = true;
          showLabelCheck.Visible = true;
        }

        SetLabelControlsEnabled(!prop.m_IsGroupNode);

        generalTab.ResumeLayout();

        legendTitlesTabPage.Invalidate();
      }
    }

    /// <summary>
    /// Shows the scale factor of a transformer's main damage curve when its extra damage curve is
    /// enabled and showFactor is set. The text uses one or two decimals, e.g. 2 gives "2.0" and
    /// 1.25 gives "1.25". With no graph or no prop, both controls are hidden; if the DBID does not
    /// find a transformer, they are left as they were.
    /// </summary>
    internal void UpdateDamageFactorLabel(CGraphElementProperties prop, bool showFactor)
    {
      if (null != m_Graph && null != prop)
      {
        CTransformer transformer = m_Graph.FindElement((DBID)prop.m_DBID) as CTransformer;
        if (null != transformer)
        {
          bool visible = transformer.ExtraDamageCurve.Enabled && showFactor;
          scaleFactorLabel.Visible = visible;
          scaleFactorBox.Visible = visible;
          scaleFactorBox.Text = transformer.GetMainDamageCurve().ScaleFactor.ToString("0.0#");
        }
      }
      else
      {
        scaleFactorLabel.Visible = false;
        scaleFactorBox.Visible = false;
      }
    }

    internal string GetSelectedNodeText()
    {
      // Returns null when there is no tree or no selection.
      if (null != elementTree && null != elementTree.SelectedNode)
      {
        return elementTree.SelectedNode.Text;
      }

      return null;
    }

    /// <summary>
    /// Searches only the root-level nodes for an exact text match, and the first match wins. With
    /// no match the selection is cleared.
    /// </summary>
    internal void SetSelectedNodeByText(string text)
    {
      for (int i = 0; i < elementTree.Nodes.Count; i++)
      {
        if (elementTree.Nodes[i].Text == text)
        {
          elementTree.SelectedNode = elementTree.Nodes[i];
          return;
        }
      }

      elementTree.SelectedNode = null;
    }

    /// <summary>
    /// Paints a preview of the selected element in the axisPanel area: a filled, outlined rectangle
    /// for filled shapes, otherwise a line. The graphics transform is scaled by DefaultGap, so the
    /// pen width is drawn scaled. The coordinates first go through the inverse scale so the shape
    /// still lands in the panel; e.g. with a factor of 2, a point at (100, 50) becomes (50, 25) and
    /// is drawn back at (100, 50).
    /// </summary>
    private void OnPreviewPaint(object sender, PaintEventArgs e)
    {
      Rectangle area = new Rectangle(axisPanel.Location, axisPanel.Size);
      // The background is filled for every node, including the top node, which draws nothing else.
      e.Graphics.FillRectangle(ControlLightBrush, area);

      if (CurrentNode != null && m_TopNode != CurrentNode)
      {
        CGraphElementProperties prop = GetPropertiesForNode(CurrentNode, true);

        if (prop.m_UserAdjustable && null != fillBrush && null != gridPen)
        {
          // The old transform is kept and restored at the end, so later painting is not scaled.
          Matrix oldTransform = e.Graphics.Transform.Clone();
          Matrix scale = new Matrix();
          scale.Scale(DefaultGap, DefaultGap);
          Matrix inverse = new Matrix();
          inverse.Scale(1F / DefaultGap, 1F / DefaultGap);

          e.Graphics.Transform = scale;

          if (prop.m_IsFilledShape)
          {
            Rectangle shape = area;
            // Keeps a 10-pixel margin inside the panel on every side.
            shape.Inflate(-10, -10);

            // The size is transformed as a point, which works because the matrix only scales.
            Point[] corners = new Point[] { shape.Location, (Point)shape.Size };
            inverse.TransformPoints(corners);
            shape.Location = corners[0];
            shape.Size = (Size)corners[1];

            e.Graphics.FillRectangle(fillBrush, shape);
            e.Graphics.DrawRectangle(gridPen, shape);
          }
          else
          {
            Point start = Point.Empty;
            Point end = Point.Empty;

            // A wide panel gets a horizontal line through its middle, and a tall or square one a
            // vertical line, each 10 pixels in from the ends.
            if (axisPanel.Width > axisPanel.Height)
            {
              int middleY = axisPanel.Top + axisPanel.Height / 2;
              start = new Point(axisPanel.Left + 10, middleY);
              end = new Point(axisPanel.Right - 10, middleY);
            }
            else
            {
              int middleX = axisPanel.Left + axisPanel.Width / 2;
              start = new Point(middleX, axisPanel.Top + 10);
              end = new Point(middleX, axisPanel.Bottom - 10);
            }

            Point[] points = new Point[] { start, end };
            inverse.TransformPoints(points);
            e.Graphics.DrawLine(gridPen, points[0], points[1]);
          }

          e.Graphics.Transform = oldTransform;
        }
      }
    }

    /// <summary>
    /// Any color change rebuilds both the preview pen and the preview brush.
    /// </summary>
    private void OnColorsChanged(object sender, EventArgs e)
    {
      UpdateLinePen();
      UpdateFillBrush();
    }

    /// <summary>
    /// Rebuilds gridPen, the preview pen, for the current element. The pen comes from the line
    /// color, width and style controls when custom colors are on, when the element is in the common
    /// list, or when there is no graph and a color index is selected. Otherwise it is the element's
    /// device pen, then the pen at the selected index of its color set, then the default table pen,
    /// in that order of preference.
    /// </summary>
    private void UpdateLinePen()
    {
      if (CurrentNode != null && m_TopNode != CurrentNode)
      {
        CGraphElementProperties prop = GetPropertiesForNode(CurrentNode, true);

        // && binds tighter than ||, so the last test reads: no graph and a selected index.
        if (CheckState.Checked == deviceColorCheck.CheckState ||
            prop.m_InEditableCommonSettingList ||
            (null == m_Graph) && (0 <= m_SelectedDeviceColorIndex))
        {
          Pen prevPen = gridPen;
          float width = legendPreview.GetValue();
          gridPen = new Pen(GetSelectedColor(deviceLineColorCombo), width);
          COTILineStyle.Apply(ParseLineStyle(lineStyleCombo.Text), gridPen);

          // Without a graph, for an element with its own color set: if the old preview pen is the
          // set's stored pen for the index, the set takes the new pen and the pattern list
          // repaints. Either way the preview then uses the set's pen, so an unrelated earlier pen
          // never replaces the set's entry.
          if ((null == m_Graph) && (!deviceColorCheck.Checked)
              && null != prop.m_DeviceColorSelectionSet &&
              !prop.m_InEditableCommonSettingList)
          {
            if (ReferenceEquals(prevPen,
                  prop.m_DeviceColorSelectionSet.GetPen(m_SelectedDeviceColorIndex)))
            {
              prop.m_DeviceColorSelectionSet.SetPen(m_SelectedDeviceColorIndex, gridPen);
              patternListBox.Invalidate();
            }

            gridPen = prop.m_DeviceColorSelectionSet.GetPen(m_SelectedDeviceColorIndex);
          }
        }
        else if ((0 > m_SelectedDeviceColorIndex || null == prop.m_DeviceColorSelectionSet) &&
                 null != prop.GetDevicePen())
        {
          gridPen = prop.GetDevicePen();
        }
        else if (null != prop.m_DeviceColorSelectionSet)
        {
          gridPen = prop.m_DeviceColorSelectionSet.GetPen(m_SelectedDeviceColorIndex);
        }
        else
        {
          gridPen = CGraphElementColorsTableEntry.GetDefaultInstance().GetDevicePen();
        }

        legendTitlesTabPage.Invalidate();
      }
    }

    /// <summary>
    /// Chooses the boxed type for the combo. Values below 1 keep their fraction as float, e.g. 0.48
    /// stays 0.48; larger values are truncated to int, e.g. 13.8 becomes 13.
    /// </summary>
    private object ToDisplayValue(float aValue)
    {
      if (1.0F > aValue)
      {
        return aValue;
      }

      return (int)aValue;
    }

    /// <summary>
    /// Converts a text string to a hatch style
    /// </summary>
    /// <param name="sHatchStyle"></param>
    /// <returns></returns>
    private HatchStyle ParseHatchStyle(string sHatchStyle)
    {
      // Horizontal is returned when the text is not a HatchStyle name, including null or empty
      // text.
      HatchStyle hatchStyle = HatchStyle.Horizontal;

      try
      {
        hatchStyle = (HatchStyle)Enum.Parse(typeof(HatchStyle), sHatchStyle);
      }
      catch
      {
      }

      return hatchStyle;
    }

    /// <summary>
    /// Converts a text string to a line style
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    private LORDELINLineStyleEnum ParseLineStyle(string s)
    {
      // Solid is returned when the text does not parse.
      LORDELINLineStyleEnum lineStyle = LORDELINLineStyleEnum.Solid;

      try
      {
        lineStyle = (LORDELINLineStyleEnum)Enum.Parse(typeof(LORDELINLineStyleEnum), s);
      }
      catch
      {
      }

      return lineStyle;
    }

    /// <summary>
    /// Rebuilds fillBrush, the preview brush, choosing its source the same way UpdateLinePen
    /// chooses the pen. Solid fills use the back color, hatched fills combine the fore and back
    /// colors, and shapes that are not filled use the line color.
    /// </summary>
    private void UpdateFillBrush()
    {
      if (CurrentNode != null && m_TopNode != CurrentNode)
      {
        CGraphElementProperties prop = GetPropertiesForNode(CurrentNode, true);

        if (CheckState.Checked == deviceColorCheck.CheckState ||
           prop.m_InEditableCommonSettingList ||
           (null == m_Graph) && (0 <= m_SelectedDeviceColorIndex))
        {
          Brush prevBrush = fillBrush;

          if (prop.m_IsFilledShape)
          {
            if (0 == fillStyleCombo.SelectedIndex)
            {
              fillBrush =
                new SolidBrush(GetSelectedColor(fillBackColorCombo));
            }
            else
            {
              fillBrush =
                new HatchBrush(ParseHatchStyle(fillStyleCombo.Text),
                GetSelectedColor(fillForeColorCombo),
                GetSelectedColor(fillBackColorCombo));
            }
          }
          else
          {
            fillBrush =
              new SolidBrush(GetSelectedColor(deviceLineColorCombo));
          }

          // The brush in the element's color set is replaced only when the set still holds the
          // previous preview brush at the selected index; the preview then uses the set's brush.
          if ((null == m_Graph) && (!deviceColorCheck.Checked)
              && null != prop.m_DeviceColorSelectionSet)
          {
            if (ReferenceEquals(prevBrush,
                  prop.m_DeviceColorSelectionSet.GetBrush(m_SelectedDeviceColorIndex)))
            {
              prop.m_DeviceColorSelectionSet.SetBrush(m_SelectedDeviceColorIndex, fillBrush);
              patternListBox.Invalidate();
            }

            fillBrush = prop.m_DeviceColorSelectionSet.GetBrush(m_SelectedDeviceColorIndex);
          }
        }
        else if ((0 > m_SelectedDeviceColorIndex || null == prop.m_DeviceColorSelectionSet) &&
                 null != prop.GetFillBrush())
        {
          fillBrush = prop.GetFillBrush();
        }
        else if (null != prop.m_DeviceColorSelectionSet)
        {
          fillBrush =
            prop.m_DeviceColorSelectionSet.GetBrush(m_SelectedDeviceColorIndex);
        }
        else
        {
          fillBrush =
            CGraphElementColorsTableEntry.GetDefaultInstance().GetDeviceBrush();
        }

        legendTitlesTabPage.Invalidate();
      }
    }

    private void RefreshGrid()
    {
      // Pushes the grid properties to the sample grid and repaints its tab.
      m_SampleGrid.SetGridProperties(m_Properties.m_GridProps);
      tabPageGrid.Invalidate();
    }

    private void ApplyGridBackColor()
    {
      // Does nothing without a selected color; otherwise the color and the track bar alpha are
      // written together.
      if (null != backColorCombo.SelectedItem)
      {
        m_Properties.m_GridProps.m_BackColor.SetColor(
          GetSelectedColor(backColorCombo));
        m_Properties.m_GridProps.m_BackColor.SetAlpha(
          backAlphaTrackBar.Value);

        RefreshGrid();
      }
    }

    private void OnFillStyleChanged(object sender, EventArgs e)
    {
      UpdateFillBrush();
    }

    private void OnChooseLabelFont(object sender, EventArgs e)
    {
      // Label fonts are limited to 4 to 10 points in the dialog, and the chosen font is stored
      // only on OK.
      fontDialog.Font = defaultFont;
      fontDialog.MinSize = 4;
      fontDialog.MaxSize = 10;

      if (fontDialog.ShowDialog(this) == DialogResult.OK)
      {
        defaultFont = fontDialog.Font;
      }
    }

    private void OnChooseTitleFont(object sender, EventArgs e)
    {
      // Title fonts are limited to 8 to 16 points.
      fontDialog.Font = titleFont;
      fontDialog.MinSize = 8;
      fontDialog.MaxSize = 16;

      if (fontDialog.ShowDialog(this) == DialogResult.OK)
      {
        titleFont = fontDialog.Font;
      }
    }

    /// <summary>
    /// Edits the selected element's font, or the default label setting font when the top node or no
    /// node is selected. A MinSize and MaxSize of 0 leave the size range open.
    /// </summary>
    private void OnChooseElementFont(object sender, EventArgs e)
    {
      if (CurrentNode != null && m_TopNode != CurrentNode)
      {
        CGraphElementProperties selectedProp = GetPropertiesForNode(CurrentNode, true);

        fontDialog.Font = selectedProp.GetFont();
        fontDialog.MinSize = 0;
        fontDialog.MaxSize = 0;

        if (fontDialog.ShowDialog(this) == DialogResult.OK)
        {
          selectedProp.SetFont(fontDialog.Font);
        }
      }
      else
      {
        fontDialog.Font = m_Properties.GetDefaultLabelSettingFont();
        fontDialog.MinSize = 0;
        fontDialog.MaxSize = 0;

        if (fontDialog.ShowDialog(this) == DialogResult.OK)
        {
          m_Properties.SetDefaultLabelSettingFont(fontDialog.Font);
        }
      }
    }

    private void OnGridBackColorChanged(object sender, EventArgs e)
    {
      ApplyGridBackColor();
    }

    private void OnKeepSquareChanged(object sender, EventArgs e)
    {
      m_Properties.m_GridProps.m_KeepSquare = keepSquareCheck.Checked;
      RefreshGrid();
    }

    private void OnDrawGridLinesOnTopChanged(object sender, EventArgs e)
    {
      m_Properties.m_GridProps.m_DrawGridLinesOnTop = gridLinesOnTopCheck.Checked;
      RefreshGrid();
    }

    private void OnBrowseRequested(object sender, EventArgs e)
    {
      SaveProperties();
    }

    /// <summary>
    /// Pushes both axis property sets to the sample axes and repaints the grid tab that shows them.
    /// </summary>
    private void RefreshAxisSamples()
    {
      m_SampleXAxis.SetAxisProperties(m_Properties.m_XAxisProps);
      m_SampleYAxis.SetAxisProperties(m_Properties.m_YAxisProps);

      tabPageGrid.Invalidate();
    }

    /// <summary>
    /// One color goes to the default preferences, both axes and extra axis 0, and then the samples
    /// are redrawn.
    /// </summary>
    internal void ApplyAxisColor()
    {
      Color ourColor = GetSelectedColor(axisColorCombo);

      m_Properties.SetDefaultPreferencesColor(ourColor);
      m_Properties.m_XAxisProps.SetColor(ourColor);
      m_Properties.m_YAxisProps.SetColor(ourColor);
      m_Properties.ExtraAxisProps(0).SetColor(ourColor);

      RefreshAxisSamples();
    }

    private void OnAxisColorClicked(object sender, EventArgs e)
    {
      ApplyAxisColor();
    }

    /// <summary>
    /// The first browse button fills the right logo fields and the second fills the left ones.
    /// </summary>
    private void OnFirstFileBrowse(object sender, EventArgs e)
    {
      BrowseFile(rightLogoText, showRightTitleCheck);
    }

    private void OnSecondFileBrowse(object sender, EventArgs e)
    {
      BrowseFile(leftLogoText, showLeftTitleCheck);
    }

    /// <summary>
    /// Lets the user pick a file for the text box, and checks the matching box when the text is not
    /// empty. When the project folder exists, the dialog opens there and the chosen path is stored
    /// relative to it.
    /// </summary>
    private void BrowseFile(TextBox textBox, CheckBox checkBox)
    {
      try
      {
        string graphLocation = string.Empty;

        if (m_Graph != null)
        {
          graphLocation =
            Path.GetDirectoryName(m_Graph.m_Projects.GetProjectPath());
          if (0 < graphLocation.Length && Directory.Exists(graphLocation))
          {
            // The trailing backslash makes the folder a directory URI; without it MakeRelativeUri
            // would treat the last folder as a file and keep its name in the result.
            graphLocation += "\\";
            openFileDialog.InitialDirectory = graphLocation;
          }
          else
          {
            graphLocation = string.Empty;
          }
        }

        string oldTextPath = FenbeRex.FileAndPropertyHelper.ResolveFilePath(
          textBox.Text, graphLocation);
        openFileDialog.FileName = oldTextPath;

        if (DialogResult.OK ==
            openFileDialog.ShowDialog())
        {
          if (0 < graphLocation.Length)
          {
            // E.g. folder C:\Proj\ and file C:\Proj\img\logo.png give img/logo.png, which is
            // unescaped and becomes img\logo.png; a file outside the folder gives a path starting
            // with ..\.
            Uri fileUri = new Uri(openFileDialog.FileName);
            Uri dirUri = new Uri(graphLocation);
            Uri relOfFile = dirUri.MakeRelativeUri(fileUri);
            string sCheck = Uri.UnescapeDataString(relOfFile.ToString());
            sCheck = sCheck.Replace("/", "\\");
            textBox.Text = sCheck;
          }
          else
          {
            textBox.Text = openFileDialog.FileName;
          }
        }

        // Runs even after a cancelled dialog, so an existing path also checks the box.
        if (0 < textBox.Text.Length)
        {
          checkBox.Checked = true;
        }
      }
      catch
      {
        // Any exception in the steps above shows the invalid filename message with the current
        // text.
        MessageBox.Show(String.Format(FenbeRex.ResourceText.GetText("Invalid_filename"), textBox.Text));
      }
    }

    private void OnNoteFontClicked(object sender, EventArgs e)
    {
      // Legend text font; the size range is left open.
      fontDialog.Font = legendTextFont;
      fontDialog.MinSize = 0;
      fontDialog.MaxSize = 0;

      if (fontDialog.ShowDialog(this) == DialogResult.OK)
      {
        legendTextFont = fontDialog.Font;
      }
    }

    /// <summary>
    /// Commits the edits for the old node before CurrentNode moves on; swapping these steps would
    /// write the old controls into the new node.
    /// </summary>
    private void OnNodeSelected(object sender,
      TreeViewEventArgs e)
    {
      ApplyChanges();

      CurrentNode = elementTree.SelectedNode;
      LoadSelectedNode();
    }

    private void OnFooterFontClicked(object sender, EventArgs e)
    {
      // Legend title font; the size range is left open.
      fontDialog.Font = legendTitleFont;
      fontDialog.MinSize = 0;
      fontDialog.MaxSize = 0;

      if (fontDialog.ShowDialog(this) == DialogResult.OK)
      {
        legendTitleFont = fontDialog.Font;
      }
    }

    /// <summary>
    /// Once the dialog is initialized, typing circuit text while the legend property does not show
    /// the circuit checks the show circuit box. The test reads the stored property, not the box.
    /// </summary>
    private void OnLegendCircuitChanged(object sender, EventArgs e)
    {
      if (isInitialized &&
          !m_Properties.m_LegendProps.m_ShowCircuit &&
          0 < circuitText.Text.Length)
      {
        showCircuitCheck.Checked = true;
      }
    }
    #endregion
  }
}
