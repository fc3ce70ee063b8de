// Stand-in of the PropertyGridEx control: a WinForms PropertyGrid that shows a collection of
// custom properties (name, value, category, description, read-only, visible, fixed choices,
// expandable objects) built at run time. Own code from its callers; called members only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PropertyGridEx
{
    /// <summary>Property grid whose Item collection holds the properties it shows.</summary>
    public class PropertyGridEx : PropertyGrid
    {
        private readonly CustomPropertyCollection m_Item = new CustomPropertyCollection();
        private readonly Label m_DocTitle = new Label();
        private readonly Label m_DocDescription = new Label();
        private readonly ToolStrip m_ToolStrip = new ToolStrip();

        public CustomPropertyCollection Item { get { return m_Item; } }

        /// <summary>When set, the grid shows Item itself (as its selected object).</summary>
        public bool ShowCustomProperties
        {
            get { return SelectedObject == m_Item; }
            set { if (value) SelectedObject = m_Item; }
        }

        public Label DocCommentTitle { get { return m_DocTitle; } }
        public Label DocCommentDescription { get { return m_DocDescription; } }
        public Image DocCommentImage { get; set; }
        public ToolStrip ToolStrip { get { return m_ToolStrip; } }
    }

    /// <summary>The shown properties; the grid reads them as the properties of this object.</summary>
    public class CustomPropertyCollection : List<CustomProperty>, ICustomTypeDescriptor
    {
        /// <summary>Adds a property; Index is the caller's own slot number.</summary>
        public int Add(string Text, string PropertyName, object Value, bool IsReadOnly, string Category,
            string Description, bool Visible, int Index)
        {
            Add(new CustomProperty(Text, PropertyName, Value, IsReadOnly, Category, Description, Visible) { Index = Index });
            return Count - 1;
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();
            foreach (CustomProperty cp in this)
                if (cp.Visible)
                    list.Add(new CustomProperty.CustomPropertyDescriptor(cp));
            return new PropertyDescriptorCollection(list.ToArray());
        }

        public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return null; }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
    }

    /// <summary>One shown property.</summary>
    public class CustomProperty
    {
        public CustomProperty(string Text, string PropertyName, object Value, bool IsReadOnly, string Category,
            string Description, bool Visible)
        {
            this.Text = Text;
            this.PropertyName = PropertyName;
            this.Value = Value;
            this.IsReadOnly = IsReadOnly;
            this.Category = Category;
            this.Description = Description;
            this.Visible = Visible;
        }

        public string Text { get; set; }
        public string PropertyName { get; set; }
        public object Value { get; set; }
        public bool IsReadOnly { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public bool Visible { get; set; }
        /// <summary>The caller's slot number of this property.</summary>
        public int Index { get; set; }
        /// <summary>Shown as an expandable object (its own properties below it).</summary>
        public bool IsBrowsable { get; set; }
        public BrowsableTypeConverter.LabelStyle BrowsableLabelStyle { get; set; }
        /// <summary>Fixed values offered in a drop-down.</summary>
        public CustomChoices Choices { get; set; }

        /// <summary>The object held as the value (the expandable object of a browsable item).</summary>
        public object GetClass() { return Value; }

        /// <summary>Describes a CustomProperty to the grid: reads and writes its Value.</summary>
        public class CustomPropertyDescriptor : PropertyDescriptor
        {
            private readonly CustomProperty m_Property;

            public CustomPropertyDescriptor(CustomProperty Property)
                : base(Property.Text ?? Property.PropertyName, null)
            {
                m_Property = Property;
            }

            public CustomProperty CustomProperty { get { return m_Property; } }
            public override string Category { get { return m_Property.Category; } }
            public override string Description { get { return m_Property.Description; } }
            public override string DisplayName { get { return m_Property.Text; } }
            public override Type ComponentType { get { return typeof(CustomPropertyCollection); } }
            public override bool IsReadOnly { get { return m_Property.IsReadOnly; } }
            public override Type PropertyType { get { return m_Property.Value == null ? typeof(string) : m_Property.Value.GetType(); } }
            public override bool CanResetValue(object component) { return false; }
            public override object GetValue(object component) { return m_Property.Value; }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { m_Property.Value = value; OnValueChanged(component, EventArgs.Empty); }
            public override bool ShouldSerializeValue(object component) { return false; }

            public override TypeConverter Converter
            {
                get
                {
                    if (m_Property.Choices != null)
                        return new ChoicesConverter(m_Property.Choices);
                    if (m_Property.IsBrowsable)
                        return new BrowsableTypeConverter(m_Property.BrowsableLabelStyle);
                    return base.Converter;
                }
            }
        }

        private class ChoicesConverter : StringConverter
        {
            private readonly CustomChoices m_Choices;
            public ChoicesConverter(CustomChoices Choices) { m_Choices = Choices; }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) { return new StandardValuesCollection(m_Choices); }
        }
    }

    /// <summary>Values offered for a property, optionally sorted.</summary>
    public class CustomChoices : ArrayList
    {
        public CustomChoices(string[] Choices, bool IsSorted)
        {
            AddRange(Choices);
            if (IsSorted)
                Sort();
        }
    }

    /// <summary>Shows an object value as an expandable node labelled by LabelStyle.</summary>
    public class BrowsableTypeConverter : ExpandableObjectConverter
    {
        public enum LabelStyle { lsNormal, lsTypeName, lsEllipsis }

        private readonly LabelStyle m_Style;

        public BrowsableTypeConverter() : this(LabelStyle.lsNormal) { }
        public BrowsableTypeConverter(LabelStyle Style) { m_Style = Style; }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null)
            {
                if (m_Style == LabelStyle.lsEllipsis)
                    return "...";
                if (m_Style == LabelStyle.lsTypeName)
                    return value.GetType().Name;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
