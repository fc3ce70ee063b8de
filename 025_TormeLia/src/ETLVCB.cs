/*
 * Holds one circuit breaker's settings, library data and short-circuit results as string values in
 * the inherited m_Props slot array, filled by InitProps("LVCB") in the constructor. Nearly every
 * property reads or writes the Val of one fixed slot, so a property's meaning depends entirely on
 * its index. A few setters cut overlong text to 12 or 25 characters and append a logged error to
 * m_MsgList instead of failing. Reading LibHeaderData first rebuilds slot 100 from other slots
 * through SetLibHeader, Standard and LVCBTypeNames. MProps lists each slot's XmlTag in index
 * order.
 */
using TELTERIX;
using System;
using System.Text;
namespace TormeLia
{
	public class ETLVCB : ETCommonProps
	{

		/// <summary>
		/// Every property indexes m_Props directly, so InitProps must have built the slot array
		/// before any property is touched; the array it creates must reach at least index 119, the
		/// highest index used here.
		/// </summary>
		public ETLVCB()
		{
			this.InitProps("LVCB");
		}


		/// <summary>
		/// Slots 0 to 6 hold the ANSI group; SetLibHeader reads ansiVoltage and ansiInterrupting
		/// from it when ElectricalStandard is 0.
		/// </summary>
		public string ansiCurrent
		{
			get
			{
				return this.m_Props[0].Val;
			}
			set
			{
				this.m_Props[0].Val = value;
			}
		}

		public string ansiInterrupting
		{
			get
			{
				return this.m_Props[1].Val;
			}
			set
			{
				this.m_Props[1].Val = value;
			}
		}

		public string ansiLibModified
		{
			get
			{
				return this.m_Props[2].Val;
			}
			set
			{
				this.m_Props[2].Val = value;
			}
		}

		public string ansiMFR
		{
			get
			{
				return this.m_Props[3].Val;
			}
			set
			{
				// The value is checked and truncated through a local so the finally block can
				// store whichever form survives. For example, a 15-character value stores its
				// first 12 characters, and the full original goes into the logged message.
				string str = value;
				try
				{
					try
					{
						// A null value makes str.Length throw NullReferenceException, which
						// derives from SystemException, so it is logged through the same catch and
						// null is still stored by the finally block.
						if (str.Length > 12)
						{
							str = value.Substring(0, 12);
							// The exception is thrown only to be caught a few lines below; the
							// setter never lets it reach the caller.
							throw new SystemException(string.Concat("ER_ansiMFRLenExceeded,", value));
						}
					}
					catch (SystemException systemException)
					{
						// Errors accumulate in m_MsgList, each followed by mk_Sep, so several
						// rejected values in one pass produce one combined message list.
						this.m_MsgList = string.Concat(this.m_MsgList, this.m_GU.LogError(this.m_RM, systemException), mk_Sep);
					}
				}
				finally
				{
					// Runs on every path, so the slot is always written: unchanged when the length
					// is 12 or less, truncated when it is longer.
					this.m_Props[3].Val = str;
				}
			}

		}

		public string ansiTestPF
		{
			get
			{
				return this.m_Props[4].Val;
			}
			set
			{
				this.m_Props[4].Val = value;
			}
		}

		public string ansiTypeClass
		{
			get
			{
				return this.m_Props[5].Val;
			}
			set
			{
				// Same 12-character truncate-and-log pattern as ansiMFR, applied to slot 5.
				string str = value;
				try
				{
					try
					{
						if (str.Length > 12)
						{
							str = value.Substring(0, 12);
							throw new SystemException(string.Concat("ER_ansiTypeClassLenExceeded,", value));
						}
					}
					catch (SystemException systemException)
					{
						this.m_MsgList = string.Concat(this.m_MsgList, this.m_GU.LogError(this.m_RM, systemException), mk_Sep);
					}
				}
				finally
				{
					this.m_Props[5].Val = str;
				}
			}
		}

		public string ansiVoltage
		{
			get
			{
				return this.m_Props[6].Val;
			}
			set
			{
				this.m_Props[6].Val = value;
			}
		}

