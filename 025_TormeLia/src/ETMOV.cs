/*
 * Exposes a record of type "MOV" as named string properties. Each property is a thin wrapper over
 * one entry of the inherited m_Props list, at indexes 0 to 83. Slot 22, NameplateBits, is not
 * stored independently: it is marked composite and rebuilt from the two button slots, 79 and 80,
 * both when its getter runs and when the slot raises PropRequested. ComposeNameplateBits checks
 * each button through GetValidVal, which accepts only blank, 0 or 1. On a bad value it writes "0"
 * into slot 22 and appends a message to MsgList.
 */
using System;
using System.Xml.Serialization;
using ET_Prop = TormeLia.RalreVik;

namespace TormeLia
{
	/// <summary>
	/// Uses m_Props, MsgList, m_MsgList, mk_Sep and InitProps, none of which are declared in this
	/// class, so they come from ETCommonProps.
	/// </summary>
	public class ETMOV : ETCommonProps
	{
		public ETMOV()
		{
			// Must run before the next lines, because they index m_Props[22] and that entry has to
			// exist by then.
			InitProps("MOV");

			// Assign new event for NameplateBits property since it is a composite property
			ET_Prop p = m_Props[22];
			p.IsComposite = true;
			// The handler is an instance method, so the slot's delegate keeps a reference to this
			// object, and each ETMOV recomposes its own slot 22 when that slot raises the event.
			p.PropRequested += new EventHandler(NameplateBits_Requested);
		}

		#region Properties
		/// <summary>
		/// Every property binds to its data by the m_Props index alone, not by its name; changing
		/// an index makes the property read and write a different stored value.
		/// </summary>
		public string Bus
		{
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
		}
     
        public string CheckerPageCableVd
		{
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
		}
     
        public string CheckerPageFdrAmp
		{
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
		}
     
        public string CheckerPageInfo
		{
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
		}
     
        public string CheckerPageLoad
		{
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
		}
     
        public string CheckerPageNamePlate
		{
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
		}
     
        public string CheckerPageReliable
		{
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
		}
     
        public string CheckerPageRemarks
		{
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
		}
     
        public string CheckerPageStartCat
		{
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
		}
     
        public string CloseDF
		{
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
		}
     
        public string Eff
		{
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
		}
     
        public string FSTime
		{
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
		}
     
        public string FStrokeTime
		{
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
		}
     
        public string HeaterR
		{
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
		}
     
        public string HP
		{
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
		}
     
        public string I_LR
		{
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
		}
     
        public string I_NL
		{
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
		}
     
        public string I_Normal
		{
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
		}
     
        public string I_RatedT
		{
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
		}
     
        public string IFL
		{
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
		}
     
        public string KV
		{
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
		}
     
        public string KVA
		{
            get { return m_Props[21].Val; }
            set { m_Props[21].Val = value; }
		}
     
        /// <summary>
        /// Reading recomposes from slots 79 and 80 before returning, so a value assigned through
        /// the setter lasts only until the next read. For example, after setting "7" with
        /// HorsePowerButton "1" and PercentCurrentButton "0", the getter returns "1".
        /// </summary>
        public string NameplateBits
		{
			get
			{
				this.ComposeNameplateBits();
				return m_Props[22].Val; 
			}
            set { m_Props[22].Val = value; }
		}
     
        public string NormalTime
		{
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
		}
     
        public string OpenDF
		{
            get { return m_Props[24].Val; }
            set { m_Props[24].Val = value; }
		}
     
        /// <summary>
        /// PercentLoad0 through PercentLoad9 occupy the consecutive slots 25 to 34.
        /// </summary>
        public string PercentLoad0
		{
            get { return m_Props[25].Val; }
            set { m_Props[25].Val = value; }
		}
     
        public string PercentLoad1
		{
            get { return m_Props[26].Val; }
            set { m_Props[26].Val = value; }
		}
     
        public string PercentLoad2
		{
            get { return m_Props[27].Val; }
            set { m_Props[27].Val = value; }
		}
     
        public string PercentLoad3
		{
            get { return m_Props[28].Val; }
            set { m_Props[28].Val = value; }
		}
     
        public string PercentLoad4
		{
            get { return m_Props[29].Val; }
            set { m_Props[29].Val = value; }
		}
     
        public string PercentLoad5
		{
            get { return m_Props[30].Val; }
            set { m_Props[30].Val = value; }
		}
     
        public string PercentLoad6
		{
            get { return m_Props[31].Val; }
            set { m_Props[31].Val = value; }
		}
     
        public string PercentLoad7
		{
            get { return m_Props[32].Val; }
            set { m_Props[32].Val = value; }
		}
     
        public string PercentLoad8
		{
            get { return m_Props[33].Val; }
            set { m_Props[33].Val = value; }
		}
     
        public string PercentLoad9
		{
            get { return m_Props[34].Val; }
            set { m_Props[34].Val = value; }
		}
     
