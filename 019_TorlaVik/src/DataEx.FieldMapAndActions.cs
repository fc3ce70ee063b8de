using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Data.OleDb;
using System.IO;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.MapControl;
using ESRI.ArcGIS.Geometry;

using TELTERIX;
using TormeLia;
using TorlaVik;

using IxveFen;

namespace TorlaVik
{
	public partial class DataEx
	{
			#region Convenience
			/// <summary>
			/// Returns the text before the first space, so "ABC N" becomes "ABC". A value with no
			/// space comes back unchanged. So does one that starts with a space, because the index
			/// test requires a position above zero.
			/// </summary>
			private string GetCorrectPhase(string esriVal)
			{
				int i = 0;
				int nWhSpIndex = esriVal.IndexOf(" ");  //Whitespace index

				if (nWhSpIndex > 0)
				{
					while (i < esriVal.Length)
					{
						if (esriVal[i] == ' ')
						{
							//removes rest from the string object
							esriVal = esriVal.Remove(i, (esriVal.Length) - i);
							break;
						}
						i++;
					}
				}

				return esriVal;
			}
			private void CreateBranchIDPhaseToDBus()
			{
				m_dtBranchIDPhaseToDBus = new DataTable("IDPhaseToDBus");

				DataColumn dc = new DataColumn();
				dc.DataType = Type.GetType("System.String");
				dc.ColumnName = "ID";
				m_dtBranchIDPhaseToDBus.Columns.Add(dc);

				dc = new DataColumn();
				dc.DataType = Type.GetType("System.String");
				dc.ColumnName = "Phase";
				m_dtBranchIDPhaseToDBus.Columns.Add(dc);

				dc = new DataColumn();
				dc.DataType = Type.GetType("System.String");
				dc.ColumnName = "DBus";
				m_dtBranchIDPhaseToDBus.Columns.Add(dc);

				m_dtBranchIDPhaseToDBus.AcceptChanges();
			}
			private void InsertIDPhaseToDBus(string ID, string Phase, string toDBus)
			{
				DataRow dr = m_dtBranchIDPhaseToDBus.NewRow();
				dr.BeginEdit();
				dr["DBus"] = toDBus;
				dr["Phase"] = Phase;
				dr["ID"] = ID;
				dr.EndEdit();

				m_dtBranchIDPhaseToDBus.Rows.Add(dr);
				dr.AcceptChanges();
			}

			public DataTable IDPhaseToDBus
			{
				get { return m_dtBranchIDPhaseToDBus; }
			}

			private string GetOpkV(string esriVal, string element, string ID)
			{
				// When voltage codes are not checked, the GIS value is translated through the
				// voltage map. An unresolved value becomes an empty string, never null, so callers
				// can write it straight into the attribute list.
				if (!m_CheckVoltageCode)
				{
					string actualVoltage = GetActualVoltage(esriVal, element, ID);

					if (actualVoltage == null)
						return "";

					return actualVoltage;
				}

				return esriVal;
			}
			private string GetDevOpkV(string esriVal, string element, string ID)
			{
				if (!m_CheckVoltageCode)
				{
					string actualVoltage = GetActualVoltage(esriVal, element, ID);

					if (actualVoltage == null) return "";

					return actualVoltage;
				}

				return esriVal;
			}
			/// <summary>
			/// Stamps the root element with a PdeAction attribute named after the action of
			/// Mods[0]. Mods must hold at least one entry, which SetActions guarantees. For any
			/// action other than Modify the whole list is returned, because an added element needs
			/// all of its values.
			/// </summary>
			private string UpdateAttribList(ModList[] Mods, string sAttribList)
			{
				XmlDocument xdAttribList;
				ArrayList alTobeRemoved;
				string sElement;
				bool bRemove, adjustXFMRHP;
				XmlAttribute xa;

				ActionType AT = Mods[0].TypeOfAction;

				alTobeRemoved = new ArrayList();

				xdAttribList = new XmlDocument();
				xdAttribList.LoadXml(sAttribList);

				xa = xdAttribList.CreateAttribute("PdeAction");
				xa.Value = GetActionType(AT);
				xdAttribList.ChildNodes[0].Attributes.Append(xa);

				if (AT != ActionType.Modify)
					return xdAttribList.ChildNodes[0].OuterXml;

				//'Loop through the GIS list remove attribs from GIS attributes list that was not in +PS values

				sElement = xdAttribList.ChildNodes[0].Name;

				// For transformers, TypicalDataFlag is kept only when HP is among the changed
				// attributes. Otherwise it is dropped like any other unchanged value.
				adjustXFMRHP = true;

				// get actual values -- not only if changed
				if (sElement == m_GU.DevXMLTag(E_Num.Trafo3W) || sElement == m_GU.DevXMLTag(E_Num.Trafo2W))
				{
					foreach (ModList mod in Mods)
					{
						if (mod.AttribName == "HP")
						{
							adjustXFMRHP = false;
							break;
						}
					}
				}

				foreach (XmlAttribute xAttrib in xdAttribList.ChildNodes[0].Attributes)
				{
					// ID, PdeAction and ReferenceDwg always stay in the list, so the receiving
					// side can identify the element and its action. Everything else stays only if
					// it appears in Mods.
					if (xAttrib.Name.ToUpper().Trim() != "ID" &&
						xAttrib.Name.ToUpper().Trim() != "PDEACTION" &&
						xAttrib.Name.ToUpper().Trim() != "REFERENCEDWG" &&
						(adjustXFMRHP || (xAttrib.Name.ToUpper().Trim() !=
						"TYPICALDATAFLAG")))
					{
						//update attribute

						bRemove = true;
						foreach (ModList mod in Mods)
						{
							if (mod.AttribName == xAttrib.Name)
							{
								bRemove = false;
								break;
							}
						}

						if (bRemove)
						{
							//' value was unchanged -- remove
							alTobeRemoved.Add(xAttrib);
						}
					}
				}

				// Removal happens after the loop because removing attributes from the collection
				// while enumerating it would break the foreach.
				alTobeRemoved.TrimToSize();
				foreach (XmlAttribute xaRemove in alTobeRemoved)
					xdAttribList.ChildNodes[0].Attributes.Remove(xaRemove);

				return xdAttribList.ChildNodes[0].OuterXml;
			}

