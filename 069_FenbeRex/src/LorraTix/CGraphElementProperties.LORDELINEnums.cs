using System.Collections;

namespace LorraTix
{
    /// <summary>Fault kinds the device defaults name when they build their fault-arrow labels.</summary>
    public static class LORDELINEnums
    {
        public enum LORDELINFaultTypeEnum
        {
            SingleLineToGroundFault
        }
    }

    public partial class CGraphElementProperties
    {
        /// <summary>A default child added to settings loaded from an older file counts as saved with
        /// them, so the upgrades for that file version apply to it too.</summary>
        internal void TakeLoadedVersion(CGraphElementProperties loaded) { m_Version = loaded.m_Version; }

        /// <summary>Sets up a fault-arrow label: shown state as Initialize, ground arrow for a line-to-ground fault.</summary>
        public void ApplyValues(bool shown, LORDELINEnums.LORDELINFaultTypeEnum faultType)
        {
            Initialize(shown);
            IsGround = LORDELINEnums.LORDELINFaultTypeEnum.SingleLineToGroundFault == faultType;
        }

        // Upgrades of labels saved before the ID line took its present template.
        private void SetIDTemplate(string idTemplate) { m_LabelProperties.SetIDFormatText(new string[] { idTemplate }); }
        public void SetVisibilityValue(string idTemplate) { SetIDTemplate(idTemplate); }
        public void ResetLabelFormat(string idTemplate) { SetIDTemplate(idTemplate); }
        public void SetFontStyleWhenUIUnchecked(string idTemplate) { SetIDTemplate(idTemplate); }

        /// <summary>Label lines of a curve saved before they took the given formats.</summary>
        public void SetFormatTextWhenUIUnchecked(string[] formats) { m_LabelProperties.SetFormatText(formats); }

        /// <summary>A copy of a main curve's settings drawn beside it (shifted, infrequent) follows
        /// that curve: no label of its own, not selected with the labels, not adjusted on its own.</summary>
        public void SetSettings()
        {
            m_LabelProperties.Enabled = false;
            LabelSelected = false;
            m_UserAdjustable = false;
        }

        /// <summary>Hands the extra-properties table on to each child entry that holds none, so the
        /// children read the same device settings as their parent.</summary>
        public void UpdateChildProperties(CGraphElementProperties parent)
        {
            if (null == parent || null == parent.m_ExtraProps || null == m_ChildProps) return;
            foreach (CGraphElementProperties child in m_ChildProps)
            {
                if (null != child && null == child.m_ExtraProps)
                {
                    child.m_ExtraProps = parent.m_ExtraProps.Clone() as Hashtable;
                }
            }
        }

        public void SetElementPropertiesExtra(CGraphElementProperties parent) { UpdateChildProperties(parent); }
    }
}
