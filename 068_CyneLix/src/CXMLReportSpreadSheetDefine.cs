using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
namespace CyneLix
{
	/// <summary>
	/// A collection that stores <see cref="SSMReportCellData"/> objects.
	/// </summary>
	/// <seealso cref="SSMReportCellData"/>
	[Serializable()]
	public class  ISSMReportCellCollection: System.Collections.CollectionBase {
		/// <summary>
		/// Gets or sets <b>SSMReportCellData</b> object by index.
		/// </summary>
		/// <param name="index">Index of the value to get or set.</param>
		/// <returns>The <b>SSMReportCellData</b> object at the
		/// specified index.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <para><paramref name="index"/> is less than zero.</para>
		/// <para>-or-</para>
		/// <para><paramref name="index"/> is equal to or greater than 
		/// <see cref="System.Collections.CollectionBase.Count"/>.</para>
		/// </exception>
		/// <seealso cref="SSMReportCellData"/>
		[System.Xml.Serialization.XmlArray("Cells")]
		[System.Xml.Serialization.XmlArrayItem("SSMCell", typeof(SSMReportColumnData))]
		public SSMReportCellData this[int index] {
	   // The indexer returns null both for a stored null and for any item that is not
	   // SSMReportCellData.
	   get { return List[index] as SSMReportCellData;}
	   set { List[index] = value; }
		}

		/// <summary>
		/// Adds a value to the end of the ISSMReportCellCollection.
		/// </summary>
		/// <param name="Obj"><b>SSMReportCellData</b> object that will be added to the end of the ISSMReportCellCollection.
		/// </param>
		/// <returns>The ISSMReportCellCollection index at which the value has been added.
		/// </returns>
		/// <seealso cref="SSMReportCellData"/>
		public int Add(SSMReportCellData Obj) {
	 	 return List.Add( Obj );
	 }

		/// <summary>
		/// Returns the index of the first occurrence of a value in the ISSMReportCellCollection.
		/// </summary>
		/// <param name="Obj"><b>SSMReportCellData</b>  object to locate.
		/// </param>
		/// <returns>The zero-based index of the first occurrence of <i>value</i>
		///	in the ISSMReportCellCollection, if found; otherwise, -1.
		/// </returns>
		/// <seealso cref="SSMReportCellData"/>
		public int IndexOf(SSMReportCellData Obj) {
			return List.IndexOf(Obj);
		} 


		/// <summary>
		/// Inserts a value into the ISSMReportCellCollection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which <i>value</i> should be inserted.</param>
		/// <param name="Obj"><b>SSMReportCellData</b>  object to insert.</param>
		/// <seealso cref="SSMReportCellData"/>
		public void Insert(int index, SSMReportCellData Obj) {
			List.Insert(index, Obj);
		}

		/// <summary>
		/// Removes the first occurrence of a value from the ISSMReportCellCollection.
		/// </summary>
		/// <param name="Obj"><b>SSMReportCellData</b>  object to remove.</param>
		public void  Remove(SSMReportCellData Obj) {
			List.Remove( Obj);
		}

		/// <summary>
		/// Determines whether a value is in the ISSMReportCellCollection.
		/// </summary>
		/// <remarks>
		/// <para>Use this method to determine whether a 
		/// <b>SSMReportCellData</b> object is in the ISSMReportCellCollection before performing 
		/// operations such as <b>Insert</b> or <b>Remove</b>.
		/// </para>
		/// </remarks>
		/// <param name="Obj"><b>SSMReportCellData</b> object to locate in the ISSMReportCellCollection.
		/// </param>
		/// <returns>true if value is found in the ISSMReportCellCollection; otherwise, false.
		/// </returns>
		/// <seealso cref="SSMReportCellData"/>
		public bool Contains(SSMReportCellData Obj) {
			return List.Contains(Obj);
		}

