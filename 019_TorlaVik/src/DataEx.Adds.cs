using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TELTERIX;
using TormeLia;

// What this older copy of the exchange adds to 021's DataEx, moved out of DataEx.Conductors.cs
// and DataEx.FieldMapAndActions.cs and built with 021; the rest of 019 repeats methods that 021 builds.
namespace PrideNo
{
    public partial class DataEx
    {
        /// <summary>
        /// Builds one bus record from a mapped GIS row. Returns an empty string when a field fails
        /// to map or the item is a busbar helper, so nothing is written for it. Otherwise it
        /// returns the exchange row and queues a connection entry.
        /// </summary>
        private string UpdateWELVEREL(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
        {
            string StatusDesignation = "";
            ETBUS oBus = new ETBUS();

            oBus.CreateNameAndValArrays();
            oBus.ValidateProps = true;
            oBus.MappedFields = NORRITIXFields;
            StatusDesignation = oBus.MapData(NORRITIXFields, FieldVals);
            if (StatusDesignation.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", StatusDesignation);
                return "";
            }

            oBus.UserField7 = "ArcGIS";
            oBus.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];
            // ReferenceDWG is taken from the mapped ID before ID is overwritten below, with the
            // "_<FClassID>" suffix removed. For example, "B12_7" with class "7" becomes "B12".
            oBus.ReferenceDWG = oBus.ID.Replace(string.Format("_{0}", FClassID), "");
            oBus.GUID_GIS = m_ItemNum;
            oBus.IID = System.Convert.ToString(m_GU.UniqueNum);
            oBus.ExtRef = oBus.IID;
            oBus.ID = m_ItemNum;

            // This check runs after ID is set to m_ItemNum, because the busbar junction table is
            // keyed by item number. Busbar helper junctions produce no bus record and no
            // connection.
            if (m_htBusBarJunctions != null && m_htBusBarJunctions[oBus.ID] != null)  //Busbar Helpers
            {
                oBus = null;
                return "";
            }

            StatusDesignation = m_conres.GetJunctionConnections(oBus.ID);
            string phasePerExact = "";

            // With no junction phase data, the bus defaults to three-phase ABC and the default is
            // logged. m_IsphaseNull records that a phase was assumed.
            if (StatusDesignation == string.Empty | StatusDesignation == "")
            {
                StatusDesignation = "Phase_ABC";
                m_IsphaseNull = true;
                m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", oBus.OneLineDWG + " " + m_ItemNum, string.Format("{0}", StatusDesignation));
            }
            phasePerExact = GetPhasePerExactPhase(StatusDesignation);
            phasePerExact = DetermineCorrectPhase(phasePerExact);
            oBus.Phase = GetPhase(phasePerExact);
            // A phase/kV pair already stored for this junction takes precedence over the template
            // lookup in GetkV.
            Array arKAbvBase = (Array)m_htJunctionPhaseAndkV[oBus.ID];
            if (arKAbvBase != null)
            {
                oBus.NominalkV = (string)arKAbvBase.GetValue(0);
            }
            else
            {
                oBus.NominalkV = GetkV(oBus.NominalkV, "BUS", oBus.ID);
            }
            double OutputVoltage;
            if (oBus.NominalkV != string.Empty && oBus.NominalkV != "")
                if (StatusDesignation == "Phase_A" || StatusDesignation == "Phase_B" || StatusDesignation == "Phase_C")
                {
                    OutputVoltage = System.Convert.ToDouble(oBus.NominalkV);
                    OutputVoltage = OutputVoltage / System.Math.Sqrt(3.0);
                    oBus.NominalkV = System.Convert.ToString(OutputVoltage);
                }

            // A missing or zero voltage is only logged; the record is still produced.
            if (oBus.NominalkV == string.Empty | oBus.NominalkV == "0")
                m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, string.Empty, string.Empty);

            if (oBus.MsgList.Length > 0)
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, m_ItemNum, "InternalMessages", oBus.MsgList);

            // Removing and re-adding the key makes the last writer win. Hashtable.Add throws on a
            // duplicate key.
            if (!m_htETAPIDPhaseList.Contains(oBus.ID))
            {
                m_htETAPIDPhaseList.Add(oBus.ID, StatusDesignation);   //This is needed to grab phase and kv records for switches in subdivisions
            }
            else
            {
                m_htETAPIDPhaseList.Remove(oBus.ID);
                m_htETAPIDPhaseList.Add(oBus.ID, StatusDesignation);
            }

            // Buses get a connection entry with no From/To IDs. Lines and cables carry the
            // terminals.
            ETConnect cnt = new ETConnect();
            cnt.MyID = oBus.ID;
            cnt.MyExtRef = oBus.IID;
            cnt.MyIID = oBus.IID;
            cnt.MyTag = m_GU.DevXMLTag(E_Num.norritixBUS);
            m_ConList.Add(cnt);

            return oBus.PDERowExchange;
        }

        /// <summary>
        /// Doubles single quotes so that values containing quotes do not break the DataTable.Select
        /// filter. For example, 4/0 A'C becomes 4/0 A''C.
        /// </summary>
        private static string EscapeFilterValue(object value)
        {
            return System.Convert.ToString(value).Replace("'", "''");
        }

		/// <summary>
		/// Returns the NORRITIX Table mapped for the 3P Table supplied
		/// </summary>
		protected string GetNorritixTable(string Table3P)
		{
			string retval;
			DataTable dt = m_dsPD.Tables[m_sTableMap];

			string strRHS = string.Format("[Table3P] = '{0}'", Table3P);

			DataRow[] drrw = dt.Select(strRHS);

			// Both cases return an empty string: a table with no map row, and a map row with an
			// empty NORRITIX table. Only the log message differs.
			if (drrw.Length == 0)
			{
				//'Don't add to the queue, we shall write directly to
				//'the PDE file. However, this message will be
				//'added on to the queue for later viewing

				m_XmlLog.Add3PItemNode(m_RootMsgs[4].Name);	//' Table Unmapped  -  reason
				return "";
			}

			retval = m_GU.stringReader(drrw[0]["NorritixTable"]).Trim();
			if (retval.Length == 0)
			{
				m_XmlLog.Add3PItemNode(m_RootMsgs[0].Name);  //' NORRITIX table unmapped
			}
			//IMP: Every field in a 3P Table has a corresponding NORRITIX Table Field
			return retval;
		}

    }
}