			private string GetMappedFields(string TableName, ref ArrayList NORRITIXFields, ref ArrayList GISFields)
			{
				string strRhs;
				string strFlds = "";
				DataRow[] drFlds;

				// Field-map entries for the table to be imported

				DataTable dtFieldMap = m_dsPD.Tables[m_sFieldMap];

				// Exclude entries with null or empty NORRITIX field.
				strRhs = "[WSorTAble3P] = '" + TableName + "' ";
				// Field-map rows whose NORRITIX field is null, empty or only blanks are skipped. A
				// table with no remaining rows is logged and yields an empty field list.
				strRhs += "AND LEN(TRIM(ISNULL([NORRITIXField],''))) > 0";

				// Field-map rows
				drFlds = dtFieldMap.Select(strRhs);
				if (drFlds.Length == 0)
				{
					m_XmlLog.Add3PItemNode(m_RootMsgs[1].Name, TableName); //'no field mapping for table
					return "";
				}

				System.Collections.IEnumerator myEnumerator = drFlds.GetEnumerator();
				while ( myEnumerator.MoveNext())
				{
					DataRow drFld = (DataRow)myEnumerator.Current;
					NORRITIXFields.Add(m_GU.stringReader(drFld["NORRITIXField"]));
					GISFields.Add(m_GU.stringReader(drFld["Field3P"]));

					//' Build a SQL String to extract each field
					strFlds = strFlds + (strFlds.Length > 0 ? ",[" : "[") + drFld["Field3P"] + "]";
				}

				NORRITIXFields.TrimToSize();

				return strFlds;
			}
			private DataTable GetMappedData(string TableName, string MappedFields)
			{
				//Get the rows mapped for the table

				string[] sMappedFields = MappedFields.Replace("[", "").Replace("]", "").Split(',');

				//' This is the table from where we shall extract all values
				DataTable dt = m_dsPD.Tables[TableName];

				ArrayList alColsToRemove = new ArrayList();

				if (dt.Rows.Count == 0)
				{
					m_XmlLog.Add3PItemNode(m_RootMsgs[2].Name, TableName); //'no records
					return dt;
				}

				//Delete columns from the Table that were not mapped
				foreach (DataColumn dc in dt.Columns)
				{
					// Unmapped columns are removed from the table held in m_dsPD itself, not from
					// a copy. Later readers of that table see only the mapped columns.
					if (Array.IndexOf(sMappedFields, dc.ColumnName) < 0)
					{
						// column does not exist in the list
						alColsToRemove.Add(dc);
					}
				}

				alColsToRemove.TrimToSize();
				foreach (object removeCol in alColsToRemove)
				{
					dt.Columns.Remove((DataColumn)removeCol);
				}

				return dt;
			}
			/// <summary>
			/// Values come back in the order of s3PFields. A field missing from the row gives an
			/// empty string, so each position still lines up with the same index in NORRITIXFields.
			/// </summary>
			private ArrayList GetFieldValues(DataRow r, string s3PFields, ArrayList NORRITIXFields)
			{
				string[] sFld = s3PFields.Replace("[", "").Replace("]", "").Split(',');
				ArrayList alVals = new ArrayList();

				foreach (string f in sFld)
				{
					if (!r.Table.Columns.Contains(f))
					{
						alVals.Add("");
					}
					else
					{
						alVals.Add(m_GU.stringReader(r[f]));
					}
				}

				alVals.TrimToSize();

				//' insert value in format <NORRITIX_Field> = <value> for comment
				if (NORRITIXFields != null)
				{
					// Each index here is also read from NORRITIXFields, so that list must be at
					// least as long as the field list. A non-empty comment value becomes "Field =
					// text", for example "Remark = spare".
					for (int i = 0; i < sFld.Length; i++)
					{
						if (NORRITIXFields[i].ToString().ToUpper() == "COMMENT"
							&& alVals[i].ToString().Trim().Length > 0)
							alVals[i] = string.Format("{0} = {1}", sFld[i], alVals[i]);
					}
				}

				return alVals;
			}

			private ArrayList GetFieldValues(DataRow r, string s3PFields)
			{
				return GetFieldValues(r, s3PFields, null);
			}
			/// <summary>
			/// The action of the whole element is taken from Mods[0]. A Remove entry means nothing
			/// changed since the last export, so nothing is queued.
			/// </summary>
			private void SetActions(ModList[] Mods, string TableName, string NorritixTable, string sAttribList)
			{
				if (Mods == null || Mods.Length == 0)
					return;

				ActionType AT = Mods[0].TypeOfAction;
				if (AT != ActionType.Remove)
				{
					sAttribList = UpdateAttribList(Mods, sAttribList);
					AddToActionList(AT, TableName, NorritixTable, sAttribList, Mods);
				}
			}

