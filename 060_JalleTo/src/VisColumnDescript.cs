/*
 * Pairs a column name with a menu item name; it has constructors for empty, explicit and copied
 * values and an in-place assign.
 */
using System;

namespace JalleTo
{
public class VisColumnDescript
{
    public string   colName;
    public string   menuItemName;
    public VisColumnDescript()
    {
        colName = string.Empty;
        menuItemName = string.Empty;
    }
    public VisColumnDescript( string _colName, string _menuItemName )
    {
        colName = _colName;
        menuItemName = _menuItemName;
    }
    public VisColumnDescript( VisColumnDescript another )
    {
        assign( another );
    }
    public VisColumnDescript assign( VisColumnDescript right )
    {
        VisColumnDescript assigned = this;
        assigned.colName = right.colName;
        assigned.menuItemName = right.menuItemName;
        return this;
    }

    public override Boolean Equals( Object obj )
    {
        if( obj == null || this.GetType() != obj.GetType() )
            return false;
        VisColumnDescript other = (VisColumnDescript)obj;
        // String.Compare is culture-sensitive and case-sensitive, and treats null as less than any
        // string but equal to null, so null names compare without throwing, while "Col" and "col"
        // differ.
        if( String.Compare( colName, other.colName ) != 0 )
            return false;
        if( String.Compare( menuItemName, other.menuItemName ) != 0 )
            return false;
        return true;
    }
    public override int GetHashCode()
    {
        return 0;
    }
}
}//namespace JalleTo
