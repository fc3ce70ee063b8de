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
		
		private void InitializeColorListBox(Syncfusion.Windows.Forms.ColorPickerButton colorPicker)
		{
			colorPicker.DropDownContainer.BeforeCloseUp += new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforeCloseUp);
			colorPicker.DropDownContainer.BeforePopup += new System.ComponentModel.CancelEventHandler(PageHelper.ColorButtonControlBeforePopup);
		}

		private void InitializeColorListBox(System.Windows.Forms.ComboBox Combo)
		{
			// s_Colors is built once and shared. Every colour combo and grid column gets the same
			// StandardColors entries in the same order.
			if(s_Colors == null)
			{
				s_Colors = new Object[ThemeManager.StandardColors.Length];
				for(int i = 0; i < ThemeManager.StandardColors.Length; i++)
				{
					s_Colors[i] = ThemeManager.StandardColors[i];
				}
			}
			Combo.BeginUpdate();
			Combo.Items.AddRange(s_Colors);
			Combo.EndUpdate();
		}

		/// <summary>
		/// Maps a symbol combo index back to its .emf file. Index 0 is the blank entry and returns
		/// empty. Index k (k ≥ 1) is the k-th raster file that has a matching .emf beside it. The
		/// extension order and the skip rule must stay identical to AddBusFaultImages, or the index
		/// points at the wrong file.
		/// </summary>
		private string ImageFilename(int index)
		{
			if(index == 0)
				return string.Empty;

			// A missing folder gives empty, so every nonzero index then means "no symbol".
			string dir = Application.StartupPath + "\\Symbols\\FaultBus";
			if(!Directory.Exists(dir))
				return string.Empty;

			string [] ext = new string[] {"*.bmp", "*.png", "*.ico", "*.jpg", "*.gif" };

			// Starts at 1 because index 0 is the blank entry. AddBusFaultImages gives its first
			// file combo position 1 as well.
			int count = 1;

			for(int i = 0; i < ext.Length; i++)
			{
				string [] list = Directory.GetFiles(dir, ext[i]);
				if(list == null || list.Length <= 0)
					continue;
				for(int j = 0; j < list.Length; j++)
				{
					// Strips the last four characters, the dot plus a three-letter extension.
					// Every pattern in ext has exactly three letters, so "C:\x\Bus.png" becomes
					// "C:\x\Bus" and then "C:\x\Bus.emf". A longer extension would break this.
					string file = list[j].Substring(0, list[j].Length - 4);
					string emf = file + ".emf";
					// Files without an .emf twin are not counted. This keeps the numbering in step
					// with the images actually added to the combo.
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
		/// Fills the symbol combo with one entry per raster file that has an .emf twin. The raster
		/// file is shown as the preview; ImageFilename later returns the .emf path for the same
		/// position. If files change on disk between the two calls, the positions shift.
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
			// The order of extensions and of files within each must match ImageFilename.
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
							// The image list position is count - 1, so the first added image sits
							// at image index 1, after the blank at 0.
							imageListSymbol.Images.Add(Image.FromFile(list[j]));
							string imageName = "Image" + count.ToString();
							comboBoxSymbols.Items.Add(imageName);
							// Each item is tied to its preview by image index count - 1. The item
							// text "Image{count}" is only a label.
							comboBoxSymbols.ItemsImageIndexes.Add(new ComboBoxAdv.ImageIndexItem(comboBoxSymbols, imageName, count - 1)); 
							((ISupportInitialize)comboBoxSymbols).EndInit();
							// Only counts files that were actually added, so names and image
							// indexes stay contiguous.
							count++;
						}
					}
				}
			}
		}

		private void InitializeColorComboBoxColumn(DataGridViewComboBoxColumn ComboBoxColumn)
		{
			// Same lazy build as InitializeColorListBox. Either method may run first.
			if(s_Colors == null)
			{
				s_Colors = new Object[ThemeManager.StandardColors.Length];
				for(int i = 0; i < ThemeManager.StandardColors.Length; i++)
				{
					s_Colors[i] = ThemeManager.StandardColors[i];
				}
			}
			ComboBoxColumn.Items.AddRange(s_Colors);
			// Widened so colour names are not cut off in the drop-down.
			ComboBoxColumn.DropDownWidth = 175;
		}
		#endregion

		#region Style Combo Box Items

		private void InitializeStyleListBox(System.Windows.Forms.ComboBox Combo)
		{
			// The order of the pen styles here is the order shown in every style combo.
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

		public void ColorToolBarSetup(int ColorCodingIndex, int PageIndex, bool ThemeNameBoxEnabled, bool ColorCodingBoxEnable)
		{
			// An out-of-range index leaves the current selection unchanged instead of throwing.
			if(ColorCodingIndex >= 0 && ColorCodingIndex < comboBoxColorCoding.Items.Count)
				comboBoxColorCoding.SelectedIndex = ColorCodingIndex;
			if(PageIndex >= 0 && PageIndex < tabControl1.TabCount)
				tabControl1.SelectedIndex = PageIndex;
			comboBoxThemeName.Enabled = ThemeNameBoxEnabled;
			// The box is disabled when editing is not allowed, even if the caller asked for it
			// enabled. The requested flag is still stored below.
			comboBoxColorCoding.Enabled = ColorCodingBoxEnable && this.CanEdit;
			m_ColorCodingBoxEnable = ColorCodingBoxEnable;
		}
		#endregion

		protected bool CanEditWithDefault
		{
			// Editing the defaults also needs a writable theme directory and the project opened
			// exclusively.
			get { return m_CanEdit && ThemeManager.ThemeDirectoryWritable && m_ThemeManager.IsProjectOpenedExclusively(); }
		}

		protected void LoadThemeCopy()
		{
			// Cleared first so that a selection with no theme data leaves no stale name.
			m_SelectedTheme = string.Empty;
			// Removing the selected name raises this with no selection under Mono.
			ThemeData obj = comboBoxThemeName.SelectedItem == null ? null : (m_ThemeCopy[comboBoxThemeName.SelectedItem] as ThemeData);
			if(obj != null)
			{
				m_SelectedTheme = obj.Name;
				// The numbers are fixed slots in obj.Colors, so each control must read the same
				// slot that the save path writes.
				comboBoxEnergizedAC.SelectedColor = obj.Colors[ 33].Color;
				comboBoxEnergizedDC.SelectedColor = obj.Colors[ 34].Color;
				comboBoxEnergizedComp.SelectedColor = obj.Colors[ 35].Color;
				comboBoxDeenergizedAC.SelectedColor = obj.Colors[ 36].Color;
				comboBoxDeenergizedDC.SelectedColor = obj.Colors[ 37].Color;
				comboBoxDeenergizedComp.SelectedColor = obj.Colors[ 38].Color;
				comboBoxGroundSwitchDC.SelectedColor = obj.Colors[ 40].Color;
				comboBoxGroundSwitchComp.SelectedColor = obj.Colors[ 41].Color;
				comboBoxPinsAC.SelectedColor = obj.Colors[ 43].Color;
				comboBoxPinsDC.SelectedColor = obj.Colors[ 44].Color;
				comboBoxPinsComp.SelectedColor = obj.Colors[ 45].Color;
				comboBoxSelectedAC.SelectedColor = obj.Colors[ 46].Color;
				comboBoxSelectedDC.SelectedColor = obj.Colors[ 47].Color;
				comboBoxSelectedComp.SelectedColor = obj.Colors[ 48].Color;
				comboBoxFaultedAC.SelectedColor = obj.Colors[ 49].Color;
				comboBoxFaultedDC.SelectedColor = obj.Colors[ 50].Color;

				comboBoxNORRITIXAlarm.SelectedColor = obj.Colors[ 55].Color;
				comboBoxNORRITIXWarning.SelectedColor = obj.Colors[ 56].Color;
				comboBoxAcknowledgedNORRITIXAlarm.SelectedColor = obj.Colors[ 57].Color;

				comboBoxGrid.SelectedColor = obj.Colors[ 66].Color;
				comboBoxBackground.SelectedColor = obj.Colors[ 67].Color;

				comboBoxHyperlinkColor.SelectedColor = obj.Colors[ 62].Color;
				comboBoxVisitedHyperlinkColor.SelectedColor = obj.Colors[ 63].Color;
				comboBoxOnlineColor.SelectedColor = obj.Colors[ 64].Color;
				comboBoxPlaybackColor.SelectedColor = obj.Colors[ 65].Color;
				comboBoxNoTagColor.SelectedColor = obj.Colors[163].Color;
				comboBoxBadQualityColor.SelectedColor = obj.Colors[164].Color;

				textBoxGridSpacing.Text = obj.GridSize.ToString();
				comboBoxGridStyle.SelectedItem = obj.GridStyle;

				comboBoxZoomColor.SelectedColor = obj.Colors[ 68].Color;
				textBoxZoomTrans.Value = (decimal)obj.ZoomTransparency;

				IThemePen pen = obj.Colors[0] as IThemePen;
				if(pen != null)
					comboBoxACStyle.SelectedItem = pen.Style;
				
				pen = obj.Colors[3] as IThemePen;
				if(pen != null)
					comboBoxDCStyle.SelectedItem = pen.Style;

				comboBoxSP2AColor.SelectedColor = obj.Colors[ 5].Color;
				comboBoxSP2BColor.SelectedColor = obj.Colors[ 6].Color;
				comboBoxSP2CColor.SelectedColor = obj.Colors[ 7].Color;
				comboBoxSP2UColor.SelectedColor = obj.Colors[20].Color;

				comboBoxL1Color.SelectedColor = obj.Colors[18].Color;
				comboBoxL2Color.SelectedColor = obj.Colors[19].Color;
				comboBoxLLColor.SelectedColor = obj.Colors[17].Color;
				comboBoxLLNColor.SelectedColor = obj.Colors[11].Color;

				comboBoxSP2ABColor.SelectedColor = obj.Colors[ 8].Color;
				comboBoxSP2BCColor.SelectedColor = obj.Colors[ 9].Color;
				comboBoxSP2CAColor.SelectedColor = obj.Colors[10].Color;

				comboBoxSP3ABColor.SelectedColor = obj.Colors[14].Color;
				comboBoxSP3BCColor.SelectedColor = obj.Colors[15].Color;
				comboBoxSP3CAColor.SelectedColor = obj.Colors[16].Color;

				comboBoxGroundingColor.SelectedColor = obj.Colors[22].Color;
				comboBoxInstrumentColor.SelectedColor = obj.Colors[23].Color;
				checkBoxPTShowBG.Checked = obj.PTShowAsBGColor();
				checkBoxMetersShowBG.Checked = obj.MetersShowAsBGColor();
				checkBoxRelaysShowBG.Checked = obj.RelaysShowAsBGColor();
				checkBoxGroundingShowBG.Checked = obj.GroundingElementsShowAsBGColor();
				// This value can be overwritten below by the GroundSwitch option, which takes
				// precedence.
				checkBoxGroundShowBG.Checked = (obj.GroundSwitchShowAsBGColor() == 1);

				pen = obj.Colors[5] as IThemePen;
				if(pen != null)
					comboBoxSP2AStyle.SelectedItem = pen.Style;
				
				pen = obj.Colors[6] as IThemePen;
				if(pen != null)
					comboBoxSP2BStyle.SelectedItem = pen.Style;
				
				pen = obj.Colors[7] as IThemePen;
				if(pen != null)
					comboBoxSP2CStyle.SelectedItem = pen.Style;

				pen = obj.Colors[20] as IThemePen;
				if(pen != null)
					comboBoxSP2UStyle.SelectedItem = pen.Style;

				pen = obj.Colors[18] as IThemePen;
				if(pen != null)
					comboBoxL1Style.SelectedItem = pen.Style;
				
				pen = obj.Colors[19] as IThemePen;
				if(pen != null)
					comboBoxL2Style.SelectedItem = pen.Style;
				
				pen = obj.Colors[17] as IThemePen;
				if(pen != null)
					comboBoxLLStyle.SelectedItem = pen.Style;
				
				pen = obj.Colors[11] as IThemePen;
				if(pen != null)
					comboBoxLLNStyle.SelectedItem = pen.Style;

				pen = obj.Colors[8] as IThemePen;
				if(pen != null)
					comboBoxSP2ABStyle.SelectedItem = pen.Style;
				
				pen = obj.Colors[9] as IThemePen;
				if(pen != null)
					comboBoxSP2BCStyle.SelectedItem = pen.Style;
				
				pen = obj.Colors[10] as IThemePen;
				if(pen != null)
					comboBoxSP2CAStyle.SelectedItem = pen.Style;
				
				pen = obj.Colors[14] as IThemePen;
				if(pen != null)
					comboBoxSP3ABStyle.SelectedItem = pen.Style;
				
				pen = obj.Colors[15] as IThemePen;
				if(pen != null)
					comboBoxSP3BCStyle.SelectedItem = pen.Style;
				
				pen = obj.Colors[16] as IThemePen;
				if(pen != null)
					comboBoxSP3CAStyle.SelectedItem = pen.Style;

				pen = obj.Colors[0] as IThemePen;
				if(pen != null)
					comboBoxACStyle.SelectedItem = pen.Style;
				
				pen = obj.Colors[3] as IThemePen;
				if(pen != null)
					comboBoxDCStyle.SelectedItem = pen.Style;
				
				pen = obj.Colors[22] as IThemePen;
				if(pen != null)
					comboBoxGroundingStyle.SelectedItem = pen.Style;
				
				pen = obj.Colors[23] as IThemePen;
				if(pen != null)
					comboBoxInstrumentStyle.SelectedItem = pen.Style;

				m_EnergizedType = obj.EnergizedType;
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
				// The enum value is used directly as a combo position, so the Energized_Type
				// values must match the item order in comboBoxColorCoding.
				comboBoxColorCoding.SelectedIndex = (int)m_EnergizedType;

				// An empty kV table is filled with defaults before display. This changes the theme
				// copy itself.
				if(obj.kVColors.Length == 0)
					obj.CreateDefaultkVColors();
				ShowkVBasedValues(obj.kVColors);

				// The bus area data is refreshed from the current project before the area page is
				// initialized from it.
				obj.GetCurrentProjectBusAreaData(m_ThemeManager); // Look for the last project bus areas

				InitializePageArea(obj.AreaColors);

				comboBoxGroundSwitchAC.SelectedColor = obj.Colors[39].Color;
				comboBoxGndSwitchGrounded.SelectedColor = obj.Colors[42].Color;

				comboBoxGSUngrounded.SelectedColor = obj.Colors[81].Color;
				comboBoxGSHighZ.SelectedColor = obj.Colors[80].Color;
				comboBoxGSLowZ.SelectedColor = obj.Colors[79].Color;
				comboBoxGSSolid.SelectedColor = obj.Colors[78].Color;
				comboBoxUndetermined.SelectedColor = obj.Colors[77].Color;

				comboBoxNationalElectricCode.SelectedColor = obj.Colors[76].Color;
				comboBoxIsolatedEarth.SelectedColor = obj.Colors[75].Color;
				comboBoxEarthNeutralCombinedSeparate.SelectedColor = obj.Colors[74].Color;
				comboBoxEarthNeutralSeparate.SelectedColor = obj.Colors[73].Color;
				comboBoxEarthNeutralCombined.SelectedColor = obj.Colors[72].Color;
				comboBoxEarthEarth.SelectedColor = obj.Colors[71].Color;

				GroundingSystem gs = obj.GroundingSystemData;
				// "r" formats the value for a round trip, so parsing the text back gives the same
				// double.
				textBoxGSLowZ.Text = obj.GetNeutralAmps().ToString("r");			// Neutral Current Z filter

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
				// An index the symbol list cannot hold clears the selection (-1) instead of
				// throwing. An example is a saved index whose file no longer exists.
				comboBoxSymbols.SelectedIndex = (index >= 0 && index < comboBoxSymbols.Items.Count) ? index : -1;

				// Exactly one ground switch radio is set. The background checkbox follows the
				// radio and replaces the value read earlier.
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
				// Visibility is set after the radios so the colour and style pickers show only in
				// user-defined mode.
				comboBoxInstrumentColor.Visible  = this.radioButtonInstrumentationUD.Checked;
				comboBoxInstrumentStyle.Visible = this.radioButtonInstrumentationUD.Checked;

				comboBoxGroundingColor.Visible  = this.radioButtonGEUserDefined.Checked;
				comboBoxGroundingStyle.Visible = this.radioButtonGEUserDefined.Checked;

				comboBoxGroundSwitchAC.Visible = this.radioButtonGSUserDefined.Checked;
				comboBoxSymbols.Visible = this.radioButtonSymbol.Checked;

				ResultParameter rp = obj.ResultParameterData;
				InitializeResultParameter(rp);

				// The GIS pages read obj.ThemeGIS, which must be set on every theme that reaches
				// this point.
				LoadPageFeeder(obj.ThemeGIS);
				LoadPageVoltage(obj.ThemeGIS);

				LoadPageOLVLayer(obj);
				LoadPageAnnotationFont(obj);
				LoadPageArea(obj);
			}
		}

	}
}
