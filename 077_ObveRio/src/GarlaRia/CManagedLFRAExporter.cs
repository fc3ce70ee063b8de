/*
 * Holds export settings and six worksheet objects behind properties, and decides which worksheet
 * columns count as unit dependent based on tab and column. The worksheet setters copy the incoming
 * sheet into the instance already held through Assign instead of replacing the reference, so each
 * sheet field must be non-null before its setter is used. Dispose follows the standard dispose
 * pattern with an overridable hook.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using GarlaRia;

namespace GarlaRia
{
  public partial class CManagedLFRAExporter : IDisposable
  {
    private void Initialize()
    {
    }

    /// <summary>
    /// Only read here, through OpenFileUnderExcel; nothing in this file sets it.
    /// </summary>
    protected bool m_OpenFileUnderExcel;

    protected string m_ExcelFileNamePath;

    protected int m_ParentWinHandle;

    protected CManagedLFRAWorkSheet m_GeneralData;

    protected CManagedLFRAWorkSheet m_BusData;

    protected CManagedLFRAWorkSheet m_BranchData;

    protected CManagedLFRAWorkSheet m_LoadData;

    protected CManagedLFRAWorkSheet m_SourceData;

    protected CManagedLFRAWorkSheet m_AFRAData;

    protected CultureInfo m_MachineCI;

    protected CultureInfo m_EnglishCI;

    private int m_StartRow;

    private int m_StartColumn;

    #region "Public Methods"


    public bool OpenFileUnderExcel
    {
      // Marshals the bool as a single byte for callers across the interop boundary.
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return m_OpenFileUnderExcel;
      }
      
    }

    public string ExcelFileNamePath
    {
      get
      {
        return m_ExcelFileNamePath;
      }
      set
      {
        m_ExcelFileNamePath = value;
      }
      
    }

    public int PerantWinHandle
    {
      get
      {
        return m_ParentWinHandle;
      }
      
    }

    public CManagedLFRAWorkSheet GeneralData
    {
      get
      {
        return m_GeneralData;
      }
      set
      {
        // Copies value's contents into the existing sheet, so earlier references to GeneralData
        // see the new data; a null m_GeneralData throws NullReferenceException here.
        m_GeneralData.Assign(value);
      }
      
    }

    public CManagedLFRAWorkSheet BusData
    {
      get
      {
        return m_BusData;
      }
      set
      {
        m_BusData.Assign(value);
      }
      
    }

    public CManagedLFRAWorkSheet BranchData
    {
      get
      {
        return m_BranchData;
      }
      set
      {
        m_BranchData.Assign(value);
      }
      
    }

    public CManagedLFRAWorkSheet LoadData
    {
      get
      {
        return m_LoadData;
      }
      set
      {
        m_LoadData.Assign(value);
      }
      
    }

    public CManagedLFRAWorkSheet SourceData
    {
      get
      {
        return m_SourceData;
      }
      set
      {
        m_SourceData.Assign(value);
      }
      
    }

    public CManagedLFRAWorkSheet AFRAData
    {
      get
      {
        return m_AFRAData;
      }
      set
      {
        m_AFRAData.Assign(value);
      }
      
    }

    /// <summary>
    /// Returns true for any name starting with "Size", plus per-tab rules matching other name
    /// prefixes or fixed column indexes. For example, tab 4 with colIndex 12 is true whatever the
    /// name, while tab 5 falls back to the "Size" check only. A null columnName throws before the
    /// switch.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool IsUnitDependent(int tabIndex, string columnName, int colIndex)
    {
      bool rslt = columnName.StartsWith("Size");
      switch(tabIndex)
      {
        case 2:
          {
            
            if( columnName.StartsWith("O.D") || columnName.StartsWith("Thick") )
              rslt = true;
            
          }
          break;
        case 3:
          {
            if( columnName.StartsWith("25") )
              rslt = true;
            
          }
          break;
        case 4:
          {
            // Keeps the "Size" result and adds "Phase"; the other tabs only ever set true on a
            // match, which gives the same combined result.
            rslt = rslt || columnName.StartsWith("Phase");
            switch(colIndex)
            {
              case 5:
              case 6:
              case 7:
              case 8:
              case 11:
              case 12:
                rslt = true;
                break;
            }
            
          }
          break;
        case 8:
          {
            if( columnName.StartsWith("Existing") || columnName.StartsWith("Required") )
              rslt = true;
            
          }
          break;
        case 11:
          {
            // Beyond the "Size" check, tab 11 matches by column position only.
            switch(colIndex)
            {
              case 5:
              case 13:
              case 14:
              case 15:
              case 18:
              case 19:
              case 39:
              case 42:
              case 43:
              case 44:
              case 45:
              case 48:
              case 49:
              case 50:
              case 51:
                rslt = true;
                break;
            }
            
          }
          break;
      }
      
      return rslt;
      
    }

    /// <summary>
    /// Empty hook; derived classes override it to release their own resources when disposing is
    /// true.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
      Dispose(true);
      // Tells the garbage collector that no finalizer call is needed once Dispose has run.
      GC.SuppressFinalize(this);
    }
    #endregion
  }

}
