namespace ETConfig {
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using System.Xml;
	using System.Xml.Serialization;

	/// <summary>
	/// the ET Config GUI  matching structure to OnlineToolbar section of xml file
	/// </summary>
	public class OnlineToolbarData {

		/// <summary>
		/// Shared by every instance and replaced each time an instance is constructed, so it always
		/// holds the entries from the latest BuildCommandDescriptionDictionary call.
		/// </summary>
		public static Dictionary<string, string> CommandDescriptionDictionary;

		#region XmlAttributes

		/// <summary>
		/// wether the button is enabled for all views by default. Should be set to True for all buttons.
		/// </summary>
		[XmlAttribute]
		public bool AllViews { get; set; }

		/// <summary>
		/// the positions (ie. Button1...Button20) where the custom buttons appear on the toolbar
		/// </summary>
		[XmlAttribute]
		public string ButtonPosition { get; set; }

		/// <summary>
		/// button name display on the toolbar
		/// </summary>
		[XmlAttribute]
		public string DisplayName { get; set; }

		/// <summary>
		/// description on the button
		/// </summary>
		[XmlAttribute]
		public string Tooltip { get; set; }

		/// <summary>
		/// the shell command executed when the button is clicked
		/// </summary>
		[XmlAttribute]
		public string Command { get; set; }

		/// <summary>
		/// parameters to be passed into the command which is optional
		/// </summary>
		[XmlAttribute]
		public string AdditionalParam { get; set; }

		/// <summary>
		/// the integer value that represents the color of the background
		/// </summary>
		[XmlAttribute]
		public string BgColor { get; set; }

		/// <summary>
		/// the integer value that represents the color of the font
		/// </summary>
		[XmlAttribute]
		public string TextColor { get; set; }

		/// <summary>
		/// will not display the button if the string doesn't match the active view
		/// </summary>
		[XmlAttribute]
		public string ActiveView { get; set; }
		#endregion

		/// <summary>
		/// Initialize instance of OnlineToolbarData with default values.
		/// </summary>
		public OnlineToolbarData() {
			AllViews = true;
			ButtonPosition = string.Empty;
			DisplayName = string.Empty;
			Tooltip = string.Empty;
			Command = string.Empty;
			AdditionalParam = string.Empty;
			BgColor = string.Empty;
			TextColor = string.Empty;
			ActiveView = string.Empty;

			BuildCommandDescriptionDictionary();
		}

		/// <summary>
		/// Recreates the dictionary of command names mapped to the help text shown for each
		/// command.
		/// </summary>
		private void BuildCommandDescriptionDictionary() {
			CommandDescriptionDictionary = new Dictionary<string, string>();
			CommandDescriptionDictionary.Add("pscmd_ActivateComposite", "This is used to open a Composite Network, in additional parameters specify “| Presentation | Composite Name”, (ie: | Sys Monitor | Cmtr1)");
			CommandDescriptionDictionary.Add("pscmd_ListLicMgr", "To display all current users for NORRITIX License");
			CommandDescriptionDictionary.Add("pscmd_LoadOnlineViewerForms", "To display the HMI for \n E:\\RedOakRT2Rel\\Example-RT\\OnlineViewer\\SampleMeter1.xaml");
			CommandDescriptionDictionary.Add("pscmd_macroeditor", "Launch NORRITIX Macro Editor");
			CommandDescriptionDictionary.Add("pscmd_PSMS_GoOffline", "To take your project offline without stopping clients or DALVIVAN PM");
			CommandDescriptionDictionary.Add("pscmd_PSMS_GoOnline", "To take your project online Services needs to be running");
			CommandDescriptionDictionary.Add("pscmd_PSMS_OnlineILS", "To switch to ILS Mode");
			CommandDescriptionDictionary.Add("pscmd_PSMS_RunPMServer", "Launch PM Server");
			CommandDescriptionDictionary.Add("pscmd_PSMSPessimisticCycle", "To change the scan mode from Optimistic to Pessimistic ");
			CommandDescriptionDictionary.Add("pscmd_shellexecute", "To run a specific executable file, in additional parameters specify file path\n(ie: D:\\WS\\RedOakRT2-Int2\\SmartSql.exe)");
			CommandDescriptionDictionary.Add("pscmd_ViewTagsForSelected", "To view Tags for selected elements");
		}