			private void SetActions(ModList[] Mods, ref ETCABLE cable)
			{
				if (Mods == null || Mods.Length == 0)
					return;

				ActionType AT = Mods[0].TypeOfAction;
				// Cables are always queued under this study-case table name. AddToActionList
				// matches the same literal to add the "Cable_" prefix to the ID.
				string sStudyCaseTable = "Eq. Cable_3P";
				string sNorritixTable = m_GU.DevXMLTag(E_Num.Cable);
				string sXMLCmd = "";

				if (AT != ActionType.Remove)
				{
					cable.PdeAction = GetActionType(AT);
					sXMLCmd = cable.PDERowExchange;
					AddToActionList(AT, sStudyCaseTable, sNorritixTable, sXMLCmd, Mods);
				}
			}

			private string GetActionType(ActionType Action)
			{
				switch (Action)
				{
					case ActionType.Add:
						return "Add";
					case ActionType.DataTransfer:
						return "Data Transfer";
					case ActionType.Delete:
						return "Delete";
					case ActionType.Map:
						return "Map";
					case ActionType.Modify:
						return "Modify";
					case ActionType.Rename:
						return "Rename";
					case ActionType.Remove:
						return "Remove";
				}

				// Any action not listed above is reported as "Remove".
				return "Remove";
			}

			private string XPathLiteral(string s)
			{
				if (s.IndexOf('\'') < 0) return "'" + s + "'";
				if (s.IndexOf('"') < 0) return "\"" + s + "\"";
				return "concat('" + s.Replace("'", "', \"'\", '") + "')";
			}

			private void MarkDeletedItems(XmlDocument ToPSList)
			{
				try
				{
					if (m_XmlFromPS == null)
						return;

					XmlNodeList lstComponents, nodeFromPS;
					XmlNode componentNode;

					string sQry, sElement, sID;

					#region search for cables--just one-time job
					//For IDs of type Cable_#, see if the cable ID exists in the study case
					//Many remote branches may be defined, but we need to keep track of just 1
					//Search for the cable ID in Study Case
					//If the cable ID does NOT exist in the study case, mark the PdeAction
					//attribute as "delete"

					sQry = "//COMPONENTS/*[@UserField7 = \"ArcGIS\"]";

					// Only components that carry UserField7 = "ArcGIS" in the file returned from
					// the analysis side are checked. The scan stops at the first CABLE component
					// whose ID begins with "Cable_".
					lstComponents = m_XmlFromPS.SelectNodes(sQry);

					System.Collections.IEnumerator myEnumerator = lstComponents.GetEnumerator();
					while ( myEnumerator.MoveNext())
					{
						componentNode = (XmlNode)myEnumerator.Current;
						sElement = componentNode.Name;
						sID = componentNode.Attributes.GetNamedItem("ID").Value;

						//Search in one place itself -- not all components(saves time)
						if (sID.Length > 6 && (sID.Substring(0, 6).CompareTo("Cable_") == 0 &&
							sElement.CompareTo("CABLE") == 0)) break;

						sQry = "//COMPONENTS/" + sElement + "[@ID = " + XPathLiteral(sID) + "]";
						nodeFromPS = ToPSList.SelectNodes(sQry);

						//If component does NOT exist in Study Case
						if ((nodeFromPS.Count == 0 ? true : false))
						{//'ID doesn't exist in Study Case

							ETCommonProps oCommonProps = new ETCommonProps(sElement);
							oCommonProps.ID = sID;

							oCommonProps.PdeAction = GetActionType(ActionType.Delete);
							string pdeActionDelete = oCommonProps.PDERowExchange;
							m_ItemNum = sID;
							AddToActionList(ActionType.Delete, "", sElement, pdeActionDelete, null);
						}

					}
					#endregion

				}
				catch (FileNotFoundException)
				{
					//' don't have a ToPS file so this isn't required anyway
				}
			}