        public string PF
		{
            get { return m_Props[35].Val; }
            set { m_Props[35].Val = value; }
		}
     
        public string PF_LR
		{
            get { return m_Props[36].Val; }
            set { m_Props[36].Val = value; }
		}
     
        public string PF_NL
		{
            get { return m_Props[37].Val; }
            set { m_Props[37].Val = value; }
		}
     
        public string PF_Normal
		{
            get { return m_Props[38].Val; }
            set { m_Props[38].Val = value; }
		}
     
        public string PF_RatedT
		{
            get { return m_Props[39].Val; }
            set { m_Props[39].Val = value; }
		}
     
        public string Phase
		{
            get { return m_Props[40].Val; }
            set { m_Props[40].Val = value; }
		}
     
        public string PhaseConnection
		{
            get { return m_Props[41].Val; }
            set { m_Props[41].Val = value; }
		}
     
        public string Poles
		{
            get { return m_Props[42].Val; }
            set { m_Props[42].Val = value; }
		}
     
        public string Quantity
		{
            get { return m_Props[43].Val; }
            set { m_Props[43].Val = value; }
		}
     
        public string RatedT
		{
            get { return m_Props[44].Val; }
            set { m_Props[44].Val = value; }
		}
     
        public string RPM
		{
            get { return m_Props[45].Val; }
            set { m_Props[45].Val = value; }
		}
     
        public string SeatTime
		{
            get { return m_Props[46].Val; }
            set { m_Props[46].Val = value; }
		}
     
        public string SP3Wire
		{
            get { return m_Props[47].Val; }
            set { m_Props[47].Val = value; }
		}
     
        public string SpareDF
		{
            get { return m_Props[48].Val; }
            set { m_Props[48].Val = value; }
		}
     
        public string StallTime
		{
            get { return m_Props[49].Val; }
            set { m_Props[49].Val = value; }
		}
     
        public string StartTime
		{
            get { return m_Props[50].Val; }
            set { m_Props[50].Val = value; }
		}
     
        public string StrokeTime
		{
            get { return m_Props[51].Val; }
            set { m_Props[51].Val = value; }
		}
     
        public string ThrottleDF
		{
            get { return m_Props[52].Val; }
            set { m_Props[52].Val = value; }
		}
     
        public string UseDMF
		{
            get { return m_Props[53].Val; }
            set { m_Props[53].Val = value; }
		}
     
        public string ValidEquipmentCable
		{
            get { return m_Props[54].Val; }
            set { m_Props[54].Val = value; }
		}
     
        public string DataType
		{
            get { return m_Props[55].Val; }
            set { m_Props[55].Val = value; }
		}
     
        public string Description
		{
            get { return m_Props[56].Val; }
            set { m_Props[56].Val = value; }
		}
     
        public string EquipName
		{
            get { return m_Props[57].Val; }
            set { m_Props[57].Val = value; }
		}
     
        public string FDRTag
		{
            get { return m_Props[58].Val; }
            set { m_Props[58].Val = value; }
		}
     
        public string HeaterLibName
		{
            get { return m_Props[59].Val; }
            set { m_Props[59].Val = value; }
		}
     
        public string MLibName
		{
            get { return m_Props[60].Val; }
            set { m_Props[60].Val = value; }
		}
     
        public string NPBitset
		{
            get { return m_Props[61].Val; }
            set { m_Props[61].Val = value; }
		}
     
        public string Priority
		{
            get { return m_Props[62].Val; }
            set { m_Props[62].Val = value; }
		}
     
        public string StartCat
		{
            get { return m_Props[63].Val; }
            set { m_Props[63].Val = value; }
		}
     
        public string VLimit
		{
            get { return m_Props[64].Val; }
            set { m_Props[64].Val = value; }
		}
     
        public string FailureRate
		{
            get { return m_Props[65].Val; }
            set { m_Props[65].Val = value; }
		}
     
        public string LibRating
		{
            get { return m_Props[66].Val; }
            set { m_Props[66].Val = value; }
		}
     
        public string LibSource
		{
            get { return m_Props[67].Val; }
            set { m_Props[67].Val = value; }
		}
     
        public string LibType
		{
            get { return m_Props[68].Val; }
            set { m_Props[68].Val = value; }
		}
     
        public string LoadSector
		{
            get { return m_Props[69].Val; }
            set { m_Props[69].Val = value; }
		}
     
        public string MTTR
		{
            get { return m_Props[70].Val; }
            set { m_Props[70].Val = value; }
		}
     
        public string NoOfLoads
		{
            get { return m_Props[71].Val; }
            set { m_Props[71].Val = value; }
		}
     
        public string OutageRate
		{
            get { return m_Props[72].Val; }
            set { m_Props[72].Val = value; }
		}
     
        public string OutageTime
		{
            get { return m_Props[73].Val; }
            set { m_Props[73].Val = value; }
		}
     
        public string PermFailureRate
		{
            get { return m_Props[74].Val; }
            set { m_Props[74].Val = value; }
		}
     
