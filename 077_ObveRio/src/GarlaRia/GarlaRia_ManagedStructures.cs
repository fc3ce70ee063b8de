using System;
using System.Collections;
using System.Drawing;

namespace GarlaRia
{
  /// <summary>
    /// A strongly typed collection of cells details
  /// </summary>
  public class ILFRACellCollection : System.Collections.CollectionBase
  {
    /// <summary>
    /// Get (or Set) a CManagedLFRACellData item from this collection
    /// </summary>
    public object this[int index]
    { 
      get {return List[index];}
      set {List[index] = value;}
    }

    /// <summary>
    /// Adds a CManagedLFRACellData item to this collection
    /// </summary>
    /// <param name="object">object to be added</param>
    /// <returns>index of the added object</returns>
    /// Example: myCollection.Add(newObject);
    public int Add(CManagedLFRACellData @object)
    {
      return List.Add(@object);
    }

    /// <summary>
    /// Gets the index of collection item
    /// </summary>
    /// <param name="object">object to look for in collection</param>
    /// <returns>index of the object</returns>
    /// Example: myCollection.IndexOf(myObject);
    public int IndexOf(CManagedLFRACellData @object)
    {
      return List.IndexOf(@object);
    }

    /// <summary>
    /// Insert a CManagedLFRACellData item from this collection
    /// </summary>
    /// <param name="index">index to insert object at</param>
    /// <param name="object">object to be inserted</param>
    /// Example: myCollection.Insert(0,new Category("Food"));
    public void Insert(int index, CManagedLFRACellData @object)
    {
      List.Insert(index,@object);
    }

    /// <summary>
    ///  Removes the first occurrence of the specified object. This method determines equality using the default equality comparer EqualityComparer(T).Default for T, the type of values in the list.
    ///  If no items in this collection match the specified item, this method returns without performing any remove and does not throw an exception.
    /// </summary>
    /// <param name="object">the object being removed</param>
    /// <returns>nothing</returns>
    /// Example: myCollection.Remove(objectToBeRemoved);
    public void Remove(CManagedLFRACellData @object)
    {
      List.Remove(@object);
    }

    /// <summary>
    /// Determines whether the collection contains a specific element.
    /// </summary>
    /// <param name="object">object to be searched for in the collection</param>
    /// <returns> true if the L contains an object; otherwise, false</returns>
        /// Example: if (myCollection.Contains(myObject) == true)
    public bool Contains(CManagedLFRACellData @object)
    {
      return List.Contains(@object);
    }
    public ILFRACellCollection Assign(ILFRACellCollection another)
    {
      if (Object.ReferenceEquals(another, this))
      {
        return this;
      }
      Clear();
      if (another != null)
      {
        for (int i = 0 ; i < another.Count ; i++)
        {
          // Copies item references, not the cell data, so both collections share the same cell
          // objects.
          Add((CManagedLFRACellData)another[i]);
        }
      }
      return this;
    }
    /// <summary>
    /// Called when we insert a new item in the collection to check the object type is correct
    /// </summary>
    /// <param name="index">index to insert</param>
    /// <param name="object">the object being inserted</param>
    protected override void OnInsert(int index, Object @object)
    {
      // The cast is there only to reject other types. CollectionBase calls these hooks before
      // changing the list, so a wrong type leaves the list untouched.
      try
      {
        CManagedLFRACellData test = (CManagedLFRACellData)@object;
      }
      catch (System.InvalidCastException)
      {
        // The message and parameter name are the same in every hook, so callers cannot tell
        // insert, set and remove apart by them.
        throw new System.ArgumentException("object must implement interface GarlaRia.CManagedLFRACellData", "object");
      }
    }
    /// <summary>
    /// Called when we remove an item in the collection to check the object type is correct
    /// </summary>
    /// <param name="index">index to insert</param>
    /// <param name="object">the object being inserted</param>
    protected override void OnRemove(int index, Object @object)
    {
      try
      {
        CManagedLFRACellData test = (CManagedLFRACellData)@object;
      }
      catch (System.InvalidCastException)
      {
        throw new System.ArgumentException("object must implement interface GarlaRia.CManagedLFRACellData", "object");
      }
    }
    /// <summary>
    /// Called when we assign a value to an item in a collection.
    /// </summary>
    /// <param name="index">index to assign</param>
    /// <param name="object">the object being assigned</param>
    protected override void OnSet(int index, Object oldObject, Object newObject)
    {
      try
      {
        CManagedLFRACellData test = (CManagedLFRACellData)newObject;
      }
      catch (System.InvalidCastException)
      {
        throw new System.ArgumentException("object must implement interface GarlaRia.CManagedLFRACellData", "object");
      }
    }
    /// <summary>
    /// Called when we validate the object in the collection to check the object type is correct
    /// </summary>
    /// <param name="object">the object being validated</param>
    protected override void OnValidate(Object @object)
    {
      try
      {
        CManagedLFRACellData test = (CManagedLFRACellData)@object;
      }
      catch (System.InvalidCastException)
      {
        throw new System.ArgumentException("object must implement interface GarlaRia.CManagedLFRACellData", "object");
      }
    }
  }
  public class CManagedLFRAColumnData
    {
	  protected CManagedLFRAColumnHeading	  m_ColHead;
    protected bool                       m_DispResultTitle;
    protected string                     m_ResultTitle;
	  protected ILFRACellCollection	       m_ColData;
    public CManagedLFRAColumnData(CManagedLFRAColumnData another)
    {
      m_ColHead = new CManagedLFRAColumnHeading();
      m_DispResultTitle = false;
      m_ResultTitle = "";
      m_ColData = new ILFRACellCollection();
      // Fields are created before Assign because Assign copies into the existing heading and
      // collection rather than replacing them.
      Assign(another);
    }
    public CManagedLFRAColumnData() : base()
    {
      m_ColHead = new CManagedLFRAColumnHeading();
      m_DispResultTitle = false;
      m_ResultTitle = "";
      m_ColData = new ILFRACellCollection();
    }