		public string Checker
		{
			get
			{
				return this.m_Props[7].Val;
			}
			set
			{
				this.m_Props[7].Val = value;
			}
		}

		public string CheckerH1
		{
			get
			{
				return this.m_Props[8].Val;
			}
			set
			{
				this.m_Props[8].Val = value;
			}
		}

		public string CheckerReliablePage
		{
			get
			{
				return this.m_Props[9].Val;
			}
			set
			{
				this.m_Props[9].Val = value;
			}
		}

		public string CheckerRemarksPage
		{
			get
			{
				return this.m_Props[10].Val;
			}
			set
			{
				this.m_Props[10].Val = value;
			}
		}

		/// <summary>
		/// Slot 11 is parsed as a number by SetLibHeader and Standard: 0 selects the ANSI values
		/// and the "ANSI" label, and any other number selects IEC. A non-numeric string makes those
		/// conversions throw.
		/// </summary>
		public string ElectricalStandard
		{
			get
			{
				return this.m_Props[11].Val;
			}
			set
			{
				this.m_Props[11].Val = value;
			}
		}

		public string FromElement
		{
			get
			{
				return this.m_Props[12].Val;
			}
			set
			{
				this.m_Props[12].Val = value;
			}
		}

		public string Fused
		{
			get
			{
				return this.m_Props[13].Val;
			}
			set
			{
				this.m_Props[13].Val = value;
			}
		}

		/// <summary>
		/// Slots 14 to 21 hold the IEC group; SetLibHeader reads iecVoltage and iecBreaking from it
		/// when ElectricalStandard is not 0.
		/// </summary>
		public string iecBreaking
		{
			get
			{
				return this.m_Props[14].Val;
			}
			set
			{
				this.m_Props[14].Val = value;
			}
		}

		public string iecCurrent
		{
			get
			{
				return this.m_Props[15].Val;
			}
			set
			{
				this.m_Props[15].Val = value;
			}
		}

		public string iecLibModified
		{
			get
			{
				return this.m_Props[16].Val;
			}
			set
			{
				this.m_Props[16].Val = value;
			}
		}

		public string iecMaking
		{
			get
			{
				return this.m_Props[17].Val;
			}
			set
			{
				this.m_Props[17].Val = value;
			}
		}

		public string iecMFR
		{
			get
			{
				return this.m_Props[18].Val;
			}
			set
			{
				// Same 12-character truncate-and-log pattern as ansiMFR, applied to slot 18.
				string str = value;
				try
				{
					try
					{
						if (str.Length > 12)
						{
							str = value.Substring(0, 12);
							throw new SystemException(string.Concat("ER_iecMFRLenExceeded,", value));
						}
					}
					catch (SystemException systemException)
					{
						this.m_MsgList = string.Concat(this.m_MsgList, this.m_GU.LogError(this.m_RM, systemException), mk_Sep);
					}
				}
				finally
				{
					this.m_Props[18].Val = str;
				}
			}
		}

		public string iecTimeDelay
		{
			get
			{
				return this.m_Props[19].Val;
			}
			set
			{
				this.m_Props[19].Val = value;
			}
		}

		public string iecTypeClass
		{
			get
			{
				return this.m_Props[20].Val;
			}
			set
			{
				// Same 12-character truncate-and-log pattern, applied to slot 20.
				string str = value;
				try
				{
					try
					{
						if (str.Length > 12)
						{
							str = value.Substring(0, 12);
							throw new SystemException(string.Concat("ER_iecTypeClassLenExceeded,", value));
						}
					}
					catch (SystemException systemException)
					{
						this.m_MsgList = string.Concat(this.m_MsgList, this.m_GU.LogError(this.m_RM, systemException), mk_Sep);
					}
				}
				finally
				{
					this.m_Props[20].Val = str;
				}
			}
		}

		public string iecVoltage
		{
			get
			{
				return this.m_Props[21].Val;
			}
			set
			{
				this.m_Props[21].Val = value;
			}
		}

		public string Ithr
		{
			get
			{
				return this.m_Props[22].Val;
			}
			set
			{
				this.m_Props[22].Val = value;
			}
		}

