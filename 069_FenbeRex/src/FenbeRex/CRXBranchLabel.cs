/*
 * Builds labels that stack two blocks of text: the ordinary label strings handled by LabelElement,
 * and a second block held in a ForcedStringSet. Most ForcedTextLabel overrides pass each call to
 * both blocks, so tag states, owner, properties and display values stay in step. Measuring and
 * painting place the forced block below the base block and report the combined size. RxLengthLabel
 * is the variant attached to an RX impedance branch, and it also supplies that branch's default
 * layout templates.
 */
using System;
using System.Collections;
using System.Drawing;

using LorraTix;

namespace FenbeRex
{
    internal class RxLengthLabel : ForcedTextLabel
    {
        #region Initialization

        private RxImpedanceBranch m_RXBranch;

        public RxLengthLabel(CLabelProperties Properties, RxImpedanceBranch Owner) : base(Properties)
        {
            m_RXBranch = Owner;
        }
        #endregion Initialization
        #region RX

        /// <summary>
        /// ImpedanceGroup passes this list when it builds the RX child's element properties, so
        /// these are the templates a new RX branch label starts with.
        /// </summary>
        internal static string[] LayoutMode()
        {
            return new string[] { DescriptionTemplate, s_LengthTemplate };
        }

        internal static readonly string DescriptionTemplate = "@{Description}";
        private static string s_LengthTemplate = ResourceText.GetText("LordelinGr_Length_Length");

        #endregion RX
    }

    public class ForcedTextLabel : LabelElement
    {
        #region Member Variables

        /// <summary>
        /// Stays null after the parameterless constructor. MeasureLabelStrings, both paint helpers
        /// and PropertyValueChanged check for null; the other members use it directly.
        /// </summary>
        protected ForcedStringSet forcedStrings;

        #endregion Member Variables
        #region Initialization

        public ForcedTextLabel()
        {
        }

        public ForcedTextLabel(CLabelProperties Properties) : base(Properties)
        {
            // The forced set is built from the forced part of the same properties and then
            // formatted with every tag in LabelElement.AllDisplayTags.
            forcedStrings = new ForcedStringSet(Properties.m_ForcedProperties);
            forcedStrings.SetFormattedStrings(LabelElement.AllDisplayTags);
        }

        #endregion Initialization

        #region Forced Properties
        public override void ApplyPropertyChanges()
        {
            // The forced format text is rebuilt from all display tags and pushed into the forced
            // set only when it exists. This happens before base.ApplyPropertyChanges runs.
            if (null != LabelProperties.m_ForcedProperties.m_FormatText)
            {
                LabelProperties.m_ForcedProperties.SetFormatText(LabelElement.AllDisplayTags);
                forcedStrings.SetFormattedStrings(LabelProperties.m_ForcedProperties.m_FormatText);
            }

            base.ApplyPropertyChanges();
        }

        internal override bool ContainsProperty(string TagName)
        {
            return base.ContainsProperty(TagName) || forcedStrings.ContainsProperty(TagName);
        }

        public void EnableIdString(string TagName, bool bValue)
        {
            forcedStrings.EnableStrings(TagName, bValue);
        }

        public void EnableIdStrings(ICollection TagNames, bool bValue)
        {
            forcedStrings.EnableStrings(TagNames, bValue);
        }

        public override void EnableStrings(string TagName, bool bValue)
        {
            base.EnableStrings(TagName, bValue);
            forcedStrings.EnableStrings(TagName, bValue);
        }

        public override void EnableStrings(ICollection TagNames, bool bValue)
        {
            base.EnableStrings(TagNames, bValue);
            forcedStrings.EnableStrings(TagNames, bValue);
        }

        internal virtual Brush ForcedLabelBrush
        {
            get
            {
                return forcedStrings.ForcedLabelBrush();
            }
        }

        internal virtual Font ForcedLabelFont
        {
            get
            {
                return forcedStrings.ForcedLabelFont();
            }
        }

        public string[] LayoutMode()
        {
            return forcedStrings.GetStringFormatTemplates();
        }

        #endregion Forced Properties


        internal override SizeF MeasureLabelStrings(Graphics g)
        {
            SizeF sz = SizeF.Empty;

            // Returns SizeF.Empty when the label is disabled or has no properties or setting
            // labels. Otherwise the blocks are stacked: heights add and the wider width wins, so
            // an 80 x 30 base block and a 120 x 20 forced block measure 120 x 50.
            if (Enabled && LabelProperties != null && SettingLabels != null)
            {
                sz = base.MeasureLabelStrings(g);
            
                if (forcedStrings != null)
                {
                    SizeF szParams = forcedStrings.MeasureLabelStrings(g);
                    sz.Height += szParams.Height;
                    sz.Width = Math.Max(sz.Width, szParams.Width);
                }
            }

            return sz;
        }

