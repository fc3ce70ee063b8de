/*
 * Carries one row's values as public fields: identifying numbers, measured values, set points and
 * flags. The default constructor sets numeric values to NaN, strings to empty, and
 * controlModeNumber and unitCommitValue to -1. assign copies every field from another row in
 * place, and both the copy constructor and the collection indexer's setter rely on it. Equals keys
 * only on areaNo, subSysNo, dataType, gid and iid, so changing any other field keeps a row
 * findable by IndexOf, Contains and Remove.
 */
using System;

namespace JalleTo
{
public class JalleToRowData
{
	public int areaNo;
	public int subSysNo;
	public JalleToRowTypes dataType;
	public string dataTypeName;
	public uint gid;
	public uint iid;
	public bool genAsFreqEDSharing;
	public int controlModeNumber;
	public string controlMode;
	public double actualMW;
	public double actualSpinRsv;
	public double actualCapacity;
	public double actualPercentLoaded;
	public double actualkV;
	public double actualMvar;
	public double actualFreq;
	public string actualMode;
	public double agcCalcACEPartF;
	public double setPointMW;
	public double setPointMvar;
	public double setPointPercentkV;
	public double setPointDP;
	public double setPointDFreq;
	public double edMW;
	public double edMvar;
	public double edPercentkV;
	public byte agcCalcACEAlert;
	public byte actualFreqAlert;
	public byte actualSpinRsvAlert;
	public bool subRowsExpanded;
	public bool genAlert;
	public int unitCommitValue;
	public string unitCommit;
	public bool oOS;
	public bool shutDown;
    #region public constructors
    public JalleToRowData()
	{
		areaNo = 0;
		subSysNo = 0;
		// Starting as InvalidRow means a row whose type was never set does not match a typed row
		// in Equals.
		dataType = JalleToRowTypes.InvalidRow;
		dataTypeName = string.Empty;
		gid = 0;
		iid = 0;
		genAsFreqEDSharing = false;
		controlModeNumber = -1;
		controlMode = string.Empty;
		actualMW = Double.NaN;
		actualSpinRsv = Double.NaN;
		actualCapacity = Double.NaN;
		actualPercentLoaded = Double.NaN;
		actualkV = Double.NaN;
		actualMvar = Double.NaN;
		actualFreq = Double.NaN;
		actualMode = string.Empty;
		agcCalcACEPartF = Double.NaN;
		setPointMW = Double.NaN;
		setPointMvar = Double.NaN;
		setPointPercentkV = Double.NaN;
		setPointDP = Double.NaN;
		setPointDFreq = Double.NaN;
		edMW = Double.NaN;
		edMvar = Double.NaN;
		edPercentkV = Double.NaN;
		agcCalcACEAlert = 0;
		actualFreqAlert = 0;
		actualSpinRsvAlert = 0;
		subRowsExpanded = true;
		genAlert = false;
		unitCommitValue = -1;
		unitCommit = string.Empty;
		oOS = false;
		shutDown = false;
	}
	public JalleToRowData( JalleToRowData another )
	{
		assign( another );
	}
    #endregion public constructors
    /// <summary>
    /// Returns this so a copy can be chained, e.g. new JalleToRowData().assign(src); the target
    /// keeps its identity and only its field values change.
    /// </summary>
    public JalleToRowData assign( JalleToRowData right )
	{
		JalleToRowData assigned = this;
		assigned.areaNo = right.areaNo;
		assigned.subSysNo = right.subSysNo;
		assigned.dataType = right.dataType;
		// String.Copy throws ArgumentNullException on null, so right.dataTypeName and
		// right.actualMode must not be null; the default constructor's empty strings meet this.
		// Other strings such as controlMode are shared by reference, which is harmless because
		// strings are immutable.
		assigned.dataTypeName = String.Copy( right.dataTypeName );
		assigned.gid = right.gid;
		assigned.iid = right.iid;
		assigned.genAsFreqEDSharing = right.genAsFreqEDSharing;
		assigned.controlModeNumber = right.controlModeNumber;
		assigned.controlMode = right.controlMode;
		assigned.actualMW = right.actualMW;
		assigned.actualSpinRsv = right.actualSpinRsv;
		assigned.actualCapacity = right.actualCapacity;
		assigned.actualPercentLoaded = right.actualPercentLoaded;
		assigned.actualkV = right.actualkV;
		assigned.actualMvar = right.actualMvar;
		assigned.actualFreq = right.actualFreq;
		assigned.actualMode = System.String.Copy( right.actualMode );
		assigned.agcCalcACEPartF = right.agcCalcACEPartF;
		assigned.setPointMW = right.setPointMW;
		assigned.setPointMvar = right.setPointMvar;
		assigned.setPointPercentkV = right.setPointPercentkV;
		assigned.setPointDP = right.setPointDP;
		assigned.setPointDFreq = right.setPointDFreq;
		assigned.edMW = right.edMW;
		assigned.edMvar = right.edMvar;
		assigned.edPercentkV = right.edPercentkV;
		assigned.agcCalcACEAlert = right.agcCalcACEAlert;
		assigned.actualFreqAlert = right.actualFreqAlert;
		assigned.actualSpinRsvAlert = right.actualSpinRsvAlert;
		assigned.subRowsExpanded = right.subRowsExpanded;
		assigned.genAlert = right.genAlert;
		assigned.unitCommitValue = right.unitCommitValue;
		assigned.unitCommit = right.unitCommit;
		assigned.oOS = right.oOS;
		assigned.shutDown = right.shutDown;
		return this;
	}
    public override Boolean Equals( Object obj )
    {
        // Comparing exact runtime types means an instance of a derived class never equals a
        // JalleToRowData, even with the same key.
        if( obj == null || this.GetType() != obj.GetType() )
            return false;
        JalleToRowData other = (JalleToRowData)obj;
        if( areaNo != other.areaNo )
            return false;
        if( subSysNo != other.subSysNo )
            return false;
        if( dataType != other.dataType )
            return false;
        if( gid != other.gid || iid != other.iid )
            return false;
        return true;
    }
    /// <summary>
    /// A constant hash stays consistent with Equals whichever fields Equals compares, though every
    /// row lands in the same bucket of a hashed container.
    /// </summary>
    public override int GetHashCode()
    {
        return 0;
    }
}//class JalleToRowData
}//namespace JalleTo
