/*
 * Derives a synchronous motor's missing HP, kV, full-load amps, PF or efficiency from the values
 * present, then writes them back to the motor as strings. A constructor parses the motor's text
 * into fields inherited from PDELoadCalc, and null, empty or unparsable text becomes 0.
 * PerformMtrCalc classifies which values are zero, MtrCalc fills them through inherited
 * calculators, and UpdateMtrValues followed by UpdateEFFandPF copies the results back and seeds
 * the EFF75, EFF50, PF75 and PF50 entries. PerformMtrCalcRoundTrip compares the parsed values with
 * the pre-edit strings and recalculates FLA or MVA according to what changed.
 */
using System;
using TalviRix;

namespace CalneTor
{
    class SyncMtrCalc : PDELoadCalc
    {
        /// <summary>
        /// Motor that receives derived values. PerformMtrCalc does nothing while this is null, as
        /// after the constructor taking only a SynchronousMotor.
        /// </summary>
        protected SynchronousMotor _syncMotor = null;
        protected SynchronousMotor _syncMotorPrev = null;


        /// <summary>
        /// Round-trip constructor. hp_kw becomes true only when HP_KW is exactly "1"; any other
        /// text leaves the inherited flag as it was.
        /// </summary>
        public SyncMtrCalc(ref SynchronousMotor syncMotorNew,
            SynchronousMotor syncMotorPrev)
        {
            _hp = 0;
            _kv = 0;
            _pf100 = 0;
            _eff100 = 0;
            _fla = 0;
            _upstreamBuskV = 0;
            _pfr = 0;

            if (syncMotorNew.HP != null && !syncMotorNew.HP.Equals(string.Empty))
            {
                double.TryParse(syncMotorNew.HP, out _hp);
            }
            if (syncMotorNew.KV != null && !syncMotorNew.KV.Equals(string.Empty))
            {
                double.TryParse(syncMotorNew.KV, out _kv);

            }
            if (syncMotorNew.PF100 != null && !syncMotorNew.PF100.Equals(string.Empty))
            {
                double.TryParse(syncMotorNew.PF100, out _pf100);

            }
            if (syncMotorNew.EFF100 != null && !syncMotorNew.EFF100.Equals(string.Empty))
            {
                double.TryParse(syncMotorNew.EFF100, out _eff100);

            }
            if (syncMotorNew.IFL != null && !syncMotorNew.IFL.Equals(string.Empty))
            {
                double.TryParse(syncMotorNew.IFL, out _fla);
            }
            if (syncMotorNew.PFRated != null && !syncMotorNew.PFRated.Equals(string.Empty))
            {
                double.TryParse(syncMotorNew.PFRated, out _pfr);
            }
            if (syncMotorNew.HP_KW != null && !syncMotorNew.HP_KW.Equals(string.Empty)
                && syncMotorNew.HP_KW.Equals("1"))
            {
                hp_kw = true;
            }

            _syncMotor = syncMotorNew;
            _syncMotorPrev = syncMotorPrev;

            roundTrip = true;


        }


        /// <summary>
        /// Parses the same properties as the round-trip constructor and also resets _mva, but does
        /// not mark a round trip.
        /// </summary>
        public SyncMtrCalc(ref SynchronousMotor syncMotor)
        {
            _hp = 0;
            _kv = 0;
            _pf100 = 0;
            _eff100 = 0;
            _fla = 0;
            _upstreamBuskV = 0;
            _pfr = 0;
            _mva = 0;


            if (syncMotor.HP != null && !syncMotor.HP.Equals(string.Empty))
            {
                double.TryParse(syncMotor.HP, out _hp);
            }
            if (syncMotor.KV != null && !syncMotor.KV.Equals(string.Empty))
            {
                double.TryParse(syncMotor.KV, out _kv);

            }
            if (syncMotor.PF100 != null && !syncMotor.PF100.Equals(string.Empty))
            {
                double.TryParse(syncMotor.PF100, out _pf100);

            }
            if (syncMotor.EFF100 != null && !syncMotor.EFF100.Equals(string.Empty))
            {
                double.TryParse(syncMotor.EFF100, out _eff100);

            }
            if (syncMotor.IFL != null && !syncMotor.IFL.Equals(string.Empty))
            {
                double.TryParse(syncMotor.IFL, out _fla);
            }
            if (syncMotor.PFRated != null && !syncMotor.PFRated.Equals(string.Empty))
            {
                double.TryParse(syncMotor.PFRated, out _pfr);
            }
            if (syncMotor.HP_KW != null && !syncMotor.HP_KW.Equals(string.Empty)
                && syncMotor.HP_KW.Equals("1"))
            {
                hp_kw = true;
            }


            _syncMotor = syncMotor;
        }

