/*
 * Builds one three-winding transformer from a record split into five string arrays, adds it to
 * pde.Components.Transformer3WList and links it to its three buses through MakeConnections. The
 * first array gives bus names, an ID suffix, tap units, an impedance mode and status flags. The
 * second gives zero-sequence R, X and a rating for each winding. The third, fourth and fifth hold
 * per-winding voltage, rating and tap-changer fields in the same layout. Missing trailing fields
 * fall back to zero or empty, and values that cannot be mapped are reported through m_XmlLog so
 * the import can go on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TalviRix;
using TELTERIX;

namespace ObmeVio
{
  public partial class DataEx : System.Windows.Forms.Form
  {
    /// <summary>
    /// Converts one record into a Transformer3W. dataArray1 must not be null, because its Length is
    /// read without a check; dataArray2 to dataArray5 may be null, and then every value they would
    /// supply is set to zero. Each index is read only after a Length check, so a short array
    /// behaves as if its missing trailing fields were zero or empty. datablocks is used only to
    /// build the comment text. Any exception is caught at the end, shown in a message box and
    /// logged, so one bad record does not stop the caller.
    /// </summary>
    private void FixedCreateThreeWdgXform(string[] dataArray1, string[] dataArray2, string[] dataArray3, string[] dataArray4, string[] dataArray5, StringBuilder datablocks)
    {
      // The transformer is added to the component list only after all of its fields are set, so an
      // exception before that point leaves no half-filled transformer in the list.
      try
      {

        double primBusKV;     // Nominal Voltage of Bus the primary is connected to
        double secBusKV;      // Nominal Voltage of Bus the secondary is connected to
        double tertBusKV;     // Nominal Voltage of Bus the tertiary is connected to

        // Filled only for a winding whose tap-changer code is 1 or -1, from the regulated bus name
        // at index 7 of that winding's array.
        string primRegBusIdx = null;
        string secRegBusIdx = null;
        string terRegBusIdx = null;

        double primRegBusKV;     // Nominal Voltage of Bus the primary regulator is connected to
        double secRegBusKV;      // Nominal Voltage of Bus the secondary regulator is connected to
        double terRegBusKV;     // Nominal Voltage of Bus the tertiary regulator is connected to

        // Raw in-service field from index 11 of dataArray1. It is compared as a string, so " 1"
        // with a space is not treated as "1".
        string on1 = null;
        string tapChangerUnits;
        float mag1 = 0;
        float mag2 = 0;

        // Set voltages, rated kV and kVA values come from index 0, 1 and 3 of the three winding
        // arrays; they stay zero when that array is null or too short.
        float primSetVoltage = 0;
        float secSetVoltage = 0;
        float tertSetVoltage = 0;

        float primRatedKV;
        float secRatedKV;
        float tertRatedKV;

        float primPhaseAngle;
        float secPhaseAngle;
        float tertPhaseAngle;

        float primRatekVA = 0;
        float primPos = 0;
        float primShortCircPos = 0;

        float secRatekVA = 0;
        float secPos = 0;
        float secShortCircPos = 0;

        float tertRatekVA = 0;
        float tertPos = 0;
        float tertShortCircPos = 0;

        // Per-winding tap-changer codes from index 6. Only 1 or -1 turns on the load tap changer
        // for that winding; any other nonzero value is only logged.
        float cod1;
        float cod2;
        float cod3;

        float primRatekVA3;
        float secRatekVA3;
        float tertRatekVA3;

        // Winding ratings after the input value is multiplied by 1000. They feed GetMaxkVA, the
        // impedance rescaling in the phase1 switch and the rated-current formula in case "3".
        double primkVA;
        double seckVA;
        double tertkVA;

        // Winding #1
        double primZeroR;    //Bus1 zero sequence resistance in per unit
        double primZeroX;  //Bus1 zero sequence reactance in per unit
        double primXoverR;
        // Winding #2
        double secZeroR;    //Bus2 zero sequence resistance in per unit
        double secZeroX;  //Bus2 zero sequence reactance in per unit
        double secXoverR;
        // Winding #3
        double tertZeroR;   //Bus3 zero sequence resistance in per unit
        double tertZeroX; //Bus3 zero sequence reactance in per unit
        double tertXoverR;

        string phase1;

        float cr1;
        float cx1;
        float cr2;

        float cx2;
        float cr3;
        float cx3;

        TalviRix.Transformer3W etap2W3WXform = new TalviRix.Transformer3W();

        // The IID is set first because the text ID below is built from it.
        etap2W3WXform.IID = Convert.ToUInt32(m_GU.UniqueNum);
        etap2W3WXform.CommentText = AddComment(datablocks.ToString());

        // With a fourth field the ID gets a suffix with quotes and outer spaces removed. For
        // example, IID 42 with field "'T1 '" gives "Xform_42_T1"; without that field the ID is
        // "Xform_42".
        if (dataArray1.Length <= 3)
        {
          etap2W3WXform.ID = string.Format("Xform_{0}", etap2W3WXform.IID);
        }
        else
        {
          etap2W3WXform.ID = string.Format("Xform_{0}_{1}", etap2W3WXform.IID, dataArray1[3].Replace("'", "").Trim());
        }

        // Set before any of the log entries below are written, so they are made while ItemID holds
        // this transformer's ID.
        m_XmlLog.ItemID = etap2W3WXform.ID;

        //create the 3 way connections for this record

        if (dataArray1.Length <= 0)
        {
          // Bus names at index 0, 1 and 2 lose single quotes and outer spaces before lookup.
          // FixedFindBusProp returns the string stored as the bus and gives the bus nominal kV
          // through its out parameter. That kV later becomes the winding kV when no rated kV is
          // given.
          etap2W3WXform.PrimaryBus = FixedFindBusProp(string.Empty, out primBusKV);
        }
        else
        {
          etap2W3WXform.PrimaryBus = FixedFindBusProp(dataArray1[0].Replace("'", "").Trim(), out primBusKV);
        }
        if (dataArray1.Length <= 1)
        {
          etap2W3WXform.SecondaryBus = FixedFindBusProp(string.Empty, out secBusKV);
        }
        else
        {
          etap2W3WXform.SecondaryBus = FixedFindBusProp(dataArray1[1].Replace("'", "").Trim(), out secBusKV);
        }
        if (dataArray1.Length <= 2)
        {
          etap2W3WXform.TeritiaryBus = FixedFindBusProp(string.Empty, out tertBusKV);
        }
        else
        {
          etap2W3WXform.TeritiaryBus = FixedFindBusProp(dataArray1[2].Replace("'", "").Trim(), out tertBusKV);
        }
        //Set in service
        if (dataArray1.Length <= 11)
        {
          on1 = string.Empty;
        }
        else
        {
          on1 = dataArray1[11];
        }

        // "0" gives InService "False" and "1" gives "True". Any other value keeps the transformer
        // in service and logs which winding is named, with "4" reported as winding 1. For example,
        // "2" logs "The winding that is out of service is 2".
        if (on1 == "0" || on1 == "1")
        {
          etap2W3WXform.InService = ((on1.Equals("1")) ? true : false).ToString();
        }
        else
        {
          etap2W3WXform.InService = true.ToString();
          m_XmlLog.AddItemNode(m_3PMsgs[18].Name, "Descripton", string.Format("The winding that is out of service is {0}", on1 == "4" ? "1" : on1));
        }

        if (dataArray1.Length <= 10)
        {
          etap2W3WXform.Description = string.Empty;
        }
        else
        {
          // Index 10 is stored only when CheckString accepts it; otherwise Description is left
          // unset.
          string strDescription = dataArray1[10].Replace("'", "").Trim();
          if (CheckString(strDescription))
          {
            etap2W3WXform.Description = strDescription;
          }
        }

        // Index 4 holds the tap units code. "1" selects percent tap units here. Further down, "1"
        // or "3" makes the tap limits read as per-unit ratios, and any other value makes them read
        // as kV.
        if (dataArray1.Length <= 4)
        {
          tapChangerUnits = string.Empty;
        }
        else
        {
          tapChangerUnits = dataArray1[4];
        }

        if (dataArray1.Length <= 5)
        {
          phase1 = string.Empty;
        }
        else
        {
          phase1 = dataArray1[5];
        }

        // Only "1" gives Percent. "3", empty and every other value give Ratio here, even though
        // "3" is handled like "1" in the tap-limit math.
        if (tapChangerUnits.Equals("1"))
        {
          etap2W3WXform.TapButton = TapUnitOptions.Percent.ToString("d");
        }
        else
        {
          etap2W3WXform.TapButton = TapUnitOptions.Ratio.ToString("d");
        }

        // The values at index 7 and 8 are not stored on the transformer. A nonzero value in either
        // only writes a log entry, which includes index 6 as CM when present and 0 when it is
        // missing.
        if (dataArray1.Length <= 7)
        {
          mag1 = 0;
        }
        else
        {
          mag1 = m_GU.CXmlSingle(dataArray1[7]);
        }

        if (dataArray1.Length <= 8)
        {
          mag2 = 0;
        }
        else
        {
          mag2 = m_GU.CXmlSingle(dataArray1[8]);
        }

        if (mag1 != 0f || mag2 != 0f)
        {
          if (dataArray1.Length <= 6)
          {
            m_XmlLog.AddItemNode(m_3PMsgs[14].Name, "Description", string.Format("MAG1 = {0} MAG2 = {1} CM = 0", mag1, mag2));
          }
          else
          {
            m_XmlLog.AddItemNode(m_3PMsgs[14].Name, "Description", string.Format("MAG1 = {0} MAG2 = {1} CM = {2}", mag1, mag2, dataArray1[6]));
          }
        }

        // dataArray2 holds three groups of three: zero-sequence R, zero-sequence X and a rating
        // for the primary, secondary and tertiary windings, at index 0–2, 3–5 and 6–8. When that
        // rating is nonzero it is used instead of the kVA rating from the winding block.
        if (dataArray2 != null)
        {
          if (dataArray2.Length <= 0)
          {
            primZeroR = 0;
          }
          else
          {
            primZeroR = m_GU.CXmlSingle(dataArray2[0]);
          }

          if (dataArray2.Length <= 1)
          {
            primZeroX = 0;
          }
          else
          {
            primZeroX = m_GU.CXmlSingle(dataArray2[1]);
          }

          if (dataArray2.Length <= 2)
          {
            primPos = 0;
          }
          else
          {
            primPos = m_GU.CXmlSingle(dataArray2[2]);
          }

          if (dataArray2.Length <= 3)
          {
            secZeroR = 0;
          }
          else
          {
            secZeroR = m_GU.CXmlSingle(dataArray2[3]);
          }

          if (dataArray2.Length <= 4)
          {
            secZeroX = 0;
          }
          else
          {
            secZeroX = m_GU.CXmlSingle(dataArray2[4]);
          }

          if (dataArray2.Length <= 5)
          {
            secPos = 0;
          }
          else
          {
            secPos = m_GU.CXmlSingle(dataArray2[5]);
          }

          if (dataArray2.Length <= 6)
          {
            tertZeroR = 0;
          }
          else
          {
            tertZeroR = m_GU.CXmlSingle(dataArray2[6]);
          }

          if (dataArray2.Length <= 7)
          {
            tertZeroX = 0;
          }
          else
          {
            tertZeroX = m_GU.CXmlSingle(dataArray2[7]);
          }

          if (dataArray2.Length <= 8)
          {
            tertPos = 0;
          }
          else
          {
            tertPos = m_GU.CXmlSingle(dataArray2[8]);
          }
        }
        else
        {
          primZeroR = 0;
          primZeroX = 0;
          primPos = 0;
          secZeroR = 0;
          secZeroX = 0;
          secPos = 0;
          tertZeroR = 0;
          tertZeroX = 0;
          tertPos = 0;
        }

        //PU Data Block
        if (dataArray3 != null)
        {
          // Each winding block has the same layout. Index 0 is the set voltage, 1 the rated kV, 2
          // the phase angle, 3 the kVA rating, and 4 and 5 two further ratings passed to
          // GetMaxkVA. Index 6 is the tap-changer code and 7 the regulated bus. Index 8 to 12 are
          // the tap limits and tap count, 13 a TAB value, and 14 and 15 the CR and CX values.
          if (dataArray3.Length <= 0)
          {
            primSetVoltage = 0;
          }
          else
          {
            primSetVoltage = m_GU.CXmlSingle(dataArray3[0]);
          }

          if (dataArray3.Length <= 1)
          {
            primRatedKV = 0;
          }
          else
          {
            primRatedKV = m_GU.CXmlSingle(dataArray3[1]);
          }

          if (dataArray3.Length <= 2)
          {
            primPhaseAngle = 0;
          }
          else
          {
            primPhaseAngle = m_GU.CXmlSingle(dataArray3[2]);
          }

          if (dataArray3.Length <= 3)
          {
            primRatekVA = 0;
          }
          else
          {
            primRatekVA = m_GU.CXmlSingle(dataArray3[3]);
          }

          if (dataArray3.Length <= 4)
          {
            primShortCircPos = 0;
          }
          else
          {
            primShortCircPos = m_GU.CXmlSingle(dataArray3[4]);
          }


          if (dataArray3.Length <= 5)
          {
            primRatekVA3 = 0;
          }
          else
          {
            primRatekVA3 = m_GU.CXmlSingle(dataArray3[5]);
          }

          if (dataArray3.Length <= 6)
          {
            cod1 = 0;
          }
          else
          {
            cod1 = m_GU.CXmlSingle(dataArray3[6]);
          }
          // Only 0, 1 and -1 pass without a log entry. For example, cod1 = 2 is logged, and it
          // also keeps the tap-changer section for this winding from running.
          if (System.Math.Abs(cod1) != 0f && cod1 != -1f && cod1 != 1f)
          {
            m_XmlLog.AddItemNode(m_3PMsgs[16].Name, "Description", string.Format("COD = {0}", cod1));
          }

          // CR and CX at index 14 and 15 are read only from an array with at least 16 entries.
          // They are used only in the log entry, which is written when either one is positive.
          if (dataArray3.Length >= 16)
          {
            if (dataArray3.Length <= 14)
            {
              cr1 = 0;
            }
            else
            {
              cr1 = m_GU.CXmlSingle(dataArray3[14]);
            }

            if (dataArray3.Length <= 15)
            {
              cx1 = 0;
            }
            else
            {
              cx1 = m_GU.CXmlSingle(dataArray3[15]);
            }

            if (cr1 > 0 || cx1 > 0)
            {
              m_XmlLog.AddItemNode(m_3PMsgs[22].Name, "Description", string.Format("CR = {0} CX = {1}", cr1, cx1));
            }
          }
        }
        else
        {
          primSetVoltage = 0;
          primRatedKV = 0;
          primPhaseAngle = 0;
          primRatekVA = 0;
          primShortCircPos = 0;
          primRatekVA3 = 0;
          cod1 = 0;
          cr1 = 0;
          cx1 = 0;
        }

        //SO Data Block
        if (dataArray4 != null)
        {
          // Same layout as the primary block. Rated kV is read before the set voltage here, but
          // the values come out the same.
          if (dataArray4.Length <= 1)
          {
            secRatedKV = 0;
          }
          else
          {
            secRatedKV = m_GU.CXmlSingle(dataArray4[1]);
          }

          if (dataArray4.Length <= 0)
          {
            secSetVoltage = 0;
          }
          else
          {
            secSetVoltage = m_GU.CXmlSingle(dataArray4[0]);
          }

          if (dataArray4.Length <= 2)
          {
            secPhaseAngle = 0;
          }
          else
          {
            secPhaseAngle = m_GU.CXmlSingle(dataArray4[2]);
          }

          if (dataArray4.Length <= 3)
          {
            secRatekVA = 0;
          }
          else
          {
            secRatekVA = m_GU.CXmlSingle(dataArray4[3]);
          }

          if (dataArray4.Length <= 4)
          {
            secShortCircPos = 0;
          }
          else
          {
            secShortCircPos = m_GU.CXmlSingle(dataArray4[4]);
          }

          if (dataArray4.Length <= 5)
          {
            secRatekVA3 = 0;
          }
          else
          {
            secRatekVA3 = m_GU.CXmlSingle(dataArray4[5]);
          }

          // A null dataArray4 leaves cod2 at zero, so the secondary tap-changer section only runs
          // when this array exists.
          if (dataArray4.Length <= 6)
          {
            cod2 = 0;
          }
          else
          {
            cod2 = m_GU.CXmlSingle(dataArray4[6]);
          }
          if (System.Math.Abs(cod2) != 0f && cod2 != -1f && cod2 != 1f)
          {
            m_XmlLog.AddItemNode(m_3PMsgs[16].Name, "Description", string.Format("COD3 = {0}", cod2));
          }

          if (dataArray4.Length >= 16)
          {
            if (dataArray4.Length <= 14)
            {
              cr2 = 0;
            }
            else
            {
              cr2 = m_GU.CXmlSingle(dataArray4[14]);
            }

            if (dataArray4.Length <= 15)
            {
              cx2 = 0;
            }
            else
            {
              cx2 = m_GU.CXmlSingle(dataArray4[15]);
            }

            if (cr2 > 0 || cx2 > 0)
            {
              m_XmlLog.AddItemNode(m_3PMsgs[22].Name, "Description", string.Format("CR3 = {0} CX3 = {1}", cr2, cx2));
            }
          }
        }
        else
        {
          secRatedKV = 0;
          secSetVoltage = 0;
          secPhaseAngle = 0;
          secRatekVA = 0;
          secShortCircPos = 0;
          secRatekVA3 = 0;
          cod2 = 0;
          cx2 = 0;
          cr2 = 0;
        }

        //TE Data Block
        if (dataArray5 != null)
        {
          // Tertiary block, with the same layout and defaults as the primary and secondary blocks.
          if (dataArray5.Length <= 1)
          {
            tertRatedKV = 0;
          }
          else
          {
            tertRatedKV = m_GU.CXmlSingle(dataArray5[1]);
          }
          if (dataArray5.Length <= 0)
          {
            tertSetVoltage = 0;
          }
          else
          {
            tertSetVoltage = m_GU.CXmlSingle(dataArray5[0]);
          }
          if (dataArray5.Length <= 2)
          {
            tertPhaseAngle = 0;
          }
          else
          {
            tertPhaseAngle = m_GU.CXmlSingle(dataArray5[2]);
          }

          if (dataArray5.Length <= 3)
          {
            tertRatekVA = 0;
          }
          else
          {
            tertRatekVA = m_GU.CXmlSingle(dataArray5[3]);
          }

          if (dataArray5.Length <= 4)
          {
            tertShortCircPos = 0;
          }
          else
          {
            tertShortCircPos = m_GU.CXmlSingle(dataArray5[4]);
          }

          if (dataArray5.Length <= 5)
          {
            tertRatekVA3 = 0;
          }
          else
          {
            tertRatekVA3 = m_GU.CXmlSingle(dataArray5[5]);
          }

          // Like cod1 and cod2, cod3 stays zero for a null dataArray5, which keeps the tertiary
          // tap-changer section from reading a null array.
          if (dataArray5.Length <= 6)
          {
            cod3 = 0;
          }
          else
          {
            cod3 = m_GU.CXmlSingle(dataArray5[6]);
          }
          if (System.Math.Abs(cod3) != 0f && cod3 != -1f && cod3 != 1f)
          {
            m_XmlLog.AddItemNode(m_3PMsgs[16].Name, "Description", string.Format("COD3 = {0}", cod3));
          }

          if (dataArray5.Length >= 16)
          {
            if (dataArray5.Length <= 14)
            {
              cr3 = 0;
            }
            else
            {
              cr3 = m_GU.CXmlSingle(dataArray5[14]);
            }

            if (dataArray5.Length <= 15)
            {
              cx3 = 0;
            }
            else
            {
              cx3 = m_GU.CXmlSingle(dataArray5[15]);
            }

            if (cr3 > 0 || cx3 > 0)
            {
              m_XmlLog.AddItemNode(m_3PMsgs[22].Name, "Description", string.Format("CR3 = {0} CX3 = {1}", cr3, cx3));
            }
          }
        }
        else
        {
          tertRatedKV = 0;
          tertSetVoltage = 0;
          tertPhaseAngle = 0;
          tertRatekVA = 0;
          tertShortCircPos = 0;
          tertRatekVA3 = 0;
          cod3 = 0;
          cx3 = 0;
          cr3 = 0;
        }

        // Rated kV from index 1 wins when it is nonzero; otherwise the bus nominal kV from the
        // lookup is used. For example, rated 0 and bus 13.8 give "13.8". Case "3" and
        // GetPercentTap read these strings back, so they must be set before both.
        etap2W3WXform.PrimkV = ((primRatedKV != 0) ? m_GU.CXmlString(primRatedKV) : primBusKV.ToString());
        etap2W3WXform.SeckV = ((secRatedKV != 0) ? m_GU.CXmlString(secRatedKV) : secBusKV.ToString());
        etap2W3WXform.TerkV = ((tertRatedKV != 0) ? m_GU.CXmlString(tertRatedKV) : tertBusKV.ToString());

        // The rating from dataArray2 wins when it is nonzero. Otherwise index 3 of the winding
        // block times 1000 is used, and the result is 0 when both are zero. For example, primPos 0
        // and primRatekVA 50 give 50000, and primPos 100 gives 100000.
        if (primPos == 0)
        {
          primkVA = (primRatekVA != 0 ? primRatekVA * 1000 : primPos * 1000);
        }
        else
        {
          primkVA = primPos * 1000;
        }
        etap2W3WXform.PrimkVA = m_GU.CXmlString(primkVA);

        // GetMaxkVA gets the winding kVA plus the index 4 and 5 values, each multiplied by 1000 so
        // all three use the same scale.
        etap2W3WXform.PrimMaxkVA = m_GU.CXmlString(GetMaxkVA((float)primkVA, primShortCircPos * 1000, primRatekVA3 * 1000));

        if (secPos == 0)
        {
          seckVA = (secRatekVA != 0 ? secRatekVA * 1000 : secPos * 1000); //= Xformer VA Rating of Winding 2
        }
        else
        {
          seckVA = secPos * 1000;
        }
        etap2W3WXform.SeckVA = m_GU.CXmlString(seckVA);

        etap2W3WXform.SecMaxkVA = m_GU.CXmlString(GetMaxkVA((float)seckVA, secShortCircPos * 1000, secRatekVA3 * 1000));

        if (tertPos == 0)
        {
          tertkVA = (tertRatekVA != 0 ? tertRatekVA * 1000 : tertPos * 1000);  //Xformer VA Rating of Winding 3
        }
        else
        {
          tertkVA = tertPos * 1000;
        }
        etap2W3WXform.TerkVA = m_GU.CXmlString(tertkVA);

        etap2W3WXform.TerMaxkVA = m_GU.CXmlString(GetMaxkVA((float)tertkVA, tertShortCircPos * 1000, tertRatekVA3 * 1000));

        // Each call gets the units code, the set voltage from index 0 and the winding kV string
        // just stored.
        etap2W3WXform.PrimPercentTap = GetPercentTap(tapChangerUnits, primSetVoltage, etap2W3WXform.PrimkV);
        etap2W3WXform.SecPercentTap = GetPercentTap(tapChangerUnits, secSetVoltage, etap2W3WXform.SeckV);
        etap2W3WXform.TerPercentTap = GetPercentTap(tapChangerUnits, tertSetVoltage, etap2W3WXform.TerkV);

        // phase1 from index 5 of dataArray1 decides how zero-sequence R and X are rescaled. Any
        // value other than "1", "2" or "3" leaves them as read from dataArray2.
        switch (phase1)
        {
          case "1":
            // Case "1" rescales every winding by primkVA over m_SBASE times 1000. For example,
            // primkVA 50000 and m_SBASE 100 give a factor of 0.5, so R 0.02 becomes 0.01.
            primZeroR = primZeroR * primkVA / (m_SBASE * 1000);
            primZeroX = primZeroX * primkVA / (m_SBASE * 1000);
            secZeroR = secZeroR * primkVA / (m_SBASE * 1000);
            secZeroX = secZeroX * primkVA / (m_SBASE * 1000);
            tertZeroR = tertZeroR * primkVA / (m_SBASE * 1000);
            tertZeroX = tertZeroX * primkVA / (m_SBASE * 1000);
            // When any rated kV was given, the rated and bus kV of all three windings are logged
            // side by side.
            if (primRatedKV != 0 || secRatedKV != 0 || tertRatedKV != 0)
            {
              m_XmlLog.AddItemNode(m_3PMsgs[15].Name, "Description", string.Format("Prim. Rated kV = {0} Prim. Bus kV = {1} Sec. Rated kV = {2} Sec. Bus kV = {3} Ter. Rated kV = {4} Ter. Bus kV = {5}", primRatedKV, primBusKV, secRatedKV, secBusKV, tertRatedKV, tertBusKV));
            }
            break;
          case "2":
            // Case "2" rescales each winding by primkVA over that winding's own dataArray2 rating
            // times 1000, which puts all three on the primary kVA. For example, primkVA 100000 and
            // secPos 50 give a factor of 2 for the secondary.
            primZeroR = primZeroR * primkVA / (primPos * 1000);
            primZeroX = primZeroX * primkVA / (primPos * 1000);
            secZeroR = secZeroR * primkVA / (secPos * 1000);
            secZeroX = secZeroX * primkVA / (secPos * 1000);
            tertZeroR = tertZeroR * primkVA / (tertPos * 1000);
            tertZeroX = tertZeroX * primkVA / (tertPos * 1000);
            if (primRatedKV != 0 || secRatedKV != 0 || tertRatedKV != 0)
            {
              m_XmlLog.AddItemNode(m_3PMsgs[15].Name, "Description", string.Format("Prim. Rated kV = {0} Prim. Bus kV = {1} Sec. Rated kV = {2} Sec. Bus kV = {3} Ter. Rated kV = {4} Ter. Bus kV = {5}", primRatedKV, primBusKV, secRatedKV, secBusKV, tertRatedKV, tertBusKV));
            }
            break;
          case "3":
            double primPosX1, secPosX1, tertPosX1;
            double primKV, secKV, tertKV;
            double ratedCurrent;

            // Case "3" first rescales X to the primary kVA, as in case "2". R is then divided by 3
            // and by the square of the rated current kVA/(√3·kV), and then by kV² over primary
            // kVA/1000. X becomes √(X² − R²). The kV comes from parsing PrimkV, so this must run
            // after the kV strings are set.
            primPosX1 = primZeroX * primkVA / (primPos * 1000);
            primKV = m_GU.CXmlSingle(etap2W3WXform.PrimkV);
            ratedCurrent = primkVA / (Math.Sqrt(3) * primKV);
            primZeroR = (primZeroR / 3) / (ratedCurrent * ratedCurrent);
            primZeroR = primZeroR / (primKV * primKV / (primkVA / 1000));
            primZeroX = Math.Sqrt((primPosX1 * primPosX1) - (primZeroR * primZeroR));

            // The secondary and tertiary use their own kVA for the rated current, but primkVA for
            // the base and the X rescaling.
            secPosX1 = secZeroX * primkVA / (secPos * 1000);
            secKV = m_GU.CXmlSingle(etap2W3WXform.SeckV);
            ratedCurrent = seckVA / (Math.Sqrt(3) * secKV);
            secZeroR = (secZeroR / 3) / (ratedCurrent * ratedCurrent);
            secZeroR = secZeroR / (secKV * secKV / (primkVA / 1000));
            secZeroX = Math.Sqrt((secPosX1 * secPosX1) - (secZeroR * secZeroR));

            tertPosX1 = tertZeroX * primkVA / (tertPos * 1000);
            tertKV = m_GU.CXmlSingle(etap2W3WXform.TerkV);
            ratedCurrent = tertkVA / (Math.Sqrt(3) * tertKV);
            tertZeroR = (tertZeroR / 3) / (ratedCurrent * ratedCurrent);
            tertZeroR = tertZeroR / (tertKV * tertKV / (primkVA / 1000));
            tertZeroX = Math.Sqrt((tertPosX1 * tertPosX1) - (tertZeroR * tertZeroR));


            break;
        }
        // Z0 [% (Base KVA)]  = [Sqrt(R0^2 + X0^2)] * 100
        double vectSum2W = Math.Sqrt(primZeroX * primZeroX + primZeroR * primZeroR) * 100;
        double vectSum2W1 = Math.Sqrt(secZeroX * secZeroX + secZeroR * secZeroR) * 100;
        double vectSum2W2 = Math.Sqrt(tertZeroX * tertZeroX + tertZeroR * tertZeroR) * 100;

        // X/R is taken from the final R and X after any rescaling; a zero R gives the fixed value
        // 99. For example, X 0.04 and R 0.004 give 10.
        if (primZeroR != 0)
        {
          primXoverR = primZeroX / primZeroR;
        }
        else
        {
          primXoverR = 99;
        }

        if (secZeroR != 0)
        {
          secXoverR = secZeroX / secZeroR;
        }
        else
        {
          secXoverR = 99;
        }

        if (tertZeroR != 0)
        {
          tertXoverR = tertZeroX / tertZeroR;
        }
        else
        {
          tertXoverR = 99;
        }

        // Primary results go to the PS pair, secondary results to ST and tertiary results to PT;
        // zero and positive sequence get the same value. For example, R 0.003 and X 0.04 give
        // about 4.01.
        etap2W3WXform.PSZeroZ = etap2W3WXform.PSPosZ = m_GU.CXmlString(vectSum2W);
        etap2W3WXform.STZeroZ = etap2W3WXform.STPosZ = m_GU.CXmlString(vectSum2W1);
        etap2W3WXform.PTZeroZ = etap2W3WXform.PTPosZ = m_GU.CXmlString(vectSum2W2);
        etap2W3WXform.PSZeroXoverR = etap2W3WXform.PSPosXoverR = m_GU.CXmlString(primXoverR);
        etap2W3WXform.STZeroXoverR = etap2W3WXform.STPosXoverR = m_GU.CXmlString(secXoverR);
        etap2W3WXform.PTZeroXoverR = etap2W3WXform.PTPosXoverR = m_GU.CXmlString(tertXoverR);

        // cod1 is nonzero only when dataArray3 was not null, so the dataArray3 reads in this
        // section do not hit a null array. The check box is always ON when this section starts.
        if (System.Math.Abs(cod1) == 1f) // OLTC exist
        {
          etap2W3WXform.PrimCheckBox = ((System.Math.Abs(cod1) == 1f) ? XFORMLTC.ON : XFORMLTC.OFF).ToString("d");
          if (dataArray3.Length <= 7)
          {
            primRegBusIdx = FixedFindBusProp(string.Empty, out primRegBusKV);
          }
          else
          {
            primRegBusIdx = FixedFindBusProp(dataArray3[7].Replace("'", "").Trim(), out primRegBusKV);
          }

          // An empty lookup result turns the tap changer back OFF and logs message 24, but the tap
          // limits below are still written.
          if (primRegBusIdx != string.Empty)
          {
            etap2W3WXform.PrimaryRegBusID = primRegBusIdx;
          }
          else
          {
            etap2W3WXform.PrimCheckBox = XFORMLTC.OFF.ToString("d");
            m_XmlLog.AddItemNode(m_3PMsgs[24].Name, string.Empty, string.Empty);
          }

          double primBaseKV = primBusKV;
          double primPercentVoltageDeviation;
          double primPercentStep;

          // With units "1" or "3", index 8 and 9 are per-unit ratios turned into percent away from
          // 1, so 1.1 gives 10 and 0.9 gives -10. Otherwise they are kV values turned into percent
          // away from the rated kV, or from the bus kV when rated kV is zero; for example, 126
          // against 120 gives 5.
          if (tapChangerUnits.Equals("1") || tapChangerUnits.Equals("3"))
          {
            if (dataArray3.Length <= 8)
            {
              primPercentVoltageDeviation = 0;
            }
            else
            {
              primPercentVoltageDeviation = (m_GU.CXmlSingle(dataArray3[8]) - 1) * 100;
            }

            if (dataArray3.Length <= 9)
            {
              primPercentStep = 0;
            }
            else
            {
              primPercentStep = (m_GU.CXmlSingle(dataArray3[9]) - 1) * 100;
            }
          }
          else
          {
            if (dataArray3.Length <= 8)
            {
              primPercentVoltageDeviation = 0;
            }
            else
            {
              if (primRatedKV == 0)
              {
                primPercentVoltageDeviation = (m_GU.CXmlSingle(dataArray3[8]) - primBaseKV) * 100 / primBaseKV;
              }
              else
              {
                primPercentVoltageDeviation = (m_GU.CXmlSingle(dataArray3[8]) - primRatedKV) * 100 / primRatedKV;
              }
            }

            if (dataArray3.Length <= 9)
            {
              primPercentStep = 0;
            }
            else
            {
              if (primRatedKV == 0)
              {
                primPercentStep = (m_GU.CXmlSingle(dataArray3[9]) - primBaseKV) * 100 / primBaseKV;
              }
              else
              {
                primPercentStep = (m_GU.CXmlSingle(dataArray3[9]) - primRatedKV) * 100 / primRatedKV;
              }
            }
          }

          // The index 8 result becomes the maximum tap and the index 9 result the minimum.
          etap2W3WXform.PrimaryMaxPercentTap = m_GU.CXmlString(primPercentVoltageDeviation);
          etap2W3WXform.PrimaryMinPercentTap = m_GU.CXmlString(primPercentStep);

          // A tap count other than 0 or 1 can only come from an array with more than 12 entries,
          // so index 8 and 9 read in the step formula exist. For example, 1.1 and 0.9 with 33 taps
          // give (1.1 − 0.9) × 100 / 32 = 0.625. In kV mode the result is also divided by the kV.
          double taps = 0;
          if (dataArray3.Length > 12)
          {
            taps = m_GU.CXmlSingle(dataArray3[12]);
          }

          if (taps != 0 && taps - 1 != 0)
          {
            if (tapChangerUnits.Equals("1") || tapChangerUnits.Equals("3"))
            {
              etap2W3WXform.PrimaryStepPercentTap = m_GU.CXmlString((Math.Abs(m_GU.CXmlSingle(dataArray3[8])) - Math.Abs(m_GU.CXmlSingle(dataArray3[9]))) * 100 / (taps - 1));
            }
            else
            {
              if (primRatedKV == 0)
              {
                etap2W3WXform.PrimaryStepPercentTap = m_GU.CXmlString((Math.Abs(m_GU.CXmlSingle(dataArray3[8])) - Math.Abs(m_GU.CXmlSingle(dataArray3[9]))) * 100 / primBaseKV / (taps - 1));
              }
              else
              {
                etap2W3WXform.PrimaryStepPercentTap = m_GU.CXmlString((Math.Abs(m_GU.CXmlSingle(dataArray3[8])) - Math.Abs(m_GU.CXmlSingle(dataArray3[9]))) * 100 / primRatedKV / (taps - 1));
              }
            }
          }
          else
          {
            etap2W3WXform.PrimaryStepPercentTap = "0.0";
          }

          double minLTC;
          double maxLTC;

          // Index 10 gives the upper limit and index 11 the lower limit, each as the absolute
          // percent away from 1. For example, 1.05 and 0.95 give 5 and 5.
          if (dataArray3.Length > 10)
          {
            maxLTC = Math.Abs((m_GU.CXmlSingle(dataArray3[10]) - 1) * 100);
          }
          else
          {
            maxLTC = 0;
          }

          if (dataArray3.Length > 11)
          {
            minLTC = Math.Abs((1 - m_GU.CXmlSingle(dataArray3[11])) * 100);
          }
          else
          {
            minLTC = 0;
          }
          etap2W3WXform.PrimLTCVLower = m_GU.CXmlString(minLTC);
          etap2W3WXform.PrimLTCVUpper = m_GU.CXmlString(maxLTC);
        }

        // Logged when dataArray3 exists and index 13 is missing or not "0"; a missing value is
        // logged as "TAB = 0".
        if ((dataArray3 != null) && (dataArray3.Length <= 13 || dataArray3[13] != "0"))
        {
          if (dataArray3.Length <= 13)
          {
            m_XmlLog.AddItemNode(m_3PMsgs[17].Name, "Description", string.Format("TAB = 0"));
          }
          else
          {
            m_XmlLog.AddItemNode(m_3PMsgs[17].Name, "Description", string.Format("TAB = {0}", dataArray3[13]));
          }
        }

        // Same handling as the primary tap changer. cod2 is nonzero only when dataArray4 was not
        // null, which makes the reads below valid.
        if (System.Math.Abs(cod2) == 1f) // OLTC exist
        {
          etap2W3WXform.SecCheckBox = ((System.Math.Abs(cod2) == 1f) ? XFORMLTC.ON : XFORMLTC.OFF).ToString("d");
          if (dataArray4.Length <= 7)
          {
            secRegBusIdx = FixedFindBusProp(string.Empty, out secRegBusKV);
          }
          else
          {
            secRegBusIdx = FixedFindBusProp(dataArray4[7].Replace("'", "").Trim(), out secRegBusKV);
          }

          if (secRegBusIdx != string.Empty)
          {
            etap2W3WXform.SecondaryRegBusID = secRegBusIdx;
          }
          else
          {
            etap2W3WXform.SecCheckBox = XFORMLTC.OFF.ToString("d");
            m_XmlLog.AddItemNode(m_3PMsgs[24].Name, string.Empty, string.Empty);
          }

          double secBaseKV = secBusKV;
          double secPercentVoltageDeviation;
          double secPercentStep;

          if (tapChangerUnits.Equals("1") || tapChangerUnits.Equals("3"))
          {
            if (dataArray4.Length <= 8)
            {
              secPercentVoltageDeviation = 0;
            }
            else
            {
              secPercentVoltageDeviation = (m_GU.CXmlSingle(dataArray4[8]) - 1) * 100;
            }

            if (dataArray4.Length <= 9)
            {
              secPercentStep = 0;
            }
            else
            {
              secPercentStep = (m_GU.CXmlSingle(dataArray4[9]) - 1) * 100;
            }
          }
          else
          {
            if (dataArray4.Length <= 8)
            {
              secPercentVoltageDeviation = 0;
            }
            else
            {
              if (secRatedKV == 0)
              {
                secPercentVoltageDeviation = (m_GU.CXmlSingle(dataArray4[8]) - secBaseKV) * 100 / secBaseKV;
              }
              else
              {
                secPercentVoltageDeviation = (m_GU.CXmlSingle(dataArray4[8]) - secRatedKV) * 100 / secRatedKV;
              }
            }

            if (dataArray4.Length <= 9)
            {
              secPercentStep = 0;
            }
            else
            {
              if (secRatedKV == 0)
              {
                secPercentStep = (m_GU.CXmlSingle(dataArray4[9]) - secBaseKV) * 100 / secBaseKV;
              }
              else
              {
                secPercentStep = (m_GU.CXmlSingle(dataArray4[9]) - secRatedKV) * 100 / secRatedKV;
              }
            }
          }

          etap2W3WXform.SecondaryMaxPercentTap = m_GU.CXmlString(secPercentVoltageDeviation);
          etap2W3WXform.SecondaryMinPercentTap = m_GU.CXmlString(secPercentStep);

          // As for the primary, a tap count other than 0 or 1 means index 8 and 9 exist; a count
          // of 0 or 1 stores the step as "0".
          double taps2 = 0;
          if (dataArray4.Length > 12)
          {
            taps2 = m_GU.CXmlSingle(dataArray4[12]);
          }

          if (taps2 != 0 && taps2 - 1 != 0)
          {
            if (tapChangerUnits.Equals("1") || tapChangerUnits.Equals("3"))
            {
              etap2W3WXform.SecondaryStepPercentTap = m_GU.CXmlString((Math.Abs(m_GU.CXmlSingle(dataArray4[8])) - Math.Abs(m_GU.CXmlSingle(dataArray4[9]))) * 100 / (taps2 - 1));
            }
            else
            {
              if (secRatedKV == 0)
              {
                etap2W3WXform.SecondaryStepPercentTap = m_GU.CXmlString((Math.Abs(m_GU.CXmlSingle(dataArray4[8])) - Math.Abs(m_GU.CXmlSingle(dataArray4[9]))) * 100 / secBaseKV / (taps2 - 1));
              }
              else
              {
                etap2W3WXform.SecondaryStepPercentTap = m_GU.CXmlString((Math.Abs(m_GU.CXmlSingle(dataArray4[8])) - Math.Abs(m_GU.CXmlSingle(dataArray4[9]))) * 100 / secRatedKV / (taps2 - 1));
              }
            }
          }
          else
          {
            etap2W3WXform.SecondaryStepPercentTap = "0";
          }

          double minLTC2;
          double maxLTC2;
          if (dataArray4.Length > 10)
          {
            maxLTC2 = Math.Abs((m_GU.CXmlSingle(dataArray4[10]) - 1) * 100);
          }
          else
          {
            maxLTC2 = 0;
          }

          if (dataArray4.Length > 11)
          {
            minLTC2 = Math.Abs((1 - m_GU.CXmlSingle(dataArray4[11])) * 100);
          }
          else
          {
            minLTC2 = 0;
          }
          etap2W3WXform.SecLTCVLower = m_GU.CXmlString(minLTC2);
          etap2W3WXform.SecLTCVUpper = m_GU.CXmlString(maxLTC2);
        }

        // The secondary TAB2 entry is logged whenever dataArray4 exists, including when index 13
        // is "0".
        if (dataArray4 != null)
        {
          if (dataArray4.Length <= 13)
          {
            m_XmlLog.AddItemNode(m_3PMsgs[17].Name, "Description", string.Format("TAB2 not specified"));
          }
          else
          {
            m_XmlLog.AddItemNode(m_3PMsgs[17].Name, "Description", string.Format("TAB2 = {0}", dataArray4[13]));
          }
        }

        // Same handling for the tertiary winding, guarded by cod3, which is nonzero only when
        // dataArray5 was not null.
        if (System.Math.Abs(cod3) == 1f) // OLTC exist
        {
          etap2W3WXform.TerCheckBox = ((System.Math.Abs(cod3) == 1f) ? XFORMLTC.ON : XFORMLTC.OFF).ToString("d");
          if (dataArray5.Length <= 7)
          {
            terRegBusIdx = FixedFindBusProp(string.Empty, out terRegBusKV);
          }
          else
          {
            terRegBusIdx = FixedFindBusProp(dataArray5[7].Replace("'", "").Trim(), out terRegBusKV);
          }

          if (terRegBusIdx != string.Empty)
          {
            etap2W3WXform.TertiaryRegBusID = terRegBusIdx;
          }
          else
          {
            etap2W3WXform.TerCheckBox = XFORMLTC.OFF.ToString("d");
            m_XmlLog.AddItemNode(m_3PMsgs[24].Name, string.Empty, string.Empty);
          }

          double terBaseKV = tertBusKV;
          double terPercentVoltageDeviation;
          double terPercentStep;

          if (tapChangerUnits.Equals("1") || tapChangerUnits.Equals("3"))
          {
            if (dataArray5.Length <= 8)
            {
              terPercentVoltageDeviation = 0;
            }
            else
            {
              terPercentVoltageDeviation = (m_GU.CXmlSingle(dataArray5[8]) - 1) * 100;
            }

            if (dataArray5.Length <= 9)
            {
              terPercentStep = 0;
            }
            else
            {
              terPercentStep = (m_GU.CXmlSingle(dataArray5[9]) - 1) * 100;
            }
          }
          else
          {
            if (dataArray5.Length <= 8)
            {
              terPercentVoltageDeviation = 0;
            }
            else
            {
              if (tertRatedKV == 0)
              {
                terPercentVoltageDeviation = (m_GU.CXmlSingle(dataArray5[8]) - terBaseKV) * 100 / terBaseKV;
              }
              else
              {
                terPercentVoltageDeviation = (m_GU.CXmlSingle(dataArray5[8]) - tertRatedKV) * 100 / tertRatedKV;
              }
            }

            if (dataArray5.Length <= 9)
            {
              terPercentStep = 0;
            }
            else
            {
              if (tertRatedKV == 0)
              {
                terPercentStep = (m_GU.CXmlSingle(dataArray5[9]) - terBaseKV) * 100 / terBaseKV;
              }
              else
              {
                terPercentStep = (m_GU.CXmlSingle(dataArray5[9]) - tertRatedKV) * 100 / tertRatedKV;
              }
            }
          }

          etap2W3WXform.TertiaryMaxPercentTap = m_GU.CXmlString(terPercentVoltageDeviation);
          etap2W3WXform.TertiaryMinPercentTap = m_GU.CXmlString(terPercentStep);

          double taps3 = 0;
          if (dataArray5.Length > 12)
          {
            taps3 = m_GU.CXmlSingle(dataArray5[12]);
          }

          if (taps3 != 0 && taps3 - 1 != 0)
          {
            if (tapChangerUnits.Equals("1") || tapChangerUnits.Equals("3"))
            {
              etap2W3WXform.TertiaryStepPercentTap = m_GU.CXmlString((Math.Abs(m_GU.CXmlSingle(dataArray5[8])) - Math.Abs(m_GU.CXmlSingle(dataArray5[9]))) * 100 / (taps3 - 1));
            }
            else
            {
              if (tertRatedKV == 0)
              {
                etap2W3WXform.TertiaryStepPercentTap = m_GU.CXmlString((Math.Abs(m_GU.CXmlSingle(dataArray5[8])) - Math.Abs(m_GU.CXmlSingle(dataArray5[9]))) * 100 / terBaseKV / (taps3 - 1));
              }
              else
              {
                etap2W3WXform.TertiaryStepPercentTap = m_GU.CXmlString((Math.Abs(m_GU.CXmlSingle(dataArray5[8])) - Math.Abs(m_GU.CXmlSingle(dataArray5[9]))) * 100 / tertRatedKV / (taps3 - 1));
              }
            }
          }
          else
          {
            etap2W3WXform.TertiaryStepPercentTap = "0";
          }

          double minLTC3;
          double maxLTC3;
          if (dataArray5.Length > 10)
          {
            maxLTC3 = Math.Abs((m_GU.CXmlSingle(dataArray5[10]) - 1) * 100);
          }
          else
          {
            maxLTC3 = 0;
          }

          if (dataArray5.Length > 11)
          {
            minLTC3 = Math.Abs((1 - m_GU.CXmlSingle(dataArray5[11])) * 100);
          }
          else
          {
            minLTC3 = 0;
          }
          etap2W3WXform.TerLTCVLower = m_GU.CXmlString(minLTC3);
          etap2W3WXform.TerLTCVUpper = m_GU.CXmlString(maxLTC3);
        }

        // As with the secondary, the TAB3 entry is logged whenever dataArray5 exists, whatever
        // index 13 holds.
        if (dataArray5 != null)
        {
          if (dataArray5.Length <= 13)
          {
            m_XmlLog.AddItemNode(m_3PMsgs[17].Name, "Description", string.Format("TAB3 not specified"));
          }
          else
          {
            m_XmlLog.AddItemNode(m_3PMsgs[17].Name, "Description", string.Format("TAB3 = {0}", dataArray5[13]));
          }
        }

        etap2W3WXform.PhaseShiftType = PhaseShiftTypes.ZeroSequence.ToString("d");
        // Both shifts are taken relative to the primary angle. For example, a secondary angle of
        // 30 and a primary angle of 0 give PhaseShiftPS 30.
        etap2W3WXform.PhaseShiftPS = m_GU.CXmlString(secPhaseAngle - primPhaseAngle);
        etap2W3WXform.PhaseShiftPT = m_GU.CXmlString(tertPhaseAngle - primPhaseAngle);

        pde.Components.Transformer3WList.Add(etap2W3WXform);

        // Buses are passed in primary, secondary, tertiary order, together with the transformer's
        // text ID, its IID and the "XFORM3W" tag.
        List<string> txtID = new List<string>() { etap2W3WXform.PrimaryBus, etap2W3WXform.SecondaryBus, etap2W3WXform.TeritiaryBus };
        MakeConnections(txtID, etap2W3WXform.ID, etap2W3WXform.IID, "XFORM3W");
      }
      catch (Exception e)
      {
        // The error is shown first and then logged as message 4 with the exception text. Nothing
        // is rethrown, so the caller goes on to its next record.
        MessageBox.Show(string.Format("Unexpected error message: {0}", e.Message), string.Format("{0} - CreateThreeWdgXform", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
        m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "NotApplicable", "Description", e.Message);
      }
    }
  }
}
