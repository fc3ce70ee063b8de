using System;
using System.Globalization;
using System.Numerics;

namespace LIBSDLL
{
    /// <summary>
    /// The line impedance sheet's loading from its record and the warehouse maps, and its line
    /// impedance calculation.
    /// </summary>
    public partial class LineZProp : PropertyListObject
    {
        /// <summary>Text offsets of a phase or ground conductor record (the quick pick reads 12-48).</summary>
        private const int CondSource = 32, CondSize = 36, CondType = 40, CondCode = 44, CondBaseFreq = 48, CondUnit = 52,
            CondBaseTempT1 = 56, CondBaseTempT2 = 60, CondGMR = 64, CondRaT1 = 68, CondRaT2 = 72, CondOD = 76, CondComment = 80;

        /// <summary>An impedance shown as a float, rounded to the float's digits.</summary>
        private static float Convert2Single(double value)
        {
            return (float)value;
        }

        /// <summary>An admittance, kept in siemens, shown in microsiemens.</summary>
        private static float Convert2Single(double value, bool admittance)
        {
            return (float)(value * 1.0E6);
        }

        /// <summary>A typed float kept as the double it reads as (0.1f gives 0.1, not 0.100000001).</summary>
        private static double Convert2Double(float value)
        {
            return (double)(decimal)value;
        }

        /// <summary>A typed admittance in microsiemens kept in siemens.</summary>
        private static double Convert2Double(float value, bool admittance)
        {
            return (double)(decimal)value / 1.0E6;
        }

        private static unsafe string Text(void* rec, int offset)
        {
            return new string(Module1.eoio((ATL.ja*)((byte*)rec + offset)));
        }

        /// <summary>
        /// Loads the record: the shown texts, frequency, temperature and impedances, then the phase
        /// conductor, ground conductor and configuration it names from the warehouse maps. The
        /// Phase and Option setters then attach the rows for the phase count and the mode.
        /// </summary>
        private unsafe void Initial()
        {
            propList.Clear();
            propList.Add(commonList);
            _Phase = null;
            _Option = true;
            _cfg = null;
            _linePhase = _lineGrd = _lineCfg = null;
            if (m_pLineZType == null)
            {
                Phase = cszPhaseThree;
                Option = cszUserDef;
                m_modified = false;
                return;
            }
            CWHLineZType* rec = m_pLineZType;
            _Frequency = rec->m_fFrequency;
            _Temperature = rec->m_fTemperature;
            double[] z = new double[18];
            for (int i = 0; i < 18; i++)
                z[i] = rec->m_Z[i];
            SetImpedances(z);
            _linePhase = new string(Module1.eoio(&rec->m_szPhaseID));
            _lineGrd = new string(Module1.eoio(&rec->m_szGrdID));
            _lineCfg = new string(Module1.eoio(&rec->m_szCfgID));
            LoadPhaseConductor(FindRecord(g_pLinePhaseMap == null ? null : (byte*)g_pLinePhaseMap->_Myfirst, g_pLinePhaseMap == null ? null : (byte*)g_pLinePhaseMap->_Mylast, sizeof(CWHLinePhaseType), _linePhase));
            LoadGroundConductor(FindRecord(g_pLineGrdMap == null ? null : (byte*)g_pLineGrdMap->_Myfirst, g_pLineGrdMap == null ? null : (byte*)g_pLineGrdMap->_Mylast, sizeof(CWHLineGrdType), _lineGrd));
            byte* cfg = FindRecord(g_pLineCfgdMap == null ? null : (byte*)g_pLineCfgdMap->_Myfirst, g_pLineCfgdMap == null ? null : (byte*)g_pLineCfgdMap->_Mylast, sizeof(CWHLineCfgType), _lineCfg);
            if (cfg == null)
                _lineCfg = null;
            else
                _cfg = new LineCfgProp((CWHLineCfgType*)cfg);
            if (string.IsNullOrEmpty(_linePhase)) _linePhase = null;
            if (string.IsNullOrEmpty(_lineGrd)) _lineGrd = null;
            // the configuration decides the phase count; the record's text otherwise
            Phase = _cfg != null ? _cfg.Phase : new string(Module1.eoio(&rec->m_szPhase));
            Option = new string(Module1.eoio(&rec->m_szOption)) == cszCalc ? cszCalc : cszUserDef;
            m_modified = false;
        }

        /// <summary>The record of a map whose ID (offset 12) is the given one; null when there is none.</summary>
        private static unsafe byte* FindRecord(byte* first, byte* last, int size, string id)
        {
            if (first == null || string.IsNullOrEmpty(id))
                return null;
            for (byte* r = first; r < last; r += size)
                if (Text(r, 12) == id)
                    return r;
            return null;
        }

