/*
 * Keeps a list of faulted-device records and shows them in a grid with fault time, device ID and
 * phase columns. FaultedDevices finds records by the gid/iid pair, by device ID or by position.
 * The grid looks up records by the device ID in each row, and deleting rows also removes the
 * matching records from m_devices. While AddRow and ClearEverything run, m_bInternalChange is set
 * so selection and delete handlers do not react to those programmatic changes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MelraTo;

namespace FaultManagePropEditor
{
    public class FaultedDeviceItem
    {
        public string m_faultedTime;
        public string m_deviceID;
        public string m_phaseType;
        public int m_gid;
        public int m_iid; 
    }

    public class FaultedDevices
    {
        public List<FaultedDeviceItem> m_items;

        public FaultedDevices()
        {
            m_items = new List<FaultedDeviceItem>();
        }

        /// <summary>
        /// Linear search that returns the first item whose gid and iid both match, or null when
        /// none does.
        /// </summary>
        public FaultedDeviceItem GetItem(int gid, int iid)
        {
            int i;

            for (i = 0; i < m_items.Count; i++)
            {
                if (m_items[i].m_gid == gid && m_items[i].m_iid == iid)
                {
                    return m_items[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Matches on m_deviceID with string equality; the first match wins when IDs repeat, so
        /// only that one is found.
        /// </summary>
        public FaultedDeviceItem GetItem(string deviceID)
        {
            int i;

            for (i = 0; i < m_items.Count; i++)
            {
                if (m_items[i].m_deviceID == deviceID)
                {
                    return m_items[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Passes the index straight to the list indexer, so an index outside 0..Count-1 throws
        /// instead of returning null.
        /// </summary>
        public FaultedDeviceItem GetItem(int index)
        {
            return m_items[index];
        }

        public int ItemCount()
        {
            return m_items.Count;
        }


    }

    [DefaultMemberAttribute("Item")]
    public partial class FaultManageFaultedDevice : MfcDialogFilterGridView
    {
        public static bool m_bIsGISViewActive = false;

        ExDataGridViewTextBoxColumn m_colFaultedTime;
        ExDataGridViewTextBoxColumn m_colDeviceID;
        ExDataGridViewTextBoxColumn m_colPhaseType;

        FaultedDevices m_devices;
        bool m_bInternalChange;

        public FaultManageFaultedDevice()
        {
        }

        /// <summary>
        /// The column fields are tested rather than any flag, so this reports whether the grid's
        /// columns have been set up.
        /// </summary>
        public bool IsInitialized()
        {
            return m_colFaultedTime != null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            UpdateSelection();
        }

        /// <summary>
        /// Programmatic row changes made with m_bInternalChange set skip UpdateSelection; the base
        /// event still fires.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e)
        {
            if (!m_bInternalChange)
            {
                UpdateSelection();
            }
            base.OnSelectionChanged(e);
        }

        /// <summary>
        /// Removes the backing records of every selected row before the grid drops the rows.
        /// </summary>
        protected override void OnUserDeletingRow(DataGridViewRowCancelEventArgs e)
        {
            if (!m_bInternalChange)
            {
                DeleteSelectedItems();
            }
        }

        public override void ClearEverything()
        {
            m_bInternalChange = true;

            base.ClearEverything();

            m_bInternalChange = false;
        }

        /// <summary>
        /// Reads the column positions from the column objects, so cell placement follows the
        /// columns even if they are reordered.
        /// </summary>
        public void AddRow(FaultedDeviceItem item)
        {
            m_bInternalChange = true;
            int index;
            int colFaultedTime;
            int colDeviceID;
            int colPhaseType;
            
            colFaultedTime = m_colFaultedTime.Index;
            colDeviceID = m_colDeviceID.Index;
            colPhaseType = m_colPhaseType.Index;
            
            index = Rows.Add();
            
            Rows[index].Cells[colFaultedTime].Value = item.m_faultedTime;
            Rows[index].Cells[colDeviceID].Value = item.m_deviceID;
            Rows[index].Cells[colPhaseType].Value = item.m_phaseType;
            
            m_bInternalChange = false;
        }

        /// <summary>
        /// Only the records are removed here; the grid rows stay until DeleteSelectedRows or the
        /// grid's own delete removes them.
        /// </summary>
        public void DeleteSelectedItems()
        {
            int i;
            for (i = 0; i < SelectedRows.Count; i++)
            {
                int index = SelectedRows[i].Index;
                int colDeviceID = m_colDeviceID.Index;
                string deviceID = Rows[index].Cells[colDeviceID].Value.ToString();
                FaultedDeviceItem item = m_devices.GetItem(deviceID);
                if (item != null)
                {
                    m_devices.m_items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Records go first, because DeleteSelectedItems reads device IDs from the rows that are
        /// about to disappear.
        /// </summary>
        public void DeleteSelectedRows()
        {
            DeleteSelectedItems();

            int i;
            // The count is captured up front because SelectedRows shrinks as each row is removed.
            int melnetorRows = SelectedRows.Count;

            if (0 < melnetorRows)
            {
                i = melnetorRows;
                // Always removes the first selected row; with 3 rows selected the loop runs 3
                // times, each pass taking the next remaining selected row.
                do
                {
                    Rows.RemoveAt(SelectedRows[0].Index);
                }
                while (0 < --i);
            }
        }
    }
}