	    /// <summary>
	    /// Replaces the contents with the items of another collection; a null argument just leaves
	    /// this collection empty. Items are shared by reference, not copied, so both collections
	    /// then hold the same cell objects.
	    /// </summary>
	    public  ISSMReportCellCollection Assign(ISSMReportCellCollection another) {
    		// Clearing first matters when another is this same collection: it empties itself
    		// before the loop, so the result is empty.
    		Clear();
    		if ( another != null) {
				for (int i = 0; i < another.Count; i++) {
				this.Add(another[i]);
				}
			}
    		return this;		
    	}

    	/// <summary>
    	/// Each of these hooks casts the item only to reject values that are not SSMReportCellData
    	/// with an ArgumentException. A null item casts without error, so nulls are accepted and
    	/// read back as null.
    	/// </summary>
    	protected override void OnInsert (Int32  index, Object  Obj) {
    		try {
    			SSMReportCellData  Dummy = (SSMReportCellData)Obj ;
    		}
    		catch (InvalidCastException){
    			throw new ArgumentException("object must implement interface CManagedSSMReportExporter.SSMReportCellData", "object" );
    		} 
        }

    	protected override void OnRemove (Int32 index, Object  Obj) {
    		try {
    			SSMReportCellData  Dummy = (SSMReportCellData)Obj ;
    		}
    		catch (InvalidCastException){
    			throw new ArgumentException("object must implement interface CManagedSSMReportExporter.SSMReportCellData", "object" );
    		} 
        }

     	protected override void OnSet (Int32 index, Object oldObject, Object newObject) {
    	   	try {
    			SSMReportCellData  Dummy = (SSMReportCellData)newObject ;
    		}
    		catch (InvalidCastException){
    			throw new ArgumentException("object must implement interface CManagedSSMReportExporter.SSMReportCellData", "object" );
    		} 
        }

     	/// <summary>
     	/// CollectionBase also calls OnValidate for adds, inserts, sets and removes, so each item
     	/// is type-checked more than once.
     	/// </summary>
     	protected override void OnValidate (Object  Obj) {
    		try {
    			SSMReportCellData  Dummy = (SSMReportCellData)Obj ;
    		}
    		catch (InvalidCastException){
    			throw new ArgumentException("object must implement interface CManagedSSMReportExporter.SSMReportCellData", "object" );
    		} 
        }

    }

	/// <summary>
	/// One worksheet column: a heading, an optional result title shown when DispResultTitle is
	/// true, and the column's cells.
	/// </summary>
	[Serializable()]
	public class SSMReportColumnData 
	{
		protected SSMReportColumnHeading m_ColHead;
		protected Boolean m_DispResultTitle;
		protected String m_ResultTitle;
		protected ISSMReportCellCollection m_ColData;

		public SSMReportColumnData(){
			m_ColHead = new SSMReportColumnHeading();
			m_DispResultTitle = false;
			m_ResultTitle = String.Empty;
			m_ColData = new ISSMReportCellCollection();
		}
		
