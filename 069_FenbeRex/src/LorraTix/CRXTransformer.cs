using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The R-X branch of a transformer: its impedance drawn in the R-X diagram.
	/// </summary>
	public class CRXTransformer : CRXBranch
	{
		public static string s_DeviceName = "RXTransformer";
		public static string s_DeviceDisplayName = ResourceText.GetText("LordelinGr_Transformer");

		private CTransformer m_ParentTransformer;

		public CRXTransformer(CGraphElementProperties Properties, CTransformer Parent)
			: base(Properties, Parent)
		{
			m_ParentTransformer = Parent;
			Label = new CRXTransformerLabel(Properties.m_LabelProperties, this);
		}

		internal CTransformer ParentTransformer { get { return m_ParentTransformer; } }
	}

	/// <summary>
	/// Label for a transformer branch of the R-X diagram.
	/// </summary>
	public class CRXTransformerLabel : ForcedTextLabel
	{
		private CRXTransformer m_ParentTransformer;

		public CRXTransformerLabel(CLabelProperties Properties, CRXTransformer Owner)
			: base(Properties)
		{
			m_ParentTransformer = Owner;
			base.Owner = Owner;
			if (IsStandardCalculationMode())
				UpdateStrings();
		}

		internal static string[] GetDefaultFormatStrings()
		{
			return Transformer2wLabel.GetDefaultFormatStrings();
		}
	}
}
