/*
 * Exposes a capacitor's settings as named string properties, each one a fixed slot in the m_Props
 * collection inherited from ETCommonProps. The constructor calls InitProps with "CAPACITOR" first,
 * and every accessor then indexes m_Props directly, so the slots have to exist before any property
 * is touched. Getters return the slot's Val and setters replace it, and the accessors themselves
 * convert and check nothing. Indices run 0 through 49 in declaration order, with no gaps and no
 * repeats.
 */
namespace TormeLia
{
    public class ETCAPACITOR : ETCommonProps
    {
        public ETCAPACITOR()
        {
            // This call has to come before any accessor is used. The 50 properties below read
            // m_Props at indices 0 to 49, so what InitProps sets up for "CAPACITOR" must follow
            // exactly this order. One entry out of place shifts every later property onto another
            // field's value.
            InitProps( "CAPACITOR" );
        }

        ~ETCAPACITOR()
        {
        }


        // ======================================================
        // DEVICE ACTUAL PROPERTIES
        // ======================================================
       	public string		Bus 
		{
			// Bus owns slot 0, and no other property here uses that index. Setting Bus to a string
			// and reading it back gives the same Val, because both accessors go to the same entry.
			get	{ return m_Props[0].Val; }
			set	{ m_Props[0].Val = value; }
		}
	    public string 		CheckerCAbleVD
		    { 
			get	{ return m_Props[1].Val; }
			set	{ m_Props[1].Val = value; }
		}
	    public string		CheckerFDRAmp
		{ 
			get	{ return m_Props[2].Val; }
			set	{ m_Props[2].Val = value; }
		}
	    public string		CheckerPageInfo
		{ 
			get	{ return m_Props[3].Val; }
			set	{ m_Props[3].Val = value; }
		}
	    public string		CheckerPageLoading
		{ 
			get	{ return m_Props[4].Val; }
			set	{ m_Props[4].Val = value; }
		}
	    public string		CheckerPageReliable
		{ 
			get	{ return m_Props[5].Val; }
			set	{ m_Props[5].Val = value; }
		}
	    public string		CheckerPageRemarks
		{ 
			get	{ return m_Props[6].Val; }
			set	{ m_Props[6].Val = value; }
		}
	    public string		ContDF
		{ 
			get	{ return m_Props[7].Val; }
			set	{ m_Props[7].Val = value; }
		}
	    public string		GroundingConnection
		{ 
			get	{ return m_Props[8].Val; }
			set	{ m_Props[8].Val = value; }
		}
	    public string		InterDF
		{ 
			get	{ return m_Props[9].Val; }
			set	{ m_Props[9].Val = value; }
		}
	    public string		KV
		{ 
			get	{ return m_Props[10].Val; }
			set	{ m_Props[10].Val = value; }
		}
	    public string		KvarPerBank
		{ 
			get	{ return m_Props[11].Val; }
			set	{ m_Props[11].Val = value; }
		}
	    public string		MaxkV
		{ 
			get	{ return m_Props[12].Val; }
			set	{ m_Props[12].Val = value; }
		}
	    public string		NumBanks
		{ 
			get	{ return m_Props[13].Val; }
			set	{ m_Props[13].Val = value; }
		}
	    public string		PercentLoad0
		{ 
			// The ten PercentLoad properties sit in consecutive slots, with PercentLoadN at 14 +
			// N. PercentLoad0 uses 14 and PercentLoad9 uses 14 + 9 = 23, just before Phase at 24.
			get	{ return m_Props[14].Val; }
			set	{ m_Props[14].Val = value; }
		}
	    public string		PercentLoad1
		{ 
			get	{ return m_Props[15].Val; }
			set	{ m_Props[15].Val = value; }
		}
	    public string		PercentLoad2
		{ 
			get	{ return m_Props[16].Val; }
			set	{ m_Props[16].Val = value; }
		}
	    public string		PercentLoad3
		{ 
			get	{ return m_Props[17].Val; }
			set	{ m_Props[17].Val = value; }
		}
	    public string		PercentLoad4
		{ 
			get	{ return m_Props[18].Val; }
			set	{ m_Props[18].Val = value; }
		}
	    public string		PercentLoad5
		{ 
			get	{ return m_Props[19].Val; }
			set	{ m_Props[19].Val = value; }
		}
	    public string		PercentLoad6
		{ 
			get	{ return m_Props[20].Val; }
			set	{ m_Props[20].Val = value; }
		}
	    public string		PercentLoad7
		{ 
			get	{ return m_Props[21].Val; }
			set	{ m_Props[21].Val = value; }
		}
	    public string		PercentLoad8
		{ 
			get	{ return m_Props[22].Val; }
			set	{ m_Props[22].Val = value; }
		}
	    public string		PercentLoad9
		{ 
			get	{ return m_Props[23].Val; }
			set	{ m_Props[23].Val = value; }
		}
	    public string		Phase
		{ 
			get	{ return m_Props[24].Val; }
			set	{ m_Props[24].Val = value; }
		}
	    public string		PhaseConnection
		{ 
			get	{ return m_Props[25].Val; }
			set	{ m_Props[25].Val = value; }
		}
	    public string		SP3Wire
		{ 
			get	{ return m_Props[26].Val; }
			set	{ m_Props[26].Val = value; }
		}
	    public string		SpareDF
		{ 
			get	{ return m_Props[27].Val; }
			set	{ m_Props[27].Val = value; }
		}
	    public string		UnitsButton
		{ 
			get	{ return m_Props[28].Val; }
			set	{ m_Props[28].Val = value; }
		}
	    public string		UseMF
		{ 
			get	{ return m_Props[29].Val; }
			set	{ m_Props[29].Val = value; }
		}
	    public string		ValidEquipmentCable
		{ 
			get	{ return m_Props[30].Val; }
			set	{ m_Props[30].Val = value; }
		}

