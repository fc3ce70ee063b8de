/*
 * Builds CONNECT element strings that link converted devices (UPS, line, busway and three-winding
 * transformer objects) to the breaker or bus records they reference, and appends them to each
 * device's connectionXML list. Each handler walks the device's ends in a fixed order, resolves the
 * referenced id through m_ComponentToClass, and chooses pin numbers through IsConnectionAllowed
 * and GetEmptyPin. Those two methods read and grow the shared m_DevPinsDev table (device id to a
 * pin-to-neighbour Hashtable), so the pins assigned depend on the order in which devices and ends
 * are handled. m_ComponentToClass must already hold every target before a handler runs. Smaller
 * helpers decode rotations, hex properties and graphic coordinates, widen the stored X/Y bounds,
 * and map record variants to tags.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using TalviRix;

namespace IxnoVex
{
	/// <summary>
	/// The DataEx class defines all methods regarding to DataExchange,
	/// which includes smac converter class, all the data exchange 
	/// commands and presentation procedure.
	/// 
	/// Class derived attributes and methods for data exchange
	/// </summary>
	public partial class DataEx
	{
		/// <summary>
		/// Set from EZP x value
		/// </summary>
		/// <param name="x"></param>
		private void SetEZPX(int x)
		{
			// The low bound moves only when x lies more than 10000 below it, and it is then set 20
			// below x. For example, with X_Lo_Ezp = 0, x = -5000 leaves it at 0, but x = -15000
			// sets it to -15020.
			if (x < X_Lo_Ezp - 10000)
				X_Lo_Ezp = x - 20;
			// The high bound mirrors this: with X_Hi_Ezp = 0, x = 15000 sets it to 15020, while x
			// = 9000 leaves it unchanged.
			if (x > X_Hi_Ezp + 10000)
				X_Hi_Ezp = x + 20;
		}

		/// <summary>
		/// Set from the EZP y value
		/// </summary>
		/// <param name="y"></param>
		private void SetEZPY(int y)
		{
			// Same rule as SetEZPX on the Y bounds: a value must fall more than 10000 outside a
			// bound to move it, and the new bound keeps a margin of 20.
			if (y < Y_Lo_Ezp - 10000)
				Y_Lo_Ezp = y - 20;
			if (y > Y_Hi_Ezp + 10000)
				Y_Hi_Ezp = y + 20;
		}

		/// <summary>
		/// Handling UPS connections
		/// </summary>
		/// <param name="ezUPS"></param>
		private void HandleUPSConnection1(EZUPS ezUPS)
		{

			Hashtable compPropHT = (Hashtable)m_EZPReader.compPropHT[ezUPS.nTable];
			// A breaker id takes priority over a bus id. If both fields are "0", or the chosen
			// text is not a valid uint, iBranchIID stays 0 and the lookup below uses the key "0".
			uint iBranchIID = 0;

			//Check with Breakers 
			if (string.Compare("0", ezUPS.A_BRK0) != 0)
			{
				uint.TryParse(ezUPS.A_BRK0, out iBranchIID);
			}
			else if (string.Compare("0", ezUPS.A_BUS0) != 0)
			{
				uint.TryParse(ezUPS.A_BUS0, out iBranchIID);
			}

			// Ids are keyed by their decimal text. If the referenced component was never
			// registered, this side writes nothing.
			if (m_ComponentToClass.ContainsKey(iBranchIID.ToString()))
			{
				int nFrom = 0;
				IDevice idev = (IDevice)m_ComponentToClass[iBranchIID.ToString()];
				EZConnection nConn = new EZConnection();
				int.TryParse(ezUPS.nAddress, out nFrom);

				nConn.SID = ezUPS.nName;
				nConn.SIID = ezUPS.nAddress;
				nConn.SExtRef = ezUPS.nAddress;
				nConn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezUPS.nTable].ToString();
				nConn.SPin = 0;
				nConn.TID = idev.nName;
				nConn.TIID = idev.nAddress;
				nConn.TExtRef = idev.nAddress;
				nConn.TTag = Helper.EZToEtapDevHash[(EZPRecord)idev.nTable].ToString();
				nConn.TPin = 0;

				int nOnPinTo;
				// A RECORD2 target always takes the UPS on pin 1. Any other target gets its pin
				// from IsConnectionAllowed, which also records the UPS in the target's pin table.
				// Only the out pin is used here, not the return value.
				if(idev.nTable == (int)EZPRecord.RECORD2)
				{
					nOnPinTo = 1;
				}
				else
				{
					IsConnectionAllowed(nConn.TExtRef, (EZPRecord)idev.nTable, (EZPRecord)ezUPS.nTable, nConn.SExtRef, out nOnPinTo);
				}
				nConn.TPin = nOnPinTo;
				int nOnPinFrom = 0;
				// On this first side the UPS end is always pin 0.
				nConn.SPin = nOnPinFrom;
				
				int pin;
				// For bus targets, VerifyToPinBusConnection has the final say and overwrites the
				// pin chosen above.
				if (nConn.TTag == "BUS")
				{
					VerifyToPinBusConnection(nConn.TIID, out pin);
					nConn.TPin = pin;
				}
				// From attributes describe the UPS end and To attributes describe the breaker or
				// bus. SExtRef and SIID are both the UPS address, and TExtRef and TIID are both
				// the target address.
				string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ",
				 nConn.STag,
				 nConn.SExtRef,
				 nConn.SIID,
				 nConn.SPin,
				 nConn.TTag,
				 nConn.TExtRef,
				 nConn.TIID,
				 nConn.TPin);
				ezUPS.connectionXML.Add(strConn);
			}

			//Check with Breakers 
			iBranchIID = 0;
			if (string.Compare("0", ezUPS.A_BRK1) != 0)
			{
				uint.TryParse(ezUPS.A_BRK1, out iBranchIID);
			}
			else if (string.Compare("0", ezUPS.A_BUS1) != 0)
			{
				uint.TryParse(ezUPS.A_BUS1, out iBranchIID);
			}

			if (m_ComponentToClass.ContainsKey(iBranchIID.ToString()))
			{
				int nFrom = 0;
				IDevice idev = (IDevice)m_ComponentToClass[iBranchIID.ToString()];
				EZConnection nConn = new EZConnection();
				int.TryParse(ezUPS.nAddress, out nFrom);

				nConn.SID = ezUPS.nName;
				nConn.SIID = ezUPS.nAddress;
				nConn.SExtRef = ezUPS.nAddress;
				nConn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezUPS.nTable].ToString();
				nConn.SPin = 0;
				nConn.TID = idev.nName;
				nConn.TIID = idev.nAddress;
				nConn.TExtRef = idev.nAddress;
				nConn.TTag = Helper.EZToEtapDevHash[(EZPRecord)idev.nTable].ToString();
				nConn.TPin = 0;
				int nOnPinTo;
				
				if (idev.nTable == (int)EZPRecord.RECORD2)
				{
					nOnPinTo = 1;
				}
				else
				{
					// Here the UPS record is passed as devRec, so GetEmptyPin applies its
					// per-record rules using the UPS record type while filling the target's pin
					// table.
					IsConnectionAllowed(nConn.TExtRef, (EZPRecord)ezUPS.nTable, (EZPRecord)idev.nTable, nConn.SExtRef, out nOnPinTo);
				}

				int nOnPinFrom = 0;
				// For two-pin targets, the device's own from/to assignments override the pin. The
				// UPS matching GetFromPinDev gives pin 0 and matching GetToPinDev gives pin 1. The
				// to-side check runs last, so it wins if both match.
				if (idev is ITwoPinDev)
				{
					ITwoPinDev itpd = idev as ITwoPinDev;
					int fromDev = itpd.GetFromPinDev();
					if (fromDev.ToString() == ezUPS.nAddress)
						nOnPinTo = 0;

					int toDev = itpd.GetToPinDev();
					if (toDev.ToString() == ezUPS.nAddress)
						nOnPinTo = 1;
				}
				nConn.TPin = nOnPinTo;
				// On this second side the UPS end is always pin 1, which pairs with pin 0 on the
				// first side.
				nOnPinFrom = 1;
				nConn.SPin = nOnPinFrom;
				int toPin;
				if (nConn.TTag == "BUS")
				{
					VerifyToPinBusConnection(nConn.TIID, out toPin);
					nConn.TPin = toPin;
				}

				string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ",
				 nConn.STag,
				 nConn.SExtRef,
				 nConn.SIID,
				 nConn.SPin,
				 nConn.TTag,
				 nConn.TExtRef,
				 nConn.TIID,
				 nConn.TPin);
				ezUPS.connectionXML.Add(strConn);
			}
		}

		/// <summary>
		/// Handle XLines connetctions
		/// </summary>
		/// <param name="ezXLine"></param>
        private void HandleXLineConnections1(EZXLine ezXLine)
		{
			Hashtable compPropHT = (Hashtable)m_EZPReader.compPropHT[ezXLine.nTable];
			uint iBranchIID = 0;

			//Check with Breakers 
			if (string.Compare("0", ezXLine.AToBrkr) != 0)
			{
				uint.TryParse(ezXLine.AToBrkr, out iBranchIID);
			}
			else if (string.Compare("0", ezXLine.AToBusRec) != 0)
			{
				uint.TryParse(ezXLine.AToBusRec, out iBranchIID);
			}

			if (m_ComponentToClass.ContainsKey(iBranchIID.ToString()))
			{
				int nFrom = 0;
				IDevice idev = (IDevice)m_ComponentToClass[iBranchIID.ToString()];
				EZConnection nConn = new EZConnection();
				int.TryParse(ezXLine.nAddress, out nFrom);

				nConn.SID = ezXLine.nName;
				nConn.SIID = ezXLine.nAddress;
				nConn.SExtRef = ezXLine.nAddress;
				nConn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezXLine.nTable].ToString();
				nConn.SPin = 0;
				nConn.TID = idev.nName;
				nConn.TIID = idev.nAddress;
				nConn.TExtRef = idev.nAddress;
				// GetXmlTag maps RECORD21 and RECORD22 to the RECORD2 tag, so all three variants
				// are written with the same element name.
				nConn.TTag = GetXmlTag((EZPRecord)idev.nTable);
				nConn.TPin = 0;
				int nOnPinTo = -1;
				bool IsSourceSecond = false;
				// Bus-type targets (RECORD2, RECORD21, RECORD22) take the line on pin 1 and set
				// IsSourceSecond without touching the target's pin table.
				if(GetComponentWithBus((EZPRecord)idev.nTable))
				{
					nOnPinTo = 1;
					IsSourceSecond = true;
				}
				else
				{
					// IsConnectionAllowed returns false here only if the line is already recorded
					// on the target and the line's record is not RECORD2. A device seen for the
					// first time returns true with pin 0.
					IsSourceSecond = IsConnectionAllowed(nConn.TExtRef, (EZPRecord)idev.nTable, (EZPRecord)ezXLine.nTable, nConn.SExtRef, out nOnPinTo);
				}
				
				nConn.TPin = nOnPinTo;
				int nOnPinFrom = 0;
				// This call always runs, so the target is recorded in the line's own pin table
				// even when no element is written. Its return value decides IsTargetSecond.
				bool IsTargetSecond = IsConnectionAllowed(nConn.SExtRef, (EZPRecord)ezXLine.nTable, (EZPRecord)idev.nTable, nConn.TExtRef, out nOnPinFrom);
				nConn.SPin = nOnPinFrom;

				// When GetPinDev returns true, its pins replace both computed pins and an element
				// is written at once.
				if(GetPinDev(ezXLine, idev, out nOnPinFrom, out nOnPinTo))
				{
					nConn.SPin = nOnPinFrom;
					nConn.TPin = nOnPinTo;
				
				
					int toPin;
				
					if (nConn.TTag == "BUS")
					{
						VerifyToPinBusConnection(nConn.TIID, out toPin);
						nConn.TPin = toPin;
					}

				

					string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ",
					 nConn.STag,
					 nConn.SExtRef,
					 nConn.SIID,
					 nConn.SPin,
					 nConn.TTag,
					 nConn.TExtRef,
					 nConn.TIID,
					 nConn.TPin);
					ezXLine.connectionXML.Add(strConn);
				}
				// A second element is written only when both pin-table checks succeeded. If
				// GetPinDev also returned true, this end contributes two entries, and they carry
				// the same pins unless the target is a bus.
				if(IsSourceSecond)
				{
					if (IsTargetSecond)
					{
						int toPin;

						if (nConn.TTag == "BUS")
						{
							VerifyToPinBusConnection(nConn.TIID, out toPin);
							nConn.TPin = toPin;
						}
                        string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ",
												 nConn.STag,
												 nConn.SExtRef,
                                                 nConn.SIID,
												 nConn.SPin,
												 nConn.TTag,
												 nConn.TExtRef,
                                                 nConn.TIID,
												 nConn.TPin);
                        ezXLine.connectionXML.Add(strConn);
                    }
				}
			}

			// The From end repeats the To-end steps with AFromBrkr or AFromBusRec, starting again
			// from id 0.
			iBranchIID = 0;
			//Check with Breakers 
			if (string.Compare("0", ezXLine.AFromBrkr) != 0)
			{
				uint.TryParse(ezXLine.AFromBrkr, out iBranchIID);
			}
			else if (string.Compare("0", ezXLine.AFromBusRec) != 0)
			{
				uint.TryParse(ezXLine.AFromBusRec, out iBranchIID);
			}

			if (m_ComponentToClass.ContainsKey(iBranchIID.ToString()))
			{
				int nFrom = 0;
				IDevice idev = (IDevice)m_ComponentToClass[iBranchIID.ToString()];
				EZConnection nConn = new EZConnection();
				int.TryParse(ezXLine.nAddress, out nFrom);

				nConn.SID = ezXLine.nName;
				nConn.SIID = ezXLine.nAddress;
				nConn.SExtRef = ezXLine.nAddress;
				nConn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezXLine.nTable].ToString();
				nConn.SPin = 0;
				nConn.TID = idev.nName;
				nConn.TIID = idev.nAddress;
				nConn.TExtRef = idev.nAddress;
				nConn.TTag = GetXmlTag((EZPRecord)idev.nTable);
				nConn.TPin = 0;
				int nOnPinTo = -1;
				bool IsSourceSecond = false;
				if (GetComponentWithBus((EZPRecord)idev.nTable))
				{
					nOnPinTo = 1;
					IsSourceSecond = true;
				}
				else
				{
					// At this end the line's record is passed as devRec and the target's record as
					// toDevRec. The duplicate check therefore tests the target's record, and
					// GetEmptyPin uses the line's record.
					IsSourceSecond = IsConnectionAllowed(nConn.TExtRef, (EZPRecord)ezXLine.nTable, (EZPRecord)idev.nTable, nConn.SExtRef, out nOnPinTo);
				}

				nConn.TPin = nOnPinTo;
				int nOnPinFrom = 0;
				bool IsTargetSecond = IsConnectionAllowed(nConn.SExtRef, (EZPRecord)ezXLine.nTable, (EZPRecord)idev.nTable, nConn.TExtRef, out nOnPinFrom);
				nConn.SPin = nOnPinFrom;


				if(GetPinDev(ezXLine, idev, out nOnPinFrom, out nOnPinTo))
				{
					nConn.SPin = nOnPinFrom;
					nConn.TPin = nOnPinTo;

					int toPin;
					if (nConn.TTag == "BUS")
					{
						VerifyToPinBusConnection(nConn.TIID, out toPin);
						nConn.TPin = toPin;
					}

					string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ",
					 nConn.STag,
					 nConn.SExtRef,
					 nConn.SIID,
					 nConn.SPin,
					 nConn.TTag,
					 nConn.TExtRef,
					 nConn.TIID,
					 nConn.TPin);
					ezXLine.connectionXML.Add(strConn);
				}
				if(IsSourceSecond)
				{
					if (IsTargetSecond)
					{
						int toPin;
						if (nConn.TTag == "BUS")
						{
							VerifyToPinBusConnection(nConn.TIID, out toPin);
							nConn.TPin = toPin;
						}
						string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ",
						 nConn.STag,
						 nConn.SExtRef,
						 nConn.SIID,
						 nConn.SPin,
						 nConn.TTag,
						 nConn.TExtRef,
						 nConn.TIID,
						 nConn.TPin);
						ezXLine.connectionXML.Add(strConn);
					}
				}
			}
		
		}
		/// <summary>
		/// Connects a busway's two ends to their breakers or buses using the same pin-table steps
		/// as lines. The difference is that GetPinDev only adjusts pins here, and an element is
		/// written only when both pin-table checks return true.
		/// </summary>
		private void HandleImpedanceConnections1(EZBusWay ezBusWay)
		{
			Hashtable compPropHT = (Hashtable)m_EZPReader.compPropHT[ezBusWay.nTable];
			uint iBranchIID = 0;

			//Check with Breakers 
			if (string.Compare("0", ezBusWay.AToBrkr) != 0)
			{
				uint.TryParse(ezBusWay.AToBrkr, out iBranchIID);
			}
			else if (string.Compare("0", ezBusWay.AToBusRec) != 0)
			{
				uint.TryParse(ezBusWay.AToBusRec, out iBranchIID);
			}

			if (m_ComponentToClass.ContainsKey(iBranchIID.ToString()))
			{
				int nFrom = 0;
				IDevice idev = (IDevice)m_ComponentToClass[iBranchIID.ToString()];
				EZConnection nConn = new EZConnection();
				int.TryParse(ezBusWay.nAddress, out nFrom);

				nConn.SID = ezBusWay.nName;
				nConn.SIID = ezBusWay.nAddress;
				nConn.SExtRef = ezBusWay.nAddress;
				nConn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezBusWay.nTable].ToString();
				nConn.SPin = 0;
				nConn.TID = idev.nName;
				nConn.TIID = idev.nAddress;
				nConn.TExtRef = idev.nAddress;
				nConn.TTag = GetXmlTag((EZPRecord)idev.nTable);
				nConn.TPin = 0;
				int nOnPinTo = -1;
				bool IsSourceSecond = false;
				if (GetComponentWithBus((EZPRecord)idev.nTable))
				{
					nOnPinTo = 1;
					IsSourceSecond = true;
				}
				else
				{
					IsSourceSecond = IsConnectionAllowed(nConn.TExtRef, (EZPRecord)idev.nTable, (EZPRecord)ezBusWay.nTable, nConn.SExtRef, out nOnPinTo);
				}

				nConn.TPin = nOnPinTo;
				int nOnPinFrom = 0;
				bool IsTargetSecond = IsConnectionAllowed(nConn.SExtRef, (EZPRecord)ezBusWay.nTable, (EZPRecord)idev.nTable, nConn.TExtRef, out nOnPinFrom);
				nConn.SPin = nOnPinFrom;

				// A true result from GetPinDev overrides both pins but does not write anything by
				// itself.
				if(GetPinDev(ezBusWay, idev, out nOnPinFrom, out nOnPinTo))
				{
					nConn.SPin = nOnPinFrom;
					nConn.TPin = nOnPinTo;
				}

				// Only this block writes a busway element. If either end of the pairing was
				// rejected as a repeat, that end of the busway produces no element.
				if(IsSourceSecond)
				{
					if (IsTargetSecond)
					{
						int toPin;
						if (nConn.TTag == "BUS")
						{
							VerifyToPinBusConnection(nConn.TIID, out toPin);
							nConn.TPin = toPin;
						}
						string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ",
						 nConn.STag,
						 nConn.SExtRef,
						 nConn.SIID,
						 nConn.SPin,
						 nConn.TTag,
						 nConn.TExtRef,
						 nConn.TIID,
						 nConn.TPin);
						ezBusWay.connectionXML.Add(strConn);
					}
				}
			}

			// The From end repeats the same steps. It starts from id 0 so a "0"/"0" pair cannot
			// reuse the To end's id.
			iBranchIID = 0;
			//Check with Breakers 
			if (string.Compare("0", ezBusWay.AFromBrkr) != 0)
			{
				uint.TryParse(ezBusWay.AFromBrkr, out iBranchIID);
			}
			else if (string.Compare("0", ezBusWay.AFromBusRec) != 0)
			{
				uint.TryParse(ezBusWay.AFromBusRec, out iBranchIID);
			}

			if (m_ComponentToClass.ContainsKey(iBranchIID.ToString()))
			{
				int nFrom = 0;
				IDevice idev = (IDevice)m_ComponentToClass[iBranchIID.ToString()];
				EZConnection nConn = new EZConnection();
				int.TryParse(ezBusWay.nAddress, out nFrom);

				nConn.SID = ezBusWay.nName;
				nConn.SIID = ezBusWay.nAddress;
				nConn.SExtRef = ezBusWay.nAddress;
				nConn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezBusWay.nTable].ToString();
				nConn.SPin = 0;
				nConn.TID = idev.nName;
				nConn.TIID = idev.nAddress;
				nConn.TExtRef = idev.nAddress;
				nConn.TTag = GetXmlTag((EZPRecord)idev.nTable);
				nConn.TPin = 0;
				int nOnPinTo = -1;
				bool IsSourceSecond = false;
				if (GetComponentWithBus((EZPRecord)idev.nTable))
				{
					nOnPinTo = 1;
					IsSourceSecond = true;
				}
				else
				{
					IsSourceSecond = IsConnectionAllowed(nConn.TExtRef, (EZPRecord)ezBusWay.nTable, (EZPRecord)idev.nTable, nConn.SExtRef, out nOnPinTo);
				}

				nConn.TPin = nOnPinTo;
				int nOnPinFrom = 0;
				bool IsTargetSecond = IsConnectionAllowed(nConn.SExtRef, (EZPRecord)ezBusWay.nTable, (EZPRecord)idev.nTable, nConn.TExtRef, out nOnPinFrom);
				nConn.SPin = nOnPinFrom;

				if(GetPinDev(ezBusWay, idev, out nOnPinFrom, out nOnPinTo))
				{
					nConn.SPin = nOnPinFrom;
					nConn.TPin = nOnPinTo;
				}
				
				if(IsSourceSecond)
				{
					if (IsTargetSecond)
					{
						int toPin;
						if (nConn.TTag == "BUS")
						{
							VerifyToPinBusConnection(nConn.TIID, out toPin);
							nConn.TPin = toPin;
						}
						string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ",
						 nConn.STag,
						 nConn.SExtRef,
						 nConn.SIID,
						 nConn.SPin,
						 nConn.TTag,
						 nConn.TExtRef,
						 nConn.TIID,
						 nConn.TPin);
						ezBusWay.connectionXML.Add(strConn);
					}
				}
			}
		}
		/// <summary>
		/// Handle 3 winding trans connections
		/// </summary>
		/// <param name="ezXForm3w"></param>
		private void Handle3WindingTrans1(EZXFORM3W ezXForm3w)
		{
			// Handles the primary, secondary and tertiary windings in that order, each linked to
			// its breaker or else its bus record, with the same flag-gated steps as busways.
			Hashtable compPropHT = (Hashtable)m_EZPReader.compPropHT[ezXForm3w.nTable];
			uint iBranchIID = 0;

			//Check with Breakers 
			if (string.Compare("0", ezXForm3w.APrimBrkr) != 0)
			{
				uint.TryParse(ezXForm3w.APrimBrkr, out iBranchIID);
			}
			else if (string.Compare("0", ezXForm3w.APriBusRec) != 0)
			{
				uint.TryParse(ezXForm3w.APriBusRec, out iBranchIID);
			}

			if (m_ComponentToClass.ContainsKey(iBranchIID.ToString()))
			{
				int nFrom = 0;
				IDevice idev = (IDevice)m_ComponentToClass[iBranchIID.ToString()];
				EZConnection nConn = new EZConnection();
				int.TryParse(ezXForm3w.nAddress, out nFrom);

				nConn.SID = ezXForm3w.nName;
				nConn.SIID = ezXForm3w.nAddress;
				nConn.SExtRef = ezXForm3w.nAddress;
				nConn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezXForm3w.nTable].ToString();
				nConn.SPin = 0;
				nConn.TID = idev.nName;
				nConn.TIID = idev.nAddress;
				nConn.TExtRef = idev.nAddress;
				// The tag comes straight from Helper.EZToEtapDevHash, so RECORD21 and RECORD22
				// targets keep their own tags here.
				nConn.TTag = Helper.EZToEtapDevHash[(EZPRecord)idev.nTable].ToString();
				nConn.TPin = 0;
				int nOnPinTo = -1;
				bool IsSourceSecond = false;
				// Only an exact RECORD2 target gets the fixed pin 1. RECORD21 and RECORD22 targets
				// go through IsConnectionAllowed instead.
				if (idev.nTable == (int)EZPRecord.RECORD2)
				{
					nOnPinTo = 1;
					IsSourceSecond = true;
				}
				else
				{
					IsSourceSecond = IsConnectionAllowed(nConn.TExtRef, (EZPRecord)idev.nTable, (EZPRecord)ezXForm3w.nTable, nConn.SExtRef, out nOnPinTo);
				}
				
				nConn.TPin = nOnPinTo;
				int nOnPinFrom = 0;
				bool IsTargetSecond = IsConnectionAllowed(nConn.SExtRef, (EZPRecord)ezXForm3w.nTable, (EZPRecord)idev.nTable, nConn.TExtRef, out nOnPinFrom);
				nConn.SPin = nOnPinFrom;

				if(GetPinDev(ezXForm3w, idev, out nOnPinFrom, out nOnPinTo))
				{
					nConn.SPin = nOnPinFrom;
					nConn.TPin = nOnPinTo;
				}
				if(IsSourceSecond)
				{
					if (IsTargetSecond)
					{
						int toPin;
						if (nConn.TTag == "BUS")
						{
							VerifyToPinBusConnection(nConn.TIID, out toPin);
							nConn.TPin = toPin;
						}
						string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ",
						 nConn.STag,
						 nConn.SExtRef,
						 nConn.SIID,
						 nConn.SPin,
						 nConn.TTag,
						 nConn.TExtRef,
						 nConn.TIID,
						 nConn.TPin);
						ezXForm3w.connectionXML.Add(strConn);
					}
				}
			}
			// The secondary winding uses ASecBrkr or ASecBusRec with the same steps as the
			// primary.
			iBranchIID = 0;
			//Check with Breakers 
			if (string.Compare("0", ezXForm3w.ASecBrkr) != 0)
			{
				uint.TryParse(ezXForm3w.ASecBrkr, out iBranchIID);
			}
			else if (string.Compare("0", ezXForm3w.ASecBusRec) != 0)
			{
				uint.TryParse(ezXForm3w.ASecBusRec, out iBranchIID);
			}

			if (m_ComponentToClass.ContainsKey(iBranchIID.ToString()))
			{
				int nFrom = 0;
				IDevice idev = (IDevice)m_ComponentToClass[iBranchIID.ToString()];
				EZConnection nConn = new EZConnection();
				int.TryParse(ezXForm3w.nAddress, out nFrom);

				nConn.SID = ezXForm3w.nName;
				nConn.SIID = ezXForm3w.nAddress;
				nConn.SExtRef = ezXForm3w.nAddress;
				nConn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezXForm3w.nTable].ToString();
				nConn.SPin = 0;
				nConn.TID = idev.nName;
				nConn.TIID = idev.nAddress;
				nConn.TExtRef = idev.nAddress;
				nConn.TTag = Helper.EZToEtapDevHash[(EZPRecord)idev.nTable].ToString();
				nConn.TPin = 0;
				int nOnPinTo = -1;
				bool IsSourceSecond = false;
				if (idev.nTable == (int)EZPRecord.RECORD2)
				{
					nOnPinTo = 1;
					IsSourceSecond = true;
				}
				else
				{
					IsSourceSecond = IsConnectionAllowed(nConn.TExtRef, (EZPRecord)idev.nTable, (EZPRecord)ezXForm3w.nTable, nConn.SExtRef, out nOnPinTo);
				}
				
				nConn.TPin = nOnPinTo;
				int nOnPinFrom = 0;
				bool IsTargetSecond = IsConnectionAllowed(nConn.SExtRef, (EZPRecord)ezXForm3w.nTable, (EZPRecord)idev.nTable, nConn.TExtRef, out nOnPinFrom);
				nConn.SPin = nOnPinFrom;

				if(GetPinDev(ezXForm3w, idev, out nOnPinFrom, out nOnPinTo))
				{
					nConn.SPin = nOnPinFrom;
					nConn.TPin = nOnPinTo;
				}
				if(IsSourceSecond)
				{
					if (IsTargetSecond)
					{
						int toPin;
						if (nConn.TTag == "BUS")
						{
							VerifyToPinBusConnection(nConn.TIID, out toPin);
							nConn.TPin = toPin;
						}
						string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ",
						 nConn.STag,
						 nConn.SExtRef,
						 nConn.SIID,
						 nConn.SPin,
						 nConn.TTag,
						 nConn.TExtRef,
						 nConn.TIID,
						 nConn.TPin);
						ezXForm3w.connectionXML.Add(strConn);
					}
				}
			}
			// The tertiary winding uses ATerBrkr or ATerBusRec. Because it runs last, it sees the
			// pins the primary and secondary already claimed on shared targets.
			iBranchIID = 0;
			//Check with Breakers 
			if (string.Compare("0", ezXForm3w.ATerBrkr) != 0)
			{
				uint.TryParse(ezXForm3w.ATerBrkr, out iBranchIID);
			}
			else if (string.Compare("0", ezXForm3w.ATerBusRec) != 0)
			{
				uint.TryParse(ezXForm3w.ATerBusRec, out iBranchIID);
			}

			if (m_ComponentToClass.ContainsKey(iBranchIID.ToString()))
			{
				int nFrom = 0;
				IDevice idev = (IDevice)m_ComponentToClass[iBranchIID.ToString()];
				EZConnection nConn = new EZConnection();
				int.TryParse(ezXForm3w.nAddress, out nFrom);

				nConn.SID = ezXForm3w.nName;
				nConn.SIID = ezXForm3w.nAddress;
				nConn.SExtRef = ezXForm3w.nAddress;
				nConn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezXForm3w.nTable].ToString();
				nConn.SPin = 0;
				nConn.TID = idev.nName;
				nConn.TIID = idev.nAddress;
				nConn.TExtRef = idev.nAddress;
				nConn.TTag = Helper.EZToEtapDevHash[(EZPRecord)idev.nTable].ToString();
				nConn.TPin = 0;
				int nOnPinTo = -1;
				bool IsSourceSecond = false;
				if (idev.nTable == (int)EZPRecord.RECORD2)
				{
					nOnPinTo = 1;
					IsSourceSecond = true;
				}
				else
				{
					IsSourceSecond = IsConnectionAllowed(nConn.TExtRef, (EZPRecord)idev.nTable, (EZPRecord)ezXForm3w.nTable, nConn.SExtRef, out nOnPinTo);
				}
				
				nConn.TPin = nOnPinTo;
				int nOnPinFrom = 0;
				bool IsTargetSecond = IsConnectionAllowed(nConn.SExtRef, (EZPRecord)ezXForm3w.nTable, (EZPRecord)idev.nTable, nConn.TExtRef, out nOnPinFrom);
				nConn.SPin = nOnPinFrom;

				if(GetPinDev(ezXForm3w, idev, out nOnPinFrom, out nOnPinTo))
				{
					nConn.SPin = nOnPinFrom;
					nConn.TPin = nOnPinTo;
				}
				if(IsSourceSecond)
				{
					if (IsTargetSecond)
					{
						int toPin;
						if (nConn.TTag == "BUS")
						{
							VerifyToPinBusConnection(nConn.TIID, out toPin);
							nConn.TPin = toPin;
						}
						string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ",
						 nConn.STag,
						 nConn.SExtRef,
						 nConn.SIID,
						 nConn.SPin,
						 nConn.TTag,
						 nConn.TExtRef,
						 nConn.TIID,
						 nConn.TPin);
						ezXForm3w.connectionXML.Add(strConn);
					}
				}
			}
		}


		/// <summary>
		/// Only the y values are compared; the x values do not affect the result. For a source, a
		/// from-point below the to-point (larger y) gives 180 and one above gives 0. For a
		/// non-source the results are swapped. Equal y values give 0 in both cases.
		/// </summary>
		private int GetRotation(double xTo, double yTo, double xFrom, double yFrom, bool bSource)
		{
			int nROtation = 0;
			
			if (bSource)
			{
				if (yFrom > yTo)
				{
					return nROtation = 180;
				}
				else if (yFrom < yTo)
				{
					return nROtation = 0;
				}
			}
			else
			{
				if (yFrom > yTo)
				{
					return nROtation = 0;
				}
				else if (yFrom < yTo)
				{
					return nROtation = 180;
				}
			}

			return nROtation;
		}
		private int GetRotation(int intAngleValue)
		{
			int nROtation = 0;
			// The hex text "0000" + X2 + "00" parses back to ((v >> 8) & 0xF0) * 256, which equals
			// v & 0xF000. For example, v = 0x2345 gives 0x23 & 0xF0 = 0x20, then "00002000", which
			// is 8192.
			string _7and8nibbles = String.Format("{0:X2}{1:X2}{2:X2}{3:X2}", 0, 0, (intAngleValue >> 8) & 0xF0, 0);
			int _7and8valueOfnibbles = Int32.Parse(_7and8nibbles, System.Globalization.NumberStyles.HexNumber);
			// Only bits 12 to 15 matter. The values 0x0000, 0x1000, 0x2000 and 0x3000 give 0, 90,
			// 180 and 270 degrees, and any other value falls back to 0.
			switch (_7and8valueOfnibbles)
			{
				case 0:
					nROtation = 0;
					break;
				case 4096:
					nROtation = 90;
					break;
				case 8192:
					nROtation = 180;
					break;
				case 12288:
					nROtation = 270;
					break;
				default:
					nROtation = 0;
					break;
			}
			return nROtation;
		}
		private string ConvertHexToStringMul(object objPropvalue, int multiply)
		{
			// A null property becomes an empty string before the conversion, so
			// ConvertHexToFloatMul never receives null from this wrapper.
			string oldRatio = objPropvalue != null ? objPropvalue.ToString() : string.Empty;
			oldRatio = ConvertHexToFloatMul(oldRatio, multiply);
			return oldRatio;
		}
		private string ConvertHexToString(object objPropValue, int multiply)
		{
			// Same null-to-empty rule as above, passing the multiplier on to ConvertHexToFloatStr.
			string oldRatio = objPropValue != null ? objPropValue.ToString() : string.Empty;
			oldRatio = ConvertHexToFloatStr(oldRatio, multiply);
			return oldRatio;
		}
		private string ConvertHexToString(object objPropValue)
		{
			// Same null-to-empty rule, using the ConvertHexToFloatStr overload that takes no
			// multiplier.
			string oldRatio = objPropValue != null ? objPropValue.ToString() : string.Empty;
			oldRatio = ConvertHexToFloatStr(oldRatio);
			return oldRatio;
		}
		/// <summary>
		/// Collapses RECORD21 and RECORD22 to RECORD2 and returns every other record unchanged.
		/// </summary>
		private EZPRecord GetEZPRecord(EZPRecord record)
		{
			switch (record)
			{
				case EZPRecord.RECORD2:
				case EZPRecord.RECORD21:
				case EZPRecord.RECORD22:
					return EZPRecord.RECORD2;
				default:
					return record;
			}
		}
		/// <summary>
		/// Uses the same collapse as GetEZPRecord before reading the tag from
		/// Helper.EZToEtapDevHash.
		/// </summary>
		private string GetXmlTag(EZPRecord record)
		{
			switch (record)
			{
				case EZPRecord.RECORD2:
				case EZPRecord.RECORD21:
				case EZPRecord.RECORD22:
					return Helper.EZToEtapDevHash[EZPRecord.RECORD2].ToString();
				default:
					return Helper.EZToEtapDevHash[record].ToString();
			}
		}

		
		/// <summary>
		/// Returns true for exactly the three records that GetXmlTag writes with the RECORD2 tag.
		/// The handlers use this to give such targets pin 1.
		/// </summary>
		private bool GetComponentWithBus(EZPRecord record)
		{
			switch (record)
			{
				case EZPRecord.RECORD2:
				case EZPRecord.RECORD21:
				case EZPRecord.RECORD22:
					return true;
				default:
					return false;
			}
		}
		private int GetRandomNum(string seed)
		{
			int newSeed = 0;

			if (int.TryParse(seed, out newSeed))
			{
				// A numeric seed reseeds the shared random field, so the same seed text always
				// yields the same first value.
				random = new Random(newSeed);
			}

			// A non-numeric seed continues the existing sequence, which requires random to be
			// non-null already. Next returns a value from 0 up to, but not including,
			// int.MaxValue.
			return random.Next();  
		}
		/// <summary>
		/// Widens the X and Y bounds independently, each by its own 10000-outside rule.
		/// </summary>
		private void SetEZPXY(int x, int y)
		{
			SetEZPX(x);
			SetEZPY(y);
		}
		private void SetEZPX(string x)
		{
			int intX = 0;
			// Unparsable text becomes 0. That value can still widen the bounds if 0 lies more than
			// 10000 outside them.
			int.TryParse(x, out intX);
            SetEZPX(intX);
			
		}

		
		private void SetEZPY(string y)
		{
			int intY = 0;
			// Same as the X overload: unparsable text becomes 0 before the bound check.
			int.TryParse(y, out intY);
            SetEZPY(intY);
			
		}

		/// <summary>
		/// Decodes a hex string of 8-character groups into a list of int values. A null input, or a
		/// value whose length is not a multiple of 8, yields an empty list. A non-hex character
		/// makes byte.Parse throw.
		/// </summary>
		private ArrayList GraphicInfoToLocation(string graphicInfo)
		{
			ArrayList loc = new ArrayList();
			if (graphicInfo == null)
				return loc;
			// If an '=' is present, only the text between the first and second '=' is decoded.
			string[] splitProps = graphicInfo.Split(new char[] { '=' });
			if (splitProps.Count() > 1)
				graphicInfo = splitProps[1];
			if (graphicInfo.Length % 8 == 0)
			{
				for (int i = 0; i < graphicInfo.Length; i = i + 8)
				{
					string sub = graphicInfo.Substring(i, 8);
					byte[] b = new byte[4];
					for (int j = 0; j < 4; j++)
					{
						string hex = sub.Substring(j * 2, 2);
						// The bytes are taken in text order. BitConverter then reads them in
						// machine byte order, so on a little-endian machine "10000000" becomes 16.
						b[j] = byte.Parse(hex, System.Globalization.NumberStyles.HexNumber);

					}
					int ans = BitConverter.ToInt32(b, 0);
					// Each group and its decoded value are written to the console as they are
					// added.
					System.Console.WriteLine(sub + " --> " + ans);
					loc.Add(ans);
				}
			}

			 return loc;
		}

		/// <summary>
		/// If either id is not an integer, the method returns false with pin 0 and nothing is
		/// recorded in m_DevPinsDev.
		/// </summary>
		private bool IsConnectionAllowed(string devid, EZPRecord devRec, EZPRecord toDevRec, string toDev, out int pin)
		{
			int intDevId = -1;
			pin = 0;

			if (int.TryParse(devid, out intDevId))
			{
				int intToDevId = -1;
				if (int.TryParse(toDev, out intToDevId))
					return IsConnectionAllowed(intDevId, devRec, toDevRec, intToDevId, out pin);
			}
			return false;
		}

		/// <summary>
		/// The first time a device is seen, its neighbour is stored on pin 0 and the call returns
		/// true with pin 0. Later calls return pin 0 if the neighbour is already on some pin, with
		/// true for a RECORD2 neighbour and false otherwise. Otherwise they return true and record
		/// the neighbour on the free pin that was found.
		/// </summary>
		private bool IsConnectionAllowed(int dev, EZPRecord devRec, EZPRecord toDevRec, int toDev, out int pin)
		{
			bool bConn = true;
			
			pin = 0;
			// m_DevPinsDev maps a device id to a Hashtable of pin number to neighbour id. Later
			// calls for the same device add to that table.
			if (m_DevPinsDev.ContainsKey(dev))
			{
				Hashtable pinToDev = (Hashtable)m_DevPinsDev[dev];
				// ContainsValue compares the boxed ints by value, so it finds the neighbour on any
				// pin.
				if (pinToDev.ContainsValue(toDev))
				{
					if (toDevRec == EZPRecord.RECORD2)
					{
						bConn = true;
					}
					else
					{
						bConn = false;
					}
				}
				else
				{
					bConn = true;
					// GetEmptyPin receives devRec, the record of the device whose pins are being
					// filled. toDevRec is used only in the repeat case above.
					pin = GetEmptyPin(pinToDev, devRec, toDev);
					if (pin >= 0)
					{
						Hashtable hashPinToDev = (Hashtable)m_DevPinsDev[dev];
						// If the chosen pin is already taken, the neighbour is not stored, but the
						// call still returns true with that pin. For example, a two-pin device
						// whose pins 0 and 1 hold other ids gets pin 0 back.
						if (!hashPinToDev.ContainsKey(pin))
						{
							hashPinToDev.Add(pin, toDev);
						}
					}

				}
			}
			else
			{
				// On first sight of a device its table starts with the neighbour on pin 0. pin
				// keeps its default of 0 and the method returns true.
				Hashtable hashPinDev = new Hashtable();
				hashPinDev.Add(0, toDev);
				m_DevPinsDev.Add(dev, hashPinDev);
			}
			return bConn;
		}

		private int GetEmptyPin(Hashtable pinToDev, EZPRecord curDev, int toDev)
		{
			int pin = 0;
			// MaxPinAllowed gives the pin count for the record. A count of zero or less skips the
			// loop and returns pin 0.
			int pinAllowed = MaxPinAllowed(curDev);

			if (pinAllowed > 0)
			{
				for (int i = 0; i < pinAllowed; i++)
				{
					// For RECORD6 and RECORD7, a neighbour that is an IProtDev decides the pin
					// directly: 1 when GetToDev matches toDev, 0 when GetFromDev matches. This is
					// checked before the pin table is read.
					if (curDev == EZPRecord.RECORD6 || curDev == EZPRecord.RECORD7)
					{
						if (m_ComponentToClass.ContainsKey(toDev.ToString()))
						{
							IDevice idev = m_ComponentToClass[toDev.ToString()] as IDevice;
							IProtDev idevProt = idev as IProtDev;

							if (idevProt != null)
							{
								if (idevProt.GetToDev() == toDev)
								{
									return 1;
								}
								else if (idevProt.GetFromDev() == toDev)
								{
									return 0;
								}
							}
						}
					}


					// The first pin index missing from the table is treated as free. For example,
					// with pins 0 and 2 taken, a three-pin device gets pin 1.
					if (!pinToDev.ContainsKey(i))
						return i;

					// A pin that already holds this same neighbour is returned as well, so a
					// repeat lookup lands on the same pin.
					object o = pinToDev[i];
					if (o != null)
					{
						int devOnpin = -1;
						if (int.TryParse(o.ToString(), out devOnpin))
						{
							if (devOnpin == toDev)
							{
								return i;
							}
						}

					}
				}
			}
			// When every pin is taken by other neighbours, the result falls back to 0.
			return pin;
		}
	}
}
