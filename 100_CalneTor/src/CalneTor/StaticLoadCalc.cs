/*
 * Turns a static load's text properties (KV, KVA, KW, PF, Kvar, Amps) into numbers, derives
 * whatever missing quantity the present ones allow, and writes every value back to the load as
 * text. A constructor parses the strings into fields inherited from PDELoadCalc. PerformMtrCalc
 * then picks one missing-property case, MtrCalc fills that value and the amps through inherited
 * calculators, and UpdateMtrValues copies all six fields back. PerformMtrCalcRoundTrip instead
 * compares the parsed values with the pre-edit strings to decide what to recompute.
 */
using System;
using TalviRix;

namespace CalneTor
{
    class StaticLoadCalc : PDELoadCalc
    {
        /// <summary>
        /// Load that receives derived values on write-back. The constructor taking only a
        /// StaticLoad leaves it null, and then PerformMtrCalc does nothing.
        /// </summary>
        protected StaticLoad _staticLoad = null;
        protected StaticLoad _staticLoadPrev = null;


        /// <summary>
        /// Round-trip constructor. Each field starts at 0 and stays 0 when its string is null,
        /// empty or unparsable, because TryParse writes 0 on failure.
        /// </summary>
        public StaticLoadCalc(ref StaticLoad staticLoadNew,
            StaticLoad staticLoadPrev)
        {
            _kv = 0;
            _kva = 0;
            _kw = 0;
            _pf100 = 0;
            _kvar = 0;
            _amp = 0;         


            if (staticLoadNew.KV != null &&
                !staticLoadNew.KV.Equals(string.Empty))
            {
                double.TryParse(staticLoadNew.KV, out _kv);
            }
            if (staticLoadNew.KVA != null
                && !staticLoadNew.KVA.Equals(string.Empty))
            {
                double.TryParse(staticLoadNew.KVA, out _kva);
            }
            if (staticLoadNew.KW != null
                && !staticLoadNew.KW.Equals(string.Empty))
            {
                double.TryParse(staticLoadNew.KW, out _kw);
            }
            if (staticLoadNew.PF != null
                && !staticLoadNew.PF.Equals(string.Empty))
            {
                double.TryParse(staticLoadNew.PF, out _pf100);
            }
            if (staticLoadNew.Kvar != null
                && !staticLoadNew.Kvar.Equals(string.Empty))
            {
                double.TryParse(staticLoadNew.Kvar, out _kvar);
            }
            if (staticLoadNew.Amps != null
                && !staticLoadNew.Amps.Equals(string.Empty))
            {
                double.TryParse(staticLoadNew.Amps, out _amp);
            }
          
            _staticLoad = staticLoadNew;
            _staticLoadPrev = staticLoadPrev;

            roundTrip = true;
        }


        /// <summary>
        /// Parses the same way as the round-trip constructor but records no previous load and does
        /// not mark a round trip.
        /// </summary>
        public StaticLoadCalc(ref StaticLoad staticLoad)
        {
            _kv = 0;
            _kva = 0;
            _kw = 0;
            _pf100 = 0;
            _kvar = 0;
            _amp = 0;


            if (staticLoad.KV != null &&
                !staticLoad.KV.Equals(string.Empty))
            {
                double.TryParse(staticLoad.KV, out _kv);
            }
            if (staticLoad.KVA != null
                && !staticLoad.KVA.Equals(string.Empty))
            {
                double.TryParse(staticLoad.KVA, out _kva);
            }
            if (staticLoad.KW != null
                && !staticLoad.KW.Equals(string.Empty))
            {
                double.TryParse(staticLoad.KW, out _kw);
            }
            if (staticLoad.PF != null
                && !staticLoad.PF.Equals(string.Empty))
            {
                double.TryParse(staticLoad.PF, out _pf100);
            }
            if (staticLoad.Kvar != null
                && !staticLoad.Kvar.Equals(string.Empty))
            {
                double.TryParse(staticLoad.Kvar, out _kvar);
            }
            if (staticLoad.Amps != null
                && !staticLoad.Amps.Equals(string.Empty))
            {
                double.TryParse(staticLoad.Amps, out _amp);
            }

            _staticLoad = staticLoad;
        }

        /// <summary>
        /// Zero counts as missing, and the tests run in order with the first match winning. For
        /// example KVA 100, PF 90 and KW 0 selects Missing_KW_KVAPF_Present, so KW is derived from
        /// KVA and PF. With no match the case stays None, and MtrCalc still recomputes amps before
        /// the write-back.
        /// </summary>
        public void PerformMtrCalc(double busKV)
        {
            _upstreamBuskV = busKV;
            if (_staticLoad != null)
            {

                PDELoadCalc.MissingPropCase missingProp =
                    PDELoadCalc.MissingPropCase.None;


                if (_kva != 0 && _pf100 != 0 && _kw == 0)
                {
                    missingProp =
                        MissingPropCase.Missing_KW_KVAPF_Present;
                }
                else  if (_kva == 0 && _kw != 0 && _pf100 != 0)
                {
                    missingProp =
                        MissingPropCase.Missing_KVA_PFKW_Present;
                }
                else if (_kw != 0 && _kvar != 0 && _kva == 0)
                {
                    missingProp =
                        MissingPropCase.Missing_KVA_KWKVAR_Present;
                }
                else if (_kw != 0 && _kvar == 0 && _kva != 0)
                {
                    missingProp =
                        MissingPropCase.Missing_KVAR_KVAKW_Present;
                }




                MtrCalc(missingProp, _staticLoad, hp_kw);
                UpdateMtrValues();
            }


        }
        /// <summary>
        /// Writes all six numbers back as strings, so a property that was empty or unparsable
        /// becomes "0" on the load.
        /// </summary>
        private void UpdateMtrValues()
        {           
            _staticLoad.KV = _kv.ToString();
            _staticLoad.KVA = _kva.ToString();
            _staticLoad.KW = _kw.ToString();
            _staticLoad.PF = _pf100.ToString();
            _staticLoad.Kvar = _kvar.ToString();
            _staticLoad.Amps = _amp.ToString();


        }

