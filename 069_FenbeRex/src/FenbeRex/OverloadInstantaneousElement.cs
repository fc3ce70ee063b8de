/*
 * Models the instantaneous element of an overload relay as a CRelay50 subclass that takes much of
 * its behaviour from the owning COverloadRelay. The constructor keeps a typed parent reference,
 * creates the element's own select path and sets its auto-star type. Later members read that
 * parent for the I0 multiple, the test sub-function and the integrated-curve flag. That flag
 * decides whether this element or the top selection answers measurement and top-curve queries. The
 * element also passes its availability on to its delay elements, writes relay-test data through a
 * RelayTestWriter, and logs warnings when a pickup is effectively zero.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using LorraTix;
using FenbeRex;

namespace FenbeRex
{
  /*<summary>********************************************************************
  * OverloadInstantaneousElement
  * 
  * Interface for Overload Instantaneous.                                      
  *********************************************************************</summary>*/
  public class OverloadInstantaneousElement : CRelay50
  {
    internal static readonly string InstantaneousName = "Instantaneous";

    // Members and Accessor methods *********************************************
    protected COverloadRelay ParentOverloadRelay = null;

    internal OverloadInstantaneousElement(COverloadRelay Parent, RefreshRequestHandler InstantaneousDelegate)
      : base(Parent, InstantaneousDelegate)
    {
      // Kept beside the base parent so that overload-specific members such as SubFunction,
      // I0Multiple, ShowIntegratedCurve and Get49Pickup can be reached without casting.
      ParentOverloadRelay = Parent;
		  // This is a separate path object, so UpdateSelectPath can rebuild it from m_Path and the
		  // delay paths without altering m_Path.
		  m_SelectPath = new GraphicsPath ();
      m_AutoStarPdType = ProtectionDeviceType.OLRInst;
    }
 
    // operations **************************************************************

    public override bool Available
    {
      get{ return base.Available; }
      set
      {
        // The same availability is passed on to the delay and delay-points elements when they
        // exist, so they are shown and hidden together with this element.
        base.Available = value;
        if (null != m_DelayElement)
          m_DelayElement.Available = value;
        if (null != m_DelayPointsElement)
          m_DelayPointsElement.Available = value;
      }
    }

    internal override bool ConnectToPrevious
    {
      get
      {
        return false;
      }
    }

    public override TestSourceInfo CreateARTTSDB()
    {
      Hashtable htSubFunctions = new Hashtable();
      // The table gets one entry. Its key is the parent's sub-function, mapped through
      // ToSubFunctionMap and turned into a string. Its value is this element's values string.
      htSubFunctions[RelayTestDatabase.ToSubFunctionMap(ParentOverloadRelay.SubFunction).ToString()] = GetValuesString();

      if (htSubFunctions.Count == 0)
        return null;

      RelayTestWriter writer = RelayTestDatabase.CreateRelayTestFile(Owner, (RelayElement)ParentOverloadRelay, RelayTestSuffix, ParentOverloadRelay.GetARTTSDescription());
      // If CreateRelayTestFile gives null, nothing is written and null is returned. Otherwise the
      // result is read after the connection is closed.
      if (null != writer)
      {
        writer.OpenConnection();
        writer.SaveTest();
        writer.SaveCurves(htSubFunctions);
        writer.CloseConnection();
        return writer.GetResult();
      }
      return null;
    }

    internal override PointF DefaultChainStartpoint
    {
      get
      {
        // The chain starts at the scaled current setting at the top of the Y axis. For example, a
        // scaled current of 10 gives the point (10, GetYAxisMaxValue()).
        PointF p = new PointF(LocalScaledCurrentValue, GetYAxisMaxValue());
        return p;
      }
    }

    internal override string EditPath
    {
      get 
      {
        RelayElement relay = VeryTop as RelayElement;
        // Builds the edit path from the topmost relay, using the localized label of the
        // instantaneous tab.
        return relay.OLREditPath(ResourceText.GetText("Overload_InstantaneousTab"));
      }
    }

    // IAutoStarPdCurve implementation
    public override ProtectionDeviceType AutoStarPdType
    {
      set { base.AutoStarPdType = value;  }
      get 
      {
        // For ground-fault coordination the type is G_OLR, whatever is stored. Otherwise, or when
        // there is no owner, the stored type is returned, which the constructor sets to OLRInst.
        if(Owner != null)
        {
          if(Owner.FaultType == CoordinationFaultEnum.Ground)
            return ProtectionDeviceType.G_OLR;
        }
        return base.AutoStarPdType; 
      }
    }

    [Editable]
    public override float I0Multiple
    {
      // The setter ignores its input. The value comes from the parent overload relay when one
      // exists, otherwise from the base.
      set {}
      get
      {
        if (null != ParentOverloadRelay)
          return ParentOverloadRelay.I0Multiple;

        return base.I0Multiple;
      }
    }

    public override string GetElementName()
    {
      return InstantaneousName;
    }

    internal override string GetLogElementSubName ()
    {
      RelayElement relay = m_ParentRelay as RelayElement;
      if (relay != null)
      {
        string relayName = relay.GetLogElementSubName ();
        string elementName = GetElementName();
        // A relay name "Motor" with element name "Instantaneous" gives "Motor Instantaneous". An
        // empty relay name gives only the element name. An empty or identical element name gives
        // only the relay name.
        if (0 < relayName.Length)
        {
          if (0 == elementName.Length || relayName == elementName)
            return relayName;
          return relayName + " " + elementName;
        }
        return elementName;
      }
      return base.GetLogElementSubName ();
    }

    internal override void LogInvisibleCurves()
    {
      if (!Available)
      {
        return;
      }
      if (null != Graph && Graph.l())
      {
        return;
      }
      // With independent curves the base checks run first, followed by the overload-specific
      // checks below.
      if (m_ParentRelay.IndependentCurves)
      {
        BaseLogInvisibleCurves();
      }
      if (m_Available && m_Enabled)
      {
        COverloadRelay olr = m_ParentRelay as COverloadRelay;
        if (olr != null)
        {
          // An Instantaneous value below epsilon counts as a zero pickup. It logs one warning and
          // returns, so the base-zero check that follows is skipped.
          if (CMathLib.s_Epsilon > Instantaneous)
          {
            LogTemporary(string.Format(ResourceText.GetText("pickup_is_zero1"), GetElementName ()), EditPath);
            return;
          }
          // Warns only when the pickup units are based on the 49 pickup and the parent's 49 pickup
          // is effectively zero.
          if (CMathLib.s_Epsilon > olr.Get49Pickup() && IPickupUnits.Base == RelayBaseEnum.x49Pickup)
          {
            LogTemporary(string.Format(ResourceText.GetText("pickup_base_is_zero1"), GetElementName()), EditPath);
          }
        }
      }
    }

    internal override CGraphElement MeasureTop(PointF pt)
    {
      // When the parent shows the integrated curve, measurements go to the selected top element
      // instead of this one. The pt argument is not used.
      if (null != ParentOverloadRelay && ParentOverloadRelay.ShowIntegratedCurve == true)
      {
        CGraphElement e = SelectTop() as CGraphElement;
        return e;
      }
        return this;
    }

    public override string RelayTestSuffix
    {
      get
      {
        // The owner's suffix is added in front when the owner is a test target. For example, an
        // owner suffix "OLR1" gives "OLR1-Instantaneous".
        IRelayTestTarget target = OwnerElement as IRelayTestTarget;
        if (target != null)
          return string.Format("{0}-{1}", target.RelayTestSuffix, InstantaneousName);
        return InstantaneousName;
      }
    }

    internal override bool ValidTopCurve()
    {
      // Mirrors MeasureTop: this element is a valid top curve only when it is enabled and the
      // parent shows separate curves rather than the integrated one.
      return (Enabled && null != ParentOverloadRelay && false == ParentOverloadRelay.ShowIntegratedCurve);
    }

    internal override void UpdateSelectPath()
    {
      // The select path has to include more than one segment, but only
      // after m_path has been calculated.
      if (m_Path != m_SelectPath)
      {
        // The path is cleared on each call so segments do not pile up. Only enabled delay paths
        // are added after this element's own path.
        m_SelectPath.Reset ();
        AddLineToSelectPath (m_Path);
        if (m_DelayElement.Enabled)
          AddLineToSelectPath (m_DelayElement.Path);
        if (null != m_DelayPointsElement && m_DelayPointsElement.Enabled)
          AddLineToSelectPath (m_DelayPointsElement.Path);
      }
    }
  }
}