		public string RCShortCircuitCurrent
		{
			get
			{
				return this.m_Props[23].Val;
			}
			set
			{
				this.m_Props[23].Val = value;
			}
		}

		public string RevCtrl
		{
			get
			{
				return this.m_Props[24].Val;
			}
			set
			{
				this.m_Props[24].Val = value;
			}
		}

		public string Status
		{
			get
			{
				return this.m_Props[25].Val;
			}
			set
			{
				this.m_Props[25].Val = value;
			}
		}

		public string Tkr
		{
			get
			{
				return this.m_Props[26].Val;
			}
			set
			{
				this.m_Props[26].Val = value;
			}
		}

		public string ToElement
		{
			get
			{
				return this.m_Props[27].Val;
			}
			set
			{
				this.m_Props[27].Val = value;
			}
		}

		public string TripDeviceType
		{
			get
			{
				return this.m_Props[28].Val;
			}
			set
			{
				this.m_Props[28].Val = value;
			}
		}

		public string TypeOfBreaker
		{
			get
			{
				return this.m_Props[29].Val;
			}
			set
			{
				this.m_Props[29].Val = value;
			}
		}

		public string Description
		{
			get
			{
				return this.m_Props[30].Val;
			}
			set
			{
				this.m_Props[30].Val = value;
			}
		}

		public string EquipmentName
		{
			get
			{
				return this.m_Props[31].Val;
			}
			set
			{
				this.m_Props[31].Val = value;
			}
		}

		public string FDRTag
		{
			get
			{
				return this.m_Props[32].Val;
			}
			set
			{
				this.m_Props[32].Val = value;
			}
		}

		public string FailureRate
		{
			get
			{
				return this.m_Props[33].Val;
			}
			set
			{
				this.m_Props[33].Val = value;
			}
		}

		public string LibRating
		{
			get
			{
				return this.m_Props[34].Val;
			}
			set
			{
				this.m_Props[34].Val = value;
			}
		}

		public string LibSource
		{
			get
			{
				return this.m_Props[35].Val;
			}
			set
			{
				this.m_Props[35].Val = value;
			}
		}

		public string LibType
		{
			get
			{
				return this.m_Props[36].Val;
			}
			set
			{
				this.m_Props[36].Val = value;
			}
		}

		public string LoadSector
		{
			get
			{
				return this.m_Props[37].Val;
			}
			set
			{
				this.m_Props[37].Val = value;
			}
		}

		public string MTTR
		{
			get
			{
				return this.m_Props[38].Val;
			}
			set
			{
				this.m_Props[38].Val = value;
			}
		}

		public string NoOfLoads
		{
			get
			{
				return this.m_Props[39].Val;
			}
			set
			{
				this.m_Props[39].Val = value;
			}
		}

		public string OutageRate
		{
			get
			{
				return this.m_Props[40].Val;
			}
			set
			{
				this.m_Props[40].Val = value;
			}
		}

		public string OutageTime
		{
			get
			{
				return this.m_Props[41].Val;
			}
			set
			{
				this.m_Props[41].Val = value;
			}
		}

		public string PermFailureRate
		{
			get
			{
				return this.m_Props[42].Val;
			}
			set
			{
				this.m_Props[42].Val = value;
			}
		}

		public string ReplaceTime
		{
			get
			{
				return this.m_Props[43].Val;
			}
			set
			{
				this.m_Props[43].Val = value;
			}
		}

		public string SpareAvail
		{
			get
			{
				return this.m_Props[44].Val;
			}
			set
			{
				this.m_Props[44].Val = value;
			}
		}

		public string SwitchTime
		{
			get
			{
				return this.m_Props[45].Val;
			}
			set
			{
				this.m_Props[45].Val = value;
			}
		}

		public string UnitLength
		{
			get
			{
				return this.m_Props[46].Val;
			}
			set
			{
				this.m_Props[46].Val = value;
			}
		}

		public string AnsiIntrWithoutInst
		{
			get
			{
				return this.m_Props[47].Val;
			}
			set
			{
				this.m_Props[47].Val = value;
			}
		}

		public string CheckerPageSetting
		{
			get
			{
				return this.m_Props[48].Val;
			}
			set
			{
				this.m_Props[48].Val = value;
			}
		}

