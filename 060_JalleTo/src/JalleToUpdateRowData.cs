/*
 * Describes a change to one column of one row: the row key (areaNo, subSysNo, dataType, gid, iid),
 * the column col, and a value held in dValue, sValue and the isDoubleValue flag. With no
 * constructor, fields start at zero, false or null. assign copies all fields in place. Equals
 * matches on the row key plus col and ignores the value fields, so two updates to the same cell
 * compare equal whatever values they carry.
 */
using System;

namespace JalleTo
{
public class JalleToUpdateRowData
{
	public int areaNo;
	public int subSysNo;
	public JalleToRowTypes dataType;
	public uint gid;
	public uint iid;
	public JalleToDataColumns col;
	public bool isDoubleValue;
	public double dValue;
	public string sValue;
    public JalleToUpdateRowData assign(JalleToUpdateRowData right)
    {
        JalleToUpdateRowData assigned = this;
        assigned.areaNo = right.areaNo;
        assigned.subSysNo = right.subSysNo;
        assigned.dataType = right.dataType;
        assigned.gid = right.gid;
        assigned.iid = right.iid;
        assigned.col = right.col;
        assigned.isDoubleValue = right.isDoubleValue;
        assigned.dValue = right.dValue;
        assigned.sValue = right.sValue;
        return this;
    }

    public override Boolean Equals( Object obj )
    {
        if( obj == null || this.GetType() != obj.GetType() )
            return false;
        JalleToUpdateRowData other = (JalleToUpdateRowData)obj;
        if( areaNo != other.areaNo )
            return false;
        if( subSysNo != other.subSysNo )
            return false;
        if( dataType != other.dataType )
            return false;
        if( gid != other.gid || iid != other.iid )
            return false;
        if( col != other.col )
            return false;
        return true;
    }
    public override int GetHashCode()
    {
        return 0;
    }
}
}//namespace JalleTo