        /// <summary>
        /// Zero means missing, and the tests run in order with the first match winning, so the
        /// broader conditions lower down only see combinations the earlier ones rejected. For
        /// example HP 100, kV 4.16, PF 90, efficiency 95 and FLA 0 selects
        /// Missing_FLA_HPKVPF100EFF100_Present, and FLA is computed from the other four.
        /// </summary>
        public void PerformMtrCalc(double busKV)
        {
            // Cases that find kV missing together with another value take kV from this bus value
            // instead of calculating it.
            _upstreamBuskV = busKV;
            if (_syncMotor != null)
            {

                PDELoadCalc.MissingPropCase missingProp =
                    PDELoadCalc.MissingPropCase.None;


                if (_hp != 0 && _kv != 0 && _pf100 != 0 && _eff100 != 0 && _fla == 0)
                {
                    missingProp =
                        MissingPropCase.Missing_FLA_HPKVPF100EFF100_Present;
                }
                else if (_hp != 0 && _kv != 0 && _pf100 != 0 && _eff100 == 0 && _fla != 0)
                {
                    missingProp =
                        MissingPropCase.Missing_EFF100_HPKVPF100FLA_Present;
                }
                else if (_hp != 0 && _kv != 0 && _pf100 == 0 && _eff100 != 0 && _fla != 0)
                {
                    missingProp =
                        MissingPropCase.Missing_PF100_HPKVEFF100FLA_Present;
                }
                else if (_hp != 0 && _kv == 0 && _pf100 != 0 && _eff100 != 0 && _fla != 0)
                {
                    missingProp =
                        MissingPropCase.Missing_KV_HPPF100EFF100FLA_Present;
                }
                else if (_hp == 0 && _kv != 0 && _pf100 != 0 && _eff100 != 0 && _fla != 0)
                {
                    missingProp =
                        MissingPropCase.Missing_HP_KVPF100EFF100FLA_Present;
                }
                else if (_hp == 0 && _kv == 0 && _pf100 != 0 && _eff100 != 0 && _fla != 0)
                {
                    missingProp =
                        MissingPropCase.Missing_HPKV_PF100EFF100FLA_Present;
                }
                else if (_hp != 0 && _kv == 0 && _pf100 == 0 && _eff100 != 0 && _fla != 0)
                {
                    missingProp =
                        MissingPropCase.Missing_KVPF100_HPEFF100FLA_Present;
                }

                else if (_hp != 0 && _kv == 0 && _pf100 != 0 && _eff100 == 0 && _fla != 0)
                {
                    missingProp =
                        MissingPropCase.Missing_KVEFF100_HPPF100FLA_Present;
                }
                else if (_hp != 0 && _kv == 0 && _fla == 0)
                {
                    missingProp =
                        MissingPropCase.Missing_KVFLA_HPEFF100PF100_Present;
                }

                else if (_hp != 0 && _kv != 0 && _pf100 != 0 && _eff100 == 0
                    && _fla == 0)
                {
                    missingProp =
                        MissingPropCase.Missing_EFF100FLA_HPPF100KV_Present;
                }
                else if (_hp != 0 && _kv != 0 && _pf100 == 0 && _eff100 != 0
                    && _fla == 0)
                {
                    missingProp =
                        MissingPropCase.Missing_PF100FLA_HPKVEFF100_Present;
                }

                else if (_pf100 == 0 && _eff100 == 0)
                {
                    missingProp =
                        MissingPropCase.Missing_PF100EFF100_HPKVFLA_Present;

                }
                else if (_pfr == 0)
                {
                    missingProp =
                        MissingPropCase.Missing_PFRated;

                }
                else if (_hp == 0)
                {
                    // Cannot back calculate HP, we don't have enough information
                    if (_kv == 0 && _pf100 != 0 && _eff100 != 0 && _fla != 0)
                    {
                        return;
                    }
                    else if (_kv != 0 && _pf100 == 0 && _eff100 != 0 && _fla != 0)
                    {
                        return;
                    }
                    else if (_kv != 0 && _pf100 != 0 && _eff100 == 0 && _fla != 0)
                    {
                        return;
                    }
                    else if (_kv != 0 && _pf100 != 0 && _eff100 == 0 && _fla == 0)
                    {
                        return;
                    }
                }



                // MVA is computed after MtrCalc has filled the missing fields. UpdateEFFandPF must
                // follow UpdateMtrValues because it copies the EFF100 and PF100 strings that were
                // just written.
                MtrCalc(missingProp, _syncMotor, hp_kw);
                _mva = CalcKVA(hp_kw);
                UpdateMtrValues();
                UpdateEFFandPF(_syncMotor);
            }


        }
        /// <summary>
        /// PFRated is written from _pf100, not _pfr, so after write-back the rated and full-load PF
        /// strings match. Any property that was empty comes back as "0".
        /// </summary>
        private void UpdateMtrValues()
        {
            _syncMotor.HP = _hp.ToString();
            _syncMotor.KV = _kv.ToString();
            _syncMotor.PF100 = _pf100.ToString();
            _syncMotor.EFF100 = _eff100.ToString();
            _syncMotor.IFL = _fla.ToString();
            _syncMotor.PFRated = _pf100.ToString();
            _syncMotor.MVA = _mva.ToString();


        }