		public string CheckerSC
		{
			get
			{
				return this.m_Props[49].Val;
			}
			set
			{
				this.m_Props[49].Val = value;
			}
		}

		public string ElectroMechInst
		{
			get
			{
				return this.m_Props[50].Val;
			}
			set
			{
				this.m_Props[50].Val = value;
			}
		}

		public string ElectroMechInstPickup
		{
			get
			{
				return this.m_Props[51].Val;
			}
			set
			{
				this.m_Props[51].Val = value;
			}
		}

		public string ElectroMechInstPickup_Label
		{
			get
			{
				return this.m_Props[52].Val;
			}
			set
			{
				this.m_Props[52].Val = value;
			}
		}

		public string ElectroMechLT
		{
			get
			{
				return this.m_Props[53].Val;
			}
			set
			{
				this.m_Props[53].Val = value;
			}
		}

		public string ElectroMechLTBand
		{
			get
			{
				return this.m_Props[54].Val;
			}
			set
			{
				this.m_Props[54].Val = value;
			}
		}

		public string ElectroMechLTBand_Label
		{
			get
			{
				return this.m_Props[55].Val;
			}
			set
			{
				this.m_Props[55].Val = value;
			}
		}

		public string ElectroMechLTPickup
		{
			get
			{
				return this.m_Props[56].Val;
			}
			set
			{
				this.m_Props[56].Val = value;
			}
		}

		public string ElectroMechLTPickup_Label
		{
			get
			{
				return this.m_Props[57].Val;
			}
			set
			{
				this.m_Props[57].Val = value;
			}
		}

		public string ElectroMechST
		{
			get
			{
				return this.m_Props[58].Val;
			}
			set
			{
				this.m_Props[58].Val = value;
			}
		}

		public string ElectroMechSTBand
		{
			get
			{
				return this.m_Props[59].Val;
			}
			set
			{
				this.m_Props[59].Val = value;
			}
		}

		public string ElectroMechSTBand_Label
		{
			get
			{
				return this.m_Props[60].Val;
			}
			set
			{
				this.m_Props[60].Val = value;
			}
		}

		public string ElectroMechSTHBand
		{
			get
			{
				return this.m_Props[61].Val;
			}
			set
			{
				this.m_Props[61].Val = value;
			}
		}

		public string ElectroMechSTHBand_Label
		{
			get
			{
				return this.m_Props[62].Val;
			}
			set
			{
				this.m_Props[62].Val = value;
			}
		}

		public string ElectroMechSTPickup
		{
			get
			{
				return this.m_Props[63].Val;
			}
			set
			{
				this.m_Props[63].Val = value;
			}
		}

		public string ElectroMechSTPickup_Label
		{
			get
			{
				return this.m_Props[64].Val;
			}
			set
			{
				this.m_Props[64].Val = value;
			}
		}

		public string IecServiceBreaking
		{
			get
			{
				return this.m_Props[65].Val;
			}
			set
			{
				this.m_Props[65].Val = value;
			}
		}

		public string Limiter
		{
			get
			{
				return this.m_Props[66].Val;
			}
			set
			{
				this.m_Props[66].Val = value;
			}
		}

		public string McpPickup
		{
			get
			{
				return this.m_Props[67].Val;
			}
			set
			{
				this.m_Props[67].Val = value;
			}
		}

		public string McpPickup_Label
		{
			get
			{
				return this.m_Props[68].Val;
			}
			set
			{
				this.m_Props[68].Val = value;
			}
		}

		public string McpPickupRange
		{
			get
			{
				return this.m_Props[69].Val;
			}
			set
			{
				this.m_Props[69].Val = value;
			}
		}

		public string SizeID
		{
			get
			{
				return this.m_Props[70].Val;
			}
			set
			{
				this.m_Props[70].Val = value;
			}
		}

		public string SstGrd
		{
			get
			{
				return this.m_Props[71].Val;
			}
			set
			{
				this.m_Props[71].Val = value;
			}
		}

