using FenbeRex;

namespace LorraTix
{
	public abstract partial class CTransformer
	{
		/// <summary>
		/// The shift of the through-fault damage curve seen from the protected winding: a delta
		/// winding feeding a solidly grounded wye sees 0.58 of a line-to-ground fault current on
		/// the other side, a delta feeding a delta 0.87 of a line-to-line fault current; any other
		/// pair sees the full current. A third winding leaves the factor of the pair as it is.
		/// </summary>
		internal static float GetCurveShiftFactor(TransformerConnectionEnum ProtectedConnection, TransformerGroundingEnum ProtectedGrounding,
			TransformerConnectionEnum OtherConnection, TransformerGroundingEnum OtherGrounding, TransformerConnectionEnum ThirdConnection)
		{
			if (TransformerConnectionEnum.Delta == ProtectedConnection)
			{
				if (TransformerConnectionEnum.Wye == OtherConnection && TransformerGroundingEnum.Solid == OtherGrounding)
				{
					return 0.58f;
				}
				if (TransformerConnectionEnum.Delta == OtherConnection)
				{
					return 0.87f;
				}
			}
			return 1.0f;
		}
	}

	public partial class CTransformer2w
	{
		protected TransformerTypeEnum m_CoreType = TransformerTypeEnum.Undefined;

		/// <summary>Puts a copy of the default child properties of slot Index into slot Index of Props.</summary>
		internal static void ResetChildProperty(CGraphElementProperties Props, int Index)
		{
			CGraphElementProperties defaults = DefaultUnprotectedPropeteries().GetPropertyAt(Index);
			Props.SetPropertyAt((null == defaults) ? null : (CGraphElementProperties)defaults.Clone(), Index);
		}
	}
}

namespace LorraTix
{
	public partial class CTransformer3w
	{
		/// <summary>
		/// Puts a copy of the programmed default child properties of slot Index into slot Index of
		/// Props, replacing what stands there or adding it.
		/// </summary>
		internal static void AddOrModifyExtraCurvesToProps(CGraphElementProperties Props, int Index)
		{
			CGraphElementProperties defaults = AnyChildPresentAndEnabledFlag().GetPropertyAt(Index);
			Props.SetPropertyAt((null == defaults) ? null : (CGraphElementProperties)defaults.Clone(), Index);
		}
	}
}