			private void SetXMLFromPS()
			{
				m_XmlFromPS = new XmlDocument();
				// Setting XmlResolver to null keeps Load from resolving external DTDs or entities.
				m_XmlFromPS.XmlResolver = null;

				try
				{
					if (File.Exists(m_GU.XMLFromPS))
						m_XmlFromPS.Load(m_GU.XMLFromPS);
					else
						m_XmlFromPS = null;
				}
				catch (Exception)
				{
					// A missing or unreadable file leaves m_XmlFromPS null. DetermineAction then
					// treats every element as new and queues it as Add. The same reference is
					// handed to the device locator and the connection resolver.
					m_XmlFromPS = null;
				}

				m_DevLoc.XmlFromPS = m_XmlFromPS;
				m_conres.XmlFromPS = m_XmlFromPS;
			}
			/// <summary>
			/// Builds the change list for one element's attribute XML. Mods[0] always decides the
			/// action. The list is a single Add when the element is not found in the previous file.
			/// It is a single Remove when the element is found and nothing changed. Otherwise it
			/// holds one Modify entry per changed attribute. During a PDE export an empty array is
			/// returned, and SetActions queues nothing for it.
			/// </summary>
			private ModList[] DetermineAction(string sAttribList)
			{
				//Check whether the list of attributes and the corresponding values exist
				//in the custom xml file

				XmlDocument xdAttribList;
				XmlNode nodeCurrToPS, nodeFromPS, nodeAttribFromPS;
				XmlNodeList nlCurrFromPS;
				XmlAttribute xaAttribList;

				string sAttrib, sNodeVal, sPSValue, sGUID_GIS, sID, sEle, sQry;
				bool Found, AttribChanged, Exists_IN_XMLFromPS, bChkName;
				System.Collections.IEnumerator mEnumAttrib;
				ArrayList alMods;

				ModList[] Mods = new ModList[0];

				if (ETAPPDEExport)
				{
					return Mods;
				}

				ModList aTypeAdd;

				nodeFromPS = null;
				alMods = new ArrayList();

				xdAttribList = new XmlDocument();
				xdAttribList.LoadXml(sAttribList);

				nodeCurrToPS = xdAttribList.ChildNodes[0];

				//'Check if attribute exists -- the (+PS Value)

				sID = "";
				if (nodeCurrToPS.Attributes["ID"] != null)
					sID = nodeCurrToPS.Attributes.GetNamedItem("ID").Value;

				sEle = nodeCurrToPS.Name;

				sGUID_GIS = "";
				if (nodeCurrToPS.Attributes["GUID_GIS"] != null)
					sGUID_GIS = nodeCurrToPS.Attributes.GetNamedItem("GUID_GIS").Value;

				Exists_IN_XMLFromPS = false;
				if (m_XmlFromPS != null)
				{
					// The element is looked up by GUID_GIS first and falls back to ID. This keeps
					// a renamed element matched to its earlier record as long as its GUID is
					// unchanged.
					sQry = string.Format("//*/{0}[@GUID_GIS = {1}]", sEle, XPathLiteral(sGUID_GIS));
					nlCurrFromPS = m_XmlFromPS.SelectNodes(sQry);
					if (nlCurrFromPS != null && nlCurrFromPS.Count > 0)
					{
						Exists_IN_XMLFromPS = true;
						nodeFromPS = nlCurrFromPS.Item(0);
					}
					else
					{
						sQry = string.Format("//{0}[@ID = {1}]", sEle, XPathLiteral(sID));
						nlCurrFromPS = m_XmlFromPS.SelectNodes(sQry);
						if (nlCurrFromPS.Count > 0)
						{
							Exists_IN_XMLFromPS = true;
							nodeFromPS = nlCurrFromPS.Item(0);
						}
					}
				}

				if (Exists_IN_XMLFromPS)
				{
					//'Check each attrib if value
					AttribChanged = false;
					mEnumAttrib = nodeCurrToPS.Attributes.GetEnumerator();
					while (mEnumAttrib.MoveNext())
					{
						xaAttribList = (XmlAttribute)mEnumAttrib.Current;
						sAttrib = xaAttribList.Name;
						if (IsGISAttrib(sAttrib, nodeCurrToPS))
						{
							nodeAttribFromPS = null;
							sNodeVal = sPSValue = "";
							Found = false;
							bChkName = false;

							nodeAttribFromPS = nodeFromPS.Attributes.GetNamedItem(sAttrib);
							sPSValue = xaAttribList.Value;
							if (nodeAttribFromPS != null)
							{
								sNodeVal = nodeAttribFromPS.Value;
								if (sEle.CompareTo(m_GU.DevXMLTag(E_Num.Transformer)) == 0 &&
									sAttrib == "Temperature")
								{
									//'Corrects temperature if needed
									sNodeVal = GetCorrectTemperature(nodeFromPS);
								}

								// Non-enumerated values are compared as numbers when both sides
								// parse. An empty new value counts as "0", so an empty field
								// against a stored 0 is not reported as a change.
								if (!m_GU.IsEnumeratedProp(sAttrib))
								{
									if (m_GU.IsNumber(sNodeVal)) //Is a number
									{
										if (sPSValue.Trim().Length == 0) sPSValue = "0";
										if (m_GU.IsNumber(sPSValue))
										{
											//Check and compare values as numbers
											m_GU.CompareNumbersByValue(ref sPSValue, ref sNodeVal, out Found);
										}
									}
								}
								else if (sPSValue.Trim().Length == 0) sPSValue = "0";

								if (!Found)
								{
									//Check without extra whitespace
									if ((sAttrib.ToUpper() == "CABLEACCESS") || (sAttrib.ToUpper() == "COMMENTTEXT"))
									{
										if (sNodeVal.Replace(" ", "").Replace("\t", "").Replace("\n", "").ToUpper().CompareTo(
											sPSValue.Replace(" ", "").Replace("\t", "").Replace("\n", "").ToUpper()) != 0
											)
										{
											AttribChanged = bChkName = true;
										}
									}
									else
									{
										//Numerical or original (whitespace included) comparison results--continue with this
										if (sNodeVal.CompareTo(sPSValue) != 0)
											AttribChanged = bChkName = true;
									}
								}
							}
							else
							{
								// An attribute missing from the previous record is always reported
								// as changed. Its old value is logged as "**NOT MAPPED EARLIER**".
								AttribChanged = bChkName = true;
								sNodeVal = "**NOT MAPPED EARLIER**";
							}

							if (bChkName)
							{
								//' attribute has changed save the old value so we can go back to it
								//' there is more to this as getting these values back to the pde would cause
								//' the values to change even if that is what we wanted
								//' that is what the modification flag is for
								//' we wish to preserve all other values before being updated even when
								//' those values are not set in 3rd Party
								aTypeAdd = new ModList();
								aTypeAdd.TypeOfAction = ActionType.Modify;
								aTypeAdd.AttribName = sAttrib;
								aTypeAdd.OldVal = sNodeVal;
								aTypeAdd.NewVal = sPSValue;

								alMods.Add(aTypeAdd);
							}
						}
					}

					if (!AttribChanged)
					{
						//' no attribute changed remove
						aTypeAdd = new ModList();
						aTypeAdd.TypeOfAction = ActionType.Remove;
						alMods.Add(aTypeAdd);
					}
					else
					{
						//'Trim to the modified size -- so that later loops within above
						//'loop can execute faster
						alMods.TrimToSize();
						Mods = new ModList[alMods.Count];
						alMods.CopyTo(Mods);

						AddModsToLog(Mods);
					}
				}
				else
				{
					aTypeAdd = new ModList();
					aTypeAdd.TypeOfAction = ActionType.Add;
					alMods.Add(aTypeAdd);
				}

				alMods.TrimToSize();
				Mods = new ModList[alMods.Count];
				alMods.CopyTo(Mods);

				xdAttribList = null;
				nodeAttribFromPS = null;
				nodeFromPS = null;
				nodeCurrToPS = null;
				nlCurrFromPS = null;
				xaAttribList = null;
				alMods = null;

				return Mods;
			}

