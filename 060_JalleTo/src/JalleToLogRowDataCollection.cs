using System;

namespace JalleTo
{
/// <summary>
/// A strongly-typed collection of JalleToLogRowData objects.
/// </summary>
public class JalleToLogRowDataCollection : System.Collections.CollectionBase
{
    #region indexer
	/// <summary>
	/// Typed access to the log entries.
	/// </summary>
	public JalleToLogRowData this[int index]
	{
		get 
		{ 
            return (JalleToLogRowData)List[index]; 
		}
		set 
		{ 
            // Overwrites the contents of the entry already at index instead of putting value into
            // the list, so the stored instance stays the same object.
            JalleToLogRowData assigned = (JalleToLogRowData)List[index];
            JalleToLogRowData right = value;
            // No list write happens here, so OnSet and OnValidate do not run for this setter, and
            // a null value throws inside assign.
            assigned.assign( right );
		}
	}
    #endregion indexer

    #region function GetItem
    public JalleToLogRowData GetItem( int index )
    {
        return (JalleToLogRowData)List[index];
    }
    #endregion function GetItem

    #region function Add
    
	/// <summary>
	/// Adds a <see cref="JalleToLogRowData"/> with the specified value to the 
	/// <see cref="JalleToLogRowDataCollection"/>.
	/// </summary>
    /// <param name="value">The <see cref="JalleToLogRowData"/> to add.</param>
	/// <returns>The index at which the new element was inserted.</returns>
    public int Add(JalleToLogRowData value) {
        return List.Add( value);
	}
    #endregion function Add
    #region function IndexOf
	/// <summary>
	/// Returns the index in the <see cref="JalleToLogRowDataCollection"/> 
	/// of the first occurrence of the specified
	/// <see cref="JalleToLogRowData"/> in the <seealso cref="JalleToLogRowDataCollection"/>.
	/// </summary>
    /// <param name="value">The <see cref="JalleToLogRowData"/> to locate.</param>
	/// <returns>The zero-based index of the first occurrence of the 
	/// <see cref="JalleToLogRowData"/> in the 
	/// <see cref="JalleToLogRowDataCollection"/>, if a match
	/// is found; otherwise, -1.</returns>
    /// <seealso cref="JalleToLogRowDataCollection.Contains"/>
    public int IndexOf(JalleToLogRowData value) {
        // Found through the overridden Equals, so an entry matches on time ticks, ID, type and
        // control, not on reference.
        return List.IndexOf( value);
	}
    #endregion function IndexOf
    #region function Insert
	/// <summary>
	/// Inserts a <see cref="JalleToLogRowData"/> into the 
    /// <see cref="JalleToLogRowDataCollection"/> at the specified index.
	/// </summary>
	/// <param name="index">The zero-based index at which <paramref name="value"/> 
	/// should be inserted.</param>
	/// <param name="value">The <see cref="JalleToLogRowData"/> to insert.</param>
	/// <seealso cref="JalleToLogRowDataCollection.Add"/>
    public void Insert(int index, JalleToLogRowData value) {
        List.Insert(index, value);
	}
    #endregion function Insert
    #region function Remove
	/// <summary>
	/// Removes a member from the <see cref="JalleToLogRowDataCollection"/>.
	/// </summary>
    /// <param name="value">The <see cref="JalleToLogRowData"/> value 
    /// to remove from the <see cref="JalleToLogRowDataCollection"/>.</param>
    public void Remove( JalleToLogRowData value )
    {
        List.Remove( value );
    }
    #endregion function Remove

    #region function Contains
    /// <summary>
	/// Determines whether a specified 
	/// <see cref="JalleToLogRowData"/> is in the 
    /// <see cref="JalleToLogRowDataCollection"/>.
	/// </summary>
    /// <param name="value">The <see cref="JalleToLogRowData"/> value 
    /// to locate in the <see cref="JalleToLogRowDataCollection"/>.</param>
	/// <returns><see langword="true"/> if the value is found in the 
	/// <see cref="JalleToLogRowDataCollection"/>; 
	/// otherwise, <see langword="false"/>.</returns>
    /// <seealso cref="JalleToLogRowDataCollection.IndexOf"/>
    public bool Contains( JalleToLogRowData value)
    {
        return List.Contains( value );
    }
    #endregion function Contains
    #region function OnInsert

    protected override void OnInsert(int index, Object value)
    {
        // Requires the exact type; Type.GetType resolves the name only in the calling assembly or
        // mscorlib, and a null result makes every insert fail.
        if( value == null || value.GetType() != System.Type.GetType("JalleTo.JalleToLogRowData"))
            throw new ArgumentException( "value must be of type LORDELINView.JalleToLogRowData.", "value" ); 
     }
    #endregion
    #region function OnRemove

    protected override void OnRemove(int index, Object value)
    {
        // Applies the same exact-type rule to the entry being removed.
        if( value == null || value.GetType() != System.Type.GetType("JalleTo.JalleToLogRowData"))
            throw new ArgumentException( "value must be of type LORDELINView.JalleToLogRowData.", "value" ); 
    }
    #endregion
    #region function OnSet

    protected override void OnSet(int index, Object oldValue, Object newValue)
    {
        // Reached only through writes via the non-generic IList interface.
        if( oldValue == null || oldValue.GetType() != System.Type.GetType("JalleTo.JalleToLogRowData"))
            throw new ArgumentException( "oldValue must be of type LORDELINView.JalleToLogRowData.", "oldValue" ); 
        if( newValue == null || newValue.GetType() != System.Type.GetType("JalleTo.JalleToLogRowData"))
            throw new ArgumentException( "newValue must be of type LORDELINView.JalleToLogRowData.", "newValue" ); 
    }
    #endregion
    #region protected function OnValidate

    protected override void OnValidate( Object value )
    {
        // Runs on every add, insert, remove and set, so null entries are never stored.
        if (value == null || value.GetType() != System.Type.GetType("JalleTo.JalleToLogRowData") )
            throw new ArgumentException( "value must be of type LORDELINView.JalleToLogRowData.", "value" ); 
    }
    #endregion
}
}//namespace JalleTo
