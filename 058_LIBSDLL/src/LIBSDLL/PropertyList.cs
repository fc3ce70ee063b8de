using System;
using System.Collections;
using System.ComponentModel;

namespace LIBSDLL
{
    /// <summary>
    /// One row of a property sheet: the name of a public property of the sheet's object, the
    /// category it is shown under and whether the grid may edit it.
    /// </summary>
    public class PropertyItem
    {
        public PropertyItem(string name, string category) : this(name, category, false) { }

        public PropertyItem(string name, string category, bool readOnly)
        {
            Name = name;
            Category = category;
            ReadOnly = readOnly;
        }

        public string Name { get; private set; }
        public string Category { get; private set; }
        public bool ReadOnly { get; set; }
    }

    /// <summary>
    /// The rows a sheet shows: PropertyItems and nested PropertyLists, so a whole group of rows is
    /// added or removed at once.
    /// </summary>
    public class PropertyList : ArrayList
    {
        /// <summary>Every item of this list and of the lists in it, in order.</summary>
        public void Flatten(ArrayList items)
        {
            foreach (object o in this)
            {
                PropertyList list = o as PropertyList;
                if (list != null)
                    list.Flatten(items);
                else if (o is PropertyItem)
                    items.Add(o);
            }
        }
    }

    /// <summary>
    /// Shows a sheet in a property grid: only the properties its PublicProperties list names,
    /// under the list's categories, read-only where the list says so.
    /// </summary>
    public abstract class PropertyListObject : ICustomTypeDescriptor
    {
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection all = TypeDescriptor.GetProperties(this, attributes, true);
            PropertyDescriptorCollection shown = new PropertyDescriptorCollection(null);
            ArrayList items = new ArrayList();
            ((IPropertyListClass)this).PublicProperties.Flatten(items);
            foreach (PropertyItem item in items)
            {
                PropertyDescriptor pd = all.Find(item.Name, false);
                if (pd != null && shown.Find(item.Name, false) == null)
                    shown.Add(new PropertyItemDescriptor(pd, item));
            }
            return shown;
        }

        public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

        private class PropertyItemDescriptor : PropertyDescriptor
        {
            private readonly PropertyDescriptor m_inner;
            private readonly PropertyItem m_item;

            public PropertyItemDescriptor(PropertyDescriptor inner, PropertyItem item)
                : base(inner, new Attribute[] { new CategoryAttribute(item.Category) })
            {
                m_inner = inner;
                m_item = item;
            }

            public override bool IsReadOnly { get { return m_item.ReadOnly || m_inner.IsReadOnly; } }
            public override Type ComponentType { get { return m_inner.ComponentType; } }
            public override Type PropertyType { get { return m_inner.PropertyType; } }
            public override bool CanResetValue(object component) { return false; }
            public override object GetValue(object component) { return m_inner.GetValue(component); }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { m_inner.SetValue(component, value); OnValueChanged(component, EventArgs.Empty); }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }
}
