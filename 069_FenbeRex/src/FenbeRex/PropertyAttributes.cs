using System;
using System.Collections.Generic;
using System.Reflection;

namespace FenbeRex
{
    /// <summary>
    /// Marks a property of a graph element that the property editors and the settings
    /// classes may edit; Editable(false) keeps it read-only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class EditableAttribute : Attribute
    {
        private readonly bool m_Editable;

        public EditableAttribute() : this(true) { }

        public EditableAttribute(bool editable)
        {
            m_Editable = editable;
        }

        public bool IsEditable
        {
            get { return m_Editable; }
        }

        /// <summary>
        /// names of the public properties of the type that carry Editable(true)
        /// </summary>
        public static string[] GetPropertyNames(Type type)
        {
            List<string> names = new List<string>();
            foreach (PropertyInfo info in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                EditableAttribute attr = (EditableAttribute)Attribute.GetCustomAttribute(info, typeof(EditableAttribute), true);
                if (attr != null && attr.IsEditable) names.Add(info.Name);
            }
            return names.ToArray();
        }
    }

    /// <summary>
    /// Marks a property that is a setting flag of the element (shown and saved with the settings).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class PropertyFlagAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a property whose value is delegated to a sub-element.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class DelegatedPropertyAttribute : Attribute
    {
    }
}

namespace FenbeRex
{
    /// <summary>
    /// Reasons why an element's labels are disabled (bits; several may be set at once).
    /// </summary>
    [Flags]
    public enum DisableFlag
    {
        None = 0,
        /// <summary>The device is out of service.</summary>
        OutOfService = 64,
    }
}
