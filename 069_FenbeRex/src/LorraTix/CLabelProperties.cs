using System;
using System.Collections;

namespace LorraTix
{
    public partial class CLabelProperties
    {
        /// <summary>upgrades a label that still holds exactly the lines of previous to current; true when it changed</summary>
        internal bool a(string[] previous, string[] current) { return ReplaceFormats(previous, current); }

        internal bool ReplaceFormatLists(ICollection previous, ICollection current)
        {
            string[] p = new string[previous.Count];
            string[] c = new string[current.Count];
            previous.CopyTo(p, 0);
            current.CopyTo(c, 0);
            return ReplaceFormats(p, c);
        }

        /// <summary>the label's ID text</summary>
        internal string GetIDText() { return null == m_IDProperties ? string.Empty : m_IDProperties.GetLabelText(); }

        /// <summary>carries the font and position of other (the defaults) forward</summary>
        internal void TakeFontAndPosition(CLabelProperties other)
        {
            m_Font.AssignFontSettings(other.m_Font);
            m_BaseProperty.CopyLocationAndFlags(other.m_BaseProperty);
        }
    }
}

namespace LorraTix
{
    public partial class CLabelProperties
    {
        /// <summary>a single label line</summary>
        internal void SetLabelParameters(string format) { SetFormatText(new string[] { format }); }

        /// <summary>drops the label's placement, so it is placed again from its default spot</summary>
        internal void ResetPosition() { m_BaseProperty.m_LocationProperty = new CLocationProperty(); }
        internal void ResetOffsets() { ResetPosition(); }
        internal void elg() { ResetPosition(); }

        /// <summary>the label of part i</summary>
        internal CLabelProperties GetChild(int i)
        {
            return (0 <= i && i < m_LabelProperties.Count) ? m_LabelProperties[i] as CLabelProperties : null;
        }

        /// <summary>the shown text and its font, for measuring</summary>
        internal string FormaterText { get { return GetLabelText(); } }
        internal System.Drawing.Font FormatFont { get { return m_Font.m_Font; } }
    }
}
