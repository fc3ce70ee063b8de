/*
 * Fills in missing nameplate values of an induction motor record. Its string fields are parsed
 * into numbers, a zero counts as missing, and the missing values are derived with the base class's
 * formulas. The constructors load the numbers. PerformMtrCalc works out which values are missing,
 * lets MtrCalc compute them, writes every value back as text, then fills blank 75% and 50%
 * efficiency and power factor entries from the 100% ones. PerformMtrCalcRoundTrip instead merges
 * the current numbers with previously stored strings, recomputes FLA or kVA when an input changed,
 * and writes back the same way. All methods share the base-class numeric fields and the one motor
 * object bound at construction.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TalviRix;

namespace CalneTor
{
    /// <summary>
    /// Each instance is bound to one motor. Its numeric fields are a working copy of that motor's
    /// strings and stay the values in use until UpdateMtrValues copies them back.
    /// </summary>
    class PELLATRAIndMtrCalc : PDELoadCalc
    {
        /// <summary>
        /// The motor whose strings are read by the constructors and rewritten by every calculation;
        /// PerformMtrCalc does nothing when it is null.
        /// </summary>
        protected InductionMotor _indMotor;
        protected InductionMotor _indMotorPrev; //Used for round trip cases

        #region Constructors
        public PELLATRAIndMtrCalc(ref InductionMotor indMotorNew, InductionMotor indMotorPrev)
            : base()
        {
            // Every working value starts at zero, and the rest of the class reads zero as missing.
            _hp = 0;
            _kv = 0;
            _pf100 = 0;
            _eff100 = 0;
            _fla = 0;
            _upstreamBuskV = 0;
            _mva = 0;

            // TryParse writes 0 when it fails, so an HP of "abc" leaves _hp at 0 and HP counts as
            // missing, the same as a null or empty string.
            if (indMotorNew.HP != null && !indMotorNew.HP.Equals(string.Empty))
                double.TryParse(indMotorNew.HP, out _hp);
            if (indMotorNew.KV != null && !indMotorNew.KV.Equals(string.Empty))
                double.TryParse(indMotorNew.KV, out _kv);
            if (indMotorNew.PF100 != null && !indMotorNew.PF100.Equals(string.Empty))
                double.TryParse(indMotorNew.PF100, out _pf100);
            if (indMotorNew.EFF100 != null && !indMotorNew.EFF100.Equals(string.Empty))
                double.TryParse(indMotorNew.EFF100, out _eff100);
            if (indMotorNew.IFL != null && !indMotorNew.IFL.Equals(string.Empty))
                double.TryParse(indMotorNew.IFL, out _fla);

            // Only the exact text "1" sets hp_kw; any other value leaves hp_kw as the base class
            // set it.
            if (indMotorNew.HP_KW != null && !indMotorNew.HP_KW.Equals(string.Empty) && indMotorNew.HP_KW.Equals("1"))
                hp_kw = true;

            _indMotor = indMotorNew;
            _indMotorPrev = indMotorPrev;
            // roundTrip is set only by this constructor; the single-motor constructor leaves it at
            // the base-class value.
            roundTrip = true;
        }

        public PELLATRAIndMtrCalc(ref InductionMotor indMotor)
            : base()
        {
            _hp = 0;
            _kv = 0;
            _pf100 = 0;
            _eff100 = 0;
            _fla = 0;
            _upstreamBuskV = 0;
            _mva = 0;

            if (indMotor.HP != null && !indMotor.HP.Equals(string.Empty))
                double.TryParse(indMotor.HP, out _hp);
            if (indMotor.KV != null && !indMotor.KV.Equals(string.Empty))
                double.TryParse(indMotor.KV, out _kv);
            if (indMotor.PF100 != null && !indMotor.PF100.Equals(string.Empty))
                double.TryParse(indMotor.PF100, out _pf100);
            if (indMotor.EFF100 != null && !indMotor.EFF100.Equals(string.Empty))
                double.TryParse(indMotor.EFF100, out _eff100);
            if (indMotor.IFL != null && !indMotor.IFL.Equals(string.Empty))
                double.TryParse(indMotor.IFL, out _fla);

            if (indMotor.HP_KW != null && !indMotor.HP_KW.Equals(string.Empty) && indMotor.HP_KW.Equals("1"))
                hp_kw = true;

            // This constructor stores no previous motor and does not touch roundTrip.
            _indMotor = indMotor;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Calculate the missing properties of this motor in etap
        /// </summary>
        /// <param name="busKV">Upstream Bus Voltage</param>
        public void PerformMtrCalc(double busKV)
        {
            // Stored so that the missing-kV cases in MtrCalc can take the bus voltage as the
            // motor's kV.
            _upstreamBuskV = busKV;

            if (_indMotor != null)
            {
                // The tests below run in order and the first match wins, so the looser later tests
                // only see combinations rejected above. For example, HP=0, kV=0, PF=0, EFF=0,
                // FLA=20 fails every full pattern and lands in the PF100/EFF100 case, because that
                // test ignores HP, kV and FLA. When nothing matches, for instance when all five
                // values are present, None is kept. MtrCalc then computes nothing, but kVA is
                // still calculated and every value is rewritten.
                MissingPropCase missingProp = PDELoadCalc.MissingPropCase.None;

                //Figure out which properties are missing
                if (_hp != 0 && _kv != 0 && _pf100 != 0 && _eff100 != 0 && _fla == 0)
                    missingProp = PDELoadCalc.MissingPropCase.Missing_FLA_HPKVPF100EFF100_Present;
                else if (_hp != 0 && _kv != 0 && _pf100 != 0 && _eff100 == 0 && _fla != 0)
                    missingProp = PDELoadCalc.MissingPropCase.Missing_EFF100_HPKVPF100FLA_Present;
                else if (_hp != 0 && _kv != 0 && _pf100 == 0 && _eff100 != 0 && _fla != 0)
                    missingProp = PDELoadCalc.MissingPropCase.Missing_PF100_HPKVEFF100FLA_Present;
                else if (_hp != 0 && _kv == 0 && _pf100 != 0 && _eff100 != 0 && _fla != 0)
                    missingProp = PDELoadCalc.MissingPropCase.Missing_KV_HPPF100EFF100FLA_Present;
                else if (_hp == 0 && _kv != 0 && _pf100 != 0 && _eff100 != 0 && _fla != 0)
                    missingProp = PDELoadCalc.MissingPropCase.Missing_HP_KVPF100EFF100FLA_Present;
                else if (_hp == 0 && _kv == 0 && _pf100 != 0 && _eff100 != 0 && _fla != 0)
                    missingProp = PDELoadCalc.MissingPropCase.Missing_HPKV_PF100EFF100FLA_Present;
                else if (_hp != 0 && _kv == 0 && _pf100 == 0 && _eff100 != 0 && _fla != 0)
                    missingProp = PDELoadCalc.MissingPropCase.Missing_KVPF100_HPEFF100FLA_Present;
                else if (_hp != 0 && _kv == 0 && _pf100 != 0 && _eff100 == 0 && _fla != 0)
                    missingProp = PDELoadCalc.MissingPropCase.Missing_KVEFF100_HPPF100FLA_Present;
                else if (_hp != 0 && _kv == 0 && _fla == 0)
                    missingProp = PDELoadCalc.MissingPropCase.Missing_KVFLA_HPEFF100PF100_Present;
                else if (_hp != 0 && _kv != 0 && _pf100 != 0 && _eff100 == 0 && _fla == 0)
                    missingProp = PDELoadCalc.MissingPropCase.Missing_EFF100FLA_HPPF100KV_Present;
                else if (_hp != 0 && _kv != 0 && _pf100 == 0 && _eff100 != 0 && _fla == 0)
                    missingProp = PDELoadCalc.MissingPropCase.Missing_PF100FLA_HPKVEFF100_Present;
                else if (_pf100 == 0 && _eff100 == 0)
                    missingProp = PDELoadCalc.MissingPropCase.Missing_PF100EFF100_HPKVFLA_Present;
                else if (_hp == 0)
                {
                    // For the HP-missing combinations listed here the method returns before
                    // MtrCalc, the kVA calculation or any write-back, so the motor's strings stay
                    // as they were.
                    if (_kv == 0 && _pf100 != 0 && _eff100 != 0 && _fla != 0)
                        return;
                    else if (_kv != 0 && _pf100 == 0 && _eff100 != 0 && _fla != 0)
                        return;
                    else if (_kv != 0 && _pf100 != 0 && _eff100 == 0 && _fla != 0)
                        return;
                    else if (_kv != 0 && _pf100 != 0 && _eff100 == 0 && _fla == 0)
                        return;
                }

                //Find the missing property
                MtrCalc(missingProp, _indMotor, hp_kw);

                //Calculate kVA
                _mva = CalcKVA(hp_kw);

                //Update entire branch with new values
                UpdateMtrValues();
                // Must run after UpdateMtrValues, because it copies the freshly written EFF100 and
                // PF100 strings into blank part-load entries.
                UpdateEFFandPF(_indMotor);
            }
        }

        /// <summary>
        /// Updates the motor branch with the new calculated values
        /// </summary>
        private void UpdateMtrValues()
        {
            // Every value is rewritten with double.ToString under the current culture, including
            // values that were not recalculated, so an unparsable input comes back as "0".
            _indMotor.HP = _hp.ToString();
            _indMotor.KV = _kv.ToString();
            _indMotor.PF100 = _pf100.ToString();
            _indMotor.EFF100 = _eff100.ToString();
            _indMotor.IFL = _fla.ToString();
            _indMotor.MVA = _mva.ToString();
        }

        /// <summary>
        /// Updates the motor branch with the new calculated values
        /// </summary>
        public void PerformMtrCalcRoundTrip(ref InductionMotor indMotor, 
            string oldHP, string oldKV, string oldPF100, string oldEff100, string oldIFL, 
            string oldPF75, string oldPF50, string oldEFF75, string oldEFF50, string oldMVA)
        {
            // The initial value does not survive: TryParse sets the out value to 0 on failure, so
            // a null or non-numeric old string reads as 0, not as the current value.
            double oldHPtemp = _hp;
            double.TryParse(oldHP, out oldHPtemp);

            double oldKVtemp = _kv;
            double.TryParse(oldKV, out oldKVtemp);

            double oldPF100temp = _pf100;
            double.TryParse(oldPF100, out oldPF100temp);

            double oldEFF100temp = _eff100;
            double.TryParse(oldEff100, out oldEFF100temp);
            
            double oldFLAtemp = _fla;
            double.TryParse(oldIFL, out oldFLAtemp);

            double oldKVAtemp = _mva;
            // Next, each current value that is zero is replaced by its old value; FLA is not
            // back-filled. A back-filled field then equals its old value, so it cannot trigger the
            // recalculation chain that follows.
            double.TryParse(oldMVA, out oldKVAtemp);

            //If the current HP is 0, it is missing and we should use the old value
            if ((oldHPtemp != _hp) && (_hp == 0))
                _hp = oldHPtemp;
            
            //If the current KV is 0, it is missing and we should use the old value
            if ((oldKVtemp != _kv) && (_kv == 0))
                _kv = oldKVtemp;

            //If the current PF100 is 0, it is missing and we should use the old value
            if ((oldPF100temp != _pf100) && (_pf100 == 0))
                _pf100 = oldPF100temp;

            //If the current EFF100 is 0, it is missing and we should use the old value
            if ((oldEFF100temp != _eff100) && (_eff100 == 0))
                _eff100 = oldEFF100temp;

            //If the current kVA is 0, it is missing and we should use the old value
            if ((oldKVAtemp != _mva) && (_mva == 0))
                _mva = oldKVAtemp;

            //If the new HP is different from the old HP, recalculate the FLA
            if ((oldHPtemp != _hp) && (_hp > 0))
                _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, indMotor.Phase);
            //If the new KV is different from the old KV, recalculate the FLA
            else if ((_kv != oldKVtemp) && (_kv > 0))
                _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, indMotor.Phase);
            //If the new FLA is different from the old FLA, recalculate the FLA
            else if ((oldFLAtemp != _fla) && (_fla > 0))
                _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, indMotor.Phase);
            //If the new PF100 is different from the old PF100, recalculate the FLA
            else if ((_pf100 != oldPF100temp) && (_pf100 > 0))
                _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, indMotor.Phase);
            //If the new EFF100 is different from the old EFF100, recalculate the FLA
            else if ((_eff100 != oldEFF100temp) && (_eff100 > 0))
                _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, indMotor.Phase);
            //If the new MVA is different from the old MVA, recalculate the kVA
            else if ((_mva != oldKVAtemp) && (_mva > 0))
                _mva = CalcKVA(hp_kw);

            // Reached after at most one recalculation. Only the first changed, positive value in
            // the order HP, kV, FLA, PF100, EFF100 acts, and any of them recomputes FLA from HP,
            // kV, PF100 and EFF100, replacing an edited FLA. For example, old HP 50 and new HP 75
            // gives an FLA computed from 75. kVA is recomputed only when none of those changed.
            // The write goes to _indMotor; the indMotor argument supplies only Phase.
            UpdateMtrValues();

            // Unparsable old part-load strings become 0, which UpdateEFFandPFRoundTrip treats as
            // absent, so the matching blank entries may be filled from the 100% values.
            UpdateEFFandPFRoundTrip(_indMotor, ParseOrZero(oldPF75), ParseOrZero(oldPF50), ParseOrZero(oldEFF75), ParseOrZero(oldEFF50));
        }

        /// <summary>
        /// Returns the parsed value, or 0 when the string is null, blank or not a number.
        /// </summary>
        private double ParseOrZero(string value)
        {
            double result;
            double.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// Computes the values named by missingProp with the base-class formulas, updating each
        /// numeric field and the matching string of indMotor as it goes. The None case has no
        /// branch, so nothing changes and false is returned; PerformMtrCalc ignores the result.
        /// </summary>
        private bool MtrCalc(PDELoadCalc.MissingPropCase missingProp, InductionMotor indMotor, bool hp_kw)
        {
            bool calcok = false;

            //Attempt to calculate it based on missing property case
            switch (missingProp)
            {
                case PDELoadCalc.MissingPropCase.Missing_FLA_HPKVPF100EFF100_Present:
                    // With HP, kV, PF100 and EFF100 present, FLA follows from them together with
                    // the motor's phase.
                    _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, indMotor.Phase);
                    indMotor.IFL = _fla.ToString();
                    calcok = true;
                    break;

                case PDELoadCalc.MissingPropCase.Missing_EFF100_HPKVPF100FLA_Present:
                    // CalcKVA runs as an argument, so it is evaluated before _eff100 receives its
                    // result.
                    _eff100 = CalcEFF100(_hp, hp_kw, indMotor.Phase, _fla, CalcKVA(hp_kw), _kv, _pf100);
                    indMotor.EFF100 = _eff100.ToString();
                    calcok = true;
                    break;

                case PDELoadCalc.MissingPropCase.Missing_PF100_HPKVEFF100FLA_Present:
                    _pf100 = CalcPF100(_hp, hp_kw, indMotor.Phase, _fla, CalcKVA(hp_kw), _kv, _eff100);
                    indMotor.PF100 = _pf100.ToString();
                    calcok = true;
                    break;

                case PDELoadCalc.MissingPropCase.Missing_KV_HPPF100EFF100FLA_Present:
                    _kv = CalcMotorVoltage(_hp, hp_kw, indMotor.Phase, _fla, CalcKVA(hp_kw), _pf100, _eff100);
                    indMotor.KV = _kv.ToString();
                    calcok = true;
                    break;

                case PDELoadCalc.MissingPropCase.Missing_HP_KVPF100EFF100FLA_Present:
                    _hp = CalcHP(_fla, _pf100, _eff100, _kv, indMotor.Phase);
                    indMotor.HP = _hp.ToString();
                    calcok = true;
                    break;
                case PDELoadCalc.MissingPropCase.Missing_HPKV_PF100EFF100FLA_Present:
                    // With neither HP nor kV known, the upstream bus voltage is taken as the motor
                    // kV before HP is derived. A zero bus voltage or a zero HP result sets
                    // TypicalDataFlag "2".
                    _kv = _upstreamBuskV;
                    indMotor.KV = _kv.ToString();
                    _hp = CalcHP(_fla, _pf100, _eff100, _kv, indMotor.Phase);
                    indMotor.HP = _hp.ToString();
                    if (_hp == 0 || _kv == 0)
                        indMotor.TypicalDataFlag = "2";
                    calcok = true;
                    break;
                case PDELoadCalc.MissingPropCase.Missing_KVPF100_HPEFF100FLA_Present:
                    // As in the HP/kV case, the bus voltage becomes the motor kV, and PF100 is
                    // then derived from it. A zero kV or PF100 sets TypicalDataFlag "4".
                    _kv = _upstreamBuskV;
                    indMotor.KV = _kv.ToString();
                    _pf100 = CalcPF100(_hp, hp_kw, indMotor.Phase, _fla, CalcKVA(hp_kw), _kv, _eff100);
                    indMotor.PF100 = _pf100.ToString();
                    if (_pf100 == 0 || _kv == 0)
                        indMotor.TypicalDataFlag = "4";
                    calcok = true;
                    break;
                case PDELoadCalc.MissingPropCase.Missing_KVEFF100_HPPF100FLA_Present:
                    // The bus voltage becomes the motor kV before EFF100 is derived. A zero in
                    // either sets TypicalDataFlag "4".
                    _kv = _upstreamBuskV;
                    indMotor.KV = _kv.ToString();
                    _eff100 = CalcEFF100(_hp, hp_kw, indMotor.Phase, _fla, CalcKVA(hp_kw), _kv, _pf100);
                    indMotor.EFF100 = _eff100.ToString();
                    if (_eff100 == 0 || _kv == 0)
                        indMotor.TypicalDataFlag = "4";
                    calcok = true;
                    break;
                case PDELoadCalc.MissingPropCase.Missing_KVFLA_HPEFF100PF100_Present:
                    _kv = _upstreamBuskV;
                    indMotor.KV = _kv.ToString();
                    // FLA is derived only when the bus voltage is nonzero. Otherwise KV is written
                    // as "0", and IFL later comes back as "0" from UpdateMtrValues.
                    if (_kv != 0)
                    {
                        _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, indMotor.Phase);
                        indMotor.IFL = _fla.ToString();
                    }
                    calcok = true;
                    break;
                case PDELoadCalc.MissingPropCase.Missing_EFF100FLA_HPPF100KV_Present:
                    // FLA comes from IflFromNEC using HP, kV and hp_kw, and EFF100 is then derived
                    // from that FLA. A zero in either result sets TypicalDataFlag "2".
                    _fla = IflFromNEC(_hp, _kv, hp_kw); //Full Load Current from table or from kW
                    indMotor.IFL = _fla.ToString();

                    _eff100 = CalcEFF100(_hp, hp_kw, indMotor.Phase, _fla, CalcKVA(hp_kw), _kv, _pf100);
                    indMotor.EFF100 = _eff100.ToString();

                    if (_eff100 == 0 || _fla == 0)
                        indMotor.TypicalDataFlag = "2";
                    break;
                case PDELoadCalc.MissingPropCase.Missing_PF100FLA_HPKVEFF100_Present:
                    // PF100 comes from calcNECPF using HP, hp_kw, pole count and load rpm, and FLA
                    // is then computed with that PF100.
                    _pf100 = calcNECPF(_hp, hp_kw, indMotor.Poles, indMotor.LoadRpm);
                    indMotor.PF100 = _pf100.ToString();

                    _fla = CalcFLA(_hp, hp_kw, _pf100, _eff100, _kv, indMotor.Phase);
                    indMotor.IFL = _fla.ToString();

                    if (_fla == 0 || _pf100 == 0)
                        indMotor.TypicalDataFlag = "2";
                    break;
                case PDELoadCalc.MissingPropCase.Missing_PF100EFF100_HPKVFLA_Present:
                    _pf100 = calcNECPF(_hp, hp_kw, indMotor.Poles, indMotor.LoadRpm);
                    indMotor.PF100 = _pf100.ToString();

                    double tempFLA;
                    // If the NEC current equals the entered FLA, say both 52, EFF100 is not
                    // derived and stays 0, so TypicalDataFlag becomes "2". Otherwise the NEC value
                    // replaces the entered FLA before EFF100 is computed.
                    tempFLA = IflFromNEC(_hp, _kv, hp_kw); //Full Load Current from table or from kW

                    //If our new curr is different from the user entered one, recalc current and eff
                    if (tempFLA != _fla)
                    {
                        _fla = tempFLA;
                        indMotor.IFL = _fla.ToString();

                        _eff100 = CalcEFF100(_hp, hp_kw, indMotor.Phase, _fla, CalcKVA(hp_kw), _kv, _pf100);
                        indMotor.EFF100 = _eff100.ToString();
                    }
                    if (_eff100 == 0 || _pf100 == 0)
                        indMotor.TypicalDataFlag = "2";

                    calcok = true;
                    break;
            }

            return calcok;
        }

        /// <summary>
        /// Fills only null or empty 75% and 50% entries, by copying the 100% string, and only when
        /// the matching 100% value is nonzero. Entries that already hold text, even "0", are kept.
        /// </summary>
        private void UpdateEFFandPF(InductionMotor indMotor)
        {
            //New Effeciency update
            if (_eff100 != 0)
            {
                if (indMotor.EFF75 == null)
                    indMotor.EFF75 = indMotor.EFF100;
                else if (indMotor.EFF75.Equals(string.Empty))
                    indMotor.EFF75 = indMotor.EFF100;
                if (indMotor.EFF50 == null)
                    indMotor.EFF50 = indMotor.EFF100;
                else if (indMotor.EFF50.Equals(string.Empty))
                    indMotor.EFF50 = indMotor.EFF100;
            }

            //New Power factor update
            if (_pf100 != 0)
            {
                if (indMotor.PF75 == null)
                        indMotor.PF75 = indMotor.PF100;
                    else if (indMotor.PF75.Equals(string.Empty))
                        indMotor.PF75 = indMotor.PF100;
                    if (indMotor.PF50 == null)
                    {
                        indMotor.PF50 = indMotor.PF100;
                        return;
                    }
                    else if (indMotor.PF50.Equals(string.Empty))
                        indMotor.PF50 = indMotor.PF100;
            }
        }

        /// <summary>
        /// Works like UpdateEFFandPF, except that an entry is filled only when its old value parsed
        /// as 0. For example, with oldEFF75 0.92 and an empty EFF75, EFF75 is left empty.
        /// </summary>
        private void UpdateEFFandPFRoundTrip(InductionMotor indMotor, 
            double oldPF75, double oldPF50, double oldEFF75, double oldEFF50)
        {
            if (_eff100 != 0)
            {
                if (oldEFF75 == 0)
                {
                    if (indMotor.EFF75 == null)
                        indMotor.EFF75 = indMotor.EFF100;
                    else if (indMotor.EFF75.Equals(string.Empty))
                        indMotor.EFF75 = indMotor.EFF100;
                }

                if (oldEFF50 == 0)
                {
                    // Here the method is called with _indMotor, so both null checks read the same
                    // property.
                    if (indMotor.EFF50 == null && _indMotor.EFF50 == null)
                        indMotor.EFF50 = indMotor.EFF100;
                    else if (indMotor.EFF50.Equals(string.Empty))
                        indMotor.EFF50 = indMotor.EFF100;
                }
            }

            if (_pf100 != 0)
            {
                if (oldPF75 == 0)
                {
                    if (indMotor.PF75 == null && _indMotor.PF75 == null)
                        indMotor.PF75 = indMotor.PF100;
                    else if (indMotor.PF75.Equals(string.Empty))
                        indMotor.PF75 = indMotor.PF100;
                }

                if (oldPF50 == 0)
                {
                    if (indMotor.PF50 == null && _indMotor.PF50 == null)
                    {
                        indMotor.PF50 = indMotor.PF100;
                        return;
                    }
                    else if (indMotor.PF50.Equals(string.Empty))
                        indMotor.PF50 = indMotor.PF100;
                }
            }
        }
        #endregion
    }
}