        private unsafe void LoadPhaseConductor(byte* r)
        {
            if (r == null) { _linePhase = null; return; }
            _linePhaseSource = Text(r, CondSource); _linePhaseSize = Text(r, CondSize); _linePhaseCondType = Text(r, CondType);
            _linePhaseCode = Text(r, CondCode); _linePhaseBaseFreq = Text(r, CondBaseFreq); _linePhaseUnit = Text(r, CondUnit);
            _linePhaseBaseTempT1 = Text(r, CondBaseTempT1); _linePhaseBaseTempT2 = Text(r, CondBaseTempT2); _linePhaseGMR = Text(r, CondGMR);
            _linePhaseRaT1 = Text(r, CondRaT1); _linePhaseRaT2 = Text(r, CondRaT2); _linePhaseOD = Text(r, CondOD); _linePhaseComment = Text(r, CondComment);
        }

        private unsafe void LoadGroundConductor(byte* r)
        {
            if (r == null) { _lineGrd = null; return; }
            _lineGrdSource = Text(r, CondSource); _lineGrdSize = Text(r, CondSize); _lineGrdCondType = Text(r, CondType);
            _lineGrdCode = Text(r, CondCode); _lineGrdBaseFreq = Text(r, CondBaseFreq); _lineGrdUnit = Text(r, CondUnit);
            _lineGrdBaseTempT1 = Text(r, CondBaseTempT1); _lineGrdBaseTempT2 = Text(r, CondBaseTempT2); _lineGrdGMR = Text(r, CondGMR);
            _lineGrdRaT1 = Text(r, CondRaT1); _lineGrdRaT2 = Text(r, CondRaT2); _lineGrdOD = Text(r, CondOD); _lineGrdComment = Text(r, CondComment);
        }

        /// <summary>R, X and Y in the order aa bb cc ab bc ca.</summary>
        private void SetImpedances(double[] z)
        {
            _raa = z[0]; _rbb = z[1]; _rcc = z[2]; _rab = z[3]; _rbc = z[4]; _rca = z[5];
            _xaa = z[6]; _xbb = z[7]; _xcc = z[8]; _xab = z[9]; _xbc = z[10]; _xca = z[11];
            _yaa = z[12]; _ybb = z[13]; _ycc = z[14]; _yab = z[15]; _ybc = z[16]; _yca = z[17];
        }

        private static double Number(string text)
        {
            double v;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0.0;
        }

        /// <summary>Resistance at the line temperature, linear between the conductor's two base temperatures.</summary>
        private double Resistance(string raT1, string raT2, string t1, string t2)
        {
            double r1 = Number(raT1), r2 = Number(raT2), T1 = Number(t1), T2 = Number(t2);
            if (T2 == T1 || r2 == 0.0)
                return r1;
            return r1 + (r2 - r1) * (_Temperature - T1) / (T2 - T1);
        }

