namespace LorraTix
{
    public partial class CGraphElementProperties
    {
        /// <summary>
        /// The label's ID part gets the one line template IDFormat (e.g. the motor curves'
        /// ID key, when properties of older versions are brought up to date).
        /// </summary>
        internal void SetIDFormatLine(string IDFormat)
        {
            m_LabelProperties.SetIDFormatText(IDFormat);
        }
    }
}