		public string SstGrdBand
		{
			get
			{
				return this.m_Props[72].Val;
			}
			set
			{
				this.m_Props[72].Val = value;
			}
		}

		public string SstGrdBand_Label
		{
			get
			{
				return this.m_Props[73].Val;
			}
			set
			{
				this.m_Props[73].Val = value;
			}
		}

		public string SstGrdI2t
		{
			get
			{
				return this.m_Props[74].Val;
			}
			set
			{
				this.m_Props[74].Val = value;
			}
		}

		public string SstGrdPickup
		{
			get
			{
				return this.m_Props[75].Val;
			}
			set
			{
				this.m_Props[75].Val = value;
			}
		}

		public string SstGrdPickup_Label
		{
			get
			{
				return this.m_Props[76].Val;
			}
			set
			{
				this.m_Props[76].Val = value;
			}
		}

		public string SstPhInst
		{
			get
			{
				return this.m_Props[77].Val;
			}
			set
			{
				this.m_Props[77].Val = value;
			}
		}

		public string SstPhInstPickup
		{
			get
			{
				return this.m_Props[78].Val;
			}
			set
			{
				this.m_Props[78].Val = value;
			}
		}

		public string SstPhInstPickup_Label
		{
			get
			{
				return this.m_Props[79].Val;
			}
			set
			{
				this.m_Props[79].Val = value;
			}
		}

		public string SstPhLT
		{
			get
			{
				return this.m_Props[80].Val;
			}
			set
			{
				this.m_Props[80].Val = value;
			}
		}

		/// <summary>
		/// This property uses slot 83, not 81; slots 81 and 82 belong to SstPhLTBand and its label
		/// declared below, and 84 to SstPhLTPickup_Label. Declaration order does not follow slot
		/// order here.
		/// </summary>
		public string SstPhLTPickup
		{
			get
			{
				return this.m_Props[83].Val;
			}
			set
			{
				this.m_Props[83].Val = value;
			}
		}

		public string SstPhLTBand
		{
			get
			{
				return this.m_Props[81].Val;
			}
			set
			{
				this.m_Props[81].Val = value;
			}
		}

		public string SstPhLTBand_Label
		{
			get
			{
				return this.m_Props[82].Val;
			}
			set
			{
				this.m_Props[82].Val = value;
			}
		}

		public string SstPhLTPickup_Label
		{
			get
			{
				return this.m_Props[84].Val;
			}
			set
			{
				this.m_Props[84].Val = value;
			}
		}

		public string SstPhST
		{
			get
			{
				return this.m_Props[85].Val;
			}
			set
			{
				this.m_Props[85].Val = value;
			}
		}

		public string SstPhSTBand
		{
			get
			{
				return this.m_Props[86].Val;
			}
			set
			{
				this.m_Props[86].Val = value;
			}
		}

		public string SstPhSTBand_Label
		{
			get
			{
				return this.m_Props[87].Val;
			}
			set
			{
				this.m_Props[87].Val = value;
			}
		}

		public string SstPhSTI2t
		{
			get
			{
				return this.m_Props[88].Val;
			}
			set
			{
				this.m_Props[88].Val = value;
			}
		}

		public string SstPhSTPickup
		{
			get
			{
				return this.m_Props[89].Val;
			}
			set
			{
				this.m_Props[89].Val = value;
			}
		}

		public string SstPhSTPickup_Label
		{
			get
			{
				return this.m_Props[90].Val;
			}
			set
			{
				this.m_Props[90].Val = value;
			}
		}

		public string SstRatingPlug
		{
			get
			{
				return this.m_Props[91].Val;
			}
			set
			{
				this.m_Props[91].Val = value;
			}
		}

		public string ThermalMagGrdPickup
		{
			get
			{
				return this.m_Props[92].Val;
			}
			set
			{
				this.m_Props[92].Val = value;
			}
		}

		public string ThermalMagGrdTimeDelay
		{
			get
			{
				return this.m_Props[93].Val;
			}
			set
			{
				this.m_Props[93].Val = value;
			}
		}

		public string ThermalMagMagTrip
		{
			get
			{
				return this.m_Props[94].Val;
			}
			set
			{
				this.m_Props[94].Val = value;
			}
		}

