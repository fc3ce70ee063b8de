namespace LorraTix
{
    public partial class CTransformer2w
    {
        /// <summary>
        /// The curve shift stays (false) only for a Delta winding, or a solidly or impedance
        /// grounded Wye winding, whose other winding is Delta or solidly grounded Wye; otherwise
        /// CurveShift is cleared and true returned. The same rule as the three-winding transformer's,
        /// over the two windings GetGrounding reports.
        /// </summary>
        internal override bool SetCurveShiftDisabled(TransformerDamageSide ConnectionType)
        {
            TransformerConnectionEnum windingtype, otherWindingType;
            TransformerGroundingEnum groundingtype, otherGroundingtype;
            GetGrounding(ConnectionType, out windingtype, out groundingtype, out otherWindingType, out otherGroundingtype);
            bool otherKeepsShift = otherWindingType == TransformerConnectionEnum.Delta || otherWindingType == TransformerConnectionEnum.Wye && otherGroundingtype == TransformerGroundingEnum.Solid;
            if (windingtype == TransformerConnectionEnum.Delta && otherKeepsShift)
            {
                return false;
            }
            if (windingtype == TransformerConnectionEnum.Wye && (TransformerGroundingEnum.Open != groundingtype && TransformerGroundingEnum.Undefined != groundingtype) && otherKeepsShift)
            {
                return false;
            }
            CurveShift = false;
            return true;
        }
    }
}