			/// <summary>
			/// Builds "Temp1/Temp2" so it can be compared with the single Temperature value, for
			/// example "75" and "85" give "75/85". An empty Temp2 gives just "75". Both attributes
			/// must exist on the node.
			/// </summary>
			private string GetCorrectTemperature(XmlNode Trafo2W)
			{
				string t1 = Trafo2W.Attributes.GetNamedItem("Temp1").Value.Trim();
				string t2 = Trafo2W.Attributes.GetNamedItem("Temp2").Value.Trim();

				string temp = (t1) + (t2.Length > 0 ? "/" + t2 : "");

				return temp;
			}
			/// <summary>
			/// Returns false for bookkeeping and cable-library attributes so they never count as
			/// changes. The R, X and Y cable values are compared only when the element has no
			/// CableAccess. When CableAccess is set they are skipped, and CableAccess itself is
			/// compared instead.
			/// </summary>
			private bool IsGISAttrib(string AttribName, XmlNode ToPSNode)
			{
				//checks whether the XML Attribute exists in GIS or not
				//omit special keywords from XML attribues

				switch (AttribName.Trim().ToUpper())
				{
					case "PDEACTION":
						return false;
					case "PDEDUMPSTER":
						return false;
					case "TYPICALDATAFLAG":
						return false;
					case "KVABUTTON":
						return false;
					case "PARENTTYPE":
						return false; //cablelib
					case "PARENTNAME":
						return false; //cablelib
					case "EXTREF":
						return false; //cablelib
					case "IID":
						return false; //cablelib
					case "CABLELIBFLAG":
						return false; //cablelib
					case "RPOSVALUE":
						return CableAccessNotAvailable(ToPSNode); //check: beforehand if cableacess is available or not
					case "RZEROVALUE":
						return CableAccessNotAvailable(ToPSNode);
					case "XPOSVALUE":
						return CableAccessNotAvailable(ToPSNode);
					case "XZEROVALUE":
						return CableAccessNotAvailable(ToPSNode);
					case "YPOSVALUE":
						return CableAccessNotAvailable(ToPSNode);
					case "YZEROVALUE":
						return CableAccessNotAvailable(ToPSNode);
					case "GUID_GIS":
						return false;
				}

				return true;
			}

			private bool CableAccessNotAvailable(XmlNode ToPSNode)
			{
				string cblAccess;

				if (ToPSNode.Attributes["CableAccess"] != null)
					cblAccess = ToPSNode.Attributes["CableAccess"].Value;
				else
					cblAccess = string.Empty;

				if (cblAccess != string.Empty) 
					return false;	//Available

				return true;		//Not Available
			}