	    // ======================================================
	    // COMMON DEVICE PROPERTIES
	    // ======================================================
	    public string 		DataType
		    { 
			// Numbering carries straight on from ValidEquipmentCable at 30, and the section
			// headings only group the code. Inserting a property anywhere above means moving every
			// later index up by one and matching the order InitProps sets up.
			get	{ return m_Props[31].Val; }
			set	{ m_Props[31].Val = value; }
		}
	    public string 		Description
		{ 
			get	{ return m_Props[32].Val; }
			set	{ m_Props[32].Val = value; }
		}
	    public string 		EquipName
		{ 
			get	{ return m_Props[33].Val; }
			set	{ m_Props[33].Val = value; }
		}
	    public string 		FDRTag
		{ 
			get	{ return m_Props[34].Val; }
			set	{ m_Props[34].Val = value; }
		}
	    public string 		Priority
		{ 
			get	{ return m_Props[35].Val; }
			set	{ m_Props[35].Val = value; }
		}
        
        // ======================================================
        // COMMON RELIABILITY PROPS
        // ======================================================
	    public string 		FailureRate
		{ 
			// The fourteen reliability properties take the last slots, 36 through 49. UnitLength
			// at 49 is the highest index this class reads.
			get	{ return m_Props[36].Val; }
			set	{ m_Props[36].Val = value; }
		}
	    public string 		LibRating
		{ 
			get	{ return m_Props[37].Val; }
			set	{ m_Props[37].Val = value; }
		}
	    public string 		LibSource
		{ 
			get	{ return m_Props[38].Val; }
			set	{ m_Props[38].Val = value; }
		}
	    public string 		LibType
		{ 
			get	{ return m_Props[39].Val; }
			set	{ m_Props[39].Val = value; }
		}
	    public string 		LoadSector
		{ 
			get	{ return m_Props[40].Val; }
			set	{ m_Props[40].Val = value; }
		}
	    public string 		MTTR
		{ 
			get	{ return m_Props[41].Val; }
			set	{ m_Props[41].Val = value; }
		}
	    public string 		NoOfLoads
		{ 
			get	{ return m_Props[42].Val; }
			set	{ m_Props[42].Val = value; }
		}
	    public string 		OutageRate
		{ 
			get	{ return m_Props[43].Val; }
			set	{ m_Props[43].Val = value; }
		}
	    public string 		OutageTime
		{ 
			get	{ return m_Props[44].Val; }
			set	{ m_Props[44].Val = value; }
		}
	    public string 		PermFailureRate
		{ 
			get	{ return m_Props[45].Val; }
			set	{ m_Props[45].Val = value; }
		}
	    public string 		ReplaceTime
		{ 
			get	{ return m_Props[46].Val; }
			set	{ m_Props[46].Val = value; }
		}
	    public string 		SpareAvail
		{ 
			get	{ return m_Props[47].Val; }
			set	{ m_Props[47].Val = value; }
		}
	    public string 		SwitchTime
		{ 
			get	{ return m_Props[48].Val; }
			set	{ m_Props[48].Val = value; }
		}
	    public string 		UnitLength
		{ 
			get	{ return m_Props[49].Val; }
			set	{ m_Props[49].Val = value; }
		}
    }
}
