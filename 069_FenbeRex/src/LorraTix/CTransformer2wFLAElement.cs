using FenbeRex;

namespace LorraTix
{
    public class CTransformer2wFLAElement : FlaMarkerElement
    {
        #region Constructors

        public CTransformer2wFLAElement(CGraphElementProperties Properties, CTransformer Parent)
			: base(Properties, Parent)
		{
		}
        #endregion Constructors

        #region Methods

        #region Internal

        #region Functions

        internal override void ApplyPropertyChanges()
        {
            // Load the default FLA ID Format Label properties for a Two Winding Transformer FLA element
            // when the version number is less than 12.5012 (the ALNEBEX version when this change was made).
            if (12.50110f == m_Properties.m_Version)
            {
                m_Properties.m_LabelProperties.SetLabelVisibilityAndFriendlyTags(LabelFormats.GetDefaultVisibleColumns(), LabelFormats.GetDefaultFriendlyTags());
            }
            // A file at that exact version also passes this check, so both resets run, visibility
            // and tags first.
            if (12.501200059f > m_Properties.m_Version)
            {
                m_Properties.m_LabelProperties.SetIDFormatText(LabelFormats.GetDefaultTransFlaTwoWindingIdFormat());
            }
        }

        #endregion Functions

        #endregion Internal

        #endregion Methods

        #region Properties

        #region Public

        #region Browsable

        [Editable]
        public string FLAClassName
        {
            // Read-only; shows the class name of the parent transformer.
            get { return transformer.FLAClassName; }
        }

        [PropertyFlag]
        public override string TerConnectionString
        {
            // Always reads empty and discards writes.
            get { return string.Empty; }
            set { }
        }

        [PropertyFlag]
        public override string TypeName
        {
            // Writes are discarded, so the base type name is always shown.
            get { return base.TypeName; }
            set { }
        }

        #endregion Browsable

        #endregion Public

        #endregion Properties
    }
}
