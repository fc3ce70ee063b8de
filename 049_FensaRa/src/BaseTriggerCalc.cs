/*
 * Calculates per-trigger power totals for load breakers and power sources whose data arrives as
 * raw addresses of unmanaged blocks: triggers, breakers, sources, per-trigger source sensitivities
 * and load weighting factors. The host calls Initialize to bind each trigger object to its record,
 * then for each cycle StartCycle, CalculateTriggerValues or CalculateTriggerValue, and EndCycle.
 * Each calculation pass stores the addresses, copies the sensitivity block into a managed array,
 * builds a trigger-and-DBID lookup on first use, runs UserCode and writes results back through the
 * trigger objects, then clears the addresses. The query methods such as TotalAvailableMW and
 * GetPowerLimit read through those addresses, which a pass sets on entry and clears on exit. An
 * optional debug log file is opened per cycle and, when not appending, cycles through ten counter
 * values in its name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.IO;
using System.Collections.Generic;

namespace FensaRa
{
    /// <summary>
    /// Derives from MarshalByRefObject so the host can call it by reference across an
    /// application-domain boundary; see InitializeLifetimeService for its lifetime.
    /// </summary>
    public class BaseTriggerCalc : MarshalByRefObject
    {
        /// <summary>
        /// Message levels for IEngineCallbacks.PutMessage through WriteToMessageLog; the exception
        /// handlers in this class report with level 0 instead.
        /// </summary>
        public static readonly uint MSG_ERROR = 2u;
        public static readonly uint MSG_WARN = 3u;
        public static readonly uint MSG_INFO = 4u;

        /// <summary>
        /// Unmanaged array with one CTriggerCalcData per trigger, in the same order as AllTriggers;
        /// set from the host's address at the start of each pass and cleared at its end.
        /// </summary>
        protected unsafe CTriggerCalcData *_m_Triggers = null;
        /// <summary>
        /// Unmanaged array of breaker records, indexed in parallel with _m_LoadMWTags,
        /// _m_LoadStatusTags and _m_CBIsHotTags.
        /// </summary>
        protected unsafe CCBData *_m_CBs = null;
        /// <summary>
        /// Flat weighting-factor table of triggers times loads entries; see GetWeightingFactor for
        /// the layout.
        /// </summary>
        protected unsafe NNWFData* _m_cbwf = null;
        /// <summary>
        /// Unmanaged source records parallel to _m_SourceMWTags and _m_SourceIDs; each supplies the
        /// PolarityFlag that multiplies the source's MW tag value.
        /// </summary>
        protected unsafe CSourceData *_m_Sources = null;
        /// <summary>
        /// Host-owned sensitivity block of AllTriggers.Length times _m_SourceMWTags.Length entries;
        /// read by the Orig getters, which therefore ignore any Set changes made during the pass.
        /// </summary>
        protected unsafe CSourceSensitivity *_m_SourceSensitivityOrig = null;
        /// <summary>
        /// Managed copy of the block above, refreshed from it by SetSensitivity at the start of
        /// each pass; the Set methods change only this copy, so their effect lasts until the next
        /// pass.
        /// </summary>
        protected CSourceSensitivity[] _m_SourceSensitivityCurrent;
        protected IEngineCallbacks _m_Callbacks;
        /// <summary>
        /// A percentage, not a fraction: 15 means 15% of TotalAvailableMW.
        /// </summary>
        protected float _m_ContingencySpinReservePercent;
        /// <summary>
        /// Trigger objects indexed by trigger number minus one; each is cast to TriggerObject
        /// wherever it is reset, bound or written back.
        /// </summary>
        protected ITriggerObject[] AllTriggers;
        protected FloatTagSupport[] _m_LoadMWTags;
        protected IntTagSupport[] _m_LoadStatusTags;
        protected IntTagSupport[] _m_CBIsHotTags;
        /// <summary>
        /// Source IDs in the same order as _m_SourceMWTags; used only in log and diagnostic text.
        /// </summary>
        protected List<string> _m_SourceIDs = new List<string>();
        protected FloatTagSupport[] _m_SourceMWTags;
        /// <summary>
        /// Source ratings in kW; a null entry marks a source with no rating, which is left out of
        /// both generation totals and of the rated line in LogInputs.
        /// </summary>
        protected OFloat[] _m_SourceRatingkWValues;
        /// <summary>
        /// True except while CalculateTriggerValue runs, which lets code tell a single-trigger pass
        /// from a full pass.
        /// </summary>
        protected bool _m_InCurrentValuePass = true;
        protected StreamWriter _m_LogFile;
        protected string _m_LogFileName = string.Empty;
        protected bool _m_LogFileAppend;
        /// <summary>
        /// Substituted into _m_LogFileName as {0}; advanced modulo 10 each time a file is closed,
        /// so names cycle through counter values 0 to 9.
        /// </summary>
        protected int _m_LogFileCounter;
        protected bool _m_LogFileHeaderWritten;
        /// <summary>
        /// One table per zero-based trigger index, mapping a source's DBID to its position in
        /// _m_SourceSensitivityCurrent; built by InitSourceLookup on the first pass and reused
        /// afterwards.
        /// </summary>
        protected Hashtable[] _m_SourceLookup;

        public BaseTriggerCalc()
            : base()
        {
        }

        /// <summary>
        /// Returning null gives the remoting lease no expiry, so the object stays alive while the
        /// host holds it instead of being released after the default lease time.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Scales the available MW by the configured percentage: 200 MW available at 15 gives 200 ×
        /// 15 / 100 = 30 MW. The percent is divided by 100 in float before the OFloat multiply.
        /// </summary>
        public OFloat ContingencySpinReserve(int TriggerNumber)
        {
            OFloat total = TotalAvailableMW(TriggerNumber);
            OFloat cont = total * (_m_ContingencySpinReservePercent / 100);
            return cont;
        }

        public OFloat ContingencySpinReserve(ITriggerObject t)
        {
            return ContingencySpinReserve(t.TriggerNum);
        }

        public float ContingencySpinReservePercent
        {
            get
            {
                return _m_ContingencySpinReservePercent;
            }

            set
            {
                _m_ContingencySpinReservePercent = value;
            }
        }

        public bool InCurrentValuePass
        {
            get
            {
                return _m_InCurrentValuePass;
            }
        }

        /// <summary>
        /// The message is dropped when no callbacks are registered.
        /// </summary>
        public void WriteToMessageLog(uint level, string message)
        {
            if (_m_Callbacks != null)
            {
                _m_Callbacks.PutMessage(level, message);
            }
        }

        /// <summary>
        /// Uses level 0, which is none of the MSG_ constants above.
        /// </summary>
        public void WriteToMessageLog(string message)
        {
            WriteToMessageLog(0, message);
        }

        /// <summary>
        /// Does nothing until ResetLogFile has opened a file, so callers can log unconditionally;
        /// lines stay buffered in the StreamWriter until FlushLogFile or CloseLogFile runs at cycle
        /// end.
        /// </summary>
        public void DebugLog(string Msg)
        {
            if (_m_LogFile != null)
            {
                if (!_m_LogFileHeaderWritten)
                {
                    _m_LogFileHeaderWritten = true;
                }

                _m_LogFile.WriteLine(Msg);
            }
        }

        /// <summary>
        /// Dumps source, breaker and trigger inputs to the debug log; each source or breaker row is
        /// labelled with one of its two tag IDs, padded so the labels line up.
        /// </summary>
        public virtual unsafe void LogInputs()
        {
            if (_m_LogFile != null)
            {
                int i;
                DebugLog("");
                DebugLog("Sources:");
                for (i = 0; i < _m_SourceMWTags.Length; i++)
                {
                    string sourceID = _m_SourceIDs[i];
                    string mwid = _m_SourceMWTags[i].GetID();
                    // Pads the shorter ID so both labels end at the same column plus one space:
                    // lengths 6 and 4 give diff 2, firstPad one space and secondPad three; lengths
                    // 4 and 6 give diff -2, firstPad three spaces and secondPad one.
                    int diff = sourceID.Length - mwid.Length;
                    string firstPad, secondPad;

                    if (diff > 0)
                    {
                        firstPad = " ";
                        secondPad = new string(' ', 1 + diff);
                    }
                    else
                    {
                        firstPad = new string(' ', 1 - diff);
                        secondPad = " ";
                    }
                    DebugLog(string.Format("  {0}{1}Status      : {2}", sourceID, firstPad, _m_Sources[i].Status));
                    DebugLog(string.Format("  {0}{1}Subsystem   : {2}", sourceID, firstPad, _m_SourceMWTags[i].Subsystem));
                    if (_m_SourceRatingkWValues[i] != null)
                    {
                        // Ratings are stored in kW, so 2500 prints as 2.5 MW.
                        DebugLog(string.Format("  {0}{1}Rated MW    : {2}", sourceID, firstPad, (_m_SourceRatingkWValues[i] / 1000.0f)));
                    }
                    DebugLog(string.Format("  {0}{1}Operating MW: {2}", mwid, secondPad, _m_Sources[i].OperatingMW));
                    DebugLog(string.Format("  {0}{1}Polarity    : {2}", mwid, secondPad, _m_Sources[i].PolarityFlag));
                    DebugLog("");
                }

                DebugLog("");
                DebugLog("Load CBs:");
                unsafe
                {
                    for (i = 0; i < _m_LoadMWTags.Length; i++)
                    {
                        // An inactive breaker gets only this one-line notice; its tags are not
                        // read.
                        if (_m_CBs[i].ActiveInPLC == 0)
                        {
                            DebugLog(string.Format("  Load CB {0} is not active in the PLC", i + 1));
                        }
                        else
                        {
                            string statID = _m_LoadStatusTags[i].GetID();
                            string mwid = _m_LoadMWTags[i].GetID();
                            int diff = statID.Length - mwid.Length;
                            string firstPad = null;
                            string secondPad = null;

                            if (diff > 0)
                            {
                                firstPad = " ";
                                secondPad = new string(' ', 1 + diff);
                            }
                            else
                            {
                                firstPad = new string(' ', 1 - diff);
                                secondPad = " ";
                            }
                            DebugLog(string.Format("  {0}{1}Status   : {2}", statID, firstPad, _m_LoadStatusTags[i].GetValue()));
                            DebugLog(string.Format("  {0}{1}Subsystem: {2}", statID, firstPad, _m_LoadStatusTags[i].Subsystem));
                            DebugLog(string.Format("  {0}{1}CB Hot   : {2}", statID, firstPad, _m_CBIsHotTags[i].GetValue()));
                            // The logged value is signed by the breaker polarity, the same product
                            // TotalLoadMW sums.
                            DebugLog(string.Format("  {0}{1}Load MW  : {2}", mwid, secondPad, _m_CBs[i].PolarityFlag * _m_LoadMWTags[i].GetValue()));
                            DebugLog(string.Format("  {0}{1}Subsystem: {2}", mwid, secondPad, _m_LoadMWTags[i].Subsystem));
                            DebugLog(string.Format("  {0}{1}Polarity : {2}", mwid, secondPad, _m_CBs[i].PolarityFlag));
                        }
                        DebugLog("");
                    }
                }
                DebugLog("");
                DebugLog("Triggers:");
                // Every element of AllTriggers must be a TriggerObject, or the cast throws.
                for (i = 0; i < AllTriggers.Length; i++)
                {
                    ((TriggerObject)AllTriggers[i]).LogInputs((ITriggerCalcInterface)this);
                    DebugLog("");
                }
            }
        }

        /// <summary>
        /// Prints the standard totals for each trigger with a positive subsystem, numbering
        /// triggers from 1; each line recomputes its total through the data addresses, so this must
        /// run while a pass has them set.
        /// </summary>
        public virtual void LogCalculations()
        {
            if (_m_LogFile != null)
            {
                DebugLog("Standard Totals:");
                for (int t = 1; t <= AllTriggers.Length; t++)
                {
                    ITriggerObject trig = AllTriggers[t - 1];
                    if (0 < trig.Subsystem)
                    {
                        DebugLog(string.Format("   TotalRatedGenerationMW({0}) = {1}", t, TotalRatedGenerationMW(trig)));
                        DebugLog(string.Format("   TotalGenerationMW({0}) = {1}", t, TotalGenerationMW(trig)));
                        DebugLog(string.Format("   TotalAvailableMW({0}) = {1}", t, TotalAvailableMW(trig)));
                        DebugLog(string.Format("   TotalSourceMW({0}) = {1}", t, TotalSourceMW(trig)));
                        DebugLog(string.Format("   TotalLoadMW({0}) = {1}", t, TotalLoadMW(trig)));
                        DebugLog(string.Format("   TotalAdjustedSpinReserve({0}) = {1}", t, TotalAdjustedSpinReserve(trig)));
                        DebugLog(string.Format("   ContingencySpinReserve({0}) = {1}", t, ContingencySpinReserve(trig)));
                        DebugLog(string.Format("   TotalSourceDeficitMW({0}) = {1}", t, TotalSourceDeficitMW(trig)));
                        DebugLog("");
                    }
                }
            }
        }

        /// <summary>
        /// Hook for subclasses to write their own lines between the Outputs heading and the breaker
        /// override report.
        /// </summary>
        protected virtual void LogOutputsGenerated()
        {
        }

        public virtual void LogOutputs()
        {
            if (_m_LogFile != null)
            {
                DebugLog("");
                DebugLog("Outputs:");
                LogOutputsGenerated();
                unsafe
                {
                    bool statusWritten = false;
                    for (int i = 0; i < _m_LoadMWTags.Length; i++)
                    {
                        // Reports only active breakers whose sheddable load no longer equals the
                        // tag load.
                        if (_m_CBs[i].ActiveInPLC != 0 &&
                            _m_CBs[i].SheddableLoadMW != _m_CBs[i].TagLoadMW)
                        {
                            DebugLog(string.Format("Shedabble Load overridden for CB {0} - tag {1}, sheddable {2}",
                                _m_LoadStatusTags[i].GetID(),
                                _m_CBs[i].TagLoadMW, _m_CBs[i].SheddableLoadMW));
                            statusWritten = true;
                        }
                    }
                    // The separating blank line is added only when at least one override was
                    // printed.
                    if (statusWritten)
                    {
                        DebugLog("");
                    }
                }
            }
        }

        /// <summary>
        /// Turns the 1-based trigger and source numbers into zero-based indexes, finds the source's
        /// sensitivity entry for that trigger by the DBID of its MW tag, and returns that entry's
        /// current power limit; an out-of-range number throws from the array access.
        /// </summary>
        public OFloat GetPowerLimit(int TriggerNumber, int SourceNumber)
        {
            int trigIndex = TriggerNumber - 1;
            int sourceIndex = SourceNumber - 1;
            OFloat limit = 0.0f;

            Object index = _m_SourceLookup[trigIndex][_m_SourceMWTags[sourceIndex].GetDBID()];

            // A Hashtable indexer returns null for an absent key, so a source with no entry for
            // this trigger falls through and the default 0 is returned.
            if ((index != null) && (index is int))
            {
                int sensIndex = (int)index;
                CSourceSensitivity sens = _m_SourceSensitivityCurrent[sensIndex];

                limit = sens.PowerLimit;
            }

            return limit;
        }

        public OFloat GetPowerLimit(ITriggerObject t, int SourceNumber)
        {
            return GetPowerLimit(t.TriggerNum, SourceNumber);
        }

        /// <summary>
        /// Same lookup as GetPowerLimit, but reads the host's block, so it returns the value as
        /// delivered before any SetPowerLimit in this pass.
        /// </summary>
        public OFloat GetPowerLimitOrig(int TriggerNumber, int SourceNumber)
        {
            int trigIndex = TriggerNumber - 1;
            int sourceIndex = SourceNumber - 1;
            OFloat limit = 0.0f;

            Object index = _m_SourceLookup[trigIndex][_m_SourceMWTags[sourceIndex].GetDBID()];

            if ((index != null) && (index is int))
            {
                int sensIndex = (int)index;

                unsafe
                {
                    limit = _m_SourceSensitivityOrig[sensIndex].PowerLimit;
                }
            }

            return limit;
        }

        public OFloat GetPowerLimitOrig(ITriggerObject t, int SourceNumber)
        {
            return GetPowerLimitOrig(t.TriggerNum, SourceNumber);
        }

        /// <summary>
        /// The factor is a percentage, as the totals divide it by 100; 0 is returned when the
        /// trigger has no entry for the source.
        /// </summary>
        public OFloat GetSensitivityFactor(int TriggerNumber, int SourceNumber)
        {
            int trigIndex = TriggerNumber - 1;
            int sourceIndex = SourceNumber - 1;
            OFloat limit = 0.0f;

            Object index = _m_SourceLookup[trigIndex][_m_SourceMWTags[sourceIndex].GetDBID()];

            if ((index != null) && (index is int))
            {
                int sensIndex = (int)index;
                CSourceSensitivity sens = _m_SourceSensitivityCurrent[sensIndex];

                limit = sens.SensitivityFactor;
            }

            return limit;
        }

        public OFloat GetSensitivityFactor(ITriggerObject t, int SourceNumber)
        {
            return GetSensitivityFactor(t.TriggerNum, SourceNumber);
        }

        /// <summary>
        /// Reads the host's block, unaffected by SetSensitivityFactor in this pass.
        /// </summary>
        public OFloat GetSensitivityFactorOrig(int TriggerNumber, int SourceNumber)
        {
            int trigIndex = TriggerNumber - 1;
            int sourceIndex = SourceNumber - 1;
            OFloat limit = 0.0f;

            Object index = _m_SourceLookup[trigIndex][_m_SourceMWTags[sourceIndex].GetDBID()];

            if ((index != null) && (index is int))
            {
                int sensIndex = (int)index;

                unsafe
                {
                    limit = _m_SourceSensitivityOrig[sensIndex].SensitivityFactor;
                }
            }

            return limit;
        }

        public OFloat GetSensitivityFactorOrig(ITriggerObject t, int SourceNumber)
        {
            return GetSensitivityFactorOrig(t.TriggerNum, SourceNumber);
        }

        /// <summary>
        /// Writes only the managed copy, so the change is lost when the next pass copies the host
        /// block again; nothing happens when the trigger has no entry for that source.
        /// </summary>
        public void SetPowerLimit(int TriggerNumber, int SourceNumber, OFloat NewValue)
        {
            int trigIndex = TriggerNumber - 1;
            int sourceIndex = SourceNumber - 1;

            Object index = _m_SourceLookup[trigIndex][_m_SourceMWTags[sourceIndex].GetDBID()];

            if ((index != null) && (index is int))
            {
                int sensIndex = (int)index;

                _m_SourceSensitivityCurrent[sensIndex].PowerLimit = NewValue.GetFloatValue();
            }
        }

        public void SetPowerLimit(ITriggerObject t, int SourceNumber, OFloat NewValue)
        {
            SetPowerLimit(t.TriggerNum, SourceNumber, NewValue);
        }

        /// <summary>
        /// Same storage rule as SetPowerLimit: the new factor lives only until the next pass and is
        /// ignored when no entry exists.
        /// </summary>
        public void SetSensitivityFactor(int TriggerNumber, int SourceNumber, OFloat NewValue)
        {
            int trigIndex = TriggerNumber - 1;
            int sourceIndex = SourceNumber - 1;

            Object index = _m_SourceLookup[trigIndex][_m_SourceMWTags[sourceIndex].GetDBID()];

            if ((index != null) && (index is int))
            {
                int sensIndex = (int)index;

                _m_SourceSensitivityCurrent[sensIndex].SensitivityFactor = NewValue.GetFloatValue();
            }
        }

        public void SetSensitivityFactor(ITriggerObject t, int SourceNumber, OFloat NewValue)
        {
            SetSensitivityFactor(t.TriggerNum, SourceNumber, NewValue);
        }

        public void SetWeightingFactor(ITriggerObject t, int PlcIndex, byte NewValue)
        {
            SetWeightingFactor(t.TriggerNum, PlcIndex, NewValue);
        }

        /// <summary>
        /// The table is trigger-major: each trigger owns _m_LoadMWTags.Length consecutive entries.
        /// With 8 loads, trigger 2 and PLC index 3 give (1 × 8) + 2 = 10. Both numbers must be
        /// 1-based and within the table.
        /// </summary>
        public unsafe void SetWeightingFactor(int TriggerNumber, int PlcIndex, byte NewValue)
        {
            int trigIndex = TriggerNumber - 1;
            int sensIndex = PlcIndex - 1;

            int index = (trigIndex * _m_LoadMWTags.Length) + sensIndex;
            _m_cbwf[index].nnwf = NewValue;
        }

        public byte GetWeightingFactor(ITriggerObject t, int PlcIndex)
        {
            return GetWeightingFactor(t.TriggerNum, PlcIndex);
        }

        public unsafe byte GetWeightingFactor(int TriggerNumber, int PlcIndex)
        {
            int trigIndex = TriggerNumber - 1;
            int sensIndex = PlcIndex - 1;

            int index = (trigIndex * _m_LoadMWTags.Length) + sensIndex;
            return _m_cbwf[index].nnwf;
        }

        /// <summary>
        /// Sums, over sources in the trigger's subsystem that have a sensitivity entry, the
        /// headroom below each power limit weighted by its sensitivity percent. Limit 50, operating
        /// 30 MW and factor 80 give (50 - 30) × 80 / 100 = 16. Sources at or above their limit add
        /// nothing, and subsystem 0 gives 0.
        /// </summary>
        public unsafe OFloat TotalAdjustedSpinReserve(int TriggerNumber)
        {
            int trigIndex = TriggerNumber - 1;
            ushort subsystem = _m_Triggers[trigIndex].Subsystem;
            OFloat sum = 0.0f;

            if (0 != subsystem)
            {
                for (int i = 0; i < _m_SourceMWTags.Length; i++)
                {
                    if (_m_SourceMWTags[i].Subsystem == subsystem)
                    {
                        Object index = _m_SourceLookup[trigIndex][_m_SourceMWTags[i].GetDBID()];

                        if ((index != null) && (index is int))
                        {
                            int sensIndex = (int)index;
                            CSourceSensitivity sens = _m_SourceSensitivityCurrent[sensIndex];
                            // Operating MW is the tag value signed by the source's polarity.
                            OFloat o = sens.PowerLimit - (_m_SourceMWTags[i].GetValue() * _m_Sources[i].PolarityFlag);

                            if (0 < o)
                            {
                                sum += ((o * sens.SensitivityFactor) / 100.0f);
                            }
                        }
                    }
                }
            }

            return sum;
        }

        public OFloat TotalAdjustedSpinReserve(ITriggerObject t)
        {
            return TotalAdjustedSpinReserve(t.TriggerNum);
        }

        /// <summary>
        /// Mirror of TotalAdjustedSpinReserve: sums the weighted amount by which sources exceed
        /// their limits, so 60 MW against a limit of 50 with factor 80 adds 8.
        /// </summary>
        public unsafe OFloat TotalSourceDeficitMW(int TriggerNumber)
        {
            int trigIndex = TriggerNumber - 1;
            ushort subsystem = _m_Triggers[trigIndex].Subsystem;
            OFloat sum = 0.0f;

            // An islanding trigger skips the per-source sum and returns the absolute value of its
            // AssociatedMW, even when its subsystem is 0.
            bool isIslanding = (_m_Triggers[trigIndex].StatusFlags & CTriggerCalcData.SF_ISLANDING) != 0;
            if (isIslanding)
            {
                sum = Math.Abs(_m_Triggers[trigIndex].AssociatedMW);
            }
            else if (0 != subsystem)
            {
                for (int i = 0; i < _m_SourceMWTags.Length; i++)
                {
                    if (_m_SourceMWTags[i].Subsystem == subsystem)
                    {
                        Object index = _m_SourceLookup[trigIndex][_m_SourceMWTags[i].GetDBID()];

                        if ((index != null) && (index is int))
                        {
                            int sensIndex = (int)index;
                            CSourceSensitivity sens = _m_SourceSensitivityCurrent[sensIndex];
                            OFloat o = (_m_SourceMWTags[i].GetValue() * _m_Sources[i].PolarityFlag) - sens.PowerLimit;

                            if (0 < o)
                            {
                                sum += ((o * sens.SensitivityFactor) / 100.0f);
                            }
                        }
                    }
                }
            }

            return sum;
        }

        public OFloat TotalSourceDeficitMW(ITriggerObject t)
        {
            return TotalSourceDeficitMW(t.TriggerNum);
        }

        /// <summary>
        /// Single-source form of the weighted headroom, without clipping at zero: a source 10 MW
        /// over its limit with factor 50 returns -5. Returns 0 when the source is outside the
        /// trigger's subsystem, has no entry, or its number is above the source count.
        /// </summary>
        public unsafe OFloat SourceAdjustedSpinReserve(int TriggerNumber, int SourceNumber)
        {
            int trigIndex = TriggerNumber - 1;
            int sourceIndex = SourceNumber - 1;
            ushort subsystem = _m_Triggers[trigIndex].Subsystem;
            OFloat sum = 0.0f;

            if ((0 != subsystem) && (sourceIndex < _m_SourceMWTags.Length) &&
                (_m_SourceMWTags[sourceIndex].Subsystem == subsystem))
            {
                Object index = _m_SourceLookup[trigIndex][_m_SourceMWTags[sourceIndex].GetDBID()];

                if ((index != null) && (index is int))
                {
                    int sensIndex = (int)index;
                    CSourceSensitivity sens = _m_SourceSensitivityCurrent[sensIndex];
                    OFloat o = sens.PowerLimit - (_m_SourceMWTags[sourceIndex].GetValue() * _m_Sources[sourceIndex].PolarityFlag);

                    sum = (o * sens.SensitivityFactor) / 100;
                }
            }

            return sum;
        }

        public OFloat SourceAdjustedSpinReserve(ITriggerObject t, int SourceNumber)
        {
            return SourceAdjustedSpinReserve(t.TriggerNum, SourceNumber);
        }

        /// <summary>
        /// Sums current power limits, not ratings, for sources in the trigger's subsystem that have
        /// a sensitivity entry; ContingencySpinReserve builds on this.
        /// </summary>
        public unsafe OFloat TotalAvailableMW(int TriggerNumber)
        {
            int trigIndex = TriggerNumber - 1;
            ushort subsystem = _m_Triggers[trigIndex].Subsystem;
            OFloat sum = 0.0f;

            if (0 != subsystem)
            {
                for (int i = 0; i < _m_SourceMWTags.Length; i++)
                {
                    if (_m_SourceMWTags[i].Subsystem == subsystem)
                    {
                        Object index = _m_SourceLookup[trigIndex][_m_SourceMWTags[i].GetDBID()];

                        if ((index != null) && (index is int))
                        {
                            int sensIndex = (int)index;
                            CSourceSensitivity sens = _m_SourceSensitivityCurrent[sensIndex];

                            sum += sens.PowerLimit;
                        }
                    }
                }
            }

            return sum;
        }

        public OFloat TotalAvailableMW(ITriggerObject t)
        {
            return TotalAvailableMW(t.TriggerNum);
        }

        /// <summary>
        /// Counts only sources with a rating, which is what separates it from TotalSourceMW.
        /// </summary>
        public unsafe OFloat TotalGenerationMW(int TriggerNumber)
        {
            ushort subsystem = _m_Triggers[TriggerNumber - 1].Subsystem;
            OFloat sum = 0.0f;

            if (0 != subsystem)
            {
                for (int i = 0; i < _m_SourceMWTags.Length; i++)
                {
                    if ((_m_SourceRatingkWValues[i] != null) && 
                        (_m_SourceMWTags[i].Subsystem == subsystem))
                    {
                        sum += (_m_SourceMWTags[i].GetValue() * _m_Sources[i].PolarityFlag);
                    }
                }
            }

            return sum;
        }

        public OFloat TotalGenerationMW(ITriggerObject t)
        {
            return TotalGenerationMW(t.TriggerNum);
        }

        /// <summary>
        /// Converts each kW rating to MW: ratings of 2500 and 1500 kW in the subsystem give 4 MW.
        /// The loop runs over the rating array, indexed in parallel with the MW tags.
        /// </summary>
        public unsafe OFloat TotalRatedGenerationMW(int TriggerNumber)
        {
            ushort subsystem = _m_Triggers[TriggerNumber - 1].Subsystem;
            OFloat sum = 0.0f;

            if (0 != subsystem)
            {
                for (int i = 0; i < _m_SourceRatingkWValues.Length; i++)
                {
                    if ((_m_SourceRatingkWValues[i] != null) &&
                        (_m_SourceMWTags[i].Subsystem == subsystem))
                    {
                        sum += _m_SourceRatingkWValues[i] / 1000.0f;
                    }
                }
            }

            return sum;
        }

        public OFloat TotalRatedGenerationMW(ITriggerObject t)
        {
            return TotalRatedGenerationMW(t.TriggerNum);
        }

        /// <summary>
        /// Signed operating MW of every source in the trigger's subsystem, rated or not, with or
        /// without a sensitivity entry.
        /// </summary>
        public unsafe OFloat TotalSourceMW(int TriggerNumber)
        {
            OFloat sum = 0.0f;
            ushort subsystem = _m_Triggers[TriggerNumber - 1].Subsystem;

            if (0 != subsystem)
            {
                for (int i = 0; i < _m_SourceMWTags.Length; i++)
                {
                    if (_m_SourceMWTags[i].Subsystem == subsystem)
                    {
                        sum += (_m_SourceMWTags[i].GetValue() * _m_Sources[i].PolarityFlag);
                    }
                }
            }

            return sum;
        }

        public OFloat TotalSourceMW(ITriggerObject t)
        {
            return TotalSourceMW(t.TriggerNum);
        }

        /// <summary>
        /// Sums each load tag signed by its breaker's polarity, whether or not the breaker is
        /// active in the PLC.
        /// </summary>
        public unsafe OFloat TotalLoadMW(int TriggerNumber)
        {
            OFloat sum = 0.0f;
            ushort subsystem = _m_Triggers[TriggerNumber - 1].Subsystem;

            if (0 != subsystem)
            {
                for (int i = 0; i < _m_LoadMWTags.Length; i++)
                {
                    if (_m_LoadMWTags[i].Subsystem == subsystem)
                    {
                        sum += (_m_LoadMWTags[i].GetValue() * _m_CBs[i].PolarityFlag);
                    }
                }
            }

            return sum;
        }

        public OFloat TotalLoadMW(ITriggerObject t)
        {
            return TotalLoadMW(t.TriggerNum);
        }

        /// <summary>
        /// Unlike the totals, which compare the raw value, this maps ushort.MaxValue to 0, so a
        /// caller sees 0 for both cases.
        /// </summary>
        public unsafe int SubsystemForTrigger(int TriggerNumber)
        {
            ushort subsystem = _m_Triggers[TriggerNumber - 1].Subsystem;
            if (ushort.MaxValue == subsystem)
            {
                /* Means its open. */
                subsystem = 0;
            }
            return subsystem;
        }

        public int SubsystemForTrigger(ITriggerObject t)
        {
            return SubsystemForTrigger(t.TriggerNum);
        }

        /// <summary>
        /// Sum of arbitrary tags in the trigger's subsystem; unlike the source and load totals, no
        /// polarity is applied.
        /// </summary>
        public unsafe OFloat Total(FloatTagSupport[] Tags, int TriggerNumber)
        {
            OFloat sum = 0.0f;
            ushort subsystem = _m_Triggers[TriggerNumber - 1].Subsystem;

            if (0 != subsystem)
            {
                for (int i = 0; i < Tags.Length; i++)
                {
                    if (Tags[i].Subsystem == subsystem)
                    {
                        sum += Tags[i].GetValue();
                    }
                }
            }

            return sum;
        }

        public OFloat Total(FloatTagSupport[] Tags, ITriggerObject t)
        {
            return Total(Tags, t.TriggerNum);
        }

        /// <summary>
        /// Sums every tag assigned to any subsystem, skipping subsystem 0; it reads no trigger
        /// data, so it works outside a pass.
        /// </summary>
        public OFloat Total(FloatTagSupport[] Tags)
        {
            OFloat sum = 0.0f;
            for (int i = 0; i < Tags.Length; i++)
            {
                if (0 < Tags[i].Subsystem)
                {
                    sum += Tags[i].GetValue();
                }
            }
            return sum;
        }

        /// <summary>
        /// Takes a 1-based PLC index and returns null when it is out of range; the wrapper gets the
        /// address of the breaker record inside the block supplied for the current pass.
        /// </summary>
        public unsafe ISheddableLoad Load(int PlcIndex)
        {
            ISheddableLoad l = null;

            PlcIndex--;
            if ((0 <= PlcIndex) && (PlcIndex < _m_LoadMWTags.Length))
            {
                l = new SheddableLoad(&_m_CBs[PlcIndex], _m_LoadMWTags[PlcIndex], _m_LoadStatusTags[PlcIndex]);
            }
            return l;
        }

        /// <summary>
        /// Returns 0 when no callbacks are registered.
        /// </summary>
        public ushort GetSubsystemForDBID(LordelinDBID dbid)
        {
            ushort subsystem = 0;

            if (_m_Callbacks != null)
            {
                subsystem = _m_Callbacks.GetSubsystemForDBID(dbid);
            }
            return subsystem;
        }

        /// <summary>
        /// 1-based; returns null rather than 0 for an out-of-range number, so callers can tell a
        /// missing source from a zero reading.
        /// </summary>
        public unsafe OFloat GetSourceOperatingMW(int SourceNumber)
        {
            OFloat value = null;
            int sourceIndex = SourceNumber - 1;

            if ((0 <= sourceIndex) && (sourceIndex < _m_SourceMWTags.Length))
            {
                value = (_m_SourceMWTags[sourceIndex].GetValue() * _m_Sources[sourceIndex].PolarityFlag);
            }
            return value;
        }

        /// <summary>
        /// Resets each trigger object; Initialize calls this before binding them.
        /// </summary>
        public virtual void Reset()
        {
            for (int t = 0; t < AllTriggers.Length; t++)
            {
                ((TriggerObject)AllTriggers[t]).Reset();
            }
        }

        /// <summary>
        /// Hook run at the start of each pass, before the lookup is built and UserCode runs.
        /// </summary>
        public virtual void ResetCBs()
        {
        }

        /// <summary>
        /// Stores the host addresses and binds trigger object t to record t of the trigger block,
        /// so AllTriggers order must match the block order; unlike the calculation passes, it
        /// leaves the addresses set. Returns false on an exception only when callbacks exist to
        /// receive its message; with none, the exception is dropped and true is returned.
        /// </summary>
        public unsafe bool Initialize(ulong pTriggers, ulong pCBs, ulong pSources, ulong nnwf)
        {
            bool bReturn = true;

            _m_Triggers = (CTriggerCalcData *)pTriggers;
            _m_CBs = (CCBData *)pCBs;
            _m_Sources = (CSourceData *)pSources;
            _m_cbwf = (NNWFData*)nnwf;

            try
            {
                Reset();
                for (int t = 0; t < AllTriggers.Length; t++)
                {
                    ((TriggerObject)AllTriggers[t]).SetCalcDataObject(&_m_Triggers[t]);
                }
            }
            catch (Exception ex)
            {
                if (_m_Callbacks != null)
                {
                    _m_Callbacks.PutMessage(0, ex.Message);
                    bReturn = false;
                }
            }

            return bReturn;
        }

        /// <summary>
        /// Stores each sensitivity entry's position under its trigger and DBID, a later entry with
        /// the same pair replacing an earlier one, then checks that every trigger has an entry for
        /// every source.
        /// </summary>
        internal void InitSourceLookup()
        {
            int numTrigs = AllTriggers.Length;
            int numSources = _m_SourceMWTags.Length;

            //Build the lookup for sensitivity objects by trigger & DBID.
            _m_SourceLookup = new Hashtable[numTrigs];
            for (int i = 0; i < numTrigs; i++)
            {
                _m_SourceLookup[i] = new Hashtable();
            }

            // Expects _m_SourceSensitivityCurrent to hold triggers × sources entries, which
            // SetSensitivity provides because it runs before this in each pass.
            for (int i = 0; i < (numTrigs * numSources); i++)
            {
                CSourceSensitivity s = _m_SourceSensitivityCurrent[i];
                // TriggerNumber of an entry is used here as a zero-based index, unlike the 1-based
                // numbers the public methods take.
                _m_SourceLookup[s.TriggerNumber][s.mmDBID.GetDBID()] = i;
            }

            if (_m_Callbacks != null)
            {
                for (int i = 0; i < numTrigs; i++)
                {
                    for (int j = 0; j < numSources; j++)
                    {
                        if (_m_SourceLookup[i].Contains(_m_SourceMWTags[j].GetDBID()))
                        {
                            int index = (int)_m_SourceLookup[i][_m_SourceMWTags[j].GetDBID()];
                            CSourceSensitivity s = _m_SourceSensitivityCurrent[index];
                        }
                        else
                        {
                            // Missing pairs are reported with a 1-based trigger number and the
                            // source's ID.
                            _m_Callbacks.PutMessage(0, string.Format("Source sensitivity data not found for trigger #{0} & source \"{1}\"", i + 1, _m_SourceIDs[j]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the log settings but opens nothing; the file is opened at the next StartCycle.
        /// Clearing the callbacks closes any open log.
        /// </summary>
        public virtual void SetEngineCallbacks(IEngineCallbacks Callbacks)
        {
            _m_Callbacks = Callbacks;

            if (null != _m_Callbacks)
            {
                _m_LogFileName = _m_Callbacks.DebugLogFileName();
                _m_LogFileAppend = _m_Callbacks.AppendDebugLogFile();
            }
            else
            {
                CloseLogFile();
            }
        }

        /// <summary>
        /// The counter advances only when a file was actually open.
        /// </summary>
        protected virtual void CloseLogFile()
        {
            if (_m_LogFile != null)
            {
                _m_LogFile.Close();
                _m_LogFile = null;
                _m_LogFileCounter = (_m_LogFileCounter + 1) % 10;
            }
        }

        /// <summary>
        /// In append mode the file stays open across cycles and is only flushed; otherwise it is
        /// closed, so the next cycle writes a new file under the next counter value.
        /// </summary>
        protected virtual void FlushLogFile()
        {
            if (_m_LogFile != null)
            {
                if (_m_LogFileAppend)
                {
                    _m_LogFile.Flush();
                }
                else
                {
                    CloseLogFile();
                }
            }
        }

        /// <summary>
        /// Nothing is opened when the name is empty, leaving all logging disabled. In non-append
        /// mode any open file is closed first; in append mode an open file is kept.
        /// </summary>
        protected virtual void ResetLogFile()
        {
            _m_LogFileHeaderWritten = false;
            if (!string.IsNullOrEmpty(_m_LogFileName))
            {
                if (!_m_LogFileAppend)
                {
                    CloseLogFile();
                }

                if ((null == _m_LogFile) && (!string.IsNullOrEmpty(_m_LogFileName)))
                {
                    // The name is a format string, so a {0} in it becomes the counter; a name
                    // without {0} maps every cycle to one file, which File.CreateText overwrites.
                    string newFilename = string.Format(_m_LogFileName, _m_LogFileCounter);
                    if (_m_LogFileAppend)
                    {
                        _m_LogFile = File.AppendText(newFilename);
                    }
                    else
                    {
                        _m_LogFile = File.CreateText(newFilename);
                    }
                }
            }
        }
        public virtual void UserCode()
        {
        }

        /// <summary>
        /// Logging during a pass depends on this having opened the file; EndCycle then flushes or
        /// closes it.
        /// </summary>
        public virtual void StartCycle(DateTime startTime)
        {
            ResetLogFile();
        }

        public virtual void Setup()
        {
        }

        public virtual void Teardown(bool successFlag)
        {
        }

        public virtual void EndCycle()
        {
            FlushLogFile();
        }

        /// <summary>
        /// Copies triggers × sources entries from the host block into the managed array,
        /// reallocating only when the count changes; the host block must hold at least that many
        /// entries.
        /// </summary>
        protected unsafe void SetSensitivity(ulong pSrcSensitivity)
        {
            _m_SourceSensitivityOrig = (CSourceSensitivity*)pSrcSensitivity;

            int count = AllTriggers.Length * _m_SourceMWTags.Length;
            if ((_m_SourceSensitivityCurrent == null) || (_m_SourceSensitivityCurrent.Length != count))
            {
                _m_SourceSensitivityCurrent = new CSourceSensitivity[count];
            }

            for (int i = 0; i < count; i++)
            {
                _m_SourceSensitivityCurrent[i] = _m_SourceSensitivityOrig[i];
            }
        }

        /// <summary>
        /// Full pass over all triggers in fixed order: store addresses, copy sensitivities,
        /// ResetCBs, build the lookup once, UserCode, then write back values for each trigger whose
        /// NeedToProcess is set. An exception stops the remaining steps but the addresses are still
        /// cleared; the result is false only when callbacks exist to receive the message.
        /// </summary>
        public unsafe bool CalculateTriggerValues(ulong pTriggers, ulong pCBs, ulong pSources, ulong pSrcSensitivity, ulong nnwf)
        {
            bool bReturn = true;
            _m_InCurrentValuePass = true;
            _m_Triggers = (CTriggerCalcData *)pTriggers;
            _m_CBs = (CCBData *)pCBs;
            _m_Sources = (CSourceData *)pSources;
            _m_cbwf = (NNWFData*)nnwf;

            SetSensitivity(pSrcSensitivity);

            try
            {
                ResetCBs();
                if (_m_SourceLookup == null)
                {
                    // The mapping built on the first pass is kept for every later pass.
                    InitSourceLookup();
                }
                if (_m_LogFile != null)
                {
                    DebugLog("Executing user logic for remaining triggers");
                    DebugLog("");
                }
                UserCode();
                for (int t = 0; t < AllTriggers.Length; t++)
                {
                    TriggerObject trig = ((TriggerObject)AllTriggers[t]);
                    if (trig.NeedToProcess)
                    {
                        trig.SetCalcDataValues();
                    }
                }
            }
            catch (Exception ex)
            {
                if (_m_Callbacks != null)
                {
                    _m_Callbacks.PutMessage(0, ex.Message);
                    bReturn = false;
                }
            }

            //Make sure the pointers are zeroed in case the user does something 
            //dumb like capture them.
            _m_Triggers = null;
            _m_CBs = null;
            _m_Sources = null;
            _m_SourceSensitivityOrig = null;
            return bReturn;
        }

        /// <summary>
        /// Single-trigger pass: same steps as CalculateTriggerValues, but nTrigger is a zero-based
        /// index into AllTriggers and only that trigger writes its values back, whatever its
        /// NeedToProcess flag. InCurrentValuePass stays false throughout UserCode.
        /// </summary>
        public unsafe bool CalculateTriggerValue(ulong nTrigger, ulong pTriggers, ulong pCBs, ulong pSources, ulong pSrcSensitivity, ulong nnwf)
        {
            bool bReturn = true;
            _m_InCurrentValuePass = false;

            _m_Triggers = (CTriggerCalcData*)pTriggers;
            _m_CBs = (CCBData*)pCBs;
            _m_Sources = (CSourceData*)pSources;
            _m_cbwf = (NNWFData*)nnwf;

            SetSensitivity(pSrcSensitivity);

            try
            {
                ResetCBs();
                if (_m_SourceLookup == null)
                {
                    InitSourceLookup();
                }
                if (_m_LogFile != null)
                {
                    DebugLog(string.Format("Executing user logic for trigger - {0}", nTrigger));
                    DebugLog("");
                }
                UserCode();
                ((TriggerObject)AllTriggers[Convert.ToUInt64(nTrigger)]).SetCalcDataValues();
            }
            catch (Exception ex)
            {
                if (_m_Callbacks != null)
                {
                    _m_Callbacks.PutMessage(0, ex.Message);
                    bReturn = false;
                }
            }

            //Make sure the pointers are zeroed in case the user does something 
            //dumb like capture them.
            _m_Triggers = null;
            _m_CBs = null;
            _m_Sources = null;
            _m_SourceSensitivityOrig = null;

            // Restored after the catch, so an exception in UserCode does not leave the flag false.
            _m_InCurrentValuePass = true;
            return bReturn;
        }
    }
}
