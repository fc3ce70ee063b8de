/*
 * Turns rows of trip-device settings into NORRITIX low-voltage breaker trip records. CreateLVSST
 * copies each row into one 15-column layout and loads the matching entry from the trip library
 * accessor. It then fills the long-time, short-time, instantaneous and ground settings through the
 * pickup helpers and appends a Modify or Add row exchange to m_ChangeCmds or m_LayoutCmds.
 * CreateGroundLVSSTList fills m_GroundLVSSTsNotCreated and m_LVSSTsWithGrdChecked, which
 * CreateLVSST reads to skip ground trips or enable ground, so it runs first for those checks to
 * take effect. The discrete matchers share m_htDiffList, each rebuilding it before
 * GetClosestMatchFromDiffList reads it, and all helpers log under m_XmlLog.ItemID, which
 * CreateLVSST sets to the current device ID before they run.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Windows.Forms;

using TormeLia;
using TELTERIX;
using DraleLix;

namespace TCCConvert
{
    public partial class DataEx{

        /// <summary>
        /// Builds one trip-device record from rParams and queues it as a Modify or Add command. It
        /// returns true on success and also when the row is skipped: no properties, no PLT device,
        /// a ground trip absent from NORRITIX, a library failure, or no rating plug match. It
        /// returns false only when an exception is caught, after showing it in a message box.
        /// </summary>
        private bool CreateLVSST(DataRow rParams, PPElements ppType)
        {
            try
            {
                // rParams is a row of data from one of the following data tables which were created in DataExCsv.CreateDataTablesFromPPCsv class
                // m_dtRealCircuitBreakers
                // m_dtRealBreakers
                // m_dtRealSwitches
                // m_dtRealRelays
                // m_dtRealTransformerMags
                // m_dtRealThermalMags
                // m_dtRealThermalMagCutoutSwitches

                // column indices match [0]FlagSource [1]Mfr   [2]Model   [3]Rating   [4]Plug     [5]PlugUnits[6]Pkup     [7]PkupUnits[8]Delay    [9]I2TIn    [10]DelayUnits[11]Inst   [12]Ground  [13]GroundI2TIn  [14]GroundDelayUnits

                string[] lvsstProps = GetLVSSTProps(rParams, ppType);
                // A row without library properties is skipped, and returning true lets the caller
                // go on with the next row.
                if(lvsstProps == null)
                    return true;
            
                ETLVCB eLVSST = new ETLVCB();
                eLVSST.ValidateProps = true;
                // The accessor's lists are read only after mfr, model and SensorID are set and
                // ApplyLibData has run: plugs, sensor, and the per-function pickup and band lists.
                CManagedLibAccTripSS oLVSST = new CManagedLibAccTripSS();
                LibAccResult libAccResult;
                string strLTPkup, strSTPkup, strGroundPickup;
                string strRatingPlug;

                XmlNode oPLTDevice;
                XmlNode oETXDevice;
                bool bNORRITIXDevExists;
                string strID, strIID;
                int iGroundIndex;
                DataRow newrow;
                string strComment;
                // newrow is a scratch row in the device table's column layout, so every later step
                // reads the same column indices whatever the source table was.
                DataTable dt = this.CreateDevTable(3);

                newrow = dt.NewRow();					
                // Solid-state rows already have this layout and are copied column by column, which
                // needs the device table to have at least as many columns as rParams.
                if(ppType == PPElements.LVSolid)
                    for(int i=0; i<rParams.ItemArray.Length; i++)
                        newrow[i] = rParams[i];
                else if(ppType == PPElements.TMag){
                    //ratio is magnetic pickup ampere divided by rating AT
                    float AmpereCalc,AT,ratio;
                    // For example, a magnetic pickup of 800 A on a 100 A rating gives a ratio of
                    // 8, which is written to column 11 and later read as the instantaneous pickup.
                    AmpereCalc = this.m_GU.singleXmlReader(rParams[5]);
                    //add the rating value of the trip device to the table object
                    AT = this.m_GU.singleXmlReader(rParams[3]);
                    //making sure that there is no division by zero
                    if(AT > 0)
                        ratio = AmpereCalc / AT;
                    else
                        ratio = 0;

                    newrow[0] = rParams[0];
                    newrow[1] = rParams[1];
                    newrow[2] = rParams[2];
                    newrow[3] = string.Empty;
                    //using the junctionSensor calculated, add the rating value
                    newrow[4] = rParams[3];
                    // The rating fills both column 4, read later as the sensor, and column 5, read
                    // later as the plug. GetRatingPlug therefore sees an ampere plug equal to the
                    // sensor: 100 A over 100 A gives 1.0 for a per-unit library, or plain 100 for
                    // an ampere library.
                    newrow[5] = rParams[3];
                    // The pickup, delay and ground columns stay empty, so the long- and short-time
                    // pickups read as NONE below, until the TMag/MCP overrides switch them on
                    // again.
                    newrow[6] = string.Empty;
                    newrow[7] = string.Empty;
                    newrow[8] = string.Empty;
                    newrow[9] = string.Empty;
                    newrow[10] = string.Empty;
                    newrow[11] = ratio;
                    newrow[12] = string.Empty;
                    newrow[13] = string.Empty;
                    newrow[14] = string.Empty;
                }
                else if(ppType == PPElements.MCP){
                    //ratio is magnetic pickup ampere divided by rating AT
                    float AmpereCalc,AT,ratio;
                    // MCP rows are mapped exactly like TMag rows: the ratio becomes the
                    // instantaneous pickup and the rating fills both the sensor and the plug
                    // column.
                    AmpereCalc = this.m_GU.singleXmlReader(rParams[5]);
                    //add the rating value of the trip device to the table object
                    AT = this.m_GU.singleXmlReader(rParams[3]);
                    //making sure that there is no division by zero
                    if(AT > 0)
                        ratio = AmpereCalc / AT;
                    else
                        ratio = 0;

                    newrow[0] = rParams[0];
                    newrow[1] = rParams[1];
                    newrow[2] = rParams[2];
                    newrow[3] = string.Empty;
                    //using the junctionSensor calculated, add the rating value
                    newrow[4] = rParams[3];
                    newrow[5] = rParams[3];
                    newrow[6] = string.Empty;
                    newrow[7] = string.Empty;
                    newrow[8] = string.Empty;
                    newrow[9] = string.Empty;
                    newrow[10] = string.Empty;
                    newrow[11] = ratio;
                    newrow[12] = string.Empty;
                    newrow[13] = string.Empty;
                    newrow[14] = string.Empty;
                }

                // The first column serves as the device ID; a row with no matching PLT device is
                // skipped.
                eLVSST.ID = newrow[0].ToString();
                oPLTDevice = this.GetPLTDevice(ppType, eLVSST.ID);
				if(oPLTDevice == null)
					return true;

                //See if NORRITIX device exists
                bNORRITIXDevExists = this.ElementExistsInNORRITIX(E_Num.norritixLVCB, eLVSST.ID, out oETXDevice, out strID, out strIID);

				// m_GroundLVSSTsNotCreated holds the names of trips ending in GROUND. Such a trip
				// is converted only if it already exists in NORRITIX, and it then leaves the list.
				if(!bNORRITIXDevExists && (this.m_GroundLVSSTsNotCreated.IndexOf(eLVSST.ID)>=0))
					return true;
				if(bNORRITIXDevExists && (this.m_GroundLVSSTsNotCreated.IndexOf(eLVSST.ID)!=-1))
					this.m_GroundLVSSTsNotCreated.Remove(eLVSST.ID);
	
				//Check if this element is in list of devices that have ground checked
				iGroundIndex = this.m_LVSSTsWithGrdChecked.IndexOf(eLVSST.ID);

                //Duplicate ID check (this has to be done after the check if ETDevice exists)
				this.m_XmlLog.ItemID = eLVSST.ID = DupIDChecker(strID, PPElements.LVSolid, oPLTDevice, ref bNORRITIXDevExists);
                // DupIDChecker may clear bNORRITIXDevExists when the ID clashes with another device.
                // The device XML is then dropped, so that the mismatch logging further down never
                // compares against an unrelated device.
                if(!bNORRITIXDevExists)
                    oETXDevice = null;

                // DupIDChecker may have renamed the device, so the entry in m_LVSSTsWithGrdChecked
                // is replaced with the new ID to keep later lookups by ID aligned.
                if(iGroundIndex >= 0)
                    m_LVSSTsWithGrdChecked[iGroundIndex] = eLVSST.ID;

                //Connect to device library
                eLVSST.TripDeviceTypeName = eLVSST.TripDeviceTypeNameOptions(LVCBTripDevices.SOLID_STATE);

                // set changeable in overrides mode
                oLVSST.mfr = eLVSST.TripDeviceMFR = lvsstProps[0];
                oLVSST.model = eLVSST.TripDeviceModel = lvsstProps[1];
                oLVSST.SensorID = eLVSST.TripDeviceSizeID = lvsstProps[2];

                // ApplyLibData loads the library entry for the manufacturer, model and sensor ID
                // set above. Any result other than SUCCESS_OK is logged with its code, and the row
                // is skipped.
                libAccResult = oLVSST.ApplyLibData();
                
                // check for error
                if(libAccResult != LibAccResult.SUCCESS_OK)
                {
                    this.m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.STARLibAccessFailed].Name, eLVSST.ID, "MessageFromLibAccessor", libAccResult.ToString());

                    return true;
                }

                // GetRatingPlug returns a plug label, or one of the markers OK and
                // NO_PLUGS_IN_STAR, which both leave the record without a plug. It returns empty
                // when no plug matched; that miss is already logged, so the row is skipped.
                strRatingPlug = GetRatingPlug(oLVSST, newrow);

                if(strRatingPlug == "OK")
                    eLVSST.SstRatingPlug = string.Empty;
                else if(strRatingPlug == "NO_PLUGS_IN_STAR")
                    eLVSST.SstRatingPlug = string.Empty;
                else if(strRatingPlug == string.Empty)
                    return true;
                else
                    eLVSST.SstRatingPlug = strRatingPlug;                

                // LongTime
                strLTPkup = newrow[6].ToString().ToUpper().Trim();
                // An empty long-time pickup counts as NONE, which switches long time off.
                if(strLTPkup.Length == 0)
                    strLTPkup = "NONE";

                if(strLTPkup != "NONE" && strRatingPlug != string.Empty)
                {
                    eLVSST.SstPhLT = "1";   // on

                    // The library decides the target property: a DISCRETE pickup is stored as a
                    // label and a continuous one as a number. Both come from the same GetLTPickup
                    // call, which returns the matching form.
                    if(oLVSST.LongTime.PkupType == DiscreteContinuous.DISCRETE)
                        eLVSST.SstPhLTPickup_Label = GetLTPickup(oLVSST, newrow, eLVSST.SstRatingPlug);
                    else
                        eLVSST.SstPhLTPickup = GetLTPickup(oLVSST, newrow, eLVSST.SstRatingPlug);
                }
                else                            //  no pickup
                {
                    eLVSST.SstPhLT = "0";       // off
                }

                // The band is set whether or not long time is on; GetBand also receives whether
                // long time is enabled.
                if(oLVSST.LongTime.BandType == DiscreteContinuous.DISCRETE)
                    eLVSST.SstPhLTBand_Label = GetBand(oLVSST, LVSSTBands.LongTime, newrow[7].ToString(), string.Empty, eLVSST.SstPhLT == "0" ? false : true);
                else
                    eLVSST.SstPhLTBand = GetBand(oLVSST, LVSSTBands.LongTime, newrow[7].ToString(), string.Empty, eLVSST.SstPhLT == "0" ? false : true);

                // Thermal-magnetic and MCP rows carry no long-time settings, so long time is
                // forced on with the library's first pickup and band labels. An empty label list
                // leaves the value set above.
                if(ppType == PPElements.TMag || ppType == PPElements.MCP)
                {
                    eLVSST.SstPhLT = "1";   // on
                    if(oLVSST.LongTime.PkupsLabelList.Count>0)
                        eLVSST.SstPhLTPickup_Label = oLVSST.LongTime.PkupsLabelList[0];
                    if(oLVSST.LongTime.BandsLabelList.Count>0)
                        eLVSST.SstPhLTBand_Label = oLVSST.LongTime.BandsLabelList[0];
                }//end if

                // ShortTime
                strSTPkup = newrow[8].ToString().ToUpper().Trim();
                if(strSTPkup.Length == 0)
                    strSTPkup = "NONE";

                // The short-time pickup is passed as text and matched without any plug or sensor
                // conversion.
                if(strSTPkup != "NONE")
                {
                    eLVSST.SstPhST = "1";   // on

                    if(oLVSST.ShortTime.PkupType == DiscreteContinuous.DISCRETE)
                        eLVSST.SstPhSTPickup_Label = GetSTPickup(oLVSST, strSTPkup);
                    else
                        eLVSST.SstPhSTPickup = GetSTPickup(oLVSST, strSTPkup);
                }
                else                            //  no pickup
                {
                    eLVSST.SstPhST = "0";       // off
                }

                // The short-time I2t value is derived before the band because GetBand takes it as
                // an argument.
                eLVSST.SstPhSTI2t= this.GetI2t(oLVSST.ShortTime.I2tType, newrow[9],true,eLVSST.SstPhST == "0" ? false:true);

                if(oLVSST.ShortTime.BandType == DiscreteContinuous.DISCRETE)
                    eLVSST.SstPhSTBand_Label = GetBand(oLVSST, LVSSTBands.ShortTime, newrow[10].ToString(), eLVSST.SstPhSTI2t, eLVSST.SstPhST == "0" ? false :true);
                else
                    eLVSST.SstPhSTBand = GetBand(oLVSST, LVSSTBands.ShortTime, newrow[10].ToString(), eLVSST.SstPhSTI2t, eLVSST.SstPhST == "0" ? false :true);

                // As with long time, short time is forced on for these types with the first
                // library labels, and I2t is set to IN after the band was chosen.
                if(ppType == PPElements.TMag || ppType == PPElements.MCP)
                {
                    eLVSST.SstPhST = "1";       // on
                    if(oLVSST.ShortTime.PkupsLabelList.Count>0)
                        eLVSST.SstPhSTPickup_Label = oLVSST.ShortTime.PkupsLabelList[0];
                    if(oLVSST.ShortTime.BandsLabelList.Count>0)
                        eLVSST.SstPhSTBand_Label = oLVSST.ShortTime.BandsLabelList[0];
                    eLVSST.SstPhSTI2t = "IN";
                }//end if

                // Instantaneous
                strSTPkup = newrow[11].ToString().ToUpper().Trim();
                if(strSTPkup.Length == 0)
                    strSTPkup = "NONE";

                if(strSTPkup != "NONE" && strSTPkup != "FIXED")
                {
                    eLVSST.SstPhInst = "1";   // on

                    if(oLVSST.Instantaneous.PkupType == DiscreteContinuous.DISCRETE)
                        eLVSST.SstPhInstPickup_Label = GetInstPickup(oLVSST, strSTPkup);
                    else
                        eLVSST.SstPhInstPickup = GetInstPickup(oLVSST, strSTPkup);
                }
                else                            //  no pickup
                {
                    eLVSST.SstPhInst = "0";       // off
                }

                // Ground - Process Ground only when NORRITIX ground enabled is not "False" if LVSST exists
                if(ppType == PPElements.LVSolid)
                {
                    // Ground is handled only for solid-state rows; other types get no ground
                    // settings. It stays off only when the PLT device's flag node reads False,
                    // compared without case, and the device is not in m_LVSSTsWithGrdChecked.
                    bool bProcessGround;

                    // indices coorespond to output from DataEx.CreateDataTablesFromPPCsv function
                    if(oPLTDevice.ChildNodes[23].InnerText.Trim().ToUpper() == bool.FalseString.ToUpper())
                        bProcessGround = false;
                    else
                        bProcessGround = true;

                    // if LVSST exists in NORRITIX, process Ground. If not, process Ground only when there's a need to (List - this.m_LVSSTsWithGrdChecked)
                    // this is so that Ground is disabled even if it's checked in PowerPlot.
                    // e.g. - If LVBKR has trip enabled checked but LVSST doesn't exist in NORRITIX, process Ground as well to set flags accordingly
                    // However, - If LVBKR does not have trip enabled checked (but has ground checked) then don't process and disable Ground
                    if(iGroundIndex >= 0)
                        bProcessGround = true;

                    // if LVSST already exists in NORRITIX and grounds from PLT is enabled (in dialog box) for dev update or add, process Ground
                    if(bProcessGround)
                    {
                        // Unlike the phase pickups, an empty ground pickup is not turned into NONE
                        // here. It reaches GetGroundPickup, which logs a miss and returns empty.
                        strGroundPickup = newrow[12].ToString().ToUpper().Trim();
                        if(strGroundPickup != "NONE" && strRatingPlug != string.Empty)
                        {
                            eLVSST.SstGrd = "1";   // on
                            if(oLVSST.Ground.PkupType == DiscreteContinuous.DISCRETE)
                                eLVSST.SstGrdPickup_Label = GetGroundPickup(oLVSST, strGroundPickup, eLVSST.SstRatingPlug, newrow);
                            else
                                eLVSST.SstGrdPickup = GetGroundPickup(oLVSST, strGroundPickup, eLVSST.SstRatingPlug, newrow);
                        }
                        else
                        {
                            eLVSST.SstGrd = "0";       // off
                        }
                    }                        
                    else
                    {
                        eLVSST.SstGrd = "0";       // off
                    }

                    // Ground I2t and band are set even when ground is off, with the enabled flag
                    // passed along.
                    eLVSST.SstGrdI2t = this.GetI2t(oLVSST.Ground.I2tType, newrow[13], false, eLVSST.SstGrd == "0" ? false : true);

                    if(oLVSST.Ground.BandType == DiscreteContinuous.DISCRETE)
                        eLVSST.SstGrdBand_Label = GetBand(oLVSST, LVSSTBands.Ground, newrow[14].ToString(), eLVSST.SstGrdI2t, eLVSST.SstGrd == "0" ? false : true);
                    else
                        eLVSST.SstGrdBand = GetBand(oLVSST, LVSSTBands.Ground, newrow[14].ToString(), eLVSST.SstGrdI2t, eLVSST.SstGrd == "0" ? false : true);
                }

                // Fixed Values
                eLVSST.SystemCalculated = XmlConvert.ToString(1);//referring to the drop down menu

                // The kV and kA values come from fixed child-node positions, which differ between
                // solid-state PLT devices and thermal-magnetic or MCP ones.
                if(ppType == PPElements.LVSolid){
                    eLVSST.BasekV = GetkV(oPLTDevice.ChildNodes[22].InnerText);
                    eLVSST.UDPhasekA = GetkA(oPLTDevice.ChildNodes[21].InnerText);
                }
                else if(ppType == PPElements.TMag){
                    eLVSST.BasekV = GetkV(oPLTDevice.ChildNodes[10].InnerText);
                    eLVSST.UDPhasekA = GetkA(oPLTDevice.ChildNodes[9].InnerText);
                }
                else if(ppType == PPElements.MCP){
                    eLVSST.BasekV = GetkV(oPLTDevice.ChildNodes[10].InnerText);
                    eLVSST.UDPhasekA = GetkA(oPLTDevice.ChildNodes[9].InnerText);
                }

                // Every short-circuit current field copies the phase kA, so one PLT value drives
                // the ground, symmetrical and asymmetrical totals.
                eLVSST.UDGroundkA = eLVSST.UDPhasekA;

                eLVSST.SymRMS = XmlConvert.ToString(1);
                eLVSST.TotalSym3PhasekA = eLVSST.UDPhasekA;
                eLVSST.TotalSymLGkA = eLVSST.UDPhasekA;
                eLVSST.TotalAsym3PhasekA = eLVSST.UDPhasekA;
                eLVSST.TotalAsymLGkA = eLVSST.UDPhasekA;

                // comment
                eLVSST.AddComment(GetComment(ppType, rParams));

                //Create change or layout command
                if(bNORRITIXDevExists){
                    eLVSST.PdeAction = PdeActionType.Modify.ToString();

                    // For an existing device, differences between the NORRITIX device and the new
                    // record are collected. If there are any, they go into LibHeaderData and the
                    // trip device state becomes Custom.
                    strComment = LogLVCBAndTDMismatch(oETXDevice, eLVSST);
                    if(strComment.Length > 0)
                    {
                        eLVSST.LibHeaderData = strComment;
                        eLVSST.CBTripDeviceState = XmlConvert.ToString((int)TELTERIX.LVCBTripDeviceState.Custom);
                    }

                    this.m_ChangeCmds.Append(eLVSST.PDERowExchange);
                }
                else{
                    // A new device is placed at the current m_DevLoc position. The IID returned by
                    // ElementExistsInNORRITIX serves as both the IID and the external reference.
                    eLVSST.PdeAction = PdeActionType.Add.ToString();

                    //Get location for NORRITIX device
                    eLVSST.LocX = XmlConvert.ToString(this.m_DevLoc.LocX);
                    eLVSST.LocY = XmlConvert.ToString(this.m_DevLoc.LocY);
                    eLVSST.IID = strIID;
                    eLVSST.ExtRef = strIID;
    
                    this.m_LayoutCmds.Append(eLVSST.PDERowExchange);
                }

                oLVSST = null;
                eLVSST = null;

                oPLTDevice = null;
                
                return true;
            }
            catch(Exception ex){
                // Any exception abandons this row with a message box and false, and none of the
                // settings built so far are queued.
                MessageBox.Show(string.Format("Unexpected error message: {0}\r\n\r\n{1}", ex.Message, "Data transfer failed."), string.Format("{0}: CreateLVSST", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

		/// <summary>
		/// Besides the behaviour in the notes below, the name test ignores case and an associated
		/// ID of 0 is skipped. Both lists are only appended to, so repeated calls add duplicate
		/// entries. Any exception, such as a trip without a NAME node, is shown in a message box
		/// and returns false.
		/// </summary>
		private bool CreateGroundLVSSTList()
		{
			// Function that reads the PLT document and checks for trip devices that have an
			// associated breaker and whose trip names end in "Ground".

			// Ex. of the XML structure in the PLT file
			// DEVICES/LVTRIP/NAME
			// DEVICES/LVTRIP/ASSOCIATED_DEVICE
			// The NAME node will contain the name of the current trip, and the string value will
			// be compared to see if the trip name ends in "Ground".  And the ASSOCIATED_DEVICE node
			// will contain the Breaker ID, whose name will be captured and added to
			// the m_LVSSTsWithGrdChecked array for later comparison
			string strXpath, strName, strAssoc_ID, strAssoc_Name;
			XmlNodeList nodeList;
			XmlNode aNode, bNode;
			bool bRetVal;
			try
			{
				// The XPath selects every LVTRIP element under any DEVICES node, wherever it sits
				// in the document.
				strXpath = string.Format("//DEVICES/{0}", PLTDevNodes.LVTRIP.ToString());
				nodeList = m_PLTFile.SelectNodes(strXpath);

				foreach(XmlNode xnode in nodeList)
				{
					strXpath = "./ASSOCIATED_DEVICE"; 
					aNode = xnode.SelectSingleNode(strXpath);

					if (aNode != null)
					{
						strAssoc_ID = aNode.InnerText.Trim();

                        //Shouldn't pass down 0 as it throws an exception
                        if(strAssoc_ID == 0.ToString())
                        {
                            continue;
                        }

						strXpath = "./NAME"; 
						strName = xnode.SelectSingleNode(strXpath).InnerText;
                        // For example, a trip named "Feeder 1 ground" matches, while "Ground
                        // fault" does not.
                        if(strName.ToUpper().EndsWith("GROUND"))	// it's a ground
						{
							// Retrieve the breaker that has the corresponding ID
							bNode = GetPLTDevice(strAssoc_ID);
							// strXpath still holds ./NAME here, so this reads the associated
							// breaker's name, not its ID.
							strAssoc_Name = bNode.SelectSingleNode(strXpath).InnerText;
							m_GroundLVSSTsNotCreated.Add(strName);
							m_LVSSTsWithGrdChecked.Add(strAssoc_Name);
						}
					}
				}

				m_GroundLVSSTsNotCreated.TrimToSize();
				m_LVSSTsWithGrdChecked.TrimToSize();
				bRetVal = true;
			}

			catch(Exception ex){
				MessageBox.Show(string.Format("Unexpected error message: {0}\r\n\r\n{1}", ex.Message, "Data transfer failed."), string.Format("{0}: CreateGroundLVSSTList", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
				bRetVal = false;
			}

			return bRetVal;
		}

        #region "Trip Functions"

        /// <summary>
        /// Clamps a continuous pickup into the library range and formats it for XML, reporting
        /// whether clamping happened. With a range of 0.5 to 1.0, 0.8 gives 0.8, 1.2 gives 1.0 and
        /// 0.3 gives 0.5; the last two set OutOfBounds true. Callers log the out-of-range case
        /// themselves.
        /// </summary>
        private string GetContPkup(float pkupval, IRange pkupRange, out bool OutOfBounds)
        {
            if(pkupval <= pkupRange.Max && pkupval >= pkupRange.Min)
            {
                OutOfBounds = false;
                return this.m_GU.CXmlString(pkupval);
            }
            else if(pkupval > pkupRange.Max)
            {
                OutOfBounds = true;
                return this.m_GU.CXmlString(pkupRange.Max);
            }
            else
            {
                OutOfBounds = true;
                return this.m_GU.CXmlString(pkupRange.Min);
            }
        }

        /// <summary>
        /// Returns the label with the smallest stored difference from the last matcher that filled
        /// m_htDiffList, or empty when the table is null or empty. The value -1 means no minimum
        /// yet, which works because every stored difference is an absolute value. For example,
        /// {0.8: 0.12, 1.0: 0.08} gives 1.0. On a tie the first entry met wins, and Hashtable
        /// enumeration order is not defined.
        /// </summary>
        private string GetClosestMatchFromDiffList()
        {
            float fCurVal;
            float fMinValue = -1;
            string strMinLabel = string.Empty;

            if(m_htDiffList == null)
                return string.Empty;
            else if(m_htDiffList.Count == 0)
                return string.Empty;

            foreach(System.Collections.DictionaryEntry de in m_htDiffList)
            {
                fCurVal = XmlConvert.ToSingle(de.Value.ToString());

                if(fCurVal < fMinValue || fMinValue == -1)
                {
                    fMinValue = fCurVal;
                    strMinLabel = de.Key.ToString();
                }
            }//end this.m_htDiffList

            return strMinLabel;
        }
		
        /// <summary>
        /// Maps the row's plug in column 5 to a library plug label. Column 4 serves as the sensor
        /// in amperes (NONE or non-numeric gives 0) and column 6 as the pickup. It returns
        /// NO_PLUGS_IN_STAR when the library has no plugs, and otherwise a label, or empty with the
        /// miss logged.
        /// </summary>
        private string GetRatingPlug(CManagedLibAccTripSS lvsstLib, DataRow r)
        {
            if(lvsstLib.Plugs.Count == 0)
                return "NO_PLUGS_IN_STAR";

            string pp_plug = r[5].ToString().ToUpper().Trim();
            string return_plug;
            float plugval;
            float sensor;
            if(r[6] != null && r[6].ToString() != string.Empty)
                plugval = XmlConvert.ToSingle(r[6].ToString());
            else
                plugval = 0.0f;
            
            if(r[4].ToString().Trim().ToUpper() == ("NONE"))
                sensor = 0f;
            else if(m_GU.IsXmlNumber(r[4].ToString()) == true)
                sensor = m_GU.singleXmlReader(r[4]);
            else
                sensor = 0f;
            // on and also lib has no plugs
            if(pp_plug == "NONE" && lvsstLib.Plugs.Count == 0){
                return "OK";
            }
            //Put in the closest equivalent plug rating in the database
            return_plug = string.Empty;
            // Without a plug in the row, an ampere library is matched on the sensor value and a
            // per-unit library on the row's pickup. A pickup of 0.8, for example, matches a
            // PER_REALSENSOR plug of 0.8 or a PER_UNITY plug of 80.
            if(pp_plug == "NONE" && lvsstLib.Plugs.Count > 0){
                if(lvsstLib.PlugUnit == AmpsUnits.AMPERES)
                    return_plug = this.MatchRatingPlug(lvsstLib, sensor);
                if(lvsstLib.PlugUnit == AmpsUnits.PER_REALSENSOR || lvsstLib.PlugUnit == AmpsUnits.PER_UNITY)
                    return_plug = this.MatchRatingPlug(lvsstLib, plugval);

                // try <= 1, since that should always exist in the plug list
                if(return_plug == string.Empty && lvsstLib.PlugUnit != AmpsUnits.AMPERES){
                    int index = lvsstLib.Plugs.IndexOf((float)1);
                    if(index >= 0)
                        return_plug = lvsstLib.PlugsStr[index];
                }
            }
            else{
                // A numeric plug up to 1 is taken as per unit. A larger one is in amperes and, for
                // per-unit libraries, is divided by the sensor: plug 800 on a 1600 A sensor gives
                // 0.5, matching a PER_UNITY plug of 50. A zero sensor yields infinity, which
                // matches nothing and is logged. A non-numeric plug throws into CreateLVSST's
                // catch.
                float tempval = 0;
                tempval = XmlConvert.ToSingle(pp_plug);

                //<= 1 is per unit and unitless. > 1 is amperes.
                if(tempval <= (float)1)
                    return_plug = this.MatchRatingPlug(lvsstLib, tempval);
                else{
                    if(lvsstLib.PlugUnit == AmpsUnits.PER_REALSENSOR || lvsstLib.PlugUnit == AmpsUnits.PER_UNITY)
                        tempval = tempval / sensor;
                    return_plug = this.MatchRatingPlug(lvsstLib, tempval);
                }
            }

            // error
            if(return_plug == string.Empty)
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[(int)Msg3P.LVSSTMatchForRatingPlugNotFound].Name, this.m_XmlLog.ItemID, "PowerPlot_RatingPlug", pp_plug);

            return return_plug;
        }

        /// <summary>
        /// Returns the label of the first library plug within m_Epsilon of the value, comparing in
        /// per unit. PER_UNITY plugs are stored in percent and divided by 100 first. Plugs and
        /// PlugsStr are read by the same index, so they must stay parallel. Returns empty when no
        /// plug matches.
        /// </summary>
        private string MatchRatingPlug(CManagedLibAccTripSS lvsstLib, float pp_plugval)
        {
            float star_plugval;

            for(int i=0;i<lvsstLib.Plugs.Count;i++)
            {
                star_plugval = XmlConvert.ToSingle(lvsstLib.Plugs[i].ToString());
                if ( lvsstLib.PlugUnit == AmpsUnits.PER_UNITY )
                    star_plugval = star_plugval / 100.0f;

                if(System.Math.Abs(star_plugval - pp_plugval) <= m_Epsilon)
                    return lvsstLib.PlugsStr[i];
            }

            return string.Empty;
        }

        /// <summary>
        /// Converts the row's long-time pickup to amperes and then to the library's pickup
        /// multiple. With plug NONE it is pickup × sensor, e.g. 0.8 × 1600 = 1280 A. With a plug up
        /// to 1 it is pickup × plug × sensor, e.g. 1.0 × 0.5 × 1600 = 800 A. With a larger plug it
        /// is pickup × plug, e.g. 1.0 × 800 = 800 A. Any other multiplier type is logged and gives
        /// empty.
        /// </summary>
        private string GetLTPickup(CManagedLibAccTripSS lvsstLib, DataRow r, string star_plug)
        {
            string pp_plug = r[5].ToString().Trim().ToUpper();
            float sensor;
            if(r[4].ToString().Trim().ToUpper() == ("NONE"))
                sensor = 0f;
            else if(m_GU.IsXmlNumber(r[4].ToString()) == true)
                sensor = m_GU.singleXmlReader(r[4]);
            else
                sensor = 0f;
            // The pickup column must hold a number, or the parse throws into CreateLVSST's catch.
            // CreateLVSST calls this only when the column is neither empty nor NONE.
            float plugval, opervalue, pp_pkup = XmlConvert.ToSingle(r[6].ToString());

            if(pp_plug == "NONE")
                opervalue = pp_pkup * sensor;
            else{
                plugval = XmlConvert.ToSingle(pp_plug);
                if(plugval <= 1f)   // per unit or unitless
                    opervalue = pp_pkup * plugval * sensor;
                else                // amperes
                    opervalue = pp_pkup * plugval;
            }

            // now opervalue is amperes

            if(lvsstLib.LongTime.PkupMultiplier == MultiplierType.STAR_RATINGPLUG)
            {
                //patch fix for relays
                if ( lvsstLib.PlugUnit == AmpsUnits.PER_REALSENSOR || lvsstLib.PlugUnit == AmpsUnits.PER_UNITY ){
                    // Per-unit library plugs are turned into amperes, so the divisor matches
                    // opervalue.
                    star_plug = m_GU.CXmlString(PlugInAmperes(lvsstLib, star_plug));
                }
                // Dividing by the plug in amperes gives the multiple. For example, 800 A over a
                // PER_UNITY plug of 50 on a 1600 A sensor (800 A) gives 1.0.
                return this.CalcLTPickup(opervalue,star_plug, lvsstLib);
            }
                
            // With a fixed-sensor multiplier the divisor is the library sensor instead: 1280 A
            // over 1600 A gives 0.8.
            if(lvsstLib.LongTime.PkupMultiplier == MultiplierType.LIB_FIXEDSENSOR)
                return this.CalcLTPickup(opervalue, this.m_GU.CXmlString(lvsstLib.Sensor),lvsstLib);
            
            // error
            this.m_XmlLog.AddItemNode(this.m_3PMsgs[12].Name, this.m_XmlLog.ItemID, "STAR_LTPickupMultiplier", lvsstLib.LongTime.PkupMultiplier.ToString());

            return string.Empty;
        }

        /// <summary>
        /// The library plug in amperes. Per-unit plugs are turned into amperes using the library
        /// sensor; PER_UNITY plugs are stored in percent, so a PER_UNITY plug of 50 on a 1600 A
        /// sensor gives 800 A. An ampere plug is returned as it is.
        /// </summary>
        private float PlugInAmperes(CManagedLibAccTripSS lvsstLib, string star_plug)
        {
            float fPlug = XmlConvert.ToSingle(star_plug);
            if(lvsstLib.PlugUnit == AmpsUnits.PER_UNITY)
                fPlug = fPlug / 100.0f;
            if(lvsstLib.PlugUnit == AmpsUnits.PER_REALSENSOR || lvsstLib.PlugUnit == AmpsUnits.PER_UNITY)
                fPlug = fPlug * lvsstLib.Sensor;
            return fPlug;
        }

        /// <summary>
        /// Divides the ampere pickup by the plug or sensor, given as an XML number, and matches the
        /// resulting multiple. Continuous libraries clamp it with GetContPkup. Discrete ones look
        /// for a value within m_Epsilon, first in PkupsNumList, then among the labels that parse as
        /// numbers, and finally fall back to the nearest label. Closest-match and not-found cases
        /// are both logged, and only not-found returns empty.
        /// </summary>
        private string CalcLTPickup(float star_pkup, string plug_or_sensor, CManagedLibAccTripSS lvsstLib)
        {
            float lib_pkupval;
            float rs = XmlConvert.ToSingle(plug_or_sensor);

            star_pkup = star_pkup / rs;
            float diffval;

            int indValToTest;

            if(lvsstLib.LongTime.PkupType == DiscreteContinuous.CONTINUOUS)
            {
                //Enforce the closest NORRITIX in-set value if the computed value is out of bounds, otherwise give it the computed value.
                bool OutOfBounds;
                string starpkup = this.GetContPkup(star_pkup, lvsstLib.LongTime.PkupsRange, out OutOfBounds);
                if(OutOfBounds)
                    this.m_XmlLog.AddItemNode(this.m_3PMsgs[(int)Msg3P.LVSSTLTPickupOutOfRange].Name, this.m_XmlLog.ItemID, "PowerPlot_LTPickup", star_pkup.ToString());
                return starpkup;

            }
            else // discrete
            {
                // add search using difference too.
                this.m_htDiffList = new System.Collections.Hashtable();

                // m_htDiffList is rebuilt so the fallback sees only this search. Each distance is
                // stored before the exact test, and a label repeated in the library makes
                // Hashtable.Add throw. PkupsNumList and PkupsLabelList are read by the same index.
                indValToTest = lvsstLib.LongTime.PkupsNumList.Count;
                for(int i=0; i<indValToTest; i++)
                {
                    lib_pkupval = lvsstLib.LongTime.PkupsNumList[i];
                    diffval = System.Math.Abs(lib_pkupval - star_pkup);
                    this.m_htDiffList.Add(lvsstLib.LongTime.PkupsLabelList[i], diffval);

                    if(diffval <= m_Epsilon){
                        return lvsstLib.LongTime.PkupsLabelList[i];
                    }
                }

                // This second pass compares the labels' own numbers, which catches a label whose
                // text matches even when its PkupsNumList entry does not.
                for(int i=0; i<lvsstLib.LongTime.PkupsLabelList.Count; i++)
                {
                    if(m_GU.IsXmlNumber(lvsstLib.LongTime.PkupsLabelList[i]) == true)
                    {
                        lib_pkupval = XmlConvert.ToSingle(lvsstLib.LongTime.PkupsLabelList[i]);
                        if(System.Math.Abs(lib_pkupval - star_pkup) <= m_Epsilon){
                            return lvsstLib.LongTime.PkupsLabelList[i];
                        }
                    }//end if
                }//end for

                string strClosestMatch;

                // make a heuristic search
                strClosestMatch = this.GetClosestMatchFromDiffList();
                if(strClosestMatch == string.Empty)
                    this.m_XmlLog.AddItemNode(this.m_3PMsgs[(int)Msg3P.LVSSTMatchForLTPickupNotFound].Name, this.m_XmlLog.ItemID, "EquivalentSTAR_LTPickup", star_pkup.ToString());
                else
                    this.m_XmlLog.AddItemNode(this.m_3PMsgs[(int)Msg3P.LVSSTClosestMatchPickup].Name, this.m_XmlLog.ItemID, "EquivalentSTAR_LTPickup", star_pkup.ToString());

                return strClosestMatch;
            }
        }

        /// <summary>
        /// Matches the row's short-time pickup as given, using the same clamp or three-stage
        /// discrete search as CalcLTPickup. Out-of-range, closest-match and not-found cases are
        /// logged with the original text.
        /// </summary>
        private string GetSTPickup(CManagedLibAccTripSS lvsstLib, string STPickup)
        {
            // A pickup text that is not a number throws here, which ends in CreateLVSST's catch.
            float pp_STpkup = XmlConvert.ToSingle(STPickup);
            float lib_pkupval, diffval;

            int indValToTest;
                        
            if(lvsstLib.ShortTime.PkupType == DiscreteContinuous.CONTINUOUS)
            {
                //Enforce the closest NORRITIX in-set value if the computed value is out of bounds, otherwise give it the computed value.
                bool OutOfBounds;
                string stpkup = this.GetContPkup(pp_STpkup, lvsstLib.ShortTime.PkupsRange, out OutOfBounds);
                if(OutOfBounds)
                    this.m_XmlLog.AddItemNode(this.m_3PMsgs[(int)Msg3P.LVSSTSTPickupOutOfRange].Name, this.m_XmlLog.ItemID, "PowerPlot_STPickup", STPickup);
                return stpkup;
            }
            else
            {
                // add search using difference too.
                this.m_htDiffList = new System.Collections.Hashtable();
                // For example, a pickup of 4.2 against library values 4, 5 and 6 stores distances
                // 0.2, 0.8 and 1.8. With no hit within m_Epsilon, the label for 4 is chosen as the
                // closest match.
                indValToTest = lvsstLib.ShortTime.PkupsNumList.Count;
                for (int i = 0; i < indValToTest; i++)
                {
                    lib_pkupval = lvsstLib.ShortTime.PkupsNumList[i];
                    diffval = System.Math.Abs(pp_STpkup - lib_pkupval);
                    this.m_htDiffList.Add(lvsstLib.ShortTime.PkupsLabelList[i], diffval);

                    if(diffval <= m_Epsilon){
                        return lvsstLib.ShortTime.PkupsLabelList[i];
                    }
                }

                for(int i=0; i<lvsstLib.ShortTime.PkupsLabelList.Count; i++)
                {
                    lib_pkupval = XmlConvert.ToSingle(lvsstLib.ShortTime.PkupsLabelList[i]);
                    if(System.Math.Abs(lib_pkupval - pp_STpkup) <= m_Epsilon){
                        return lvsstLib.ShortTime.PkupsLabelList[i];
                    }
                }

                string strClosestMatch;
                
                // make a heuristic search
                strClosestMatch = this.GetClosestMatchFromDiffList();

                if(strClosestMatch == string.Empty)
                    this.m_XmlLog.AddItemNode(this.m_3PMsgs[(int)Msg3P.LVSSTMatchForSTPickupNotFound].Name, this.m_XmlLog.ItemID, "PowerPlot_STPickup", STPickup);
                else
                    this.m_XmlLog.AddItemNode(this.m_3PMsgs[(int)Msg3P.LVSSTClosestMatchPickup].Name, this.m_XmlLog.ItemID, "PowerPlot_STPickup", STPickup);

                return strClosestMatch;
            }
        }

        /// <summary>
        /// Turns the row's ground pickup text into a library pickup. For one manufacturer, three
        /// models are looked up in fixed text tables and one more passes the text through
        /// unchanged. All other devices parse the text as a number and match it according to the
        /// library's ground settings. Any exception, such as non-numeric text, is logged as no
        /// match and gives empty, so it never reaches CreateLVSST's catch.
        /// </summary>
        private string GetGroundPickup(CManagedLibAccTripSS lvsstLib, string pp_GrdPickup, string star_plug, DataRow r)
        {
            try
            {
                float pp_GrdPkup;
                //togglebutton kind of table lookup
                ListDictionary List_TableLookup = new ListDictionary();
                string pp_mfr;
                string pp_model;
                string value = string.Empty;

                //pick the value from the data row.
                pp_mfr = r[1].ToString().Replace(" ","").ToUpper();//1 is the index for Mfr
                pp_model = r[2].ToString().Replace(" ","").ToUpper();//2 is the index for the model
                /////<Mfr>C-H/Westinghouse</Mfr>
                /////<Model>I-Tektor</Model>
                /////<Model>DT500 Series</Model>
                /////<Model>DT510 Series</Model>
                if(pp_mfr == "C-H/WESTINGHOUSE")
                {
                    // Manufacturer and model had spaces removed and were uppercased, so a model
                    // read as "Ab Cd" compares as ABCD.
                    if(pp_model == "I-TEKTOR")
                    {
                        List_TableLookup.Clear();
                        List_TableLookup.Add("1A","1.0");
                        List_TableLookup.Add("1.5A","1.5");
                        List_TableLookup.Add("2A","2.0");
                        List_TableLookup.Add("3A","3.0");
                    }
                    if((pp_model == "DT500SERIES") || (pp_model == "DT510SERIES"))
                    {
                        List_TableLookup.Clear();
                        List_TableLookup.Add("A(.25)","A");
                        List_TableLookup.Add("B(.30)","B");
                        List_TableLookup.Add("C(.35)","C");
                        List_TableLookup.Add("D(.40)","D");
                        List_TableLookup.Add("E(.50)","E");
                        List_TableLookup.Add("F(.60)","F");
                        List_TableLookup.Add("H(.75)","H");
                        List_TableLookup.Add("K(1.0)","K");
                    }

                    if(pp_model == "AMPTECTORI-A")
                        value = pp_GrdPickup.Trim();
                    else if((pp_model == "I-TEKTOR") || (pp_model == "DT500SERIES") || (pp_model == "DT510SERIES"))
                    {
                        // The key is normalized the same way, so "1.5 A" finds 1.5A and yields
                        // 1.5. An unknown key yields empty and is logged below.
                        if(List_TableLookup[pp_GrdPickup.Replace(" ", "").ToUpper()] != null)
                            value = List_TableLookup[pp_GrdPickup.Replace(" ", "").ToUpper()].ToString();
                        else
                            value = string.Empty;
                    }
                    // For these four models the method always returns here; other models of this
                    // manufacturer fall through to the numeric path.
                    if(pp_model == "AMPTECTORI-A" || pp_model == "I-TEKTOR" || pp_model == "DT500SERIES" || pp_model == "DT510SERIES")
                    {
                        if(value != string.Empty)
                            return value;
                        else
                        {
                            this.m_XmlLog.AddItemNode(this.m_3PMsgs[(int)Msg3P.LVSSTMatchForGroundPickupNotFound].Name, this.m_XmlLog.ItemID, "PowerPlot_GroundPickup", pp_GrdPickup);
                            return string.Empty;
                        }
                    }
                } // end if "C-H/WESTINGHOUSE"
                // Text that is not a number throws here and is handled by the catch below.
                pp_GrdPkup = XmlConvert.ToSingle(pp_GrdPickup);

                if(lvsstLib.Ground.PkupType == DiscreteContinuous.CONTINUOUS)
                {
                    //Enforce the closest NORRITIX in-set value if the computed value is out of bounds, otherwise give it the computed value.
                    bool OutOfBounds;
                    string pickup = this.GetContPkup(pp_GrdPkup, lvsstLib.Ground.PkupsRange, out OutOfBounds);
                    if(OutOfBounds)
                        this.m_XmlLog.AddItemNode(this.m_3PMsgs[(int)Msg3P.LVSSTGrdPickupOutOfRange].Name, this.m_XmlLog.ItemID, "PowerPlot_GroundPickup", pp_GrdPkup.ToString());
                    return pickup;
                }else if(lvsstLib.Ground.PkupMultiplier == MultiplierType.INT_FIXED)	// table lookup ex. 1.0 is valid only for MAGNUM ANSI vs IEC CURVES
                {                                                                       // so convert the value to TableLookup value
                    return MatchGroundPickup(lvsstLib, pp_GrdPkup);
                }
                else if(lvsstLib.Ground.PkupMultiplier == MultiplierType.STAR_RATINGPLUG || lvsstLib.Ground.PkupMultiplier == MultiplierType.LIB_FIXEDSENSOR)
                {
                    // Values above 1 are taken as amperes and turned into a multiple. For example,
                    // 400 A over an 800 A plug gives 0.5, and with LIB_FIXEDSENSOR the library
                    // sensor is the divisor instead. Values up to 1 are already multiples.
                    if(pp_GrdPkup > 1f)
                    {
                        if(lvsstLib.Ground.PkupMultiplier == MultiplierType.STAR_RATINGPLUG)
                            pp_GrdPkup /= PlugInAmperes(lvsstLib, star_plug);
                        else
                            pp_GrdPkup /= lvsstLib.Sensor;
                    }
                    return MatchGroundPickup(lvsstLib, pp_GrdPkup);

                }
                else
                {
                    // error
                    this.m_XmlLog.AddItemNode(this.m_3PMsgs[16].Name, this.m_XmlLog.ItemID, "PowerPlot_GroundPickup", pp_GrdPkup.ToString());
                    return string.Empty;
                }
            }
            catch (Exception e) 
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[(int)Msg3P.LVSSTMatchForGroundPickupNotFound].Name, this.m_XmlLog.ItemID, "Description", string.Format("PowerPlot_GroundPickup = {0} and the Error Message = {1}", pp_GrdPickup, e.Message));
                return string.Empty;
            }  
        }

        /// <summary>
        /// Runs the same three-stage discrete search on the ground lists: an exact value within
        /// m_Epsilon, then a label parsed as a number, then the nearest label through m_htDiffList.
        /// Closest-match and not-found cases are logged. A label that does not parse throws into
        /// the catch of GetGroundPickup, its caller here.
        /// </summary>
        private string MatchGroundPickup(CManagedLibAccTripSS lvsstLib, float pp_GrdPickupVal)
        {
            this.m_htDiffList = new System.Collections.Hashtable();
            float lib_pkupval, diffval;
            string strClosestMatch;
            for(int i=0; i<lvsstLib.Ground.PkupsNumList.Count; i++){
                lib_pkupval = lvsstLib.Ground.PkupsNumList[i];
                diffval = System.Math.Abs(pp_GrdPickupVal - lib_pkupval);
                this.m_htDiffList.Add(lvsstLib.Ground.PkupsLabelList[i], diffval);

                if(diffval <= m_Epsilon){
                    return lvsstLib.Ground.PkupsLabelList[i];
                }
            }

            for(int i=0; i<lvsstLib.Ground.PkupsLabelList.Count; i++)
            {
                lib_pkupval = XmlConvert.ToSingle(lvsstLib.Ground.PkupsLabelList[i]);
                if(System.Math.Abs(pp_GrdPickupVal - lib_pkupval) <= m_Epsilon){
                    return lvsstLib.Ground.PkupsLabelList[i];
                }
            }

            // search heuristic
            strClosestMatch = this.GetClosestMatchFromDiffList();
            if(strClosestMatch == string.Empty)
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[(int)Msg3P.LVSSTMatchForGroundPickupNotFound].Name, this.m_XmlLog.ItemID, "PowerPlot_GroundPickup", pp_GrdPickupVal.ToString());
            else
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[(int)Msg3P.LVSSTClosestMatchPickup].Name, this.m_XmlLog.ItemID, "PowerPlot_GroundPickup", pp_GrdPickupVal.ToString());
                
            return strClosestMatch;
        }
        #endregion
    }
}
