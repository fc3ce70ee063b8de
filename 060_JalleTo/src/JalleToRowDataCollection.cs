using System;

namespace JalleTo {
/// <summary>
/// A strongly-typed collection of JalleToRowData objects.
/// </summary>
public class JalleToRowDataCollection : System.Collections.CollectionBase
{
    #region indexer
	/// <summary>
	/// Typed access to the underlying list of rows.
	/// </summary>
	public JalleToRowData this[int index]
	{
		get 
		{ 
            return (JalleToRowData)List[index]; 
		}
		set 
		{ 
            // The setter does not replace the stored element; it overwrites the contents of the
            // object already at index, so any reference held to that object sees the new values.
            JalleToRowData assigned = (JalleToRowData)List[index];
            JalleToRowData right = value;
            // Because the list itself is never written, OnSet and OnValidate are not run by this
            // setter, and a null value fails inside assign instead.
            assigned.assign( right );
		}
	}
    #endregion indexer

    #region function GetItem
    public JalleToRowData GetItem( int index )
    {
        return (JalleToRowData)List[index];
    }
    #endregion function GetItem

    #region function Add
    
	/// <summary>
	/// Adds a <see cref="JalleToRowData"/> with the specified value to the 
	/// <see cref="JalleToRowDataCollection"/>.
	/// </summary>
    /// <param name="value">The <see cref="JalleToRowData"/> to add.</param>
	/// <returns>The index at which the new element was inserted.</returns>
    public int Add(JalleToRowData value) {
        return List.Add( value);
	}
    #endregion function Add
    #region function IndexOf
	/// <summary>
	/// Returns the index in the <see cref="JalleToRowDataCollection"/> 
	/// of the first occurrence of the specified
	/// <see cref="JalleToRowData"/> in the <seealso cref="JalleToRowDataCollection"/>.
	/// </summary>
    /// <param name="value">The <see cref="JalleToRowData"/> to locate.</param>
	/// <returns>The zero-based index of the first occurrence of the 
	/// <see cref="JalleToRowData"/> in the 
	/// <see cref="JalleToRowDataCollection"/>, if a match
	/// is found; otherwise, -1.</returns>
    /// <seealso cref="JalleToRowDataCollection.Contains"/>
    public int IndexOf(JalleToRowData value) {
        // IndexOf, Contains and Remove use the overridden Equals, so they match the first row with
        // the same key fields, not necessarily the same instance.
        return List.IndexOf( value);
	}
    #endregion function IndexOf
    #region function Insert
	/// <summary>
	/// Inserts a <see cref="JalleToRowData"/> into the 
    /// <see cref="JalleToRowDataCollection"/> at the specified index.
	/// </summary>
	/// <param name="index">The zero-based index at which <paramref name="value"/> 
	/// should be inserted.</param>
	/// <param name="value">The <see cref="JalleToRowData"/> to insert.</param>
	/// <seealso cref="JalleToRowDataCollection.Add"/>
    public void Insert(int index, JalleToRowData value) {
        List.Insert(index, value);
	}
    #endregion function Insert
    #region function Remove
	/// <summary>
	/// Removes a member from the <see cref="JalleToRowDataCollection"/>.
	/// </summary>
    /// <param name="value">The <see cref="JalleToRowData"/> value 
    /// to remove from the <see cref="JalleToRowDataCollection"/>.</param>
    public void Remove( JalleToRowData value )
    {
        List.Remove( value );
    }
    #endregion function Remove

    #region function Contains
    /// <summary>
	/// Determines whether a specified 
	/// <see cref="JalleToRowData"/> is in the 
    /// <see cref="JalleToRowDataCollection"/>.
	/// </summary>
    /// <param name="value">The <see cref="JalleToRowData"/> value 
    /// to locate in the <see cref="JalleToRowDataCollection"/>.</param>
	/// <returns><see langword="true"/> if the value is found in the 
	/// <see cref="JalleToRowDataCollection"/>; 
	/// otherwise, <see langword="false"/>.</returns>
    /// <seealso cref="JalleToRowDataCollection.IndexOf"/>
    public bool Contains( JalleToRowData value)
    {
        return List.Contains( value );
    }
    #endregion function Contains
    #region function OnInsert

    protected override void OnInsert(int index, Object value)
    {
        // Requires the exact type, so subclasses are rejected too; Type.GetType with a
        // namespace-qualified name resolves only within the calling assembly or mscorlib, and
        // returns null otherwise, which makes every insert fail.
        if( value == null || value.GetType() != System.Type.GetType("JalleTo.JalleToRowData"))
            throw new ArgumentException( "value must be of type LORDELINView.JalleToRowData.", "value" ); 
     }
    #endregion
    #region function OnRemove

    protected override void OnRemove(int index, Object value)
    {
        // Runs before removal; Remove with an object not in the list does not reach this hook.
        if( value == null || value.GetType() != System.Type.GetType("JalleTo.JalleToRowData"))
            throw new ArgumentException( "value must be of type LORDELINView.JalleToRowData.", "value" ); 
    }
    #endregion
    #region function OnSet

    protected override void OnSet(int index, Object oldValue, Object newValue)
    {
        // Guards writes made through the non-generic IList interface, which the typed indexer does
        // not use.
        if( oldValue == null || oldValue.GetType() != System.Type.GetType("JalleTo.JalleToRowData"))
            throw new ArgumentException( "oldValue must be of type LORDELINView.JalleToRowData.", "oldValue" ); 
        if( newValue == null || newValue.GetType() != System.Type.GetType("JalleTo.JalleToRowData"))
            throw new ArgumentException( "newValue must be of type LORDELINView.JalleToRowData.", "newValue" ); 
    }
    #endregion
    #region protected function OnValidate

    /// <summary>
    /// CollectionBase calls this on every add, insert, remove and set, so null entries can never be
    /// stored.
    /// </summary>
    protected override void OnValidate( Object value )
    {
        if (value == null || value.GetType() != System.Type.GetType("JalleTo.JalleToRowData") )
            throw new ArgumentException( "value must be of type LORDELINView.JalleToRowData.", "value" ); 
    }
    #endregion
}
}//namespace JalleTo