    public override bool Equals(Object obj)
    {
      if (obj == null)
      {
        return false;
      }
      else
      {
        // Compares only the heading and result title settings, not the cell data. Two columns with
        // different cells can be equal.
        CManagedLFRAColumnHeading tmp = ((CManagedLFRAColumnData)obj).m_ColHead;
        if (m_ColHead.Equals(tmp))
        {
          if (m_DispResultTitle == ((CManagedLFRAColumnData)obj).m_DispResultTitle)
          {
            string tmp2;
            tmp2  = ((CManagedLFRAColumnData)obj).m_ResultTitle;
            if (m_ResultTitle == tmp2)
            {
              return true;
            }
          }
        }

      }
      return false;
    }

    public CManagedLFRAColumnData Assign(CManagedLFRAColumnData another)
    {
        if (another != null)
        {
            // The heading and cells are copied into this object's own instances, so later changes
            // to another's heading do not affect this one.
            m_ColHead.Assign(another.m_ColHead);
            m_DispResultTitle = another.m_DispResultTitle;
            m_ResultTitle = another.m_ResultTitle;
            m_ColData.Assign(another.m_ColData);
        }

        return this;
    }


    public CManagedLFRAColumnHeading ColHead
    {
        get{return m_ColHead;}
        // Copies into the held heading. The reference returned by the getter therefore stays the
        // same object.
        set{m_ColHead.Assign(value);}
    }

    public bool DispResultTitle
    {
        get{return m_DispResultTitle;}
        set{m_DispResultTitle = value;}
    }

    public string ResultTitle
    {
        get{return m_ResultTitle;}
        set{m_ResultTitle = value;}
    } 


    public ILFRACellCollection ColData
    {
        get{return m_ColData;}
        // Replaces the contents of the held collection rather than the collection itself. Passing
        // null empties it.
        set{m_ColData.Assign(value);}
    }

  }
  public class WorksheetCellLocation : IEquatable<WorksheetCellLocation>, IComparable<WorksheetCellLocation>
  {
    public int Tab;
    public string Id;
    public int Column;
    public WorksheetCellLocation(int _tab, string _id, int _column)
    {
      Tab = _tab;
      Id = _id;
      Column = _column;
    }
    public WorksheetCellLocation()
    {
      // Id stays null here.
      Tab = -1;
      Column = -1;
    }

    public override bool Equals(Object Other)
    {
      WorksheetCellLocation WCL = Other as WorksheetCellLocation;
      if (null != WCL)
      {
        return Equals(WCL);
      }
      return false;
    }
    public virtual bool Equals(WorksheetCellLocation Other)
    {
      // Strings are compared by value with ==, so equal Ids from different instances are equal.
      return (Tab == Other.Tab) && (Column == Other.Column) && (Id == Other.Id);
    }
    public virtual int CompareTo(WorksheetCellLocation Other)
    {
      // Orders by tab, then column, then Id.
      int rslt = Tab.CompareTo(Other.Tab);
      if (0 == rslt)
      {
        rslt = Column.CompareTo(Other.Column);
        if (0 == rslt)
          rslt = string.Compare(Id, Other.Id);
      }
      return rslt;
    }
    public override int GetHashCode()
    {
      // Uses the same three fields as Equals, so equal locations hash the same.
      int tmp = (Id == null ? 0 : Id.GetHashCode()) + 256 * Column.GetHashCode();
      tmp *= 16;
      return (tmp + Tab.GetHashCode());
    }
  }


  public class CellColorOverride
  {
    public Color Forground;
    public bool OverrideForground;
    public Color Background;
    public bool OverrideBackground;
    public CellColorOverride()
    {
      // The colours are ignored until the matching Override flag is set. The setters below set
      // both at once.
      Forground = Color.White;
      OverrideForground = false;
      Background = Color.Black;
      OverrideBackground = false;
    }
    public void SetForground(Color _Forground)
    {
      Forground = _Forground;
      OverrideForground = true;
    }
    public void SetBackground(Color _Background)
    {
      Background = _Background;
      OverrideBackground = true;
    }
  }
    /// <summary>
    /// A strongly typed collection of CManagedLFRAColumnData items
    /// </summary>
  public class CManagedLFRAWorkSheet : System.Collections.CollectionBase
  {

