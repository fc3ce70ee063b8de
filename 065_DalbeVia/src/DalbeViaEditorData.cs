using System;
using System.Collections;

namespace DalbeVia
{
    //////////////////////
    // tree node data
    public class DalbeViaEditorObjTreeNodeTag
    {
        // === vars ===
        public int level;        ///< node level: Check DalbeViaEditorObjTreeNodeLevel for node levels
        public int nodeType;     ///< node type: 0 normal child, 1 external property tables
        public uint gid;          ///< generic id
        public uint iid;          ///< instance id
        // for v1.1 begin
        public ArrayList rightSideChildren;    ///< right side node children - if this node belongs to grid, fill the right side children
        // for v1.1 end

        public DalbeViaEditorObjTreeNodeTag()
        {
            level = -1;
            // A new tag starts at level -1, outside every DalbeViaEditorObjTreeNodeLevel value,
            // with gid and iid at 0.
            nodeType = (int)DalbeViaEditorObjTreeNodeType.NODE_NORMAL;
            gid = 0;
            iid = 0;
            // for v1.1 begin
            rightSideChildren = new ArrayList();
            // for v1.1 end
        }
        public DalbeViaEditorObjTreeNodeTag(DalbeViaEditorObjTreeNodeTag another)
        {
            // The list must exist before assign runs, because assign clears it and refills it.
            rightSideChildren = new ArrayList();
            // This is a deep copy. Each right-side child node is cloned, so changing the copy's
            // children leaves the source tree as it is.
            assign(another);
        }
        public DalbeViaEditorObjTreeNodeTag assign(DalbeViaEditorObjTreeNodeTag right)
        {
            this.level = right.level;
            this.nodeType = right.nodeType;
            this.gid = right.gid;
            this.iid = right.iid;

            // for v1.1 begin
            this.rightSideChildren.Clear();
            // Null entries are dropped during the copy, so the copy can hold fewer children than
            // the source.
            foreach (DalbeViaEditorObjTreeNode treeNode in right.rightSideChildren)
            {
                if (treeNode == null)
                    continue;

                this.rightSideChildren.Add(new DalbeViaEditorObjTreeNode(treeNode));
            } // for
            // for v1.1 end

            // return value
            return this;
        }
        // for sorting
        public override bool Equals(object obj)
        {
            // Tags are equal only when gid and iid both match. Level, nodeType and the right-side
            // children are not compared.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            DalbeViaEditorObjTreeNodeTag another = (DalbeViaEditorObjTreeNodeTag )obj;
            if (gid == another.gid && iid == another.iid)
            {
                return true;
            }

            // default
            return false;
        }

        public override int GetHashCode()
        {
            // A constant hash puts every tag in one bucket. It stays consistent with Equals, but
            // each hash lookup becomes a linear scan.
            return 0;
        }
    }


    // elementData
    public class DalbeViaEditorObjTreeNodeData 
    {
        // === vars ===
        public string nodeText;              ///< text used for display
        public int elementType;              ///< element type - check DalbeViaEditorObjType
        public bool isAnsi;                  ///< ANSI type bus?
        public DalbeViaEditorObjTreeNodeTag nodeTag;
       
        /// <summary>
        /// elementType -1 means no DalbeViaEditorObjType has been set, and isAnsi starts as true.
        /// </summary>
        public DalbeViaEditorObjTreeNodeData()
        {
            nodeText = "";
            elementType = -1;
            isAnsi = true;
            nodeTag = new DalbeViaEditorObjTreeNodeTag();
        }
        public DalbeViaEditorObjTreeNodeData(DalbeViaEditorObjTreeNodeData another)
        {
            // The tag must be created first, because assign copies into the existing nodeTag
            // instead of replacing it.
            nodeTag = new DalbeViaEditorObjTreeNodeTag();
            assign(another);
        }
        public DalbeViaEditorObjTreeNodeData assign(DalbeViaEditorObjTreeNodeData right)
        {
            // String.Copy throws on a null nodeText in the source, so nodeText must be kept
            // non-null.
            this.nodeText = String.Copy(right.nodeText);
            this.elementType = right.elementType;
            this.isAnsi = right.isAnsi;
            this.nodeTag.assign(right.nodeTag);

            // return value
            return this;
        }
        /// <summary>
        /// Identity comes from the tag alone (gid and iid). Nodes with different text or element
        /// type still compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            DalbeViaEditorObjTreeNodeData another = (DalbeViaEditorObjTreeNodeData)obj;
            if(!this.nodeTag.Equals(another.nodeTag))
            {
                return false;
            }

