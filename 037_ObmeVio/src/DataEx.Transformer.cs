/*
 * Reads the transformer section of a fixed-format data file record by record and turns each
 * two-winding record into a Transformer2W. Three-winding records go to FixedCreateThreeWdgXform.
 * GetDataArray returns a main line and its continuation lines, read at section offsets 0 to 4.
 * When sequence data is loaded, FindLine finds the matching zero-sequence record, which supplies
 * R0/X0 and the winding connection and grounding. Converted values are stored as strings on the
 * transformer, and unusual source values are written to m_XmlLog. The finished object is added to
 * pde.Components.Transformer2WList and linked to its two buses through MakeConnections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Globalization;

using TormeLia;
using TalviRix;
using TELTERIX;
using System.Xml;
using System.Xml.Linq;

namespace ObmeVio
{


	public partial class DataEx : Form
	{
		/// <summary>
		/// Loops until GetDataArray returns null. It returns false when any read reports bContinue
		/// false or when an exception is caught, and true otherwise.
		/// </summary>
		bool FixedReadTransformerData()
		{
			string[] XformerData;
			string[] XformerDataConX;
			string[] XformerDataGrd;
			string[] XformerDataConX2;
			string[] XformerDataConX3;
			// Holds the matching zero-sequence record, or null when none was found; its fields 4
			// to 8 later give the connection code, the grounding values, R0 and X0.
			string[] XformerDataLoop = null;

			double tempbus;
			double tempbusTo;
			double tempbusReg;

			string LTC;
			string CorrectionMethod;
			float MAG1;
			float MAG2;

			// 2W Data
			double R1;
			double X1;
			double R0;
			double X0;
			double Z1;
			double Z0;
			float Sbase;
			double SbaseKVA;
			double Vbase;
			double VKLL;
			double NormalXoverR;

			float Vnll = 0;
			float Vll;
			float Tap;
			float SecTap;
			float R;
			float X;
			float Cod;
			float RateA;
			float RateB;
			float RateC;
			float PVnll = 0;
			float PVll;
			float PPS;

			bool bContinue;
			// Resets the zero-sequence index so each run starts at the first record; the mismatch
			// log message reads m_BranchZero at this index.
			m_LineNumZero = 0;
			try
			{
				m_GU.ProgressMsg = "Processing Transformer Data...";
				m_XmlLog.Type3P_ID = RDFSects29.Transformer.ToString();
				string strPrimaryBus;
				string strDataComment;
				string strZeroComment;
				// Section number of the main transformer lines; continuation lines are read at
				// nSecNum + 1 to nSecNum + 4.
				int nSecNum = SetT0SecNum();
				while ((XformerData = GetDataArray(FileNum.Positive, nSecNum, out bContinue, out strDataComment, out strPrimaryBus)) != null)
				{
					// A false bContinue stops the whole section with false, not just this record.
					if (!bContinue)
					{
						return false;
					}

					//Zero Searching
					if (m_DataLinesSeq != null)
					{
						// The zero record is looked up by the first three fields of the positive
						// record (from bus, to bus, third field) and is read only when FindLine
						// returns an index of 0 or more.
						if (FindLine(XformerData[0], XformerData[1], XformerData[2], FileNum.XFMRZero) >= 0)
						{
							XformerDataLoop = GetDataArray(FileNum.XFMRZero, nSecNum, out bContinue, out strZeroComment, out strPrimaryBus);
						}
						else
						{
							XformerDataLoop = null;
						}

						// The zero record is still used when its first field matches neither bus;
						// the mismatch is only logged, with the previous raw line and the current
						// sequence entry.
						if (XformerDataLoop != null && XformerDataLoop[0] != XformerData[0] && XformerDataLoop[0] != XformerData[1])
						{
							m_XmlLog.AddItemNode(m_3PMsgs[4].Name,
								"RAW/SEQ data mismatch error",
								string.Format("RAW Data at line {0}: {1}", m_LineNum - 1, m_DataLines[m_LineNum - 1]),
								string.Format("SEQ Data={0}", m_BranchZero[m_LineNumZero]));
						}
					}

					// Comments from every line of one record are appended here, so the transformer
					// gets a single combined comment.
					StringBuilder strComment = new System.Text.StringBuilder(strDataComment);
					XformerDataConX = GetDataArray(FileNum.Positive, nSecNum + 1, out bContinue, out strDataComment, out strPrimaryBus);
					if (!bContinue)
					{
						return false;
					}
					// If there are no continuation lines
					if (XformerDataConX.Length == XformerData.Length)
					{
						return true;
					}
					if (XformerDataConX != null)
					{ // if there are continuation lines
						strComment.Append(strDataComment);
						// With a first continuation line present, the next two lines (nSecNum + 2
						// and + 3) are read in order and their comments appended.
						XformerDataConX2 = GetDataArray(FileNum.Positive, nSecNum + 2, out bContinue, out strDataComment, out strPrimaryBus);
						if (!bContinue)
						{
							return false;
						}
						strComment.Append(strDataComment);
						XformerDataGrd = GetDataArray(FileNum.Positive, nSecNum + 3, out bContinue, out strDataComment, out strPrimaryBus);
						if (!bContinue)
						{
							return false;
						}
						strComment.Append(strDataComment);
					}
					else
					{
						XformerDataConX = null;
						XformerDataConX2 = null;
						XformerDataGrd = null;
					}
					Transformer2W XFORM2W;
					string strTap;
					string strBus;

					// A third field other than "0" marks a three-winding unit, which needs one
					// more continuation line and a different builder. A missing or "0" field
					// builds a two-winding unit below.
					if (XformerData.Length > 2 && XformerData[2] != "0")
					{
						if (XformerDataConX != null)
						{
							XformerDataConX3 = GetDataArray(FileNum.Positive, nSecNum + 4, out bContinue, out strDataComment, out strPrimaryBus);
							if (!bContinue)
							{
								return false;
							}
							strComment.Append(strDataComment);
						}
						else
						{
							XformerDataConX3 = null;
						}
						FixedCreateThreeWdgXform(XformerData, XformerDataConX, XformerDataConX2, XformerDataGrd, XformerDataConX3, strComment);
					}
					else
					{
						XFORM2W = new Transformer2W();
						// The ID combines the unique number with field 3 after quotes and outer
						// spaces are removed; for example, IID 17 and field "'T1 '" give
						// "Xform_17_T1".
						XFORM2W.IID = Convert.ToUInt32(m_GU.UniqueNum);
						XFORM2W.CommentText = AddComment(strComment.ToString());

						if (XformerData.Length <= 3)
						{
							XFORM2W.ID = string.Format("Xform_{0}", XFORM2W.IID);
						}
						else
						{
							XFORM2W.ID = string.Format("Xform_{0}_{1}", XFORM2W.IID, XformerData[3].Replace("'", "").Trim());
						}
						// Setting ItemID first ties every later log node in this branch to this
						// transformer.
						m_XmlLog.ItemID = XFORM2W.ID;

						// From and To Buses
						if (XformerData.Length <= 0)
						{
							XFORM2W.FromBus = FixedFindBusProp(string.Empty, out tempbus);
						}
						else
						{
							// FixedFindBusProp returns the bus reference and passes that bus's kV
							// out. tempbus and tempbusTo later stand in for zero rated voltages.
							XFORM2W.FromBus = FixedFindBusProp(XformerData[0].Replace("'", "").Trim(), out tempbus);
						}

						if (XformerData.Length <= 1)
						{
							XFORM2W.ToBus = FixedFindBusProp(string.Empty, out tempbusTo);
						}
						else
						{
							XFORM2W.ToBus = FixedFindBusProp(XformerData[1].Replace("'", "").Trim(), out tempbusTo);
						}

						// In Service
						if (XformerData.Length > 11)
						{
							// InService becomes "True" only for the exact text "1" and stays unset
							// when the field is missing.
							XFORM2W.InService = (XformerData[11].Equals("1") ? true : false).ToString();
						}

						// Description
						if (XformerData.Length <= 10)
						{
							XFORM2W.Description = "";
						}
						else
						{
							// The description is kept only when CheckString accepts it as XML
							// attribute text; otherwise it stays unset.
							strBus = XformerData[10].Replace("'", "").Trim();
							if (CheckString(strBus))
							{
								XFORM2W.Description = XformerData[10].Replace("'", "").Trim();
							}
						}

						if (XformerData.Length <= 4)
						{
							LTC = "";
						}
						else
						{
							LTC = XformerData[4];
						}

						if (XformerData.Length <= 5)
						{
							CorrectionMethod = "";
						}
						else
						{
							CorrectionMethod = XformerData[5];
						}

						// LTC "1" selects percent tap units, and any other value, including a
						// missing field, selects actual units. LTC also decides how the tap limits
						// are converted further down.
						if (LTC == "1")
						{
							XFORM2W.TapButton = TapUnitOptions.Percent.ToString("d");
						}
						else
						{
							XFORM2W.TapButton = TapUnitOptions.Actual.ToString("d");
						}

						if (XformerData.Length <= 7)
						{
							MAG1 = 0;
						}
						else
						{
							MAG1 = m_GU.CXmlSingle(XformerData[7]);
						}

						if (XformerData.Length <= 8)
						{
							MAG2 = 0;
						}
						else
						{
							MAG2 = m_GU.CXmlSingle(XformerData[8]);
						}

						// Magnetizing values are not stored on the transformer; nonzero ones are
						// only logged, with field 6 shown as CM or 0 when that field is missing.
						if (MAG1 != 0 || MAG2 != 0)
						{
							if (XformerData.Length <= 6)
							{
								m_XmlLog.AddItemNode(m_3PMsgs[14].Name,
									"Description",
									string.Format("MAG1 = {0} MAG2 = {1} CM = 0", MAG1, MAG2));
							}
							else
							{
								m_XmlLog.AddItemNode(m_3PMsgs[14].Name,
									"Description",
									string.Format("MAG1 = {0} MAG2 = {1} CM = {2}", MAG1, MAG2, XformerData[6]));
							}
						}

						if (XformerDataConX != null)
						{
							if (XformerDataConX.Length <= 0)
							{
								R1 = 0;
							}
							else
							{
								R1 = m_GU.CXmlSingle(XformerDataConX[0]);
							}

							if (XformerDataConX.Length <= 1)
							{
								X1 = 0;
							}
							else
							{
								X1 = m_GU.CXmlSingle(XformerDataConX[1]);
							}

							// A missing base field falls back to the system base m_SBASE. With no
							// continuation line at all, Sbase is 0.
							if (XformerDataConX.Length > 2)
							{
								Sbase = m_GU.CXmlSingle(XformerDataConX[2]);
							}
							else
							{
								Sbase = m_SBASE;
							}
						}
						else
						{
							R1 = 0;
							X1 = 0;
							Sbase = 0;
						}

						if (XformerDataLoop != null)
						{
							// R0 and X0 come from fields 7 and 8 of the zero-sequence record and
							// are zero without one.
							R0 = m_GU.CXmlSingle(XformerDataLoop[7]);
							X0 = m_GU.CXmlSingle(XformerDataLoop[8]);
						}
						else
						{
							R0 = 0;
							X0 = 0;
						}

						if (XformerDataConX2 != null)
						{
							if (XformerDataConX2.Length <= 0)
							{
								Tap = 0;
							}
							else
							{
								Tap = m_GU.CXmlSingle(XformerDataConX2[0]);
							}

							if (XformerDataConX2.Length <= 1)
							{
								Vnll = 0;
							}
							else
							{
								Vnll = m_GU.CXmlSingle(XformerDataConX2[1]);
							}

							if (XformerDataConX2.Length <= 2)
							{
								PPS = 0;
							}
							else
							{
								PPS = m_GU.CXmlSingle(XformerDataConX2[2]);
							}

							if (XformerDataConX2.Length <= 3)
							{
								RateA = 0;
							}
							else
							{
								RateA = m_GU.CXmlSingle(XformerDataConX2[3]);
							}

							if (XformerDataConX2.Length <= 4)
							{
								RateB = 0;
							}
							else
							{
								RateB = m_GU.CXmlSingle(XformerDataConX2[4]);
							}

							if (XformerDataConX2.Length <= 5)
							{
								RateC = 0;
							}
							else
							{
								RateC = m_GU.CXmlSingle(XformerDataConX2[5]);
							}

							if (XformerDataConX2.Length <= 6)
							{
								Cod = 0;
							}
							else
							{
								Cod = m_GU.CXmlSingle(XformerDataConX2[6]);
							}

							if (XformerDataConX2.Length <= 10)
							{
								PVnll = 0;
							}
							else
							{
								PVnll = m_GU.CXmlSingle(XformerDataConX2[10]);
								// The upper limit becomes a percent above 1 per unit; for example,
								// 1.1 gives (1.1 - 1) * 100 = 10.
								XFORM2W.PrimLTCVUpper = m_GU.CXmlString((PVnll - 1) * 100f);
							}

							if (XformerDataConX2.Length <= 11)
							{
								PVll = 0;
							}
							else
							{
								PVll = m_GU.CXmlSingle(XformerDataConX2[11]);
								// The lower limit is the percent below 1 per unit; for example,
								// 0.9 gives (1 - 0.9) * 100 = 10.
								XFORM2W.PrimLTCVLower = m_GU.CXmlString((1f - PVll) * 100f);
							}

							// Cod values other than -1, 0 and 1 are only logged; later, only Cod 1
							// turns the primary regulation check box on.
							if (Cod != 0 && Cod != -1 && Cod != 1)
							{
								m_XmlLog.AddItemNode(m_3PMsgs[16].Name,
									"Description",
									string.Format("COD = {0}", Cod));
							}

							// The two fields are read only when at least 16 fields exist, and
							// positive values are only logged.
							if (14 < XformerDataConX2.Length && 15 < XformerDataConX2.Length)
							{
								R = m_GU.CXmlSingle(XformerDataConX2[14]);
								X = m_GU.CXmlSingle(XformerDataConX2[15]);
							}
							else
							{
								R = 0;
								X = 0;
							}

							if (R > 0 || X > 0)
							{
								m_XmlLog.AddItemNode(m_3PMsgs[22].Name,
									"Description",
									string.Format("CR = {0} CX = {1}", R, X));
							}
						}
						else
					{
						Tap = 0;
						Vnll = 0;
						PPS = 0;
						RateA = 0;
						RateB = 0;
						RateC = 0;
						Cod = 0;
						R = 0;
						X = 0;
					}

						if (XformerDataGrd != null)
						{
							if (XformerDataGrd.Length <= 1)
							{
								Vll = 0;
							}
							else
							{
								Vll = m_GU.CXmlSingle(XformerDataGrd[1]);
							}

							if (XformerDataGrd.Length <= 0)
							{
								SecTap = 0;
							}
							else
							{
								SecTap = m_GU.CXmlSingle(XformerDataGrd[0]);
							}
						}
						else
						{
							Vll = 0;
							SecTap = 0;
						}

						// A rated voltage of 0 falls back to the connected bus kV returned by
						// FixedFindBusProp.
						XFORM2W.PrimkV = (Vnll != 0) ? m_GU.CXmlString(Vnll) : m_GU.CXmlString(tempbus);
						XFORM2W.SeckV = (Vll != 0) ? m_GU.CXmlString(Vll) : m_GU.CXmlString(tempbusTo);

						// When the base equals the system base (including the default when the
						// field is missing), a nonzero RateA becomes the rating. For example,
						// Sbase 100 equal to m_SBASE and RateA 50 give SbaseKVA 50000; otherwise
						// Sbase 100 gives 100000.
						if (Sbase == m_SBASE)
						{
							if (RateA != 0)
							{
								SbaseKVA = RateA * 1000f;
							}
							else
							{
								SbaseKVA = Sbase * 1000f;
							}
						}
						else
						{
							SbaseKVA = Sbase * 1000f;
						}

						XFORM2W.AnsiMVA = m_GU.CXmlString(SbaseKVA);
						// The maximum rating is chosen by GetMaxkVA from the base kVA and
						// RateB/RateC, which are scaled from MVA to kVA the same way.
						XFORM2W.AnsiMaxMVA = m_GU.CXmlString(GetMaxkVA((float)SbaseKVA, RateB * 1000f, RateC * 1000f));
						XFORM2W.PrimPercentTap = GetPercentTap(LTC, Tap, XFORM2W.PrimkV);
						XFORM2W.SecPercentTap = GetPercentTap(LTC, SecTap, XFORM2W.SeckV);

						NormalXoverR = 0;

						// The correction method rescales the impedances onto SbaseKVA. Method "1"
						// converts from the system base: R1 0.01 with SbaseKVA 50000 and m_SBASE
						// 100 gives 0.01 * 50000 / 100000 = 0.005. Method "2" uses the record
						// base, so its factor is 1 unless RateA replaced it. Any other value
						// leaves them as read.
						switch (CorrectionMethod)
						{
							case "1":
								R1 = R1 * SbaseKVA / (m_SBASE * 1000f);
								X1 = X1 * SbaseKVA / (m_SBASE * 1000f);
								R0 = R0 * SbaseKVA / (m_SBASE * 1000f);
								X0 = X0 * SbaseKVA / (m_SBASE * 1000f);

								if (Vnll != 0 || Vll != 0)
								{
									m_XmlLog.AddItemNode(m_3PMsgs[15].Name,
										"Description",
										string.Format("Prim. Rated kV = {0} Prim. Bus kV = {1} Sec. Rated kV = {2} Sec. Bus kV = {3}",
										Vnll, tempbus, Vll, tempbusTo));
								}
								break;
							case "2":
								R1 = R1 * SbaseKVA / (Sbase * 1000f);
								X1 = X1 * SbaseKVA / (Sbase * 1000f);
								R0 = R0 * SbaseKVA / (Sbase * 1000f);
								X0 = X0 * SbaseKVA / (Sbase * 1000f);

								if (Vnll != 0 || Vll != 0)
								{
									m_XmlLog.AddItemNode(m_3PMsgs[15].Name,
										"Description",
										string.Format("Prim. Rated kV = {0} Prim. Bus kV = {1} Sec. Rated kV = {2} Sec. Bus kV = {3}",
										Vnll, tempbus, Vll, tempbusTo));
								}
								break;
							case "3":
								// Method "3" takes the X1 input as the impedance magnitude. It
								// converts R1 and R0 with the primary kV and base, then derives X
								// as the square root of Z squared minus R squared.
								Z1 = X1;
								Z0 = X0;
								double.TryParse(XFORM2W.PrimkV, NumberStyles.Any, numberFormat, out VKLL);
								Vbase = SbaseKVA / (Math.Sqrt(3) * VKLL);										   // Calculate Vbase
								R1 = R1 / 3 / (Vbase * Vbase);
								R0 = R0 / 3 / (Vbase * Vbase);
								R1 /= VKLL * VKLL / (SbaseKVA / 1000);
								R0 /= VKLL * VKLL / (SbaseKVA / 1000);
								X1 = Math.Sqrt(Z1 * Z1 - R1 * R1);															// Calculate X of the transforemr.
								X0 = Math.Sqrt(Z0 * Z0 - R0 * R0);
								break;
						}

						// Z1 is the impedance magnitude in percent; for example, R1 0.003 and X1
						// 0.04 give sqrt(0.0016 + 0.000009) * 100, about 4.01.
						Z1 = (Math.Sqrt(X1 * X1 + R1 * R1)) * 100;

						if (R1 == 0)
						{
							NormalXoverR = 0;
						}
						else
						{
							NormalXoverR = X1 / R1;
						}

						// A missing or non-positive ratio is replaced by the typical X/R for the
						// MVA and kV, read back from the stored strings. If that is still not
						// positive, 999 is used. The raw R1/X1 fields are logged either way.
						if (R1 == 0 || NormalXoverR <= 0)
						{
							double dAnsiMVA;
							double dPrimkV;
							double dSeckV;
							double.TryParse(XFORM2W.AnsiMVA, NumberStyles.Any, numberFormat, out dAnsiMVA);
							double.TryParse(XFORM2W.PrimkV, NumberStyles.Any, numberFormat, out dPrimkV);
							double.TryParse(XFORM2W.SeckV, NumberStyles.Any, numberFormat, out dSeckV);

							NormalXoverR = GetXFORM2W_TypicalXOverR((double)dAnsiMVA / 1000, dPrimkV, dSeckV);
							if (NormalXoverR <= 0)
							{
								NormalXoverR = 999;
							}

							if (XformerDataConX.Length <= 0)
							{
								m_XmlLog.AddItemNode(m_3PMsgs[23].Name,
									"Description",
									string.Format("R1 = 0 X1 = 0"));
							}
							else if (XformerDataConX.Length <= 1)
							{
								m_XmlLog.AddItemNode(m_3PMsgs[23].Name,
									"Description",
									string.Format("R1 = {0} X1 = 0", XformerDataConX[0]));
							}
							else
							{
								m_XmlLog.AddItemNode(m_3PMsgs[23].Name,
									"Description",
									string.Format("R1 = {0} X1 = {1}", XformerDataConX[0], XformerDataConX[1]));
							}
						}

						// Zero and positive sequence get the same Z and X/R here; a zero-sequence
						// record sets the zero values again after the grounding step.
						strTap = m_GU.CXmlString(Z1);
						XFORM2W.AnsiZeroZ = strTap;
						XFORM2W.AnsiPosZ = strTap;

						strTap = m_GU.CXmlString(NormalXoverR);
						XFORM2W.AnsiZeroXoverR = strTap;
						XFORM2W.AnsiPosXR = strTap;

						// Cod 1 turns regulation on, but it is switched off again when the
						// regulated bus in field 7 cannot be resolved.
						XFORM2W.PrimCheckBox = (Cod == 1) ? ((int)XFORMLTC.PCheckBoxOn).ToString("d") : ((int)XFORMLTC.PCheckBoxOff).ToString("d");
						if (XformerDataConX2.Length <= 7)
						{
							strTap = FixedFindBusProp(string.Empty, out tempbusReg);
						}
						else
						{
							strTap = FixedFindBusProp(XformerDataConX2[7].Replace("'", "").Trim(), out tempbusReg);
						}

						// An empty result from FixedFindBusProp means no regulated bus was found,
						// so PrimaryRegBusID stays unset and the case is logged.
						if (strTap != string.Empty)
						{
							XFORM2W.PrimaryRegBusID = strTap;
						}
						else
						{
							XFORM2W.PrimCheckBox = ((int)XFORMLTC.PCheckBoxOff).ToString("d");
							m_XmlLog.AddItemNode(m_3PMsgs[24].Name,
								string.Empty, string.Empty);
						}

						if (XformerDataConX2.Length <= 12)
						{
							XFORM2W.PrimNumSteps = "0";
						}
						else
						{
							XFORM2W.PrimNumSteps = XformerDataConX2[12];
						}

						VKLL = tempbus;
						// Tap limits in fields 8 and 9 become percent values. With LTC "1" they
						// are per-unit ratios, so 1.1 gives 10. Otherwise they are kV values
						// compared with the primary bus kV in VKLL, so 151.8 on a 138 kV bus gives
						// 10.
						if (LTC == "1")
						{
							double dMaxPrimaryPercentTap;
							double dMinPrimaryPercentTap;

							if (XformerDataConX2.Length <= 8)
							{
								dMaxPrimaryPercentTap = 0;
							}
							else
							{
								dMaxPrimaryPercentTap = (m_GU.CXmlSingle(XformerDataConX2[8]) - 1) * 100;
							}

							if (XformerDataConX2.Length <= 9)
							{
								dMinPrimaryPercentTap = 0;
							}
							else
							{
								dMinPrimaryPercentTap = (m_GU.CXmlSingle(XformerDataConX2[9]) - 1) * 100;
							}

							XFORM2W.PrimaryMaxPercentTap = m_GU.CXmlString(dMaxPrimaryPercentTap);
							XFORM2W.PrimaryMinPercentTap = m_GU.CXmlString(dMinPrimaryPercentTap);

							double dPrimaryNumSteps = 0;
							if (XformerDataConX2.Length > 12)
							{
								dPrimaryNumSteps = m_GU.CSingle(XformerDataConX2[12]);
							}

							if (dPrimaryNumSteps != 0)
							{
								// The step size spreads the full range over the gaps between
								// positions; for example, limits 10 and -10 with 33 steps give 20
								// / 32 = 0.625.
								XFORM2W.PrimaryStepPercentTap = m_GU.CXmlString((Math.Abs(dMaxPrimaryPercentTap) + Math.Abs(dMinPrimaryPercentTap)) / (dPrimaryNumSteps - 1));
							}
							else
							{
								XFORM2W.PrimaryStepPercentTap = "0";
							}
						}
						else
						{
							double dMaxPrimaryPercentTap;
							double dMinPrimaryPercentTap;

							if (XformerDataConX2.Length <= 8)
							{
								dMaxPrimaryPercentTap = 0;
							}
							else
							{
								dMaxPrimaryPercentTap = (m_GU.CXmlSingle(XformerDataConX2[8]) - VKLL) / VKLL * 100;
							}

							if (XformerDataConX2.Length <= 9)
							{
								dMinPrimaryPercentTap = 0;
							}
							else
							{
								dMinPrimaryPercentTap = (m_GU.CXmlSingle(XformerDataConX2[9]) - VKLL) / VKLL * 100;
							}

							XFORM2W.PrimaryMaxPercentTap = m_GU.CXmlString(dMaxPrimaryPercentTap);
							XFORM2W.PrimaryMinPercentTap = m_GU.CXmlString(dMinPrimaryPercentTap);

							double dPrimaryNumSteps = 0;
							if (XformerDataConX2.Length > 12)
							{
								dPrimaryNumSteps = m_GU.CSingle(XformerDataConX2[12]);
							}

							if (dPrimaryNumSteps != 0)
							{
								XFORM2W.PrimaryStepPercentTap = m_GU.CXmlString((Math.Abs(dMaxPrimaryPercentTap) + Math.Abs(dMinPrimaryPercentTap)) / (dPrimaryNumSteps - 1));
							}
							else
							{
								XFORM2W.PrimaryStepPercentTap = "0";
							}
						}

						if (XformerDataConX2 != null)
						{
							// A nonzero field 13 is logged as TAB; it is not stored on the
							// transformer.
							if (XformerDataConX2[13] != "0")
							{
								if (XformerDataConX2.Length <= 13)
								{
									m_XmlLog.AddItemNode(m_3PMsgs[17].Name,
										"Description",
										string.Format("TAB = 0"));
								}
								else
								{
									m_XmlLog.AddItemNode(m_3PMsgs[17].Name,
										"Description",
										string.Format("TAB = {0}", XformerDataConX2[13]));
								}
							}
						}

						// The phase shift is always stored as an angle type, taking its value from
						// PPS, or 0 when that field is missing.
						XFORM2W.PhaseShiftType = ((int)PhaseShiftTypes.PhaseShiftAngle).ToString("d");
						XFORM2W.PhaseShiftPS = m_GU.CXmlString(PPS);

						if (XformerDataLoop != null)
						{
							// Field 4 of the zero record selects the connection and grounding of
							// both windings, and codes outside 1 to 7 leave them unset. Field 5
							// takes precedence over field 6 when both are nonzero. The grounding
							// value is winding kV / sqrt(3) / field; for example, 13.8 kV with 400
							// gives about 0.0199.
							strTap = XformerDataLoop[4].Trim();
							double dPrimNGR_Amps = m_GU.CXmlSingle(XformerDataLoop[5]);
							double dPrimNGR_Ohms = m_GU.CXmlSingle(XformerDataLoop[6]);

							// Code "1" gives both windings connection "0" and grounding type "1".
							if (strTap == "1")
							{
								XFORM2W.PrimConnectionButton = "0";
								XFORM2W.SecConnectionButton = "0";

								XFORM2W.PrimGroundingType = "1";
								XFORM2W.SecGroundingType = "1";
							}
							else if (strTap == "2")
							{
								XFORM2W.PrimConnectionButton = "0";
								if (dPrimNGR_Amps != 0)
								{
									XFORM2W.PrimGroundingType = "2";
									XFORM2W.PrimGroundingAmpers1 = m_GU.CXmlString(m_GU.CXmlSingle(XFORM2W.PrimkV) / Math.Sqrt(3) / dPrimNGR_Amps);
								}
								else if (dPrimNGR_Ohms != 0)
								{
									XFORM2W.PrimGroundingType = "3";
									XFORM2W.PrimGroundingSecOhms = m_GU.CXmlString(m_GU.CXmlSingle(XFORM2W.PrimkV) / Math.Sqrt(3) / dPrimNGR_Ohms);
								}
								else
								{
									XFORM2W.PrimGroundingType = "1";
								}
								XFORM2W.SecConnectionButton = "1";
							}
							else if (strTap == "3")
							{
								XFORM2W.SecConnectionButton = "0";
								if (dPrimNGR_Amps != 0)
								{
									XFORM2W.SecGroundingType = "2";
									XFORM2W.SecGroundingAmpers1 = m_GU.CXmlString(m_GU.CXmlSingle(XFORM2W.SeckV) / Math.Sqrt(3) / dPrimNGR_Amps);
								}
								else if (dPrimNGR_Ohms != 0)
								{
									XFORM2W.SecGroundingType = "3";
									XFORM2W.SecGroundingSecOhms = m_GU.CXmlString(m_GU.CXmlSingle(XFORM2W.SeckV) / Math.Sqrt(3) / dPrimNGR_Ohms);
								}
								else
								{
									XFORM2W.SecGroundingType = "1";
								}

								XFORM2W.PrimConnectionButton = "1";
							}
							else if (strTap == "4")
							{
								// Code "4" sets connection "1" on both windings and assigns no
								// grounding type.
								XFORM2W.PrimConnectionButton = "1";
								XFORM2W.SecConnectionButton = "1";
							}
							else if (strTap == "5")
							{
								XFORM2W.PrimConnectionButton = "0";
								XFORM2W.SecConnectionButton = "0";

								if (dPrimNGR_Amps != 0)
								{
									XFORM2W.SecGroundingType = "2";
									XFORM2W.SecGroundingAmpers1 = m_GU.CXmlString(m_GU.CXmlSingle(XFORM2W.SeckV) / Math.Sqrt(3) / dPrimNGR_Amps);
								}
								else if (dPrimNGR_Ohms != 0)
								{
									XFORM2W.SecGroundingType = "3";
									XFORM2W.SecGroundingSecOhms = m_GU.CXmlString(m_GU.CXmlSingle(XFORM2W.SeckV) / Math.Sqrt(3) / dPrimNGR_Ohms);
								}
								else
								{
									XFORM2W.SecGroundingType = "1";
								}
							}
							else if (strTap == "6")
							{
								// For code "6", when neither grounding field is nonzero, no
								// secondary grounding type is set and the secondary connection
								// becomes "1".
								XFORM2W.PrimConnectionButton = "0";
								XFORM2W.PrimGroundingType = "1";
								XFORM2W.SecConnectionButton = "0";

								if (dPrimNGR_Amps != 0)
								{
									XFORM2W.SecGroundingType = "2";
									XFORM2W.SecGroundingAmpers1 = m_GU.CXmlString(m_GU.CXmlSingle(XFORM2W.SeckV) / Math.Sqrt(3) / dPrimNGR_Amps);
								}
								else if (dPrimNGR_Ohms != 0)
								{
									XFORM2W.SecGroundingType = "3";
									XFORM2W.SecGroundingSecOhms = m_GU.CXmlString(m_GU.CXmlSingle(XFORM2W.SeckV) / Math.Sqrt(3) / dPrimNGR_Ohms);
								}
								else
								{
									XFORM2W.SecConnectionButton = "1";
								}
							}
							else if (strTap == "7")
							{
								// For code "7", the same rule applies to the primary winding: with
								// no grounding value, its connection becomes "1" instead.
								XFORM2W.PrimConnectionButton = "0";
								XFORM2W.SecConnectionButton = "0";
								XFORM2W.SecGroundingType = "1";

								if (dPrimNGR_Amps != 0)
								{
									XFORM2W.PrimGroundingType = "2";
									XFORM2W.PrimGroundingAmpers1 = m_GU.CXmlString(m_GU.CXmlSingle(XFORM2W.PrimkV) / Math.Sqrt(3) / dPrimNGR_Amps);
								}
								else if (dPrimNGR_Ohms != 0)
								{
									XFORM2W.PrimGroundingType = "3";
									XFORM2W.PrimGroundingSecOhms = m_GU.CXmlString(m_GU.CXmlSingle(XFORM2W.PrimkV) / Math.Sqrt(3) / dPrimNGR_Ohms);
								}
								else
								{
									XFORM2W.PrimConnectionButton = "1";
								}
							}

							XFORM2W.AnsiZeroZ = m_GU.CXmlString(Z1);
							XFORM2W.AnsiZeroXoverR = m_GU.CXmlString(NormalXoverR);
						}

						// The transformer is stored first and then registered with its from and to
						// buses under the type name "XFORM2W".
						pde.Components.Transformer2WList.Add(XFORM2W);
						List<string> ConnectedBuses = new List<string>();
						ConnectedBuses.Add(XFORM2W.FromBus);
						ConnectedBuses.Add(XFORM2W.ToBus);
						MakeConnections(ConnectedBuses, XFORM2W.ID, XFORM2W.IID, "XFORM2W");
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				// Any exception is shown in a message box, logged and turned into false.
				// Transformers added before the failure stay in the list, and later records are
				// not read.
				MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message),
					string.Format("{0} - ReadTransformerData",
					m_ApplicationName),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "NotApplicable", "Description", ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Returns true when str, placed inside a double-quoted XML attribute, parses. A double
		/// quote, a '&lt;' or a bare '&amp;' in str makes XElement.Parse throw XmlException, so the
		/// result is false.
		/// </summary>
		private bool CheckString(string str)
		{
			string xml = "<x y=\"" + str + "\" />";

			try
			{
				XElement.Parse(xml);
				return true;
			}

			catch (XmlException)
			{
				return false;
			}
		}
	}
}
