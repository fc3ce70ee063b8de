using System;
using System.Collections;

namespace LorraTix
{
    /// <summary>
    /// The label members that the device classes call when they upgrade or copy label settings.
    /// </summary>
    public partial class CLabelProperties
    {
        /// <summary>adds the lines of all not yet in the label, shown when in defaults; true when lines were added</summary>
        public bool Update(string[] all, string[] defaults) { return Union(all, defaults); }

        /// <summary>the label's lines become those of all, shown when in defaults; true when this changed the label</summary>
        public bool ReplaceLabelStrings(string[] all, string[] defaults)
        {
            bool changed = RemoveLabels(m_FormatText.ToArray(typeof(string)) as string[], all);
            changed |= Union(all, defaults);
            return SetAllVisibilityStatus(all, defaults) || changed;
        }

        /// <summary>the ID part gets the lines of ids, the label the lines of all; a line shown before stays shown</summary>
        public bool ChangeAvailableLabels(string[] ids, string[] all)
        {
            bool changed = false;
            if (null != m_IDProperties)
            {
                changed = m_IDProperties.Union(ids, ids);
            }
            return Union(all, new string[0]) || changed;
        }

        /// <summary>the ID part gets the one line template</summary>
        public void SetIDFormatText(string template) { SetIDFormatText(new string[] { template }); }

        /// <summary>takes every setting of other</summary>
        public void CopyPropertyItemFrom(CLabelProperties other) { Copy(other); }

        /// <summary>the label starts anew at its automatic place, all its lines shown</summary>
        public void InitDisplay()
        {
            m_HiddenFormats.Clear();
            ResetPosition();
        }
    }
}
