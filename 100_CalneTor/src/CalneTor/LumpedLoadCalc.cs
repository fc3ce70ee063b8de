/*
 * Converts a lumped load's text ratings (kV, MVA, MW, power factor, full-load amps) to numbers,
 * derives the missing real power and current through calculations inherited from the base class,
 * and writes the results back to the load as text. The constructors that take the load by
 * reference parse each nonblank string into the inherited fields, dividing apparent and real power
 * by 1000. PerformMtrCalc or PerformMtrCalcRoundTrip then chooses what to derive, and
 * UpdateMtrValues writes every field back to the stored load, multiplying the power values by 1000
 * again.
 */
using TalviRix;
using System;

namespace CalneTor
{
    class LumpedLoadCalc : PDELoadCalc
    {
        protected LumpedLoad _lumpedLoad = null;
        /// <summary>
        /// Set only by the two-argument constructor, so it is null otherwise.
        /// </summary>
        protected LumpedLoad _lumpedLoadPrev = null;

        /// <summary>
        /// This constructor loads the new load as the single-argument one does (apparent and real
        /// power divided by 1000), then keeps the previous load and sets the round-trip flag.
        /// </summary>
        public LumpedLoadCalc(ref LumpedLoad lumpedLoadNew, LumpedLoad lumpedLoadPrev)
            : this(ref lumpedLoadNew)
        {
            _kvar = 0;

            // Store a pointer to the prev load
            _lumpedLoadPrev = lumpedLoadPrev;

            roundTrip = true;
        }

        public LumpedLoadCalc(ref LumpedLoad lumpedLoad)
            : base()
        {
            _kv = 0;
            _kva = 0;
            _kw = 0;
            _pf100 = 0;
            // Every field starts at zero because the later code treats zero as "not given". A
            // string that fails to parse is also left at zero, since TryParse writes zero on
            // failure.
            _fla = 0;

            // Load the KV, KVA, KW, PF, and FLA if values aren't empty strings or null.
            if (lumpedLoad.KV != null && !lumpedLoad.KV.Equals(string.Empty))
                double.TryParse(lumpedLoad.KV, out _kv);
            if (lumpedLoad.MVA != null && !lumpedLoad.MVA.Equals(string.Empty))
            {
                // For example, an MVA string of "500" becomes 0.5.
                double.TryParse(lumpedLoad.MVA, out _kva);
                // Apparent power is divided by 1000 on load.
                _kva = _kva / 1000;
            }
            if (lumpedLoad.MW != null && !lumpedLoad.MW.Equals(string.Empty))
            {
                double.TryParse(lumpedLoad.MW, out _kw);
                _kw = _kw / 1000;
            }
            if (lumpedLoad.PF != null && !lumpedLoad.PF.Equals(string.Empty))
                double.TryParse(lumpedLoad.PF, out _pf100);
            if (lumpedLoad.IFL != null && !lumpedLoad.IFL.Equals(string.Empty))
                double.TryParse(lumpedLoad.IFL, out _fla);

            // Store a pointer to the new load
            _lumpedLoad = lumpedLoad;
        }

        public void PerformMtrCalc(double busKV)
        {
            _upstreamBuskV = busKV;
            if (_lumpedLoad != null)
            {
                // Real power is derived when apparent power and power factor are set but real
                // power is zero. The amps case is chosen only when real power is nonzero or power
                // factor is zero.
                MissingPropCase missingProp = PDELoadCalc.MissingPropCase.None;
                if (_kva != 0 && _pf100 != 0 && _kw == 0)
                {
                    missingProp = MissingPropCase.Missing_KW_KVAPF_Present;
                }
                else if (_kva != 0 && _kv != 0 && _fla == 0)
                {
                    missingProp = MissingPropCase.Missing_AMP_KVAKV_Present;
                }
                // The amps are recomputed here in every case, so the branch chosen above only
                // decides whether real power is also recalculated.
                MtrCalc(missingProp, _lumpedLoad, hp_kw);
                UpdateMtrValues();
            }
        }

        private void UpdateMtrValues()
        {
            // This must run after the calculation, because it overwrites all five strings with the
            // current fields.
            _lumpedLoad.KV = _kv.ToString();
            // The stored fields are multiplied by 1000 when written back, reversing the division
            // done when a constructor loaded them.
            _lumpedLoad.MVA = (_kva * 1000).ToString();
            _lumpedLoad.MW = (_kw * 1000).ToString();
            _lumpedLoad.PF = _pf100.ToString();
            _lumpedLoad.IFL = _fla.ToString();
        }

        public void PerformMtrCalcRoundTrip(ref LumpedLoad lumpedLoad, string oldKV, string oldKVA, string oldKW, string oldPF, string oldAmps)
        {
            double prevKV = _kv;
            // TryParse always assigns its out value, so an old string that cannot be parsed gives
            // zero rather than the current field.
            Double.TryParse(oldKV, out prevKV);
            double prevKVA = _kva;
            Double.TryParse(oldKVA, out prevKVA);
            // Dividing by 1000 puts the old apparent power in the same units as _kva, so the
            // comparison below is like for like.
            prevKVA = prevKVA / 1000;
            double prevKW = _kw;
            Double.TryParse(oldKW, out prevKW);
            prevKW = prevKW / 1000;
            double prevPF100 = _pf100;
            Double.TryParse(oldPF, out prevPF100);
            double prevFla = _fla;
            Double.TryParse(oldAmps, out prevFla);
            
            if (_fla == 0)
            {
                // The third argument is true unless Phase is "2" or "1", and a null Phase also
                // counts as true.
                _fla = CalcAmp(_kva, _kv, (lumpedLoad.Phase != "2" && lumpedLoad.Phase != "1") ) * 1000;
            }
            // A change in apparent power or power factor since the old values triggers a real
            // power recalculation.
            if (_kva != prevKVA || prevPF100 != _pf100)
            {
                _kw = CalcKW(_kva, _pf100);
            }
            else if (_kv != 0)
            {
                if (_kw == 0 || _kva == 0)
                {
                    // The current kV is passed as the bus voltage. PerformMtrCalc writes the
                    // values back itself, so the method returns early.
                    PerformMtrCalc(_kv);
                    return;
                }
            }
            UpdateMtrValues();
        }

        public LumpedLoadCalc(LumpedLoad lumpedLoad)
            : base()
        {
            // This constructor does not keep the load, so _lumpedLoad stays null and
            // PerformMtrCalc does nothing.
            _kv = 0;
            _kva = 0;
            _kw = 0;
            _pf100 = 0;
            _fla = 0;
        }

        private bool MtrCalc(MissingPropCase missingProp, LumpedLoad lumpedLoad, bool kv_kw)
        {
            bool wasRoundTrip = false;
            switch (missingProp)
            {
                case MissingPropCase.Missing_KW_KVAPF_Present:
                    _kw = CalcKW(_kva, _pf100);
                    lumpedLoad.MW = (_kw * 1000).ToString();
                    wasRoundTrip = true;
                    break;
            }
            // The amp result is multiplied by 1000 and is stored in IFL without being divided
            // again.
            _fla = CalcAmp(_kva, _kv, (lumpedLoad.Phase != "2" && lumpedLoad.Phase != "1") ) * 1000;
            lumpedLoad.IFL = _fla.ToString();
            return wasRoundTrip;
        }
    }
}
