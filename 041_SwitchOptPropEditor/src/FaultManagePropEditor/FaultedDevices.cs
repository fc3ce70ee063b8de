/*
 * Keeps a list of faulted devices, each with a fault time, device ID, phase type and a GID/IID
 * pair, and finds entries by that pair, by device ID or by list position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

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
    /// Searches the list in order and returns the first item whose GID and IID both match, or null
    /// when the list is empty or nothing matches; the device-ID lookup below works the same way on
    /// m_deviceID.
    /// </summary>
    public FaultedDeviceItem GetItem(int gid, int iid)
    {
      int num = 0;
      if (0 < m_items.Count)
      {
        while (m_items[num].m_gid != gid || m_items[num].m_iid != iid)
        {
          num = (num) + 1;
          if (num >= m_items.Count)
          {
            return null;
          }
        }
        return m_items[num];
      }
      return null;
    }
    public FaultedDeviceItem GetItem(string deviceID)
    {
      int num = 0;
      if (0 < m_items.Count)
      {
        while (m_items[num].m_deviceID != deviceID)
        {
          num = (num) + 1;
          if (num >= m_items.Count)
          {
            return null;
          }
        }
        return m_items[num];
      }
      return null;
    }
    /// <summary>
    /// No range check is done here: an index outside 0 to ItemCount()-1 makes the List indexer
    /// throw.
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
}