		/// <summary>
		/// Fields are created before Assign so that the nested heading and cell collection exist to
		/// copy into; a null argument leaves the defaults.
		/// </summary>
		public SSMReportColumnData( SSMReportColumnData another) {
			m_ColHead = new SSMReportColumnHeading();
			m_DispResultTitle = false;
			m_ResultTitle = String.Empty;
			m_ColData = new ISSMReportCellCollection();
			Assign( another );
		}
		/// <summary>
		/// Equality compares only heading, result-title flag and result title; the cells are
		/// ignored, so columns with different data can be equal.
		/// </summary>
		public override bool Equals(Object obj) {
			SSMReportColumnData another = obj as SSMReportColumnData ;
			if (another == null) {
				return false;
			}
			if ( this.ColHead.Equals(another.ColHead) &&
				this.DispResultTitle == another.DispResultTitle &&
				this.ResultTitle == another.ResultTitle) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Built from the same three members as Equals so equal columns hash alike. ResultTitle set
		/// to null throws here and in Equals' comparison path.
		/// </summary>
		public override int GetHashCode() {
			return ColHead.GetHashCode() + DispResultTitle.GetHashCode()
				+ ResultTitle.GetHashCode();
		}
		/// <summary>
		/// The heading is copied member by member through its own Assign, while the cells are
		/// shared by reference with the source collection.
		/// </summary>
		public SSMReportColumnData Assign( SSMReportColumnData another) {
			if (another!=null) {
    			ColHead.Assign(another.ColHead);
				DispResultTitle = another.DispResultTitle;
				ResultTitle = another.ResultTitle;
				ColData.Assign(another.ColData);
    		}
    		return this;		
    	}

		[ System.Xml.Serialization.XmlElement()]
		public SSMReportColumnHeading ColHead
		{
			// The setter copies into the existing heading instead of replacing it, so the object
			// returned here stays the same instance for the column's lifetime.
			get { return m_ColHead; }
			set { 
				m_ColHead.Assign(value); }
		}
		[System.Xml.Serialization.XmlAttribute()]
		public Boolean DispResultTitle {
			get { return m_DispResultTitle; }
			set { m_DispResultTitle = value; }
		}
		
		[System.Xml.Serialization.XmlAttribute()]
		public String ResultTitle {
			get { return m_ResultTitle; }
			set { m_ResultTitle = value; }
		}

		[System.Xml.Serialization.XmlElement()]
		public ISSMReportCellCollection ColData
		{
			get { return m_ColData; }
			// Copies the items of the given collection into the existing one, which keeps the
			// field non-null even when null is assigned; null just clears the cells.
			set { 
				m_ColData.Assign(value); }
		}
	}

	/// <summary>
	/// A collection that stores <see cref="SSMReportColumnData"/> objects.
	/// </summary>
	/// <seealso cref="SSMReportColumnData"/>
	[Serializable()]
	public class  CManagedSSMReportWorkSheet: System.Collections.CollectionBase {
		/// <summary>
		/// Gets or sets <b>SSMReportColumnData</b> object by index.
		/// </summary>
		/// <param name="index">Index of the value to get or set.</param>
		/// <returns>The <b>SSMReportColumnData</b> object at the
		/// specified index.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <para><paramref name="index"/> is less than zero.</para>
		/// <para>-or-</para>
		/// <para><paramref name="index"/> is equal to or greater than 
		/// <see cref="System.Collections.CollectionBase.Count"/>.</para>
		/// </exception>
		/// <seealso cref="SSMReportColumnData"/>
		[System.Xml.Serialization.XmlArray("WorkSheet")]
		[System.Xml.Serialization.XmlArrayItem("SSMColumn", typeof(SSMReportColumnData))]
		public SSMReportColumnData this[int index] {
	   get { return List[index] as SSMReportColumnData;}
	   set { List[index] = value; }
		}

		/// <summary>
		/// Adds a value to the end of the CManagedSSMReportWorkSheet.
		/// </summary>
		/// <param name="Obj"><b>SSMReportColumnData</b> object that will be added to the end of the CManagedSSMReportWorkSheet.
		/// </param>
		/// <returns>The CManagedSSMReportWorkSheet index at which the value has been added.
		/// </returns>
		/// <seealso cref="SSMReportColumnData"/>
		public int Add(SSMReportColumnData Obj) {
	 	 return List.Add( Obj );
	 }

		/// <summary>
		/// This overload skips the typed signature, but OnValidate still rejects anything that is
		/// not SSMReportColumnData.
		/// </summary>
		public void Add(Object Obj) {
	 	 List.Add( Obj );
	 }


