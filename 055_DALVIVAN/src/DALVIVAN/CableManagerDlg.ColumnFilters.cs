/*
 * Lays out one shared data grid, CableGrid, across the pages of MainTabControl, and adds a
 * length-unit converter, a native window handle helper and the enabling of option-driven controls.
 * The field m_lSubMenuIndex records which tab the grid is currently laid out for.
 * RebuildHeadersForSelection reads that old value to strip the old tab's spanning headers, then
 * stores the newly selected tab and builds its headers, header texts, column visibility and filter
 * state. GetFilterColumnsForTab supplies the per-tab column list that both
 * RebuildHeadersForSelection and SetAutoFilterEnabled test membership against. Tabs are numbered 0
 * to 8, and several branches treat tab 8 as a combined view drawing on the columns of the other
 * tabs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using MelraTo;
using ZalbeTec;
using Syncfusion.Windows.Forms.Tools;


namespace DALVIVAN
{
	public partial class CableManagerDlg : Form
	{
        /// <summary>
        /// Resets by handing false to SetEditingEnabled, so whatever that method does when editing
        /// is turned off happens here too; no filter state is touched directly in this method.
        /// </summary>
        private void ResetColumnFilters()
        {
            this.SetEditingEnabled(false);
        }

        /// <summary>
        /// Reinterprets the form's window handle as a native pointer and returns whatever
        /// Module1.cpfr produces from it; the unsafe modifier is required because raw pointer types
        /// are used in the signature and the cast.
        /// </summary>
        unsafe private FenbeRex.NorritixNativeHandle* GetNativeWindowHandle()
        {
            return Module1.cpfr((FenbeRex.IntValue4*)((System.IntPtr)(Handle)).ToPointer());
        }

        #region conversion distanace

        // units: 0 = ft, 1 = mile, 2 = m, 3 = km
        private double ConvertLength(double value, int eFromUnit, int eToUnit)
        {
            // Starts from the input so that equal units, or any unit code outside 0 to 3, fall
            // through every branch and return the value unchanged. Example: eFromUnit 1 and
            // eToUnit 2 with value 2 gives 2 * 1609.344 = 3218.688.
            double lRetVal = value;

            // Feet source: miles divide by 5280 and metres multiply by 0.3048; kilometres apply
            // the same factor and then divide by 1000, so 1000 ft gives 0.3048 km.
            if (eFromUnit == 0)
            {
                if (eToUnit == 1)
                    lRetVal = value / 5280d;
                else if (eToUnit == 2)
                    lRetVal = value * 0.3048f;
                else if (eToUnit == 3)
                    lRetVal = value * 0.3048f / 1000d;
            }
            else if (eFromUnit == 1)
            {
                // Mile source: 1 mile is 5280 ft, 1609.344 m or 1.609344 km, so each target is a
                // single multiplication.
                if (eToUnit == 0)
                    lRetVal = value * 5280d;
                else if (eToUnit == 2)
                    lRetVal = value * 1609.344f;
                else if (eToUnit == 3)
                    lRetVal = value * 1.609344;
            }
            else if (eFromUnit == 2)
            {
                // Metre source: each branch is the inverse of the feet and mile factors above; for
                // example, 1609.344 m divided by 1609.344 gives 1 mile.
                if (eToUnit == 0)
                    lRetVal = value / 0.3048f;
                else if (eToUnit == 1)
                    lRetVal = value / 1609.344f;
                else if (eToUnit == 3)
                    lRetVal = value / 1000d;
            }
            else if (eFromUnit == 3)
            {
                // Kilometre source: to reach feet the value is first scaled to metres and then
                // divided by 0.3048, so 1 km gives about 3280.84 ft.
                if (eToUnit == 0)
                    lRetVal = value * 1000d / 0.3048f;
                else if (eToUnit == 1)
                    lRetVal = value / 1.609344f;
                else if (eToUnit == 2)
                    lRetVal = value * 1000d;
            }

            return lRetVal;
        }

        #endregion conversion distanace

		#region other functions

		/// <summary>
		/// Toggles header filters for the whole grid. When enabling, membership in the current
		/// tab's column list (from m_lSubMenuIndex) decides which filters come back; when
		/// disabling, the grid's own DisableAllFilters handles every column at once.
		/// </summary>
		private void SetAutoFilterEnabled(bool bEnable)
		{
			if(bEnable)
			{
                MelraTo.DataGridViewAutoFilterTextBoxColumn oCol = null;
				// The list is looked up once before the loop, because m_lSubMenuIndex must match
				// the tab the grid is currently laid out for or the wrong columns would be
				// restored.
				MelraTo.DataGridViewAutoFilterTextBoxColumn[] arrEditEnables =  this.GetFilterColumnsForTab(m_lSubMenuIndex);
                for(int i=0 ; i<CableGrid.ColumnCount;i++)
				{
                    // Every grid column is expected to be an auto-filter column; the assert
                    // reports a different type in debug builds, and the null check lets release
                    // builds skip such a column instead of throwing.
                    oCol = CableGrid.Columns[i] as MelraTo.DataGridViewAutoFilterTextBoxColumn;
                    Debug.Assert( oCol != null);
                    if (oCol != null)
                    {
                        // Only columns after GridColumn006 are subject to the tab list. Columns up
                        // to and including GridColumn006 always fall to the else branch and get
                        // their filter restored, whatever the tab.
                        if ( Array.IndexOf<MelraTo.DataGridViewAutoFilterTextBoxColumn>(arrEditEnables, oCol) <= -1 && i > GridColumn006.Index)
                        {
                            // if not exist in array, we must disable filter.
                            oCol.DisableHeaderFilter();
                        }
                        else
                        {
                            oCol.RestoreHeaderFilter();
                        }
                    }
				}

                // Repaints so that header filter changes made in the loop show at once rather than
                // on the next natural redraw.
                this.CableGrid.Refresh();

			}
			else
			{
                 this.CableGrid.DisableAllFilters();
			}
		}

		/// <summary>
		/// Reconfigures the grid when the selected tab changes. The order matters: spanning headers
		/// for the previous tab are removed while m_lSubMenuIndex still holds that tab, then the
		/// field is updated and the new tab's headers, texts, parenting, filters and side controls
		/// are applied.
		/// </summary>
		unsafe private void RebuildHeadersForSelection()
		{
			// A repeated selection of the tab already laid out returns at once, so headers are
			// never added twice for the same tab.
			if(this.MainTabControl.SelectedIndex == m_lSubMenuIndex )
				return ;

            // Each multi-header is built from a label text and a first and last column index,
            // which make up the span it draws over. The objects are rebuilt on every call, so the
            // removals below pass newly built headers with the same text and range as the ones
            // added on an earlier call.
            MelraTo.CDataGridViewMultiHeader colSpanHeader = new MelraTo.CDataGridViewMultiHeader(new String(Module1.coef), GridColumn008.Index, GridColumn011.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanGeneral = new MelraTo.CDataGridViewMultiHeader(new String(Module1.cobw), GridColumn007.Index, GridColumn013.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanResistances = new MelraTo.CDataGridViewMultiHeader(new String(Module1.code), GridColumn044.Index, GridColumn048.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanCapacitances = new MelraTo.CDataGridViewMultiHeader(new String(Module1.codk), GridColumn049.Index, GridColumn051.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanResCap = new MelraTo.CDataGridViewMultiHeader(new String(Module1.cocz), GridColumn044.Index, GridColumn051.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanSeqReactances = new MelraTo.CDataGridViewMultiHeader(new String(Module1.codn), GridColumn058.Index, GridColumn060.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanSeqRX0 = new MelraTo.CDataGridViewMultiHeader(new String(Module1.coeq), GridColumn061.Index, GridColumn063.Index, Color.Empty);
            string strSequenceHeader;
            // The sequence group label is one of two texts, chosen by whether Module1.cqyi applied
            // to Module1.cxyn() returns zero.
            if (Module1.cqyi(Module1.cxyn()) == 0)
            {
                strSequenceHeader = new String(Module1.coel);
            }
            else
            {
                strSequenceHeader = new String(Module1.coak);
            }
            MelraTo.CDataGridViewMultiHeader colSpanSequence = new MelraTo.CDataGridViewMultiHeader(strSequenceHeader, GridColumn055.Index, GridColumn065.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanMutualSeqRX0 = new MelraTo.CDataGridViewMultiHeader(new String(Module1.codl), GridColumn080.Index, GridColumn86.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanMutualResistances = new MelraTo.CDataGridViewMultiHeader(new String(Module1.coeq), GridColumn068.Index, GridColumn071.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanMutualReactances = new MelraTo.CDataGridViewMultiHeader(new String(Module1.cnzr), GridColumn072.Index, GridColumn079.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanMutualCapacities = new MelraTo.CDataGridViewMultiHeader(new String(Module1.coey), GridColumn080.Index, GridColumn86.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanMutualAllRes = new MelraTo.CDataGridViewMultiHeader(new String(Module1.cofl), GridColumn068.Index, GridColumn070.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanMutualAllReact = new MelraTo.CDataGridViewMultiHeader(new String(Module1.codw), GridColumn073.Index, GridColumn079.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanSource = new MelraTo.CDataGridViewMultiHeader(new String(Module1.coen), GridColumn121.Index, GridColumn122.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanDistanceCircuit = new MelraTo.CDataGridViewMultiHeader(new String(Module1.coan), GridColumn123.Index, GridColumn124.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanCurrent = new MelraTo.CDataGridViewMultiHeader(new String(Module1.coaw), GridColumn125.Index, GridColumn126.Index, Color.Empty);
            MelraTo.CDataGridViewMultiHeader colSpanCurrentAll = new MelraTo.CDataGridViewMultiHeader(new String(Module1.cofh), GridColumn120.Index, GridColumn126.Index, Color.Empty);

			//Remove previous Colspang
			if(m_lSubMenuIndex==8)
			{
				// Tab 8 carries the widest set of spans, so leaving it strips seven headers; the
				// other tabs each strip only their own one to three.
				CableGrid.RemoveColumnsHeader(colSpanGeneral);
				CableGrid.RemoveColumnsHeader(colSpanResCap);
				CableGrid.RemoveColumnsHeader(colSpanSequence);
				CableGrid.RemoveColumnsHeader(colSpanMutualCapacities);
				CableGrid.RemoveColumnsHeader(colSpanMutualAllRes);
				CableGrid.RemoveColumnsHeader(colSpanMutualAllReact);
				CableGrid.RemoveColumnsHeader(colSpanCurrentAll);
			}
			if(m_lSubMenuIndex == 3)
			{
                CableGrid.RemoveColumnsHeader(colSpanResistances);
                CableGrid.RemoveColumnsHeader(colSpanCapacitances);
			}

            if (m_lSubMenuIndex == 4)
            {
                CableGrid.RemoveColumnsHeader(colSpanSeqReactances);
                CableGrid.RemoveColumnsHeader(colSpanSeqRX0);
            }

            if (m_lSubMenuIndex == 5)
            {
                CableGrid.RemoveColumnsHeader(colSpanMutualSeqRX0);
                CableGrid.RemoveColumnsHeader(colSpanMutualResistances);
                CableGrid.RemoveColumnsHeader(colSpanMutualReactances);
            }
			if(m_lSubMenuIndex == 7)
			{
				CableGrid.RemoveColumnsHeader(colSpanSource);
				CableGrid.RemoveColumnsHeader(colSpanDistanceCircuit);
				CableGrid.RemoveColumnsHeader(colSpanCurrent);
			}
			if (m_lSubMenuIndex == 0)
			{
				CableGrid.RemoveColumnsHeader(colSpanHeader);
			}

            // From here on m_lSubMenuIndex names the new tab, and GetFilterColumnsForTab,
            // MapTabToColumnGroup and SetAutoFilterEnabled all read this updated value.
            m_lSubMenuIndex = MainTabControl.SelectedIndex;

			if(m_lSubMenuIndex == 8)
			{
				CableGrid.AddColumnsHeader(colSpanGeneral);
				CableGrid.AddColumnsHeader(colSpanResCap);
				CableGrid.AddColumnsHeader(colSpanSequence);
				CableGrid.AddColumnsHeader(colSpanMutualCapacities);
				CableGrid.AddColumnsHeader(colSpanMutualAllRes);
				CableGrid.AddColumnsHeader(colSpanMutualAllReact);
				CableGrid.AddColumnsHeader(colSpanCurrentAll);

				// GridColumn049 and GridColumn050 get different header texts when UnitSystem is 1
				// than for any other value. Each format string receives Environment.NewLine as its
				// only argument.
				if ( UnitSystem == 1 )
				{
					GridColumn049.HeaderText = string.Format(new String(Module1.cocw), Environment.NewLine);
					GridColumn050.HeaderText = string.Format(new String(Module1.cnyy), Environment.NewLine);
				}
                else
                {
					GridColumn049.HeaderText = string.Format(new String(Module1.cobi), Environment.NewLine);
					GridColumn050.HeaderText = string.Format(new String(Module1.coal), Environment.NewLine);
				}

                // Tab 8 rewrites the texts of GridColumn121 and GridColumn123 to GridColumn126 and
                // of GridColumn008 to GridColumn011. Tabs 7 and 0 write different texts into these
                // same columns, so each switch must set them again.
                GridColumn121.HeaderText = string.Format(new String(Module1.cnyz), Environment.NewLine);
                GridColumn123.HeaderText = string.Format(new String(Module1.cnyw), Environment.NewLine);
				GridColumn124.HeaderText = string.Format(new String(Module1.coex), Environment.NewLine);
				GridColumn125.HeaderText = string.Format(new String(Module1.coff), Environment.NewLine);
				GridColumn126.HeaderText = string.Format(new String(Module1.coed), Environment.NewLine);
				GridColumn008.HeaderText = string.Format(new String(Module1.coej), Environment.NewLine);
				GridColumn009.HeaderText = string.Format(new String(Module1.cnzw), Environment.NewLine);
				GridColumn010.HeaderText = string.Format(new String(Module1.cocx), Environment.NewLine);
				GridColumn011.HeaderText = string.Format(new String(Module1.codt), Environment.NewLine);
			}

            if (m_lSubMenuIndex == 3)
            {
                CableGrid.AddColumnsHeader(colSpanResistances);
                CableGrid.AddColumnsHeader(colSpanCapacitances);
                // Tab 3 also sets GridColumn049 and GridColumn050 by UnitSystem, but with a
                // different pair of texts from tab 8, because those columns sit under other
                // spanning headers here.
                if ( UnitSystem == 1 )
                {
                    GridColumn049.HeaderText = string.Format(new String(Module1.codr), Environment.NewLine);
                    GridColumn050.HeaderText = string.Format(new String(Module1.cofy), Environment.NewLine);
                }
                else
                {
                    GridColumn049.HeaderText = string.Format(new String(Module1.coct), Environment.NewLine);
                    GridColumn050.HeaderText = string.Format(new String(Module1.cnzp), Environment.NewLine);
                }
            }

            if (m_lSubMenuIndex == 4)
            {
                CableGrid.AddColumnsHeader(colSpanSeqReactances);
                CableGrid.AddColumnsHeader(colSpanSeqRX0);
            }
            if (m_lSubMenuIndex == 5)
            {
                CableGrid.AddColumnsHeader(colSpanMutualSeqRX0);
                CableGrid.AddColumnsHeader(colSpanMutualResistances);
                CableGrid.AddColumnsHeader(colSpanMutualReactances);
            }
			if(m_lSubMenuIndex == 7)
			{
				CableGrid.AddColumnsHeader(colSpanSource);
				CableGrid.AddColumnsHeader(colSpanDistanceCircuit);
				CableGrid.AddColumnsHeader(colSpanCurrent);

				// On tab 7 the three spanned pairs share two alternating texts: the first column
				// of each pair gets one and the second gets the other, with no line-break
				// formatting.
				GridColumn121.HeaderText = new String(Module1.coax);
				GridColumn122.HeaderText = new String(Module1.cocc);
				GridColumn123.HeaderText = new String(Module1.coax);
				GridColumn124.HeaderText = new String(Module1.cocc);
				GridColumn125.HeaderText = new String(Module1.coax);
				GridColumn126.HeaderText = new String(Module1.cocc);
			}
			if(m_lSubMenuIndex == 0)
			{
				CableGrid.AddColumnsHeader(colSpanHeader);
				GridColumn008.HeaderText = string.Format(new String(Module1.coaa), Environment.NewLine);
				GridColumn009.HeaderText = string.Format(new String(Module1.codd), Environment.NewLine);
				GridColumn010.HeaderText = string.Format(new String(Module1.coec), Environment.NewLine);
				GridColumn011.HeaderText = string.Format(new String(Module1.coet), Environment.NewLine);
			}

			//
			//Add Tab page if necessary
			//
			if(!MainTabControl.TabPages[m_lSubMenuIndex].Controls.Contains(CableGrid)  )
			{
				MainTabControl.TabPages[m_lSubMenuIndex].Controls.Add(CableGrid);
				CableGrid.Dock = DockStyle.Fill;
			}

            // Only columns after GridColumn006 are handled below; earlier columns keep whatever
            // visibility and filter state they already had.
            MelraTo.DataGridViewAutoFilterTextBoxColumn[] arrCols = GetFilterColumnsForTab(m_lSubMenuIndex);
            MelraTo.DataGridViewAutoFilterTextBoxColumn oEnableFilterCol = null;
			//
			//Enable filter according to this page
            for(int i=(GridColumn006.Index+1);i<this.CableGrid.ColumnCount;i++)
			{
                oEnableFilterCol = this.CableGrid.Columns[i] as MelraTo.DataGridViewAutoFilterTextBoxColumn;
                Debug.Assert(oEnableFilterCol != null);
                if (oEnableFilterCol != null)
                {
                    // A column in the tab's list gets its filter back only in edit mode and
                    // disabled otherwise. It stays hidden if its index is in ExcludedIds and is
                    // shown if not. Any column outside the list loses its filter and is hidden.
                    if (Array.IndexOf<MelraTo.DataGridViewAutoFilterTextBoxColumn>(arrCols, oEnableFilterCol) > -1)
                    {
                        if (( this.EditMode ))
                        {
                            oEnableFilterCol.RestoreHeaderFilter();
                        }
                        else
                        {
                            oEnableFilterCol.DisableHeaderFilter();
                        }

                        if (this.ExcludedIds.Contains(oEnableFilterCol.Index))
                        {
                            oEnableFilterCol.Visible = false;
                        }
                        else
                            oEnableFilterCol.Visible = true;
                    }
                    else
                    {
                        oEnableFilterCol.DisableHeaderFilter() ;
                        oEnableFilterCol.Visible = false;
                    }
                }
			}
			// Clears the current cell, since the previous position may now be in a hidden column.
			this.CableGrid.CurrentCell = null;

			// SelectionCombo1 and InfoLabel1 are shown only on tabs 0 and 8. ActionButton11 is
			// shown only on tab 2 and DetailsGroupBox only on tab 4; every other tab hides them.
			switch(m_lSubMenuIndex)
			{
				case 0:
				case 8 :
					SelectionCombo1.Visible = true;
					InfoLabel1.Visible = true;
					break;				
				default:
					SelectionCombo1.Visible = false;
					InfoLabel1.Visible = false;
					break;
			}

			if ( m_lSubMenuIndex == 2 )
				ActionButton11.Visible = true;
			else
				ActionButton11.Visible = false;
			if ( m_lSubMenuIndex == 4 )
				DetailsGroupBox.Visible = true;
			else
				DetailsGroupBox.Visible = false;
		}

        /// <summary>
        /// Returns the auto-filter columns that belong to a tab. These are the columns that
        /// RebuildHeadersForSelection shows and SetAutoFilterEnabled re-enables. An index outside 0
        /// to 8 matches no case and yields an empty array, so every column after GridColumn006 is
        /// hidden and filter-less.
        /// </summary>
        private MelraTo.DataGridViewAutoFilterTextBoxColumn[] GetFilterColumnsForTab(int lSubMenuIndex)
		{
            System.Collections.ArrayList oretArr = new System.Collections.ArrayList();
			switch(lSubMenuIndex)
			{
				// Tab 0 covers GridColumn007 to GridColumn011, the same columns spanned by its
				// single multi-header.
				case 0:
                    oretArr.Add(GridColumn007);
                    oretArr.Add(GridColumn008);
                    oretArr.Add(GridColumn009);
                    oretArr.Add(GridColumn010);
                    oretArr.Add(GridColumn011);
					break;
				case 1:
                    oretArr.Add(GridColumn014);
                    oretArr.Add(GridColumn015);
                    oretArr.Add(GridColumn016);
                    oretArr.Add(GridColumn017);
                    oretArr.Add(GridColumn018);
                    oretArr.Add(GridColumn019);
                    oretArr.Add(GridColumn020);
                    oretArr.Add(GridColumn021);
                    oretArr.Add(GridColumn022);
                    oretArr.Add(GridColumn023);
                    oretArr.Add(GridColumn024);
                    oretArr.Add(GridColumn025);
					break;
				case 2:
                    oretArr.Add(GridColumn026);
                    oretArr.Add(GridColumn027);
                    oretArr.Add(GridColumn028);
                    oretArr.Add(GridColumn029);
                    oretArr.Add(GridColumn030);
                    oretArr.Add(GridColumn031);
                    oretArr.Add(GridColumn032);
                    oretArr.Add(GridColumn033);
                    oretArr.Add(GridColumn034);
                    oretArr.Add(GridColumn035);
                    oretArr.Add(GridColumn036);
                    oretArr.Add(GridColumn037);
                    oretArr.Add(GridColumn038);
                    oretArr.Add(GridColumn039);
                    oretArr.Add(GridColumn040);
                    oretArr.Add(GridColumn041);
                    oretArr.Add(GridColumn042);
                    oretArr.Add(GridColumn043);
					break;
				case 3:
                    oretArr.Add(GridColumn044);
                    oretArr.Add(GridColumn045);
                    oretArr.Add(GridColumn046);
                    oretArr.Add(GridColumn047);
                    oretArr.Add(GridColumn048);
                    oretArr.Add(GridColumn049);
                    oretArr.Add(GridColumn050);
                    oretArr.Add(GridColumn051);
					break;
				case 4:
                    oretArr.Add(GridColumn055);
                    oretArr.Add(GridColumn056);
                    oretArr.Add(GridColumn057);
                    oretArr.Add(GridColumn058);
                    oretArr.Add(GridColumn059);
                    oretArr.Add(GridColumn060);
                    oretArr.Add(GridColumn061);
                    oretArr.Add(GridColumn062);
                    oretArr.Add(GridColumn063);
                    oretArr.Add(GridColumn064);
                    oretArr.Add(GridColumn065);
                    oretArr.Add(GridColumn066);
                    oretArr.Add(GridColumn067);
					break;
				// Tab 5 skips several numbers in its range, such as GridColumn069 and
				// GridColumn073 to GridColumn075, so those columns are hidden on this tab even
				// though they fall inside its spanning headers.
				case 5:
                    oretArr.Add(GridColumn068);
                    oretArr.Add(GridColumn070);
                    oretArr.Add(GridColumn071);
                    oretArr.Add(GridColumn072);
                    oretArr.Add(GridColumn076);
                    oretArr.Add(GridColumn078);
                    oretArr.Add(GridColumn079);
                    oretArr.Add(GridColumn080);
                    oretArr.Add(GridColumn081);
					break;
				case 6:
                    oretArr.Add(GridColumn083);
                    oretArr.Add(GridColumn084);
                    oretArr.Add(GridColumn085);
                    oretArr.Add(GridColumn086);
                    oretArr.Add(GridColumn087);
                    oretArr.Add(GridColumn088);
                    oretArr.Add(GridColumn089);
                    oretArr.Add(GridColumn090);
                    oretArr.Add(GridColumn091);
                    oretArr.Add(GridColumn092);
                    oretArr.Add(GridColumn093);
                    oretArr.Add(GridColumn094);
                    oretArr.Add(GridColumn095);
                    oretArr.Add(GridColumn096);
                    oretArr.Add(GridColumn097);
                    oretArr.Add(GridColumn098);
                    oretArr.Add(GridColumn099);
                    oretArr.Add(GridColumn100);
                    oretArr.Add(GridColumn101);
                    oretArr.Add(GridColumn102);
                    oretArr.Add(GridColumn103);
                    oretArr.Add(GridColumn104);
                    oretArr.Add(GridColumn105);
					break;
				case 7:
                    oretArr.Add(GridColumn116);
                    oretArr.Add(GridColumn117);
                    oretArr.Add(GridColumn118);
                    oretArr.Add(GridColumn119);
                    oretArr.Add(GridColumn121);
                    oretArr.Add(GridColumn122);
                    oretArr.Add(GridColumn123);
                    oretArr.Add(GridColumn124);
                    oretArr.Add(GridColumn125);
                    oretArr.Add(GridColumn126);
                    oretArr.Add(GridColumn127);
                    oretArr.Add(GridColumn128);
                    oretArr.Add(GridColumn129);
                    oretArr.Add(GridColumn130);
					break;
				// Tab 8 combines chosen columns from the general, resistance and capacitance,
				// sequence, mutual and source groups, together with GridColumn106 to GridColumn115
				// and GridColumn120, which appear in no other tab's list.
				case 8:
                    oretArr.Add(GridColumn007);
                    oretArr.Add(GridColumn008);
                    oretArr.Add(GridColumn009);
                    oretArr.Add(GridColumn010);
                    oretArr.Add(GridColumn011);
                    oretArr.Add(GridColumn012);
                    oretArr.Add(GridColumn013);
                    oretArr.Add(GridColumn044);
                    oretArr.Add(GridColumn045);
                    oretArr.Add(GridColumn046);
                    oretArr.Add(GridColumn047);
                    oretArr.Add(GridColumn048);
                    oretArr.Add(GridColumn049);
                    oretArr.Add(GridColumn050);
                    oretArr.Add(GridColumn051);
                    oretArr.Add(GridColumn052);
                    oretArr.Add(GridColumn053);
                    oretArr.Add(GridColumn054);
                    oretArr.Add(GridColumn055);
                    oretArr.Add(GridColumn056);
                    oretArr.Add(GridColumn057);
                    oretArr.Add(GridColumn061);
                    oretArr.Add(GridColumn062);
                    oretArr.Add(GridColumn065);
                    oretArr.Add(GridColumn068);
                    oretArr.Add(GridColumn069);
                    oretArr.Add(GridColumn070);
                    oretArr.Add(GridColumn073);
                    oretArr.Add(GridColumn074);
                    oretArr.Add(GridColumn076);
                    oretArr.Add(GridColumn077);
                    oretArr.Add(GridColumn078);
                    oretArr.Add(GridColumn080);
                    oretArr.Add(GridColumn081);
                    oretArr.Add(GridColumn082);
                    oretArr.Add(GridColumn86);
                    oretArr.Add(GridColumn106);
                    oretArr.Add(GridColumn107);
                    oretArr.Add(GridColumn108);
                    oretArr.Add(GridColumn109);
                    oretArr.Add(GridColumn110);
                    oretArr.Add(GridColumn111);
                    oretArr.Add(GridColumn112);
                    oretArr.Add(GridColumn113);
                    oretArr.Add(GridColumn114);
                    oretArr.Add(GridColumn115);
                    oretArr.Add(GridColumn120);
                    oretArr.Add(GridColumn121);
                    oretArr.Add(GridColumn123);
                    oretArr.Add(GridColumn124);
                    oretArr.Add(GridColumn125);
                    oretArr.Add(GridColumn126);
					break;
			}
            // The ArrayList overload that takes a type builds an array of that element type, so
            // the result can be cast straight to the column array type.
            return (MelraTo.DataGridViewAutoFilterTextBoxColumn[])oretArr.ToArray(typeof(MelraTo.DataGridViewAutoFilterTextBoxColumn));
		}

		/// <summary>
		/// Translates the current tab, read from m_lSubMenuIndex rather than a parameter, into a
		/// group number. Tabs 0 to 3 map to themselves, tab 4 to 5, tab 5 to 7, and both 6 and 7 to
		/// 8. Tab 8 and any other value fall to the default of 0.
		/// </summary>
		private int MapTabToColumnGroup()
		{
			switch(m_lSubMenuIndex)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 2;
				case 3:
					return 3;
				case 4:
					return 5;
                case 5:
                    return 7;
				case 6:
                    return 8;
				case 7:
                    return 8;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Builds a fixed list of eight column indices: GridColumn001, GridColumn014,
		/// GridColumn016, GridColumn018, GridColumn020, GridColumn022, GridColumn024 and
		/// GridColumn025. The indices are read at call time, so they follow any column reordering.
		/// </summary>
		private int[] GetHiddenColumnIndices()
		{
            System.Collections.ArrayList oretArr = new System.Collections.ArrayList();
            oretArr.Add(GridColumn001.Index);
            oretArr.Add(GridColumn014.Index);
            oretArr.Add(GridColumn016.Index);
            oretArr.Add(GridColumn018.Index);
            oretArr.Add(GridColumn020.Index);
            oretArr.Add(GridColumn022.Index);
            oretArr.Add(GridColumn024.Index);
            oretArr.Add(GridColumn025.Index);
            // The boxed integers are copied out as an int array through the ArrayList overload
            // that takes a type.
            return (int[])oretArr.ToArray(typeof(int));
		}

		/// <summary>
		/// Syncs control states with the check boxes. It keeps no state of its own, so it can be
		/// called again after any check box changes.
		/// </summary>
		private void UpdateControlStates()
		{
			// The edit-mode picture and label are shown only while chkEditMode is unchecked, so
			// they signal that editing is off.
			if ( chkEditMode.Checked)
			{
				pboxEditMode.Visible = false;
				lblMode.Visible = false;
			}
			else
			{
				pboxEditMode.Visible = true;
				lblMode.Visible = true;
			}
			// Each option check box enables its own combo boxes: OptionCheck9 drives
			// SelectionCombo6, OptionCheck8 drives both SelectionCombo5 and SelectionCombo4,
			// OptionCheck7 drives SelectionCombo3, and OptionCheck6 drives SelectionCombo2.
			if ( OptionCheck9.Checked )
			{
				SelectionCombo6.Enabled = true;
			}
			else
			{
				SelectionCombo6.Enabled = false;
			}
			if ( OptionCheck8.Checked )
			{
				SelectionCombo5.Enabled = true;
				SelectionCombo4.Enabled = true;
			}
			else
			{
				SelectionCombo5.Enabled = false;
				SelectionCombo4.Enabled = false;
			}
			if ( OptionCheck7.Checked )
			{
				SelectionCombo3.Enabled = true;
			}
			else
			{
				SelectionCombo3.Enabled = false;
			}
			if ( OptionCheck6.Checked )
			{
				SelectionCombo2.Enabled = true;
			}
			else
			{
				SelectionCombo2.Enabled = false;
			}
		}
        #endregion other functions
    }
}