			private void AddModsToLog(ModList[] Mods)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[2].Name, "Modified Attributes",
					FrameModList(Mods));
			}

			/// <summary>
			/// Single quotes are doubled in every value because the values are formatted straight
			/// into the SQL text. For example, T'1 becomes T''1. A database error is shown to the
			/// user and not rethrown, so the export continues without that row.
			/// </summary>
			private void AddToActionList(ActionType ActionNo, string TableName,
				string NORRITIXType, string XMLCommand, ModList[] Mods)
			{
				//Below is used to load the modification/difference data for showing in differences
				//framework: 'This will be used for doing data table update, etc.
				string curUser, sAccepted, sActionType, sTableName = "", sID;

				curUser = Environment.UserName;

				if (TableName.Trim().Length > 0)
					sTableName = TableName;

				sActionType = GetActionType(ActionNo);
				// The element ID comes from m_ItemNum, not from the attribute list. It must be set
				// for the current element before this call.
				sID = TableName.CompareTo("Eq. Cable_3P")==0 ? "Cable_" + m_ItemNum : m_ItemNum;
				sID = sID.Replace("'", "''");

				try
				{

					//'first just add it to the queue
					string QY3P = GetMsg("QRY_InsertToActionList");

					QY3P = string.Format(QY3P, sID, sTableName.Replace("'", "''")
						, NORRITIXType.Replace("'", "''"), sActionType.Replace("'", "''"), curUser.Replace("'", "''")
						, AcceptAction(ActionNo), XMLCommand.Replace("'", "''")
						, FrameModList(Mods).Replace("'", "''"));

					ExecuteQuery(QY3P);
				}
				catch (OleDbException oleSQLExec)
				{
					System.Windows.Forms.MessageBox.Show(oleSQLExec.Message);
				}
			}

			/// <summary>
			/// Returns the stored global acceptance flag as text for Add, Modify, Rename and
			/// Delete. All other actions are queued as "False".
			/// </summary>
			private string AcceptAction(ActionType AT)
			{
				switch (AT)
				{
					case ActionType.Add:
						return Convert.ToString(m_Details.GlobalAdd);
					case ActionType.Modify:
						return Convert.ToString(m_Details.GlobalModify);
					case ActionType.Rename:
						return Convert.ToString(m_Details.GlobalRename);
					case ActionType.Delete:
						return Convert.ToString(m_Details.GlobalDelete);
				}

				return bool.FalseString;
			}

			/// <summary>
			/// Only Modify and Rename produce text, one line per entry, for example " Attribute =
			/// Length Old Value = 10 New Value = 12". A non-null array must hold at least one
			/// entry, because Mods[0] is read.
			/// </summary>
			private string FrameModList(ModList[] Mods)
			{
				string strList = "";

				if (Mods == null) return "";

				if (Mods[0].TypeOfAction == ActionType.Modify | 
					Mods[0].TypeOfAction == ActionType.Rename)
				{
					for (int i = 0; i < Mods.Length; i++)
					{
						strList = (strList.Length > 0 ? strList + "\n" : "");
						strList = strList + " Attribute = " + Mods[i].AttribName;
						strList = strList + " Old Value = " + Mods[i].OldVal;
						strList = strList + " New Value = " + Mods[i].NewVal;
					}
				}
				else
					strList = "";

				return strList;
			}

			private DialogResult ShowActionList()
			{
				try
				{
					// The dialog is disposed before the result is returned. Any exception is shown
					// and reported as Cancel.
					ActionList AL = new ActionList(m_ProjectPathAndName, "ArcGIS", ETAPPDEImport);
					DialogResult res;

					res = AL.ShowDialog();
					AL.Dispose();

					return res;
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "NORRITIX Data Exchange: ShowActionList");
					return DialogResult.Cancel;
				}
			}
			#endregion

			#region Change in base class input methods - Convenience and Action
			/// <summary>
			/// Adds the correspondence of the 3P Table with NORRITIX table
			/// </summary>
			protected void Add3PTableInfo(string Table3P, string NORRITIXTable)
			{
				try
				{
					// A table already known to the project is never added twice. An NORRITIX name
					// beginning with "NV" is stored as empty, which marks the table as unmapped.
					// Names of two characters or fewer leave the column unset.
					if (m_ExistingTables.IndexOf(Table3P) >= 0) 
						return;

					DataRow dr = m_dsPD.Tables[m_sTableMap].NewRow();
					dr.BeginEdit();

						dr["Table3P"] = Table3P;
						if (NORRITIXTable.Length > 2)
						{
							dr["NORRITIXTable"] = (NORRITIXTable.Substring(0, 2).CompareTo("NV") == 0 ?
									"" : NORRITIXTable);
						}

					dr.EndEdit();
					m_dsPD.Tables[m_sTableMap].Rows.Add(dr);

					WriteToDB(m_sTableMap, WriteTypes.Insert);
				}
				catch (OleDbException oleTblInsert)
				{
					System.Windows.Forms.MessageBox.Show(oleTblInsert.Message);
				}
			}
			/// <summary>
			/// Adds the correspondence of the 3P Table with NORRITIX table
			/// </summary>
			protected void Add3PTableInfo(string Table3P)
			{
				Add3PTableInfo(Table3P, "");
			}
		private void SetMappedFeatures()
		{
			m_htMappedFeatures = new Hashtable();

			string sID_3PTable, sNorritixTable;
			foreach (DictionaryEntry aFeature in m_htFeatureMap)
			{
				sNorritixTable = aFeature.Key.ToString();
				m_XmlLog.Type3P_ID = sNorritixTable;
				// Type3P_ID is set before the lookup so that any unmapped-table log entry is filed
				// under this feature. Only features with a non-empty mapped table are kept.
				sID_3PTable = GetNorritixTable(sNorritixTable);
				if (sID_3PTable.Trim().Length > 0)
				{
					m_htMappedFeatures.Add(aFeature.Key.ToString(), sID_3PTable);
				}
			}
		}
		/// <summary>
		/// Adds a new 3PField to the database table stored
		/// </summary>
		protected void Add3PInfo(string WSorTable3P, string Field3P)
		{
			try
			{
				string fldName = GetFieldName(WSorTable3P, Field3P);

				if (FieldExists(WSorTable3P, fldName)) return;

				DataRow dr = m_dsPD.Tables[m_sFieldMap].NewRow();
				dr.BeginEdit();
				dr["WSorTable3P"] = WSorTable3P;
				dr["Field3P"] = fldName;
				dr.EndEdit();

				m_dsPD.Tables[m_sFieldMap].Rows.Add(dr);

				WriteToDB(m_sFieldMap, WriteTypes.Insert);
			}
			catch (OleDbException oleFldInsert)
			{
				MessageBox.Show(oleFldInsert.Message);
			}
		}

		/// <summary>
		/// The table name is first replaced by the first layer name from m_LAYERS[7] that it starts
		/// with. That name, with spaces removed, is then stripped from the front of the field, and
		/// all dots are dropped. For example, table "Cable Lines" and field "CableLines.Length"
		/// give "Length".
		/// </summary>
		private string GetFieldName(string WSorTable3P, string Field3P)
		{
			string sFldName;

			if (m_LAYERS[7] != null)
				if (m_LAYERS[7].Count > 0)
				{
					for (int u = 0; u < m_LAYERS[7].Count; u++)
					{
						if (WSorTable3P.StartsWith(m_LAYERS[7][u]))
						{
							WSorTable3P = m_LAYERS[7][u];
							break;
						}
					}
				}

			//'Do not prefix the table name into the field name
			//'it avoids confusions

			if (WSorTable3P.Length > 0
				&& Field3P.StartsWith(WSorTable3P.Replace(" ","")))
			{
				int sLen = WSorTable3P.Replace(" ","").Length;
				sFldName = Field3P.Substring(sLen).Replace(".","");
			}
			else
				sFldName = Field3P.Replace(".","");

			return sFldName;
		}
			/// <summary>
			/// Checks if the 3P Field already exists in the field map
			/// </summary>
		protected bool FieldExists(string WSorTable3P, string Field3P)
			{
				// In a new project the stored map is not consulted, so every field is reported as
				// absent and gets added.
				if (m_IsNewProject) return false;

				DataRow[] drrw;
				string sRhs;
				DataTable dt;

				string[] sQryParam = new string[5];
				sQryParam[0] = "[WSorTable3P] = '";
				sQryParam[1] = WSorTable3P;
				sQryParam[2] = "' AND [Field3P] = '";
				sQryParam[3] = Field3P;
				sQryParam[4] = "'";

				sRhs = string.Concat(sQryParam);
				dt = m_dsPD.Tables[m_sFieldMap];
				drrw = dt.Select(sRhs);
				if (drrw.Length != 0) return true;
				return false;
			}
			/// <summary>
			/// Inserts the Voltage code and corresponding NORRITIX Editor value into the voltage map
			/// </summary>
		protected void InsertVoltageMapDataToDB()
			{
				DataTable dtVMapDef = m_dsPD.Tables[m_sVoltageMapDef];
				DataRow drwVMap;

				DataView dvVMapDef = dtVMapDef.DefaultView;
				dvVMapDef.Sort = "GISEquipment";
				// Rows are copied from a sorted copy, so they are inserted in GISEquipment order.
				// Each row is written to the database as soon as it is added.
				dtVMapDef = dvVMapDef.ToTable(); //sorted table

				try
				{
					foreach (DataRow drw in dtVMapDef.Rows)
					{
						drwVMap = m_dsPD.Tables[m_sVoltageMap].NewRow();
						drwVMap.BeginEdit();
						drwVMap["GISEquipment"] = drw["GISEquipment"];
						drwVMap["VoltageCode"] = drw["VoltageCode"];
						drwVMap["ActualGISVoltage"] = drw["ActualGISVoltage"];
						drwVMap["NORRITIXEditorValue"] = drw["NORRITIXEditorValue"];
						drwVMap["VoltageUnit"] = drw["VoltageUnit"];
						drwVMap["GroundingType"] = drw["GroundingType"];
						drwVMap["Subtype"] = drw["Subtype"];
						drwVMap.EndEdit();

						m_dsPD.Tables[m_sVoltageMap].Rows.Add(drwVMap);

						WriteToDB(m_sVoltageMap, WriteTypes.Insert);
					}
				}
				catch (OleDbException oleVMapInsert)
				{
					MessageBox.Show(oleVMapInsert.Message);
				}
			}
		#endregion

		#region Utils

			/// <summary>
			/// Writes the database to the access table corresponding to tblName
			/// provided and writes to file
			/// </summary>
			protected void WriteToDB(string TableName, WriteTypes WT)
				{
					// The command builder derives its commands from "SELECT *" on the same table,
					// so the table needs a primary key for update commands. AcceptChanges runs on
					// the whole dataset: pending rows in other tables are marked unchanged and
					// will not be written by a later call. On failure the connection is closed and
					// the error is rethrown.
					try
					{
						OleDbDataAdapter dbDataAdapter = new OleDbDataAdapter("SELECT * FROM " 
							+ TableName, m_conPD);
						OleDbCommandBuilder dbCmdBldr = new OleDbCommandBuilder(dbDataAdapter);
						switch (WT)
						{
							case WriteTypes.Insert:
								dbDataAdapter.InsertCommand = dbCmdBldr.GetInsertCommand();
								break;

							case WriteTypes.Update:
								dbDataAdapter.UpdateCommand = dbCmdBldr.GetUpdateCommand();
								break;
						}
						dbDataAdapter.Update(m_dsPD, TableName);
						m_dsPD.AcceptChanges();

						dbDataAdapter.Dispose(); dbDataAdapter = null;
					}
					catch (OleDbException oleWriteToDB)
					{
						if (m_conPD.State == ConnectionState.Open)
							m_conPD.Close();

						MessageBox.Show(oleWriteToDB.Message);
						throw oleWriteToDB;
					}
				}
				/// <summary>
				/// Executes the query provided on the connection supplied and writes
				/// to File. Alias = Database
				/// </summary>
				protected void ExecuteQuery(OleDbConnection con, string sQry)
				{
					OleDbCommand cmd = new OleDbCommand();
					cmd.CommandType = CommandType.Text;
					cmd.Connection = con;
					// The connection must already be open. The transaction is committed only after
					// ExecuteNonQuery returns.
					OleDbTransaction trans = con.BeginTransaction(IsolationLevel.ReadCommitted);
					cmd.Transaction = trans;
					cmd.CommandText = sQry;
					try
					{
						cmd.ExecuteNonQuery();
						trans.Commit();
					}
					catch
					{
						trans.Rollback();
						throw;
					}
					finally
					{
						trans.Dispose();
					}

					cmd.Dispose(); cmd = null;
				}
				/// <summary>
				/// Executes the query provided on the supplied connection:
				/// Alias = Database
				/// </summary>
				protected void ExecuteQuery(string sQry)
				{
					ExecuteQuery(m_conPD, sQry);
				}

			/// <summary>
			/// Closes the file that has been opened for exchange:
			/// This method should be called after all of the actions
			/// required for the exchange is complete
			/// </summary>
			protected void CloseProject()
			{
				// The log is cleaned and saved before the streams and the connection are released.
				// After this call m_swPDE and m_dsPD are null.
				m_XmlLog.CleanupBlankNodes();

				// After exporting/importing; Add a line to the log file
				m_XmlLog.SaveLog();

				if (m_swPDE != null)
				{
					m_swPDE.Flush();
					m_swPDE.Close();
					m_swPDE = null;
				}

				if (m_dsPD != null)
				{
					m_dsPD.Dispose();
					m_dsPD = null;
				}

				if (m_conPD.State == ConnectionState.Open)
					m_conPD.Close();
			}
			#endregion

		#region Prerequisite - Project Properties
			public string AppName { get { return m_AppName; } }
			public AxMapControl MC { get { return m_MapControlFrm.GetMapControl(); } }

			private void AddDataFileInfo()
			{
				SetPDAttribVal("DataFileName", m_Details.DataFileName);
				SetPDAttribVal("DataFilePath", m_Details.DataFilePath);
				SetPDAttribVal("ProjectPath", m_Details.ProjectPath);
				SetPDAttribVal("ProjectName", m_Details.ProjectName);
				SetPDAttribVal("MelnetorMapIndex", m_Details.MelnetorMapIndex);
			}
			private void UpdateDefaultFlags()
			{
				m_Details.VersionNum = GetMsg("VersionNum");
				SetPDAttribVal("VersionNum", m_Details.VersionNum);

				// All four global acceptance flags are reset to True and persisted, one database
				// write per attribute.
				m_Details.GlobalAdd = m_Details.GlobalDelete = 
					m_Details.GlobalModify = m_Details.GlobalRename = bool.TrueString;
				SetPDAttribVal("GlobalAdd", m_Details.GlobalAdd);
				SetPDAttribVal("GlobalModify", m_Details.GlobalModify);
				SetPDAttribVal("GlobalRename", m_Details.GlobalRename);
				SetPDAttribVal("GlobalDelete", m_Details.GlobalDelete);
			}
			private void SetPDAttribVal(string name, string val)
			{
				try
				{
					// The AttributeName row must already exist. If it is missing, pdrow[0] throws
					// an index exception, which the OleDb handler does not catch.
					DataRow[] pdrow = m_dsPD.Tables[m_sPDet].Select("AttributeName = '" + name + "'");
					pdrow[0].BeginEdit();
					pdrow[0]["AttributeVal"] = val;
					pdrow[0].EndEdit();

					WriteToDB(m_sPDet, WriteTypes.Update);
				}
				catch (OleDbException oleSetPDVal)
				{
					MessageBox.Show(oleSetPDVal.Message);
				}
			}
			private string GetPDAttribVal(string name)
			{
				try
				{
					DataRow[] pdrow = m_dsPD.Tables[m_sPDet].
						Select("AttributeName = '" + name + "'");

					return m_GU.stringReader(pdrow[0]["AttributeVal"]);
				}
				catch (OleDbException oleGetPDVal)
				{
					MessageBox.Show(oleGetPDVal.Message);
					return "";
				}
			}
			private void ReadProjectDetails()
			{
				m_Details.DataFileName = GetPDAttribVal("DataFileName");
				m_Details.DataFilePath = GetPDAttribVal("DataFilePath");
				m_Details.ProjectPath = GetPDAttribVal("ProjectPath");
				m_Details.ProjectName = GetPDAttribVal("ProjectName");
				m_Details.MelnetorMapIndex = GetPDAttribVal("MelnetorMapIndex");

				m_Details.VersionNum = GetPDAttribVal("VersionNum");

				m_Details.GlobalAdd = GetPDAttribVal("GlobalAdd");
				m_Details.GlobalModify = GetPDAttribVal("GlobalModify");
				m_Details.GlobalRename = GetPDAttribVal("GlobalRename");
				m_Details.GlobalDelete = GetPDAttribVal("GlobalDelete");
			}
			private void ReadCommonFieldNames()
			{
				DataTable dt = m_dsPD.Tables[m_sFieldNames];
				DataRow[] drrw;

				string sRhs = "";
				// Only the first five common fields are read, so m_CFs must hold at least five
				// entries. A field without a stored row keeps its current values.
				for (int i = 0; i < 5; i++)
				{
					sRhs = string.Format("FieldDes = '{0}'", m_CFs[i].FieldDes);
					drrw = dt.Select(sRhs);
					if (drrw.Length > 0)
					{
						m_CFs[i].ExactName = m_GU.stringReader(drrw[0]["ExactName"]);
						m_CFs[i].Blocked = m_GU.boolReader(drrw[0]["Blocked"]);
					}
				}

				dt.Dispose();
				dt = null;
				drrw = null;
			}
			#endregion

	}
}
