/*
 * Builds and maintains a composite plot element for motor starting. It holds four motor curves,
 * hot and cold thermal limits, and hot and cold stator damage curves as children, and their order
 * matches the property children at indices 0 through 7. Nameplate and starting values arrive
 * through XML attributes in ApplyRequiredAttributes and through property setters, many of which
 * store the value locally and push it on to the matching child curves. ApplyDataUpdates and
 * ApplyOLElementData refresh the children from the host, after the reference kV has been converted
 * to volts and spread to every child. ApplyPropertyChanges and UpgradeProperties carry saved
 * property sets forward from older version numbers, and BeginSizeSelection, OnMoving and
 * SizeSelected together run an interactive edit through one cloned option.
 */
using RenvaRex;
using LorraTix;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FenbeRex
{
    public partial class MotorStartingElement : GraphElementGroup, IAutoStarDamageCurve
    {
        /// <summary>
        /// Label offsets, read and written only through GetAnchorPoint and SetAnchorPoint; the
        /// constructor starts them at PointF.Empty.
        /// </summary>
        protected PointF anchorPoint;
        protected float stallHotStart;
        protected float stallColdStart;
        protected float fullLoadAmps;
        protected float serviceFactor;
        /// <summary>
        /// Percent of full-load amps, as GetLockRotorAmps divides it by 100 before multiplying by
        /// fullLoadAmps.
        /// </summary>
        protected float lockedRotorCurrentValue;
        /// <summary>
        /// While this equals UnknownValue, GetLockRotorAmps derives the amps from FLA and the
        /// percent; any other value is returned as is.
        /// </summary>
        protected float lockRotorAmpsOverride;
        /// <summary>
        /// Starts at 0.1 and is reached only through GetAcclTime, SetAcclTime and CopyFrom; unlike
        /// AcclTime1 to AcclTime3 it is never passed to a child curve.
        /// </summary>
        protected float acclTimeValue;
        protected float acclTime1Value;
        protected float asyMultiplierValue;
        protected float ratedKv;
        protected float basekVValue;
        protected string horsePower;
        protected MotorRatingUnitsEnum ratingUnits;
        protected string ratingLabel;
        protected MotorStartingDevicesEnum startType;
        protected bool msCurveType;
        protected bool continuousFlag;
        protected bool msDeviceFlag;
        protected bool msSmoothFlag;
        protected CStatorDamageCurve hotDamageCurve;
        protected CStatorDamageCurve coldDamageCurve;
        protected CoordinationFaultEnum faultType;
        /// <summary>
        /// These three are set together by BeginSizeSelection and cleared together when Moving is
        /// set to false; SizeSelected uses them only while both mappers are non-null.
        /// </summary>
        internal GraphElementValueGetter sizeMapper;
        internal GraphElementValueSetter positionMapper;
        internal CGraphElement movingElement;
        internal static readonly string TopKey = "Top";
        internal static readonly string BottomKey = "Bottom";
        internal static readonly string ColorKey = "Color";
        /// <summary>
        /// Motor curves sit at child and property indices 0 to 3, and the ExtraPropertyCount
        /// children after them (hot and cold thermal limit at 4 and 5, hot and cold damage curve at
        /// 6 and 7) make loops up to CurveCount + ExtraPropertyCount cover indices 0 to 7.
        /// </summary>
        internal static readonly int CurveCount = 4;
        internal static readonly int ExtraPropertyCount = 4;
        /// <summary>
        /// Resource texts are read once, when the type is first initialised, and are used as the
        /// display labels of the two thermal limits.
        /// </summary>
        internal static readonly string HotLabel = ResourceText.GetText("LordelinGr_Hot");
        internal static readonly string ColdLabel = ResourceText.GetText("LordelinGr_Cold");
        /// <summary>
        /// Indexed by the integer value of StartType in StartTypeString; entry 0 is never returned
        /// there.
        /// </summary>
        protected static string[] startTypeNames = new string[] { "None", "Auto-xfmr", "Stator Resistor", "Stator Reactor", "Capacitor, Bus", "Capacitor, Terminal", "Rotor Resistor", "Rotor Reactor", "Y/D", "Partial Winding", "current Limit", "Current Control", "Voltage Control", "Torque Control", "Max" };
        protected bool showCurve1Value;
        protected bool showCurve2Value;
        protected bool showCurve3Value;
        protected float acclTime2Value;
        protected float acclTime3Value;
        protected bool statorCurveValue;
        /// <summary>
        /// Each point holds time in Y and current in X, as filled by ApplyRequiredAttributes; the C
        /// array is filled from the attributes whose names end in C.
        /// </summary>
        protected PointF[] timeCurrentPoints;
        protected PointF[] timeCurrentPointsC;
        protected int vst2Value;
        protected int vst3Value;
        protected string hotThermalCurveLabel;
        protected string coldThermalCurveLabel;
        /// <summary>
        /// Fixed length CurveCount; slots 0 to 2 follow ShowCurve1 to ShowCurve3 and AcclTime1 to
        /// AcclTime3, and slot 3 follows MsCurveType and serves as the first fallback in GetItem.
        /// </summary>
        protected CMotorCurveElement[] motorCurves;

        /// <summary>
        /// Every numeric setting starts as UnknownValue, except the acceleration time (0.1) and the
        /// two Vst values (1), so later code can tell unset values apart with UnknownValue
        /// comparisons.
        /// </summary>
        public MotorStartingElement(CGraphElementProperties Properties): base(Properties)
        {
            anchorPoint = PointF.Empty;
            stallHotStart = UnknownValue;
            stallColdStart = UnknownValue;
            fullLoadAmps = UnknownValue;
            serviceFactor = UnknownValue;
            this.lockedRotorCurrentValue = UnknownValue;
            this.lockRotorAmpsOverride = UnknownValue;
            this.acclTimeValue = 0.1F;
            this.acclTime1Value = UnknownValue;
            this.asyMultiplierValue = UnknownValue;
            this.ratedKv = UnknownValue;
            this.basekVValue = UnknownValue;
            continuousFlag = true;
            faultType = CoordinationFaultEnum.Undefined;
            timeCurrentPoints = new PointF[20];
            timeCurrentPointsC = new PointF[20];
            vst2Value = 1;
            vst3Value = 1;
            motorCurves = new CMotorCurveElement[CurveCount];

            InitializeComponent();

            LinePen = Properties.GetPen();
            FillBrush = Properties.GetFillBrush();
            // The runtime type is recorded, so a derived class stores its own type rather than
            // MotorStartingElement.
            m_Properties.m_ElementType = GetType();
            Label = new MotorCurveLabel((CGraphElement)this);

            // Children are added in the order motor curves 0 to 3, hot thermal, cold thermal, hot
            // damage, cold damage, so child position i matches property child ely(i);
            // ApplyPropertyChanges reads childElements[4] to childElements[7] on that basis.
            for (int i = 0; i < CurveCount; i++)
            {
                motorCurves[i] = new CMotorCurveElement(m_Properties.ely(i), this);
                motorCurves[i].CurveNumber = i;
                motorCurves[i].SetDefaultProperties(GetDefaultStaticProperty());
                Add(motorCurves[i]);
            }
            hotThermalLimit = new CThermalLimitElement("Hot", HotLabel, 0, Color.Red, m_Properties.ely(4), this);
            hotThermalLimit.DefaultProperty = (GetDefaultStaticProperty());
            Add(hotThermalLimit);
            coldThermalLimit = new CThermalLimitElement("Cold", ColdLabel, 1, Color.Blue, m_Properties.ely(5), this);
            coldThermalLimit.DefaultProperty = (GetDefaultStaticProperty());
            Add(coldThermalLimit);
            hotDamageCurve = new CStatorDamageCurve(m_Properties.ely(6), this, DamageCurveType.Hot);
            hotDamageCurve.DefaultProperty = (GetDefaultStaticProperty());
            Add(hotDamageCurve);
            coldDamageCurve = new CStatorDamageCurve(m_Properties.ely(7), this, DamageCurveType.Cold);
            coldDamageCurve.DefaultProperty = (GetDefaultStaticProperty());
            Add(coldDamageCurve);
        }

        /// <summary>
        /// The properties are cloned first and their DBID is reset to DefaultDBID, so the copy is
        /// not stored under this element's DBID; the new element then takes every value through
        /// CopyFrom.
        /// </summary>
        internal override Object Clone()
        {
            CGraphElementProperties newProperties = (CGraphElementProperties) Properties.Clone();
            newProperties.m_DBID = DefaultDBID;
            MotorStartingElement newElement = new MotorStartingElement(newProperties);
            newElement.CopyFrom(this);
            return newElement;
        }

        /// <summary>
        /// A MotorStartingElement source takes the full CopyFrom path with all children; any other
        /// element type gets only the base copy.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is MotorStartingElement)
            {
                this.CopyFrom((MotorStartingElement)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }

        /// <summary>
        /// The reference kV is spread first, so the motor curves already carry the voltage when
        /// they refresh from the host, and the base update runs last.
        /// </summary>
        internal override void ApplyDataUpdates()
        {
            ApplyReferenceKv();
            if (CallbacksAvailable)
            {
                IOneLineHost StarOwner = Owner.OneLineHost;
                for (int i = 0; i < CurveCount; i++)
                {
                    motorCurves[i].ApplyOLElementData(StarOwner);
                }
            }
            base.ApplyDataUpdates();
        }

        /// <summary>
        /// The whole refresh runs between StartSettingValues and EndSettingValues, and the return
        /// value is true when any child reported a change; the host's own ApplyOLElementData call
        /// at the end has no effect on the result.
        /// </summary>
        internal override bool ApplyOLElementData(IOneLineHost StarOwner)
        {
            bool bChanged = false;
            StartSettingValues();
            // Base kV is pulled from the project before the children refresh, so they work with
            // current values.
            UpdateShortCircuitValues();
            bool localChanged = hotThermalLimit.ApplyOLElementData(StarOwner);
            bChanged |= localChanged;

            localChanged = coldThermalLimit.ApplyOLElementData(StarOwner);
            bChanged |= localChanged;

            localChanged = hotDamageCurve.ApplyOLElementData(StarOwner);
            bChanged |= localChanged;

            localChanged = coldDamageCurve.ApplyOLElementData(StarOwner);
            bChanged |= localChanged;

            for (int i = 0; i < CurveCount; i++)
            {
                localChanged = motorCurves[i].ApplyOLElementData(StarOwner);
                bChanged |= localChanged;
            }
            // A null host is allowed: the children still receive the null, and only the host
            // callback is skipped.
            if (null != StarOwner)
            {
                StarOwner.ApplyOLElementData(this);
            }
            // Recalculation is forced whether or not any child reported a change.
            ForceRecalculate();
            EndSettingValues();
            return bChanged;
        }

        /// <summary>
        /// Upgrades saved properties by version number; at most one of the first three branches
        /// runs, and the 12.5002 check below is separate and can run after any of them.
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            // For example, a saved version of 5.5702 skips this branch, enters the 5.57027 branch
            // and then also the 12.5002 block.
            if (5.57018F > m_Properties.m_Version)
            {
                m_Properties.SetIDFormatLine(MotorCurveLabel.MotorIdKey);

                // Fix up the previous nasty versions where the extra properties will only be saved in the last 
                // curve element properties object.
                Hashtable extraProperties = m_Properties.m_ExtraProps; //Saved for later!!
                // The extra properties are removed from m_Properties before tempProps copies it
                // through b, so the per-curve copies built from tempProps do not carry them.
                m_Properties.m_ExtraProps = (null);
                CGraphElementProperties tempProps = new CGraphElementProperties();
                tempProps.b(m_Properties);
                tempProps.m_UserAdjustable = (true);

                // Each motor curve gets its own properties object: the object is stored, then
                // cloned for the next curve, so the last curve keeps tempProps itself and no two
                // curves share one.
                for (int i = 0; i < CurveCount; i++)
                {
                    // GetDefaultStaticProperty must return a non-null property set here, because
                    // ely is called on its result.
                    CGraphElementProperties defProps = GetDefaultStaticProperty().ely(i);
                    tempProps.m_DisplayName = (defProps.m_DisplayName);
                    tempProps.m_ElementType = (defProps.m_ElementType);
                    tempProps.m_AcceptParentChanges = (true);
                    m_Properties.a(tempProps, i);
                    motorCurves[i].Properties = (tempProps);
                    if (i < CurveCount - 1)
                    {
                        tempProps = (CGraphElementProperties)tempProps.Clone();
                    }
                }

                // Update Curve properties now.
                for (int i = CurveCount; i < (CurveCount + ExtraPropertyCount); i++)
                {
                    CGraphElementProperties defProps = GetDefaultStaticProperty().ely(i);
                    if (null != defProps)
                    {
                        // With i running from 4 to 7, the test i < 7 holds for 4, 5 and 6, so
                        // index 7 receives no copy of the saved extra properties.
                        CGraphElementProperties tempProps2 = (CGraphElementProperties)defProps.Clone();
                        // Only save extended properties on the last element, so to be backwards compatible.
                        if ((null != extraProperties) && (i < (CurveCount + ExtraPropertyCount - 1)))
                        {
                            // Each receiving child gets its own clone of the table, not the shared
                            // instance.
                            tempProps2.m_ExtraProps = ((Hashtable)extraProperties.Clone());
                        }
                        m_Properties.a(tempProps2, i);
                        // Relies on child positions 4 to 7 matching property indices 4 to 7, as
                        // the constructor sets them up.
                        CGraphElement curve = childElements[i] as CGraphElement;
                        if (null != curve)
                        {
                            curve.Properties = (tempProps2);
                        }
                    }
                }
                // m_Version is rewritten here, so the 12.5002 test below compares against the new
                // version rather than the saved one.
                m_Properties.m_Version = (m_Properties.Version);
            }
            else if (5.57027F > m_Properties.m_Version)
            {
                // Updated the default property for the motor curves.
                for (int i = 0; i < CurveCount; i++)
                {
                    motorCurves[i].Properties.m_LabelProperties.a(MotorCurveLabel.ArrowEnabled(), MotorCurveLabel.AutoLocation());
                }
            }
            else if (5.57028F > m_Properties.m_Version)
            {
                // Fixed measure string for labels.
                hotThermalLimit.Properties.m_LabelProperties.SetFormatText(MotorCurveLabel.GetCategoryOnlyFormats());
                coldThermalLimit.Properties.m_LabelProperties.SetFormatText(MotorCurveLabel.GetCategoryOnlyFormats());
                hotDamageCurve.Properties.m_LabelProperties.SetFormatText(MotorCurveLabel.IsSelectedFlag());
            }

            // Runs in addition to whichever earlier branch applied, for any saved version below
            // 12.5002.
            if (12.5002F > m_Properties.m_Version)
            {
                // Updated the default for the cold thermal damage curve.
                CGraphElementProperties coldProps = CStatorDamageCurve.GetColdProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                // The cold damage curve defaults come from CStatorDamageCurve and are cloned
                // before being placed, so the shared default object is never stored in this
                // element.
                m_Properties.ReplaceOrAddChild(coldProps);
                hotDamageCurve.Properties.m_LabelProperties.SetFormatText(MotorCurveLabel.HotLabelFormats());
            }
            base.ApplyPropertyChanges();
        }

        /// <summary>
        /// Returns false when the base fails, when HP is empty or "0", or when KV is zero or
        /// negative; if the HP or KV attribute is absent, the field is left unchanged and no
        /// failure follows.
        /// </summary>
        internal override bool ApplyRequiredAttributes(Hashtable Attrs, out bool bNeedLibData)
        {
            // Get the motor starting parameters.
            if (!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
            {
                return false;
            }

            bool bResult = false;
            // StatorCurve changes only when the attribute is present; otherwise the previous value
            // stays.
            if (ProcessXMLAttribute("StatorCurve", Attrs, ref bResult))
            {
                StatorCurve = bResult;
            }

            string s = String.Empty;
            float fResult = 0.0F;
            float value = 0.0F;

            string timeAtt = "Time";
            string currentAtt = "Current";

            int numTimes = 0;
            int numCurrents = 0;

            // Scratch arrays sized for the 20 possible attribute pairs; only the filled slots are
            // copied out below.
            PointF[] times = new PointF[20];
            PointF[] currents = new PointF[20];

            // Names run from Time1/Current1 to Time20/Current20, each with a C-suffixed twin such
            // as Time1C/Current1C for the second point set.
            for (int i = 0; i < 20; i++)
            {
                string name = timeAtt + (i + 1).ToString();
                string cname = name + "C";
                string currname = currentAtt + (i + 1).ToString();
                string ccurrname = currname + "C";

                // A zero time value turns the point off.
                if (ProcessXMLAttribute(name, Attrs, ref value))
                {
                    // A zero time skips the point, and the matching current is not read. Valid
                    // points are packed into consecutive slots.
                    if (value != 0)
                    {
                        numTimes++;
                        // Example: Time1=2, Time2=0, Time3=5 with Current1=300 and Current3=150
                        // gives times[0]=(300,2), times[1]=(150,5) and numTimes=2; a time with no
                        // current attribute keeps X at 0.
                        times[numTimes - 1].Y = value;
                        value = 0;
                        if (ProcessXMLAttribute(currname, Attrs, ref value))
                        {
                            times[numTimes - 1].X = value;
                        }
                    }
                    // Reset so the next lookup in this pass starts from zero.
                    value = 0;
                }

                // The C-suffixed set follows the same rules with its own counter, so its point
                // count can differ from the first set.
                if (ProcessXMLAttribute(cname, Attrs, ref value))
                {
                    if (value != 0)
                    {
                        numCurrents++;
                        currents[numCurrents - 1].Y = value;
                        value = 0;
                        if (ProcessXMLAttribute(ccurrname, Attrs, ref value))
                        {
                            currents[numCurrents - 1].X = value;
                        }
                    }
                    value = 0;
                }
            }

            // Only the first numTimes slots are copied; they hold the valid points in order. With
            // no points at all, the previous arrays are left untouched.
            if (0 < numTimes)
            {
                timeCurrentPoints = new PointF[numTimes];
                for (int i = 0; i < numTimes; i++)
                {
                    timeCurrentPoints[i] = times[i];
                }
            }

            if (0 < numCurrents)
            {
                timeCurrentPointsC = new PointF[numCurrents];
                for (int i = 0; i < numCurrents; i++)
                {
                    timeCurrentPointsC[i] = currents[i];
                }
            }

            s = String.Empty;
            if (!Temporary)
            {
                // For XML files we want to use the basekv, which is in the BasekV attribute.
                // For NETDB files, this actually represents the rated kv, which is in the KV attribute.
                // The library needs both basekv and ratedkv, so we need to avoid
                // sending the incorrect basekv to kv.
                Attrs.Remove("BasekV");
            }

            // Basekv is not needed for motors, since they still need KV.
            if (ProcessXMLAttribute("HP", Attrs, ref s))
            {
                // Only the exact strings "" and "0" are rejected; a text such as "0.0" passes this
                // check.
                if (0 == s.Length || "0" == s)
                {
                    Log(ResourceText.GetText("Motor_HP_kW_rating_is_not_specified"), String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Nameplate")));
                    return (false);
                }
                HP = s;
            }

            if (ProcessXMLAttribute("KV", Attrs, ref fResult))
            {
                if (0 >= fResult)
                {
                    Log(ResourceText.GetText("Motor_Rated_kV_is_not_specified"), String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Nameplate")));
                    return (false);
                }
                KV = fResult;
            }

            return true;
        }

        /// <summary>
        /// Tries the base plot kV first, then the rated kV, and each must pass ValidLogFloat; for
        /// example, an invalid base value with ratedKv 4.16 returns 4.16, and if both fail,
        /// UnknownValue is returned.
        /// </summary>
        internal override float GetPlotkV(out DBID BusDbid)
        {
            float f = BaseGetPlotkV(out BusDbid);
            if (CMathLib.ValidLogFloat(f))
            {
                return (f);
            }
            if (CMathLib.ValidLogFloat(this.ratedKv))
            {
                return (this.ratedKv);
            }
            return (UnknownValue);
        }

        /// <summary>
        /// A negative Index1 collects trip elements from all eight children in child order; 0 to 3
        /// select one motor curve, 4 to 7 the thermal limits and damage curves, and any larger
        /// value returns an empty list.
        /// </summary>
        internal override ArrayList GetTripElements(int Index1, int Index2, DBID cdDBID)
        {
            ArrayList arr = new ArrayList();

            if (0 > Index1)
            {
                // Return all trip elements
                foreach (CGraphElement element in motorCurves)
                {
                    element.GetTripElements(arr);
                }
                hotThermalLimit.GetTripElements(arr);
                coldThermalLimit.GetTripElements(arr);
                hotDamageCurve.GetTripElements(arr);
                coldDamageCurve.GetTripElements(arr);
            }
            else
            {
                switch (Index1)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                        {
                            motorCurves[Index1].GetTripElements(arr);
                            break;
                        }
                    case 4:
                        hotThermalLimit.GetTripElements(arr);
                        break;
                    case 5:
                        coldThermalLimit.GetTripElements(arr);
                        break;
                    case 6:
                        hotDamageCurve.GetTripElements(arr);
                        break;
                    case 7:
                        coldDamageCurve.GetTripElements(arr);
                        break;
                }
            }
            return arr;
        }

        /// <summary>
        /// The base log always runs; the thermal limits add their own entries only while this
        /// element is Enabled.
        /// </summary>
        internal override void LogCompletelyClippedCurves()
        {
            BaseLogCompletelyClippedCurves();

            if (Enabled)
            {
                hotThermalLimit.LogCompletelyClippedCurves();
                coldThermalLimit.LogCompletelyClippedCurves();
            }
        }

        /// <summary>
        /// Only the motor curves and thermal limits are asked to log; the damage curves are not
        /// reached from here. A null Graph does not stop the check, but a Graph whose l() returns
        /// true does.
        /// </summary>
        internal override void LogInvisibleCurves()
        {
            if (!Available)
            {
                return;
            }

            if (null != Graph && Graph.l())
            {
                return;
            }

            if (Enabled)
            {
                for (int i = 0; i < CurveCount; i++)
                {
                    if (null != motorCurves[i])
                    {
                        motorCurves[i].LogInvisibleCurves();
                    }
                }

                // We take our thermal limit curves here.  Just pass the message along.
                hotThermalLimit.LogInvisibleCurves();
                coldThermalLimit.LogInvisibleCurves();
            }
        }

        /// <summary>
        /// The base returns null; the constructor hands this value to every child, and
        /// ApplyPropertyChanges dereferences it, so a class taking that path must override this to
        /// supply defaults with children 0 to 7.
        /// </summary>
        virtual internal CGraphElementProperties GetDefaultStaticProperty()
        {
            // Re-implement in this object.
            return (null);
        }

        /// <summary>
        /// Searches in the order hot thermal, cold thermal, hot damage, cold damage, then motor
        /// curves 0 to 3, and the first index match wins. An empty or unmatched index falls back to
        /// curve 3 if enabled, then curve 0 if enabled, and finally to this element.
        /// </summary>
        internal override CGraphElement GetItem(string Index)
        {
            if (0 < Index.Length)
            {
                if (null != hotThermalLimit && (hotThermalLimit.GetIndex() == Index))
                {
                    return hotThermalLimit;
                }
                if (null != coldThermalLimit && (coldThermalLimit.GetIndex() == Index))
                {
                    return coldThermalLimit;
                }
                if (null != hotDamageCurve && (hotDamageCurve.GetIndex() == Index))
                {
                    return hotDamageCurve;
                }
                if (null != coldDamageCurve && (coldDamageCurve.GetIndex() == Index))
                {
                    return coldDamageCurve;
                }

                for (int i = 0; i < CurveCount; i++)
                {
                    if (null != motorCurves[i] && (motorCurves[i].GetIndex() == Index))
                    {
                        return motorCurves[i];
                    }
                }
            }

            // This is a workaround for broken site situations to allow the site
            // to successfully perform the construct when the xml passed to it
            // containes a bogus index.
            if (motorCurves[3].Enabled)
            {
                return motorCurves[3];
            }

            if (motorCurves[0].Enabled)
            {
                return motorCurves[0];
            }

            return this;
        }

        /// <summary>
        /// Returns the stored base kV, which UpdateShortCircuitValues refreshes from the project
        /// for non-temporary elements.
        /// </summary>
        public float NominalkV
        {
            get
            {
                return BasekV;
            }
        }

        /// <summary>
        /// Layout changes are forwarded only to children that are present and enabled, and none are
        /// forwarded while SkipCalculation is set.
        /// </summary>
        public override void OnLayoutChanged()
        {
            if (SkipCalculation)
            {
                return;
            }

            for (int i = 0; i < childElements.Count; i++)
            {
                CGraphElement graphObj = childElements[i] as CGraphElement;
                if (CGraphElement.PresentAndEnabled(graphObj))
                {
                    graphObj.OnLayoutChanged();
                }
            }
        }

        /// <summary>
        /// Returns the size index captured on entry. During a size selection the move goes to the
        /// child of the current option at the same index that movingElement has in this group;
        /// otherwise a label move is handled.
        /// </summary>
        public override int OnMoving(PointF pt)
        {
            int bChanged = nCurrentSize;
            if (m_SelectingSize && 0 <= m_nCurrentSize)
            {
                if (null != SelectionSizes)
                {
                    int k = IndexOf(movingElement);
                    CGraphElement item = ((GraphElementGroup)SelectionSizes[m_nCurrentSize]).ChildAt(k);
                    item.OnMoving(pt);
                }
            }
            else if (LabelMoving)
            {
                return (OnLabelMoving(pt));
            }

            return (bChanged);
        }

        /// <summary>
        /// Adds the available children in fixed order: motor curves 0 to 3, then thermal limits,
        /// then damage curves.
        /// </summary>
        internal override void GetElementCurves(ArrayList List)
        {
            for (int i = 0; i < CurveCount; i++)
            {
                if (CGraphElement.PresentAndAvailable(motorCurves[i]))
                {
                    List.Add(motorCurves[i]);
                }
            }
            if (CGraphElement.PresentAndAvailable(hotThermalLimit))
            {
                List.Add(hotThermalLimit);
            }
            if (CGraphElement.PresentAndAvailable(coldThermalLimit))
            {
                List.Add(coldThermalLimit);
            }
            if (CGraphElement.PresentAndAvailable(hotDamageCurve))
            {
                List.Add(hotDamageCurve);
            }
            if (CGraphElement.PresentAndAvailable(coldDamageCurve))
            {
                List.Add(coldDamageCurve);
            }
        }

        /// <summary>
        /// i records the list count on entry; during a size selection, the base contributes only
        /// when no child was added.
        /// </summary>
        internal override void GetEnabledCurves(ArrayList List)
        {
            int i = List.Count;
            for (int j = 0; j < CurveCount; j++)
            {
                if (CGraphElement.PresentAndEnabled(motorCurves[j]))
                {
                    List.Add(motorCurves[j]);
                }
            }

            if (CGraphElement.PresentAndEnabled(hotThermalLimit))
            {
                List.Add(hotThermalLimit);
            }
            if (CGraphElement.PresentAndEnabled(coldThermalLimit))
            {
                List.Add(coldThermalLimit);
            }
            if (CGraphElement.PresentAndEnabled(hotDamageCurve))
            {
                List.Add(hotDamageCurve);
            }
            if (CGraphElement.PresentAndEnabled(coldDamageCurve))
            {
                List.Add(coldDamageCurve);
            }

            if (m_SelectingSize)
            {
                if (List.Count == i)
                {
                    base.GetEnabledCurves(List);
                }
            }
        }

        /// <summary>
        /// Base label first, then enabled motor curves, then enabled thermal limits; damage curve
        /// labels are not painted from here.
        /// </summary>
        public override void OnPaintLabelBackground(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            base.OnPaintLabelBackground(ptOffset, g, Order);
            for (int i = 0; i < CurveCount; i++)
            {
                if (motorCurves[i].Enabled)
                {
                    motorCurves[i].OnPaintLabelBackground(ptOffset, g, Order);
                }
            }

            if (hotThermalLimit.Enabled)
            {
                hotThermalLimit.OnPaintLabelBackground(ptOffset, g, Order);
            }

            if (coldThermalLimit.Enabled)
            {
                coldThermalLimit.OnPaintLabelBackground(ptOffset, g, Order);
            }
        }

        /// <summary>
        /// Same order as the background pass, so foregrounds stack in the same sequence as the
        /// backgrounds.
        /// </summary>
        public override void OnPaintLabelForeground(Size ptOffset, Graphics g, LabelDisplayOrder Order, Graphics Measure)
        {
            base.OnPaintLabelForeground(ptOffset, g, Order, Measure);
            for (int i = 0; i < CurveCount; i++)
            {
                if (motorCurves[i].Enabled)
                {
                    motorCurves[i].OnPaintLabelForeground(ptOffset, g, Order, Measure);
                }
            }

            if (hotThermalLimit.Enabled)
            {
                hotThermalLimit.OnPaintLabelForeground(ptOffset, g, Order, Measure);
            }

            if (coldThermalLimit.Enabled)
            {
                coldThermalLimit.OnPaintLabelForeground(ptOffset, g, Order, Measure);
            }
        }

        /// <summary>
        /// The selection path is rebuilt after the base path, so it reflects the path just updated.
        /// </summary>
        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            base.UpdatePath(ptOffset, bDescend);
            UpdateSelectPath();
        }

        /// <summary>
        /// Fields are assigned directly, bypassing the setters that push values to children; the
        /// children take their state through their own CopyFrom and CopyValuesFrom instead. The
        /// whole copy runs inside StartSettingValues and EndSettingValues.
        /// </summary>
        internal void CopyFrom(MotorStartingElement Other)
        {
            StartSettingValues();
            base.Copy(Other);
            stallHotStart = Other.stallHotStart;
            stallColdStart = Other.stallColdStart;
            fullLoadAmps = Other.fullLoadAmps;
            serviceFactor = Other.serviceFactor;
            this.lockedRotorCurrentValue = Other.lockedRotorCurrentValue;
            this.lockRotorAmpsOverride = Other.lockRotorAmpsOverride;
            this.acclTimeValue = Other.acclTimeValue;
            this.acclTime1Value = Other.acclTime1Value;
            this.asyMultiplierValue = Other.asyMultiplierValue;
            this.ratedKv = Other.ratedKv;
            this.basekVValue = Other.basekVValue;

            horsePower = Other.horsePower;
            ratingUnits = Other.ratingUnits;
            ratingLabel = Other.ratingLabel;
            startType = Other.startType;
            msCurveType = Other.msCurveType;
            continuousFlag = Other.continuousFlag;
            msSmoothFlag = Other.msSmoothFlag;
            msDeviceFlag = Other.msDeviceFlag;

            faultType = Other.faultType;

            // The thermal limits and damage curves copy from their counterparts in Other, which
            // has the same eight-child layout.
            hotThermalLimit.CopyFrom(Other.hotThermalLimit);
            coldThermalLimit.CopyFrom(Other.coldThermalLimit);
            hotDamageCurve.CopyFrom(Other.hotDamageCurve);
            coldDamageCurve.CopyFrom(Other.coldDamageCurve);
            hotThermalCurveLabel = Other.hotThermalCurveLabel;
            coldThermalCurveLabel = Other.coldThermalCurveLabel;
            // Arrays are assigned by reference, so both elements hold the same point arrays until
            // ApplyRequiredAttributes replaces one with a new array.
            timeCurrentPointsC = Other.timeCurrentPointsC;
            // The in-progress mappers are copied too, which lets the clones made in
            // BeginSizeSelection carry them.
            sizeMapper = Other.sizeMapper;
            positionMapper = Other.positionMapper;
            movingElement = Other.movingElement;
            // A copy never starts out in size selection, whatever the source's state.
            m_SelectingSize = false;

            //Update Curves enabled
            showCurve1Value = Other.showCurve1Value;
            showCurve2Value = Other.showCurve2Value;
            showCurve3Value = Other.showCurve3Value;
            this.acclTime2Value = Other.acclTime2Value;
            this.acclTime3Value = Other.acclTime3Value;
            statorCurveValue = Other.statorCurveValue;
            timeCurrentPoints = Other.timeCurrentPoints;

            vst2Value = Other.vst2Value;
            vst3Value = Other.vst3Value;
            // Uses the source's array length, which is CurveCount for every instance, so indices
            // line up with this element's curves.
            for (int i = 0; i < Other.motorCurves.Length; i++)
            {
                motorCurves[i].CopyValuesFrom(Other.motorCurves[i]);
            }
            EndSettingValues();
        }

        /// <summary>
        /// Each present motor curve appends its own starting curve to the caller's list, in curve
        /// order.
        /// </summary>
        public void AddMotorStartingCurves(ArrayList curves)
        {
            for (int i = 0; i < CurveCount; i++)
            {
                if (null != motorCurves[i])
                {
                    motorCurves[i].AddMotorStartingCurve(curves);
                }
            }
        }
        
        /// <summary>
        /// With num fixed at 1, a single clone becomes the only option. The mappers are stored
        /// before cloning so the clone receives them through CopyFrom, and the option's child at
        /// Element's index takes Element's current value through the setter.
        /// </summary>
        internal void BeginSizeSelection(CGraphElement Element, GraphElementValueGetter StringGetter, GraphElementValueSetter StringSetter, GraphElementClickHandler Initializer)
        {
            sizeMapper = StringGetter;
            positionMapper = StringSetter;
            movingElement = Element;
            int num = 1;
            int index = IndexOf(Element);
            MotorStartingElement[] options = new MotorStartingElement[num];
            for (int i = 0; i < num; i++)
            {
                options[i] = (MotorStartingElement)Clone(); // That would be the clone of myself.
                options[i].nCurrentSize = i;
            }
            SelectionSizes = options;
            // Starts at 0, the only option index when num is 1.
            m_nCurrentSize = num - 1;
            for (int i = 0; i < num; i++)
            {
                // Always options[0]; with num at 1 this is the same as options[i].
                MotorStartingElement Option = options[0];
                CGraphElement Item = ((GraphElementGroup)Option).ChildAt(index);
                StringSetter(Item, StringGetter(Element));
                Option.m_ptFastHitTest = (Initializer(Item, Point.Empty));
                Option.SelectionSizes = (options);
                // ContinuousSelection returns true in this class, so this match is skipped and
                // m_nCurrentSize stays 0.
                if (!ContinuousSelection && CMathLib.Equal(StringGetter(Item), StringGetter(Element)))
                {
                    m_nCurrentSize = i;
                }
            }
            // Ends with Moving set, and nCurrentSize and nTrySize both equal to the selected
            // index.
            Moving = true;
            nCurrentSize = (nTrySize = m_nCurrentSize);
        }

        /// <summary>
        /// Temporary elements keep their current BasekV; others reload it from the project under
        /// their DBID.
        /// </summary>
        internal override void UpdateShortCircuitValues()
        {
            if (!Temporary)
            {
                BasekV = (GetProjectValue(DBID, "BasekV", -1));
            }
        }

        /// <summary>
        /// Update curve values when motor rated kV changes.
        /// </summary>
        protected void ApplyReferenceKv()
        {
            // The star shifted graph uses a new value.
            float motorKV = GetReferenceKv();
            // In auto star graph mode, a valid AutoShiftkV replaces the reference kV.
            if (AutoStarGraphMode && CMathLib.ValidLogFloat(AutoShiftkV))
            {
                motorKV = AutoShiftkV;
            }
            // A zero or negative reference falls back to the rated kV, and the message is logged
            // even when the rated kV itself is UnknownValue.
            if (0 >= motorKV)
            {
                // Rated kV is not defined, so use the machine rated kV.
                motorKV = ratedKv;
                LogTemporaryMessage(ResourceText.GetText("LordelinGr_using_machine_rated_kV_as_Reference_kV"), String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection")));
            }

            float volt = UnknownValue;
            if (CMathLib.ValidLogFloat(motorKV))
            {
                // kV becomes volts, for example 4.16 kV gives 4160 V; an invalid kV leaves
                // UnknownValue, which is then passed to every curve.
                volt = motorKV * 1000.0F;
            }
            SetVoltageOnCurves(volt);
        }

        /// <summary>
        /// The thermal limits, damage curves and this element always receive the voltage; motor
        /// curves receive it only when present and available.
        /// </summary>
        internal void SetVoltageOnCurves(float voltage)
        {
            coldThermalLimit.RawVoltage = voltage;
            hotThermalLimit.RawVoltage = voltage;

            hotDamageCurve.RawVoltage = voltage;
            coldDamageCurve.RawVoltage = voltage;
            RawVoltage = (voltage);
            for (int i = 0; i < motorCurves.Length; i++)
            {
                if (CGraphElement.PresentAndAvailable(motorCurves[i]))
                {
                    motorCurves[i].RawVoltage = (voltage);
                }
            }
        }

        /**
         * Preserve label selected flags while copying the data.
         */
        internal void PreserveSelection()
        {
            // Both flags are read before base.Selected is reassigned, and each thermal limit then
            // gets back its own earlier flag: bHot holds the cold limit's flag and is written back
            // to the cold limit.
            bool bHot = coldThermalLimit.Selected;
            bool bCold = hotThermalLimit.Selected;
            base.Selected = Selected;
            coldThermalLimit.Selected = (bHot);
            hotThermalLimit.Selected = (bCold);
        }

        internal override AutoShiftUsageKind AutoShiftUsage
        {
            get
            {
                // Always reports starting usage for this element type.
                return AutoShiftUsageKind.GFD_ASU_STARTING;
            }
        }

        /// <summary>
        /// Stores the multiplier and copies it to every present motor curve; the thermal limits and
        /// damage curves do not receive it.
        /// </summary>
        public float AsyMultiplier
        {
            set
            {
                asyMultiplierValue = value;
                for (int i = 0; i < CurveCount; i++)
                {
                    if (null != motorCurves[i])
                    {
                        motorCurves[i].AsyMultiplier = (value);
                    }
                }
            }
            get
            {
                return this.asyMultiplierValue;
            }
        }

        /// <summary>
        /// Stored only, and pushed to no child; UpdateShortCircuitValues overwrites it for
        /// non-temporary elements.
        /// </summary>
        [Editable]
        public override float BasekV
        {
            set
            {
                this.basekVValue = value;
            }
            get
            {
                return this.basekVValue;
            }
        }

        /// <summary>
        /// All motor curves, except for the thermal limits overlap, so return true.
        /// </summary>
        public override bool ContinuousSelection
        {
            get
            {
                // BeginSizeSelection reads this, and true means it never matches values to pick a
                // starting option.
                return (true);
            }
        }

        /**
        * Retrieve motor starting damage curve current unit.
        */
        public CurrentUnitsEnum CurrentUnit
        {
            get
            {
                // The getter reads the hot damage curve only, while the setter keeps both damage
                // curves on the same unit.
                return hotDamageCurve.GetCurrentUnit();
            }
            set
            {
                coldDamageCurve.SetCurrentUnit(value);
                hotDamageCurve.SetCurrentUnit(value);
            }
        }

        /// <summary>
        /// Only the setter is overridden, and it does not propagate to children; the getter stays
        /// inherited.
        /// </summary>
        public override bool Enabled
        {
            set
            {
                m_Enabled = (value);
            }
        }

        internal override CoordinationFaultEnum FaultType
        {
            get
            {
                // Starts as Undefined, and CopyFrom carries it to copies.
                return faultType;
            }
            set
            {
                faultType = value;
            }
        }

        /**
         * AP, The location of the label, this defines x and y offsets.
         * @return vector of information
         */
        public PointF GetAnchorPoint()
        {
            return anchorPoint;
        }

        /**
         * AP, set x and y offsets.
         * @param position new offsets
         */
        public void SetAnchorPoint(PointF position)
        {
            anchorPoint = position;
        }

        public bool MsCurveType
        {
            get
            {
                return msCurveType;
            }
            set
            {
                msCurveType = value;
                // Only motor curve 3 follows this flag.
                motorCurves[3].MsCurveType = (value);
            }
        }

        /// <summary>
        /// AP, show curve 1 value.
        /// </summary>
        public bool ShowCurve1
        {
            get
            {
                return showCurve1Value;
            }

            set
            {
                // ShowCurve1 to ShowCurve3 drive curves 0 to 2; curve 3 has no show flag here.
                showCurve1Value = value;
                motorCurves[0].ShowCurve = (value);
            }
        }

        /// <summary>
        /// AP, show curve 2 value.
        /// </summary>
        public bool ShowCurve2
        {
            get
            {
                return showCurve2Value;
            }

            set
            {
                showCurve2Value = value;
                motorCurves[1].ShowCurve = (value);
            }
        }

        /// <summary>
        /// AP, show curve 3 value.
        /// </summary>
        public bool ShowCurve3
        {
            get
            {
                return showCurve3Value;
            }

            set
            {
                showCurve3Value = value;
                motorCurves[2].ShowCurve = (value);
            }
        }

        public int Vst2
        {
            get
            {
                return (vst2Value);
            }
            set
            {
                // The stored Vst value is not handed to the curve; curve 1 is given its fixed
                // number 1 again, the same number the constructor assigned.
                vst2Value = value;
                if (null != motorCurves[1])
                {
                    motorCurves[1].CurveNumber = 1;
                }
            }
        }

        public int Vst3
        {
            get
            {
                return (vst3Value);
            }
            set
            {
                // Same pattern as Vst2, with curve 2 given its number 2 again.
                vst3Value = value;
                if (null != motorCurves[2])
                {
                    motorCurves[2].CurveNumber = 2;
                }
            }
        }

        /**
         * AP, FLA value.
         * @return FLA value
         */
        internal float GetFullLoadAmps()
        {
            // Returns the raw field, which may still be UnknownValue if IFL was never set.
            return fullLoadAmps;
        }

        public float FLA
        {
            get
            {
                // Read-only alias of IFL.
                return (GetFullLoadAmps());
            }
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // The new name goes to the base, to available motor curves, and to all four
                // thermal and damage children, whatever their availability.
                base.Name = value;
                // Update the names of all my sub-curves too.
                for (int i = 0; i < CurveCount; i++)
                {
                    if (CGraphElement.PresentAndAvailable(motorCurves[i]))
                    {
                        motorCurves[i].Name = (value);
                    }
                }
                hotThermalLimit.Name = (value);
                coldThermalLimit.Name = (value);
                hotDamageCurve.Name = (value);
                coldDamageCurve.Name = (value);
            }
        }

        [Editable]
        public string HP
        {
            get
            {
                // Kept as text; ApplyRequiredAttributes rejects "" and "0" before storing it here.
                return (horsePower);
            }
            set
            {
                horsePower = (value);
            }
        }

        public bool HP_KW
        {
            set
            {
                // true selects KW and false selects HP; there is no getter, and RatingUnits reads
                // the result.
                if (true == value)
                {
                    ratingUnits = MotorRatingUnitsEnum.KW;
                }
                else
                {
                    ratingUnits = MotorRatingUnitsEnum.HP;
                }
            }
        }

        [Editable]
        public float RatedkV
        {
            get
            {
                // Same field as KV, exposed read-only for editing.
                return (this.ratedKv);
            }
        }

        /// <summary>
        /// Units for the HP or KW element.
        /// </summary>
        [Editable]
        public MotorRatingUnitsEnum RatingUnits
        {
            get
            {
                return (ratingUnits);
            }
            set
            {
                ratingUnits = value;
            }
        }

        [Editable]
        public float IFL
        {
            get
            {
                return (fullLoadAmps);
            }
            set
            {
                // Stored, then copied to every present motor curve; GetLockRotorAmps also reads
                // this field when no override is set.
                fullLoadAmps = value;
                for (int i = 0; i < CurveCount; i++)
                {
                    if (null != motorCurves[i])
                    {
                        motorCurves[i].FullLoadAmps = (value);
                    }
                }
            }
        }

        public override bool Moving
        {
            set
            {
                base.Moving = (value);
                // Ending a move clears the size-selection mappers and moving element, so
                // SizeSelected must use them before it sets Moving to false.
                if (!value)
                {
                    sizeMapper = null;
                    positionMapper = null;
                    movingElement = null;
                }
            }
        }

        public bool MsDeviceFlag
        {
            get
            {
                return msDeviceFlag;
            }
            set
            {
                msDeviceFlag = value;

                // Set the starting type attribute.
                if (null != m_Label)
                {
                    // The start type text is shown only when the type is non-zero and this flag is
                    // set; for example, StartType 8 with the flag false hides it.
                    m_Label.EnableStrings("StartTypeString", ((int)startType != 0) && msDeviceFlag);
                }
            }
        }

        public bool MsSmoothFlag
        {
            get
            {
                return msSmoothFlag;
            }
            set
            {
                // Stored and copied to every present motor curve.
                msSmoothFlag = value;
                for (int i = 0; i < CurveCount; i++)
                {
                    if (null != motorCurves[i])
                    {
                        motorCurves[i].MsSmoothFlag = (value);
                    }
                }
            }
        }

        public float KV
        {
            get
            {
                // Reading KV or writing it changes only ratedKv; curve voltages follow only when
                // ApplyReferenceKv runs.
                return (this.ratedKv);
            }

            set
            {
                this.ratedKv = value;
            }
        }

        /// <summary>
        /// Indicator that the cold curve should be generated automatically
        /// </summary>
        public bool LockCold
        {
            get
            {
                // Reports Enabled only, though the setter also writes Available.
                return (coldThermalLimit.Enabled);
            }

            set
            {
                // Enabled and Available are set together, so turning the lock off also hides the
                // cold limit from the available and enabled curve lists.
                coldThermalLimit.Enabled = (value);

                // Set flag that indicates that the cold thermal limit is generated automatically.
                coldThermalLimit.Available = (value);
            }
        }

        /// <summary>
        /// Indicator that the hot curve should be generated automatically
        /// </summary>
        public bool LockHot
        {
            get
            {
                return (hotThermalLimit.Enabled);
            }

            set
            {
                // Mirrors LockCold for the hot thermal limit.
                hotThermalLimit.Enabled = (value);
                // Set flag that indicates that the hot thermal limit is generated automatically.
                hotThermalLimit.Available = (value);
            }
        }

        public float GetLockRotorAmps()
        {
            // Example: no override, FLA 100 A and LRC 600 give 100 × 600 / 100 = 600 A; any set
            // override is returned instead.
            if (CMathLib.FloatEqual(UnknownValue, this.lockRotorAmpsOverride))
            {
                return (fullLoadAmps * this.lockedRotorCurrentValue / 100.0F);
            }

            return (this.lockRotorAmpsOverride);
        }

        public void SetLockRotorAmps(float LRA)
        {
            // Passing UnknownValue puts GetLockRotorAmps back on the derived value; the curves
            // receive whatever value is passed.
            lockRotorAmpsOverride = LRA;
            for (int i = 0; i < CurveCount; i++)
            {
                if (null != motorCurves[i])
                {
                    motorCurves[i].LockRotorAmps = (LRA);
                }
            }
        }

        internal override LabelElement Label
        {
            get
            {
                return base.Label;
            }
            set
            {
                // Only a null label is pushed down, clearing every child's label; a non-null label
                // stays on this element alone.
                base.Label = (value);
                if (null == value)
                {
                    for (int i = 0; i < childElements.Count; i++)
                    {
                        CGraphElement graphObj = childElements[i] as CGraphElement;
                        if (null != graphObj)
                        {
                            graphObj.Label = (value);
                        }
                    }
                }
            }
        }

        [Editable]
        public float LRC
        {
            get
            {
                return (this.lockedRotorCurrentValue);
            }
            set
            {
                // The percent is stored, and each present motor curve gets it through
                // SetPercentLra.
                this.lockedRotorCurrentValue = value;
                for (int i = 0; i < CurveCount; i++)
                {
                    if (null != motorCurves[i])
                    {
                        motorCurves[i].SetPercentLra(value);
                    }
                }
            }
        }

        internal override SelectionState SelectionDrawState
        {
            get
            {
                return base.SelectionDrawState;
            }
            set
            {
                // The draw state goes to available motor curves only, not to the thermal limits or
                // damage curves.
                base.SelectionDrawState = (value);
                for (int i = 0; i < motorCurves.Length; i++)
                {
                    if (CGraphElement.PresentAndAvailable(motorCurves[i]))
                    {
                        motorCurves[i].SelectionDrawState = (value);
                    }
                }
            }
        }

        [Editable]
        public float SF
        {
            set
            {
                // The factor is stored, then passed to GetMeasuredYValue on every present motor
                // curve.
                serviceFactor = value;
                for (int i = 0; i < CurveCount; i++)
                {
                    if (null != motorCurves[i])
                    {
                        motorCurves[i].GetMeasuredYValue(value);
                    }
                }
            }
            get
            {
                return serviceFactor;
            }
        }

        [Editable]
        public float StallHotStart
        {
            get
            {
                return (stallHotStart);
            }

            set
            {
                // The hot stall time goes to the hot thermal limit's SST.
                stallHotStart = value;
                hotThermalLimit.SST = (value);
            }
        }

        [Editable]
        public float StallColdStart
        {
            get
            {
                return (stallColdStart);
            }

            set
            {
                // The cold stall time goes to the cold thermal limit's SST.
                stallColdStart = value;
                coldThermalLimit.SST = (value);
            }
        }

        [Editable]
        public string StartTypeString
        {
            get
            {
                // Example: StartType value 8 returns "Y/D"; 0 or any value outside the table
                // returns an empty string.
                int nType = (int)StartType;
                if (0 < nType && startTypeNames.Length > nType)
                {
                    return (startTypeNames[nType]);
                }
                return String.Empty;
            }
        }

        /**
         * AP, access utility for same subclasses - return array of points.
         * @return points array
         */
        public PointF[] GetTimeCurrentPoints()
        {
            // Returns the stored array itself, so a caller's changes to its points reach this
            // element.
            return (timeCurrentPoints);
        }

        [Editable]
        public String HotThermalCurveLabel
        {
            get
            {
                // Plain stored text; CopyFrom carries it to copies.
                return (hotThermalCurveLabel);
            }
            set
            {
                hotThermalCurveLabel = value;
            }
        }

        /**
         * AP, access utility for same subclasses- return another array of points.
         * @return a second points array
         */
        public PointF[] GetTimeCurrentPointsC()
        {
            // Same as GetTimeCurrentPoints, for the C-suffixed point set.
            return timeCurrentPointsC;
        }

        [Editable]
        public String ColdThermalCurveLabel
        {
            get
            {
                return (coldThermalCurveLabel);
            }
            set
            {
                coldThermalCurveLabel = value;
            }
        }

        [Editable]
        public bool StatorCurve
        {
            get
            {
                return (statorCurveValue);
            }
            set
            {
                // Stored only; PlotHotThermalCurve and PlotColdThermalCurve read it, so set it
                // before them, because changing it later does not update the damage curves.
                statorCurveValue = value;
            }
        }

        public bool PlotHotThermalCurve
        {
            set
            {
                // The damage curve is enabled and available only when both the request and
                // StatorCurve are true.
                hotDamageCurve.Enabled = (value && statorCurveValue);
                hotDamageCurve.Available = (value && statorCurveValue);
            }
        }

        public bool PlotColdThermalCurve
        {
            set
            {
                // Same rule as the hot damage curve.
                coldDamageCurve.Enabled = (value && statorCurveValue);
                coldDamageCurve.Available = (value && statorCurveValue);
            }
        }

        public MotorStartingDevicesEnum StartType
        {
            set
            {
                // Stored first, so the label check below sees the new type together with
                // MsDeviceFlag.
                startType = value;

                // Set the starting type attribute.
                if (null != m_Label)
                {
                    m_Label.EnableStrings("StartTypeString", ((int)startType != 0) && msDeviceFlag);
                }
            }
            get
            {
                return startType;
            }
        }

        public float GetAcclTime()
        {
            return this.acclTimeValue;
        }

        public void SetAcclTime(float time)
        {
            // Stored only; no curve is updated.
            this.acclTimeValue = time;
        }

        public float AcclTime1
        {
            set
            {
                acclTime1Value = value;
                // AcclTime1 to AcclTime3 set the starting time of curves 0 to 2; curve 3 is not
                // driven here.
                motorCurves[0].StartingTime = ((value));
            }

            get
            {
                return this.acclTime1Value;
            }
        }

        public float AcclTime2
        {
            set
            {
                this.acclTime2Value = value;
                motorCurves[1].StartingTime = ((value));
            }

            get
            {
                return this.acclTime2Value;
            }
        }

        public float AcclTime3
        {
            set
            {
                this.acclTime3Value = value;
                motorCurves[2].StartingTime = ((value));
            }

            get
            {
                return this.acclTime3Value;
            }
        }

        internal override bool ShowLabelInFront
        {
            get
            {
                return base.ShowLabelInFront;
            }
            set
            {
                // The front setting goes to the base, present motor curves and both thermal
                // limits; damage curves keep their own setting.
                base.ShowLabelInFront = (value);
                for (int i = 0; i < CurveCount; i++)
                {
                    if (null != motorCurves[i])
                    {
                        motorCurves[i].ShowLabelInFront = (value);
                    }
                }
                hotThermalLimit.ShowLabelInFront = (value);
                coldThermalLimit.ShowLabelInFront = (value);
            }
        }

        internal override int SizeSelected
        {
            set
            {
                // The index is stored before the range check, so it stays recorded even when no
                // option exists for it.
                m_nCurrentSize = (value);
                if ((null != m_SelectionSizes) && (value < m_SelectionSizes.Length))
                {
                    Invalidate();
                    // With mappers in place, only the moving child's value is copied back from the
                    // chosen option; without them, the whole option is copied over this element.
                    if (null != sizeMapper && null != positionMapper)
                    {
                        int k = IndexOf(movingElement);
                        CGraphElement selectedItem = ((GraphElementGroup)SelectionSizes[value]).ChildAt(k);
                        positionMapper(movingElement, sizeMapper(selectedItem));
                        movingElement.Moving = false;
                    }
                    else
                    {
                        Copy(m_SelectionSizes[value]);
                    }
                    // Store the changes.
                    OnDataChanged();
                }
                // Moving is cleared whether or not an option was applied, which also nulls the
                // mappers used above.
                Moving = false;
                // Update the hilighting of the label.
                PreserveSelection();
            }
        }

        /// <summary>
        /// This routine will evaluate if any extra properties need to be added.
        /// </summary>
        protected static void UpgradeProperties(CGraphElementProperties actProps, CGraphElementProperties dfltProps, ref bool bChanged)
        {
            // Exactly one branch runs, chosen by the first version bound that actProps is below;
            // unlike ApplyPropertyChanges there is no separate follow-on check.
            if (actProps.m_Version < 5.57018F)
            {
                // We have to do this overrides because GetDefaultStaticProperty does not have the right data in the version
                // that we are trying to get, which requires the property pages to be constructed first.
                CGraphElementProperties defaultProperty = actProps.Clone() as CGraphElementProperties;
                // Only the template clone's extra properties are cleared, so the per-curve
                // children made from it start empty.
                if (null != defaultProperty.m_ExtraProps)
                {
                    // Fix up the previous nasty versions where the extra properties will only be saved
                    // in the last curve element properties object.  We need to delete these guys.
                    defaultProperty.m_ExtraProps.Clear();
                }
                // Each motor curve child gets the template with its own DBID and display name, and
                // is cloned before the next pass, so every curve child is a separate object.
                for (int i = 0; i < CurveCount; i++)
                {
                    CGraphElementProperties curveProperty = dfltProps.ely(i);
                    defaultProperty.m_DBID = (curveProperty.m_DBID);
                    defaultProperty.m_DisplayName = (curveProperty.m_DisplayName);
                    defaultProperty.m_AcceptParentChanges = (true);
                    defaultProperty.m_ElementType = (typeof(CMotorCurveElement));
                    actProps.ReplaceOrAddChild(defaultProperty);
                    if (i < CurveCount - 1)
                    {
                        defaultProperty = defaultProperty.Clone() as CGraphElementProperties;
                    }
                }
                // Handle our stator properties which will currently contain invalid damage curve information.
                // This may be a problem if they've already moved these curves, we need to make sure the curve
                // location fields are moved appropriately (which we don't do here).
                for (int i = CurveCount; i < (CurveCount + ExtraPropertyCount); i++)
                {
                    // Children 4 to 7 start from the defaults, and those that accept parent
                    // changes also take actProps' values through Copy.
                    CGraphElementProperties curveProperty = dfltProps.ely(i);
                    if (null != curveProperty)
                    {
                        CGraphElementProperties defaultProp = curveProperty.Clone() as CGraphElementProperties;
                        if (defaultProp.m_AcceptParentChanges)
                        {
                            defaultProp.Copy(actProps);
                        }
                        actProps.ReplaceOrAddChild(defaultProp);
                    }
                }
                // The first three branches report a change so the caller can store the upgraded
                // properties.
                bChanged = (true);
            }
            else if (actProps.m_Version < 5.57023F)
            {
                // All stator curves and new motor curve 4 should accept parent changes.
                for (int i = 0; i < (CurveCount + ExtraPropertyCount); i++)
                {
                    // Children present in both the saved and default sets are updated; motor
                    // curves now accept parent changes, and children 4 to 7 are overwritten from
                    // the defaults through b.
                    CGraphElementProperties dynProps = actProps.ely(i);
                    CGraphElementProperties defaultProps = dfltProps.ely(i);
                    if ((null != dynProps) && (null != defaultProps))
                    {
                        if (i < CurveCount)
                        {
                            dynProps.m_AcceptParentChanges = (true);
                        }
                        else
                        {
                            dynProps.b(defaultProps);
                        }
                    }
                }
                bChanged = (true);
            }
            else if (actProps.m_Version < 5.57027F)
            {
                // Updated the default property for the motor curves.
                for (int i = 0; i < (CurveCount + ExtraPropertyCount); i++)
                {
                    // Motor curves get the ID format line and new label defaults, indices 4 and 5
                    // get category-only formats, and 6 and 7 are left as they are.
                    CGraphElementProperties dynProps = (CGraphElementProperties)actProps.ely(i);
                    if (null != dynProps)
                    {
                        if (i < CurveCount)
                        {
                            dynProps.SetIDFormatLine(MotorCurveLabel.MotorIdKey);
                            dynProps.m_LabelProperties.a(MotorCurveLabel.ArrowEnabled(), MotorCurveLabel.AutoLocation());
                        }
                        else if (i <= CurveCount + 1)
                        {
                            // Reached only for indices 4 and 5, the two thermal limits.
                            dynProps.SetIDFormatLine(MotorCurveLabel.MotorIdKey);
                            dynProps.m_LabelProperties.SetFormatText(MotorCurveLabel.GetCategoryOnlyFormats());
                        }
                    }
                }
                bChanged = (true);
            }
            else if (actProps.m_Version < 5.57028F)
            {
                // Updated the default property for the motor curve labels.
                CGraphElementProperties dynProps = actProps.ely(CurveCount);
                // Indices 4 and 5 get category-only formats and index 6 gets the selected-flag
                // format, each only if that child exists.
                if (null != dynProps)
                {
                    dynProps.m_LabelProperties.SetFormatText(MotorCurveLabel.GetCategoryOnlyFormats());
                }
                dynProps = actProps.ely(CurveCount + 1);
                if (null != dynProps)
                {
                    dynProps.m_LabelProperties.SetFormatText(MotorCurveLabel.GetCategoryOnlyFormats());
                }
                dynProps = actProps.ely(CurveCount + 2);
                if (null != dynProps)
                {
                    dynProps.m_LabelProperties.SetFormatText(MotorCurveLabel.IsSelectedFlag());
                }
                bChanged = (true);
            }
            else if (actProps.m_Version < 12.5002F)
            {
                // Updated the default for the cold thermal damage curve.
                CGraphElementProperties dynProps = actProps.ely(6);
                // This branch and the next leave bChanged as the caller passed it.
                if (null != dynProps)
                {
                    dynProps.m_LabelProperties.SetFormatText(MotorCurveLabel.HotLabelFormats());
                }
            }
            else if (actProps.m_Version < 12.5019F)
            {
                // Index 4 gets front and hot label settings, and index 7 gets cold curve and cold
                // label settings.
                CGraphElementProperties dynProps = actProps.ely(4);
                if (null != dynProps)
                {
                    dynProps.m_LabelProperties.a(MotorCurveLabel.IsFront(), MotorCurveLabel.HotLabelFormats());
                }
                dynProps = actProps.ely(7);
                dynProps.m_LabelProperties.a(MotorCurveLabel.ColdCurveFormats(), MotorCurveLabel.ColdLabelFormats());
            }
        }

        /// <summary>
        /// Provides the default tab for the mismatched kV warning message.
        /// </summary>
        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            // Mismatched kV warnings point to the protection tab, the same tab EditPath names.
            return (ResourceText.GetText("LordelinGr_Edit_tab_Protection"));
        }

        internal override string EditPath
        {
            get
            {
                // The edit path is built from the shared edit-tab format and the protection tab
                // text.
                return String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection"));
            }
        }
    }
}
