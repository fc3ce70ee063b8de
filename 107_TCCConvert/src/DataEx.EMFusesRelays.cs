/*
 * Imports three kinds of protective device from the tables in m_dsPPReps: electromechanical trip
 * units, fuses and relays. Each importer skips rows that have a custom label. It looks the row up
 * in the mapping database over the shared connection m_conMap, turns the matched STAR_Ref bytes
 * into '|'-separated properties with DecodeSTARRef, and reads voltage and current from the
 * device's PLT node. An element that ElementExistsInNORRITIX finds is queued as a Modify command
 * in m_ChangeCmds. A new element takes its position from m_DevLoc and is queued as an Add command
 * in m_LayoutCmds. Problems with a single row go to m_XmlLog, while an unexpected exception shows
 * a message box and makes the importer return false.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Xml;
using DraleLix;
using TELTERIX;
using TormeLia;
using System.Windows.Forms;
using System.Text;

namespace TCCConvert
{
    public partial class DataEx
    {
        /// <summary>
        /// Returns true when there is no ElecMech table or every row has been walked, and false
        /// only when an exception escapes. A row whose properties or PLT node can't be found is
        /// skipped without failing the import. Each remaining row becomes an ETLVCB carrying an EM
        /// trip unit, with ratings taken from the PLT node.
        /// </summary>
        private bool ImportEM()
        {
            #region Import EMs
            // The try covers the whole loop, so an exception in any row stops all later rows, and
            // RestoreY below is not reached.
            try
            {
                // Check if PP Elements contain elements
                if (m_dsPPReps.Tables.Contains(PPElements.ElecMech.ToString()) == false)
                    return true;

                // Default Log Title
                m_XmlLog.Type3P_ID = PPElements.ElecMech.ToString();

                // The Contains check above guarantees this table exists; tables are keyed by the
                // enum member's name.
                DataTable dt = m_dsPPReps.Tables[PPElements.ElecMech.ToString()];

                // Locators are reset once per table and only when it has rows, so new elements of
                // this kind are placed from a fresh start; an empty table leaves the locators and
                // the log untouched.
                if (dt.Rows.Count > 0)
                {
                    m_DevLoc.ResetDevLocators();
                    // This EMParamsNotSet entry is written once per non-empty table, before any
                    // row is handled and whether or not any row imports later.
                    m_XmlLog.Add3PItemNode(RMsg.EMParamsNotSet.ToString(), PPElements.ElecMech.ToString());
                }

                // Go through each EM 
                foreach (DataRow drPP in dt.Rows)
                {
                    // if no custom label defined, process it, otherwise do nothing for this element
                    // New option introduced on 01/22/2013 to avoid issues processing PP Sequence files.
                    if (!HasCustomLabel(PPElements.ElecMech, drPP[0].ToString()))
                    {
                        // Get EM props
                        string[] EMProps = GetEMProps(drPP);

                        // If EM props were obtained, then Import EMs
                        if (EMProps != null)
                        {
                            #region Non-optional Element Properties
                            // Create an empty ETLVCB
                            ETLVCB emETL = new ETLVCB();

                            // Validate Element Props
                            // Turn on Props validation for every element created
                            emETL.ValidateProps = true;

                            // ID
                            emETL.ID = drPP[0].ToString();
                            #endregion Non-optional Element Properties

                            #region Get Info from PLTDoc for NORRITIX Version Checking
                            // Get EM from PLTDoc
                            XmlNode pltEM = GetPLTDevice(PPElements.ElecMech, drPP[0].ToString());

                            // Without a PLT node the row is skipped through the else/continue, so
                            // no command is queued; the node is required because base kV and fault
                            // kA are read from it.
                            if (pltEM != null)
                            {
                                XmlNode oDev = null;
                                string sPPID, sIID;
                                // The lookup uses the ID from the row's first column and returns,
                                // through out parameters, the existing node, an ID and an IID for
                                // the element.
                                bool bExists = ElementExistsInNORRITIX(E_Num.norritixLVCB, emETL.ID, out oDev, out sPPID, out sIID);
                                // DupIDChecker may return a different ID and can flip bExists by
                                // ref. The result becomes both the element ID and the log's
                                // current item ID, so later log entries for this row use the
                                // resolved ID.
                                m_XmlLog.ItemID = emETL.ID = DupIDChecker(sPPID, PPElements.ElecMech, pltEM, ref bExists);
                                // The node is dropped when the element is treated as new, so only
                                // a real existing node reaches the mismatch check below.
                                if (!bExists) oDev = null;
                                #endregion Get Info from PLTDoc for NORRITIX Version Checking

                                #region Get and Apply LORDELIN Lib Data
                                // Create LibAcc
                                CManagedLibAccTripEM EMLibAcc = new CManagedLibAccTripEM();

                                // The trip device type is set to the EM trip unit option before
                                // the library fields are filled.
                                emETL.TripDeviceTypeName = emETL.TripDeviceTypeNameOptions(LVCBTripDevices.EMTripUnit);
                                // Get EM Data from EMProps string[]
                                emETL.TripDeviceMFR = EMLibAcc.mfr = EMProps[0];
                                // EMProps holds the decoded STAR reference split on '|': field 0
                                // manufacturer, 1 model, 2 size ID. Each chained assignment stores
                                // the same string in the library accessor and in the element. If
                                // fewer than three fields come back, the index throws and the
                                // catch below ends the whole EM import.
                                emETL.TripDeviceModel = EMLibAcc.model = EMProps[1];
                                // Unlike the fuse and relay paths, no ApplyLibData call follows;
                                // the accessor only receives these three values.
                                emETL.TripDeviceSizeID = EMLibAcc.EMID = EMProps[2];
                                #endregion Get Info from LORDELIN Lib (EMProps)

                                #region Non-Lib and Validation Props
                                // Numeric settings are written as strings through XmlConvert,
                                // which always uses invariant formatting, so the output does not
                                // depend on the machine's culture.
                                emETL.SystemCalculated = XmlConvert.ToString(1); // 1= Manual
                                // GetkV and GetkA parse the inner text of the PLT child nodes at
                                // the VOLTAGE and CURRENT positions of ElecMech_PLT, so the PLT
                                // node's child order must match that enum.
                                emETL.BasekV = GetkV(pltEM.ChildNodes[(int)ElecMech_PLT.VOLTAGE].InnerText);
                                emETL.UDPhasekA = GetkA(pltEM.ChildNodes[(int)ElecMech_PLT.CURRENT].InnerText);
                                // One PLT current feeds every fault value: ground kA copies phase
                                // kA.
                                emETL.UDGroundkA = emETL.UDPhasekA;

                                emETL.SymRMS = XmlConvert.ToString(1); // 1=TotalValue
                                // With total-value mode, all four symmetrical and asymmetrical
                                // totals take the phase value; a PLT current that parses to 25
                                // puts 25 in each of them.
                                emETL.TotalSym3PhasekA = emETL.UDPhasekA;
                                emETL.TotalSymLGkA = emETL.UDPhasekA;
                                emETL.TotalAsym3PhasekA = emETL.UDPhasekA;
                                emETL.TotalAsymLGkA = emETL.UDPhasekA;

                                // Record Comment if needed
                                emETL.AddComment(GetComment(PPElements.ElecMech, drPP));
                                #endregion Lib and Validation Props

                                #region Final Check for Layout or Change
                                // bExists, possibly changed by DupIDChecker, alone decides between
                                // Modify and Add.
                                if (bExists)
                                {
                                    emETL.PdeAction = PdeActionType.Modify.ToString();
                                    // A non-empty result means the existing element's breaker and
                                    // trip data differ from the new data. The returned text is
                                    // kept as the library header, and the trip device state is
                                    // marked Custom.
                                    string sLibInfo = LogLVCBAndTDMismatch(oDev, emETL);
                                    if (sLibInfo.Length > 0)
                                    {
                                        emETL.LibHeaderData = sLibInfo;
                                        emETL.CBTripDeviceState = XmlConvert.ToString((int)TELTERIX.LVCBTripDeviceState.Custom);
                                    }
                                    // Modify commands carry no location or IID, so the existing
                                    // element keeps its place.
                                    m_ChangeCmds.Append(emETL.PDERowExchange);
                                }
                                else
                                {
                                    emETL.PdeAction = PdeActionType.Add.ToString();
                                    // New elements take the locator's current position; the Y
                                    // value is restored once, after the loop.
                                    emETL.LocX = System.Xml.XmlConvert.ToString(m_DevLoc.LocX);
                                    emETL.LocY = System.Xml.XmlConvert.ToString(m_DevLoc.LocY);

                                    // The IID returned by the existence lookup serves as both IID
                                    // and external reference.
                                    emETL.IID = sIID;
                                    emETL.ExtRef = sIID;

                                    m_LayoutCmds.Append(emETL.PDERowExchange);

                                }
                                #endregion Final Check for Layout or Change

                                // Nullify
                                emETL = null;
                            }
                            else
                                continue;
                        }
                    }
                }

                // Runs only when the loop finished without an exception.
                m_DevLoc.RestoreY();
                return true;
            }
            catch (Exception oEx)
            {
                // The exception text is shown to the user, and the false return tells the caller
                // the transfer failed.
                MessageBox.Show
                (
                    string.Format
                        (
                        "Unexpected error message: {0}\r\n\r\nData transfer failed.",
                        oEx.Message
                        ),
                    string.Format("{0}: ImportEM", m_AppName),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return false;
            }
            #endregion Import EMs
        }

        /// <summary>
        /// Looks up the EM table of the mapping database by manufacturer and type, both taken from
        /// the row with every space removed. It returns the decoded STAR_Ref split on '|', or null
        /// when the query fails or nothing matches. m_conMap is opened here and closed before each
        /// return, so it must be closed on entry: if Open fails, the catch reports the error and
        /// returns null.
        /// </summary>
        private string[] GetEMProps(DataRow r)
        {
            #region Read EMParams tbl and Extract EM
            OleDbCommand cmdMap;
            OleDbDataReader oleDbReader;
            string strSTARRef;
            string strTmp;
            // This WHERE text is built only for the not-found log entry; the query itself binds
            // the values as parameters.
            string strWhereClause;
            try
            {
                // Initialize
                strSTARRef = string.Empty;
                string strSQL;

                // Get the OLE DB SQL query.
                strWhereClause = string.Format("PP_MFR = '{0}' AND PP_Type = '{1}'",
                                                r[(int)ElecMech_CSV.Manuf].ToString().Replace(" ", ""),
                                                r[(int)ElecMech_CSV.Type].ToString().Replace(" ", "")                                                
                                                );

                // OLE DB uses positional '?' placeholders, so the parameters must be added in the
                // same order as the placeholders; their names do not bind them.
                strSQL = "SELECT * FROM [EM] WHERE (PP_MFR = ? AND PP_Type = ?)";

                // Attach the SQL query and the connection object together.
                cmdMap = new OleDbCommand(strSQL, m_conMap);
                // Spaces are removed from both values, so "AB C" in the row is matched as "ABC" in
                // the map table.
                cmdMap.Parameters.AddWithValue("@PP_MFR", r[(int)ElecMech_CSV.Manuf].ToString().Replace(" ", ""));
                cmdMap.Parameters.AddWithValue("@PP_Type", r[(int)ElecMech_CSV.Type].ToString().Replace(" ", ""));

                // Open the database to start querying.
                m_conMap.Open();

                // Get the result by using a reader type object.
                oleDbReader = cmdMap.ExecuteReader();
            }
            catch (Exception oEx)
            {
                MessageBox.Show
                (
                    string.Format
                        (
                        "Unexpected error message: {0}\r\n\r\nAll elements may not be created.",
                        oEx.Message
                        ),
                    string.Format("{0}: GetEMProps", m_AppName),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );

                // The failure may have happened before Open succeeded, so the connection is closed
                // only if it is open.
                if (m_conMap.State == ConnectionState.Open)
                    m_conMap.Close();

                return null;
            }

            // Not Found, returns empty rows
            if (oleDbReader.HasRows == false)
            {
                // Update Message Log
                m_XmlLog.AddItemNode
                    (
                        m_3PMsgs[21].Name,
                        r[(int)ElecMech_CSV.ID].ToString(),
                        "PowerPlot_Params",
                        strWhereClause
                    );
                
                // Close
                oleDbReader.Close();
                // The reader and the connection are both closed before the null return, which
                // makes ImportEM skip the row.
                m_conMap.Close();

                return null;
            }

            // Found
            int i = 0;
            string[] EMProps = null;
            byte[] byteArray = null;
            // Every matching row overwrites EMProps, so when several rows match, the last one read
            // wins.
            while (oleDbReader.Read())
            {
                byteArray = null;
                // Called with a null buffer, GetBytes returns the field's total length in bytes;
                // the second call then copies the whole value into an array sized to fit.
                int intLen = (int)oleDbReader.GetBytes((int)EMPPStar.STAR_Ref, 0, byteArray, 0, 0);
                byteArray = new byte[intLen];
                oleDbReader.GetBytes((int)EMPPStar.STAR_Ref, 0, byteArray, 0, intLen);
                // DecodeSTARRef turns the raw bytes into the text that is then split into fields.
                strSTARRef = DecodeSTARRef(byteArray);

                strTmp = strSTARRef;
                EMProps = strTmp.Split('|');

                i = i + 1;
            }

            // Close connections (including commands)
            oleDbReader.Close();
            m_conMap.Close();
            cmdMap.Dispose();
            cmdMap = null;

            // HasRows was true here, so the loop ran at least once and EMProps is not null.
            return EMProps;
            #endregion Read EMParams tbl and Extract EM
        }


        #region Fuses
        /// <summary>
        /// Follows the same pattern as ImportEM but adds no EMParamsNotSet entry. Field 1 of the
        /// fuse properties must read "AC" for CreateACFuse to build the fuse; any other value logs
        /// UnableToHandleDCFuse with ACDC as the field and AC as the expected value. It returns
        /// false only when an exception escapes, including one from CreateACFuse or GetFuseProps'
        /// read loop.
        /// </summary>
        private bool ImportFuse()
        {
            #region Import Fuses
            // One exception from any fuse stops the remaining fuses, and RestoreY is then skipped.
            try
            {
                // Check if PP Elements contain elements
                if (m_dsPPReps.Tables.Contains(PPElements.Fuse.ToString()) == false)
                    return true;

                // Default Log Title
                m_XmlLog.Type3P_ID = PPElements.Fuse.ToString();

                DataTable dt = m_dsPPReps.Tables[PPElements.Fuse.ToString()];

                // The reset happens only for a non-empty table, so fuse positions start fresh for
                // this device type.
                if (dt.Rows.Count > 0)
                    m_DevLoc.ResetDevLocators();                

                // Go through each fuse
                foreach (DataRow drPP in dt.Rows)
                {
                    // if no custom label defined, process it, otherwise do nothing for this element
                    // New option introduced on 01/22/2013 to avoid issues processing PP Sequence files.
                    if (!HasCustomLabel(PPElements.Fuse, drPP[0].ToString()))
                    {
                        // Get Fuse props
                        string[] FuseProps = GetFuseProps(drPP);

                        // If FuseProps were obtained, then Import Fuses
                        if (FuseProps != null)
                        {
                            // june 10, 2013. PP only imports AC fuse, DC Fuse no long supported
                            if (FuseProps[1] == "AC")
                                CreateACFuse(drPP, FuseProps);
                            else
                                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.UnableToHandleDCFuse].Name, 
                                    drPP[0].ToString(), "ACDC", "AC");
                        }
                    }
                }

                // Reached only after every row has been handled.
                m_DevLoc.RestoreY();
                return true;
            }
            catch (Exception oEx)
            {
                // The message names ImportFuse as the failing step; the false return reports the
                // failed transfer.
                MessageBox.Show
                (
                    string.Format
                        (
                        "Unexpected error message: {0}\r\n\r\nData transfer failed.",
                        oEx.Message
                        ),
                    string.Format("{0}: ImportFuse", m_AppName),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return false;
            }
            #endregion Import Fuses
        }

        /// <summary>
        /// Builds one ETFUSE from a map-table match and queues it as an Add or Modify command. It
        /// returns without queuing anything when the PLT node is missing or the fuse library
        /// rejects the lookup. Exceptions are not caught here and reach ImportFuse's catch.
        /// </summary>
        protected void CreateACFuse(DataRow r, string[] FuseProps)
        {
            #region Create NORRITIX AC Fuse

            // Create LibAcc
            CManagedLibAccFuse FuseLibAcc = new CManagedLibAccFuse();
            
            // Set ACDC to AC
            FuseLibAcc.acdc = ACDC.AC;
            
            // Create an empty fuse element
            ETFUSE Fuse = new ETFUSE();

            // Validate Element Props
            // Turn on Props validation for every element created
            Fuse.ValidateProps = true;

            // ID
            Fuse.ID = r[(int)Fuse_CSV.ID].ToString();

            #region Get Info From PLTDoc for NORRITIX Version Checking

            // Get Fuse from PLTDoc
            XmlNode pltFuse = GetPLTDevice(PPElements.Fuse, r[(int)Fuse_CSV.ID].ToString());

            // A missing PLT node skips the fuse silently, with no log entry, because base kV and
            // fault kA come from this node.
            if (pltFuse != null)
            {
                XmlNode oDev = null;
                string sPPID, sIID;
                // The existence lookup returns the existing node, an ID and the IID to use if the
                // fuse is new.
                bool bExists = ElementExistsInNORRITIX(E_Num.norritixFUSE, Fuse.ID, out oDev, out sPPID, out sIID);
                // The checked ID replaces the CSV ID on the fuse and becomes the log's current
                // item, and bExists may change.
                m_XmlLog.ItemID = Fuse.ID = DupIDChecker(sPPID, PPElements.Fuse, pltFuse, ref bExists);
                // The existing node is kept only for a fuse treated as existing, which
                // LogFuseMismatch then reads.
                if (!bExists) oDev = null;

                #endregion Get Info From PLTDoc for NORRITIX Version Checking                        

                #region Get and Apply LORDELIN Lib Data
                            
                // Standard
                if (FuseProps[0] == "ANSI")
                {
                    // The standard is read from field 0: "ANSI" gives 0 and the ANSI library
                    // standard, and any other text, blank included, gives 1 and IEC.
                    Fuse.ElectricalStandard = XmlConvert.ToString(0);
                    FuseLibAcc.standard = DraleLix.Standard.ANSI;
                }
                else
                {
                    // The library accessor's standard follows the same ANSI/IEC split as the
                    // element's code.
                    Fuse.ElectricalStandard = XmlConvert.ToString(1);
                    FuseLibAcc.standard = DraleLix.Standard.IEC;
                }
                // Add Fuse.Standard = Fuse.ElectricalStandard, due to SD...
                // during the initial of ETFuse object, the Fuse.Standard 
                // is set to default 0 not 1 when Fuse.ElecticalStandard is set to 1
                Fuse.Standard = Fuse.ElectricalStandard;

                // Get Fuse Data from FuseProps string[]
                FuseLibAcc.mfr      = Fuse.Manufacturer    = FuseProps[(int)FuseParams.Manufacturer];
                // Each FuseParams position selects one decoded field, and each chained assignment
                // gives the same string to the accessor and the fuse.
                FuseLibAcc.model    = Fuse.Model           = FuseProps[(int)FuseParams.Model];
                // The kV field is stored as LibMaxkV; MaxkV or Voltage receive it only in the
                // ratings step below.
                FuseLibAcc.maxv     = Fuse.LibMaxkV        = FuseProps[(int)FuseParams.kV];
                FuseLibAcc.speed    = Fuse.Speed           = FuseProps[(int)FuseParams.Speed];
                // All five accessor inputs must be set before ApplyLibData runs.
                FuseLibAcc.size     = Fuse.SizeID          = FuseProps[(int)FuseParams.Size];
                               
                // Use ApplyLibData to apply lib data
                LibAccResult LibAccResult = FuseLibAcc.ApplyLibData();

                // Error check
                if (LibAccResult != LibAccResult.OK)
                {
                    // The accessor's result name is logged so the user can see why the library
                    // lookup failed.
                    m_XmlLog.AddItemNode
                        (
                        m_3PMsgs[(int)Msg3P.STARLibAccessFailed].Name,
                        Fuse.ID,
                        "MessageFromLibAccessor",
                        LibAccResult.ToString()
                        );
                    // A failed lookup leaves no command for this fuse; the caller simply moves on
                    // to the next row.
                    return;
                }

                // Set compare header data
                Fuse.SetLibHeader();
                
                #endregion Get and Apply LORDELIN Lib Data

                #region Lib and Validation Props

                // Library ratings are copied for a new fuse, or for an existing one when
                // m_UpdateTo5Lib is set; otherwise the existing ratings are left as they are. The
                // condition is equivalent to !bExists || m_UpdateTo5Lib.
                if ( (bExists && m_UpdateTo5Lib) || !bExists )
                {
                    // Manufacturer and Model have been set in ApplyLibData()
                    // Below props are set for all elements, since there is a checkbox on Mimic to
                    // change between std and Lib props. So this update with either clear field or red outline is noticed
                    if (FuseProps[(int)FuseParams.Standard] == "ANSI")
                    {
                        // ANSI fuses take MaxkV, Continuous, Interrupting and TestPF; the values
                        // are the strings the accessor filled in during ApplyLibData.
                        Fuse.MaxkV = Fuse.LibMaxkV;
                        Fuse.Continuous = FuseLibAcc.continueAmpStr;
                        Fuse.Interrupting = FuseLibAcc.interruptingkAStr;
                        Fuse.TestPF = FuseLibAcc.testPFStr;
                    }
                    else
                    {
                        // IEC fuses use the IEC-named fields instead: Voltage, IECCurrent,
                        // Breaking and TRV.
                        Fuse.Voltage = Fuse.LibMaxkV;
                        Fuse.IECCurrent = FuseLibAcc.continueAmpStr;
                        Fuse.Breaking = FuseLibAcc.interruptingkAStr;
                        Fuse.TRV = FuseLibAcc.trvIECStr;
                    }
                }

                // This uses the same manual flag value as the EM and relay paths.
                Fuse.SystemCalculated = XmlConvert.ToString(1);
                                                                                        
                // The positions come from Fuse_PLT, so the PLT node's child order must match that
                // enum.
                Fuse.BasekV = GetkV(pltFuse.ChildNodes[(int)Fuse_PLT.VOLTAGE].InnerText);
               
                // The parsed PLT current is the only fault value used; every other kA field is
                // copied from it.
                Fuse.UDPhasekA = GetkA(pltFuse.ChildNodes[(int)Fuse_PLT.CURRENT].InnerText);
                // Ground kA equals phase kA, so the line-to-ground totals below end up with the
                // same number as the three-phase totals.
                Fuse.UDGroundkA = Fuse.UDPhasekA;
                
                // SymRMS is the mode flag; TotalSym3PhasekA receives the phase kA value.
                Fuse.SymRMS = XmlConvert.ToString(1); // 1=TotalValue
                Fuse.TotalSym3PhasekA = Fuse.UDPhasekA;
                // Line-to-ground totals take the ground value, which is equal to the phase value
                // here.
                Fuse.TotalSymLGkA = Fuse.UDGroundkA;
                Fuse.TotalAsym3PhasekA = Fuse.UDPhasekA;
                Fuse.TotalAsymLGkA = Fuse.UDGroundkA;

                // Record Comment if needed
                Fuse.AddComment(GetComment(PPElements.Fuse, r));
                
                #endregion Lib and Validation Props

                #region Final Check for Layout or Change

                // Existing fuses are modified in place; new ones are added with a position.
                if (bExists)
                {
                    Fuse.PdeAction = PdeActionType.Modify.ToString();
                    // The command is queued before the mismatch is logged, so logging cannot
                    // change what is sent.
                    m_ChangeCmds.Append(Fuse.PDERowExchange);

                    // Check for mismatch
                    LogFuseMismatch(oDev, Fuse);
                }
                else
                {
                    // New fuses are positioned at the locator's current X and Y.
                    Fuse.PdeAction = PdeActionType.Add.ToString();
                    Fuse.LocX = System.Xml.XmlConvert.ToString(m_DevLoc.LocX);
                    Fuse.LocY = System.Xml.XmlConvert.ToString(m_DevLoc.LocY);
                    // The IID returned by the existence lookup serves as both IID and external
                    // reference.
                    Fuse.IID = sIID;
                    Fuse.ExtRef = sIID;

                    // Add commands go to the layout buffer, separate from the Modify commands.
                    m_LayoutCmds.Append(Fuse.PDERowExchange);
                }                                

                #endregion Final Check for Layout or Change

                // Nullify
                FuseLibAcc = null;
                // These references are cleared only on the path where a fuse was built.
                Fuse = null;
            }

            #endregion Create NORRITIX AC Fuse
        }

        /// <summary>
        /// Compares manufacturer, model, max kV and size between the existing node and the new
        /// fuse, ignoring case and surrounding spaces. Attribute names come from FusePNum members
        /// with "_Num" removed, so Manufacturer_Num reads "Manufacturer". The first mismatch
        /// creates m_sbMFuseLogCase1 with a header, and every mismatch appends an entry. Speed is
        /// printed in entries but not compared.
        /// </summary>
        private void LogFuseMismatch(XmlNode FuseFrolordeLin, ETFUSE FuseToNORRITIX)
        {
            #region Case 1: LV/HV Different Fuses
        
            // Get existing vlaues
            string EManufacturer = FuseFrolordeLin.Attributes[FusePNum.Manufacturer_Num.ToString().Replace("_Num", "")].Value;
            // Every one of these attributes must exist on the node: a missing one makes .Value
            // throw, and ImportFuse's catch then ends the fuse import.
            string EModel        = FuseFrolordeLin.Attributes[FusePNum.Model_Num.ToString().Replace("_Num", "")].Value;
            string EMaxkV        = FuseFrolordeLin.Attributes[FusePNum.LibMaxkV_Num.ToString().Replace("_Num", "")].Value;
            string ESpeed        = FuseFrolordeLin.Attributes[FusePNum.Speed_Num.ToString().Replace("_Num", "")].Value;
            string ESizeID       = FuseFrolordeLin.Attributes[FusePNum.SizeID_Num.ToString().Replace("_Num", "")].Value;

            // Set NULL to EMPTY String
            EManufacturer   = (EManufacturer == null) ? string.Empty : EManufacturer.Trim().ToUpper();
            // Null is mapped to empty and the other text is trimmed and upper-cased, so "ab " and
            // "AB" compare as equal.
            EModel          = (EModel == null) ? string.Empty : EModel.Trim().ToUpper();
            EMaxkV          = (EMaxkV == null) ? string.Empty : EMaxkV.Trim().ToUpper();
            ESizeID         = (ESizeID == null) ? string.Empty : ESizeID.Trim().ToUpper();

            // Get Modified values
            // Manufacturer, Model, kV, Speed, Size
            string MManufacturer = FuseToNORRITIX.Manufacturer.ToUpper().Trim();
            // The new values get the same trim and upper-casing so that both sides are compared on
            // equal terms.
            string MModel = FuseToNORRITIX.Model.ToUpper().Trim();
            string MMaxkV = FuseToNORRITIX.MaxkV.ToUpper().Trim();
            string MSpeed = FuseToNORRITIX.Speed.ToUpper().Trim();       // Library Speed and PowerTools Speed factor don't match
            string MSizeID = FuseToNORRITIX.SizeID.ToUpper().Trim();

            // Compare mismatch
            bool bIsMisMatch = false;
            // Only whether any field differs matters, so the chain stops at the first difference,
            // checking manufacturer, model, max kV and then size.
            if (EManufacturer != MManufacturer) bIsMisMatch = true;
            else if (EModel != MModel) bIsMisMatch = true;
            else if (EMaxkV != MMaxkV) bIsMisMatch = true;
            else if (ESizeID != MSizeID) bIsMisMatch = true;

            // Log mismatch
            if (bIsMisMatch && m_sbMFuseLogCase1 == null)
            {
                #region First Time Header

                // First Time
                m_sbMFuseLogCase1 = new StringBuilder();
                // The header is built once per run: a blank line, a rule of 100 dashes, the
                // resource header, another rule, then the heading and the two key lines that
                // explain the order of each entry.
                m_sbMFuseLogCase1.Append("\r\n");
                m_sbMFuseLogCase1.Append('-', 100);
                m_sbMFuseLogCase1.AppendFormat("\r\n{0}\r\n", m_RM.GetString("FuseMismatchHeader"));
                m_sbMFuseLogCase1.Append('-', 100);

                // High Fault
                m_sbMFuseLogCase1.AppendFormat("\r\n\r\n{0}\r\n",
                                                m_RM.GetString("FuseHF")
                                              );
                m_sbMFuseLogCase1.Append("\r\nFuse ID:\r\n");
                m_sbMFuseLogCase1.AppendFormat("     {0}\r\n", m_RM.GetString("FuseHeaderNORRITIX"));
                m_sbMFuseLogCase1.AppendFormat("     {0}\r\n", m_RM.GetString("FuseHeaderPP"));
                #endregion First Time Header
            }
            // Entries are appended after the header check, so the header always comes before the
            // first entry.
            if (bIsMisMatch)
            {
                #region MisMatch
                // Set to <None> where needed, only in case1
                EManufacturer   = (EManufacturer == string.Empty) ? "<None>" : EManufacturer;
                EModel          = (EModel == string.Empty) ? "<None>" : EModel;
                EMaxkV          = (EMaxkV == string.Empty) ? "<None>" : EMaxkV;
                ESpeed          = (ESpeed == string.Empty) ? "<None>" : ESpeed;
                ESizeID         = (ESizeID == string.Empty) ? "<None>" : ESizeID;
                MManufacturer   = (MManufacturer == string.Empty) ? "<None>" : MManufacturer;
                MModel          = (MModel == string.Empty) ? "<None>" : MModel;
                MMaxkV          = (MMaxkV == string.Empty) ? "<None>" : MMaxkV;
                MSpeed          = (MSpeed == string.Empty) ? "<None>" : MSpeed;
                MSizeID         = (MSizeID == string.Empty) ? "<None>" : MSizeID;


                // The entry is labelled with the existing node's ID attribute, not with the
                // checked ID now on the fuse.
                m_sbMFuseLogCase1.AppendFormat("\r\n{0}:\r\n", FuseFrolordeLin.Attributes["ID"].Value);
                // Each entry shows the existing values, then the modified values, as five
                // comma-separated fields in the key's order.
                m_sbMFuseLogCase1.AppendFormat("     {0}, {1}, {2}, {3}, {4}  (Existing)\r\n",
                                           EManufacturer,
                                           EModel,
                                           EMaxkV,
                                           ESpeed,
                                           ESizeID
                                         );
                m_sbMFuseLogCase1.AppendFormat("     {0}, {1}, {2}, {3}, {4}  (Modified)\r\n",
                                           MManufacturer,
                                           MModel,
                                           MMaxkV,
                                           MSpeed,
                                           MSizeID
                                         );

                #endregion Mismatch
            }

            #endregion Case 1: LV/HV Different Fuses
        }

        protected void CreateDCFuse(DataRow r, string[] FuseProps)
        {
            #region Create NORRITIX DC Fuse
            // Create an empty fuse element
            ETDCFUSE Fuse = new ETDCFUSE();

            // ID
            Fuse.ID = r[(int)Fuse_CSV.ID].ToString();            
            Fuse.IID = XmlConvert.ToString(m_GU.UniqueNum);
            Fuse.ExtRef = Fuse.IID;
            #endregion Create NORRITIX DC Fuse
        }

        /// <summary>
        /// Looks up the Fuse table by manufacturer, model, type and size, with all spaces removed.
        /// When nothing matches, it retries once with the size upper-cased and "AMPS"/"AMP"
        /// shortened to "A". It returns the last matched row's fields, with the Interrupt field
        /// replaced by the largest interrupting value across all matched rows. It returns null,
        /// after closing m_conMap, when the query fails or both attempts find nothing.
        /// </summary>
        protected string[] GetFuseProps(DataRow r)
        {
            #region Read FusePPReps tbl and Extract Fuse Props

            OleDbCommand cmdMap;
            OleDbDataReader oleDbReader;
            string strSTARRef, strWhereClause, strTmp;
            try
            {

                // Initialize
                strSTARRef = string.Empty;
                // The SQL text is a local, while the WHERE text is kept for the not-found log
                // entry.
                string strSQL;

                // Get the OLE DB SQL query.
                strTmp = r[(int)Fuse_CSV.Size].ToString().Replace(" ", "");
                // This readable form of the query is used only in the log; the parameters carry
                // the real values.
                strWhereClause = string.Format("PP_MFR = '{0}' AND PP_Model = '{1}' AND PP_Type = '{2}' AND PP_Size = '{3}'",
                                                r[(int)Fuse_CSV.Manufacturer].ToString().Replace(" ", ""),
                                                r[(int)Fuse_CSV.Model].ToString().Replace(" ", ""),
                                                r[(int)Fuse_CSV.Type].ToString().Replace(" ", ""),
                                                strTmp
                                                );

                // The '?' placeholders are positional, so the order of the four parameters below
                // must not change.
                strSQL = "SELECT * FROM [Fuse] WHERE (PP_MFR = ? AND PP_Model = ? AND PP_Type = ? AND PP_Size = ?)";


                // Attach the SQL query and the connection object together.
                cmdMap = new OleDbCommand(strSQL, m_conMap);
                cmdMap.Parameters.AddWithValue("@PP_MFR", r[(int)Fuse_CSV.Manufacturer].ToString().Replace(" ", ""));
                cmdMap.Parameters.AddWithValue("@PP_Model", r[(int)Fuse_CSV.Model].ToString().Replace(" ", ""));
                cmdMap.Parameters.AddWithValue("@PP_Type", r[(int)Fuse_CSV.Type].ToString().Replace(" ", ""));
                // The size parameter uses the value with spaces already removed, which the retry
                // normalizes further.
                cmdMap.Parameters.AddWithValue("@PP_Size", strTmp);

                // Open the database to start querying.
                m_conMap.Open();

                // Get the result by using a reader type object.
                oleDbReader = cmdMap.ExecuteReader();

                // Not Found
                if (oleDbReader.HasRows == false)
                {
                    // Error might exist due to the Amp value
                    // try upper and lower case convertion to Amp value since 
                    // TDC only exports PP[Speed] == XXXXAmp
                    // Typical PP[Speed] == 230AMP, needs to be converted to 230A to hit
                    strTmp = strTmp.ToUpper().Replace("AMPS", "A");
                    // "AMPS" is replaced before "AMP", so "230Amps" becomes "230A" rather than
                    // "230AS"; this step turns "230amp" into "230A". Upper-casing first lets
                    // lower-case spellings match too.
                    strTmp = strTmp.ToUpper().Replace("AMP", "A");
                    strTmp = strTmp.ToUpper();
                    // The WHERE text is rebuilt so that a second miss logs the normalized size.
                    strWhereClause = string.Format("PP_MFR = '{0}' AND PP_Model = '{1}' AND PP_Type = '{2}' AND PP_Size = '{3}'",
                                                r[(int)Fuse_CSV.Manufacturer].ToString().Replace(" ", ""),
                                                r[(int)Fuse_CSV.Model].ToString().Replace(" ", ""),
                                                r[(int)Fuse_CSV.Type].ToString().Replace(" ", ""),
                                                strTmp
                                                );

                    strSQL = "SELECT * FROM [Fuse] WHERE (PP_MFR = ? AND PP_Model = ? AND PP_Type = ? AND PP_Size = ?)";


                    // Attach the SQL query and the connection object together.
                    cmdMap = new OleDbCommand(strSQL, m_conMap);
                    // The retry uses a new command with the same parameter order, and only the
                    // size value differs.
                    cmdMap.Parameters.AddWithValue("@PP_MFR", r[(int)Fuse_CSV.Manufacturer].ToString().Replace(" ", ""));
                    cmdMap.Parameters.AddWithValue("@PP_Model", r[(int)Fuse_CSV.Model].ToString().Replace(" ", ""));
                    cmdMap.Parameters.AddWithValue("@PP_Type", r[(int)Fuse_CSV.Type].ToString().Replace(" ", ""));
                    cmdMap.Parameters.AddWithValue("@PP_Size", strTmp);

                    // The first reader is closed before the retry executes on the same connection.
                    oleDbReader.Close();

                    // Get the result by using a reader type object.
                    oleDbReader = cmdMap.ExecuteReader();
                }
            }
            catch (Exception oEx)
            {
                // The user is told that some elements may be missing, and the null return makes
                // ImportFuse skip this row.
                MessageBox.Show
                (
                    string.Format
                        (
                        "Unexpected error message: {0}\r\n\r\nAll elements may not be created.",
                        oEx.Message
                        ),
                    string.Format("{0}: GetFuseProps", m_AppName),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );

                // The failure may have come before Open succeeded, so the connection is closed
                // only if open.
                if (m_conMap.State == ConnectionState.Open)
                    m_conMap.Close();

                return null;
            }

            // Check if returns null
            if (oleDbReader.HasRows == false)
            {
                // Update Message Log
                m_XmlLog.AddItemNode
                    (
                        m_3PMsgs[(int)Msg3P.FuseNotFoundInMapTable].Name,
                        r[(int)Fuse_CSV.ID].ToString(),
                        "PowerPlot_Params",
                        strWhereClause
                    );

               
                // Close
                oleDbReader.Close();
                // Both the reader and the connection are closed before the null return.
                m_conMap.Close();

                return null;
            }

            // Found
            int i = 0;
            // FuseProps is overwritten by every row, so every field except Interrupt comes from
            // the last row read.
            string[] FuseProps = null;
            byte[] byteArray = null;
            // For Fuses find max interrupting value due to limitation on library with AB and NEMA types
            // Please see LORDELIN TEAM 307
            double dInterrupting = 0;
            // The first row seeds the maximum and later rows can only raise it: interrupting
            // values 50, 200 and 100 give 200.
            double dRowInterrupting;
            while (oleDbReader.Read())
            {
                byteArray = null;

                // A null buffer makes GetBytes return the field length, and the array is then
                // sized to exactly that length.
                int intLen = (int)oleDbReader.GetBytes((int)FusePPStar.STAR_Ref, 0, byteArray, 0, 0);
                byteArray = new byte[intLen];
                oleDbReader.GetBytes((int)FusePPStar.STAR_Ref, 0, byteArray, 0, intLen);
                strSTARRef = DecodeSTARRef(byteArray);

                strTmp = strSTARRef;
                FuseProps = strTmp.Split('|');
                if (i > 0)
                {
                    dRowInterrupting = XmlConvert.ToDouble(FuseProps[(int)FuseParams.Interrupt]);
                    if (dRowInterrupting > dInterrupting)
                        dInterrupting = dRowInterrupting;
                }
                else
                {
                    dInterrupting = XmlConvert.ToDouble(FuseProps[(int)FuseParams.Interrupt]);
                }
                i = i + 1;
            }

            // Close connections
            oleDbReader.Close();
            // The maximum is written back with at most three decimals: 200 gives "200", 0.5 gives
            // "0.5" and 12.34567 gives "12.346".
            FuseProps[(int)FuseParams.Interrupt] = dInterrupting.ToString("#0.###");
            m_conMap.Close();
            cmdMap.Dispose();
            cmdMap = null;

            // HasRows was true, so at least one row was read and FuseProps is not null.
            return FuseProps;
            #endregion Read FusePPReps tbl and Extract Fuse Props
        }

        #endregion Fuses

        /// <summary>
        /// Turns each relay row into an ETUNIVERSALRELAY with one phase time-overcurrent level and
        /// up to two phase instantaneous levels, switching every other function off. A relay the
        /// library accessor rejects is logged and skipped. It returns false only when an exception
        /// escapes, for example from parsing a non-numeric tap or instantaneous value.
        /// </summary>
        private bool ImportRelay()
        {
            #region Import Relays
            try
            {
                // Check if PP Elements contain elements
                if (m_dsPPReps.Tables.Contains(PPElements.Relay.ToString()) == false)
                    return true;

                // Default Log Title
                m_XmlLog.Type3P_ID = PPElements.Relay.ToString();

                // Existence of the table was checked above, so indexing by name is safe here.
                DataTable dt = m_dsPPReps.Tables[PPElements.Relay.ToString()];

                // Relay positions start from fresh locators whenever the table has rows.
                if (dt.Rows.Count > 0)
                    m_DevLoc.ResetDevLocators();

                // Go through each relay
                foreach (DataRow drPP in dt.Rows)
                {
                    // if no custom label defined, process it, otherwise do nothing for this element
                    // New option introduced on 01/22/2013 to avoid issues processing PP Sequence files.
                    if (!HasCustomLabel(PPElements.Relay, drPP[0].ToString()))
                    {
                        // Get Relay props
                        string[] RelayProps = GetRelayProps(drPP);

                        // If RelayProps were obtained, then Import Relays
                        if (RelayProps != null)
                        {
                            // Create an empty ETUNIVERSALRELAY
                            ETUNIVERSALRELAY UniversalRelay = new ETUNIVERSALRELAY();

                            // Validate Element Props
                            // Turn on Props validation for every element created                            
                            UniversalRelay.ValidateProps = true;

                            // Create LibAcc
                            CManagedLibAccOCR UniversalRelayLibAcc = new CManagedLibAccOCR();

                            // ID
                            UniversalRelay.ID = drPP[(int)Relay_CSV.ID].ToString();

                            #region Get Info From PLTDoc for NORRITIX Version Checking
                            // The PLT lookup uses the row's first column; a relay without a PLT
                            // node gets no command.
                            XmlNode pltRelay = GetPLTDevice(PPElements.Relay, drPP[0].ToString());

                            if (pltRelay != null)
                            {
                                XmlNode oDev = null;
                                string sPPID, sIID;
                                // The out values give the existing node, the ID for DupIDChecker
                                // and the IID for a new relay.
                                bool bExists = ElementExistsInNORRITIX(E_Num.norritixUNIVERSALRELAY, UniversalRelay.ID, out oDev, out sPPID, out sIID);
                                // The checked ID replaces the CSV ID and becomes the log's current
                                // item.
                                m_XmlLog.ItemID = UniversalRelay.ID = DupIDChecker(sPPID, PPElements.Relay, pltRelay, ref bExists);
                                if (!bExists) oDev = null;
                                #endregion Get Info From PLTDoc for NORRITIX Version Checking

                                #region Get and Apply LORDELIN Lib Data
                                // The accessor is keyed by manufacturer, model and curve name; the
                                // curve name also becomes the first phase TOC curve.
                                UniversalRelay.Manufacturer = UniversalRelayLibAcc.mfr = RelayProps[(int)RelayStarHdr.MFR];
                                UniversalRelay.Model = UniversalRelayLibAcc.model = RelayProps[(int)RelayStarHdr.Model];
                                UniversalRelay.Ph51Curve1 = UniversalRelayLibAcc.CurveType = RelayProps[(int)RelayStarHdr.CurveName];

                                // Use ApplyLibData to apply lib data
                                LibAccResult LibAccResult = UniversalRelayLibAcc.ApplyLibData();

                                // Error check
                                if (LibAccResult != LibAccResult.OK)
                                {
                                    // The result name is logged as is, except for
                                    // RELAYOVERCURRENTFUNNOTFOUND, which is replaced by a readable
                                    // explanation; continue then skips the relay.
                                    string strMsg = LibAccResult.ToString();
                                    if (strMsg.ToUpper() == "RELAYOVERCURRENTFUNNOTFOUND")
                                        strMsg = "This relay is modeled as overload function in NORRITIX STAR.";
                                    m_XmlLog.AddItemNode
                                        (
                                        m_3PMsgs[(int)Msg3P.STARLibAccessFailed].Name,
                                        UniversalRelay.ID,
                                        "MessageFromLibAccessor",
                                        strMsg
                                        );
                                    continue;
                                }

                                // Set CT inputs and get Ratio
                                // Need to do this before anything with CT ratio because pickups are effected.
                                string prim;
                                string sec;
                                // The row's CT ratio is split into primary and secondary, and
                                // SetRelayCTInputs applies them using the existing node, when
                                // there is one, and the model's CT inputs.
                                GetCTPrimAndSec(drPP[(int)Relay_CSV.CT_Ratio], out prim, out sec);
                                SetRelayCTInputs(oDev, prim, sec, ref UniversalRelay, UniversalRelayLibAcc.ModelInfo.CTInputs, bExists, false);
                                // The multiplier turns primary amps into relay settings: a tap of
                                // 400 with a multiplier of 80 gives a pickup of 5.
                                float ctRatio = GetRelayPickupMult(UniversalRelayLibAcc, false);

                                // Only Two Layers OC1 & OC2
                                UniversalRelay.PhaseTOC1 = XmlConvert.ToString(1);
                                // The pickup range is chosen from the library's TOC pickups using
                                // the row's tap range, tap and the multiplier.
                                UniversalRelay.Ph51PkupRange1 = GetPickupRange(drPP[(int)Relay_CSV.Tap_Range], UniversalRelayLibAcc.TOCPkups, drPP[(int)Relay_CSV.Tap], ctRatio);
                                // XmlConvert.ToSingle needs invariant numeric text; an empty or
                                // non-numeric tap throws and ends the whole relay import.
                                UniversalRelay.Ph51Pkup1 = m_GU.CXmlString(XmlConvert.ToSingle(drPP[(int)Relay_CSV.Tap].ToString()) / ctRatio); // * TCC always in cts!!
                                // The time dial is copied as text, without conversion.
                                UniversalRelay.Ph51TmDial1 = drPP[(int)Relay_CSV.Time_Dial].ToString();

                                // "NONE" or "DISC", in any case and with surrounding spaces
                                // ignored, turns off both instantaneous levels; any other range
                                // turns on level 1.
                                if (drPP[(int)Relay_CSV.Inst_Range].ToString().ToUpper().Trim() == "NONE" ||
                                    drPP[(int)Relay_CSV.Inst_Range].ToString().ToUpper().Trim() == "DISC")
                                {
                                    UniversalRelay.Phase50_1 = XmlConvert.ToString(0);
                                    UniversalRelay.Phase50_2 = XmlConvert.ToString(0);
                                }
                                else
                                {
                                    // The multiplier is recomputed for the instantaneous function
                                    // and then used by both instantaneous levels.
                                    ctRatio = GetRelayPickupMult(UniversalRelayLibAcc, true);

                                    // 100% sure the 50 curve is not "none"
                                    UniversalRelay.Phase50_1 = XmlConvert.ToString(1);
                                    UniversalRelay.Ph50PkupRange1 = GetPickupRange(drPP[(int)Relay_CSV.Inst_Range], UniversalRelayLibAcc.IOCPkups, drPP[(int)Relay_CSV.Inst_1], ctRatio);
                                    UniversalRelay.Ph50Pkup1 = m_GU.CXmlString(XmlConvert.ToSingle(drPP[(int)Relay_CSV.Inst_1].ToString()) / ctRatio);
                                    // The delay is converted with GetTimeDelay using the unit of
                                    // the first delay entry.
                                    UniversalRelay.Ph50TmDial1 = GetTimeDelay(drPP[(int)Relay_CSV.Delay_1].ToString(), UniversalRelayLibAcc.Delays, 1);
                                    
                                    // An Inst_2 value of zero, such as "0" or "0.0", turns off
                                    // level 2; non-numeric text throws.
                                    if (XmlConvert.ToSingle(drPP[(int)Relay_CSV.Inst_2].ToString()) == 0)
                                    {
                                        UniversalRelay.Phase50_2 = XmlConvert.ToString(0);
                                    }
                                    else
                                    {
                                        UniversalRelay.Phase50_2 = XmlConvert.ToString(1);
                                        // Level 2 reuses level 1's range and the library's IOC
                                        // pickup list, scaled by the same multiplier.
                                        UniversalRelay.Ph50PkupRange2 = GetPickupRange(drPP[(int)Relay_CSV.Inst_Range], UniversalRelayLibAcc.IOCPkups, drPP[(int)Relay_CSV.Inst_2], ctRatio);
                                        UniversalRelay.Ph50Pkup2 = m_GU.CXmlString(XmlConvert.ToSingle(drPP[(int)Relay_CSV.Inst_2].ToString()) / ctRatio);
                                        // Level 1 is passed here as well, so both delays are
                                        // converted with the unit of the first delay entry.
                                        UniversalRelay.Ph50TmDial2 = GetTimeDelay(drPP[(int)Relay_CSV.Delay_2].ToString(), UniversalRelayLibAcc.Delays, 1);
                                    }
                                }

                                // This uses the same manual flag value as the EM and fuse paths.
                                UniversalRelay.SystemCalculated = XmlConvert.ToString(1); // 1= Manual

                                // Pri kV and Pri kA
                                UniversalRelay.UDBasekVPh = UniversalRelay.UDBasekVGrd = UniversalRelay.UDBasekVSenG
                                    = GetkV(pltRelay.ChildNodes[13].InnerText);

                                // The kV parsed from child 13 fills the user-defined and base kV
                                // for phase, ground and sensitive ground. Unlike the other device
                                // types, fixed child positions are used here rather than an enum.
                                UniversalRelay.BasekVPh = UniversalRelay.BasekVGrd = UniversalRelay.BasekVSenG = UniversalRelay.UDBasekVPh;
                                // The kA parsed from child 12 is the only fault current used, and
                                // every other kA field is copied from it.
                                UniversalRelay.UDGroundkAGrd = UniversalRelay.UDGroundkAPh = UniversalRelay.UDGroundkASenG =
                                    GetkA(pltRelay.ChildNodes[12].InnerText);

                                // This is the same total-value mode flag as for EMs and fuses.
                                UniversalRelay.SymRMS = XmlConvert.ToString(1);
                                

                                // Phase kA copies the ground value, so every total below carries
                                // the single PLT current.
                                UniversalRelay.UDPhasekAPh = UniversalRelay.UDGroundkAGrd;
                                UniversalRelay.TotalSym3PhasekAPh = UniversalRelay.TotalSymLGkAPh =
                                    UniversalRelay.TotalSymLGkAGrd = UniversalRelay.UDPhasekAPh;
                                UniversalRelay.TotalSymLGkASenG = UniversalRelay.UDPhasekAPh;
                                UniversalRelay.TotalAsym3PhasekAPh = UniversalRelay.TotalAsymLGkAGrd = UniversalRelay.TotalAsymLGkAPh =
                                    UniversalRelay.TotalAsymLGkASenG = UniversalRelay.UDPhasekAPh;
                                

                                // For PP
                                UniversalRelay.IntegrateCurve = XmlConvert.ToString(1);
                                // Only phase TOC1 and the phase instantaneous levels set above
                                // stay active; each remaining function is turned off explicitly.
                                UniversalRelay.Neutral50_1 = XmlConvert.ToString(0);
                                UniversalRelay.NeutralTOC1 = XmlConvert.ToString(0);
                                UniversalRelay.GroundTOC1 = XmlConvert.ToString(0);
                                UniversalRelay.Ground50_1 = XmlConvert.ToString(0);
                                UniversalRelay.SengroundTOC1 = XmlConvert.ToString(0);
                                UniversalRelay.Senground50_1 = XmlConvert.ToString(0);
                                UniversalRelay.SengroundTOC2 = XmlConvert.ToString(0);
                                UniversalRelay.Senground50_2 = XmlConvert.ToString(0);
                                UniversalRelay.Negseq50_1 = XmlConvert.ToString(0);
                                UniversalRelay.NegseqTOC1 = XmlConvert.ToString(0);
                                UniversalRelay.Negseq50_2 = XmlConvert.ToString(0);
                                UniversalRelay.NegseqTOC2 = XmlConvert.ToString(0);
                                
                                // The second phase TOC level and the unused curve slots are
                                // switched off as well.
                                UniversalRelay.PhaseTOC2 = XmlConvert.ToString(0);
                                UniversalRelay.Neutral50_2 = XmlConvert.ToString(0);
                                UniversalRelay.NeutralTOC2 = XmlConvert.ToString(0);
                                UniversalRelay.GroundTOC2 = XmlConvert.ToString(0);
                                UniversalRelay.Ground50_2 = XmlConvert.ToString(0);
                                UniversalRelay.ActiveCurve3 = XmlConvert.ToString(0);
                                UniversalRelay.ActiveCurve4 = XmlConvert.ToString(0);
                                UniversalRelay.ActiveCurve5 = XmlConvert.ToString(0);
                                UniversalRelay.ActiveCurve6 = XmlConvert.ToString(0);

                                // Record Comment if needed
                                UniversalRelay.AddComment(GetComment(PPElements.Relay, drPP));

                                // if exists need to change names are applicable
                                if (bExists && oDev != null)
                                {
                                    // Determine blank names, set to default for PP import
                                    if (oDev.Attributes["OCLevel1"].Value.Trim() == string.Empty) UniversalRelay.OCLevel1 = "OC1";
                                    // For an existing relay, a blank OCLevel1 or OCLevel2 name is
                                    // set to OC1 or OC2, and non-blank names are left alone; both
                                    // attributes must be present on the node.
                                    if (oDev.Attributes["OCLevel2"].Value.Trim() == string.Empty) UniversalRelay.OCLevel2 = "OC2";
                                }

                                #endregion Lib and Validation Props

                                #region Final Check for Layout or Change

                                // An existing relay is modified in place; a new one is added with
                                // a position.
                                if (bExists)
                                {
                                    UniversalRelay.PdeAction = PdeActionType.Modify.ToString();
                                    // Modify commands carry no location or IID.
                                    m_ChangeCmds.Append(UniversalRelay.PDERowExchange);
                                }
                                else
                                {
                                    // New relays are placed at the locator's current X and Y.
                                    UniversalRelay.PdeAction = PdeActionType.Add.ToString();
                                    UniversalRelay.LocX = System.Xml.XmlConvert.ToString(m_DevLoc.LocX);
                                    UniversalRelay.LocY = System.Xml.XmlConvert.ToString(m_DevLoc.LocY);
                                    // The IID from the existence lookup is used as both IID and
                                    // external reference.
                                    UniversalRelay.IID = sIID;
                                    UniversalRelay.ExtRef = sIID;

                                    // Add commands go to the layout buffer.
                                    m_LayoutCmds.Append(UniversalRelay.PDERowExchange);
                                }
                                #endregion Final Check for Layout or Change

                                // Nullify
                                UniversalRelay = null;
                                // These references are cleared only on the path where a relay was
                                // built.
                                UniversalRelayLibAcc = null;
                            }
                        }
                    }
                }

                // Reached only when every relay row was handled without an exception.
                m_DevLoc.RestoreY();
                return true;
            }
            catch (Exception oEx)
            {
                // The exception text is shown, and the false return reports the failed transfer.
                MessageBox.Show
                (
                    string.Format
                        (
                        "Unexpected error message: {0}\r\n\r\nData transfer failed.",
                        oEx.Message
                        ),
                    string.Format("{0}: ImportRelay", m_AppName),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return false;
            }
            #endregion Import Relays
        }

        /// <summary>
        /// Passes pp_val through unchanged unless the library reports a delay unit of Cycles for
        /// this OC level, which is 1-based. With Cycles, the value is multiplied by m_Frequency, e.g.
        /// 0.1 with 60 gives 6; blank text gives "0".
        /// </summary>
        private string GetTimeDelay(string pp_val, IRelayTimeDelayInfoCollection TimeDelays, int OCLevel)
        {
            // Holds the converted value when the unit is Cycles.
            float t;
            // Starts at 0, which means no unit; it stays 0 when the collection is empty or the
            // entry is null, and pp_val is then returned unchanged.
            TimeDelayUnits units = 0;

            // Get curve
            if (TimeDelays.Count > 0)
                if (TimeDelays[OCLevel - 1] != null)
                    units = TimeDelays.GetItem(OCLevel - 1).TmDelayUnit;

            // If NA
            if (units == 0)
                return pp_val;

            // If Cycles, convert from seconds to cycles
            if (units == TimeDelayUnits.Cycles)
            {
                // A bad number shows a message and gives "0" instead of failing the relay import.
                try
                {
                    // Blank or whitespace-only text is treated as a delay of zero.
                    if (pp_val.Trim().Length > 0)
                    {
                        // XmlConvert.ToSingle parses invariant text: "0.05" with a frequency of 50
                        // gives 2.5 cycles.
                        t = XmlConvert.ToSingle(pp_val) * m_Frequency;
                        return m_GU.CXmlString(t);
                    }
                    else
                        return "0";
                }
                catch (Exception oEx)
                {
                    // The message names the value that could not be converted.
                    MessageBox.Show
                    (
                        string.Format
                        (
                            "Unable to convert PowerPlot time {0} to cycles. Error message '{1}'",
                            pp_val,
                            oEx.Message
                        ),
                        string.Format("{0}: GetTimeDelay", m_AppName),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                    // The fallback of "0" keeps the relay importable with a zero delay.
                    return "0";
                }
            }
            else
            {
                // Any other known unit passes the row's text through as is.
                return pp_val;
            }
        }

    }
}
