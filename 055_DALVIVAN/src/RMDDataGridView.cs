/*
 * A grid that restores the cell selection a mouse-down would replace while its drag-drop flag is
 * set. When a single cell outside column 0 is selected, it also selects that row's first cell. The
 * flag changes only through SetInDragDrop.
 */
using System;
using System.Windows.Forms;
using MelraTo;

public class RMDDataGridView : ExDataGridView
{
    protected bool m_IsInDragDrop;

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            cp.ExStyle |= 0x00010000;	// WS_EX_CONTROLPARENT
            return cp;
        }
    }
    protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
    {
        // The selection is snapshotted before the base call, because base.OnCellMouseDown replaces
        // it.
        DataGridViewCell[] melnetorCells = null;
        int n = GetCellCount(DataGridViewElementStates.Selected);
        if (n > 0)
        {
            melnetorCells = new DataGridViewCell[n];
            SelectedCells.CopyTo(melnetorCells, 0);
        }
        base.OnCellMouseDown(e);
        if (m_IsInDragDrop && melnetorCells != null)
        {
            ClearSelection();
            for (int i = 0; i < melnetorCells.Length; ++i)
            {
                melnetorCells[i].Selected = true;
            }
        }

        // For example, a lone click in column 3 of row 5 also selects cell [0,5], leaving two
        // cells selected.
        if (GetCellCount(System.Windows.Forms.DataGridViewElementStates.Selected) == 1
            && SelectedCells[0].ColumnIndex != 0)
        {
            this[0, SelectedCells[0].RowIndex].Selected = true;
        }
    }
    protected override void OnCellMouseMove(DataGridViewCellMouseEventArgs e)
    {
        base.OnCellMouseMove(e);
    }
    public RMDDataGridView()
    {
        // If the body fails before completing, the finally block disposes the partly built
        // control.
        bool bComplete = false;
        try
        {
            m_IsInDragDrop = false;
            bComplete = true;
        }
        finally
        {
            if (!bComplete)
                Dispose(true);
        }
    }
    public bool IsInDragDorp()
    {
        return m_IsInDragDrop;
    }
    public void SetInDragDrop(bool value)
    {
        m_IsInDragDrop = value;
    }
}