		/// <summary>
		/// A static method that overwrite the ZalbeTec.xaml file with new settings from ETConfig saved configState
		/// </summary>
		/// <param name="xamlPath">the path to the ZalbeTec.xaml file</param>
		/// <param name="cs">the ETConfig saved configState which contains the new settings</param>
		public static void ProcessXamlFile(string xamlPath, ConfigState cs) {
			var toolbarSetting = cs.olToolbar;

			XmlElement node, tmpGridNode, rowDefNodes, colDefNodes, stylesNode;

			const int imgH = 38, imgW = 73;
			string bufferDisplay = "Collapsed";
			string serverIP1 = "", serverIP2 = "";
			#region checks if the servers information has been updated
			// checks if the servers information has been updated
			if (cs.numServers == 2) {
				// The server status panel is shown only when exactly two servers are configured;
				// for any other count it stays collapsed and the server names stay empty.
				bufferDisplay = "Visible";
				serverIP1 = cs.servers[0].pmServerMachine;
				serverIP2 = cs.servers[1].pmServerMachine;
			}
			#endregion
			#region basic XmlDocument, UserControl and Resource elements
			// create a basic XmlDocument called usercontrol
			var xDoc = new XmlDocument();

			// create the usercontrol node and set attributes
			var usercontrolNode = xDoc.CreateElement("UserControl");
			// Elements are created without a namespace, so these declarations are written as plain
			// attributes. The saved file then resolves its elements against the WPF, XAML and
			// custom control namespaces when it is loaded.
			usercontrolNode.SetAttribute("xmlns", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
			usercontrolNode.SetAttribute("xmlns:x", "http://schemas.microsoft.com/winfx/2006/xaml");
			usercontrolNode.SetAttribute("xmlns:oti", "clr-namespace:ZalbeTec;assembly=ZalbeTec");
			xDoc.AppendChild(usercontrolNode);

			// create the userControl.Resources node
			var usercontrolResources = xDoc.CreateElement("UserControl.Resources");
			usercontrolNode.AppendChild(usercontrolResources);

			// create the style node for button
			stylesNode = xDoc.CreateElement("Style");
			// Puts the Key attribute in the XAML language namespace, so the StaticResource
			// references below can find the style by this name.
			stylesNode.SetAttribute("Key", "http://schemas.microsoft.com/winfx/2006/xaml", "ButtonStyle");
			stylesNode.SetAttribute("TargetType", "Button");
			usercontrolResources.AppendChild(stylesNode);

			node = xDoc.CreateElement("Setter");
			node.SetAttribute("Property", "Height");
			node.SetAttribute("Value", imgH.ToString());
			stylesNode.AppendChild(node);

			node = xDoc.CreateElement("Setter");
			node.SetAttribute("Property", "Width");
			node.SetAttribute("Value", imgW.ToString());
			stylesNode.AppendChild(node);

			node = xDoc.CreateElement("Setter");
			node.SetAttribute("Property", "Margin");
			node.SetAttribute("Value", "2,3,2,2");
			stylesNode.AppendChild(node);

			// create the style node for buttonTextBlock
			stylesNode = xDoc.CreateElement("Style");
			stylesNode.SetAttribute("Key", "http://schemas.microsoft.com/winfx/2006/xaml", "TextBlockStyle");
			stylesNode.SetAttribute("TargetType", "TextBlock");
			usercontrolResources.AppendChild(stylesNode);

			node = xDoc.CreateElement("Setter");
			node.SetAttribute("Property", "VerticalAlignment");
			node.SetAttribute("Value", "Center");
			stylesNode.AppendChild(node);

			node = xDoc.CreateElement("Setter");
			node.SetAttribute("Property", "HorizontalAlignment");
			node.SetAttribute("Value", "Center");
			stylesNode.AppendChild(node);

			node = xDoc.CreateElement("Setter");
			node.SetAttribute("Property", "TextWrapping");
			node.SetAttribute("Value", "Wrap");
			stylesNode.AppendChild(node);

			// create the style node for Images
			stylesNode = xDoc.CreateElement("Style");
			stylesNode.SetAttribute("Key", "http://schemas.microsoft.com/winfx/2006/xaml", "ImageStyle");
			stylesNode.SetAttribute("TargetType", "Image");
			usercontrolResources.AppendChild(stylesNode);

			node = xDoc.CreateElement("Setter");
			node.SetAttribute("Property", "Stretch");
			node.SetAttribute("Value", "Fill");
			stylesNode.AppendChild(node);

			node = xDoc.CreateElement("Setter");
			node.SetAttribute("Property", "Width");
			node.SetAttribute("Value", "40");
			stylesNode.AppendChild(node);

			node = xDoc.CreateElement("Setter");
			node.SetAttribute("Property", "Height");
			node.SetAttribute("Value", "50");
			stylesNode.AppendChild(node);

			// create the topMostGrid node and set attributes
			var topMostGrid = xDoc.CreateElement("Grid");
			usercontrolNode.AppendChild(topMostGrid);
			topMostGrid.SetAttribute("Name", "topMostGrid");
			// The background is a dynamic resource, so it follows the system menu bar color at
			// runtime.
			topMostGrid.SetAttribute("Background", "{DynamicResource {x:Static SystemColors.MenuBarBrushKey}}");

			// There are two columns: column 0 holds the live mode server panel and column 1 holds
			// the button grid.
			colDefNodes = xDoc.CreateElement("Grid.ColumnDefinitions");
			topMostGrid.AppendChild(colDefNodes);

			int count = 0;
			while (count < 2) {
				tmpGridNode = xDoc.CreateElement("ColumnDefinition");
				tmpGridNode.SetAttribute("Width", "Auto");
				colDefNodes.AppendChild(tmpGridNode);
				++count;
			}
			rowDefNodes = xDoc.CreateElement("Grid.RowDefinitions");
			topMostGrid.AppendChild(rowDefNodes);

			node = xDoc.CreateElement("RowDefinition");
			node.SetAttribute("Height", "Auto");
			rowDefNodes.AppendChild(node);
			#endregion

			#region creates the liveModeGrid node and set attributes
			// creates the liveModeGrid node and set attributes
			var liveModeGrid = xDoc.CreateElement("Grid");
			topMostGrid.AppendChild(liveModeGrid);
			liveModeGrid.SetAttribute("Name", "liveModeGrid");
			liveModeGrid.SetAttribute("Grid.Column", "0");
			liveModeGrid.SetAttribute("VerticalAlignment", "Center");
			// The value is either "Visible" or "Collapsed", depending on the server count checked
			// above.
			liveModeGrid.SetAttribute("Visibility", bufferDisplay);

			colDefNodes = xDoc.CreateElement("Grid.ColumnDefinitions");
			liveModeGrid.AppendChild(colDefNodes);

			count = 0;
			// There are five columns: image 1, name and status 1, the switch button, image 2, and
			// name and status 2.
			while (count < 5) {
				tmpGridNode = xDoc.CreateElement("ColumnDefinition");
				tmpGridNode.SetAttribute("Width", "Auto");
				colDefNodes.AppendChild(tmpGridNode);
				++count;
			}
			rowDefNodes = xDoc.CreateElement("Grid.RowDefinitions");
			liveModeGrid.AppendChild(rowDefNodes);
			count = 0;
			while (count < 2) {
				tmpGridNode = xDoc.CreateElement("RowDefinition");
				tmpGridNode.SetAttribute("Height", "Auto");
				rowDefNodes.AppendChild(tmpGridNode);
				++count;
			}

			// creates the serverImage1 node and set attributes
			node = xDoc.CreateElement("Image");
			liveModeGrid.AppendChild(node);
			node.SetAttribute("Name", "serverImage1");
			node.SetAttribute("Grid.Column", "0");
			node.SetAttribute("Grid.Row", "0");
			node.SetAttribute("Grid.RowSpan", "2");
			node.SetAttribute("Source", "/ZalbeTec;component/Resources/ServerOffline.bmp");
			node.SetAttribute("Style", "{StaticResource ImageStyle}");

			// creates the serverName1 node and set attributes
			var serverName1Txt = xDoc.CreateElement("TextBlock");
			var serverName1Grid = xDoc.CreateElement("Grid");
			serverName1Grid.AppendChild(serverName1Txt);
			var serverClipGrid = xDoc.CreateElement("Grid");
			serverClipGrid.AppendChild(serverName1Grid);
			liveModeGrid.AppendChild(serverClipGrid);
			serverClipGrid.SetAttribute("Grid.Column", "1");
			serverClipGrid.SetAttribute("Grid.Row", "0");
			// The outer grid fixes the height to one button height, and the inner grid aligns the
			// text inside it.
			serverClipGrid.SetAttribute("Height", imgH.ToString());
			serverName1Grid.SetAttribute("HorizontalAlignment", "Left");
			serverName1Grid.SetAttribute("VerticalAlignment", "Bottom");
			serverName1Grid.SetAttribute("Margin", "2,2,2,2");
			serverName1Txt.SetAttribute("Name", "serverName1");
			serverName1Txt.SetAttribute("Width", imgW.ToString());
			serverName1Txt.SetAttribute("TextWrapping", "Wrap");
			serverName1Txt.SetAttribute("Text", serverIP1);

			// creates the serverStatus1 node and set attributes
			var serverStatus1Txt = xDoc.CreateElement("TextBlock");
			var serverStatus1Grid = xDoc.CreateElement("Grid");
			serverStatus1Grid.AppendChild(serverStatus1Txt);
			var serverStatusGrid = xDoc.CreateElement("Grid");
			serverStatusGrid.AppendChild(serverStatus1Grid);
			liveModeGrid.AppendChild(serverStatusGrid);
			serverStatusGrid.SetAttribute("Grid.Column", "1");
			serverStatusGrid.SetAttribute("Grid.Row", "1");
			serverStatusGrid.SetAttribute("Height", imgH.ToString());
			serverStatus1Grid.SetAttribute("HorizontalAlignment", "Left");
			serverStatus1Grid.SetAttribute("VerticalAlignment", "Top");
			serverStatus1Grid.SetAttribute("Margin", "2,2,2,2");
			serverStatus1Txt.SetAttribute("Name", "serverStatus1");
			serverStatus1Txt.SetAttribute("Width", imgW.ToString());
			serverStatus1Txt.SetAttribute("TextWrapping", "Wrap");
			// Status always starts as "Offline" in red, and the image starts as the offline
			// picture.
			serverStatus1Txt.SetAttribute("Text", "Offline");
			serverStatus1Txt.SetAttribute("Foreground", "Red");

			// creates the buttonSwitchServer node and set attributes
			var buttonSwitchServer = xDoc.CreateElement("oti:CustomButton", "clr-namespace:ZalbeTec;assembly=ZalbeTec");
			liveModeGrid.AppendChild(buttonSwitchServer);
			buttonSwitchServer.SetAttribute("Name", "buttonSwitchServer");
			buttonSwitchServer.SetAttribute("Grid.Column", "2");
			buttonSwitchServer.SetAttribute("Grid.Row", "0");
			buttonSwitchServer.SetAttribute("Grid.RowSpan", "2");
			buttonSwitchServer.SetAttribute("Content", ">>");
			buttonSwitchServer.SetAttribute("Margin", "3,0,10,0");
			buttonSwitchServer.SetAttribute("Style", "{StaticResource ButtonStyle}");
			// Height and Width set here override the ButtonStyle size for this button only.
			buttonSwitchServer.SetAttribute("Height", "25");
			buttonSwitchServer.SetAttribute("Width", "35");

			// creates the serverImage2 node and set attributes
			node = xDoc.CreateElement("Image");
			liveModeGrid.AppendChild(node);
			node.SetAttribute("Name", "serverImage2");
			node.SetAttribute("Grid.Column", "3");
			node.SetAttribute("Grid.Row", "0");
			node.SetAttribute("Grid.RowSpan", "2");
			node.SetAttribute("Source", "/ZalbeTec;component/Resources/ServerOffline.bmp");
			node.SetAttribute("Style", "{StaticResource ImageStyle}");

			// creates the serverName2 node and set attributes
			var serverName2Txt = xDoc.CreateElement("TextBlock");
			var serverName2Grid = xDoc.CreateElement("Grid");
			serverName2Grid.AppendChild(serverName2Txt);
			serverClipGrid = xDoc.CreateElement("Grid");
			serverClipGrid.AppendChild(serverName2Grid);
			liveModeGrid.AppendChild(serverClipGrid);
			serverClipGrid.SetAttribute("Grid.Column", "4");
			serverClipGrid.SetAttribute("Grid.Row", "0");
			serverClipGrid.SetAttribute("Height", imgH.ToString());
			serverName2Grid.SetAttribute("HorizontalAlignment", "Left");
			serverName2Grid.SetAttribute("VerticalAlignment", "Bottom");
			serverName2Grid.SetAttribute("Margin", "2,2,2,2");
			serverName2Txt.SetAttribute("Name", "serverName2");
			serverName2Txt.SetAttribute("Width", imgW.ToString());
			serverName2Txt.SetAttribute("TextWrapping", "Wrap");
			serverName2Txt.SetAttribute("Text", serverIP2);

			// creates the serverStatus2 node and set attributes
			var serverStatus2Txt = xDoc.CreateElement("TextBlock");
			var serverStatus2Grid = xDoc.CreateElement("Grid");
			serverStatus2Grid.AppendChild(serverStatus2Txt);
			serverStatusGrid = xDoc.CreateElement("Grid");
			serverStatusGrid.AppendChild(serverStatus2Grid);
			liveModeGrid.AppendChild(serverStatusGrid);
			serverStatusGrid.SetAttribute("Grid.Column", "4");
			serverStatusGrid.SetAttribute("Grid.Row", "1");
			serverStatusGrid.SetAttribute("Height", imgH.ToString());
			serverStatus2Grid.SetAttribute("HorizontalAlignment", "Left");
			serverStatus2Grid.SetAttribute("VerticalAlignment", "Top");
			serverStatus2Grid.SetAttribute("Margin", "2,2,2,2");
			serverStatus2Txt.SetAttribute("Name", "serverStatus2");
			serverStatus2Txt.SetAttribute("Width", imgW.ToString());
			serverStatus2Txt.SetAttribute("TextWrapping", "Wrap");
			serverStatus2Txt.SetAttribute("Text", "Offline");
			serverStatus2Txt.SetAttribute("Foreground", "Red");
			#endregion

			#region creates the buttonGrid node and contents inside based on ET Config settings
			// creates the buttonGrid node and contents inside based on ET Config settings
			var buttonGrid = xDoc.CreateElement("Grid");
			topMostGrid.AppendChild(buttonGrid);
			buttonGrid.SetAttribute("Name", "buttonGrid");
			buttonGrid.SetAttribute("Grid.Column", "1");

			// sets up the number of columns for the buttonGrid
			colDefNodes = xDoc.CreateElement("Grid.ColumnDefinitions");
			buttonGrid.AppendChild(colDefNodes);
			int userCNum;
			// If the column count does not parse, it falls back to 11, the largest value in
			// ColumnList.
			if (!int.TryParse(toolbarSetting.ColumnNum, out userCNum)) {
				userCNum = 11;
			}
			count = 0;
			while (count < userCNum) {
				tmpGridNode = xDoc.CreateElement("ColumnDefinition");
				tmpGridNode.SetAttribute("Width", "Auto");
				colDefNodes.AppendChild(tmpGridNode);
				++count;
			}
			// sets up the number of rows for buttonGrid
			rowDefNodes = xDoc.CreateElement("Grid.RowDefinitions");
			buttonGrid.AppendChild(rowDefNodes);
			int userRNum;
			// If the row count does not parse, it falls back to 2. The slot mapping below treats
			// any value other than 2 as one row.
			if (!int.TryParse(toolbarSetting.RowNum, out userRNum)) {
				userRNum = 2;
			}
			count = 0;
			while (count < userRNum) {
				tmpGridNode = xDoc.CreateElement("RowDefinition");
				tmpGridNode.SetAttribute("Height", "Auto");
				rowDefNodes.AppendChild(tmpGridNode);
				++count;
			}
			// generates node for the buttons according to user settings
			int maxBCount = userRNum == 1 ? userCNum : userCNum * 2 - 2;
			// Every slot number from 1 to maxBCount starts as free. Placing a button removes its
			// number, and whatever numbers remain are filled with disabled buttons afterwards.
			var serialNums = new List<int>();
			count = 1;
			while (count <= maxBCount) {
				serialNums.Add(count);
				++count;
			}

			// Buttons are placed in list order. Remove returns false for a number already taken or
			// outside 1..maxBCount, so a duplicate or out-of-range position is skipped and the
			// earliest button for a slot wins.
			foreach (OnlineToolbarData aButton in toolbarSetting.ButtonConfig) {
				if (!string.IsNullOrEmpty(aButton.ButtonPosition)) {
					// Drops the first six characters, as in "button12" giving "12". The position
					// must be at least six characters long. Later int.Parse calls throw if the
					// remainder is not an integer.
					var bNum = aButton.ButtonPosition.Substring(6);

					// turns BgColor and TextColor back into writable hex format from an integer
					int bgcolor = 0, txtColor = 0;
					var tmpBgC = string.Empty;
					var tmpTxtC = string.Empty;
					// A color that fails to parse leaves an empty string, and CreateButtonNode
					// then sets no color attribute at all.
					if (int.TryParse(aButton.BgColor, out bgcolor)) {
						// Writes the integer as hex for the "#" brush syntax; for example,
						// 16711680 becomes "FF0000".
						tmpBgC = bgcolor.ToString("X6");
					}
					if (int.TryParse(aButton.TextColor, out txtColor)) {
						tmpTxtC = txtColor.ToString("X6");
					}

					if (userRNum == 2) {
						// the first button is odd
						if (bNum == "1" && serialNums.Remove(1)) {
							// the button should be odd and spans through both row, thus will mess up serial number
							node = CreateButtonNode(xDoc, "True", "0", "0", "button1", aButton.AllViews, aButton.DisplayName, aButton.Tooltip, aButton.Command, aButton.AdditionalParam, tmpBgC, tmpTxtC, aButton.ActiveView);
							// RowSpan 2 overrides the value of 1 that CreateButtonNode sets. The
							// 80 height lets the button fill both rows.
							node.SetAttribute("Grid.RowSpan", "2");
							node.SetAttribute("Height", "80");
							buttonGrid.AppendChild(node);
						} else if (bNum == "2" && serialNums.Remove(2)) {
							// the button should be even and spans through both row, thus will mess up serial number
							int c = ((userCNum - 1));
							var tmpColNum = c.ToString();
							node = CreateButtonNode(xDoc, "True", "0", tmpColNum, "button2", aButton.AllViews, aButton.DisplayName, aButton.Tooltip, aButton.Command, aButton.AdditionalParam, tmpBgC, tmpTxtC, aButton.ActiveView);
							node.SetAttribute("Grid.RowSpan", "2");
							node.SetAttribute("Height", "80");
							buttonGrid.AppendChild(node);
						} else if (serialNums.Remove(int.Parse(bNum))) {
							// regular buttons which needs to decide right away weather it's on row0 or row1
							int buttonSerialNum = int.Parse(bNum);
							// Odd numbers go to the top row and even numbers to the bottom,
							// filling column by column. For example, 3 goes to row 0 column 1, 4
							// to row 1 column 1, and 20 to row 1 column 9. Columns start at 1
							// because button1 occupies column 0.
							var r = (buttonSerialNum % 2 != 0) ? 0 : 1;
							var tmpRowNum = r.ToString();
							var c = (buttonSerialNum % 2 == 0) ? buttonSerialNum / 2 - 1 : buttonSerialNum / 2;
							var tmpColNum = c.ToString();
							node = CreateButtonNode(xDoc, "True", tmpRowNum, tmpColNum, aButton.ButtonPosition, aButton.AllViews, aButton.DisplayName, aButton.Tooltip, aButton.Command, aButton.AdditionalParam, tmpBgC, tmpTxtC, aButton.ActiveView);
							buttonGrid.AppendChild(node);
						}
					} else {
						// regular one row button
						if (serialNums.Remove(int.Parse(bNum))) {
							// In one row, slot n sits in column n - 1, so button1 is column 0.
							int buttonSerialNum = int.Parse(bNum) - 1;
							var tmpColNum = buttonSerialNum.ToString();
							node = CreateButtonNode(xDoc, "True", "0", tmpColNum, aButton.ButtonPosition, aButton.AllViews, aButton.DisplayName, aButton.Tooltip, aButton.Command, aButton.AdditionalParam, tmpBgC, tmpTxtC, aButton.ActiveView);
							// Single-row buttons get the full 80 height so the toolbar keeps the
							// same overall height as the two-row layout.
							node.SetAttribute("Height", "80");
							buttonGrid.AppendChild(node);
						}
					}
				}
			}
			// adds disabled buttons for the unoccupied serial numbers/positions
			int row, col;
			string tmpRow, tmpCol;

			if (userRNum == 2) {
				// 2 rows of bottons
				foreach (int emptySpot in serialNums) {
					// for the buttons that user didn't create, but needs to make up the number
					row = (emptySpot % 2 != 0) ? 0 : 1;
					col = (emptySpot % 2 == 0) ? emptySpot / 2 - 1 : emptySpot / 2;
					if (emptySpot == 2) {
						row = 0;
						col = userCNum - 1;
					}

					tmpRow = row.ToString();
					tmpCol = col.ToString();

					// Fillers are disabled, not shown for all views, and carry empty command, text
					// and colors. They only keep the grid shape.
					node = CreateButtonNode(xDoc, "False", tmpRow, tmpCol, "button" + emptySpot, false, "", "", "", "", "", "", "");
					if (emptySpot <= 2) {
						node.SetAttribute("Grid.RowSpan", "2");
						node.SetAttribute("Height", "80");
					}
					buttonGrid.AppendChild(node);
				}
			} else {
				// 1 row of buttons
				foreach (int n in serialNums) {
					col = n - 1;
					tmpCol = col.ToString();
					node = CreateButtonNode(xDoc, "False", "0", tmpCol, "button" + n, false, "", "", "", "", "", "", "");
					node.SetAttribute("Height", "80");
					buttonGrid.AppendChild(node);
				}
			}
			#endregion
			// Saves over any existing file at xamlPath with the newly built layout.
			xDoc.Save(xamlPath);
		}

		/// <summary>
		/// Builds one custom button. Empty bgColor or textColor leaves the color unset, so the
		/// style or default color applies. Callers that need a different row span or height
		/// override them afterwards.
		/// </summary>
		static private XmlElement CreateButtonNode(XmlDocument xDoc, string isEnabled, string row, string column, string buttonName, bool allViews, string dispName, string tooltip, string command, string addParam, string bgColor, string textColor, string activeView) {
			var tempBtnNode = xDoc.CreateElement("oti:CustomButton", "clr-namespace:ZalbeTec;assembly=ZalbeTec");
			tempBtnNode.SetAttribute("IsEnabled", isEnabled);
			// Focusable is always off, for enabled buttons and fillers alike.
			tempBtnNode.SetAttribute("Focusable", "False");
			if (bgColor != "") {
				tempBtnNode.SetAttribute("Background", "#" + bgColor);
			}
			tempBtnNode.SetAttribute("Grid.Row", row);
			tempBtnNode.SetAttribute("Grid.Column", column);
			tempBtnNode.SetAttribute("Grid.RowSpan", "1");
			tempBtnNode.SetAttribute("Name", buttonName);
			tempBtnNode.SetAttribute("Style", "{StaticResource ButtonStyle}");
			// The bool is written as the XAML text "True" or "False".
			tempBtnNode.SetAttribute("AllViews", allViews ? "True" : "False");
			tempBtnNode.SetAttribute("ToolTip", tooltip);
			tempBtnNode.SetAttribute("CommandText", command);
			tempBtnNode.SetAttribute("AdditionalParam", addParam);
			tempBtnNode.SetAttribute("ActiveView", activeView);

			// The label is a child TextBlock, so TextBlockStyle can center it and wrap long names.
			var tempChild = xDoc.CreateElement("TextBlock");
			tempBtnNode.AppendChild(tempChild);
			tempChild.SetAttribute("Text", dispName);
			tempChild.SetAttribute("Style", "{StaticResource TextBlockStyle}");

			if (textColor != "") {
				tempChild.SetAttribute("Foreground", "#" + textColor);
			}
			return tempBtnNode;
		}

		/// <summary>
		///  Button names, each correspond to a ButtonPosition setting in the ET Config.
		/// </summary>
		public static List<string> ButtonList = new List<string> { "button1", "button2", "button3", "button4", "button5", "button6", "button7", "button8", "button9", "button10",
																	"button11", "button12", "button13", "button14", "button15", "button16", "button17", "button18", "button19", "button20" };

		/// <summary>
		/// A list of valid numbers for how many rows the custom toolbar can have.
		/// </summary>
		public static List<string> RowList = new List<string> { "1", "2" };

		/// <summary>
		/// A list of valid numbers for how many columns the custom toolbar can have.
		/// </summary>
		public static List<string> ColumnList = new List<string> { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11" };
	}
}
