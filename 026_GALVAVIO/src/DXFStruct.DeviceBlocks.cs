/*
 * Writes a device's graphic into the DXF output as an INSERT entity that references a block. It
 * also makes sure that block's table record and definition are copied once from a per-block DXF
 * file. InsertBlock resolves the block name and calls UpdateBlockRecords to load or reuse the
 * block. It then scales the block from its own extent to the device's rectangle, applies
 * mirroring, polarity reversal and per-type position shifts, and appends the group-code/value
 * lines to ms_EntBuilder. For a listed set of relay-like device types, InsertBlock first calls
 * itself with forRlyCurveBlock set to true, so a second INSERT for a derived block name is written
 * ahead of the main one. UpdateBlockRecords accumulates text in m_blockTableRecords and
 * m_blockDefintions and tracks included names in m_BlocksAlreadyIncluded.
 */
using System;
using System.Text;
using TELTERIX;
using BeldeLio;
using System.Windows.Forms;
using System.IO;
using NORRITIX_Graphics;
using System.Globalization;
namespace GALVAVIO
{
  public partial class DXFStruct
  {
    #region Public Functions

    /// <summary>
    /// Builds one INSERT entity for Dev; with forRlyCurveBlock true it writes a companion block
    /// whose name is derived from the device's block name instead of the device's own block. Errors
    /// are caught and logged through m_DXF.LogMsg rather than thrown, so a failing device is left
    /// out of the output while later devices still run.
    /// </summary>
    private void InsertBlock(NORRITIX_GDev1 Dev, bool forRlyCurveBlock)
    {
      // Entity text is collected here and is only appended to ms_EntBuilder after every step has
      // succeeded, so an exception part-way leaves no partial entity behind.
      StringBuilder l_Value = new StringBuilder();
      string l_BlockName;
      // When a known failure sets this message before throwing, the catch block logs it as it is;
      // otherwise it builds the message from the exception.
      string l_Error = "";
      l_Error = string.Empty;
      try
      {
        // The name comes from the device's metafile name; a blank result stops the device here
        // with the message below.
        l_BlockName = GetBlockName(Dev.MetafileName);
        if (l_BlockName.Trim().Length == 0)
        {
          l_Error = "Block Name is blank or it does not exist in the DXF template file.";
          throw new Exception(l_Error);
        }

        // In the main call, the listed types first get their companion block through a recursive
        // call, so its INSERT lands in ms_EntBuilder before the main one. UNIVERSALRELAY counts
        // only when its block name starts with neither INEWMTRRLY nor IMTRRLY. OVERLOADHEATER and
        // AMMETER count only with block names starting AILRLY and AAMETR.
        if (forRlyCurveBlock == false)
        {
          if (
              (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "UNIVERSALRELAY"
              && (!l_BlockName.StartsWith("INEWMTRRLY") && !l_BlockName.StartsWith("IMTRRLY")))
             ||
             Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "FRELAY" ||
             Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "VRELAY"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "MVSSTRELAY"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "RELAY32"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "MGSET"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "RECLOSER"
             || (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "OVERLOADHEATER" && l_BlockName.StartsWith("AILRLY"))
             || (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "AMMETER" && l_BlockName.StartsWith("AAMETR"))
            )
          {
            // This call passes true, so it cannot recurse again; it logs its own errors, so a
            // failure there does not stop the main block from being written.
            InsertBlock(Dev, true);
          }
        }


        string l_StrTempForModifiedName = "";


        // In the companion call the block name is rewritten from the device type and the first and
        // last characters of the original name. For example, VRELAY with a name ending in '3'
        // becomes AVOLRLY3, and FRELAY with name 'ABC2' becomes ARLYU2.
        if (forRlyCurveBlock == true)
        {
          if (
              (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "UNIVERSALRELAY"
              && (!l_BlockName.StartsWith("INEWMTRRLY") && !l_BlockName.StartsWith("IMTRRLY")))
             ||
             Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "FRELAY" ||
             Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "VRELAY"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "MVSSTRELAY"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "RELAY32"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "MGSET"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "RECLOSER"
             || (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "OVERLOADHEATER" && l_BlockName.StartsWith("AILRLY"))
             || (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "AMMETER" && l_BlockName.StartsWith("AAMETR"))
            )
          {


            if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "VRELAY")
            {
              l_StrTempForModifiedName = string.Format("AVOLRLY{0}", l_BlockName[l_BlockName.Length - 1]);
            }
            else if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "RELAY32" || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "MVSSTRELAY" || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "FRELAY")
            {
              l_StrTempForModifiedName = string.Format("{0}RLYU{1}", l_BlockName[0], l_BlockName[l_BlockName.Length - 1]);
            }
            else if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "UNIVERSALRELAY")
            {
              // Universal relay names starting ANEW or INEW take the RLYU form and all others take
              // the RLYC form; for example, 'IXYZ4' becomes IRLYC4.
              if (l_BlockName.StartsWith("ANEW") || l_BlockName.StartsWith("INEW"))
              {
                l_StrTempForModifiedName = string.Format("{0}RLYU{1}", l_BlockName[0], l_BlockName[l_BlockName.Length - 1]);
              }
              else
              {
                l_StrTempForModifiedName = string.Format("{0}RLYC{1}", l_BlockName[0], l_BlockName[l_BlockName.Length - 1]);
              }
            }
            else if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "MGSET")
            {
              // MGSET, RECLOSER and OVERLOADHEATER use the fixed prefixes MG, REC and ILOR plus
              // the last character; for example, 'X1' under RECLOSER becomes REC1.
              l_StrTempForModifiedName = string.Format("MG{0}", l_BlockName[l_BlockName.Length - 1]);
            }
            else if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "RECLOSER")
            {
              l_StrTempForModifiedName = string.Format("REC{0}", l_BlockName[l_BlockName.Length - 1]);
            }
            else if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "OVERLOADHEATER")
            {
              l_StrTempForModifiedName = string.Format("ILOR{0}", l_BlockName[l_BlockName.Length - 1]);
            }
            else if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "AMMETER")
            {
              // AMMETER uses the same RLYU form as the plain relays, so a name such as AAMETR3
              // becomes ARLYU3.
              l_StrTempForModifiedName = string.Format("{0}RLYU{1}", l_BlockName[0], l_BlockName[l_BlockName.Length - 1]);
            }
            // From here on l_BlockName holds the rewritten name, so the file lookup, size
            // calculation and INSERT below all use the companion block.
            l_BlockName = l_StrTempForModifiedName;
          }
        }


        // When the block file cannot be loaded, UpdateBlockRecords has already logged why, so the
        // device is skipped without a second message.
        if (!(UpdateBlockRecords(l_BlockName)))
          return;




        int l_BoundaryStartLoc;
        double[] l_BlockHW, l_DevHW;
        // Runs after UpdateBlockRecords, which has passed this block's file text to setBlockLines;
        // the returned location feeds the size calculation below.
        l_BoundaryStartLoc = identifyBlockBoundary(l_BlockName);

        l_BlockHW = getBlockHeightAndWidth(l_BlockName, l_BoundaryStartLoc);
        // Only a result with both entries zero is rejected. Entry 0 later divides into the Y scale
        // and entry 1 into the X scale.
        if (l_BlockHW[1] == 0 && l_BlockHW[0] == 0)
        {
          l_Error = string.Format("Unable to calculate ACAD Block  {0} Height / Width", l_BlockName);
          throw new Exception(l_Error);
        }

        // At 0 or 180 the device's left, top, right and bottom are passed in that order; at the
        // mk_90 value or 270 they are passed as top, left, bottom, right. Any other trimmed
        // orientation text ends the device with an error.
        if (Dev.Orientation.Trim() == "0" || Dev.Orientation.Trim() == "180")
          l_DevHW = GetHW(m_GU.CXmlDouble(Dev.LocL), m_GU.CXmlDouble(Dev.LocT), m_GU.CXmlDouble(Dev.LocR), m_GU.CXmlDouble(Dev.LocB));
        else if (Dev.Orientation.Trim() == mk_90 || Dev.Orientation.Trim() == "270")
          l_DevHW = GetHW(m_GU.CXmlDouble(Dev.LocT), m_GU.CXmlDouble(Dev.LocL), m_GU.CXmlDouble(Dev.LocB), m_GU.CXmlDouble(Dev.LocR));
        else
        {
          l_Error = string.Format("{0} has invalid Orientation ({1})", l_BlockName, Dev.Orientation);
          throw new Exception(l_Error);
        }

        double l_InsX, l_InsY, l_ScaleX, l_ScaleY;
        string l_Orientation;


        // The insertion point starts as the device's LocX/LocY and is shifted below for some
        // types.
        l_InsX = m_GU.CXmlDouble(Dev.LocX);
        l_InsY = m_GU.CXmlDouble(Dev.LocY);
        l_Orientation = Dev.Orientation;

        // A PROXY device using the BOTTOM block has its insertion Y raised by twice entry 0 of the
        // device size; for example, LocY 10 with entry 0 of 1.5 gives 13.
        if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "PROXY" && l_BlockName.Trim().ToUpper(new CultureInfo("en-US", false)) == "BOTTOM")
        {
          l_InsY = l_InsY + (2 * l_DevHW[0]);
        }

        //always 0 rotation for proxy graphics... changing just orientation so it's in script
        //as it's needed for UG star annotations rotations.
        if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "PROXY")
          l_Orientation = "0";

        // The scale maps the block's own extent onto the device's; for example, a device entry 0
        // of 2 over a block entry 0 of 0.5 gives a Y scale of 4.
        l_ScaleY = l_DevHW[0] / l_BlockHW[0];
        l_ScaleX = l_DevHW[1] / l_BlockHW[1];

        // A mirrored device normally flips its X scale. The relay subset below (without MGSET,
        // RECLOSER, OVERLOADHEATER or AMMETER) keeps a positive X scale. In the companion call it
        // is turned by 180 degrees instead; in the main call the turned orientation picks the
        // shift further down.
        if (Dev.Mirrored == "1")
        {

          if (
              (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "UNIVERSALRELAY"
              && (!l_BlockName.StartsWith("INEWMTRRLY") && !l_BlockName.StartsWith("IMTRRLY")))
             ||
             Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "FRELAY" ||
             Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "VRELAY"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "MVSSTRELAY"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "RELAY32"
            )
          {

            if (forRlyCurveBlock == true)
            {
              // Turning by 180 wraps back into range: 90 gives 270, 270 gives 90, 0 gives 180 and
              // 180 gives 0.
              int l_OrientationNumber = m_GU.CInt(Dev.Orientation);
              l_OrientationNumber = l_OrientationNumber - 180;
              if (l_OrientationNumber < 0)
                l_OrientationNumber = l_OrientationNumber + 360;

              l_Orientation = m_GU.CXmlString(l_OrientationNumber);
            }
          }
          else
            l_ScaleX = l_ScaleX * -1;
        }
        //for polariy reversal
        if (Dev.PolarityReversed == "1")
          l_ScaleY = l_ScaleY * -1;

        // In the main call the listed types get their insertion point shifted by tables keyed on
        // the block name's last character and the device's orientation. The INSERT is then written
        // unrotated.
        if (forRlyCurveBlock == false)
        {
          if (
              (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "UNIVERSALRELAY"
              && (!l_BlockName.StartsWith("INEWMTRRLY") && !l_BlockName.StartsWith("IMTRRLY")))
             ||
             Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "FRELAY" ||
             Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "VRELAY"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "MVSSTRELAY"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "RELAY32"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "MGSET"
             || Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "RECLOSER"
             || (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "OVERLOADHEATER" && l_BlockName.StartsWith("AILRLY"))
             || (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "AMMETER" && l_BlockName.StartsWith("AAMETR"))
            )
          {
            // For a mirrored device the orientation used to pick shifts is first turned by 180
            // degrees, wrapping negatives by adding 360.
            int l_OrientationNumber = m_GU.CInt(Dev.Orientation);

            if (Dev.Mirrored == "1")
            {
              l_OrientationNumber = l_OrientationNumber - 180;
              if (l_OrientationNumber < 0)
                l_OrientationNumber = l_OrientationNumber + 360;
            }
            GetHW(m_GU.CXmlDouble(Dev.LocL), m_GU.CXmlDouble(Dev.LocT), m_GU.CXmlDouble(Dev.LocR), m_GU.CXmlDouble(Dev.LocB));

            // The last character of the block name chooses a row of each table: '1' maps to case 0
            // and '4' to case 3. Any value outside 1 to 4 matches no case and leaves the shifts at
            // zero.
            string l_HundredsOrTenthsDigit = string.Format("{0}", l_BlockName[l_BlockName.Length - 1]);

            long l_RlyForMvssRlyInsertChoice = m_GU.CXmlLong(l_HundredsOrTenthsDigit) - 1;

            // Shift factors default to zero and the scale multipliers to one, so types or cases
            // without an entry leave the point where it is.
            double l_MovingFactorXForPUSD_ModeTrue = 0;
            double l_MovingFactorYForPUSD_ModeTrue = 0;
            double l_ScaleXFactor = 1;
            double l_ScaleYFactor = 1;

            // Each multiplier grows by tens until the absolute scale times it is at least 1. For
            // example, scale 0.025 gives 100 (0.025, 0.25, 2.5), so the shift uses 2.5. A zero
            // scale, or one of at least 1, keeps the multiplier at 1. Signs are kept, so a flipped
            // scale reverses the shift direction.
            double l_ScaleTemp = Math.Abs(l_ScaleX);
            while (l_ScaleTemp > 0 && l_ScaleTemp < 1)
            {
              l_ScaleXFactor = l_ScaleXFactor * 10;
              l_ScaleTemp = l_ScaleTemp * 10;
            }
            l_ScaleTemp = Math.Abs(l_ScaleY);
            while (l_ScaleTemp > 0 && l_ScaleTemp < 1)
            {
              l_ScaleYFactor = l_ScaleYFactor * 10;
              l_ScaleTemp = l_ScaleTemp * 10;
            }

            // FRELAY, like VRELAY below, moves X for every orientation by the scale times its
            // multiplier times a percentage. For example, case 1 with scale 0.4 (multiplier 10)
            // adds 0.4 × 10 × 25 / 100 = 1.0.
            if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "FRELAY")
            {
              switch (l_RlyForMvssRlyInsertChoice)
              {
                case 0:
                  l_InsX = l_InsX + l_ScaleX * l_ScaleXFactor * 40 / 100.0;
                  break;
                case 1:
                  l_InsX = l_InsX + l_ScaleX * l_ScaleXFactor * 25 / 100.0;
                  break;
                case 2:
                  l_InsX = l_InsX + l_ScaleX * l_ScaleXFactor * 15 / 100.0;
                  break;
                case 3:
                  l_InsX = l_InsX + l_ScaleX * l_ScaleXFactor * 10 / 100.0;
                  break;
              }

              switch (l_RlyForMvssRlyInsertChoice)
              {
                case 0:
                  l_MovingFactorXForPUSD_ModeTrue = 8.0 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 4.0 / 10.0;
                  break;
                case 1:
                  l_MovingFactorXForPUSD_ModeTrue = 5.0 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 3.0 / 10.0;
                  break;
                case 2:
                  l_MovingFactorXForPUSD_ModeTrue = 3.0 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 1.5 / 10.0;
                  break;
                case 3:
                  l_MovingFactorXForPUSD_ModeTrue = 2.0 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 0.5 / 10.0;
                  break;
              }

              // At 90 or 270 only the X factor is replaced with a smaller value; the Y factor set
              // above stays.
              if (l_OrientationNumber == 90 || l_OrientationNumber == 270)
              {
                switch (l_RlyForMvssRlyInsertChoice)
                {
                  case 0:
                    l_MovingFactorXForPUSD_ModeTrue = 4.0 / 10.0;
                    break;
                  case 1:
                    l_MovingFactorXForPUSD_ModeTrue = 2.5 / 10.0;
                    break;
                  case 2:
                    l_MovingFactorXForPUSD_ModeTrue = 1.0 / 10.0;
                    break;
                  case 3:
                    l_MovingFactorXForPUSD_ModeTrue = 1.0 / 10.0;
                    break;
                }
              }
            }
            // VRELAY moves X only for cases 0 and 1, and all its orientation factors are zero, so
            // the orientation shifts below add nothing for it.
            if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "VRELAY")
            {
              switch (l_RlyForMvssRlyInsertChoice)
              {
                case 0:
                  l_InsX = l_InsX + l_ScaleX * l_ScaleXFactor * 12 / 100.0;
                  break;
                case 1:
                  l_InsX = l_InsX + l_ScaleX * l_ScaleXFactor * 5 / 100.0;
                  break;
              }

              switch (l_RlyForMvssRlyInsertChoice)
              {
                case 0:
                  l_MovingFactorXForPUSD_ModeTrue = 0.0 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 0.0 / 10.0;
                  break;
                case 1:
                  l_MovingFactorXForPUSD_ModeTrue = 0.0 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 0.0 / 10.0;
                  break;
                case 2:
                  l_MovingFactorXForPUSD_ModeTrue = 0.0 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 0.0 / 10.0;
                  break;
                case 3:
                  l_MovingFactorXForPUSD_ModeTrue = 0.0 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 0.0 / 10.0;
                  break;
              }
            }

            // RELAY32 and MVSSTRELAY get no unconditional X move; they use only the
            // orientation-dependent factors.
            if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "RELAY32")
            {
              switch (l_RlyForMvssRlyInsertChoice)
              {
                case 0:
                  l_MovingFactorXForPUSD_ModeTrue = 3.0 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 1.5 / 10.0;
                  break;
                case 1:
                  l_MovingFactorXForPUSD_ModeTrue = 2.0 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 0.9 / 10.0;
                  break;
                case 2:
                  l_MovingFactorXForPUSD_ModeTrue = 1.2 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 0.5 / 10.0;
                  break;
                case 3:
                  l_MovingFactorXForPUSD_ModeTrue = 0.8 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 0.4 / 10.0;
                  break;
              }

              if (l_OrientationNumber == 90 || l_OrientationNumber == 270)
              {
                switch (l_RlyForMvssRlyInsertChoice)
                {
                  case 0:
                    l_MovingFactorXForPUSD_ModeTrue = 1.4 / 10.0;
                    break;
                  case 1:
                    l_MovingFactorXForPUSD_ModeTrue = 1.0 / 10.0;
                    break;
                  case 2:
                    l_MovingFactorXForPUSD_ModeTrue = 0.7 / 10.0;
                    break;
                  case 3:
                    l_MovingFactorXForPUSD_ModeTrue = 0.4 / 10.0;
                    break;
                }
              }
            }
            if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "MVSSTRELAY")
            {
              switch (l_RlyForMvssRlyInsertChoice)
              {
                case 0:
                  l_MovingFactorXForPUSD_ModeTrue = 3.0 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 1.5 / 10.0;
                  break;
                case 1:
                  l_MovingFactorXForPUSD_ModeTrue = 2.0 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 0.9 / 10.0;
                  break;
                case 2:
                  l_MovingFactorXForPUSD_ModeTrue = 1.3 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 0.5 / 10.0;
                  break;
                case 3:
                  l_MovingFactorXForPUSD_ModeTrue = 0.8 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 0.4 / 10.0;
                  break;
              }

              if (l_OrientationNumber == 90 || l_OrientationNumber == 270)
              {
                switch (l_RlyForMvssRlyInsertChoice)
                {
                  case 0:
                    l_MovingFactorXForPUSD_ModeTrue = 1.7 / 10.0;
                    break;
                  case 1:
                    l_MovingFactorXForPUSD_ModeTrue = 1.0 / 10.0;
                    break;
                  case 2:
                    l_MovingFactorXForPUSD_ModeTrue = 0.4 / 10.0;
                    break;
                  case 3:
                    l_MovingFactorXForPUSD_ModeTrue = 0.3 / 10.0;
                    break;
                }
              }
            }
            // Universal relay factors are set only for names starting ANEW or INEW; other
            // universal relay names keep zero shifts. Within each case a later prefix test
            // overrides the factors set before it, so ANEWDIFFR or INEWDIFFR wins over the A/I
            // defaults.
            if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "UNIVERSALRELAY")
            {
              if (l_BlockName.StartsWith("ANEW") || l_BlockName.StartsWith("INEW"))
              {
                switch (l_RlyForMvssRlyInsertChoice)
                {
                  case 0:
                    if (l_BlockName[0] == 'A')
                    {
                      if (l_BlockName.StartsWith("ANEWMTR"))
                      {
                        l_MovingFactorXForPUSD_ModeTrue = 16.0 / 10.0;
                        l_MovingFactorYForPUSD_ModeTrue = 8.0 / 10.0;
                      }
                      else
                      {
                        l_MovingFactorXForPUSD_ModeTrue = 11.0 / 10.0;
                        l_MovingFactorYForPUSD_ModeTrue = 5.0 / 10.0;
                      }
                    }
                    else
                    {
                      if (l_BlockName.StartsWith("INEWMTR"))
                      {
                        l_MovingFactorXForPUSD_ModeTrue = 10.0 / 10.0;
                        l_MovingFactorYForPUSD_ModeTrue = 5.0 / 10.0;
                      }
                      else
                      {
                        l_MovingFactorXForPUSD_ModeTrue = 9.0 / 10.0;
                        l_MovingFactorYForPUSD_ModeTrue = 4.5 / 10.0;
                      }
                    }

                    if (l_BlockName.StartsWith("ANEWDIFFR") || l_BlockName.StartsWith("INEWDIFFR"))
                    {
                      l_MovingFactorXForPUSD_ModeTrue = 7.5 / 10.0;
                      l_MovingFactorYForPUSD_ModeTrue = 4.0 / 10.0;
                    }
                    break;
                  case 1:
                    l_MovingFactorXForPUSD_ModeTrue = 8.0 / 10.0;
                    l_MovingFactorYForPUSD_ModeTrue = 4.0 / 10.0;
                    if (l_BlockName.StartsWith("INEWOCR"))
                    {
                      l_MovingFactorXForPUSD_ModeTrue = 5.0 / 10.0;
                      l_MovingFactorYForPUSD_ModeTrue = 2.5 / 10.0;
                    }
                    else if (l_BlockName.StartsWith("ANEWDIFFR") || l_BlockName.StartsWith("INEWDIFFR"))
                    {
                      l_MovingFactorXForPUSD_ModeTrue = 5.0 / 10.0;
                      l_MovingFactorYForPUSD_ModeTrue = 3.0 / 10.0;
                    }
                    break;
                  case 2:
                    l_MovingFactorXForPUSD_ModeTrue = 5.0 / 10.0;
                    l_MovingFactorYForPUSD_ModeTrue = 2.5 / 10.0;

                    if (l_BlockName.StartsWith("INEWUR"))
                    {
                      l_MovingFactorXForPUSD_ModeTrue = 2.0 / 10.0;
                      l_MovingFactorYForPUSD_ModeTrue = 1.0 / 10.0;
                    }
                    else if (l_BlockName.StartsWith("ANEWDIFFR") || l_BlockName.StartsWith("INEWDIFFR"))
                    {
                      l_MovingFactorXForPUSD_ModeTrue = 3.0 / 10.0;
                      l_MovingFactorYForPUSD_ModeTrue = 1.5 / 10.0;
                    }
                    break;
                  case 3:
                    if (l_BlockName[0] == 'A')
                    {
                      l_MovingFactorXForPUSD_ModeTrue = 3.0 / 10.0;
                      l_MovingFactorYForPUSD_ModeTrue = 1.5 / 10.0;
                    }
                    else
                    {
                      l_MovingFactorXForPUSD_ModeTrue = 1.0 / 10.0;
                      l_MovingFactorYForPUSD_ModeTrue = 0.5 / 10.0;
                    }

                    if (l_BlockName.StartsWith("ANEWDIFFR") || l_BlockName.StartsWith("INEWDIFFR"))
                    {
                      l_MovingFactorXForPUSD_ModeTrue = 2.0 / 10.0;
                      l_MovingFactorYForPUSD_ModeTrue = 1.0 / 10.0;
                    }
                    break;
                }

                // At 90 or 270 only the X factor is replaced, again chosen by name prefix.
                if (l_OrientationNumber == 90 || l_OrientationNumber == 270)
                {
                  switch (l_RlyForMvssRlyInsertChoice)
                  {
                    case 0:
                      if (l_BlockName.StartsWith("ANEWMTR") || l_BlockName.StartsWith("INEWMTR"))
                      {
                        if (l_BlockName[0] == 'A')
                        {
                          l_MovingFactorXForPUSD_ModeTrue = 8.0 / 10.0;
                        }
                        else
                        {
                          l_MovingFactorXForPUSD_ModeTrue = 5.0 / 10.0;
                        }
                      }
                      else if (l_BlockName.StartsWith("ANEWDIFFR") || l_BlockName.StartsWith("INEWDIFFR"))
                      {
                        l_MovingFactorXForPUSD_ModeTrue = 4.0 / 10.0;
                      }
                      else
                      {
                        l_MovingFactorXForPUSD_ModeTrue = 5.0 / 10.0;
                      }
                      break;
                    case 1:
                      l_MovingFactorXForPUSD_ModeTrue = 3.0 / 10.0;

                      if (l_BlockName.StartsWith("INEWOCR"))
                      {
                        l_MovingFactorXForPUSD_ModeTrue = 2.0 / 10.0;
                      }
                      break;
                    case 2:
                      l_MovingFactorXForPUSD_ModeTrue = 2.0 / 10.0;

                      if (l_BlockName.StartsWith("INEWUR"))
                      {
                        l_MovingFactorXForPUSD_ModeTrue = 1.0 / 10.0;
                      }
                      else if (l_BlockName.StartsWith("ANEWDIFFR") || l_BlockName.StartsWith("INEWDIFFR"))
                      {
                        l_MovingFactorXForPUSD_ModeTrue = 1.5 / 10.0;
                      }
                      break;
                    case 3:
                      if (l_BlockName[0] == 'A')
                      {
                        l_MovingFactorXForPUSD_ModeTrue = 1.5 / 10.0;
                      }
                      else
                      {
                        l_MovingFactorXForPUSD_ModeTrue = 0.5 / 10.0;
                      }

                      if (l_BlockName.StartsWith("ANEWDIFFR") || l_BlockName.StartsWith("INEWDIFFR"))
                      {
                        l_MovingFactorXForPUSD_ModeTrue = 1.0 / 10.0;
                      }
                      break;
                  }
                }
              }
            }

            // AMMETER factors apply only to block names starting AAMETR, which the outer condition
            // already requires in this call. For cases 0 to 2 the Y factor depends on whether the
            // orientation is exactly 270.
            if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "AMMETER")
            {
              if (l_BlockName.StartsWith("AAMETR"))//AMMETER
              {
                switch (l_RlyForMvssRlyInsertChoice)
                {
                  case 0:
                    l_MovingFactorXForPUSD_ModeTrue = 30.0 / 10.0;
                    if (l_OrientationNumber == 270)
                    {
                      l_MovingFactorYForPUSD_ModeTrue = 16.0 / 10.0;
                    }
                    else
                    {
                      l_MovingFactorYForPUSD_ModeTrue = 14.0 / 10.0;
                    }
                    break;
                  case 1:
                    l_MovingFactorXForPUSD_ModeTrue = 20.0 / 10.0;
                    if (l_OrientationNumber == 270)
                    {
                      l_MovingFactorYForPUSD_ModeTrue = 11.0 / 10.0;
                    }
                    else
                    {
                      l_MovingFactorYForPUSD_ModeTrue = 9.0 / 10.0;
                    }
                    break;
                  case 2:
                    l_MovingFactorXForPUSD_ModeTrue = 9.0 / 10.0;
                    if (l_OrientationNumber == 270)
                    {
                      l_MovingFactorYForPUSD_ModeTrue = 8.0 / 10.0;
                    }
                    else
                    {
                      l_MovingFactorYForPUSD_ModeTrue = 4.5 / 10.0;
                    }
                    break;
                  case 3:
                    l_MovingFactorXForPUSD_ModeTrue = 3.0 / 10.0;
                    l_MovingFactorYForPUSD_ModeTrue = 1.5 / 10.0;
                    break;
                }

                // At 90 or 270 the X factor is replaced; the Y factor chosen above stays.
                if (l_OrientationNumber == 90 || l_OrientationNumber == 270)
                {
                  switch (l_RlyForMvssRlyInsertChoice)
                  {
                    case 0:
                      l_MovingFactorXForPUSD_ModeTrue = 15.0 / 10.0;
                      break;
                    case 1:
                      l_MovingFactorXForPUSD_ModeTrue = 11.0 / 10.0;
                      break;
                    case 2:
                      l_MovingFactorXForPUSD_ModeTrue = 5.0 / 10.0;
                      break;
                    case 3:
                      l_MovingFactorXForPUSD_ModeTrue = 1.5 / 10.0;
                      break;
                  }
                }
              }
            }
            // MGSET is the only type whose 90/270 override replaces the Y factor instead of X.
            if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "MGSET")
            {
              switch (l_RlyForMvssRlyInsertChoice)
              {
                case 0:
                  l_MovingFactorXForPUSD_ModeTrue = 3.5 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 6.5 / 10.0;
                  break;
                case 1:
                  l_MovingFactorXForPUSD_ModeTrue = 2.5 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 5.0 / 10.0;
                  break;
                case 2:
                  l_MovingFactorXForPUSD_ModeTrue = 1.5 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 3.0 / 10.0;
                  break;
                case 3:
                  l_MovingFactorXForPUSD_ModeTrue = 0.9 / 10.0;
                  l_MovingFactorYForPUSD_ModeTrue = 1.5 / 10.0;
                  break;
              }

              if (l_OrientationNumber == 90 || l_OrientationNumber == 270)
              {
                switch (l_RlyForMvssRlyInsertChoice)
                {
                  case 0:
                    l_MovingFactorYForPUSD_ModeTrue = 3.5 / 10.0;
                    break;
                  case 1:
                    l_MovingFactorYForPUSD_ModeTrue = 2.2 / 10.0;
                    break;
                  case 2:
                    l_MovingFactorYForPUSD_ModeTrue = 1.5 / 10.0;
                    break;
                  case 3:
                    l_MovingFactorYForPUSD_ModeTrue = 1.0 / 10.0;
                    break;
                }
              }
            }



            // MGSET uses its own signs per orientation: at 180 only Y drops, at 90 X grows and Y
            // drops, and at 270 both drop. Orientation 0 gets no shift here. For example, MGSET
            // case 0 at 180 with Y scale 0.5 (multiplier 10) lowers Y by 0.5 × 0.65 × 10 = 3.25.
            if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "MGSET")
            {
              if (l_OrientationNumber == 180)
              {
                l_InsY = l_InsY - l_ScaleY * l_MovingFactorYForPUSD_ModeTrue * l_ScaleYFactor;
              }
              else if (l_OrientationNumber == 90)
              {
                l_InsX = l_InsX + l_ScaleX * l_MovingFactorXForPUSD_ModeTrue * l_ScaleXFactor;
                l_InsY = l_InsY - l_ScaleY * l_MovingFactorYForPUSD_ModeTrue * l_ScaleYFactor;
              }
              else if (l_OrientationNumber == 270)
              {
                l_InsX = l_InsX - l_ScaleX * l_MovingFactorXForPUSD_ModeTrue * l_ScaleXFactor;
                l_InsY = l_InsY - l_ScaleY * l_MovingFactorYForPUSD_ModeTrue * l_ScaleYFactor;
              }
            }
            else
            {
              // For the other types, at 180 only X drops, at 90 both drop, and at 270 Y grows
              // while X drops. For example, RELAY32 case 0 at 90 with X scale 0.2 (multiplier 10)
              // lowers X by 0.2 × 0.14 × 10 = 0.28.
              if (l_OrientationNumber == 180)
              {
                l_InsX = l_InsX - l_ScaleX * l_MovingFactorXForPUSD_ModeTrue * l_ScaleXFactor;
              }
              else if (l_OrientationNumber == 90)
              {
                l_InsY = l_InsY - l_ScaleY * l_MovingFactorYForPUSD_ModeTrue * l_ScaleYFactor;
                l_InsX = l_InsX - l_ScaleX * l_MovingFactorXForPUSD_ModeTrue * l_ScaleXFactor;
              }
              else if (l_OrientationNumber == 270)
              {
                l_InsY = l_InsY + l_ScaleY * l_MovingFactorYForPUSD_ModeTrue * l_ScaleYFactor;
                l_InsX = l_InsX - l_ScaleX * l_MovingFactorXForPUSD_ModeTrue * l_ScaleXFactor;
              }
            }
            // The shift already depends on orientation, so the main block of these types is
            // written with rotation 0.
            l_Orientation = "0";
          }
        }

        // The entity is written as DXF group-code/value line pairs, each line ended by vbNewLine.
        // Code 0 opens an INSERT, 5 carries a handle from NewHandle, 330 the owner, and the 100
        // subclass markers separate the common entity data from the block-reference data.
        l_Value.AppendFormat("{0}{1}", "0", vbNewLine);
        l_Value.AppendFormat("{0}{1}", "INSERT", vbNewLine);
        l_Value.AppendFormat("{0}{1}", "5", vbNewLine);
        l_Value.AppendFormat("{0}{1}", NewHandle, vbNewLine);        
        l_Value.AppendFormat("{0}{1}", "330", vbNewLine);
        l_Value.AppendFormat("{0}{1}", "1F", vbNewLine);
        l_Value.AppendFormat("{0}{1}", "100", vbNewLine);
        l_Value.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);
        // Code 8 with value 0 places every inserted block on layer 0.
        l_Value.AppendFormat("{0}{1}", "8", vbNewLine);
        l_Value.AppendFormat("{0}{1}", "0", vbNewLine);
        l_Value.AppendFormat("{0}{1}", mk_62, vbNewLine);
        // The device colour is converted through ACADColor and written under the mk_62 code.
        l_Value.AppendFormat("{0}{1}", m_GU.CXmlString(ACADColor(Dev.Color)), vbNewLine);
        //hidden has to come before 100/2 block ref for accurate results in ACAD 2000
        l_Value.AppendFormat("{0}{1}", mk_60, vbNewLine);
        // Dev.Hidden is written exactly as stored, with no conversion.
        l_Value.AppendFormat("{0}{1}", Dev.Hidden, vbNewLine);
        //>>BLOCK
        l_Value.AppendFormat("{0}{1}", "100", vbNewLine);
        l_Value.AppendFormat("{0}{1}", "AcDbBlockReference", vbNewLine);
        l_Value.AppendFormat("{0}{1}", "2", vbNewLine);
        // Code 2 names the block. It must match the name registered by UpdateBlockRecords, which
        // is why that method renames the loaded block to this name.
        l_Value.AppendFormat("{0}{1}", l_BlockName, vbNewLine);
        //PosX / PosY
        l_Value.AppendFormat("{0}{1}", mk_10, vbNewLine);
        // Both coordinates pass through ApplyScale, the Y call with false as its second argument;
        // Z is fixed at 0.0.
        l_Value.AppendFormat("{0}{1}", ApplyScale(l_InsX), vbNewLine);
        l_Value.AppendFormat("{0}{1}", mk_20, vbNewLine);
        l_Value.AppendFormat("{0}{1}", ApplyScale(l_InsY, false), vbNewLine);
        l_Value.AppendFormat("{0}{1}", "30", vbNewLine);
        l_Value.AppendFormat("{0}{1}", "0.0", vbNewLine);
        //ScaleX / ScaleY
        l_Value.AppendFormat("{0}{1}", "41", vbNewLine);
        // Codes 41 and 42 carry the signed scales, so mirroring and polarity reversal appear as
        // negative values; the Z scale is fixed at 1.0.
        l_Value.AppendFormat("{0}{1}", m_GU.CXmlString(l_ScaleX), vbNewLine);
        l_Value.AppendFormat("{0}{1}", "42", vbNewLine);
        l_Value.AppendFormat("{0}{1}", m_GU.CXmlString(l_ScaleY), vbNewLine);
        l_Value.AppendFormat("{0}{1}", "43", vbNewLine);
        l_Value.AppendFormat("{0}{1}", "1.0", vbNewLine);
        //Rotation
        l_Value.AppendFormat("{0}{1}", "50", vbNewLine);
        // Code 50 takes the orientation text. This is the device's own value, 0 for proxies and
        // shifted types, or the 180-degree-turned value for mirrored companion blocks.
        l_Value.AppendFormat("{0}{1}", l_Orientation, vbNewLine);

        // CXNETWORK and CXMOTOR devices also carry extended data: code 1001 names the PE_URL
        // application and code 1000 holds the file name taken from the device's drawing path.
        if (Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "CXNETWORK" ||
            Dev.DevType.Trim().ToUpper(new CultureInfo("en-US", false)) == "CXMOTOR")
        {
          string l_FileName;
          l_FileName = m_GenUtils.GetFileNameFromPath(m_DXF.DwgFilePath(Dev.Name));
          l_Value.AppendFormat("{0}{1}", "1001", vbNewLine);
          l_Value.AppendFormat("{0}{1}", "PE_URL", vbNewLine);
          l_Value.AppendFormat("{0}{1}", "1000", vbNewLine);
          l_Value.AppendFormat("{0}{1}", l_FileName, vbNewLine);
          //Link element
          //Remark: The string must be 1 - 2048 characters.
        }

        // Only here does the finished entity join the shared entity text, after the companion
        // block's entity if one was written.
        ms_EntBuilder.Append(l_Value.ToString());

      }
      catch (Exception ex)
      {
        // Messages are prefixed with mk_ModName and the method name so the log shows where they
        // came from.
        if (l_Error.Length == 0)
          l_Error = string.Format("{0}: {1}", ex.Source, ex.Message);
        l_Error = string.Format("{0}InsertBlock: {1}", mk_ModName, l_Error);

        m_DXF.LogMsg(l_Error);
      }
      finally
      {
      }

    }
    /// <summary>
    /// Makes sure the block's table record and definition appear in the output once. It loads
    /// DXFBlocks\&lt;blockName&gt;.DXF under the application startup folder, splits the file into
    /// table-record and definition text, renames the block to blockName if needed, and appends both
    /// parts. It returns true when the block is present or was added, and false after logging any
    /// failure.
    /// </summary>
    bool UpdateBlockRecords(string blockName)
    {
      // ignore if exists - add if doesn't yet exist
      string l_Error = string.Empty;
      try
      {
        String l_BlockFilename, l_BlockDefinition, l_BlockStart, l_BlockRecordContents;
        l_BlockFilename = string.Format("{0}\\DXFBlocks\\{1}.DXF", Application.StartupPath, blockName);
        // A missing file fails this call, and with it the insert for this device.
        if (!File.Exists(l_BlockFilename))
        {
          l_Error = string.Format("Block file '{0}' was not found. DXF file will have errors.", l_BlockFilename);
          throw new Exception(l_Error);

        }

        StreamReader l_SR;
        l_SR = new StreamReader(l_BlockFilename);
        l_BlockDefinition = l_SR.ReadToEnd();
        l_SR.Close();
        l_SR = null;

        // setBlockLines receives the file text on each call, even for a block already included, so
        // the boundary and size lookups in InsertBlock see this block's lines.
        setBlockLines(l_BlockDefinition);

        //check if block was already added to file. if it was - return.
        if (m_BlocksAlreadyIncluded.IndexOf(blockName.Trim().ToUpper()) >= 0) return true;

        // The split point is the first mk_BLOCK line standing alone between line breaks; without
        // it the file cannot be divided and the block is rejected.
        l_BlockStart = string.Format("{0}{1}{2}", vbNewLine, mk_BLOCK, vbNewLine);
        int l_PosStart = l_BlockDefinition.IndexOf(l_BlockStart);
        if (l_PosStart == -1)
        {
          l_Error = string.Format("Unable to locate start of block in the block file '{0}'.", l_BlockFilename);
          throw new Exception(l_Error);
        }

        // Text before the match, minus two more characters, becomes the table-record part; text
        // from one character before the match becomes the definition; both are trimmed. For
        // example, a match at index 100 keeps indices 0 to 97 for the record and index 99 onward
        // for the definition.
        l_BlockRecordContents = l_BlockDefinition.Substring(0, l_PosStart - 2).Trim();
        l_BlockDefinition = l_BlockDefinition.Substring(l_PosStart - 1).Trim();
        string l_BlockNameInOriginalFile;
        l_BlockStart = string.Format("{0}{1}", "AcDbBlockTableRecord", vbNewLine);
        // The block's stored name is read from the record part: after the AcDbBlockTableRecord
        // marker the next line must be group code 2, and the line after it is the name. If any
        // step fails, the name stays empty.
        int Pos1 = l_BlockRecordContents.IndexOf(l_BlockStart);
        l_BlockNameInOriginalFile = "";
        if (Pos1 > -1)
        {
          // Skips the marker plus two characters of line break, so the search starts on the
          // following line.
          Pos1 = Pos1 + "AcDbBlockTableRecord".Length + 2;
          l_BlockStart = string.Format("2{0}", vbNewLine);
          int lPos2 = l_BlockRecordContents.IndexOf(l_BlockStart, Pos1);
          // The text from the search start through the '2' must trim to exactly '2', which rejects
          // a code-2 line found further down.
          if (lPos2 > -1 && l_BlockRecordContents.Substring(Pos1, (lPos2 - Pos1) + 1).Trim() == "2")
          {
            // Moves past the '2' and the two characters after it to the start of the name line.
            Pos1 = lPos2 + 3;
            l_BlockStart = string.Format("{0}", vbNewLine);
            lPos2 = l_BlockRecordContents.IndexOf(l_BlockStart, Pos1);
            if (lPos2 > -1)
            {
              l_BlockNameInOriginalFile = l_BlockRecordContents.Substring(Pos1, lPos2 - Pos1);
            }
          }

        }

        // Renaming swaps every whole line equal to the stored name in both parts, so the record
        // and definition agree with the name written in the INSERT. For example, a file loaded as
        // ARLYU2 but storing another name ends up using ARLYU2 throughout.
        if (l_BlockNameInOriginalFile != blockName)
        {
          l_BlockStart = string.Format("{0}{1}{2}", vbNewLine, l_BlockNameInOriginalFile, vbNewLine);

          l_BlockNameInOriginalFile = string.Format("{0}{1}{2}", vbNewLine, blockName, vbNewLine);
          l_BlockRecordContents = l_BlockRecordContents.Replace(l_BlockStart, l_BlockNameInOriginalFile);
          l_BlockDefinition = l_BlockDefinition.Replace(l_BlockStart, l_BlockNameInOriginalFile);

        }

        //Add block name to included block array
        m_BlocksAlreadyIncluded.Add(blockName.Trim().ToUpper());
        // Records and definitions accumulate separately, one per distinct trimmed upper-case name,
        // in the order blocks are first used.
        m_blockTableRecords.AppendFormat("{0}{1}", l_BlockRecordContents, vbNewLine);
        m_blockDefintions.AppendFormat("{0}{1}", l_BlockDefinition, vbNewLine);

        return true;

      }
      catch (Exception ex)
      {
        if (l_Error.Length == 0)
          l_Error = string.Format("{0}: {1}", ex.Source, ex.Message);
        l_Error = string.Format("{0}UpdateBlockRecords: {1}", mk_ModName, l_Error);
        m_DXF.LogMsg(l_Error);
        // Returning false tells InsertBlock to skip the device; the message is logged only here.
        return false;
      }
    }
    #endregion
  }
}
