/*
 * Exposes the settings of one native line-impedance record as property-grid entries, showing only
 * the entries that fit the current phase count and source mode. InitPropList builds fixed groups
 * of PropertyItem entries once. propList starts empty and is reshaped by two setters: the Phase
 * setter swaps in the one-, two- or three-phase impedance group, and the Option setter adds
 * conductor and configuration groups in calculated mode and toggles which entries are read-only.
 * The R, X and Y values live in eighteen double fields, and the two-phase and one-phase properties
 * reuse a subset of them, so changing phase keeps the numbers. Setters that store a value raise
 * m_modified, which IsModified reports and Restore clears before running Initial again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace LIBSDLL
{
    public partial class LineZProp : IPropertyListClass
    {
        /// <summary>
        /// Static, so each of these three pointers is one value shared by every LineZProp instance
        /// rather than held per record.
        /// </summary>
        public static unsafe std.fcc* g_pLinePhaseMap;
        public static unsafe std.fcd* g_pLineGrdMap;
        public static unsafe std.fci* g_pLineCfgdMap;
        /// <summary>
        /// Native record this object describes; it stays null after the parameterless constructor
        /// until ReplaceOwner is called, and GetWarehouseID and GetPhaseType return their fallback
        /// values (null and 0) while it is null.
        /// </summary>
        private unsafe CWHLineZType* m_pLineZType;
        /// <summary>
        /// Dirty flag raised by every setter that stores a value (Phase, Option, Temperature and
        /// the impedance properties) and cleared by both constructors and by Restore; the empty
        /// setters on display-only properties leave it untouched.
        /// </summary>
        private bool m_modified;

        /// <summary>
        /// Returned by the configuration getters when no configuration object is attached, so the
        /// grid shows a blank instead of failing on a null _cfg.
        /// </summary>
        private static string cszEmpty = string.Empty;
        /// <summary>
        /// The Option setter compares only against this string: "Calculated" selects calculated
        /// mode, and any other text, including null or "User-Defined", selects user-defined mode.
        /// </summary>
        private static string cszCalc = "Calculated";
        /// <summary>
        /// Returned by the Option getter when _Option is true; it is never compared against, since
        /// the setter tests only for cszCalc.
        /// </summary>
        private static string cszUserDef = "User-Defined";

        /// <summary>
        /// Phase text is mapped to a count by exact comparison with these three strings, "3 Phase"
        /// to 3, "2 Phase" to 2 and "1 Phase" to 1; any other text, including null, maps to 0,
        /// which selects no impedance group.
        /// </summary>
        private static string cszPhaseOne = "1 Phase";
        private static string cszPhaseTwo = "2 Phase";
        private static string cszPhaseThree = "3 Phase";

        /// <summary>
        /// Category names passed as the second PropertyItem argument, so each group of entries is
        /// filed under one heading in the grid.
        /// </summary>
        private static string cszLineInfo = "Line Info";
        private static string cszLineImp = "Line Impedance";
        private static string cszLinePhase = "Line Phase Conductor";
        private static string cszLineGrd = "Line Ground Conductor";
        private static string cszLineCfg = "Line Configuration";

        /// <summary>
        /// Prebuilt groups of entries: common items, three impedance groups sized for each phase
        /// count, and the phase conductor, ground conductor and configuration groups. propList is
        /// the one returned by PublicProperties; the Phase and Option setters add and remove the
        /// other groups from it.
        /// </summary>
        PropertyList commonList;
        PropertyList threePhList;
        PropertyList twoPhList;
        PropertyList onePhList;
        PropertyList phaseList;
        PropertyList grdList;
        PropertyList cfgList;
        PropertyList propList;

        /// <summary>
        /// Kept as fields, unlike the other items, so that code after construction can reach them;
        /// the Option setter flips phaseProp.ReadOnly when the configuration group comes and goes.
        /// </summary>
        PropertyItem freqProp;
        PropertyItem phaseProp;
        PropertyItem optionProp;
        PropertyItem tempProp;

        /// <summary>
        /// Builds every group and the empty propList; both constructors call this before Initial
        /// because the Phase and Option setters dereference propList and the groups, and would
        /// throw on null lists if a setter ran first. Each item name matches the name of a property
        /// on this class.
        /// </summary>
        private void InitPropList()
        {
            // Passed true, like the conductor and configuration items below, because its property
            // (Frequency) discards writes; the other three common items take the two-argument form
            // and their properties have working setters.
            freqProp = new PropertyItem("Frequency", cszLineInfo, true);
            phaseProp = new PropertyItem("Phase", cszLineInfo);
            optionProp = new PropertyItem("Option", cszLineInfo);
            tempProp = new PropertyItem("Temperature", cszLineInfo);

            // Holds the four shared entries in this order: frequency, temperature, option, phase.
            commonList = new PropertyList();
            commonList.Add(freqProp);
            commonList.Add(tempProp);
            commonList.Add(optionProp);
            commonList.Add(phaseProp);

            // Eighteen entries: R, X and Y for the self terms aa, bb, cc and the mutual terms ab,
            // bc, ca, backed one-to-one by the eighteen double fields below.
            threePhList = new PropertyList();
            threePhList.Add(new PropertyItem("Raa", cszLineImp));
            threePhList.Add(new PropertyItem("Rbb", cszLineImp));
            threePhList.Add(new PropertyItem("Rcc", cszLineImp));
            threePhList.Add(new PropertyItem("Rab", cszLineImp));
            threePhList.Add(new PropertyItem("Rbc", cszLineImp));
            threePhList.Add(new PropertyItem("Rca", cszLineImp));
            threePhList.Add(new PropertyItem("Xaa", cszLineImp));
            threePhList.Add(new PropertyItem("Xbb", cszLineImp));
            threePhList.Add(new PropertyItem("Xcc", cszLineImp));
            threePhList.Add(new PropertyItem("Xab", cszLineImp));
            threePhList.Add(new PropertyItem("Xbc", cszLineImp));
            threePhList.Add(new PropertyItem("Xca", cszLineImp));
            threePhList.Add(new PropertyItem("Yaa", cszLineImp));
            threePhList.Add(new PropertyItem("Ybb", cszLineImp));
            threePhList.Add(new PropertyItem("Ycc", cszLineImp));
            threePhList.Add(new PropertyItem("Yab", cszLineImp));
            threePhList.Add(new PropertyItem("Ybc", cszLineImp));
            threePhList.Add(new PropertyItem("Yca", cszLineImp));

            // Nine entries whose properties reuse the three-phase fields: index 1 maps to a, 2 to
            // b and 12 to ab, so R11 edits _raa and X12 edits _xab.
            twoPhList = new PropertyList();
            twoPhList.Add(new PropertyItem("R11", cszLineImp));
            twoPhList.Add(new PropertyItem("R22", cszLineImp));
            twoPhList.Add(new PropertyItem("R12", cszLineImp));
            twoPhList.Add(new PropertyItem("X11", cszLineImp));
            twoPhList.Add(new PropertyItem("X22", cszLineImp));
            twoPhList.Add(new PropertyItem("X12", cszLineImp));
            twoPhList.Add(new PropertyItem("Y11", cszLineImp));
            twoPhList.Add(new PropertyItem("Y22", cszLineImp));
            twoPhList.Add(new PropertyItem("Y12", cszLineImp));

            // Three entries whose properties R, X and Y edit _raa, _xaa and _yaa, the same fields
            // as Raa, Xaa and Yaa.
            onePhList = new PropertyList();
            onePhList.Add(new PropertyItem("R", cszLineImp));
            onePhList.Add(new PropertyItem("X", cszLineImp));
            onePhList.Add(new PropertyItem("Y", cszLineImp));

            // Twenty-six entries, all passed true to match properties that are getter-only or
            // discard writes; the Option setter shows this group only in calculated mode and only
            // when _linePhase is non-empty.
            phaseList = new PropertyList();
            phaseList.Add(new PropertyItem("LinePhaseWHID", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseSource", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseUnit", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseBaseFreq", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseCondType", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseCode", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseSize", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseBaseTempT1", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseBaseTempT2", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseAmpTa", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseAmpTc", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseAmpacity", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseStrands", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseStrandDia", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseSteelStrands", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseSteelStrandDia", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseOD", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseGMR", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseRaT1", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseRaT2", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseXa", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseXap", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseRdc", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseWeight", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseStrength", cszLinePhase, true));
            phaseList.Add(new PropertyItem("LinePhaseComment", cszLinePhase, true));

            // Same pattern as phaseList for the ground conductor; the first item is named
            // LineGroundWHID while the rest use the LineGrd prefix, each matching its property
            // name.
            grdList = new PropertyList();
            grdList.Add(new PropertyItem("LineGroundWHID", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdSource", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdUnit", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdBaseFreq", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdCondType", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdCode", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdSize", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdBaseTempT1", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdBaseTempT2", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdAmpTa", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdAmpTc", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdAmpacity", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdStrands", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdStrandDia", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdSteelStrands", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdSteelStrandDia", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdOD", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdGMR", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdRaT1", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdRaT2", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdXa", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdXap", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdRdc", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdWeight", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdStrength", cszLineGrd, true));
            grdList.Add(new PropertyItem("LineGrdComment", cszLineGrd, true));

            // Twenty-nine display-only entries read from _cfg; the first name uses the spelling
            // LineConfiguraitonWHID to match the property of that name. The group is shown only in
            // calculated mode with a non-empty _lineCfg, and its presence also locks the Phase
            // entry.
            cfgList = new PropertyList();
            cfgList.Add(new PropertyItem("LineConfiguraitonWHID", cszLineCfg, true));
            cfgList.Add(new PropertyItem("Type", cszLineCfg, true));
            cfgList.Add(new PropertyItem("Unit", cszLineCfg, true));
            cfgList.Add(new PropertyItem("NumNeutral", cszLineCfg, true));
            cfgList.Add(new PropertyItem("NumGrounding", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CondPerPhase", cszLineCfg, true));
            cfgList.Add(new PropertyItem("Transposed", cszLineCfg, true));
            cfgList.Add(new PropertyItem("Separation", cszLineCfg, true));
            cfgList.Add(new PropertyItem("Height", cszLineCfg, true));
            cfgList.Add(new PropertyItem("D12", cszLineCfg, true));
            cfgList.Add(new PropertyItem("SpacingAB", cszLineCfg, true));
            cfgList.Add(new PropertyItem("SpacingBC", cszLineCfg, true));
            cfgList.Add(new PropertyItem("SpacingCA", cszLineCfg, true));
            cfgList.Add(new PropertyItem("DistanceCN", cszLineCfg, true));
            cfgList.Add(new PropertyItem("DistanceGG", cszLineCfg, true));
            cfgList.Add(new PropertyItem("DistanceCG", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgXa", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgXb", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgXc", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgXn", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgXg1", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgXg2", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgYa", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgYb", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgYc", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgYn", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgYg1", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgYg2", cszLineCfg, true));
            cfgList.Add(new PropertyItem("CfgGMD", cszLineCfg, true));

            // Starts empty; it is filled only by the Phase and Option setters, so what the grid
            // shows depends on the values those setters have received.
            propList = new PropertyList();
        }

        /// <summary>
        /// Wraps an existing native record: lists are built first, the dirty flag is cleared, and
        /// the pointer is stored before Initial runs so that it is already in place during Initial.
        /// </summary>
        public unsafe LineZProp(CWHLineZType* lineZType)
        {
            InitPropList();

            m_modified = false;
            m_pLineZType = lineZType;
            this.Initial();
        }

        /// <summary>
        /// Same sequence without a native record, so m_pLineZType keeps its default null;
        /// GetWarehouseID returns null and GetPhaseType returns 0 until ReplaceOwner supplies a
        /// pointer.
        /// </summary>
        public LineZProp()
        {
            InitPropList();

            m_modified = false;
            this.Initial();
        }

        /// <summary>
        /// Reports whether any storing setter has run since construction or the last Restore.
        /// </summary>
        public bool IsModified()
        {
            return m_modified;
        }

        /// <summary>
        /// Swaps only the pointer: it does not rerun Initial or clear m_modified, so the stored
        /// values and the grid layout stay as they were until Restore is called.
        /// </summary>
        public unsafe void ReplaceOwner(CWHLineZType* lineZType)
        {
            m_pLineZType = lineZType;
        }

        /// <summary>
        /// Returns null without a native record; otherwise it builds a new managed string from the
        /// pointer that Module1.eoio returns for the record's m_szWHID field, so later changes to
        /// the native buffer do not alter the returned string.
        /// </summary>
        public unsafe string GetWarehouseID()
        {
            if (m_pLineZType == null)
            {
                return null;
            }
            return new string(Module1.eoio(&(m_pLineZType->m_szWHID)));
        }

        /// <summary>
        /// Returns 0 when no native record is attached, even if _Phase holds a valid value;
        /// otherwise it maps _Phase through the three phase strings. For example, "2 Phase" gives
        /// 2, and null or any unknown text gives 0.
        /// </summary>
        public unsafe int GetPhaseType()
        {
            if (m_pLineZType == null)
            {
                return 0;
            }
            int phaseType = 0;
            // string.Compare with two arguments is case-sensitive, so "3 phase" in lower case does
            // not match and falls through to 0.
            if (string.Compare(_Phase, cszPhaseThree) == 0)
            {
                phaseType = 3;
            }
            else if (string.Compare(_Phase, cszPhaseTwo) == 0)
            {
                phaseType = 2;
            }
            else if (string.Compare(_Phase, cszPhaseOne) == 0)
            {
                phaseType = 1;
            }
            return phaseType;
        }

        /// <summary>
        /// Drops pending edits by clearing the flag and rerunning Initial, the same routine the
        /// constructors use, against whichever native record is currently held, including one set
        /// by ReplaceOwner.
        /// </summary>
        public void Restore()
        {
            m_modified = false;
            Initial();
        }

        /// <summary>
        /// The list the grid binds to; its contents change as Phase and Option are set, and
        /// assignments are discarded so callers cannot replace it.
        /// </summary>
        public virtual PropertyList PublicProperties
        {
            get { return propList; }
            set { }
        }

        /// <summary>
        /// Read-only from the grid's side: the setter discards the value, and _Frequency changes
        /// only through code inside the class.
        /// </summary>
        [Description("Frequency")]
        public float Frequency
        {
            get { return _Frequency; }
            set { }
        }

        /// <summary>
        /// Current phase text; besides being displayed, it decides which impedance group is in
        /// propList, and GetPhaseType reads it.
        /// </summary>
        string _Phase;
        [TypeConverter(typeof(LineCfgPhaseConverter)), Description("Line Configuration Phase")]
        public string Phase
        {
            get { return _Phase; }
            // Works out the old and new phase counts, then swaps the matching impedance group. For
            // example, changing "3 Phase" to "1 Phase" gives old 3 and new 1, so threePhList is
            // removed and onePhList added; R then shows the same _raa value Raa showed.
            set
            {
                int oldPhaseType = 0;
                if (string.Compare(_Phase, cszPhaseThree) == 0)
                {
                    oldPhaseType = 3;
                }
                else if (string.Compare(_Phase, cszPhaseTwo) == 0)
                {
                    oldPhaseType = 2;
                }
                else if (string.Compare(_Phase, cszPhaseOne) == 0)
                {
                    oldPhaseType = 1;
                }

                int phaseType = 0;
                if (string.Compare(value, cszPhaseThree) == 0)
                {
                    phaseType = 3;
                }
                else if (string.Compare(value, cszPhaseTwo) == 0)
                {
                    phaseType = 2;
                }
                else if (string.Compare(value, cszPhaseOne) == 0)
                {
                    phaseType = 1;
                }

                // The swap happens only when the counts differ; setting the same phase again, or
                // switching between two unrecognized strings (both 0), leaves propList alone but
                // still stores the text and marks the object modified.
                if (oldPhaseType != phaseType)
                {
                    if (oldPhaseType == 3)
                    {
                        propList.Remove(threePhList);
                    }
                    else if (oldPhaseType == 2)
                    {
                        propList.Remove(twoPhList);
                    }
                    else if (oldPhaseType == 1)
                    {
                        propList.Remove(onePhList);
                    }

                    // When the new count is 0, nothing is added, so an unrecognized phase leaves
                    // no impedance group in propList at all.
                    if (phaseType == 3)
                    {
                        propList.Add(threePhList);
                    }
                    else if (phaseType == 2)
                    {
                        propList.Add(twoPhList);
                    }
                    else if (phaseType == 1)
                    {
                        propList.Add(onePhList);
                    }
                }

                _Phase = value;
                m_modified = true;
            }
        }

        /// <summary>
        /// True means user-defined and false means calculated; this is the inverse of the local
        /// newOption in the setter, which is true for calculated.
        /// </summary>
        bool _Option;
        [TypeConverter(typeof(LineZSourceTypeConverter)), Description("User-Defined or Calculated")]
        public string Option
        {
            // Converts the stored flag to text, giving "User-Defined" for true and "Calculated"
            // for false.
            get
            {
                string strUserDef;
                if (_Option == true)
                    strUserDef = cszUserDef;
                else
                    strUserDef = cszCalc;
                return strUserDef;
            }

            // Switches between calculated and user-defined mode: it reshapes propList when the
            // mode changes, always resets the impedance entries' read-only state, stores the flag,
            // marks the object modified and recalculates.
            set
            {

                // True means the new mode is calculated; null or any text other than "Calculated"
                // gives false, so it is treated as user-defined.
                bool newOption;
                if (string.Compare(value, cszCalc) == 0)
                    newOption = true;
                else
                    newOption = false;

                // !_Option is true while the current mode is calculated, so this compares the
                // current and new modes. Trace: from user-defined (_Option true) to "Calculated"
                // (newOption true), false != true enters; setting "Calculated" while already
                // calculated gives true != true, which skips the reshaping.
                if (!_Option != newOption)
                {
                    // Leaving calculated mode: removes all three conductor and configuration
                    // groups and unlocks Phase, since none of them belong in user-defined mode.
                    if (_Option == false)
                    {
                        propList.Remove(phaseList);
                        propList.Remove(grdList);
                        propList.Remove(cfgList);
                        phaseProp.ReadOnly = false;
                    }
                    // Entering calculated mode: each group is added only if its warehouse ID is
                    // non-empty. Phase is locked when a configuration is present, because the
                    // configuration then fixes it, and is left editable otherwise.
                    if (newOption == true)
                    {
                        if (string.IsNullOrEmpty(_linePhase) == false)
                        {
                            propList.Add(phaseList);
                        }
                        if (string.IsNullOrEmpty(_lineGrd) == false)
                        {
                            propList.Add(grdList);
                        }
                        if (string.IsNullOrEmpty(_lineCfg) == false)
                        {
                            phaseProp.ReadOnly = true;
                            propList.Add(cfgList);
                        }
                        else
                        {
                            phaseProp.ReadOnly = false;
                        }
                    }
                }

                // Runs on every set, even when the mode did not change. All three impedance groups
                // are updated, not just the visible one, so a later Phase swap shows entries that
                // already match the mode: read-only when calculated, editable when user-defined.
                for (int i = 0, c = threePhList.Count; i < c; i++)
                {
                    (threePhList[i] as PropertyItem).ReadOnly = newOption;
                }

                for (int i = 0, c = twoPhList.Count; i < c; i++)
                {
                    (twoPhList[i] as PropertyItem).ReadOnly = newOption;
                }
                
                for (int i = 0, c = onePhList.Count; i < c; i++)
                {
                    (onePhList[i] as PropertyItem).ReadOnly = newOption;
                }                                

                // Stored as the inverse because _Option uses true for user-defined, while
                // newOption uses true for calculated.
                _Option = !newOption;
                m_modified = true;

                // Recalculation runs after the new mode is stored and on every set, including sets
                // that keep the same mode.
                DoLineZCalc();
            }
        }

        /// <summary>
        /// Write-only int property over a float field; for example, setting 75 stores 75.0f and
        /// triggers DoLineZCalc. With no getter, the value cannot be read back through this
        /// property.
        /// </summary>
        float _Temperature;
        [Description("Temperature")]
        public int Temperature
        {
            set
            {
                _Temperature = Convert.ToSingle(value);
                m_modified = true;

                DoLineZCalc();
            }
        }

        /// <summary>
        /// Backing value for the read-only Frequency property; setters in this file never change
        /// it.
        /// </summary>
        float _Frequency;

        /// <summary>
        /// Declared alongside the frequency and temperature state; nothing in this file reads or
        /// writes it.
        /// </summary>
        bool _calcFlag;

        /// <summary>
        /// Impedance values are held as doubles but exposed as floats: the getter narrows through
        /// Convert2Single and the setter widens through Convert2Double, and every storing setter
        /// marks the object modified.
        /// </summary>
        double _raa;
        [Description("Raa")]
        public float Raa
        {
            get
            {
                return Convert2Single(_raa);
            }
            set 
            {
                _raa = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// Same pattern as Raa for the bb self term; R22 also reads and writes this field.
        /// </summary>
        double _rbb;
        [Description("Rbb")]
        public float Rbb
        {
            get
            {
                return Convert2Single(_rbb);
            }
            set
            {
                _rbb = Convert2Double(value);
                m_modified = true;
            }
        }

        double _rcc;
        [Description("Rcc")]
        public float Rcc
        {
            get
            {
                return Convert2Single(_rcc);
            }
            set
            {
                _rcc = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// Mutual term between a and b; R12 shares this field, so editing either property changes
        /// both.
        /// </summary>
        double _rab;
        [Description("Rab")]
        public float Rab
        {
            get
            {
                return Convert2Single(_rab);
            }
            set
            {
                _rab = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// Mutual terms bc and ca have no two-phase or one-phase alias, so only the three-phase
        /// group can show or edit them.
        /// </summary>
        double _rbc;
        [Description("Rbc")]
        public float Rbc
        {
            get
            {
                return Convert2Single(_rbc);
            }
            set
            {
                _rbc = Convert2Double(value);
                m_modified = true;
            }
        }

        double _rca;
        [Description("Rca")]
        public float Rca
        {
            get
            {
                return Convert2Single(_rca);
            }
            set
            {
                _rca = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// Reactance fields follow the same pattern as resistance; X11 and X edit _xaa as well.
        /// </summary>
        double _xaa;
        [Description("Xaa")]
        public float Xaa
        {
            get
            {
                return Convert2Single(_xaa);
            }
            set
            {
                _xaa = Convert2Double(value);
                m_modified = true;
            }
        }

        double _xbb;
        [Description("Xbb")]
        public float Xbb
        {
            get
            {
                return Convert2Single(_xbb);
            }
            set
            {
                _xbb = Convert2Double(value);
                m_modified = true;
            }
        }

        double _xcc;
        [Description("Xcc")]
        public float Xcc
        {
            get
            {
                return Convert2Single(_xcc);
            }
            set
            {
                _xcc = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// Shared with X12 in the two-phase group.
        /// </summary>
        double _xab;
        [Description("Xab")]
        public float Xab
        {
            get
            {
                return Convert2Single(_xab);
            }
            set
            {
                _xab = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// Like Rbc and Rca, these two fields are edited only through the three-phase group.
        /// </summary>
        double _xbc;
        [Description("Xbc")]
        public float Xbc
        {
            get
            {
                return Convert2Single(_xbc);
            }
            set
            {
                _xbc = Convert2Double(value);
                m_modified = true;
            }
        }

        double _xca;
        [Description("Xca")]
        public float Xca
        {
            get
            {
                return Convert2Single(_xca);
            }
            set
            {
                _xca = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// The Y terms pass true as the second argument to both converters, unlike the R and X
        /// terms; every Y alias below does the same, so the conversion of each field stays
        /// consistent whichever group edits it.
        /// </summary>
        double _yaa;
        [Description("Yaa")]
        public float Yaa
        {
            get
            {
                return Convert2Single(_yaa, true);
            }
            set
            {
                _yaa = Convert2Double(value, true);
                m_modified = true;
            }
        }

        /// <summary>
        /// Shared with Y22.
        /// </summary>
        double _ybb;
        [Description("Ybb")]
        public float Ybb
        {
            get
            {
                return Convert2Single(_ybb, true);
            }
            set
            {
                _ybb = Convert2Double(value, true);
                m_modified = true;
            }
        }

        double _ycc;
        [Description("Ycc")]
        public float Ycc
        {
            get
            {
                return Convert2Single(_ycc, true);
            }
            set
            {
                _ycc = Convert2Double(value, true);
                m_modified = true;
            }
        }

        /// <summary>
        /// Shared with Y12.
        /// </summary>
        double _yab;
        [Description("Yab")]
        public float Yab
        {
            get
            {
                return Convert2Single(_yab, true);
            }
            set
            {
                _yab = Convert2Double(value, true);
                m_modified = true;
            }
        }

        /// <summary>
        /// Edited only from the three-phase group.
        /// </summary>
        double _ybc;
        [Description("Ybc")]
        public float Ybc
        {
            get
            {
                return Convert2Single(_ybc, true);
            }
            set
            {
                _ybc = Convert2Double(value, true);
                m_modified = true;
            }
        }

        double _yca;
        [Description("Yca")]
        public float Yca
        {
            get
            {
                return Convert2Single(_yca, true);
            }
            set
            {
                _yca = Convert2Double(value, true);
                m_modified = true;
            }
        }

        /// <summary>
        /// Two-phase alias of _raa: setting R11 to 0.2 also makes Raa and R read 0.2, because all
        /// three use the same field.
        /// </summary>
        [Description("R11")]
        public float R11
        {
            get
            {
                return Convert2Single(_raa);
            }
            set
            {
                _raa = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// Alias of _rbb, shared with Rbb.
        /// </summary>
        [Description("R22")]
        public float R22
        {
            get
            {
                return Convert2Single(_rbb);
            }
            set
            {
                _rbb = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// Alias of the a-b mutual field _rab, shared with Rab.
        /// </summary>
        [Description("R12")]
        public float R12
        {
            get
            {
                return Convert2Single(_rab);
            }
            set
            {
                _rab = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// Alias of _xaa, shared with Xaa and X.
        /// </summary>
        [Description("X11")]
        public float X11
        {
            get
            {
                return Convert2Single(_xaa);
            }
            set
            {
                _xaa = Convert2Double(value);
                m_modified = true;
            }
        }

        [Description("X22")]
        public float X22
        {
            get
            {
                return Convert2Single(_xbb);
            }
            set
            {
                _xbb = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// Alias of _xab, shared with Xab.
        /// </summary>
        [Description("X12")]
        public float X12
        {
            get
            {
                return Convert2Single(_xab);
            }
            set
            {
                _xab = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// Alias of _yaa; like every Y property, it passes true to the converters.
        /// </summary>
        [Description("Y11")]
        public float Y11
        {
            get
            {
                return Convert2Single(_yaa, true);
            }
            set
            {
                _yaa = Convert2Double(value, true);
                m_modified = true;
            }
        }

        [Description("Y22")]
        public float Y22
        {
            get
            {
                return Convert2Single(_ybb, true);
            }
            set
            {
                _ybb = Convert2Double(value, true);
                m_modified = true;
            }
        }

        /// <summary>
        /// Alias of _yab, shared with Yab.
        /// </summary>
        [Description("Y12")]
        public float Y12
        {
            get
            {
                return Convert2Single(_yab, true);
            }
            set
            {
                _yab = Convert2Double(value, true);
                m_modified = true;
            }
        }

        /// <summary>
        /// One-phase alias of _raa, so single-phase data occupies the same slot as the a-phase self
        /// term.
        /// </summary>
        [Description("R")]
        public float R
        {
            get
            {
                return Convert2Single(_raa);
            }
            set
            {
                _raa = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// One-phase alias of _xaa.
        /// </summary>
        [Description("X")]
        public float X
        {
            get
            {
                return Convert2Single(_xaa);
            }
            set
            {
                _xaa = Convert2Double(value);
                m_modified = true;
            }
        }

        /// <summary>
        /// One-phase alias of _yaa, passing true to the converters like the other Y properties.
        /// </summary>
        [Description("Y")]
        public float Y
        {
            get
            {
                return Convert2Single(_yaa, true);
            }
            set
            {
                _yaa = Convert2Double(value, true);
                m_modified = true;
            }
        }

        /// <summary>
        /// Phase conductor warehouse ID; whether it is non-empty decides if phaseList is added when
        /// the Option setter enters calculated mode. It has no setter.
        /// </summary>
        string _linePhase;
        [Description("Line Phase Conductor Warehouse ID")]
        public string LinePhaseWHID
        {
            get { return _linePhase; }
        }

        /// <summary>
        /// Ground conductor warehouse ID; whether it is non-empty decides if grdList is added in
        /// calculated mode.
        /// </summary>
        string _lineGrd;
        [Description("Line Ground Conductor Warehouse ID")]
        public string LineGroundWHID
        {
            get { return _lineGrd; }
        }

        /// <summary>
        /// Configuration warehouse ID; when it is non-empty, calculated mode both adds cfgList and
        /// locks the Phase entry.
        /// </summary>
        string _lineCfg;
        [Description("Line Configuration Warehouse ID")]
        public string LineConfiguraitonWHID
        {
            get { return _lineCfg; }
        }

        /// <summary>
        /// Phase conductor details are display-only: each getter returns its string field and each
        /// setter discards the value, so grid edits have no effect.
        /// </summary>
        string _linePhaseSource;
        [Description("Line Phase Source")]
        public string LinePhaseSource
        {
            get { return _linePhaseSource; }
            set { }
        }

        string _linePhaseUnit;
        [Description("Line Phase Unit")]
        public string LinePhaseUnit
        {
            get { return _linePhaseUnit; }
            set { }
        }

        string _linePhaseBaseFreq;
        [Description("Line Phase Base Frequency")]
        public string LinePhaseBaseFreq
        {
            get { return _linePhaseBaseFreq; }
            set { }
        }

        string _linePhaseCondType;
        [Description("Line Phase Conduector Type")]
        public string LinePhaseCondType
        {
            get { return _linePhaseCondType; }
            set { }
        }

        string _linePhaseCode;
        [Description("Line Phase Code")]
        public string LinePhaseCode
        {
            get { return _linePhaseCode; }
            set { }
        }

        string _linePhaseSize;
        [Description("Line Phase Size")]
        public string LinePhaseSize
        {
            get { return _linePhaseSize; }
            set { }
        }

        string _linePhaseRef;

        /// <summary>
        /// Same display-only pattern for the phase conductor's base temperatures and the entries
        /// that follow.
        /// </summary>
        string _linePhaseBaseTempT1;
        [Description("Line Phase Base Temperature T1")]
        public string LinePhaseBaseTempT1
        {
            get { return _linePhaseBaseTempT1; }
            set { }
        }

        string _linePhaseBaseTempT2;
        [Description("Line Phase Base Temperature T2")]
        public string LinePhaseBaseTempT2
        {
            get { return _linePhaseBaseTempT2; }
            set { }
        }

        string _linePhaseAmpTa;
        [Description("Line Phase Ampacity Temperature Ta")]
        public string LinePhaseAmpTa
        {
            get { return _linePhaseAmpTa; }
            set { }
        }

        string _linePhaseAmpTc;
        [Description("Line Phase Ampacity Temperature Ta")]
        public string LinePhaseAmpTc
        {
            get { return _linePhaseAmpTc; }
            set { }
        }

        string _linePhaseAmpacity;
        [Description("Line Phase Ampacity")]
        public string LinePhaseAmpacity
        {
            get { return _linePhaseAmpacity; }
            set { }
        }

        string _linePhaseStrands;
        [Description("Line Phase Strands")]
        public string LinePhaseStrands
        {
            get { return _linePhaseStrands; }
            set { }
        }

        string _linePhaseStrandDia;
        [Description("Line Phase Strand Diameter")]
        public string LinePhaseStrandDia
        {
            get { return _linePhaseStrandDia; }
            set { }
        }

        string _linePhaseSteelStrands;
        [Description("Line Phase Steel Strands")]
        public string LinePhaseSteelStrands
        {
            get { return _linePhaseSteelStrands; }
            set { }
        }

        string _linePhaseSteelStrandDia;
        [Description("Line Phase Steel Strand Diameter")]
        public string LinePhaseSteelStrandDia
        {
            get { return _linePhaseSteelStrandDia; }
            set { }
        }

        string _linePhaseOD;
        [Description("Line Phase Outer Diameter")]
        public string LinePhaseOD
        {
            get { return _linePhaseOD; }
            set { }
        }

        /// <summary>
        /// Display-only text; the grid shows it as stored, without numeric conversion.
        /// </summary>
        string _linePhaseGMR;
        [Description("Line Phase GMR")]
        public string LinePhaseGMR
        {
            get { return _linePhaseGMR; }
            set { }
        }

        string _linePhaseRaT1;
        [Description("Line Phase RaT1")]
        public string LinePhaseRaT1
        {
            get { return _linePhaseRaT1; }
            set { }
        }

        string _linePhaseRaT2;
        [Description("Line Phase RaT2")]
        public string LinePhaseRaT2
        {
            get { return _linePhaseRaT2; }
            set { }
        }

        string _linePhaseXa;
        [Description("Line Phase Xa")]
        public string LinePhaseXa
        {
            get { return _linePhaseXa; }
            set { }
        }

        string _linePhaseXap;
        [Description("Line Phase Xa'")]
        public string LinePhaseXap
        {
            get { return _linePhaseXap; }
            set { }
        }

        string _linePhaseRdc;
        [Description("Line Phase Rdc")]
        public string LinePhaseRdc
        {
            get { return _linePhaseRdc; }
            set { }
        }

        string _linePhaseWeight;
        [Description("Line Phase Weight")]
        public string LinePhaseWeight
        {
            get { return _linePhaseWeight; }
            set { }
        }

        string _linePhaseStrength;
        [Description("Line Phase Strength")]
        public string LinePhaseStrength
        {
            get { return _linePhaseStrength; }
            set { }
        }

        /// <summary>
        /// Last entry of the phase conductor group; the ground group below repeats the same set of
        /// fields under the LineGrd prefix.
        /// </summary>
        string _linePhaseComment;
        [Description("Line Phase Comment")]
        public string LinePhaseComment
        {
            get { return _linePhaseComment; }
            set { }
        }

        /// <summary>
        /// Ground conductor details are display-only in the same way as the phase conductor
        /// entries; only their presence in propList changes with Option.
        /// </summary>
        string _lineGrdSource;
        [Description("Line Ground Source")]
        public string LineGrdSource
        {
            get { return _lineGrdSource; }
            set { }
        }

        string _lineGrdUnit;
        [Description("Line Ground Unit")]
        public string LineGrdUnit
        {
            get { return _lineGrdUnit; }
            set { }
        }

        string _lineGrdBaseFreq;
        [Description("Line Ground Base Frequency")]
        public string LineGrdBaseFreq
        {
            get { return _lineGrdBaseFreq; }
            set { }
        }

        string _lineGrdCondType;
        [Description("Line Ground Conduector Type")]
        public string LineGrdCondType
        {
            get { return _lineGrdCondType; }
            set { }
        }

        string _lineGrdCode;
        [Description("Line Phase Code")]
        public string LineGrdCode
        {
            get { return _lineGrdCode; }
            set { }
        }

        string _lineGrdSize;
        [Description("Line Ground Size")]
        public string LineGrdSize
        {
            get { return _lineGrdSize; }
            set { }
        }

        string _lineGrdRef;

        /// <summary>
        /// Ground base temperatures, display-only like the rest of this group.
        /// </summary>
        string _lineGrdBaseTempT1;
        [Description("Line Ground Base Temperature T1")]
        public string LineGrdBaseTempT1
        {
            get { return _lineGrdBaseTempT1; }
            set { }
        }

        string _lineGrdBaseTempT2;
        [Description("Line Ground Base Temperature T2")]
        public string LineGrdBaseTempT2
        {
            get { return _lineGrdBaseTempT2; }
            set { }
        }

        string _lineGrdAmpTa;
        [Description("Line Ground Ampacity Temperature Ta")]
        public string LineGrdAmpTa
        {
            get { return _lineGrdAmpTa; }
            set { }
        }

        string _lineGrdAmpTc;
        [Description("Line Ground Ampacity Temperature Ta")]
        public string LineGrdAmpTc
        {
            get { return _lineGrdAmpTc; }
            set { }
        }

        string _lineGrdAmpacity;
        [Description("Line Ground Ampacity")]
        public string LineGrdAmpacity
        {
            get { return _lineGrdAmpacity; }
            set { }
        }

        string _lineGrdStrands;
        [Description("Line Ground Strands")]
        public string LineGrdStrands
        {
            get { return _lineGrdStrands; }
            set { }
        }

        string _lineGrdStrandDia;
        [Description("Line Ground Strand Diameter")]
        public string LineGrdStrandDia
        {
            get { return _lineGrdStrandDia; }
            set { }
        }

        string _lineGrdSteelStrands;
        [Description("Line Ground Steel Strands")]
        public string LineGrdSteelStrands
        {
            get { return _lineGrdSteelStrands; }
            set { }
        }

        string _lineGrdSteelStrandDia;
        [Description("Line Ground Steel Strand Diameter")]
        public string LineGrdSteelStrandDia
        {
            get { return _lineGrdSteelStrandDia; }
            set { }
        }

        string _lineGrdOD;
        [Description("Line Ground Outer Diameter")]
        public string LineGrdOD
        {
            get { return _lineGrdOD; }
            set { }
        }

        /// <summary>
        /// Display-only, like the other ground entries.
        /// </summary>
        string _lineGrdGMR;
        [Description("Line Ground GMR")]
        public string LineGrdGMR
        {
            get { return _lineGrdGMR; }
            set { }
        }

        string _lineGrdRaT1;
        [Description("Line Phase RaT1")]
        public string LineGrdRaT1
        {
            get { return _lineGrdRaT1; }
            set { }
        }

        string _lineGrdRaT2;
        [Description("Line Ground RaT2")]
        public string LineGrdRaT2
        {
            get { return _lineGrdRaT2; }
            set { }
        }

        string _lineGrdXa;
        [Description("Line Ground Xa")]
        public string LineGrdXa
        {
            get { return _lineGrdXa; }
            set { }
        }

        string _lineGrdXap;
        [Description("Line Ground Xa'")]
        public string LineGrdXap
        {
            get { return _lineGrdXap; }
            set { }
        }

        string _lineGrdRdc;
        [Description("Line Ground Rdc")]
        public string LineGrdRdc
        {
            get { return _lineGrdRdc; }
            set { }
        }

        string _lineGrdWeight;        
        [Description("Line Ground Weight")]
        public string LineGrdWeight
        {
            get { return _lineGrdWeight; }
            set { }
        }

        string _lineGrdStrength;
        [Description("Line Ground Strength")]
        public string LineGrdStrength
        {
            get { return _lineGrdStrength; }
            set { }
        }

        /// <summary>
        /// Last entry of the ground conductor group.
        /// </summary>
        string _lineGrdComment;
        [Description("Line Ground Comment")]
        public string LineGrdComment
        {
            get { return _lineGrdComment; }
            set { }
        }

        /// <summary>
        /// Configuration object whose values the remaining properties display; each getter returns
        /// cszEmpty when it is null, so the grid can bind before a configuration is attached.
        /// </summary>
        LineCfgProp _cfg;
        [Description("Line Configuration Type")]
        public string Type
        {
            get 
            {
                // The field is read once into a local, so the null check and the member access use
                // the same reference.
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Type;
            }
            set { }
        }

        [Description("Line Configuration System Unit")]
        public string Unit
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Unit;
            }
            set { }
        }

        /// <summary>
        /// Passed through as text from the configuration object.
        /// </summary>
        [Description("Line Configuration No of Neutral, 0 or 1")]
        public string NumNeutral
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.NumNeutral;
            }
            set { }
        }

        [Description("Line Configuration No of Grounding, 0, 1 or 2")]
        public string NumGrounding
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.NumGrounding;
            }
            set { }
        }

        /// <summary>
        /// Members read from here on are converted with ToString, because every grid entry in this
        /// group is string-typed.
        /// </summary>
        [Description("Line Configuration Number of conductor per phase")]
        public string CondPerPhase
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.CondPerPhase.ToString();
            }
            set { }
        }

        /// <summary>
        /// Converted to text with ToString, like the other configuration values.
        /// </summary>
        [Description("Transposed")]
        public string Transposed
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;

                return cfg.Transposed.ToString();
            }
            set { }
        }

        [Description("Separation")]
        public string Separation
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Separation.ToString();
            }
            set { }
        }

        [Description("Height")]
        public string Height
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Height.ToString();
            }
            set { }
        }

        [Description("D12")]
        public string D12
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.D12.ToString();
            }
            set { }
        }

        /// <summary>
        /// The three spacing entries each convert one configuration member to text.
        /// </summary>
        [Description("SpacingAB")]
        public string SpacingAB
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.SpacingAB.ToString();
            }
            set { }
        }

        [Description("SpacingBC")]
        public string SpacingBC
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.SpacingBC.ToString();
            }
            set { }
        }

        [Description("SpacingCA")]
        public string SpacingCA
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.SpacingCA.ToString(); 
            }
            set { }
        }

        /// <summary>
        /// Distances to the neutral and ground conductors, shown the same way as the spacings.
        /// </summary>
        [Description("Distance between conductor and neutral")]
        public string DistanceCN
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.DistanceCN.ToString(); 
            }
            set { }
        }

        [Description("Distance between two grounding")]
        public string DistanceGG
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.DistanceGG.ToString(); 
            }
            set { }
        }

        [Description("Distance between conductor and grounding")]
        public string DistanceCG
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.DistanceCG.ToString(); ;
            }
            set { }
        }

        /// <summary>
        /// Coordinate entries are named with a Cfg prefix, such as CfgXa, which keeps them apart
        /// from the impedance properties X and Y; the item names in cfgList use the same prefixed
        /// names.
        /// </summary>
        [Description("Xa")]
        public string CfgXa
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Xa.ToString(); 
            }
            set { }
        }

        [Description("Xb")]
        public string CfgXb
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Xb.ToString();
            }
            set { }
        }

        [Description("Xc")]
        public string CfgXc
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Xc.ToString(); 
            }
            set { }
        }

        [Description("Xn")]
        public string CfgXn
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Xn.ToString(); 
            }
            set { }
        }

        /// <summary>
        /// Two coordinate entries each for the ground conductors, g1 and g2.
        /// </summary>
        [Description("Xg1")]
        public string CfgXg1
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Xg1.ToString();
            }
            set { }
        }

        [Description("Xg2")]
        public string CfgXg2
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Xg2.ToString(); 
            }
            set { }
        }

        /// <summary>
        /// Y coordinates follow the same pattern as the X coordinates above.
        /// </summary>
        [Description("Ya")]
        public string CfgYa
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Ya.ToString(); 
            }
            set { }
        }

        [Description("Yb")]
        public string CfgYb
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Yb.ToString(); 
            }
            set { }
        }

        [Description("Yc")]
        public string CfgYc
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Yc.ToString(); 
            }
            set { }
        }

        [Description("Yn")]
        public string CfgYn
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Yn.ToString(); 
            }
            set { }
        }

        /// <summary>
        /// Ground conductor Y coordinates.
        /// </summary>
        [Description("Yg1")]
        public string CfgYg1
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Yg1.ToString(); 
            }
            set { }
        }

        [Description("Yg2")]
        public string CfgYg2
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.Yg2.ToString(); 
            }
            set { }
        }

        /// <summary>
        /// Last configuration entry; like the others, it shows blank without _cfg and discards
        /// writes.
        /// </summary>
        [Description("A display value")]
        public string CfgGMD
        {
            get
            {
                LineCfgProp cfg = _cfg;
                if (cfg == null)
                    return cszEmpty;
                return cfg.GMD.ToString(); 
            }
            set { }
        }
    }
}
