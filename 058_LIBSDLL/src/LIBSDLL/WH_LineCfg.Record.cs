using System.Globalization;

namespace LIBSDLL
{
    /// <summary>The train sheet's loading from its warehouse record (texts: standard 32, unit 36, unit length 40, resistance 44, area 48, depth 52, flange width 56).</summary>
    public partial class TrainProp
    {
        private unsafe void Initial()
        {
            if (m_pLineCfgType == null)
            {
                Default();
                return;
            }
            CWHTrainType* rec = m_pLineCfgType;
            _Standard = new string(Module1.eoio(&rec->m_strStandard));
            _Unit = new string(Module1.eoio(&rec->m_strUnit));
            _ULength = (uint)WarehouseNumber.Of(&rec->m_strUnitLength);
            _Resistance = WarehouseNumber.Of(&rec->m_strResistance);
            _Area = (float)WarehouseNumber.Of(&rec->m_strArea);
            _Depth = (float)WarehouseNumber.Of(&rec->m_strDepth);
            _Width = (float)WarehouseNumber.Of(&rec->m_strFlangeWidth);
        }
    }

    /// <summary>The switch sheet's loading from its warehouse record (the texts at CWHSwitchType's offsets).</summary>
    public partial class SwitchProp
    {
        private unsafe void Initial()
        {
            if (m_pLineCfgType == null)
            {
                Default();
                return;
            }
            byte* rec = (byte*)m_pLineCfgType;
            _Type = new string(Module1.eoio((ATL.ja*)(rec + CWHSwitchType.OffType)));
            _Mfr = new string(Module1.eoio((ATL.ja*)(rec + CWHSwitchType.OffMfr)));
            _Model = new string(Module1.eoio((ATL.ja*)(rec + CWHSwitchType.OffModel)));
            _RatedkV = (float)WarehouseNumber.Of((ATL.ja*)(rec + CWHSwitchType.OffRatedkV));
            _MaxkV = (float)WarehouseNumber.Of((ATL.ja*)(rec + CWHSwitchType.OffMaxkV));
            _BilkV = (float)WarehouseNumber.Of((ATL.ja*)(rec + CWHSwitchType.OffBilkV));
            _ContAmp = (float)WarehouseNumber.Of((ATL.ja*)(rec + CWHSwitchType.OffContAmp));
            _MomentarykA = (float)WarehouseNumber.Of((ATL.ja*)(rec + CWHSwitchType.OffMomentarykA));
            _ShrTmkA = (float)WarehouseNumber.Of((ATL.ja*)(rec + CWHSwitchType.OffShrTmkA));
            _IntrkA = (float)WarehouseNumber.Of((ATL.ja*)(rec + CWHSwitchType.OffIntrkA));
        }

        /// <summary>A new switch: no type, manufacturer or model, every rating zero.</summary>
        private void Default()
        {
            _Type = _Mfr = _Model = string.Empty;
            _RatedkV = _MaxkV = _BilkV = _ContAmp = _MomentarykA = _ShrTmkA = _IntrkA = 0;
        }
    }

    internal static class WarehouseNumber
    {
        /// <summary>The number a record's text holds, 0 for an empty or unreadable text.</summary>
        internal static unsafe double Of(ATL.ja* text)
        {
            double v;
            return double.TryParse(new string(Module1.eoio(text)), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0.0;
        }
    }
}