		/// <summary>
		/// Returns the index of the first occurrence of a value in the CManagedSSMReportWorkSheet.
		/// </summary>
		/// <param name="Obj"><b>SSMReportColumnData</b>  object to locate.
		/// </param>
		/// <returns>The zero-based index of the first occurrence of <i>value</i>
		///	in the CManagedSSMReportWorkSheet, if found; otherwise, -1.
		/// </returns>
		/// <seealso cref="SSMReportColumnData"/>
		public int IndexOf(SSMReportColumnData Obj) {
			return List.IndexOf(Obj);
		} 


		/// <summary>
		/// Inserts a value into the CManagedSSMReportWorkSheet at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which <i>value</i> should be inserted.</param>
		/// <param name="Obj"><b>SSMReportColumnData</b>  object to insert.</param>
		/// <seealso cref="SSMReportColumnData"/>
		public void Insert(int index, SSMReportColumnData Obj) {
			List.Insert(index, Obj);
		}

		/// <summary>
		/// Removes the first occurrence of a value from the CManagedSSMReportWorkSheet.
		/// </summary>
		/// <param name="Obj"><b>SSMReportColumnData</b>  object to remove.</param>
		public void  Remove(SSMReportColumnData Obj) {
			List.Remove( Obj);
		}

		/// <summary>
		/// Determines whether a value is in the CManagedSSMReportWorkSheet.
		/// </summary>
		/// <remarks>
		/// <para>Use this method to determine whether a 
		/// <b>SSMReportColumnData</b> object is in the CManagedSSMReportWorkSheet before performing 
		/// operations such as <b>Insert</b> or <b>Remove</b>.
		/// </para>
		/// </remarks>
		/// <param name="Obj"><b>SSMReportColumnData</b> object to locate in the CManagedSSMReportWorkSheet.
		/// </param>
		/// <returns>true if value is found in the CManagedSSMReportWorkSheet; otherwise, false.
		/// </returns>
		/// <seealso cref="SSMReportColumnData"/>
		public bool Contains(SSMReportColumnData Obj) {
			return List.Contains(Obj);
		}

	    /// <summary>
	    /// Same semantics as the cell collection's Assign: a null argument empties it, columns are
	    /// shared by reference, and assigning the sheet to itself empties it.
	    /// </summary>
	    public  CManagedSSMReportWorkSheet Assign(CManagedSSMReportWorkSheet another) {
    		Clear();
    		if ( another != null) {
				for (int i = 0; i < another.Count; i++) {
				this.Add(another[i]);
				}
			}
    		return this;		
    	}

    	/// <summary>
    	/// Hooks exist only to reject non-SSMReportColumnData items with an ArgumentException; null
    	/// items pass the cast.
    	/// </summary>
    	protected override void OnInsert (Int32  index, Object  Obj) {
    		try {
    			SSMReportColumnData  Dummy = (SSMReportColumnData)Obj ;
    		}
    		catch (InvalidCastException){
    			throw new ArgumentException("object must implement interface CManagedSSMReportExporter.SSMReportColumnData", "object" );
    		} 
        }

    	protected override void OnRemove (Int32 index, Object  Obj) {
    		try {
    			SSMReportColumnData  Dummy = (SSMReportColumnData)Obj ;
    		}
    		catch (InvalidCastException){
    			throw new ArgumentException("object must implement interface CManagedSSMReportExporter.SSMReportColumnData", "object" );
    		} 
        }

     	protected override void OnSet (Int32 index, Object oldObject, Object newObject) {
    	   	try {
    			SSMReportColumnData  Dummy = (SSMReportColumnData)newObject ;
    		}
    		catch (InvalidCastException){
    			throw new ArgumentException("object must implement interface CManagedSSMReportExporter.SSMReportColumnData", "object" );
    		} 
        }

     	protected override void OnValidate (Object  Obj) {
    		try {
    			SSMReportColumnData  Dummy = (SSMReportColumnData)Obj ;
    		}
    		catch (InvalidCastException){
    			throw new ArgumentException("object must implement interface CManagedSSMReportExporter.SSMReportColumnData", "object" );
    		} 
        }

    }
}
