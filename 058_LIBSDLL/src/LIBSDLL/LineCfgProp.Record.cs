using System;

namespace LIBSDLL
{
    /// <summary>
    /// The line configuration sheet's loading from its record and its line calculations.
    /// </summary>
    public partial class LineCfgProp : PropertyListObject
    {
        /// <summary>Phase count of a phase text ("3 Phase" or "3"): its leading digit, 0 when there is none.</summary>
        private static short PhaseID(string phase)
        {
            if (string.IsNullOrEmpty(phase) || !char.IsDigit(phase[0]))
                return 0;
            return (short)(phase[0] - '0');
        }

        /// <summary>Loads every shown value from the record, then builds the list for its phase count and type.</summary>
        private unsafe void Initial()
        {
            if (m_pLineCfgType == null)
            {
                Default();
                return;
            }
            byte* rec = (byte*)m_pLineCfgType;
            _TypeEnum = (CXMitLineConfigTypes.ENUM)(*(int*)(rec + CWHLineCfgType.OffTypeEnum));
            _Type = Text(rec, CWHLineCfgType.OffType);
            _Phase = Text(rec, CWHLineCfgType.OffPhase);
            _NumNeutral = Text(rec, CWHLineCfgType.OffNeutral);
            _NumGrounding = Text(rec, CWHLineCfgType.OffGrounding);
            _Unit = Text(rec, CWHLineCfgType.OffUnit);
            _CondPerPhase = *(ushort*)(rec + CWHLineCfgType.OffCondPerPhase);
            _Transposed = rec[CWHLineCfgType.OffTransposed] != 0;
            float* f = (float*)(rec + CWHLineCfgType.OffFloats);
            _Separation = f[0]; _Height = f[1]; _D12 = f[2];
            _SpacingAB = f[3]; _SpacingBC = f[4]; _SpacingCA = f[5];
            _DistanceCN = f[6]; _DistanceGG = f[7]; _DistanceCG = f[8];
            _Xa = f[9]; _Xb = f[10]; _Xc = f[11]; _Xn = f[12]; _Xg1 = f[13]; _Xg2 = f[14];
            _Ya = f[15]; _Yb = f[16]; _Yc = f[17]; _Yn = f[18]; _Yg1 = f[19]; _Yg2 = f[20];
            _Gmd = f[21];
            BuildPropList(m_pLineCfgType);
        }

        private static unsafe string Text(byte* rec, int offset)
        {
            return new string(Module1.eoio((ATL.ja*)(rec + offset)));
        }

        /// <summary>A new three-phase configuration with no neutral, no earth wire and all distances zero.</summary>
        private void Default()
        {
            _TypeEnum = CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhLine;
            _Type = string.Empty;
            _Phase = "3 Phase";
            _Unit = string.Empty;
            _NumNeutral = "0";
            _NumGrounding = "0";
            _CondPerPhase = 1;
            _Transposed = false;
            propList.Clear();
            propList.Add(baseList);
            BuildPropList((ushort)3, _TypeEnum);
        }

        /// <summary>
        /// A typed spacing (which: 1 AB, 2 BC, 3 CA) gives the GMD of a three-phase line whose
        /// spacings are entered: the cube root of the three. The general line works its spacings
        /// out of the coordinates instead (UpdateGMD).
        /// </summary>
        private void UpdateGMD2(short which)
        {
            if (_TypeEnum != CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhGenLine && PhaseID(_Phase) == 3)
            {
                _Gmd = Module1.erlg(Module1.erqk(_SpacingAB, _SpacingBC, _SpacingCA));
            }
        }

        /// <summary>
        /// Places the conductors of a line given by its height and distances: the phases (and a
        /// neutral) at the height, the earth wires the conductor-to-ground distance above them,
        /// one centred or two the ground-to-ground distance apart; unused earth wires at zero.
        /// The general line's coordinates are typed, so they stay as they are.
        /// </summary>
        private void UpdatePhaseXYZ()
        {
            if (_TypeEnum == CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhGenLine)
                return;
            _Ya = _Yb = _Yc = _Height;
            if (_NumNeutral == "1")
                _Yn = _Height;
            int grounding = PhaseID(_NumGrounding);
            _Xg1 = _Yg1 = _Xg2 = _Yg2 = 0.0F;
            if (grounding >= 1)
                _Yg1 = _Height + _DistanceCG;
            if (grounding == 2)
            {
                _Xg1 = -_DistanceGG / 2;
                _Xg2 = _DistanceGG / 2;
                _Yg2 = _Yg1;
            }
        }
    }
}
