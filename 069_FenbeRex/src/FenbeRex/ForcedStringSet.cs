using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// A block of text lines: templates ({Tag} placeholders naming public properties of the
    /// owner), formatted by <see cref="EquationSetBase"/> and drawn in one font and colour. The
    /// templates, font and colour come from a <see cref="CTagTextProperties"/> (a label's ID or
    /// forced lines, a legend area), or, for a label's setting lines, from the label properties'
    /// own list and font.
    /// </summary>
    public partial class ForcedStringSet : EquationSetBase
    {
        /// <summary>The tag text properties whose templates, font and colour this block uses.</summary>
        internal CTagTextProperties m_ForcedProperties;
        /// <summary>For a label's setting lines: the label properties whose list and font they use.</summary>
        internal CLabelProperties m_SettingProperties;

        public ForcedStringSet(CTagTextProperties Properties)
            : base(Properties == null ? new ArrayList() : Properties.m_FormatText)
        {
            m_ForcedProperties = Properties;
        }

        public ForcedStringSet(CLabelProperties SettingProperties)
            : base(SettingProperties == null || SettingProperties.m_FormatText == null ? new ArrayList() : SettingProperties.m_FormatText)
        {
            m_SettingProperties = SettingProperties;
        }

        internal Font Font
        {
            get { return ForcedLabelFont(); }
        }

        /// <summary>The element whose properties fill the placeholders.</summary>
        internal IProjectNode Owner
        {
            get { return GetSource(); }
            set { SetSource(value); }
        }

        /// <summary>A legend area's owner: its lines are filled from it.</summary>
        internal void SetOwner(IProjectNode Owner)
        {
            SetSource(Owner);
            Rebuild();
        }

        /// <summary>The formatted lines that are shown (lines of disabled tags left out).</summary>
        internal string[] FormatTextLines
        {
            get { return DisplayStrings ?? new string[0]; }
        }

        internal string[] GetStringFormatTemplates()
        {
            return FormatStrings;
        }

        /// <summary>Takes new templates (into the properties' list as well) and formats them.</summary>
        internal void SetFormattedStrings(ICollection Formats)
        {
            string[] lines = new string[Formats == null ? 0 : Formats.Count];
            if (Formats != null)
                Formats.CopyTo(lines, 0);
            FormatStrings = lines;
            Rebuild();
        }

        /// <summary>Reads the properties' templates again and fills them from the owner.</summary>
        internal void UpdateStrings()
        {
            if (m_ForcedProperties != null)
                SetFormatStrings(m_ForcedProperties.m_FormatText);
            else if (m_SettingProperties != null && m_SettingProperties.m_FormatText != null)
                SetFormatStrings(m_SettingProperties.m_FormatText);
            Rebuild();
        }

        /// <summary>Sets the value of one tag without reading the owner again.</summary>
        internal void UpdateDisplayStrings(string TagName, object NewValue)
        {
            if (segments == null)
                Rebuild();
            SetPropertyValue(TagName, NewValue);
        }

        /// <summary>A property of the owner changed: its lines show the new value.</summary>
        internal void OnTemplatesChanged(object Originator, string PropertyName, object PropertyValue)
        {
            if (PropertyName != null && ContainsProperty(PropertyName))
                UpdateDisplayStrings(PropertyName, PropertyValue);
        }

        /// <summary>Shows or hides, at once, the lines that use a tag.</summary>
        internal void EnableStrings(string TagName, bool bValue)
        {
            SetTagAndUpdate(TagName, bValue);
        }

        internal void EnableStrings(ICollection TagNames, bool bValue)
        {
            SetTagsAndUpdate(TagNames, bValue);
        }

        /// <summary>
        /// Records whether a tag's lines show; it takes effect when the strings are next updated
        /// or at <see cref="FlagVisibilityAsDirty"/>.
        /// </summary>
        internal void SetTagStatus(string TagName, bool bValue)
        {
            SetTagState(TagName, bValue);
        }

        internal void SetTagStatus(ICollection TagNames, bool bValue)
        {
            SetTagStates(TagNames, bValue);
        }

        /// <summary>Shows and hides the lines again after tag states were recorded.</summary>
        internal void FlagVisibilityAsDirty()
        {
            ApplyTagStates();
        }

        internal Font ForcedLabelFont()
        {
            CFontProperties font = m_ForcedProperties != null ? m_ForcedProperties.m_Font
                : m_SettingProperties != null ? m_SettingProperties.m_Font : null;
            return font == null ? SystemFonts.DefaultFont : font.Font;
        }

        internal Brush ForcedLabelBrush()
        {
            if (m_ForcedProperties == null || string.IsNullOrEmpty(m_ForcedProperties.m_Color))
                return Brushes.Black;
            return new SolidBrush(m_ForcedProperties.ColorValue);
        }

        /// <summary>Size of the shown lines laid out within Width with Format.</summary>
        internal SizeF MeasureDisplay(Graphics g, float Width, StringFormat Format)
        {
            SizeF total = SizeF.Empty;
            Font font = ForcedLabelFont();
            foreach (string line in FormatTextLines)
            {
                SizeF size = g.MeasureString(line, font, (int)Math.Max(1f, Width), Format);
                total = new SizeF(Math.Max(total.Width, size.Width), total.Height + size.Height);
            }
            return total;
        }

        /// <summary>Width of the widest line and the height of all shown lines.</summary>
        internal SizeF MeasureLabelStrings(Graphics g)
        {
            SizeF total = SizeF.Empty;
            Font font = ForcedLabelFont();
            foreach (string line in FormatTextLines)
            {
                SizeF size = g.MeasureString(line, font);
                total = new SizeF(Math.Max(total.Width, size.Width), total.Height + size.Height);
            }
            return total;
        }

        internal float OnPaintTextHelper(PointF ptStart, Graphics g, GraphicsPath TextPath, ref SizeF FirstStringSize)
        {
            return OnPaintTextHelper(ptStart, g, TextPath, ref FirstStringSize, g);
        }

        /// <summary>
        /// Draws the shown lines down from ptStart, measured with Measure, and adds each line's box
        /// to TextPath; returns the height used. FirstStringSize takes the first line's size if
        /// no line came before.
        /// </summary>
        internal float OnPaintTextHelper(PointF ptStart, Graphics g, GraphicsPath TextPath, ref SizeF FirstStringSize, Graphics Measure)
        {
            Font font = ForcedLabelFont();
            Brush brush = ForcedLabelBrush();
            PointF ptLine = ptStart;
            foreach (string line in FormatTextLines)
            {
                SizeF size = Measure.MeasureString(line, font);
                g.DrawString(line, font, brush, ptLine);
                if (TextPath != null)
                    TextPath.AddRectangle(new RectangleF(ptLine, size));
                if (FirstStringSize.IsEmpty)
                    FirstStringSize = size;
                ptLine.Y += size.Height;
            }
            return ptLine.Y - ptStart.Y;
        }
    }
}