        /// <summary>
        /// The fields hold the edited values parsed at construction, and the old strings are the
        /// values before the edit, so a difference shows what changed. For example, old KW "10"
        /// against a new KW of 12 with Kvar unchanged takes the first branch and recomputes KVA
        /// from KW and Kvar.
        /// </summary>
        public void PerformMtrCalcRoundTrip(ref StaticLoad staticLoad,
            string oldKV,
            string oldKVA,
            string oldKW,
            string oldPF,
            string oldKvar,
            string oldAmps)
        {
            // TryParse always assigns its out argument, so a null or unparsable old string reads
            // as 0 rather than as the seeded current value.
            double oldkv = _kv;
            double.TryParse(oldKV, out oldkv);



            double oldkva = _kva;
            double.TryParse(oldKVA, out oldkva);
            double oldkw = _kw;
            double.TryParse(oldKW, out oldkw);
            double oldpf100 = _pf100;
            double.TryParse(oldPF, out oldpf100);
            double oldkvar = _kvar;
            double.TryParse(oldKvar, out oldkvar);
            double oldamp = _amp;
            double.TryParse(oldAmps, out oldamp);

            
            if (oldkw != _kw || oldkvar != _kvar)
            {
                _kva = CalcKVA(_kw, _kvar);
      
            }
            else if (oldkw != _kw || oldpf100 != _pf100)
            {
                _kva = CalcKVA_PFKW(_pf100, _kw);
       
                _kvar = CalcKVAR(_kva, _kw);
            }
            else if (oldkva != _kva || oldpf100 != _pf100)
            {
                _kw = CalcKW(_kva, _pf100);

            }
            else if (oldkva != _kva || oldkw != _kw)
            {
                _kvar = CalcKVAR(_kva, _kw);
       

            }
            else if (_kv != 0)
            {
                if (_kw == 0 || _kva == 0 || _kvar == 0)
                {
                    PerformMtrCalc(_kv);
                    return;
                }


            }
            // Amps are derived only when not already set. The last argument is true unless Phase
            // is "1" or "2".
            if (_amp == 0)
            {
                _amp = CalcAmp(_kva, _kv, staticLoad.Phase != "2"
                    && staticLoad.Phase != "1");
            }

            UpdateMtrValues();
        }


        /// <summary>
        /// Zeroes the fields but keeps no load, so PerformMtrCalc skips all work for an instance
        /// built this way.
        /// </summary>
        public StaticLoadCalc(StaticLoad staticLoad)
        {
            _kv = 0;
            _kva = 0;
            _kw = 0;
            _pf100 = 0;
            _kvar = 0;
            _amp = 0;
        }



        /// <summary>
        /// Fills the one value named by missingProp and writes it straight onto the load as well as
        /// into its field. It then recomputes amps from KVA and kV in every case, None included.
        /// </summary>
        private bool MtrCalc(MissingPropCase missingProp,
            StaticLoad staticLoad, bool kv_kw)
        {
            bool updated = false;


            switch (missingProp)
            {
                case MissingPropCase.Missing_KW_KVAPF_Present:

                    _kw = CalcKW(_kva, _pf100);
                    staticLoad.KW = _kw.ToString();
                    updated = true;
                    break;
                case MissingPropCase.Missing_KVA_PFKW_Present:

                    _kva = CalcKVA_PFKW(_pf100, _kw);
                    staticLoad.KVA = _kva.ToString();
                    updated = true;
                    // Once KVA is derived from PF and KW, Kvar is filled as well if it was still
                    // zero.
                    if (_kw != 0 && _kvar == 0 && _kva != 0)
                    {
                        _kvar = CalcKVAR(_kva, _kw);

                        staticLoad.Kvar = _kvar.ToString();
                    }
                    break;

                case MissingPropCase.Missing_KVA_KWKVAR_Present:
                    _kva = CalcKVA(_kw, _kvar);

                    staticLoad.KVA = _kva.ToString();
                    updated = true;
                    break;

                case MissingPropCase.Missing_KVAR_KVAKW_Present:

                    _kvar = CalcKVAR(_kva, _kw);

                    staticLoad.Kvar = _kvar.ToString();
                    updated = true;
                    break;


                default:
                    break;
            }


            _amp = CalcAmp(_kva, _kv, staticLoad.Phase != "2"
                && staticLoad.Phase != "1");

            staticLoad.Amps = _amp.ToString();
            updated = true;


            return updated;
        }
    }

}