        /// <summary>
        /// In calculated mode, works the phase impedance and admittance matrices out of the
        /// configuration and the conductors (English units: coordinates and GMR in feet, outside
        /// diameter in inches, resistance in ohm per mile): Carson's modified equations for the
        /// series impedance, the potential coefficients of the conductors and their images for the
        /// shunt admittance, the neutral and earth wires (of the ground conductor) eliminated by Kron reduction. The
        /// two-phase rows show aa, bb, ab; the one-phase rows aa. User-defined values stay.
        /// </summary>
        private void DoLineZCalc()
        {
            LineCfgProp cfg = _cfg;
            if (_Option || cfg == null || _linePhase == null)
                return;
            int phases = GetPhaseType();
            if (phases == 0)
                return;
            double f = _Frequency > 0 ? _Frequency : 60.0;
            var x = new System.Collections.Generic.List<double>();
            var y = new System.Collections.Generic.List<double>();
            var gmr = new System.Collections.Generic.List<double>();
            var res = new System.Collections.Generic.List<double>();
            var rad = new System.Collections.Generic.List<double>();
            float[] px = { cfg.Xa, cfg.Xb, cfg.Xc }, py = { cfg.Ya, cfg.Yb, cfg.Yc };
            double rPh = Resistance(_linePhaseRaT1, _linePhaseRaT2, _linePhaseBaseTempT1, _linePhaseBaseTempT2);
            for (int i = 0; i < phases; i++)
            {
                x.Add(px[i]); y.Add(py[i]); gmr.Add(Number(_linePhaseGMR)); res.Add(rPh); rad.Add(Number(_linePhaseOD) / 24.0);
            }
            // the neutral is of the ground conductor when there is one, else of the phase conductor
            bool grd = _lineGrd != null;
            double rGrd = grd ? Resistance(_lineGrdRaT1, _lineGrdRaT2, _lineGrdBaseTempT1, _lineGrdBaseTempT2) : rPh;
            if (cfg.NumNeutral == "1")
            {
                x.Add(cfg.Xn); y.Add(cfg.Yn); gmr.Add(Number(grd ? _lineGrdGMR : _linePhaseGMR)); res.Add(rGrd); rad.Add(Number(grd ? _lineGrdOD : _linePhaseOD) / 24.0);
            }
            int grounding = cfg.NumGrounding == "2" ? 2 : cfg.NumGrounding == "1" ? 1 : 0;
            if (_lineGrd != null)
            {
                float[] gx = { cfg.Xg1, cfg.Xg2 }, gy = { cfg.Yg1, cfg.Yg2 };
                for (int i = 0; i < grounding; i++)
                {
                    x.Add(gx[i]); y.Add(gy[i]); gmr.Add(Number(_lineGrdGMR)); res.Add(rGrd); rad.Add(Number(_lineGrdOD) / 24.0);
                }
            }
            int n = x.Count;
            Complex[,] zp = new Complex[n, n];
            Complex[,] pp = new Complex[n, n];
            double earth = 7.6786 + 0.5 * Math.Log(100.0 / f);
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                {
                    double d = i == j ? gmr[i] : Math.Sqrt((x[i] - x[j]) * (x[i] - x[j]) + (y[i] - y[j]) * (y[i] - y[j]));
                    double s = Math.Sqrt((x[i] - x[j]) * (x[i] - x[j]) + (y[i] + y[j]) * (y[i] + y[j]));
                    zp[i, j] = new Complex((i == j ? res[i] : 0.0) + 0.00158836 * f, 0.00202237 * f * (Math.Log(1.0 / d) + earth));
                    pp[i, j] = 11.17689 * Math.Log(s / (i == j ? rad[i] : d));
                }
            Complex[,] zabc = Kron(zp, phases);
            Complex[,] cabc = Invert(Kron(pp, phases));
            double w = 2.0 * Math.PI * f * 1.0E-6;
            int[,] pairs = { { 0, 0 }, { 1, 1 }, { 2, 2 }, { 0, 1 }, { 1, 2 }, { 2, 0 } };
            double[] z = new double[18];
            for (int k = 0; k < 6; k++)
            {
                int i = pairs[k, 0], j = pairs[k, 1];
                if (i >= phases || j >= phases)
                    continue;
                z[k] = zabc[i, j].Real;
                z[6 + k] = zabc[i, j].Imaginary;
                z[12 + k] = w * cabc[i, j].Real;
            }
            SetImpedances(z);
        }

        /// <summary>The first p rows and columns with the others eliminated: A - B D^-1 C.</summary>
        private static Complex[,] Kron(Complex[,] m, int p)
        {
            int n = m.GetLength(0), q = n - p;
            Complex[,] r = new Complex[p, p];
            Complex[,] d = new Complex[q, q];
            for (int i = 0; i < q; i++)
                for (int j = 0; j < q; j++)
                    d[i, j] = m[p + i, p + j];
            Complex[,] dinv = q > 0 ? Invert(d) : d;
            for (int i = 0; i < p; i++)
                for (int j = 0; j < p; j++)
                {
                    Complex v = m[i, j];
                    for (int k = 0; k < q; k++)
                        for (int l = 0; l < q; l++)
                            v -= m[i, p + k] * dinv[k, l] * m[p + l, j];
                    r[i, j] = v;
                }
            return r;
        }

        /// <summary>Inverse by Gauss-Jordan elimination with partial pivoting.</summary>
        private static Complex[,] Invert(Complex[,] m)
        {
            int n = m.GetLength(0);
            Complex[,] a = (Complex[,])m.Clone();
            Complex[,] inv = new Complex[n, n];
            for (int i = 0; i < n; i++)
                inv[i, i] = Complex.One;
            for (int c = 0; c < n; c++)
            {
                int pivot = c;
                for (int r = c + 1; r < n; r++)
                    if (a[r, c].Magnitude > a[pivot, c].Magnitude)
                        pivot = r;
                for (int k = 0; k < n; k++)
                {
                    Complex t = a[c, k]; a[c, k] = a[pivot, k]; a[pivot, k] = t;
                    t = inv[c, k]; inv[c, k] = inv[pivot, k]; inv[pivot, k] = t;
                }
                Complex div = a[c, c];
                for (int k = 0; k < n; k++)
                {
                    a[c, k] /= div;
                    inv[c, k] /= div;
                }
                for (int r = 0; r < n; r++)
                {
                    if (r == c)
                        continue;
                    Complex factor = a[r, c];
                    for (int k = 0; k < n; k++)
                    {
                        a[r, k] -= factor * a[c, k];
                        inv[r, k] -= factor * inv[c, k];
                    }
                }
            }
            return inv;
        }
    }
}