        public string ReplaceTime
		{
            get { return m_Props[75].Val; }
            set { m_Props[75].Val = value; }
		}
     
        public string SpareAvail
		{
            get { return m_Props[76].Val; }
            set { m_Props[76].Val = value; }
		}
     
        public string SwitchTime
		{
            get { return m_Props[77].Val; }
            set { m_Props[77].Val = value; }
		}
     
        public string UnitLength
		{
            get { return m_Props[78].Val; }
            set { m_Props[78].Val = value; }
		}
     
        /// <summary>
        /// Slot 79 supplies the units part of NameplateBits and must be blank, 0 or 1, or the
        /// composed value becomes "0".
        /// </summary>
        public string HorsePowerButton
		{
            get { return m_Props[79].Val; }
            set { m_Props[79].Val = value; }
		}
     
        /// <summary>
        /// Slot 80 supplies the 1024 part of NameplateBits under the same blank, 0 or 1 rule.
        /// </summary>
        public string PercentCurrentButton
		{
            get { return m_Props[80].Val; }
            set { m_Props[80].Val = value; }
		}
     
        public string FreqCorrectionFactor
		{
            get { return m_Props[81].Val; }
            set { m_Props[81].Val = value; }
		}
     
        public string FreqCorrectionFactorSeating
		{
            get { return m_Props[82].Val; }
            set { m_Props[82].Val = value; }
		}
     
        public string FreqCorrectionFactorTravel
		{
            get { return m_Props[83].Val; }
            set { m_Props[83].Val = value; }
		}
    
		#endregion Properties

		/// <summary>
		/// Empty finalizer; it releases nothing.
		/// </summary>
		~ETMOV()
		{ }

		/// <summary>
		/// Packs two 0/1 flags into one integer: HorsePowerButton as is, plus PercentCurrentButton
		/// times 1024, stored as a decimal string in slot 22. For example, "1" and "1" give 1 +
		/// 1024 = "1025", and " " and "1" give 0 + 1024 = "1024", because a blank slot counts as 0.
		/// </summary>
		public void ComposeNameplateBits()
		{
			int HPVal, CurVal;

			int nVal = 0;
			
			HPVal = this.GetValidVal(m_Props[79].Val, "HorsePowerButton");
			// A negative result means the value was rejected and a message was already added. Slot
			// 22 becomes "0" and the current button is never checked, so one call adds at most one
			// message.
			if (HPVal < 0)
			{
				m_Props[22].Val = "0";
				return;
			}
			nVal += HPVal;
          
			// Reached only when the horsepower flag passed; a rejection here also discards the
			// horsepower part already added.
			CurVal = this.GetValidVal(m_Props[80].Val, "PercentCurrentButton");
			if (CurVal < 0)
			{
				m_Props[22].Val = "0";
				return;
			}
			// Since HPVal is at most 1, the two flags never overlap; 1025 is the largest possible
			// result.
			nVal += CurVal * 1024;

			m_Props[22].Val = System.Convert.ToString(nVal);
			return;
        
		}

		/// <summary>
		/// Returns 0 or 1 for a valid flag and -1 otherwise. The text is trimmed and a blank string
		/// counts as 0; text that Int32.Parse cannot read raises FormatException, and numbers
		/// beyond the Int32 range raise OverflowException.
		/// </summary>
		private int GetValidVal(string val, string PropName)
		{ 
            try
            {
				int ret = val.Trim().Length > 0 ?  Int32.Parse(val.Trim()) : 0;
				// Int32.Parse accepts any Int32, so a value such as "2" or "-1" is rejected only
				// here. The exception is thrown by hand so that out-of-range flags share the
				// overflow handler.
				if ((ret > 1) | (ret < 0))
					throw new System.OverflowException();
				return ret;
		     
            }
            catch (System.FormatException)
            {
				// Puts mk_Sep in front only when m_MsgList already has text, so the first message
				// has no leading separator. The value is quoted as given, untrimmed.
				this.MsgList += (( m_MsgList.Length > 0) ? mk_Sep : "") +
								"Invalid value for " + PropName + " property - '" + val +
                                "'. Expected value is 0 or 1";
				return -1;
            }
            catch (System.OverflowException)
            {
				// Same text as the format case, so the two failures cannot be told apart from the
				// message. The -1 tells ComposeNameplateBits to write "0" into slot 22.
				this.MsgList += (( m_MsgList.Length > 0) ? mk_Sep : "") +
								"Invalid value for " + PropName + " property - '" + val +
                                "'. Expected value is 0 or 1";
				return -1;
            }
		}

		/// <summary>
		/// Runs when slot 22 raises PropRequested and does the same recomposition as the
		/// NameplateBits getter.
		/// </summary>
		private void NameplateBits_Requested(object sender, System.EventArgs e)
		{
			this.ComposeNameplateBits();
		}
	} //public class ETMOV

} // namespace TormeLia
