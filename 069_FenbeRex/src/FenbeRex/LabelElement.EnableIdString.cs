namespace FenbeRex
{
    public partial class LabelElement
    {
        /// <summary>Shows or hides one tag of the ID block only; the settings block is left as it is.</summary>
        public void EnableIdString(string TagName, bool bValue)
        {
            if (IdLabels != null)
                IdLabels.EnableStrings(TagName, bValue);
        }

        /// <summary>
        /// Puts the label of a replaced sub-element in the place of the old one among the children
        /// of these label properties; without the old one the new label is added at the end.
        /// </summary>
        internal void ReplaceChild(LabelElement OldChild, LabelElement NewChild)
        {
            if (LabelProperties == null || NewChild == null || NewChild.LabelProperties == null)
                return;
            int i = (OldChild == null || OldChild.LabelProperties == null) ? -1 : LabelProperties.m_LabelProperties.IndexOf(OldChild.LabelProperties);
            if (i < 0)
                AddChildElement(NewChild);
            else
                LabelProperties.m_LabelProperties[i] = NewChild.LabelProperties;
        }

        /// <summary>
        /// Lists the label of a sub-element among the children of these label properties when it
        /// isn't listed yet, so that rebuilding the lists after a load adds no second entry.
        /// </summary>
        internal void CreateLabelList(LabelElement Child)
        {
            if (Child != null && LabelProperties != null && Child.LabelProperties != null
                && !LabelProperties.m_LabelProperties.Contains(Child.LabelProperties))
                AddChildElement(Child);
        }
    }
}
