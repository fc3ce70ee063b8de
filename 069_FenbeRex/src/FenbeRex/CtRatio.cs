/*
 * Bundles a DBID with a primary and a secondary float value and exposes a get/set pair for each.
 * The setters apply no checks, so any value is stored as given, including null for the DBID or a
 * negative rating.
 */
using RenvaRex;
using System.Drawing.Text;
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
  /*<summary>********************************************************************
  * CtRatio
  * 
  * Holds a CT's DBID with its primary and secondary ratings.
  *********************************************************************</summary>*/
  public class CtRatio
  {
    // Members and Accessor methods *********************************************
    protected DBID Dbid = null;
    /// <summary>
    /// Both ratings start at -1, but the only constructor overwrites them, so -1 remains only if it
    /// is passed in.
    /// </summary>
    protected float CtPrimaryValue = -1.0f;
    protected float CtSecondaryValue = -1.0f;

    /// <summary>
    /// Arguments are stored exactly as passed. No rule ties the secondary value to the primary one.
    /// </summary>
    public CtRatio(DBID Dbid, float CtPrimary, float CtSecondary)
    {
        this.Dbid = Dbid;
        CtPrimaryValue = CtPrimary;
        CtSecondaryValue = CtSecondary;
    }

    //DBID accessors ............................................................
    public DBID GetDbid()
    {
      return Dbid;
    }

    public void SetDbid(DBID Value)
    {
      Dbid = Value;
    }

    //Primary accessors ..........................................................
    public float GetCtPrimary()
    {
      return CtPrimaryValue;
    }

    public void SetCtPrimary(float Value)
    {
      CtPrimaryValue = Value;
    }

    //Secondary accessors ................................................................
    public float GetCtSecondary()
    {
      return CtSecondaryValue;
    }

    public void SetCtSecondary(float Value)
    {
      CtSecondaryValue = Value;
    }
  }
}
