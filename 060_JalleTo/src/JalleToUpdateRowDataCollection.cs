using System;

namespace JalleTo 
{
/// <summary>
/// A strongly-typed collection of JalleToUpdateRowData objects.
/// </summary>
public class JalleToUpdateRowDataCollection : System.Collections.CollectionBase
{
    #region indexer
	/// <summary>
	/// Typed access to the queued cell updates.
	/// </summary>
	public JalleToUpdateRowData this[int index]
	{
		get 
		{ 
            return (JalleToUpdateRowData)List[index]; 
		}
		set 
		{ 
            // Writes the values of value into the existing object at index rather than replacing
            // it in the list, so references to the stored object stay valid and see the change.
            JalleToUpdateRowData assigned = (JalleToUpdateRowData)List[index];
            JalleToUpdateRowData right = value;
            // The list is not modified here, so OnSet and OnValidate are not called by this
            // setter, and a null value throws inside assign.
            assigned.assign( right );
		}
	}
    #endregion indexer

    #region function GetItem
    public JalleToUpdateRowData GetItem( int index )
    {
        return (JalleToUpdateRowData)List[index];
    }
    #endregion function GetItem

    #region function Add
    
	/// <summary>
	/// Adds a <see cref="JalleToUpdateRowData"/> with the specified value to the 
	/// <see cref="JalleToUpdateRowDataCollection"/>.
	/// </summary>
    /// <param name="value">The <see cref="JalleToUpdateRowData"/> to add.</param>
	/// <returns>The index at which the new element was inserted.</returns>
    public int Add(JalleToUpdateRowData value) {
        return List.Add( value);
	}
    #endregion function Add
    #region function IndexOf
	/// <summary>
	/// Returns the index in the <see cref="JalleToUpdateRowDataCollection"/> 
	/// of the first occurrence of the specified
	/// <see cref="JalleToUpdateRowData"/> in the <seealso cref="JalleToUpdateRowDataCollection"/>.
	/// </summary>
    /// <param name="value">The <see cref="JalleToUpdateRowData"/> to locate.</param>
	/// <returns>The zero-based index of the first occurrence of the 
	/// <see cref="JalleToUpdateRowData"/> in the 
	/// <see cref="JalleToUpdateRowDataCollection"/>, if a match
	/// is found; otherwise, -1.</returns>
    /// <seealso cref="JalleToUpdateRowDataCollection.Contains"/>
    public int IndexOf(JalleToUpdateRowData value) {
        // Matching uses the overridden Equals, so IndexOf, Contains and Remove locate the first
        // update for the same row and column even if its value differs.
        return List.IndexOf( value);
	}
    #endregion function IndexOf
    #region function Insert
	/// <summary>
	/// Inserts a <see cref="JalleToUpdateRowData"/> into the 
    /// <see cref="JalleToUpdateRowDataCollection"/> at the specified index.
	/// </summary>
	/// <param name="index">The zero-based index at which <paramref name="value"/> 
	/// should be inserted.</param>
	/// <param name="value">The <see cref="JalleToUpdateRowData"/> to insert.</param>
	/// <seealso cref="JalleToUpdateRowDataCollection.Add"/>
    public void Insert(int index, JalleToUpdateRowData value) {
        List.Insert(index, value);
	}
    #endregion function Insert
    #region function Remove
	/// <summary>
	/// Removes a member from the <see cref="JalleToUpdateRowDataCollection"/>.
	/// </summary>
    /// <param name="value">The <see cref="JalleToUpdateRowData"/> value 
    /// to remove from the <see cref="JalleToUpdateRowDataCollection"/>.</param>
    public void Remove( JalleToUpdateRowData value )
    {
        List.Remove( value );
    }
    #endregion function Remove

    #region function Contains
    /// <summary>
	/// Determines whether a specified 
	/// <see cref="JalleToUpdateRowData"/> is in the 
    /// <see cref="JalleToUpdateRowDataCollection"/>.
	/// </summary>
    /// <param name="value">The <see cref="JalleToUpdateRowData"/> value 
    /// to locate in the <see cref="JalleToUpdateRowDataCollection"/>.</param>
	/// <returns><see langword="true"/> if the value is found in the 
	/// <see cref="JalleToUpdateRowDataCollection"/>; 
	/// otherwise, <see langword="false"/>.</returns>
    /// <seealso cref="JalleToUpdateRowDataCollection.IndexOf"/>
    public bool Contains( JalleToUpdateRowData value)
    {
        return List.Contains( value );
    }
    #endregion function Contains
    #region function OnInsert

    protected override void OnInsert(int index, Object value)
    {
        // Requires the exact type name to resolve; Type.GetType looks only in the calling assembly
        // and mscorlib, and if it returns null every insert is refused.
        if( value == null || value.GetType() != System.Type.GetType("JalleTo.JalleToUpdateRowData"))
            throw new ArgumentException( "value must be of type LORDELINView.JalleToUpdateRowData.", "value" ); 
     }
    #endregion
    #region function OnRemove

    protected override void OnRemove(int index, Object value)
    {
        // Checks the element being removed with the same exact-type rule.
        if( value == null || value.GetType() != System.Type.GetType("JalleTo.JalleToUpdateRowData"))
            throw new ArgumentException( "value must be of type LORDELINView.JalleToUpdateRowData.", "value" ); 
    }
    #endregion
    #region function OnSet

    protected override void OnSet(int index, Object oldValue, Object newValue)
    {
        // Reached only through writes via the non-generic IList interface, since the typed indexer
        // never assigns to the list.
        if( oldValue == null || oldValue.GetType() != System.Type.GetType("JalleTo.JalleToUpdateRowData"))
            throw new ArgumentException( "oldValue must be of type LORDELINView.JalleToUpdateRowData.", "oldValue" ); 
        if( newValue == null || newValue.GetType() != System.Type.GetType("JalleTo.JalleToUpdateRowData"))
            throw new ArgumentException( "newValue must be of type LORDELINView.JalleToUpdateRowData.", "newValue" ); 
    }
    #endregion
    #region protected function OnValidate

    protected override void OnValidate( Object value )
    {
        // Called on every add, insert, remove and set, so null entries are never stored.
        if (value == null || value.GetType() != System.Type.GetType("JalleTo.JalleToUpdateRowData") )
            throw new ArgumentException( "value must be of type LORDELINView.JalleToUpdateRowData.", "value" ); 
    }
    #endregion
}
}//namespace JalleTo
