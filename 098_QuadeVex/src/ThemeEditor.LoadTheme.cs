/*
 * The partial ThemeEditor form fills its pickers and combo boxes from shared item arrays, then
 * copies one theme's stored values into every control. The color and pen-style item arrays are
 * built on first use into s_Colors and s_Pens and reused by every combo filled afterwards.
 * Fault-bus symbols come from the Symbols\FaultBus folder under the startup path.
 * AddBusFaultImages and ImageFilename scan that folder in the same extension order and count only
 * raster files that have a same-named .emf beside them, so a symbol index leads back to a metafile
 * path. LoadThemeCopy finds the selected name in m_ThemeCopy, records it in m_SelectedTheme and
 * pushes colors, pen styles, radio choices and page data into the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;

using Syncfusion.Grouping;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;


namespace QuadeVex
{
	public partial class ThemeEditor : System.Windows.Forms.Form, IThemeHandler
	{
		#region Color Combo Box Items
		
		/// <summary>
		/// Hooks the picker's drop-down container to the shared PageHelper handlers before it pops
		/// up and before it closes. Each call adds another subscription, so calling it twice on one
		/// picker runs both handlers twice.
		/// </summary>
		private void InitializeColorListBox(Syncfusion.Windows.Forms.ColorPickerButton colorPicker)
		{
			colorPicker.DropDownContainer.BeforeCloseUp += new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforeCloseUp);
			colorPicker.DropDownContainer.BeforePopup += new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforePopup);
		}

		private void InitializeColorListBox(System.Windows.Forms.ComboBox Combo)
		{
			// The shared array is filled from ThemeManager.StandardColors only by whichever of
			// this method or InitializeColorComboBoxColumn runs first. Later calls reuse it, so
			// changes to StandardColors after that point do not reach new combos.
			if(s_Colors == null)
			{
				s_Colors = new Object[ThemeManager.StandardColors.Length];
				for(int i = 0; i < ThemeManager.StandardColors.Length; i++)
				{
					s_Colors[i] = ThemeManager.StandardColors[i];
				}
			}
			// Redraw is suspended while the whole range is added. AddRange appends, so filling the
			// same combo twice lists every color twice.
			Combo.BeginUpdate();
			Combo.Items.AddRange(s_Colors);
			Combo.EndUpdate();
		}

		/// <summary>
		/// Maps a symbol index back to the .emf path for that symbol. Index 0 and a missing folder
		/// both give an empty string, and so does an index past the last match. For example, with
		/// a.bmp and a.emf, b.bmp without a b.emf, and c.png and c.emf, index 1 gives a.emf, b.bmp
		/// is skipped without counting, and index 2 gives c.emf.
		/// </summary>
		private string ImageFilename(int index)
		{
			if(index == 0)
				return string.Empty;

			string dir = Application.StartupPath + "\\Symbols\\FaultBus";
			if(!Directory.Exists(dir))
				return string.Empty;

			// The extension order fixes the numbering and must match the order in
			// AddBusFaultImages, or indexes would point at the wrong metafile.
			string [] ext = new string[] {"*.bmp", "*.png", "*.ico", "*.jpg", "*.gif" };

			int count = 1;

			for(int i = 0; i < ext.Length; i++)
			{
				string [] list = Directory.GetFiles(dir, ext[i]);
				if(list == null || list.Length <= 0)
					continue;
				for(int j = 0; j < list.Length; j++)
				{
					// Dropping the last four characters removes a dot and a three-letter
					// extension, which fits every pattern in the list, and leaves the base path
					// for the .emf check.
					string file = list[j].Substring(0, list[j].Length - 4);
					string emf = file + ".emf";
					if(!File.Exists(emf))
						continue;
					if(index == count)
						return emf;
					count++;
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// For each raster file with a matching .emf, adds the raster image to imageListSymbol and
		/// adds a named item to comboBoxSymbols that is bound to that image. Nothing is added when
		/// the folder is missing. Each call appends again, so it is meant to run once per form.
		/// </summary>
		private void AddBusFaultImages()
		{
			string dir = Application.StartupPath + "\\Symbols\\FaultBus";
			if(!Directory.Exists(dir))
				return;

			// Need emf files for drawing on the emf metafile device context

			string [] ext = new string[] {"*.bmp", "*.png", "*.ico", "*.jpg", "*.gif" };

			// Index 0 is reserved for the blank image
			int count = 2;
			// This walks the folder in the same extension order and with the same .emf filter as
			// ImageFilename, so the Nth image added here matches ImageFilename(N).
			for(int i = 0; i < ext.Length; i++)
			{
				string [] list = Directory.GetFiles(dir, ext[i]);
				if(list != null && 0 < list.Length)
				{
					for(int j = 0; j < list.Length; j++)
					{
						string file = list[j].Substring(0, list[j].Length-4);
						if(File.Exists(file + ".emf"))
						{
							((ISupportInitialize)comboBoxSymbols).BeginInit();
							// The image list's position for this image must equal count - 1 for
							// the binding below to show the right picture. It holds because
							// exactly one image is added per counted file.
							imageListSymbol.Images.Add(Image.FromFile(list[j]));
							string imageName = "Image" + count.ToString();
							comboBoxSymbols.Items.Add(imageName);
							// The first match gets the name "Image2" and image index 1. The second
							// gets "Image3" and image index 2, and so on.
							comboBoxSymbols.ItemsImageIndexes.Add(new ComboBoxAdv.ImageIndexItem(comboBoxSymbols, imageName, count - 1)); 
							((ISupportInitialize)comboBoxSymbols).EndInit();
							count++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Shares s_Colors with the ComboBox overload and widens the grid column's drop-down to 175
		/// pixels.
		/// </summary>
		private void InitializeColorComboBoxColumn(DataGridViewComboBoxColumn ComboBoxColumn)
		{
			if(s_Colors == null)
			{
				s_Colors = new Object[ThemeManager.StandardColors.Length];
				for(int i = 0; i < ThemeManager.StandardColors.Length; i++)
				{
					s_Colors[i] = ThemeManager.StandardColors[i];
				}
			}
			ComboBoxColumn.Items.AddRange(s_Colors);
			ComboBoxColumn.DropDownWidth = 175;
		}
		#endregion

		#region Style Combo Box Items

		/// <summary>
		/// The nine pen styles are built once, in this order. A combo's item positions follow this
		/// order, and LoadThemeCopy selects items by value, not by position.
		/// </summary>
		private void InitializeStyleListBox(System.Windows.Forms.ComboBox Combo)
		{
			if(s_Pens == null)
			{
				s_Pens = new Object[]  {	PenStyles.Solid, 
											PenStyles.Dash,
											PenStyles.Dot,
											PenStyles.DashDot,
											PenStyles.DashDotDot,
											PenStyles.DashDotDotDot,
											PenStyles.DashDashDot,
											PenStyles.DashDashDotDot,
											PenStyles.DashDashDotDotDot };
			}
			Combo.BeginUpdate();
			Combo.Items.AddRange(s_Pens);
			Combo.EndUpdate();
		}

		/// <summary>
		/// An index outside the item or tab range is ignored and the current selection stays. The
		/// color-coding box is enabled only when it is requested and CanEdit is also true. The
		/// requested flag is stored without the CanEdit mask.
		/// </summary>
		public void ColorToolBarSetup(int ColorCodingIndex, int PageIndex, bool ThemeNameBoxEnabled, bool ColorCodingBoxEnable)
		{
			if(ColorCodingIndex >= 0 && ColorCodingIndex < comboBoxColorCoding.Items.Count)
				comboBoxColorCoding.SelectedIndex = ColorCodingIndex;
			if(PageIndex >= 0 && PageIndex < tabControl1.TabCount)
				tabControl1.SelectedIndex = PageIndex;
			comboBoxThemeName.Enabled = ThemeNameBoxEnabled;
			comboBoxColorCoding.Enabled = ColorCodingBoxEnable && this.CanEdit;
			m_ColorCodingBoxEnable = ColorCodingBoxEnable;
		}
		#endregion

		/// <summary>
		/// True only when editing is allowed, the theme directory is writable and the project is
		/// opened exclusively. The exclusive-open check is called again on every read.
		/// </summary>
		protected bool CanEditWithDefault
		{
			get { return m_CanEdit && ThemeManager.ThemeDirectoryWritable && m_ThemeManager.IsProjectOpenedExclusively(); }
		}

		protected void LoadThemeCopy()
		{
			// Clearing this first means that when nothing is selected, or the entry is not a
			// ThemeData, m_SelectedTheme stays empty and every control keeps its previous value.
			m_SelectedTheme = string.Empty;
			// Removing the selected name raises this with no selection under Mono.
			ThemeData theme = comboBoxThemeName.SelectedItem == null ? null : (m_ThemeCopy[comboBoxThemeName.SelectedItem] as ThemeData);
			if(theme != null)
			{
				m_SelectedTheme = theme.Name;
				// Each control must read the same theme.Colors
				// slot that the save path writes.
				comboBoxEnergizedAC.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Energized_AC].Color;
				comboBoxEnergizedDC.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Energized_DC].Color;
				comboBoxEnergizedComp.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Energized_Comp].Color;
				comboBoxDeenergizedAC.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Deenergized_AC].Color;
				comboBoxDeenergizedDC.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Deenergized_DC].Color;
				comboBoxDeenergizedComp.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Deenergized_Comp].Color;
				comboBoxGroundSwitchDC.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.GroundSwitch_DC].Color;
				comboBoxGroundSwitchComp.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.GroundSwitch_Comp].Color;
				comboBoxPinsAC.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Pins_AC].Color;
				comboBoxPinsDC.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Pins_DC].Color;
				comboBoxPinsComp.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Pins_Comp].Color;
				comboBoxSelectedAC.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Selected_AC].Color;
				comboBoxSelectedDC.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Selected_DC].Color;
				comboBoxSelectedComp.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Selected_Comp].Color;
				comboBoxFaultedAC.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.FaultedBus_AC].Color;
				comboBoxFaultedDC.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.FaultedBus_DC].Color;

				// The three alarm and warning pickers read the ETAP_ slots of the color table.
				comboBoxNORRITIXAlarm.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.ETAP_Alarm].Color;
				comboBoxNORRITIXWarning.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.ETAP_Warning].Color;
				comboBoxAcknowledgedNORRITIXAlarm.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.ETAP_AcknowledgedAlarm].Color;

				comboBoxGrid.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Grid].Color;
				comboBoxBackground.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Background].Color;

				comboBoxHyperlinkColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Hyperlink].Color;
				comboBoxVisitedHyperlinkColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.VisitedHyperlink].Color;
				comboBoxOnlineColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Online].Color;
				comboBoxPlaybackColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Playback].Color;
				comboBoxNoTagColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.NoTag].Color;
				comboBoxBadQualityColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.BadQuality].Color;

				textBoxGridSpacing.Text = theme.GridSize.ToString();
				comboBoxGridStyle.SelectedItem = theme.GridStyle;

				comboBoxZoomColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Zoom].Color;
				// The transparency is cast to decimal for the control's Value property.
				textBoxZoomTrans.Value = (decimal)theme.ZoomTransparency;

				// Only slots that are IThemePen carry a line style. For any other slot the style
				// combo keeps its previous selection.
				IThemePen pen = theme.Colors[(int)ThemeColorIndexEnum.Color_3P] as IThemePen;
				if(pen != null)
					comboBoxACStyle.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_DC] as IThemePen;
				if(pen != null)
					comboBoxDCStyle.SelectedItem = pen.Style;

				comboBoxSP2AColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2A].Color;
				comboBoxSP2BColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2B].Color;
				comboBoxSP2CColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2C].Color;
				comboBoxSP2UColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2U].Color;

				comboBoxL1Color.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_L1].Color;
				comboBoxL2Color.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_L2].Color;
				comboBoxLLColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_LL].Color;
				// The LLN color picker here and the LLN style combo below are both filled from the
				// Color_SP3A slot.
				comboBoxLLNColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_SP3A].Color;

				comboBoxSP2ABColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2AB].Color;
				comboBoxSP2BCColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2BC].Color;
				comboBoxSP2CAColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2CA].Color;

				comboBoxSP3ABColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_SP3AB].Color;
				comboBoxSP3BCColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_SP3BC].Color;
				comboBoxSP3CAColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_SP3CA].Color;

				comboBoxGroundingColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_GRD].Color;
				comboBoxInstrumentColor.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.Color_INSTR].Color;
				// The ground-switch flag is an int, and only the value 1 counts as checked. This
				// check box and the grounding check box are set again further down from
				// GroundingSystemData, and those later values are the ones that stay.
				checkBoxPTShowBG.Checked = theme.PTShowAsBGColor();
				checkBoxMetersShowBG.Checked = theme.MetersShowAsBGColor();
				checkBoxRelaysShowBG.Checked = theme.RelaysShowAsBGColor();
				checkBoxGroundingShowBG.Checked = theme.GroundingElementsShowAsBGColor();
				checkBoxGroundShowBG.Checked = (theme.GroundSwitchShowAsBGColor() == 1);

				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2A] as IThemePen;
				if(pen != null)
					comboBoxSP2AStyle.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2B] as IThemePen;
				if(pen != null)
					comboBoxSP2BStyle.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2C] as IThemePen;
				if(pen != null)
					comboBoxSP2CStyle.SelectedItem = pen.Style;

				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2U] as IThemePen;
				if(pen != null)
					comboBoxSP2UStyle.SelectedItem = pen.Style;

				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_L1] as IThemePen;
				if(pen != null)
					comboBoxL1Style.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_L2] as IThemePen;
				if(pen != null)
					comboBoxL2Style.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_LL] as IThemePen;
				if(pen != null)
					comboBoxLLStyle.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_SP3A] as IThemePen;
				if(pen != null)
					comboBoxLLNStyle.SelectedItem = pen.Style;

				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2AB] as IThemePen;
				if(pen != null)
					comboBoxSP2ABStyle.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2BC] as IThemePen;
				if(pen != null)
					comboBoxSP2BCStyle.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_SP2CA] as IThemePen;
				if(pen != null)
					comboBoxSP2CAStyle.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_SP3AB] as IThemePen;
				if(pen != null)
					comboBoxSP3ABStyle.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_SP3BC] as IThemePen;
				if(pen != null)
					comboBoxSP3BCStyle.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_SP3CA] as IThemePen;
				if(pen != null)
					comboBoxSP3CAStyle.SelectedItem = pen.Style;

				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_3P] as IThemePen;
				if(pen != null)
					comboBoxACStyle.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_DC] as IThemePen;
				if(pen != null)
					comboBoxDCStyle.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_GRD] as IThemePen;
				if(pen != null)
					comboBoxGroundingStyle.SelectedItem = pen.Style;
				
				pen = theme.Colors[(int)ThemeColorIndexEnum.Color_INSTR] as IThemePen;
				if(pen != null)
					comboBoxInstrumentStyle.SelectedItem = pen.Style;

				// UserDefined selects radioButton2, kVBased selects radioButton1 and AreaBased
				// selects radioButton3. Any other value leaves the radio buttons as they were.
				m_EnergizedType = theme.EnergizedType;
				if(m_EnergizedType == Energized_Type.UserDefined)
				{
					radioButton2.Checked = true;
				}
				else if(m_EnergizedType == Energized_Type.kVBased)
				{
					radioButton1.Checked = true;
				}
				else if(m_EnergizedType == Energized_Type.AreaBased)
				{
					radioButton3.Checked = true;
				}
				// The color-coding combo is indexed by the enum's numeric value, so its item order
				// must follow the enum's numbering.
				comboBoxColorCoding.SelectedIndex = (int)m_EnergizedType;

				// A theme with no kV colors gets its defaults created on this copy before display,
				// so the copy held in m_ThemeCopy is changed as well.
				if(theme.kVColors.Length == 0)
					theme.CreateDefaultkVColors();
				ShowkVBasedValues(theme.kVColors);

				theme.GetCurrentProjectBusAreaData(m_ThemeManager); // Look for the last project bus areas

				// This runs after the project bus-area lookup so that the area page shows
				// AreaColors with the current project's areas already merged in.
				InitializePageArea(theme.AreaColors);

				comboBoxGroundSwitchAC.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.GroundSwitch_AC].Color;
				comboBoxGndSwitchGrounded.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.GroundSwitch_Grounded].Color;

				// Going by the slots read, the ungrounded picker shows the
				// HV_GroundSystem_Grounded color.
				comboBoxGSUngrounded.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.HV_GroundSystem_Grounded].Color;
				comboBoxGSHighZ.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.HV_GroundSystem_HighZ].Color;
				comboBoxGSLowZ.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.HV_GroundSystem_LowZ].Color;
				comboBoxGSSolid.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.HV_GroundSystem_Solid].Color;
				comboBoxUndetermined.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.LV_Undetermined].Color;

				comboBoxNationalElectricCode.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.LV_National_Electric_Code].Color;
				comboBoxIsolatedEarth.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.LV_Isolate_Earth].Color;
				comboBoxEarthNeutralCombinedSeparate.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.LV_Earth_Neutral_Combined_Separate].Color;
				comboBoxEarthNeutralSeparate.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.LV_Earth_Neutral_Separated].Color;
				comboBoxEarthNeutralCombined.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.LV_Earth_Neutral_Combined].Color;
				comboBoxEarthEarth.SelectedColor = theme.Colors[(int)ThemeColorIndexEnum.LV_Earth_Earth].Color;

				GroundingSystem gs = theme.GroundingSystemData;
				// The "r" round-trip format writes the value so that parsing the text back gives
				// the same number.
				textBoxGSLowZ.Text = theme.GetNeutralAmps().ToString("r");			// Neutral Current Z filter

				// A FaultedBus value that is neither Color nor Image leaves both radio buttons
				// unchanged.
				if(gs.FaultedBus == FaultedBusOption.Color)
				{
					radioButtonColor.Checked = true;
					radioButtonSymbol.Checked = false;
				}
				else if(gs.FaultedBus == FaultedBusOption.Image)
				{
					radioButtonSymbol.Checked = true;
					radioButtonColor.Checked = false;
				}
				int index = gs.ImageIndex;
				// A stored index outside the combo clears the selection. For example, index 5 with
				// three items gives -1, so no symbol is selected.
				comboBoxSymbols.SelectedIndex = (index >= 0 && index < comboBoxSymbols.Items.Count) ? index : -1;

				// Any option other than UserDefined or Background falls through to the phase radio
				// button.
				if(gs.GroundSwitch == GroundSwitchColor.UserDefined)
				{
					radioButtonGSUserDefined.Checked = true;
					radioButtonGSBackground.Checked = false;
					radioButtonGrndPhase.Checked = false;
					checkBoxGroundShowBG.Checked = false;
				}
				else if(gs.GroundSwitch == GroundSwitchColor.Background)
				{
					radioButtonGSBackground.Checked = true;
					radioButtonGSUserDefined.Checked = false;
					radioButtonGrndPhase.Checked = false;
					checkBoxGroundShowBG.Checked = true;
				}
				else
				{
					radioButtonGSBackground.Checked = false;
					radioButtonGSUserDefined.Checked = false;
					radioButtonGrndPhase.Checked = true;
					checkBoxGroundShowBG.Checked = false;
				}

				// Every value other than UserDefined is shown as Background.
				if(gs.GroundingElement == GroundingElementsColor.UserDefined)
				{
					radioButtonGEUserDefined.Checked = true;
					radioButtonGEBackground.Checked = false;
					checkBoxGroundingShowBG.Checked = false;
				}
				else
				{
					radioButtonGEBackground.Checked = true;
					radioButtonGEUserDefined.Checked = false;
					checkBoxGroundingShowBG.Checked = true;
				}

				if(gs.InstrumentationElement == InstrumentationColor.UserDefined)
				{
					this.radioButtonInstrumentationUD.Checked = true;
					this.radioButtonInstrumentPhase.Checked = false;
				}
				else
				{
					this.radioButtonInstrumentationUD.Checked = false;
					this.radioButtonInstrumentPhase.Checked = true;
				}
				// The visibility of these pickers comes from the radio states set just above, so
				// these lines must run after those blocks.
				comboBoxInstrumentColor.Visible  = this.radioButtonInstrumentationUD.Checked;
				comboBoxInstrumentStyle.Visible = this.radioButtonInstrumentationUD.Checked;

				comboBoxGroundingColor.Visible  = this.radioButtonGEUserDefined.Checked;
				comboBoxGroundingStyle.Visible = this.radioButtonGEUserDefined.Checked;

				comboBoxGroundSwitchAC.Visible = this.radioButtonGSUserDefined.Checked;
				// The symbol combo shows only in image mode. If FaultedBus matched neither branch
				// above, it follows whatever state the radio button already had.
				comboBoxSymbols.Visible = this.radioButtonSymbol.Checked;

				ResultParameter rp = theme.ResultParameterData;
				// The result-parameter page is filled from the theme's ResultParameterData.
				InitializeResultParameter(rp);

				// The GIS pages read theme.ThemeGIS, which must be set on every theme that reaches
				// this point.
				LoadPageFeeder(theme.ThemeGIS);
				LoadPageVoltage(theme.ThemeGIS);

				// The remaining pages read what they need from the whole theme object rather than
				// from a single part of it.
				LoadPageOLVLayer(theme);
				LoadPageAnnotationFont(theme);
				LoadPageArea(theme);
			}
		}

	}
}