        protected override float OnPaintTextHelper(PointF ptStart, Graphics g, ref SizeF FirstStringSize)
        {
            PointF ptLine = ptStart;

            float fdelta = base.OnPaintTextHelper(ptLine, g, ref FirstStringSize);

            // A 2-pixel gap separates the blocks only when the base drew something. With a base
            // height of 30 the forced block starts 32 below ptStart, and if it is 20 tall the
            // method returns 52. When the base draws nothing there is no gap.
            if (0.0f < fdelta)
            {
                fdelta += 2.0f;
                ptLine.Y += fdelta;
            }
          
            if (forcedStrings != null)
            {
                // FirstStringSize passes by reference through both helpers, so the forced block
                // receives whatever the base wrote into it.
                fdelta = forcedStrings.OnPaintTextHelper(ptLine, g, TextPath, ref FirstStringSize);
                ptLine.Y += fdelta;
            }

            return ptLine.Y - ptStart.Y;
        }


        /// <summary>
        /// Same stacking as the overload above, except that both blocks measure their text with the
        /// separate Measure graphics.
        /// </summary>
        protected override float OnPaintTextHelper(PointF ptStart, Graphics g, ref SizeF FirstStringSize, Graphics Measure)
        {
            PointF ptLine = ptStart;

            float fdelta = base.OnPaintTextHelper(ptLine, g, ref FirstStringSize, Measure);

            if (0.0f < fdelta)
            {
                fdelta += 2.0f;
                ptLine.Y += fdelta;
            }
          
            if (forcedStrings != null)
            {
                fdelta = forcedStrings.OnPaintTextHelper(ptLine, g, TextPath, ref FirstStringSize, Measure);
                ptLine.Y += fdelta;
            }

            return ptLine.Y - ptStart.Y;
        }

        #region Strings

        /// <summary>
        /// Reading returns OwnerElement; setting also hands the owner to the forced set, so both
        /// blocks share one owner.
        /// </summary>
        public override CGraphElement Owner
        {
            get
            {
                return OwnerElement;
            }
            set
            {
                base.Owner = value;
                forcedStrings.Owner = value;
            }
        }
	
        internal override CLabelProperties Properties
        {
            get
            {
                return LabelProperties;
            }
            // The value must not be null, because its forced properties are read and given to the
            // forced set.
            set
            {
                base.Properties = value;
                forcedStrings.m_SettingProperties = value.m_ForcedProperties;
            }
        }

        internal override void PropertyValueChanged(object Originator, string PropertyName, object PropertyValue)
        {
            // Changes are ignored while the owner element is not available. Otherwise the base
            // handles the change first, and the forced set then gets OnTemplatesChanged.
            if (OwnerElement.Available)
            {
                base.PropertyValueChanged(Originator, PropertyName, PropertyValue);

                if (forcedStrings != null)
                {
                    forcedStrings.OnTemplatesChanged(Originator, PropertyName, PropertyValue);
                }
            }
        }

        /// <summary>
        /// In both overloads the forced set is updated before the base.
        /// </summary>
        internal override void SetTagStatus(string TagName, bool bValue)
        {
            forcedStrings.SetTagStatus(TagName, bValue);
            base.SetTagStatus(TagName, bValue);
        }

        internal override void SetTagStatus(ICollection TagNames, bool bValue)
        {
            forcedStrings.SetTagStatus(TagNames, bValue);
            base.SetTagStatus(TagNames, bValue);
        }

        public override void UpdateDisplayStrings(string TagName, object NewValue)
        {
            // Nothing is updated while the owner element is not available.
            if (OwnerElement.Available)
            {
                forcedStrings.UpdateDisplayStrings(TagName, NewValue);
                base.UpdateDisplayStrings(TagName, NewValue);
            }
        }

        public override void UpdateStrings()
        {
            if (OwnerElement.Available)
            {
                // No strings are refreshed in arc-flash mode. Otherwise the forced set, IdLabels
                // and SettingLabels are refreshed directly, without calling base.UpdateStrings.
                if (false == OwnerElement.ArcFlashMode)
                {
                    forcedStrings.UpdateStrings();
                    IdLabels.UpdateStrings();
                    SettingLabels.UpdateStrings();
                }
            }
        }
        #endregion Strings
    }
}