		public string ThermalMagMagTrip_Label
		{
			get
			{
				return this.m_Props[95].Val;
			}
			set
			{
				this.m_Props[95].Val = value;
			}
		}

		public string ThermalMagThermalTrip
		{
			get
			{
				return this.m_Props[96].Val;
			}
			set
			{
				this.m_Props[96].Val = value;
			}
		}

		public string TripDeviceModel
		{
			get
			{
				return this.m_Props[97].Val;
			}
			set
			{
				this.m_Props[97].Val = value;
			}
		}

		public string TripDeviceSizeID
		{
			get
			{
				return this.m_Props[98].Val;
			}
			set
			{
				this.m_Props[98].Val = value;
			}
		}

		public string TripDeviceTypeName
		{
			get
			{
				return this.m_Props[99].Val;
			}
			set
			{
				this.m_Props[99].Val = value;
			}
		}

		/// <summary>
		/// Slot 100 is derived data: every read calls SetLibHeader and overwrites the slot, so a
		/// value given through the setter survives only until the next read.
		/// </summary>
		public string LibHeaderData
		{
			get
			{
				// Builds the header before returning, so the result always reflects the current
				// type, manufacturer, rating and trip device slots.
				this.SetLibHeader();
				return this.m_Props[100].Val;
			}
			set
			{
				this.m_Props[100].Val = value;
			}
		}


		/// <summary>
		/// Joins library fields into one pipe-delimited string and stores it in slot 100. For ANSI
		/// with ansiVoltage "480" and ansiInterrupting "65", the rating part is "480-65|", and the
		/// string starts "ANSI|AC|". Every field, including the last, is followed by a pipe, so the
		/// result ends with "|".
		/// </summary>
		public void SetLibHeader()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// The literal AC is always the second field; only the first field changes with
			// ElectricalStandard.
			stringBuilder.AppendFormat("{0}|AC|", (object)this.Standard());
			// LibLVCBType is stored as a numeric string; LVCBTypeNames turns it into display text,
			// or an empty field when it is unknown or unparsable.
			stringBuilder.AppendFormat("{0}|", (object)this.LVCBTypeNames(this.LibLVCBType));
			stringBuilder.AppendFormat("{0}|", (object)this.LibLVCBMFR);
			stringBuilder.AppendFormat("{0}|", (object)this.LibLVCBModel);
			stringBuilder.AppendFormat("{0}|", (object)this.LibMaxkV);
			// This conversion is not guarded, so a non-numeric ElectricalStandard throws here and
			// the exception leaves LibHeaderData's getter; Standard() has already parsed the same
			// slot on the first line.
			if (Convert.ToInt32(this.ElectricalStandard) == 0)
			{
				StringBuilder stringBuilder1 = stringBuilder;
				object[] objArray = new object[] { this.ansiVoltage, this.ansiInterrupting };
				// Voltage and interrupting rating are joined with a hyphen into a single field, so
				// the header always has the same number of fields under either standard.
				stringBuilder1.AppendFormat("{0}-{1}|", objArray);
			}
			else
			{
				StringBuilder stringBuilder2 = stringBuilder;
				object[] objArray1 = new object[] { this.iecVoltage, this.iecBreaking };
				stringBuilder2.AppendFormat("{0}-{1}|", objArray1);
			}
			stringBuilder.AppendFormat("{0}|", (object)this.SizeID);
			stringBuilder.AppendFormat("{0}|", (object)this.TripDeviceTypeName);
			// TripDeviceMFR reads slot 118, declared further down beside the other trip device
			// data.
			stringBuilder.AppendFormat("{0}|", (object)this.TripDeviceMFR);
			stringBuilder.AppendFormat("{0}|", (object)this.TripDeviceModel);
			stringBuilder.AppendFormat("{0}|", (object)this.TripDeviceSizeID);
			// The result is written straight into the slot, bypassing the LibHeaderData setter.
			this.m_Props[100].Val = stringBuilder.ToString();
		}