            // default
            return true;
        }
        public override int GetHashCode()
        {
            // The hash is constant, matching DalbeViaEditorObjTreeNodeTag, so it stays consistent
            // with an Equals that defers to the tag.
            return 0;
        }
    }

    //////////////////////
    // tree node
    public class DalbeViaEditorObjTreeNode
    {
        // === vars ===
        public DalbeViaEditorObjTreeNodeData nodeData;      ///< element data
        public ArrayList childNodes;                 ///< child nodes

        public DalbeViaEditorObjTreeNode()
        {
            nodeData = new DalbeViaEditorObjTreeNodeData();
            childNodes = new ArrayList();
        }
        /// <summary>
        /// This deep-copies the whole subtree. Every descendant is cloned recursively through this
        /// constructor, and null children are skipped.
        /// </summary>
        public DalbeViaEditorObjTreeNode(DalbeViaEditorObjTreeNode another)
        {
            nodeData = new DalbeViaEditorObjTreeNodeData();
            childNodes = new ArrayList();

            assign(another);
        }
        public DalbeViaEditorObjTreeNode assign(DalbeViaEditorObjTreeNode right)
        {
            // The copy goes into the existing nodeData object, so any reference held to
            // this.nodeData sees the new values.
            this.nodeData.assign(right.nodeData);
            
            // child
            this.childNodes.Clear();
            foreach (DalbeViaEditorObjTreeNode childNode in right.childNodes)
            {
                if (childNode == null)
                    continue;

                this.childNodes.Add(new DalbeViaEditorObjTreeNode(childNode));
            } // for

            // return value
            return this;
        }
        /// <summary>
        /// Equality rests on nodeData, so in the end it rests on the tag's gid and iid only. Child
        /// nodes are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            DalbeViaEditorObjTreeNode right = (DalbeViaEditorObjTreeNode)obj;
            if (right == null)
            {
                return false;
            }

            return (this.nodeData.Equals(right.nodeData));
        }
        /// <summary>
        /// This hash is per reference, but Equals is by value. Two equal nodes can hash
        /// differently, so this type is unreliable as a hash key.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    // prop data
    public class DalbeViaEditorPropData
    {
        // === vars ===
        public string strName;             ///< property name
        public string strValue;            ///< property vale - for displaying
        ///< for v1.1 begin
        public Type fldType;                ///< SP field data type
        /// <summary>
        /// This is set to false at construction and copied by assign. Nothing shown here sets it to
        /// true.
        /// </summary>
        public bool dirty;                  ///< is dirty? only used for Operations interface.
        public string dispName;             ///< DisplayName - Property name as it show up in editing UI. i.e. "phaseA" is the displayName for "GedPhase[0]
        public string group;                ///< property group

        ///< for v1.1 end
        public DalbeViaEditorPropData()
        {
            strName = "";
            strValue = "";
            fldType = typeof(string);
            dirty = false;
            dispName = "";
            group = "";
        }
        /// <summary>
        /// There is no default initialisation here. Every field comes from assign, so a null string
        /// in the source makes String.Copy throw.
        /// </summary>
        public DalbeViaEditorPropData(DalbeViaEditorPropData another)
        {
            assign(another);
        }
        public DalbeViaEditorPropData assign(DalbeViaEditorPropData right)
        {
            this.strName = String.Copy(right.strName);
            this.strValue = String.Copy(right.strValue);
            // for v1.1 begin
            this.fldType = right.fldType;
            // The field type is copied by reference, since Type objects are shared.
            this.dirty = right.dirty;
            this.dispName = String.Copy(right.dispName);
            this.group = String.Copy(right.group);
            // for v1.1 end

            // return value
            return this;
        }
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            DalbeViaEditorPropData another = (DalbeViaEditorPropData)obj;

            // Properties are identified by strName alone, and the comparison is case-sensitive.
            // IndexOf(string) and Contains depend on this.
            if (this.strName != another.strName)
            {
                return false;
            }

            // default
            return true;
        }

        public override  int GetHashCode()
        {
            // The hash is constant, so it stays consistent with the name-only Equals.
            return 0;
        }
    }


    // inv object tree node property data collection/array
    public class DalbeViaEditorPropDataCollection : CollectionBase
    {
        public DalbeViaEditorPropData this[int index]
        {
            get
            {
                return ((DalbeViaEditorPropData)(List[index]));
            }
            // The setter copies value into the item already stored instead of swapping references.
            // Callers holding the old item see the change, and the list slot never changes.
            set
            {
                DalbeViaEditorPropData dest = (DalbeViaEditorPropData)(List[index]);
                DalbeViaEditorPropData src = (DalbeViaEditorPropData)(value);
               
                dest.assign(src);  //replace item without changing the order.
            }
        }
      
        public DalbeViaEditorPropData GetItem(int index)
        {
            return (DalbeViaEditorPropData)(List[index]);
        }
        public int Add(DalbeViaEditorPropData value)
        {
            return (List.Add(value));
        }
        public int IndexOf(DalbeViaEditorPropData value)
        {
            return (List.IndexOf(value));
        }
        /// <summary>
        /// This searches with a probe object that has only strName set. Because Equals compares
        /// names, it returns the first property with that name, or -1.
        /// </summary>
        public int IndexOf(string fldName)
        {
            DalbeViaEditorPropData value = new DalbeViaEditorPropData();
            value.strName = fldName;

            return (List.IndexOf(value));
        }
        public void Insert(int index, DalbeViaEditorPropData value)
        {
            List.Insert(index, value);
        }
        /// <summary>
        /// The item removed is the first one whose strName equals value.strName. It need not be the
        /// same instance.
        /// </summary>
        public void Remove(DalbeViaEditorPropData value)
        {
            List.Remove(value);
        }
        public bool Contains(DalbeViaEditorPropData value)
        {
            return (List.Contains(value));
        }

        //////
        // overrides
        protected override void OnInsert(int index, Object value)
        {
            // The exact-type check rejects subclasses too. Type.GetType resolves
            // "DalbeVia.DalbeViaEditorPropData" only while the class stays in this namespace and
            // assembly.
            if (value == null || value.GetType() != Type.GetType("DalbeVia.DalbeViaEditorPropData"))
            {
                throw new ArgumentException("value must be of type LORDELINView.DalbeViaEditorPropData.", "value");
            }
        }
        protected override void OnRemove(int index, Object value)
        {
            if (value == null || value.GetType() != Type.GetType("DalbeVia.DalbeViaEditorPropData"))
            {
                throw new ArgumentException("value must be of type LORDELINView.DalbeViaEditorPropData.", "value");
            }
        }
        protected override void OnSet(int index, Object oldValue, Object newValue)
        {
            if (oldValue == null || oldValue.GetType() != Type.GetType("DalbeVia.DalbeViaEditorPropData"))
            {
                throw new ArgumentException("oldValue must be of type LORDELINView.DalbeViaEditorPropData.", "oldValue");
            }
            if (newValue == null || newValue.GetType() != Type.GetType("DalbeVia.DalbeViaEditorPropData"))
            {
                throw new ArgumentException("newValue must be of type LORDELINView.DalbeViaEditorPropData.", "newValue");
            }
        }
        /// <summary>
        /// Add and Insert run OnValidate before OnInsert, so a bad item is rejected before it
        /// reaches the list.
        /// </summary>
        protected override void OnValidate(Object value)
        {
            if (value == null || value.GetType() != Type.GetType("DalbeVia.DalbeViaEditorPropData"))
            {
                throw new ArgumentException("value must be of type LORDELINView.DalbeViaEditorPropData.", "value");
            }
        }
    } // class DalbeViaEditorPropDataCollection :
}
