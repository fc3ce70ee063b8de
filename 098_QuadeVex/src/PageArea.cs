/*
 * Hosts a grid that lists named areas with an editable color per area, moving colors between a
 * theme's area-color array and the grid. Initialize must run first: it builds a 999-row
 * placeholder DataTable as the grid's data source, styles the columns and wires grid events to
 * PageHelper. LoadAreaColors then overwrites rows from the top with the used entries and records
 * how many it filled. UpdateAreaColors reads only those filled rows back into the theme, mapping
 * each row to its array slot through the "#" column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace QuadeVex
{
	public partial class PageArea : UserControl
	{
		/// <summary>
		/// Set by Initialize and passed to the PageHelper routines the grid event handlers call.
		/// </summary>
		private IThemeHandler m_themeHandler = null;
		// Number of grid rows, from the top, that the last LoadAreaColors filled.
		private int m_nLoadedRows = 0;

		public PageArea()
		{
			InitializeComponent();
		}

		public void Initialize(IThemeHandler themeHandler)
		{
			// Store handle to the main form for event handler methods to use.
			m_themeHandler = themeHandler;


			// Owned by the grid as its DataSource; LoadAreaColors and UpdateAreaColors fetch it
			// back from there, so both need Initialize to have run.
			DataTable dt = new DataTable();


            PageHelper.AddColumn(dt, "#", typeof(int));
            PageHelper.AddColumn(dt, "Name", typeof(string));
            PageHelper.AddColumn(dt, "Color", typeof(Color));

			// Rows are created once here and only overwritten later, so the table keeps 999 rows
			// whatever is loaded.
			for( int row = 0; row < 999; row++ )
				AddAreaItem(dt,  row );

			gridGroupingArea.DataSource = dt;

			// Gives the Color column a color-picker editor; "#" and "Name" are made read-only
			// below, so color is the only field users edit.
			gridGroupingArea.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ColorEdit;
			
			gridGroupingArea.TableDescriptor.Columns["Color"].Width = 65;

			((GridStyleInfo)gridGroupingArea.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell).StrictValueType = false;
			((GridStyleInfo)gridGroupingArea.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell).HorizontalAlignment = GridHorizontalAlignment.Center;
			((GridStyleInfo) gridGroupingArea.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell).Font.Size = 1f;

			((GridStyleInfo) gridGroupingArea.TableDescriptor.Columns["#"].Appearance.AnyRecordFieldCell).StrictValueType = true;
			((GridStyleInfo) gridGroupingArea.TableDescriptor.Columns["#"].Appearance.AnyRecordFieldCell).HorizontalAlignment = GridHorizontalAlignment.Right;
			((GridStyleInfo) gridGroupingArea.TableDescriptor.Columns["#"].Appearance.AnyRecordFieldCell).VerticalAlignment = GridVerticalAlignment.Middle;
			((GridStyleInfo) gridGroupingArea.TableDescriptor.Columns["#"].Appearance.AnyRecordFieldCell).ReadOnly = true;

			((GridStyleInfo) gridGroupingArea.TableDescriptor.Columns["Name"].Appearance.AnyRecordFieldCell).StrictValueType = true;
			((GridStyleInfo) gridGroupingArea.TableDescriptor.Columns["Name"].Appearance.AnyRecordFieldCell).HorizontalAlignment = GridHorizontalAlignment.Left;
			((GridStyleInfo) gridGroupingArea.TableDescriptor.Columns["Name"].Appearance.AnyRecordFieldCell).VerticalAlignment = GridVerticalAlignment.Middle;
			((GridStyleInfo) gridGroupingArea.TableDescriptor.Columns["Name"].Appearance.AnyRecordFieldCell).ReadOnly = true;

			// Column dragging, column sorting, adding and removing records are all turned off,
			// keeping row order and count fixed.
			gridGroupingArea.TableOptions.AllowDragColumns = false;
			gridGroupingArea.TableOptions.AllowSortColumns = false;
			gridGroupingArea.TableDescriptor.AllowNew = false;
			gridGroupingArea.TableDescriptor.AllowRemove = false;
			gridGroupingArea.TopLevelGroupOptions.ShowCaption = false;
			gridGroupingArea.TableControl.SupportsTransparentBackColor = true;
			((GridStyleInfo)gridGroupingArea.Appearance.AnyCell).ShowButtons = GridShowButtons.ShowCurrentCell;
			gridGroupingArea.Left = 0;

			gridGroupingArea.TableDescriptor.Columns["#"].Width = 40;
			gridGroupingArea.TableDescriptor.Columns["Name"].Width = 300;
			gridGroupingArea.TableDescriptor.Columns["Color"].Width = 100;
			// Sorts by "#", which LoadAreaColors sets to each entry's 1-based array position.
			gridGroupingArea.TableDescriptor.SortedColumns.Add("#");

			// Adding event handlers
			gridGroupingArea.TableControlCellClick += new GridTableControlCellClickEventHandler(gridGroupingArea_TableControlCellClick);
			gridGroupingArea.QueryCellStyleInfo += new GridTableCellStyleInfoEventHandler(gridGroupingArea_QueryCellStyleInfo);
			gridGroupingArea.TableControlCheckBoxClick += new GridTableControlCellClickEventHandler(gridGroupingArea_TableControlCheckBoxClick);

            gridGroupingArea.TableControlCurrentCellKeyPress += new GridTableControlKeyPressEventHandler(gridStandardCurrentCellKeyPress);
            gridGroupingArea.TableControlCurrentCellCloseDropDown += new GridTableControlPopupClosedEventHandler(PageHelper.gridStandardTableControlCurrentCellCloseDropDown);
            gridGroupingArea.TableControlCurrentCellShowingDropDown += new GridTableControlCurrentCellShowingDropDownEventHandler(gridStandardTableControlCurrentCellShowingDropDown);
            gridGroupingArea.TableControlResizingColumns += new GridTableControlResizingColumnsEventHandler(PageHelper.gridStandardTableControlResizingColumns);
		}


		/// <summary>
		/// Makes two passes over AreaColors: the first counts used entries, the second fills grid
		/// rows 0, 1, 2... in array order, skipping unused entries. Rows past the filled ones keep
		/// whatever they held before.
		/// </summary>
		public void LoadAreaColors(AreaBasedColorEntry[] AreaColors)
		{
			// get the number of enabled entries
			int nCount = 0;
			for (int nLoop = 0; nLoop < AreaColors.Length; nLoop++)
			{
				AreaBasedColorEntry thisEntry = AreaColors[nLoop];
				if (thisEntry.IsUsed) nCount++;
			}

			// load entries
			DataTable dt = gridGroupingArea.DataSource as DataTable;
			// Reset before filling so UpdateAreaColors never reads rows left from an earlier,
			// longer load.
			m_nLoadedRows = 0;

			if (nCount > 0)
			{				
				for (int nLoop = 0; nLoop < AreaColors.Length; nLoop++)
				{
					AreaBasedColorEntry thisEntry = AreaColors[nLoop];

					if (thisEntry.IsUsed)
					{
						DataRow dr = dt.Rows[m_nLoadedRows];
						m_nLoadedRows++;

						// Stores the 1-based array index, not the row position. With entries 0 and
						// 2 used, rows 0 and 1 get 1 and 3.
						dr["#"] = nLoop + 1;
						dr["Name"] = thisEntry.AreaName;
						// Strings without the "Color " prefix are passed to Color.FromName as
						// color names.
						if (!thisEntry.AreaColor.StartsWith("Color ")) dr["Color"] = Color.FromName(thisEntry.AreaColor);
						else
						{
							int nRed=0;
							int nGreen=0;
							int nBlue=0;
							int nAlpha=255;
							// Parses the Color.ToString form. "Color [A=255, R=10, G=20, B=30]"
							// loses commas and "]" and splits into "Color", "[A=255", "R=10",
							// "G=20", "B=30", giving Color.FromArgb(255, 10, 20, 30). Absent parts
							// keep 0 for R, G, B and 255 for alpha.
							string[] strColors = thisEntry.AreaColor.Replace(",","").Replace("]","").Split(' ');
							foreach(string thisColor in strColors)
							{
								if (thisColor.StartsWith("R=")) nRed = int.Parse(thisColor.Substring(2));
								else if (thisColor.StartsWith("G=")) nGreen = int.Parse(thisColor.Substring(2));
								else if (thisColor.StartsWith("B=")) nBlue = int.Parse(thisColor.Substring(2));
								else if (thisColor.StartsWith("[A=")) nAlpha = int.Parse(thisColor.Substring(3));
							}
							dr["Color"] = Color.FromArgb(nAlpha, nRed, nGreen, nBlue);
						}
					}
				}
			}

			// done
			gridGroupingArea.Refresh();
		}

		
		/// <summary>
		/// Copies grid colors that differ from the theme back into Theme.AreaColors and sets
		/// Changed; Changed is never cleared here, so the caller supplies its starting value.
		/// </summary>
		public void UpdateAreaColors(ThemeData Theme, ref bool Changed)
		{
			// this is executed when the tab is active and the theme updated
			try
			{
                DataTable dt = gridGroupingArea.DataSource as DataTable;

				if (dt.Rows.Count > 0)
				{
                    // Limited to the rows LoadAreaColors filled, so placeholder rows are never
                    // written into the theme.
                    for (int nLoaded = 0; nLoaded < m_nLoadedRows && nLoaded < dt.Rows.Count; nLoaded++)
                    {
                        DataRow dr = dt.Rows[nLoaded];
                        // Undoes the +1 from LoadAreaColors: a "#" of 3 addresses
                        // Theme.AreaColors[2].
                        int nRow = int.Parse(dr["#"].ToString()) - 1;
                        Color grRowC = (Color)(dr["Color"]);
                        Color AreaC = Color.FromName(Theme.AreaColors[nRow].AreaColor);

                        if (!grRowC.Equals(AreaC))
                        {
                            Changed = true;
                            // Named colors are stored by name; others in ToString form, which is
                            // the "Color [A=...]" text LoadAreaColors parses.
                            Theme.AreaColors[nRow].AreaColor = (grRowC.IsNamedColor) ? grRowC.Name : grRowC.ToString();
                        }
                    }
				}
			}
			catch {} // if The above fails, we just don't take the data as proper				
		}


		// Query Cell Styles

		// Event handler.
		private void gridStandardCurrentCellKeyPress(object sender, GridTableControlKeyPressEventArgs e)
		{
			// Each handler below only forwards to PageHelper, adding the stored theme handler
			// where the helper takes one.
			PageHelper.gridStandardCurrentCellKeyPress(m_themeHandler, sender, e);
		}

		// Event handler.
		private void gridStandardTableControlCurrentCellShowingDropDown(object sender, GridTableControlCurrentCellShowingDropDownEventArgs e)
		{
			PageHelper.gridTableControlCurrentCellShowingDropDown(m_themeHandler, sender, e);
		}

		private void gridGroupingArea_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
		{
			PageHelper.gridRouteTableControlCellClick(m_themeHandler, sender, e);
		}

		private void gridGroupingArea_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
		{
            PageHelper.gridVoltageQueryCellStyleInfo(m_themeHandler, sender, e);
		}

		private void gridGroupingArea_TableControlCheckBoxClick(object sender, GridTableControlCellClickEventArgs e)
		{
            PageHelper.gridVoltageTableControlCheckBoxClick(sender, e);
		}

		/// <summary>
		/// Fills a placeholder row: "#" is rowIndex + 1, matching the 1-based numbering
		/// LoadAreaColors uses.
		/// </summary>
		private void AddAreaItem(DataTable dtTable, int rowIndex)
		{
			DataRow r = dtTable.NewRow();

			r["#"] = rowIndex + 1;
			r["Name"] = "Name";
			r["Color"] = Color.Aqua;

			dtTable.Rows.Add(r);
		}
	}
}
