/*
 * Drives the native short-circuit study editor pages (base, series fault, shunt fault and
 * simultaneous fault) by reading window handles and embedded window objects at fixed byte offsets
 * inside each page. Most Apply* methods share one pattern: if qhf returns 0 for the page, they set
 * one bit in two CBitSet objects inside the object qcc returns, then write 1 as the GWL_USERDATA
 * value of one control's window. The series and shunt pages pair a grid, whose column 0 holds
 * booleans, with a tri-state header check box. Toggle* flips the rows and the box, and Refresh*
 * recomputes the box from the rows. The grid event handlers commit column-0 edits at once, so
 * Refresh* sees the new value.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using UNBShortCircuitStudyEditor;

static partial class Module1
{
    /// <summary>
    /// Reads the CWinFormsControlSite pointer stored siteOffset bytes into the page and casts what
    /// jlw returns for it to the grid type. It returns null when that pointer is null. Every caller
    /// in this file uses the result directly, so the site at 2804 (and at 2920 for the simultaneous
    /// page) must be set before they run.
    /// </summary>
    static unsafe UNBSCFaultLocation GetFaultLocation(void* page, int siteOffset)
    {
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((byte*)page + siteOffset);
        UNBSCFaultLocation grid = null;
        if (site != null)
        {
            grid = (UNBSCFaultLocation)jlw(site);
        }
        return grid;
    }

    /// <summary>
    /// Four children are found through qem by control ID: 1800, 1798, 1720 and 1721. Four more are
    /// CWnd objects embedded in the page itself. qeo sends nCmd to each of the eight in this order.
    /// </summary>
    internal static unsafe void SendCommandToChildren(CUNBShortCircuitEditorPageInfo* e, int nCmd)
    {
        CWnd* child1 = qem((CWnd*)e, 1800);
        qeo(child1, nCmd);
        CWnd* child2 = qem((CWnd*)e, 1798);
        qeo(child2, nCmd);
        CWnd* child3 = qem((CWnd*)e, 1720);
        qeo(child3, nCmd);
        CWnd* child4 = qem((CWnd*)e, 1721);
        qeo(child4, nCmd);
        // The embedded windows sit at 8480, 8656, 8832 and 9008, each 176 bytes after the previous
        // one.
        CWnd* child5 = (CWnd*)((byte*)e + 8480);
        qeo(child5, nCmd);
        CWnd* child6 = (CWnd*)((byte*)e + 8656);
        qeo(child6, nCmd);
        CWnd* child7 = (CWnd*)((byte*)e + 8832);
        qeo(child7, nCmd);
        CWnd* child8 = (CWnd*)((byte*)e + 9008);
        qeo(child8, nCmd);
    }

    /// <summary>
    /// Does nothing when qhf returns nonzero for the page. Otherwise it sets bit 16 in the bitsets
    /// at 628 and 624 of the qcc object, then stores 1 as GWL_USERDATA (-21) of the window whose
    /// handle is at 7136. The ApplyStyle* methods below repeat these steps and change only the bit
    /// and the handle offset.
    /// </summary>
    internal static unsafe void ApplyStyle16ToEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 16);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 16);
            SetWindowLongW(*(int*)((byte*)e + 7136), -0x15, 1);
        }
    }

    /// <summary>
    /// Bit 0x200; handle at 7308.
    /// </summary>
    internal static unsafe void ApplyStyle512ToEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 0x200);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 0x200);
            SetWindowLongW(*(int*)((byte*)e + 7308), -0x15, 1);
        }
    }

    /// <summary>
    /// Bit 1; handle at 2728.
    /// </summary>
    internal static unsafe void ApplyStyle1ToEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 1);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 1);
            SetWindowLongW(*(int*)((byte*)e + 2728), -0x15, 1);
        }
    }

    /// <summary>
    /// Bit 4; handle at 4380.
    /// </summary>
    internal static unsafe void ApplyStyle4ToEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 4);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 4);
            SetWindowLongW(*(int*)((byte*)e + 4380), -0x15, 1);
        }
    }

    /// <summary>
    /// Sets the same bit, 0x10, as ApplyStyle16ToEditor, but marks the window whose handle is at
    /// 3528 instead of 7136.
    /// </summary>
    internal static unsafe void ApplyStyle16ToSecondEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 0x10);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 0x10);
            SetWindowLongW(*(int*)((byte*)e + 3528), -0x15, 1);
        }
    }

    /// <summary>
    /// Bit 0x40; handle at 6052.
    /// </summary>
    internal static unsafe void ApplyStyle64ToEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 0x40);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 0x40);
            SetWindowLongW(*(int*)((byte*)e + 6052), -0x15, 1);
        }
    }

    /// <summary>
    /// Bit 0x80; handle at 6228, which is 176 bytes past the 6052 used by the previous method.
    /// </summary>
    internal static unsafe void ApplyStyle128ToEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 0x80);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 0x80);
            SetWindowLongW(*(int*)((byte*)e + 6228), -0x15, 1);
        }
    }

    /// <summary>
    /// Bit 0x2000. The handle at 8512 lies 32 bytes into the window object at 8480 that
    /// SendCommandToChildren reaches. The next three methods follow the same +32 rule: 8688, 8864
    /// and 9040.
    /// </summary>
    internal static unsafe void ApplyStyle8192ToEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 0x2000);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 0x2000);
            SetWindowLongW(*(int*)((byte*)e + 8512), -0x15, 1);
        }
    }

    internal static unsafe void ApplyStyle16384ToEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 0x4000);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 0x4000);
            SetWindowLongW(*(int*)((byte*)e + 8688), -0x15, 1);
        }
    }

    internal static unsafe void ApplyStyle32768ToEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 0x8000);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 0x8000);
            SetWindowLongW(*(int*)((byte*)e + 8864), -0x15, 1);
        }
    }

    internal static unsafe void ApplyStyle65536ToEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 0x10000);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 0x10000);
            SetWindowLongW(*(int*)((byte*)e + 9040), -0x15, 1);
        }
    }

    /// <summary>
    /// Reads BM_GETCHECK (240) from the check box whose handle is at 9216. It passes 1 to qud only
    /// when the state is exactly BST_CHECKED (1), so an indeterminate state (2) gives 0. The state
    /// is read again before the second window, so the windows at 9356 and 9532 each get the result
    /// of their own read. The method then sets bit 0x40 and marks the check box itself.
    /// </summary>
    internal static unsafe void SyncCheckStateAndApplyStyle64(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            int firstEnabled = (SendMessageW(*(int*)((byte*)e + 9216), 240, 0, 0) == 1) ? 1 : 0;
            qud((CWnd*)((byte*)e + 9356), firstEnabled);
            int secondEnabled = (SendMessageW(*(int*)((byte*)e + 9216), 240, 0, 0) == 1) ? 1 : 0;
            qud((CWnd*)((byte*)e + 9532), secondEnabled);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 0x40);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 0x40);
            SetWindowLongW(*(int*)((byte*)e + 9216), -0x15, 1);
        }
    }

    /// <summary>
    /// Bit 0x40000. The handle at 9388 is 32 bytes into the window at 9356 that the previous method
    /// passes to qud.
    /// </summary>
    internal static unsafe void ApplyStyle262144ToEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 0x40000);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 0x40000);
            SetWindowLongW(*(int*)((byte*)e + 9388), -0x15, 1);
        }
    }

    /// <summary>
    /// Bit 0x80000; handle at 9564, which is 9532 + 32.
    /// </summary>
    internal static unsafe void ApplyStyle524288ToEditor(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 0x80000);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 0x80000);
            SetWindowLongW(*(int*)((byte*)e + 9564), -0x15, 1);
        }
    }

    /// <summary>
    /// Copies the selection between the combo boxes whose handles are at 6404 and 6648. The check
    /// box at 3864 picks the direction: when it is checked, CB_GETCURSEL (0x147) is read from the
    /// second box and CB_SETCURSEL (0x14E) is applied to the first; otherwise the copy goes from
    /// first to second. Example: unchecked, first box at index 3, so the second box is set to 3. A
    /// source with no selection yields -1, which casts to 0xFFFFFFFF and clears the target's
    /// selection.
    /// </summary>
    internal static unsafe void ExchangeListSelectionsAndApplyStyle256(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            int* firstList;
            int* secondList;
            // Any nonzero check state, including indeterminate (2), takes this branch.
            if (SendMessageW(*(int*)((byte*)e + 3864), 240, 0, 0) != 0)
            {
                secondList = (int*)((byte*)e + 6648);
                int selection = SendMessageW(*secondList, 0x147, 0, 0);
                firstList = (int*)((byte*)e + 6404);
                SendMessageW(*firstList, 0x14e, (uint)selection, 0);
            }
            else
            {
                firstList = (int*)((byte*)e + 6404);
                int selection = SendMessageW(*firstList, 0x147, 0, 0);
                secondList = (int*)((byte*)e + 6648);
                SendMessageW(*secondList, 0x14e, (uint)selection, 0);
            }
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 628), 0x100);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 624), 0x100);
            SetWindowLongW(*firstList, -0x15, 1);
            // Both combo boxes are marked, whichever one was the target.
            SetWindowLongW(*secondList, -0x15, 1);
        }
    }

    /// <summary>
    /// Returns what pgm returns; the page pointer is not used.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetSeriesFaultMessageMap(CUNBShortCircuitEditorPageSeriesFault* e) => pgm();

    internal static unsafe void DetachWindowAdapter(WindowAdapter* e) => qeq((CWnd*)e);

    /// <summary>
    /// Calls pdt on the page first. It then gives the int at offset 620 of the qcc object to qxe
    /// and reduces the result to 0 or 1 for pgy, so any nonzero result counts as 1.
    /// </summary>
    internal static unsafe void ApplySeriesFaultEnabled(CUNBShortCircuitEditorPageSeriesFault* e)
    {
        pdt((CUNBShortCircuitEditorPage*)e);
        int result = qxe(*(int*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 620));
        int enabled;
        if (result == 0)
        {
            enabled = 0;
        }
        else
        {
            enabled = 1;
        }
        pgy(e, enabled);
    }

    /// <summary>
    /// Calls qdw on the ComparableString that sits 8 bytes into the holder.
    /// </summary>
    internal static unsafe void ResetFaultNameHolder(FaultNameHolder* e) => qdw((ComparableString*)((byte*)e + 8));

    /// <summary>
    /// Same pattern as the base page methods, but on the series page's bitsets at 652 and 648; bit
    /// 0x80, handle at 3092.
    /// </summary>
    internal static unsafe void ApplySeriesFaultStyle128(CUNBShortCircuitEditorPageSeriesFault* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 652), 0x80);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 648), 0x80);
            SetWindowLongW(*(int*)((byte*)e + 3092), -0x15, 1);
        }
    }

    /// <summary>
    /// Removes the binding-source filter of the grid at site offset 2804. A null site makes
    /// GetFaultLocation return null, and this call then throws.
    /// </summary>
    internal static unsafe void ClearSeriesFaultFilter(CUNBShortCircuitEditorPageSeriesFault* e) => GetFaultLocation(e, 2804).m_bindingSource.RemoveFilter();

    /// <summary>
    /// Treats any nonzero BM_GETCHECK state of the header box at 3436 as checked. When the box is
    /// checked, every row whose column 0 is true becomes false; when it is unchecked, every false
    /// row becomes true. Each changed row calls IsModified(true), and rows already in the target
    /// state are skipped. Example: box checked, rows true, false, true give false, false, false,
    /// and the box is then unchecked.
    /// </summary>
    internal static unsafe void ToggleSeriesRowSelection(CUNBShortCircuitEditorPageSeriesFault* e)
    {
        int checkState;
        if (SendMessageW(*(int*)((byte*)e + 3436), 0xf0, 0, 0) != 0)
        {
            checkState = 1;
        }
        else
        {
            checkState = 0;
        }
        bool allSelected = checkState != 0;
        // Ends any pending edit first, so a value still being typed into column 0 is included in
        // the reads below.
        GetFaultLocation(e, 2804).EndEdit();
        for (int i = 0; i < GetFaultLocation(e, 2804).RowCount; i++)
        {
            // Convert.ToBoolean turns a null cell value into false, so empty cells count as
            // unselected.
            bool value = Convert.ToBoolean(GetFaultLocation(e, 2804)[0, i].Value);
            if (!allSelected)
            {
                if (value)
                {
                    continue;
                }
            }
            else if (!value)
            {
                continue;
            }
            int newValue;
            if (value)
            {
                newValue = 0;
            }
            else
            {
                newValue = 1;
            }
            GetFaultLocation(e, 2804)[0, i].Value = (byte)newValue != 0;
            GetFaultLocation(e, 2804).IsModified(true);
        }
        int newCheckState;
        if (!allSelected)
        {
            newCheckState = 1;
        }
        else
        {
            newCheckState = 0;
        }
        // The box is always set to the opposite of what was read, however many rows changed; with
        // zero rows it still flips.
        int wParam = newCheckState;
        SendMessageW(*(int*)((byte*)e + 3436), 0xf1, (uint)wParam, 0);
    }

    /// <summary>
    /// Counts true and false values in column 0 and stops once one of each has been seen, because
    /// the outcome is then fixed. With no rows, the box is unchecked and qud gets 0 for the window
    /// at 3404. Otherwise qud gets 1, and BM_SETCHECK shows 2 (indeterminate) for a mix, 0 when no
    /// row is true and 1 when all are. Example: rows true, true, false stop at the third row with
    /// counts 2 and 1, giving state 2.
    /// </summary>
    internal static unsafe void RefreshSeriesSelectionState(CUNBShortCircuitEditorPageSeriesFault* e)
    {
        int selectedCount = 0;
        int unselectedCount = 0;
        int i;
        for (i = 0; i < (int)GetFaultLocation(e, 2804).RowCount; i++)
        {
            if (Convert.ToBoolean(GetFaultLocation(e, 2804)[0, i].Value))
            {
                selectedCount++;
            }
            else
            {
                unselectedCount++;
            }
            if (selectedCount > 0 && unselectedCount > 0)
            {
                break;
            }
        }
        if (selectedCount == 0 && unselectedCount == 0)
        {
            SendMessageW(*(int*)((byte*)e + 3436), 0xf1, 0, 0);
            qud((CWnd*)((byte*)e + 3404), 0);
        }
        else
        {
            qud((CWnd*)((byte*)e + 3404), 1);
            if (selectedCount > 0 && unselectedCount > 0)
            {
                SendMessageW(*(int*)((byte*)e + 3436), 0xf1, 2, 0);
            }
            else if (selectedCount == 0)
            {
                SendMessageW(*(int*)((byte*)e + 3436), 0xf1, 0, 0);
            }
            else
            {
                SendMessageW(*(int*)((byte*)e + 3436), 0xf1, 1, 0);
            }
        }
    }

    /// <summary>
    /// A dirty cell in column 0 of a data row is committed at once, so its new value can be read
    /// before the cell loses focus; the header box is then recalculated. Header cells (row index
    /// -1) and other columns are not committed. The grid is marked modified on every call, whether
    /// or not anything was committed.
    /// </summary>
    internal static unsafe void OnSeriesGridCurrentCellDirty(CUNBShortCircuitEditorPageSeriesFault* h, object sender, EventArgs e)
    {
        if (GetFaultLocation(h, 2804).IsCurrentCellDirty)
        {
            if (GetFaultLocation(h, 2804).CurrentCell != null)
            {
                if (GetFaultLocation(h, 2804).CurrentCell.RowIndex > -1)
                {
                    if (GetFaultLocation(h, 2804).CurrentCell.ColumnIndex == 0)
                    {
                        GetFaultLocation(h, 2804).CommitEdit(DataGridViewDataErrorContexts.Commit);
                        RefreshSeriesSelectionState(h);
                    }
                }
            }
        }
        GetFaultLocation(h, 2804).IsModified(true);
    }

    /// <summary>
    /// Any selection change recomputes the header box from all rows.
    /// </summary>
    internal static unsafe void OnSeriesGridSelectionChanged(CUNBShortCircuitEditorPageSeriesFault* h, object sender, EventArgs e) => RefreshSeriesSelectionState(h);

    /// <summary>
    /// Returns what phl returns; the page pointer is not used.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetShuntFaultMessageMap(CUNBShortCircuitEditorPageShuntFault* e) => phl();

    /// <summary>
    /// Same steps as ApplySeriesFaultEnabled, with qwy in place of qxe and pib in place of pgy.
    /// </summary>
    internal static unsafe void ApplyShuntFaultEnabled(CUNBShortCircuitEditorPageShuntFault* e)
    {
        pdt((CUNBShortCircuitEditorPage*)e);
        int result = qwy(*(int*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 620));
        int enabled;
        if (result == 0)
        {
            enabled = 0;
        }
        else
        {
            enabled = 1;
        }
        pib(e, enabled);
    }

    /// <summary>
    /// Shunt page pattern on the bitsets at 644 and 640; bit 8, handle at 3088.
    /// </summary>
    internal static unsafe void ApplyShuntFaultStyle8(CUNBShortCircuitEditorPageShuntFault* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 644), 8);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 640), 8);
            SetWindowLongW(*(int*)((byte*)e + 3088), -0x15, 1);
        }
    }

    /// <summary>
    /// Bit 4; handle at 3332, which is 244 bytes past 3088.
    /// </summary>
    internal static unsafe void ApplyShuntFaultStyle4(CUNBShortCircuitEditorPageShuntFault* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 644), 4);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 640), 4);
            SetWindowLongW(*(int*)((byte*)e + 3332), -0x15, 1);
        }
    }

    /// <summary>
    /// Bit 0x80; handle at 3576, a further 244 bytes on.
    /// </summary>
    internal static unsafe void ApplyShuntFaultStyle128(CUNBShortCircuitEditorPageShuntFault* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 644), 0x80);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 640), 0x80);
            SetWindowLongW(*(int*)((byte*)e + 3576), -0x15, 1);
        }
    }

    /// <summary>
    /// Same as ClearSeriesFaultFilter, applied to the shunt page's grid site at 2804.
    /// </summary>
    internal static unsafe void ClearShuntFaultFilter(CUNBShortCircuitEditorPageShuntFault* e) => GetFaultLocation(e, 2804).m_bindingSource.RemoveFilter();

    /// <summary>
    /// Same logic as ToggleSeriesRowSelection; only the header check box handle differs, 3920
    /// instead of 3436.
    /// </summary>
    internal static unsafe void ToggleShuntRowSelection(CUNBShortCircuitEditorPageShuntFault* e)
    {
        int checkState;
        if (SendMessageW(*(int*)((byte*)e + 3920), 0xf0, 0, 0) != 0)
        {
            checkState = 1;
        }
        else
        {
            checkState = 0;
        }
        bool allSelected = checkState != 0;
        GetFaultLocation(e, 2804).EndEdit();
        for (int i = 0; i < GetFaultLocation(e, 2804).RowCount; i++)
        {
            bool value = Convert.ToBoolean(GetFaultLocation(e, 2804)[0, i].Value);
            if (!allSelected)
            {
                if (value)
                {
                    continue;
                }
            }
            else if (!value)
            {
                continue;
            }
            int newValue;
            if (value)
            {
                newValue = 0;
            }
            else
            {
                newValue = 1;
            }
            GetFaultLocation(e, 2804)[0, i].Value = (byte)newValue != 0;
            GetFaultLocation(e, 2804).IsModified(true);
        }
        int newCheckState;
        if (!allSelected)
        {
            newCheckState = 1;
        }
        else
        {
            newCheckState = 0;
        }
        int wParam = newCheckState;
        SendMessageW(*(int*)((byte*)e + 3920), 0xf1, (uint)wParam, 0);
    }

    /// <summary>
    /// Same as RefreshSeriesSelectionState, with the check box at 3920 and the window at 3888 given
    /// to qud.
    /// </summary>
    internal static unsafe void RefreshShuntSelectionState(CUNBShortCircuitEditorPageShuntFault* e)
    {
        int selectedCount = 0;
        int unselectedCount = 0;
        int i;
        for (i = 0; i < (int)GetFaultLocation(e, 2804).RowCount; i++)
        {
            if (Convert.ToBoolean(GetFaultLocation(e, 2804)[0, i].Value))
            {
                selectedCount++;
            }
            else
            {
                unselectedCount++;
            }
            if (selectedCount > 0 && unselectedCount > 0)
            {
                break;
            }
        }
        if (selectedCount == 0 && unselectedCount == 0)
        {
            SendMessageW(*(int*)((byte*)e + 3920), 0xf1, 0, 0);
            qud((CWnd*)((byte*)e + 3888), 0);
        }
        else
        {
            qud((CWnd*)((byte*)e + 3888), 1);
            if (selectedCount > 0 && unselectedCount > 0)
            {
                SendMessageW(*(int*)((byte*)e + 3920), 0xf1, 2, 0);
            }
            else if (selectedCount == 0)
            {
                SendMessageW(*(int*)((byte*)e + 3920), 0xf1, 0, 0);
            }
            else
            {
                SendMessageW(*(int*)((byte*)e + 3920), 0xf1, 1, 0);
            }
        }
    }

    /// <summary>
    /// Same as the series handler, but recalculates through RefreshShuntSelectionState.
    /// </summary>
    internal static unsafe void OnShuntGridCurrentCellDirty(CUNBShortCircuitEditorPageShuntFault* h, object sender, EventArgs e)
    {
        if (GetFaultLocation(h, 2804).IsCurrentCellDirty)
        {
            if (GetFaultLocation(h, 2804).CurrentCell != null)
            {
                if (GetFaultLocation(h, 2804).CurrentCell.RowIndex > -1)
                {
                    if (GetFaultLocation(h, 2804).CurrentCell.ColumnIndex == 0)
                    {
                        GetFaultLocation(h, 2804).CommitEdit(DataGridViewDataErrorContexts.Commit);
                        RefreshShuntSelectionState(h);
                    }
                }
            }
        }
        GetFaultLocation(h, 2804).IsModified(true);
    }

    internal static unsafe void OnShuntGridSelectionChanged(CUNBShortCircuitEditorPageShuntFault* h, object sender, EventArgs e) => RefreshShuntSelectionState(h);

    /// <summary>
    /// Returns what pih returns; the page pointer is not used.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetSimultaneousFaultMessageMap(CUNBShortCircuitEditorPageSimultaneousFault* e) => pih();

    /// <summary>
    /// Builds two 0/1 flags from qxo and qxn on the int at offset 620 of the qcc object. It then
    /// calls pir with 7 and the flags in the order second, then first. Example: qxo gives 5 and qxn
    /// gives 0, so pir receives (e, 7, 0, 1).
    /// </summary>
    internal static unsafe void ApplySimultaneousFaultEnabled(CUNBShortCircuitEditorPageSimultaneousFault* e)
    {
        pdt((CUNBShortCircuitEditorPage*)e);
        int firstResult = qxo(*(int*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 620));
        int firstFlag;
        if (firstResult == 0)
        {
            firstFlag = 0;
        }
        else
        {
            firstFlag = 1;
        }
        int secondResult = qxn(*(int*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 620));
        int secondFlag;
        if (secondResult == 0)
        {
            secondFlag = 0;
        }
        else
        {
            secondFlag = 1;
        }
        pir(e, 7, secondFlag, firstFlag);
    }

    /// <summary>
    /// Simultaneous page pattern on the bitsets at 660 and 656; bit 0x200, handle at 2960.
    /// </summary>
    internal static unsafe void ApplySimultaneousFaultStyle512(CUNBShortCircuitEditorPageSimultaneousFault* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 660), 0x200);
            qbo((CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)e) + 656), 0x200);
            SetWindowLongW(*(int*)((byte*)e + 2960), -0x15, 1);
        }
    }

    /// <summary>
    /// Clears the filters of the grids at site offsets 2804 and 2920, in that order. If the first
    /// site is null, the call throws before the second grid is reached.
    /// </summary>
    internal static unsafe void ClearSimultaneousFaultFilters(CUNBShortCircuitEditorPageSimultaneousFault* e)
    {
        GetFaultLocation(e, 2804).m_bindingSource.RemoveFilter();
        GetFaultLocation(e, 2920).m_bindingSource.RemoveFilter();
    }

    /// <summary>
    /// Returns -1 when qdr gives a value below 1 for the name. Otherwise it walks the array whose
    /// base address is the int at 3276 and returns the first index for which qdy reports 0 against
    /// qdo's result for the name. Elements are 4 bytes apart, so index 2 is read at base + 8.
    /// </summary>
    internal static unsafe int FindFirstFaultNameIndex(CUNBShortCircuitEditorPageSimultaneousFault* e, ComparableString* strFaultName)
    {
        if (qdr((StringSource*)strFaultName) < 1)
        {
            return -1;
        }
        // The loop bound is the count. With a count of 0 the loop does not run, and the
        // method returns -1.
        int count = *(int*)((byte*)e + 3280);
        for (int index = 0; index < count; index++)
        {
            // The count is read again on each pass. If it has dropped to or below the index,
            // AfxThrowInvalidArgException is raised instead of reading past the end.
            if (index < 0 || index >= *(int*)((byte*)e + 3280))
            {
                AfxThrowInvalidArgException();
            }
            if (qdy(index * 4 + *(int*)((byte*)e + 3276), qdo((StringSource*)strFaultName)) == 0)
            {
                return index;
            }
        }
        return -1;
    }

    /// <summary>
    /// Same search over the second array: base at 3296, count at 3300, each 20 bytes after the
    /// first array's fields.
    /// </summary>
    internal static unsafe int FindSecondFaultNameIndex(CUNBShortCircuitEditorPageSimultaneousFault* e, ComparableString* strFaultName)
    {
        if (qdr((StringSource*)strFaultName) < 1)
        {
            return -1;
        }
        int count = *(int*)((byte*)e + 3300);
        for (int index = 0; index < count; index++)
        {
            if (index < 0 || index >= *(int*)((byte*)e + 3300))
            {
                AfxThrowInvalidArgException();
            }
            if (qdy(index * 4 + *(int*)((byte*)e + 3296), qdo((StringSource*)strFaultName)) == 0)
            {
                return index;
            }
        }
        return -1;
    }

    /// <summary>
    /// Same search over the third array: base at 3316, count at 3320.
    /// </summary>
    internal static unsafe int FindThirdFaultNameIndex(CUNBShortCircuitEditorPageSimultaneousFault* e, ComparableString* strFaultName)
    {
        if (qdr((StringSource*)strFaultName) < 1)
        {
            return -1;
        }
        int count = *(int*)((byte*)e + 3320);
        for (int index = 0; index < count; index++)
        {
            if (index < 0 || index >= *(int*)((byte*)e + 3320))
            {
                AfxThrowInvalidArgException();
            }
            if (qdy(index * 4 + *(int*)((byte*)e + 3316), qdo((StringSource*)strFaultName)) == 0)
            {
                return index;
            }
        }
        return -1;
    }

    /// <summary>
    /// Commits a dirty column-0 edit in the grid at 2804, as the series and shunt handlers do, but
    /// recalculates no header check box afterwards. The grid at 2920 is not touched. The grid at
    /// 2804 is marked modified on every call.
    /// </summary>
    internal static unsafe void OnSimultaneousGridCurrentCellDirty(CUNBShortCircuitEditorPageSimultaneousFault* h, object sender, EventArgs e)
    {
        if (GetFaultLocation(h, 2804).IsCurrentCellDirty)
        {
            if (GetFaultLocation(h, 2804).CurrentCell != null)
            {
                if (GetFaultLocation(h, 2804).CurrentCell.RowIndex > -1)
                {
                    if (GetFaultLocation(h, 2804).CurrentCell.ColumnIndex == 0)
                    {
                        GetFaultLocation(h, 2804).CommitEdit(DataGridViewDataErrorContexts.Commit);
                    }
                }
            }
        }
        GetFaultLocation(h, 2804).IsModified(true);
    }
}
