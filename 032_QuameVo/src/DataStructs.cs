/*
 * Plain data holders for a two-sided comparison of elements. ParentData carries an element's
 * identifiers and an ordered list of ChildData name/value pairs, and its copy constructor
 * duplicates that list entry by entry. ParentItem pairs a from-side and a to-side ParentData with
 * project names, a state, an action and an accept flag, and keeps its expansion flag on the
 * from-side data. ChildList holds Data rows of an attribute and two values, and reports Data's
 * properties to data-binding code. The two cable classes only hold indexes and an id, with no
 * logic of their own.
 */
namespace QuameVo
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Holds a numeric IID and two int positions, all zero until set.
    /// </summary>
    public class EQCablesParentData
    {
        private int tableIndex;
        private int itemIndex;

        private long iid;
        public long IID
        {
            set
            {
                this.iid = value;
            }
            get
            {
                return this.iid;
            }
        }
        public int TableIndex
        {
            set
            {
                this.tableIndex = value;
            }
            get
            {
                return this.tableIndex;
            }
        }

        public int ItemIndex
        {
            set
            {
                this.itemIndex = value;
            }
            get
            {
                return this.itemIndex;
            }
        }
    }

    /// <summary>
    /// Same shape as EQCablesParentData but with a string IID and a name; nothing here keeps
    /// CableIndex and IndexInTable in step.
    /// </summary>
    public class EquipmentCableData
    {
        private string cableName;
        private int cableIndex;
        private int indexInTable;

        private string iid;
        public string IID
        {
            set
            {
                this.iid = value;
            }
            get
            {
                return this.iid;
            }
        }
        public string CableName
        {
            set
            {
                this.cableName = value;
            }
            get
            {
                return this.cableName;
            }
        }
        public int CableIndex
        {
            set
            {
                this.cableIndex = value;
            }
            get
            {
                return this.cableIndex;
            }
        }
        public int IndexInTable
        {
            set
            {
                this.indexInTable = value;
            }
            get
            {
                return this.indexInTable;
            }
        }
    }


    public class ParentData
    {
        private List<ChildData> childData;

        private string id_name;
        private string iid_name;
        private string otiguid_name;
        private string elementName;

        /// <summary>
        /// A public field, so ParentItem.IsExpanded reads and writes it directly. The copy
        /// constructor does not copy it, so a copy starts as false.
        /// </summary>
        public bool isExpanded;

        /// <summary>
        /// Leaves ChildData null, so the copy constructor and the ElementExistsIn methods throw on
        /// such an instance until ChildData is assigned.
        /// </summary>
        public ParentData()
        {

        }
        /// <summary>
        /// Deep-copies the attribute list, so editing the copy's entries leaves dat untouched.
        /// Throws if dat or dat.ChildData is null.
        /// </summary>
        public ParentData(ParentData dat)
        {
            List<ChildData> d = new List<ChildData>();
            foreach (ChildData c in dat.ChildData)
            {
                d.Add(new ChildData(c));
            }
            // The result is a new list holding the cloned entries, not d itself.
            this.childData = new List<ChildData>(d);
            this.id_name = dat.ID;
            this.iid_name = dat.IID;
            this.otiguid_name = dat.OtiGUID;
            this.elementName = dat.ElementName;
        }

        public List<ChildData> ChildData
        {
            get { return childData; }
            set { childData = value; }
        }

        public String ID
        {
            get { return id_name; }
            set { id_name = value; }
        }

        public String IID
        {
            get { return iid_name; }
            set { iid_name = value; }
        }

        public String OtiGUID
        {
            get { return otiguid_name; }
            set { otiguid_name = value; }
        }

        public String ElementName
        {
            get { return elementName; }
            set { elementName = value; }
        }
    }

    public class ChildData
    {
        private string attr_name;
        private string attr_value;

        public ChildData()
        {

        }
        /// <summary>
        /// Strings are immutable, so copying the two references gives an independent pair.
        /// </summary>
        public ChildData(ChildData dat)
        {
            this.attr_name = dat.AttributeName;
            this.attr_value = dat.AttributeValue;
        }

        public String AttributeName
        {
            get { return attr_name; }
            set { attr_name = value; }
        }

        public String AttributeValue
        {
            get { return attr_value; }
            set { attr_value = value; }
        }

    }

    public class ParentItem
    {
        private String fromProject;
        private String toProject;
        private String m_state;
        private String m_action;
        private bool m_accept;
        private ChildList child;

        private ParentData fromData;
        private ParentData toData;

        private String element;

        /// <summary>
        /// Compares values at the same position in both attribute lists, so both lists must hold
        /// attributes in the same order. String == compares by value: two nulls match, but null and
        /// empty do not. For example, "10" and "10" at index 2 return true. An index past the end
        /// of either list throws ArgumentOutOfRangeException.
        /// </summary>
        public bool ElementExistsInFrom(int index, ParentData other)
        {
            if (this.fromData.ChildData[index].AttributeValue == other.ChildData[index].AttributeValue)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same position-wise comparison as ElementExistsInFrom, but against the to-side data.
        /// </summary>
        public bool ElementExistsInTo(int index, ParentData other)
        {
            if (this.toData.ChildData[index].AttributeValue == other.ChildData[index].AttributeValue)
                return true;
            else
                return false;
        }

        public String FromProject
        {
            get
            {
                return fromProject;
            }
            set
            {
                this.fromProject = value;
            }
        }

        public String ToProject
        {
            get
            {
                return toProject;
            }
            set
            {
                this.toProject = value;
            }
        }

        public String State
        {
            get
            {
                return m_state;
            }
            set
            {
                this.m_state = value;
            }
        }

        public String Action
        {
            get
            {
                return m_action;
            }
            set
            {
                this.m_action = value;
            }
        }

        public bool Accept
        {
            get
            {
                return m_accept;
            }
            set
            {
                this.m_accept = value;
            }
        }

        public ChildList Child
        {
            get
            {
                return this.child;
            }
            set
            {
                this.child = value;
            }
        }
        public ParentData FromData
        {
            get
            {
                return this.fromData;
            }
            set
            {
                this.fromData = value;
            }
        }
        public ParentData ToData
        {
            get
            {
                return this.toData;
            }
            set
            {
                this.toData = value;
            }
        }
        public String Element
        {
            get
            {
                return this.element;
            }
            set
            {
                this.element = value;
            }
        }

        /// <summary>
        /// Stored on FromData, so items sharing one ParentData share the flag. Throws
        /// NullReferenceException while FromData is null, as it is after either constructor.
        /// </summary>
        public bool IsExpanded
        {
            get { return fromData.isExpanded; }
            set { fromData.isExpanded = value; }
        }

        /// <summary>
        /// Empty project names, a null child list and a null element; FromData and ToData stay
        /// null.
        /// </summary>
        public ParentItem() : this("", "", null, null)
        {
        }

        public ParentItem(String fromProject, String toProject, ChildList dt, String element)
        {
            this.element = element;
            this.fromProject = fromProject;
            this.toProject = toProject;
            this.child = dt;
        }
    }

    /// <summary>
    /// An untyped list whose items binding code treats as Data rows.
    /// </summary>
    public class ChildList : ArrayList, ITypedList
    {
        /// <summary>
        /// Ignores listAccessors and always returns Data's public properties, so a bound grid shows
        /// Attribute, Value_A and Value_B columns even when the list is empty or holds other
        /// objects.
        /// </summary>
        public System.ComponentModel.PropertyDescriptorCollection GetItemProperties(System.ComponentModel.PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(Data));
        }

        public String GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
        {
            return "Data";
        }
    }

    /// <summary>
    /// One comparison row: an attribute name with its value on side A and on side B.
    /// </summary>
    public class Data
    {
        private String attr;
        private String valA;
        private String valB;

        /// <summary>
        /// Starts all three strings as empty rather than null.
        /// </summary>
        public Data()
            : this("", "", "")
        {
        }
        public Data(String attr, String valA, String valB)
        {
            this.attr = attr;
            this.valA = valA;
            this.valB = valB;
        }

        public String Attribute
        {
            get
            {
                return attr;
            }
            set
            {
                this.attr = value;
            }
        }

        public String Value_A
        {
            get
            {
                return valA;
            }
            set
            {
                this.valA = value;
            }
        }

        public String Value_B
        {
            get
            {
                return valB;
            }
            set
            {
                this.valB = value;
            }
        }
    }
}