		public string LibLVCBMFR
		{
			get
			{
				// Slots 113 to 116 hold the library breaker identity; they sit after the
				// short-circuit slots 101 to 112, so indices are not grouped by declaration order.
				return this.m_Props[113].Val;
			}
			set
			{
				// Same truncate-and-log pattern as ansiMFR, but the limit is 25 characters and the
				// messages are built with string.Format.
				string str = value;
				try
				{
					try
					{
						if (str.Length > 25)
						{
							str = value.Substring(0, 25);
							throw new SystemException(string.Format("ER_LibLVCBMFRLenExceeded,{0}", value));
						}
					}
					catch (SystemException systemException)
					{
						this.m_MsgList = string.Format("{0}{1}{2}", this.m_MsgList, this.m_GU.LogError(this.m_RM, systemException), mk_Sep);
					}
				}
				finally
				{
					this.m_Props[113].Val = str;
				}
			}
		}

		public string LibLVCBModel
		{
			get
			{
				return this.m_Props[114].Val;
			}
			set
			{
				// Same 25-character truncate-and-log pattern, applied to slot 114.
				string str = value;
				try
				{
					try
					{
						if (str.Length > 25)
						{
							str = value.Substring(0, 25);
							throw new SystemException(string.Format("ER_LibLVCBModelLenExceeded,{0}", value));
						}
					}
					catch (SystemException systemException)
					{
						this.m_MsgList = string.Format("{0}{1}{2}", this.m_MsgList, this.m_GU.LogError(this.m_RM, systemException), mk_Sep);
					}
				}
				finally
				{
					this.m_Props[114].Val = str;
				}
			}
		}

		public string LibMaxkV
		{
			get
			{
				return this.m_Props[115].Val;
			}
			set
			{
				this.m_Props[115].Val = value;
			}
		}

		/// <summary>
		/// Kept as a numeric string; LVCBTypeNames parses it to an LVCBTypes value for the header.
		/// </summary>
		public string LibLVCBType
		{
			get
			{
				return this.m_Props[116].Val;
			}
			set
			{
				this.m_Props[116].Val = value;
			}
		}

		public string BasekV
		{
			get
			{
				return this.m_Props[101].Val;
			}
			set
			{
				this.m_Props[101].Val = value;
			}
		}

		public string FaultArrow3Phase
		{
			get
			{
				return this.m_Props[102].Val;
			}
			set
			{
				this.m_Props[102].Val = value;
			}
		}

		public string FaultArrowLG
		{
			get
			{
				return this.m_Props[103].Val;
			}
			set
			{
				this.m_Props[103].Val = value;
			}
		}

		public string PinSCkA
		{
			get
			{
				return this.m_Props[104].Val;
			}
			set
			{
				this.m_Props[104].Val = value;
			}
		}

		public string SymRMS
		{
			get
			{
				return this.m_Props[105].Val;
			}
			set
			{
				this.m_Props[105].Val = value;
			}
		}

		public string SystemCalculated
		{
			get
			{
				return this.m_Props[106].Val;
			}
			set
			{
				this.m_Props[106].Val = value;
			}
		}

		public string TotalAsym3PhasekA
		{
			get
			{
				return this.m_Props[107].Val;
			}
			set
			{
				this.m_Props[107].Val = value;
			}
		}

		public string TotalAsymLGkA
		{
			get
			{
				return this.m_Props[108].Val;
			}
			set
			{
				this.m_Props[108].Val = value;
			}
		}

		public string TotalSym3PhasekA
		{
			get
			{
				return this.m_Props[109].Val;
			}
			set
			{
				this.m_Props[109].Val = value;
			}
		}

		public string TotalSymLGkA
		{
			get
			{
				return this.m_Props[110].Val;
			}
			set
			{
				this.m_Props[110].Val = value;
			}
		}

		public string UDGroundkA
		{
			get
			{
				return this.m_Props[111].Val;
			}
			set
			{
				this.m_Props[111].Val = value;
			}
		}

		public string UDPhasekA
		{
			get
			{
				return this.m_Props[112].Val;
			}
			set
			{
				this.m_Props[112].Val = value;
			}
		}