    /// <summary>
    /// Get (or Set) a CManagedLFRAColumnData item from this collection
    /// </summary>
    public object this[int index]
    { 
      // Untyped access. The OnSet and OnValidate checks still reject anything that is not a
      // CManagedLFRAColumnData.
      get {return List[index];}
      set {List[index] = value;}
    }
    /// <summary>
    /// Adds a CManagedLFRAColumnData item to this collection
    /// </summary>
    /// <param name="object">object to be added</param>
    /// <returns>index of the added object</returns>
    /// Example: myCollection.Add(newObject);
      public int Add(CManagedLFRAColumnData @object)
    {
      return List.Add(@object);
    }

    /// <summary>
    /// Gets the index of collection item
    /// </summary>
    /// <param name="object">object to look for in collection</param>
    /// <returns>index of the object</returns>
    /// Example: myCollection.IndexOf(myObject);
      public int IndexOf(CManagedLFRAColumnData @object)
    {
      return List.IndexOf(@object);
    }

    /// <summary>
    /// Insert a CManagedLFRAColumnData item from this collection
    /// </summary>
    /// <param name="index">index to insert object at</param>
    /// <param name="object">object to be inserted</param>
    /// Example: myCollection.Insert(0,new Category("Food"));
      public void Insert(int index, CManagedLFRAColumnData @object)
    {
      List.Insert(index,@object);
    }

    /// <summary>
    ///  Removes the first occurrence of the specified object. This method determines equality using the default equality comparer EqualityComparer(T).Default for T, the type of values in the list.
    ///  If no items in this collection match the specified item, this method returns without performing any remove and does not throw an exception.
    /// </summary>
    /// <param name="object">the object being removed</param>
    /// <returns>nothing</returns>
    /// Example: myCollection.Remove(objectToBeRemoved);
    public void Remove(CManagedLFRAColumnData @object)
    {
      List.Remove(@object);
    }

    /// <summary>
    /// Determines whether the collection contains a specific element.
    /// </summary>
    /// <param name="object">object to be searched for in the collection</param>
    /// <returns> true if the L contains an object; otherwise, false</returns>
        /// Example: if (myCollection.Contains(myObject) == true)
    public bool Contains(CManagedLFRAColumnData @object)
    {
      return List.Contains(@object);
    }

    public CManagedLFRAWorkSheet Assign(CManagedLFRAWorkSheet another)
    {
      if (Object.ReferenceEquals(another, this))
      {
        return this;
      }
      Clear();
      if (another != null)
      {
        for (int i = 0 ; i < another.Count ; i++)
        {
          // Adds the same column objects rather than copies, unlike CManagedLFRAColumnData.Assign,
          // which copies field by field.
          Add((CManagedLFRAColumnData)another[i]);
        }
      }
      return this;
    }
    /// <summary>
    /// Called when we insert a new item in the collection to check the object type is correct
    /// </summary>
    /// <param name="index">index to insert</param>
    /// <param name="object">the object being inserted</param>
      protected override void OnInsert(int index, Object @object)
    {
      try
      {
        // As in the cell collection, the cast rejects other types before the list changes.
        CManagedLFRAColumnData test = (CManagedLFRAColumnData)@object;
      }
      catch (System.InvalidCastException)
      {
		      throw new System.ArgumentException("object must implement interface GarlaRia.CManagedLFRAColumnData", "object");
      }
    }
    /// <summary>
    /// Called when we remove an item in the collection to check the object type is correct
    /// </summary>
    /// <param name="index">index to insert</param>
    /// <param name="object">the object being inserted</param>
    protected override void OnRemove(int index, Object @object)
    {
      try
      {
        CManagedLFRAColumnData test = (CManagedLFRAColumnData)@object;
      }
      catch (System.InvalidCastException)
      {
        throw new System.ArgumentException("object must implement interface GarlaRia.CManagedLFRAColumnData", "object");
      }
    }
    /// <summary>
    /// Called when we assign a value to an item in a collection.
    /// </summary>
    /// <param name="index">index to assign</param>
    /// <param name="object">the object being assigned</param>
      protected override void OnSet(int index, Object oldObject, Object newObject)
    {
      try
      {
        CManagedLFRAColumnData test = (CManagedLFRAColumnData)newObject;
      }
      catch (System.InvalidCastException)
      {
		      throw new System.ArgumentException("object must implement interface GarlaRia.CManagedLFRAColumnData", "object");
      }
    }
    /// <summary>
    /// Called when we validate the object in the collection to check the object type is correct
    /// </summary>
    /// <param name="object">the object being validated</param>
    protected override void OnValidate(Object @object)
    {
      try
      {
        CManagedLFRAColumnData test = (CManagedLFRAColumnData)@object;
      }
      catch (System.InvalidCastException)
      {
		      throw new System.ArgumentException("object must implement interface GarlaRia.CManagedLFRAColumnData", "object");
      }
    }
  }
}