        /// <summary>
        /// The current fields hold the edited motor parsed at construction, and the old strings
        /// describe it before the edit. Results go to the motor captured by the constructor; the
        /// syncMotor argument is only read for Phase.
        /// </summary>
        public void PerformMtrCalcRoundTrip(ref SynchronousMotor syncMotor,
            string oldHP,
            string oldKV,
            string oldPF100,
            string oldEff100,
            string oldIFL,
            string oldPFRated,
             string oldPF75,
            string oldPF50,
            string oldEFF75,
            string oldEFF50,
            string oldMVA)
        {
            // TryParse always assigns, so a null or unparsable old string reads as 0, not as the
            // seeded current value.
            double oldhp = _hp;
            double.TryParse(oldHP, out oldhp);

            double oldkv = _kv;
            double.TryParse(oldKV, out oldkv);
            double oldpf100 = _pf100;
            double.TryParse(oldPF100, out oldpf100);
            double oldeff100 = _eff100;
            double.TryParse(oldEff100, out oldeff100);
            double oldifl = _fla;
            double.TryParse(oldIFL, out oldifl);
            double oldpfr = _pfr;
            double.TryParse(oldPFRated, out oldpfr);
            double oldmva = _mva;
            double.TryParse(oldMVA, out oldmva);

            // A value the edit cleared to 0 is restored from its old value. For example, old HP
            // "50" with HP now 0 puts 50 back, and the FLA chain below then sees HP as unchanged.
            if (oldhp != _hp && _hp == 0)
            {
                _hp = oldhp;
            }
            if (oldkv != _kv && _kv == 0)
            {
                _kv = oldkv;
            }
            if (oldpf100 != _pf100 && _pf100 == 0)
            {
                _pf100 = oldpf100;
            }
            if (oldeff100 != _eff100 && _eff100 == 0)
            {
                _eff100 = oldeff100;
            }
            if (oldmva != _mva && _mva == 0)
            {
                _mva = oldmva;
            }
            // Only the first change found triggers a recalculation. Each FLA branch rebuilds FLA
            // from HP, PF, efficiency and kV, so when FLA alone was edited, the typed value is
            // replaced by the computed one.
            if (oldhp != _hp && _hp > 0)
            {
                _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, syncMotor.Phase);
                // Just in case there's a change in the spinning motor library voltage
            }
            else if (_kv != oldkv)
            {
                _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, syncMotor.Phase);
            }
            else if (oldifl != _fla && _fla > 0)
            {
                _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, syncMotor.Phase);
            }
            else if (_pf100 != oldpf100 && _pf100 > 0)
            {
                _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, syncMotor.Phase);

            }
            else if (_eff100 != oldeff100 && _eff100 > 0)
            {
                _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, syncMotor.Phase);

            }
            else if (_pfr != oldpfr)
            {
                _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, syncMotor.Phase);
                _pfr = _pf100;

            }
            else if (_mva != oldmva)
            {
                _mva = CalcKVA(hp_kw);

            }


            UpdateMtrValues();
            // Null or empty old PF75, PF50, EFF75 and EFF50 strings count as 0, which tells the
            // fill-in step that the entry had no earlier value.
            UpdateEFFandPFRoundTrip(_syncMotor,
                string.IsNullOrEmpty(oldPF75) ? 0 : Convert.ToDouble(oldPF75),
                string.IsNullOrEmpty(oldPF50) ? 0 : Convert.ToDouble(oldPF50),
                string.IsNullOrEmpty(oldEFF75) ? 0 : Convert.ToDouble(oldEFF75),
                string.IsNullOrEmpty(oldEFF50) ? 0 : Convert.ToDouble(oldEFF50));
        }

        /// <summary>
        /// Zeroes the fields without keeping a motor, so PerformMtrCalc skips all work for an
        /// instance built this way.
        /// </summary>
        public SyncMtrCalc(SynchronousMotor synMotor)
        {
            _hp = 0;
            _kv = 0;
            _pf100 = 0;
            _eff100 = 0;
            _fla = 0;
            _pfr = 0;
            _mva = 0;
        }

        /// <summary>
        /// Fills the values named by missingProp and writes each onto the motor as it goes, so
        /// later steps within a case read the updated field. Cases with two missing values take the
        /// first from bus kV, IflFromNEC or calcNECPF and derive the second from it. None and
        /// Missing_PFRated write nothing.
        /// </summary>
        private bool MtrCalc(MissingPropCase missingProp,
            SynchronousMotor syncMotor, bool hp_kw)
        {
            bool updated = false;


            switch (missingProp)
            {
                case MissingPropCase.Missing_FLA_HPKVPF100EFF100_Present:

                    _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, syncMotor.Phase);
                    syncMotor.IFL = _fla.ToString();
                    updated = true;
                    break;
                case MissingPropCase.Missing_EFF100_HPKVPF100FLA_Present:

                    _eff100 = CalcEFF100(_hp, hp_kw, syncMotor.Phase,
                        _fla, CalcKVA(hp_kw), _kv, _pf100);

                    syncMotor.EFF100 = _eff100.ToString();
                    updated = true;
                    break;
                case MissingPropCase.Missing_PF100_HPKVEFF100FLA_Present:

                    _pf100 = CalcPF100(_hp, hp_kw, syncMotor.Phase,
                        _fla, CalcKVA(hp_kw), _kv, _eff100);

                    syncMotor.PF100 = _pf100.ToString();
                    updated = true;

                    break;

                case MissingPropCase.Missing_KV_HPPF100EFF100FLA_Present:

                    _kv = CalcMotorVoltage(_hp, hp_kw, syncMotor.Phase,
                        _fla, CalcKVA(hp_kw), _pf100, _eff100);

                    syncMotor.KV = _kv.ToString();
                    updated = true;
                    break;

                case MissingPropCase.Missing_HP_KVPF100EFF100FLA_Present:

                    _hp = CalcHP(_fla, _pf100, _eff100, _kv, syncMotor.Phase);

                    syncMotor.HP = _hp.ToString();
                    updated = true;
                    break;

                // kV is taken from the bus kV given to PerformMtrCalc, and HP is then derived with
                // it. If that bus kV is 0 or HP comes out 0, TypicalDataFlag is set.
                case MissingPropCase.Missing_HPKV_PF100EFF100FLA_Present:

                    _kv = _upstreamBuskV;
                    syncMotor.KV = _kv.ToString();
                    _hp = CalcHP(_fla, _pf100, _eff100, _kv, syncMotor.Phase);

                    syncMotor.HP = _hp.ToString();
                    if (_hp == 0 || _kv == 0)
                    {
                        syncMotor.TypicalDataFlag = "2";
                    }
                       
                    updated = true;
                    break;

                case MissingPropCase.Missing_KVPF100_HPEFF100FLA_Present:

                    _kv = _upstreamBuskV;
                    syncMotor.KV = _kv.ToString();
                    _pf100 = CalcPF100(_hp, hp_kw, syncMotor.Phase,
                        _fla, CalcKVA(hp_kw), _kv, _eff100);

                    syncMotor.PF100 = _pf100.ToString();
                    if (_pf100 == 0 || _kv == 0)
                    {
                        syncMotor.TypicalDataFlag = "4";
                    }
                    updated = true;
                    break;

                case MissingPropCase.Missing_KVEFF100_HPPF100FLA_Present:

                    _kv = _upstreamBuskV;
                    syncMotor.KV = _kv.ToString();
                    _eff100 = CalcEFF100(_hp, hp_kw, syncMotor.Phase,
                        _fla, CalcKVA(hp_kw), _kv, _pf100);

                    syncMotor.EFF100 = _eff100.ToString();
                    if (_eff100 == 0 || _kv == 0)
                    {
                        syncMotor.TypicalDataFlag = "4";
                    }
                    updated = true;
                    break;

                // FLA is computed only when the bus supplied a nonzero kV. Otherwise FLA stays 0
                // and the write-back turns IFL into "0".
                case MissingPropCase.Missing_KVFLA_HPEFF100PF100_Present:
                   _kv = _upstreamBuskV;
                    syncMotor.KV = _kv.ToString();
                    if (_kv != 0)
                    {
                        _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, syncMotor.Phase);

                        syncMotor.IFL = _fla.ToString();
                    }
                    updated = true;
                    break;

                // FLA comes from IflFromNEC using HP and kV, and efficiency is then derived from
                // that FLA and the given PF.
                case MissingPropCase.Missing_EFF100FLA_HPPF100KV_Present:

                    _fla = IflFromNEC(_hp, _kv, hp_kw);
                    syncMotor.IFL = _fla.ToString();

                    _eff100 = CalcEFF100(_hp, hp_kw, syncMotor.Phase,
                        _fla, CalcKVA(hp_kw), _kv, _pf100);

                    syncMotor.EFF100 = _eff100.ToString();
                    if (_eff100 == 0 || _fla == 0)
                    {
                        syncMotor.TypicalDataFlag = "2";
                    }

                    break;

                case MissingPropCase.Missing_PF100FLA_HPKVEFF100_Present:


                    _pf100 = calcNECPF(_hp, hp_kw, syncMotor.Poles,
                        syncMotor.LoadRpm);
                    syncMotor.PF100 = _pf100.ToString();

                    _fla = CalcFLA(_hp, hp_kw, _pf100,
                        _eff100, _kv, syncMotor.Phase);

                    syncMotor.IFL = _fla.ToString();
                    if (_fla == 0 || _pf100 == 0)
                    {
                        syncMotor.TypicalDataFlag = "2";
                    }

                    break;

                case MissingPropCase.Missing_PF100EFF100_HPKVFLA_Present:

                    // PF comes from calcNECPF using poles and load rpm. FLA and efficiency are
                    // replaced only when the IflFromNEC value differs from the current FLA. If the
                    // two agree, the existing efficiency is kept, and a zero there sets
                    // TypicalDataFlag.
                    _pf100 = calcNECPF(_hp, hp_kw, syncMotor.Poles,
                        syncMotor.LoadRpm);
                    syncMotor.PF100 = _pf100.ToString();
                    double iflOld = IflFromNEC(_hp, _kv, hp_kw);

                    if (iflOld != _fla)
                    {
                        _fla = iflOld;
                        syncMotor.IFL = _fla.ToString();
                        _eff100 = CalcEFF100(_hp, hp_kw, syncMotor.Phase,
                              _fla, CalcKVA(hp_kw), _kv, _pf100);
                        syncMotor.EFF100 = _eff100.ToString();
                    }


                    if (_eff100 == 0 || _pf100 == 0)
                    {
                        syncMotor.TypicalDataFlag = "2";
                    }

                     updated = true;
                    break;


                default:
                    break;
            }




            return updated;
        }

        /// <summary>
        /// Each of EFF75, EFF50, PF75 and PF50 is seeded from its full-load string only when null
        /// or empty, so existing entries stay. Whenever PF is nonzero, PFRated is set to PF100.
        /// </summary>
        private void UpdateEFFandPF(SynchronousMotor synMotor)
        {

            if (_eff100 != 0)
            {
                if (synMotor.EFF75 == null)
                {
                    synMotor.EFF75 = synMotor.EFF100;
                }
                else if(synMotor.EFF75.Equals(String.Empty))
                {
                    synMotor.EFF75 = synMotor.EFF100;
                }

                if (synMotor.EFF50 == null)
                {
                    synMotor.EFF50 = synMotor.EFF100;
                }
                else if (synMotor.EFF50.Equals(String.Empty))
                {
                    synMotor.EFF50 = synMotor.EFF100;
                }
            }

            if (_pf100 != 0)
            {
                if (synMotor.PF75 == null)
                {
                    synMotor.PF75 = synMotor.PF100;
                }
                else if (synMotor.PF75.Equals(String.Empty))
                {
                    synMotor.PF75 = synMotor.PF100;
                }

                if (synMotor.PF50 == null)
                {
                    synMotor.PF50 = synMotor.PF100;
                }
                else if (synMotor.PF50.Equals(String.Empty))
                {
                    synMotor.PF50 = synMotor.PF100;
                }

                synMotor.PFRated = synMotor.PF100;

            }

        }
        /// <summary>
        /// Works like UpdateEFFandPF, except that an entry is seeded only when its pre-edit value
        /// was 0, and PFRated is not touched. In the call shown, syncMotor and _syncMotor are the
        /// same object, so each paired null check tests one property.
        /// </summary>
        private void UpdateEFFandPFRoundTrip(SynchronousMotor syncMotor,
            double oldPF75,
            double oldPF50,
            double oldEFF75,
            double oldEFF50)
        {

            if (_eff100 != 0)
            {
                if (oldEFF75 == 0)
                {
                    if (syncMotor.EFF75 == null)
                    {
                        syncMotor.EFF75 = syncMotor.EFF100;
                    }
                    else if (syncMotor.EFF75.Equals(String.Empty))
                    {
                        syncMotor.EFF75 = syncMotor.EFF100;
                    }
                }

                if (oldEFF50 == 0)
                {
                    if (syncMotor.EFF50 == null && _syncMotor.EFF50 == null)
                    {
                        syncMotor.EFF50 = syncMotor.EFF100;
                    }
                    else if (syncMotor.EFF50.Equals(String.Empty))
                    {
                        syncMotor.EFF50 = syncMotor.EFF100;
                    }
                }


            }

            if (_pf100 != 0)
            {
                if (oldPF75 == 0)
                {

                    if (syncMotor.PF75 == null && _syncMotor.PF75 == null)
                    {
                        syncMotor.PF75 = syncMotor.PF100;
                    }
                    else if (syncMotor.PF75.Equals(String.Empty))
                    {
                        syncMotor.PF75 = syncMotor.PF100;
                    }
                }

                if (oldPF50 == 0)
                {
                  
                    if (syncMotor.PF50 == null && _syncMotor.PF50 == null)
                    {
                        syncMotor.PF50 = syncMotor.PF100;
                        return;
                    }
                    else if (syncMotor.PF50.Equals(String.Empty))
                    {
                        syncMotor.PF50 = syncMotor.PF100;

                    }

                }


            }
        }



    }

}