		/// <summary>
		/// Unlike the other properties, this one exposes and replaces the whole slot object at
		/// index 117 rather than its Val. Assigning it swaps the object stored in m_Props,
		/// including its XmlTag as returned by MProps.
		/// </summary>
		public RalreVik UDBasekV
		{
			get
			{
				return this.m_Props[117];
			}
			set
			{
				this.m_Props[117] = value;
			}
		}

		public string CBTripDeviceState
		{
			get
			{
				// Slot 119 comes after TripDeviceMFR's slot 118 even though it is declared first.
				return this.m_Props[119].Val;
			}
			set
			{
				this.m_Props[119].Val = value;
			}
		}

		public string TripDeviceMFR
		{
			get
			{
				return this.m_Props[118].Val;
			}
			set
			{
				// Same 25-character truncate-and-log pattern, applied to slot 118.
				string str = value;
				try
				{
					try
					{
						if (str.Length > 25)
						{
							str = value.Substring(0, 25);
							throw new SystemException(string.Format("ER_TripDeviceMFRLenExceeded,{0}", value));
						}
					}
					catch (SystemException systemException)
					{
						this.m_MsgList = string.Format("{0}{1}{2}", this.m_MsgList, this.m_GU.LogError(this.m_RM, systemException), mk_Sep);
					}
				}
				finally
				{
					this.m_Props[118].Val = str;
				}
			}
		}


		~ETLVCB()
		{
		}

		/// <summary>
		/// Maps a trip device kind to its display text. Solid state, electro-mechanical, thermal
		/// magnetic and MCP each have a label, and any other value returns an empty string.
		/// </summary>
		public string TripDeviceTypeNameOptions(LVCBTripDevices TDTypeNum)
		{
			if (TDTypeNum == LVCBTripDevices.LTD_SolidState)
			{
				return "Solid State Trip";
			}
			if (TDTypeNum == LVCBTripDevices.LTD_ElectroMechanical)
			{
				return "Electro-Mechanical";
			}
			if (TDTypeNum == LVCBTripDevices.LTD_ThermalMagnetic)
			{
				return "Thermal Magnetic";
			}
			if (TDTypeNum != LVCBTripDevices.LTD_MCP)
			{
				return string.Empty;
			}
			return "Motor Circuit Protector";
		}

		/// <summary>
		/// Turns the stored breaker type string into display text. Power CB, molded case and
		/// insulated case get labels and any other number gives an empty string.
		/// </summary>
		private string LVCBTypeNames(string CBType)
		{
			string str;
			try
			{
				// Parsing happens inside the try, so a malformed or out-of-range string is caught
				// below rather than breaking the header build.
				LVCBTypes lVCBType = (LVCBTypes)Convert.ToInt32(CBType);
				if (lVCBType == LVCBTypes.LT_PowerCB)
				{
					str = "Power CB";
				}
				else if (lVCBType == LVCBTypes.LT_MoldedCase)
				{
					str = "Molded Case";
				}
				else
				{
					str = (lVCBType != LVCBTypes.LT_InsulatedCase ? string.Empty : "Insulated Case");
				}
			}
			catch (Exception exception)
			{
				// Only the exception message is appended here, without going through m_GU.LogError
				// as the setters do, and the header field then stays empty.
				this.m_MsgList = string.Format("{0}{1}{2}", this.m_MsgList, exception.Message, mk_Sep);
				return string.Empty;
			}
			return str;
		}

		/// <summary>
		/// Reads slot 11 as an unsigned number, so "0" gives "ANSI" and any positive number gives
		/// "IEC". A negative or non-numeric string throws, and nothing here catches it.
		/// </summary>
		private string Standard()
		{
			if (Convert.ToUInt32(this.m_Props[11].Val) == 0)
			{
				return "ANSI";
			}
			return "IEC";
		}

		/// <summary>
		/// Returns a new array the same length as m_Props in which position i holds slot i's
		/// XmlTag, so callers can pair tags with slot values by index.
		/// </summary>
		public string[] MProps()
		{
			string[] xmlTag = new string[(int)this.m_Props.Length];
			for (int i = 0; i < (int)this.m_Props.Length; i++)
			{
				xmlTag[i] = this.m_Props[i].XmlTag;
			}
			return xmlTag;
		}
	}
}
