/*
 * Holds one log entry as public fields, with defaults, an in-place field copy and an equality
 * based on some of the fields. The copy constructor and assign both overwrite every field from
 * another entry, so a copy needs no default setup first. Equals matches on time ticks, ID, type
 * and control only. The collection's IndexOf, Contains and Remove therefore treat entries that
 * share those four values as the same entry.
 */
using System;

namespace JalleTo
{
public class JalleToLogRowData
{
    public DateTime         time;
    public string           ID;
    public int              area;
    public string           areaName;
    public string           type;
    public bool             setpointDoubleV;
    public double           existingSetpoint;
    public double           newSetpoint;
    public string           strExistingSetpoint;
    public string           strNewSetpoint;
    public string           status;
    public string           control;
    #region public constructors
    public JalleToLogRowData()
    {
        time = DateTime.UtcNow;
        ID = "";
        area = 0;
        areaName = "";
        type = "";
        setpointDoubleV = true;
        // NaN rather than 0 leaves both setpoints without a value until they are set; NaN never
        // equals itself, so test it with Double.IsNaN.
        existingSetpoint = Double.NaN;
        newSetpoint = Double.NaN;
        strExistingSetpoint = "";
        strNewSetpoint = "";
        status = "";
        control = "";
    }
    public JalleToLogRowData( JalleToLogRowData another )
    {
        assign( another );
    }
    #endregion public constructors
    public JalleToLogRowData assign( JalleToLogRowData right )
    {
        JalleToLogRowData assigned = this;
        assigned.time = right.time;
        assigned.ID = right.ID;
        assigned.area = right.area;
        assigned.areaName = right.areaName;
        assigned.type = right.type;
        assigned.setpointDoubleV = right.setpointDoubleV;
        assigned.existingSetpoint = right.existingSetpoint;
        assigned.newSetpoint = right.newSetpoint;
        assigned.strExistingSetpoint = right.strExistingSetpoint;
        assigned.strNewSetpoint = right.strNewSetpoint;
        assigned.status = right.status;
        assigned.control = right.control;
        return this;
    }
    public override Boolean Equals( Object obj )
    {
        if( obj == null || this.GetType() != obj.GetType() )
            return false;
        JalleToLogRowData other = (JalleToLogRowData)obj;
        // Ticks ignore DateTime.Kind, so a UTC time and a local time with the same tick count
        // compare equal.
        if( time.Ticks != other.time.Ticks )
            return false;
        if( ID != other.ID )
            return false;
        if( type != other.type )
            return false;
        if( control != other.control )
            return false;
        return true;
    }
    public override int GetHashCode()
    {
        return 0;
    }
}
}//namespace JalleTo
