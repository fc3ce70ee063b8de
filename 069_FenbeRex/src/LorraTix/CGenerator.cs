/*
 * Models a generator as a graph element that owns six child elements: a slope line, total and AC
 * decrement curves, an FLA marker, a stator damage curve and an excitation point. Each child is
 * built from a numbered slot of the generator's properties. Most electrical settings are passed
 * through to the total and AC decrement curves in step, and getters read them back from the total
 * curve. Property defaults are built once and cached, and older saved versions are upgraded slot
 * by slot. The element reads rated kV and stator curve points from attributes and base kV from the
 * project. UpdateVoltage turns the chosen kV into volts for every child. The second namespace
 * holds EquationBase, an abstract curve equation whose virtual members give simple defaults.
 */
namespace LorraTix
{
using RenvaRex;
    using System;
    using System.Collections;
    using System.Drawing;
    using FenbeRex;
    
    public partial class CGenerator : FenbeRex.ElementBase, IAutoStarDamageCurve
    {
        #region Variables And Properties

        // Misc members.
        internal static readonly string DeviceTypeName        = "Generator";
        /// <summary>
        /// Read once from the resource text when the class is first used, so it reflects the
        /// resources loaded at that moment.
        /// </summary>
        internal static readonly string LocalizedDisplayName  = FenbeRex.ResourceText.GetText("LordelinGr_Generator");
        /// <summary>
        /// Stays null until GetProgrammedDefaultProperties first runs, which builds the ten-colour
        /// table and stores it here.
        /// </summary>
        internal static CGraphElementColorsTableEntry DefaultColorsEntry = null;
        public const string Alias                             = "SYNGEN";
        protected CGenDecrementCurveElement m_genACDecrementCurveElement             = null;
        protected CGenDecrementCurveElement m_genTotalDecrementCurveElement          = null;
        protected CGenSlopeLineElement      m_genSlopeLineElement                    = null;
        protected CGeneratorFlaMarkerElement m_FlaMarkerElement                      = null;
        protected CGenStatorDamageCurve     m_genStatorDamageCurve            = null;
        protected CGenExcitationPoint       m_genExcitationPoint            = null;
        protected static CGraphElementProperties s_DefaultProperty    = null;
        protected bool m_UnitskW = false;

        /// <summary>
        /// Fallback thermal capacity factor; ThermalCapKFactor ignores attempts to set it to zero,
        /// so it keeps 30 or the last non-zero value.
        /// </summary>
        protected float                     m_K               = 30.0f;
        /// <summary>
        /// Set through the write-only MVA property and returned by GetMVA, which FLA divides by kV.
        /// </summary>
        protected float                     m_kVA             = CGraphElement.UnknownValue;
        /// <summary>
        /// Holds the value given to the MW setter divided by 1000, e.g. setting 5000 stores 5.
        /// </summary>
        protected float                     m_MW              = CGraphElement.UnknownValue;

        //Stator Curve
        protected bool                      m_statorCurve                         = false;  
        /// <summary>
        /// Starts as 20 zero points; ApplyRequiredAttributes replaces it with an array sized to the
        /// number of nonzero times it finds, and keeps this array when it finds none.
        /// </summary>
        protected System.Drawing.PointF[]   m_statorCurvePoints                = new PointF[20];
        protected string                    m_StatorCurveID                    = string.Empty;

        /// <summary>
        /// Non-temporary elements fill this from the project in UpdateShortCircuitValues; it stays
        /// at the unknown value until then.
        /// </summary>
        protected float                     m_BasekV          = CGraphElement.UnknownValue;
        /// <summary>
        /// Rated machine kV set through KV; GetPlotkV and UpdateVoltage fall back to it when no bus
        /// or reference kV is usable.
        /// </summary>
        protected float                     m_RatedkV         = CGraphElement.UnknownValue;
        protected CoordinationFaultEnum     m_FaultType       = CoordinationFaultEnum.Undefined;

        #endregion

        #region Public API Functions

        /// <summary>
        /// Builds the generator from the globally registered default property for the "Generator"
        /// device type.
        /// </summary>
        public            CGenerator()
            : this(CGraphProperties.DefaultGraphElementProperty(DeviceTypeName))
        {
        }

        // For PageSetup.
        public CGenerator(CGraphProperties GraphProps)
            : this(GraphProps.GetDefaultGraphElementProperty(DeviceTypeName))
        {
        }

        /// <summary>
        /// Creates the six children in slot order 0 to 5 from the matching child properties
        /// returned by ely, each with this generator as owner. GetTripElements and
        /// ApplyPropertyChanges use the same numbers for slope line, total decrement, AC decrement,
        /// FLA marker, stator curve and excitation point.
        /// </summary>
        public CGenerator(CGraphElementProperties Properties)
            : base(Properties)
        {
            // Setup members in CGraphElement class.
            m_Properties.m_ElementType = GetType();
            // Setup members in LorraTix.CGenerator class.
            m_genSlopeLineElement      = new CGenSlopeLineElement(m_Properties.ely(0), this);
            m_genTotalDecrementCurveElement = new CGenDecrementCurveElement(m_Properties.ely(1), this);
            m_genACDecrementCurveElement    = new CGenDecrementCurveElement(m_Properties.ely(2), this);
            m_FlaMarkerElement         = new CGeneratorFlaMarkerElement(m_Properties.ely(3), this);
            m_genStatorDamageCurve            = new CGenStatorDamageCurve(m_Properties.ely(4),             this);
            m_genStatorDamageCurve.AutoStarDamageElementType = DamageElementType.Generator;
            m_genExcitationPoint            = new CGenExcitationPoint(m_Properties.ely(5),             this);
            m_genExcitationPoint.AutoStarDamageElementType = DamageElementType.Generator;
            // AutoStar Damage Curve Element related settings
            m_AutoStarDamageElementType = DamageElementType.Generator;
            // Every child is tagged as a generator damage element so AutoStar treats the whole
            // group as one generator.
            m_genSlopeLineElement.AutoStarDamageElementType = DamageElementType.Generator;
            m_genTotalDecrementCurveElement.AutoStarDamageElementType = DamageElementType.Generator;
            m_genACDecrementCurveElement.AutoStarDamageElementType = DamageElementType.Generator;
            m_FlaMarkerElement.AutoStarDamageElementType = DamageElementType.Generator;

        }

        // Copy all the data fileds except label element.
        internal void          CopyFrom(CGenerator d)
        {
            // Copies only the generator's own fields and then hands off to base.CopyFrom last.
            // Curve settings such as Xd or X/R are stored on the child curves, not in these
            // fields.
            m_FaultType      = d.m_FaultType;
            m_K              = d.m_K;
            m_kVA            = d.m_kVA;
            m_MW             = d.m_MW;
            m_UnitskW        = d.m_UnitskW;
            m_BasekV         = d.m_BasekV;
            m_RatedkV        = d.m_RatedkV;
            m_statorCurve    = d.m_statorCurve;
            m_statorCurvePoints = d.m_statorCurvePoints;
            m_StatorCurveID     = d.m_StatorCurveID;
            base.CopyFrom(d);
        }

        /// <summary>
        /// Double dispatch: the visitor's generator-specific method receives this element.
        /// </summary>
        public override void       Accept(FenbeRex.IElementVisitor V)
        {
            V.VisitGenerator(this);
        }

        public CGenDecrementCurveElement GenACDecrementCurveElement
        {
            get
            {
                return m_genACDecrementCurveElement;
            }
        }

        public CGenDecrementCurveElement GenTotalDecrementCurveElement
        {
            get
            {
                return m_genTotalDecrementCurveElement;
            }
        }

        public CGenSlopeLineElement GenSlopeLineElement
        {
            get
            {
                return m_genSlopeLineElement;
            }
        }

        public CGenStatorDamageCurve StatorDamageCurve
        {
            get
            {
                return m_genStatorDamageCurve;
            }
        }

        public CGenExcitationPoint ExcitationPoint
        {
            get
            {
                return m_genExcitationPoint;
            }
        }

        /// <summary>
        /// Clones the properties and resets the clone's DBID to the default, so the copy does not
        /// carry this element's database identity. It then constructs a fresh generator, which
        /// builds its own six children, and copies the data fields into it.
        /// </summary>
        internal override object   Clone()
        {
            CGraphElementProperties prop = (CGraphElementProperties)Properties.Clone();
            prop.m_DBID = CGraphElement.DefaultDBID;
            CGenerator newElement = new CGenerator(prop);
            newElement.CopyFrom(this);
            return newElement;
        }

        /// <summary>
        /// Another generator gets a full CopyFrom of its generator fields; any other element type
        /// gets only the base copy.
        /// </summary>
        internal override void     Copy(CGraphElement   Other)
        {
            if (Other is CGenerator)
                CopyFrom((CGenerator)Other);
            else
                base.Copy(Other);
        }

        public CurrentUnitsEnum CurrentUnit
        {
            get
            {
                return m_genStatorDamageCurve.CurrentUnit;
            }
            set
            {
                m_genStatorDamageCurve.CurrentUnit = value;
            }
        }


        #endregion

        #region Internal/Protected Functions

        /// <summary>
        /// Derives the reference voltage first, then runs the base updates.
        /// </summary>
        internal override void     ApplyDataUpdates()
        {
            // Compute the m_RatedkV.
            UpdateVoltage();

            base.ApplyDataUpdates();
        }

        /// <summary>
        /// With a one-line host, succeeds unless FLA is zero or negative, in which case it logs and
        /// returns false before touching short circuit values. Without a host it still refreshes
        /// short circuit values but returns false.
        /// </summary>
        internal override bool     ApplyOLElementData(FenbeRex.IOneLineHost StarOwner)
        {
            bool              Ret = false;

            if (StarOwner != null)
            {
                Ret             = true;
                // FLA is MVA / (√3 × kV); a non-positive rating gives a non-positive FLA and stops
                // the apply here.
                if (0.0f >= FLA)
                {
                    Log(FenbeRex.ResourceText.GetText("Rated_FLA_equals_zero"), string.Format(LorraTix.CGraphElement.s_XmlFormatEditTab, "Rating"));

                    return false;
                }

                // Update non-library updatable data as well.
                UpdateShortCircuitValues();
            }
            else
            {
                // This is to insure that the library updatable data is applied before default value override of temporary element.
                UpdateShortCircuitValues();
            }

            return Ret;
        }

        /// <summary>
        /// Returns false if the base attributes fail or if KV is present but not positive; in that
        /// case KV is not changed. A missing KV attribute leaves the current rated kV as is.
        /// </summary>
        internal override bool     ApplyRequiredAttributes(Hashtable Attrs, 
                                                                  out bool  bNeedLibData)
        {
            if(!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
                return false;

            float             v = 0.0f;


            // Non-temporary elements get BasekV from the project in UpdateShortCircuitValues, so
            // the attribute is taken out of the set before the rest of this method reads it.
            if (!Temporary)
                Attrs.Remove("BasekV");

            if (ProcessXMLAttribute("KV",      Attrs, ref v))
            {
                if (0.0f >= v)
                {
                    Log(FenbeRex.ResourceText.GetText("Rated_kV_equals_zero"), string.Format(LorraTix.CGraphElement.s_XmlFormatEditTab, "Rating"));

                    return false;
                }

                KV = v;
            }

            // Stator Curve
            float tempValue = 0;
            // Reads up to 20 pairs named Time1/Current1 … Time20/Current20 and packs each nonzero
            // time into the next free slot, with time as Y and current as X. For example Time1=10,
            // Current1=2, no Time2, Time3=5, Current3=4 gives j=2 and points (2,10),(4,5). A zero
            // or missing time skips that pair entirely.
            string key = "Time";
            string key1 = "Current";
            int j = 0;
            PointF[] pfTempStatordamageCurve = new PointF[20];
            for (int i = 0; i < 20; i++)
            {
                string TimeKey =key + Convert.ToString(i + 1);
                string CurrentKey = key1 + Convert.ToString(i + 1);

                // tempValue is reset to zero after each read, so a missing Current leaves X at 0
                // and no value carries over into the next key.
                if (ProcessXMLAttribute(TimeKey, Attrs, ref tempValue))
                {
                    if (0 != tempValue)
                    {
                        j++;
                        pfTempStatordamageCurve[j - 1].Y = tempValue;
                        tempValue = 0;

                        if (ProcessXMLAttribute(CurrentKey, Attrs, ref tempValue))
                            pfTempStatordamageCurve[j - 1].X = tempValue;
                     }
                     tempValue = 0;
                } 

            }

            // Copies only the j filled points into a new array; when no nonzero time was found,
            // the previous stator points stay in place.
            if (pfTempStatordamageCurve != null && pfTempStatordamageCurve.Length > 0 && j >0)
            {

                m_statorCurvePoints = new PointF[j];
                for (int k = 0; k < j; k++)
                {
                    m_statorCurvePoints[k] = pfTempStatordamageCurve[k];
                }

            }

            return true;
        }

        /// <summary>
        /// Re-seeds child properties from the generator's own properties for files saved before the
        /// versions checked below. It then makes sure every child's properties are present, applies
        /// each child's changes, and applies the base changes last.
        /// </summary>
        internal override void     ApplyPropertyChanges()
        {
            // Reset Curve Label/Linestyle Properties for version 5.5.701, released around August 2010.
            if(5.5701f > m_Properties.m_Version)
            {
                // Ensure the pointed element not to be changed
                m_Properties.m_UserAdjustable = true;

                // Use programmed defaults for these curves.  Leave generator defaults intact since
                // we can't detect whether the generator default properties are old generator defaults
                // or whether they are user changes.  Risk losing a user change or leaving old style default.  
                // The later is less risky than the former.
                m_genSlopeLineElement.Properties.b(m_Properties);
                // Each decrement curve and the marker take the generator's properties and then
                // have elg called on their label properties. UserAdjustable is raised before these
                // copies and cleared afterwards.
                m_genTotalDecrementCurveElement.Properties.Copy(m_Properties);
                m_genTotalDecrementCurveElement.Properties.m_LabelProperties.elg();

                m_genACDecrementCurveElement.Properties.Copy(m_Properties);
                m_genACDecrementCurveElement.Properties.m_LabelProperties.elg();

                m_FlaMarkerElement.Properties.Copy(m_Properties);
                m_FlaMarkerElement.Properties.m_LabelProperties.elg();

                m_Properties.m_UserAdjustable = false;

                m_Properties.a(m_genSlopeLineElement.Properties, 0);
                m_Properties.a(m_genTotalDecrementCurveElement.Properties, 1);
                m_Properties.a(m_genACDecrementCurveElement.Properties, 2);
                m_Properties.a(m_FlaMarkerElement.Properties, 3);
            }

            // Stator Damage Curve
            if (10.9006f > m_Properties.m_Version || 11.09f == m_Properties.m_Version)
            {
                // The stator curve, slot 4, is re-seeded for versions below 10.9006 or exactly
                // 11.09.
                m_genStatorDamageCurve.Properties.Copy(m_Properties);
                m_genStatorDamageCurve.Properties.m_LabelProperties.elg();
                m_Properties.a(m_genStatorDamageCurve.Properties, 4);
            }

            // Excitation Point
            if (10.9007f > m_Properties.m_Version || 11.09f == m_Properties.m_Version)
            {
                // The excitation point, slot 5, is re-seeded under the same pattern, with a
                // threshold of 10.9007.
                m_genExcitationPoint.Properties.Copy(m_Properties);
                m_genExcitationPoint.Properties.m_LabelProperties.elg();
                m_Properties.a(m_genExcitationPoint.Properties, 5);
            }

            // Positional correctness comes first.
            if(null==m_Properties.m_ChildProps)
                foreach(CGraphElement c in childElements2)
                    m_Properties.ReplaceOrAddChild(c.Properties);

            // Children apply their own changes before BaseApplyPropertyChanges runs for the
            // generator.
            m_genSlopeLineElement.ApplyPropertyChanges();
            m_genTotalDecrementCurveElement.ApplyPropertyChanges();
            m_genACDecrementCurveElement.ApplyPropertyChanges();
            m_FlaMarkerElement.ApplyPropertyChanges();
            m_genStatorDamageCurve.ApplyPropertyChanges();
            m_genExcitationPoint.ApplyPropertyChanges();
            BaseApplyPropertyChanges();
        }

        /// <summary>
        /// With no graph, or a graph without a load key, uses the global or programmed defaults.
        /// Otherwise it looks up saved properties for this element's DBID, which fall back to the
        /// defaults when none are stored.
        /// </summary>
        internal override CGraphElementProperties
        DefaultProperties()
        {
           if (null == Graph || string.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
	        {
                return GetDefaultProperties();
            }

         CGraphProperties      g = Graph.GetSavedGraphProperties();
            return GetSavedElementProperties(g, this);
        }

        internal override string   DeviceName()
        {
            return DeviceTypeName;
        }

        /// <summary>
        /// A non-empty index is matched against each child's GetIndex, and the first match wins. An
        /// empty index or no match defers to the base lookup.
        /// </summary>
        internal override CGraphElement           GetItem(string Index)
        {
            if(0 < Index.Length)
            {
                for(int  i = 0; i < childElements2.Count; ++i)
                {
                    CGraphElement E  = childElements2[i] as CGraphElement;

                    if(Index == E.GetIndex())
                    {
                        return E;
                    }
                }
            }

            return base.GetItem(Index);
        }

        /// <summary>
        /// Prefers the bus kV from the base lookup, then the rated kV, then the unknown value, each
        /// only if ValidLogFloat accepts it.
        /// </summary>
        internal override float    GetPlotkV(out DBID BusDbid)
        {
            float             v = BaseGetPlotkV(out BusDbid);

            if (CMathLib.ValidLogFloat(v))
            {
                return v;
            }

            return (CMathLib.ValidLogFloat(m_RatedkV)) ? m_RatedkV : CGraphElement.UnknownValue;
        }

        #endregion

        #region Static Functions

        /// <summary>
        /// Takes the programmed default child for the slot and, when present, clones it so the
        /// cached static defaults are never changed. It applies the loaded version from D to the
        /// clone and puts the clone into D.
        /// </summary>
        private static void        GetLoadedDefaultProperties(CGraphElementProperties       D, 
                                                                    ElementSlot               Slot)
        {
            CGraphElementProperties  PD = GetProgrammedDefaultProperties().ely((int)Slot);

            if(null != PD)
            {
                PD = (CGraphElementProperties)PD.Clone();
                //Support previous versions of project files
                PD.TakeLoadedVersion(D);
                D.ReplaceOrAddChild(PD);
            }
        }

        /// <summary>
        /// Upgrades a loaded property set according to its version. At most one of the first four
        /// branches runs, chosen by the lowest threshold the version falls below. The stator and
        /// excitation steps are checked separately afterwards. For example, version 5.5702 takes
        /// the second branch and then both later steps, since it is below 10.9006. ElementsChanged
        /// is only ever set to true here, never back to false.
        /// </summary>
        internal static void        UpgradeProperties(CGraphElementProperties       D, 
                                                                ref bool                      ElementsChanged)
        {
            if(null != D)
            {
                // Oldest files: all children are cleared and a clone of D itself is added as a
                // child. The total decrement, AC decrement and FLA marker defaults are then
                // loaded, and D is made non-adjustable.
                if(5.5701f > D.m_Version)
                {
                    // Clear out all the child properties.
                    D.m_ChildProps.Clear();
                    // Insert a copy of user default properties to create a backup of the original user default
                    // properties.
                    CGraphElementProperties  PD = (CGraphElementProperties)D.Clone();
                    D.ReplaceOrAddChild(PD);

                    GetLoadedDefaultProperties(D, ElementSlot.TotalDecrement);
                    GetLoadedDefaultProperties(D, ElementSlot.AcDecrement);
                    GetLoadedDefaultProperties(D, ElementSlot.FlaMarker);
                    D.m_UserAdjustable = false;
                    ElementsChanged = true;
                }
                else if(5.57026f > D.m_Version)
                {
                    // For versions from 5.5701 up to 5.57026, the slot 1 child gets an
                    // auto-location label and the total decrement display name. The AC and FLA
                    // defaults are then loaded.
                    CGraphElementProperties PD = D.ely(1);

                    if(null != PD)
                    {
                        PD.m_LabelProperties.SetFormatText(ElementLabel.AutoLocation());
                        PD.m_DisplayName = CGenDecrementCurveElement.DecrementTotalDisplayName;
                    }

                    GetLoadedDefaultProperties(D, ElementSlot.AcDecrement);
                    GetLoadedDefaultProperties(D, ElementSlot.FlaMarker);
                    ElementsChanged = true;
                }
                else if(5.5703f > D.m_Version)
                {
                    // For versions from 5.57026 up to 5.5703, the slot 2 child is renamed to the
                    // AC decrement key and display name, and the FLA defaults are loaded.
                    CGraphElementProperties PD = D.ely(2);

                    if(null != PD)
                    {
                        PD.SetName(CGenDecrementCurveElement.DecrementAcKey);
                        PD.m_DisplayName = CGenDecrementCurveElement.DecrementAcDisplayName;
                    }

                    GetLoadedDefaultProperties(D, ElementSlot.FlaMarker);
                    ElementsChanged = true;
                }
                else if(5.57035f > D.m_Version)
                {
                    // Converting from version 5.57035 to 5.5705.
                    CGraphElementProperties  PD     = D.ely(3);

                    CGeneratorFlaMarkerElement.UpgradeLabelProperties(PD, ref ElementsChanged);
                }

                // Stator Damage Curve, Default Properties Load
                if (10.9006f > D.m_Version || 11.09f == D.m_Version)
                {
                    // Loads the stator damage curve default for versions below 10.9006 or exactly
                    // 11.09.
                    GetLoadedDefaultProperties(D, ElementSlot.StatorDamageCurve);
                    ElementsChanged = true;
                }

                // Excitation Point, Default Properties Load
                if (10.9007f > D.m_Version || 11.09f == D.m_Version)
                {
                    // After loading the excitation default, the child read from ely(4) gets "{ID}"
                    // as its ID label format.
                    GetLoadedDefaultProperties(D, ElementSlot.ExcitationPoint);
                    CGraphElementProperties  PD = D.ely(4);
                    PD.m_LabelProperties.SetIDFormatText("{ID}");
                    ElementsChanged = true;
                }
            }
        }

        /// <summary>
        /// A globally registered property for "Generator" takes precedence over the programmed
        /// defaults.
        /// </summary>
        public static CGraphElementProperties GetDefaultProperties()
        {
            CGraphElementProperties D = CGraphProperties.FindGlobalElementProperty(DeviceTypeName);

            if(null != D)
            {
                return D;
            }

            return GetProgrammedDefaultProperties();
        }

        /// <summary>
        /// Returns the saved properties stored under this generator's DBID when the table has them,
        /// checked through emg; otherwise it returns the defaults.
        /// </summary>
        internal static CGraphElementProperties GetSavedElementProperties(CGraphProperties       g, 
                                                                                 CGenerator                 d)
        {
            if(null != g && null != g.m_GraphElementProps && g.m_GraphElementProps.emg(d.DBID))
            {
                return g.m_GraphElementProps.a(d.DBID);
            }

            return GetDefaultProperties();
        }

        /// <summary>
        /// Builds the defaults once and keeps them in s_DefaultProperty, setting DefaultColorsEntry
        /// on the way; later calls return the same object. Children are added in the order slope
        /// line, total decrement, AC decrement, FLA marker, stator curve, excitation point.
        /// </summary>
        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            if(null == s_DefaultProperty)
            {
                // Set the default color:
                CGraphElementColorFillProperty DF        = new CGraphElementColorFillProperty(Color.DarkRed); // 0 
                // The trailing numbers give each colour's position in the ten-entry table passed
                // to DefaultColorsEntry.
                CGraphElementColorFillProperty SDF       = new CGraphElementColorFillProperty(Color.Navy);    // 1 
                CGraphElementColorFillProperty STDF      = new CGraphElementColorFillProperty(Color.Blue);    // 2
                CGraphElementColorFillProperty TDDF      = new CGraphElementColorFillProperty(Color.DarkGreen); //3
                CGraphElementColorFillProperty acDF      = new CGraphElementColorFillProperty(Color.OrangeRed);//4
                CGraphElementColorFillProperty FmF       = new CGraphElementColorFillProperty(Color.Olive);   //5
                CGraphElementColorFillProperty statorDF  = new CGraphElementColorFillProperty(Color.Magenta);   //6
                CGraphElementColorFillProperty excF      = new CGraphElementColorFillProperty(Color.Turquoise);//7
                CGraphElementColorFillProperty ssF       = new CGraphElementColorFillProperty(Color.DarkSlateBlue);//8
                CGraphElementColorFillProperty leF       = new CGraphElementColorFillProperty(Color.Brown);//9
                DefaultColorsEntry = new CGraphElementColorsTableEntry(DeviceTypeName, new CGraphElementColorFillProperty[]{DF, SDF ,STDF, TDDF, acDF,FmF, statorDF,excF, ssF, leF});

                s_DefaultProperty = new CGraphElementProperties(DeviceTypeName,        LocalizedDisplayName,
                                                                              DefaultColorsEntry, ElementLabel.LayoutMode(), typeof(CGenerator));

                // Each child default is a clone, so changes here never reach the child classes'
                // own cached defaults.
                CGraphElementProperties     PD = CGenSlopeLineElement.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                CGraphElementProperties     TDPD = CGenDecrementCurveElement.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties; 
                CGraphElementProperties     ACPD = CGenDecrementCurveElement.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                s_DefaultProperty.ReplaceOrAddChild(PD);
                s_DefaultProperty.ReplaceOrAddChild(TDPD);
                // The AC decrement child comes from the same decrement defaults as the total
                // curve. It is renamed and given the AC display name so the two decrement children
                // carry different names.
                ACPD = ACPD.Clone() as CGraphElementProperties;
                ACPD.SetName(CGenDecrementCurveElement.DecrementAcKey);
                ACPD.m_DisplayName = CGenDecrementCurveElement.DecrementAcDisplayName;
                s_DefaultProperty.ReplaceOrAddChild(ACPD);
                s_DefaultProperty.ReplaceOrAddChild(LorraTix.CGeneratorFlaMarkerElement.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties);

                // Stator Damage Curve
                CGraphElementProperties stdPD = CGenStatorDamageCurve.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                s_DefaultProperty.ReplaceOrAddChild(stdPD);

                // Excitation Point
                CGraphElementProperties expPD = CGenExcitationPoint.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                s_DefaultProperty.ReplaceOrAddChild(expPD);

                // Hides the defaults from the tree and makes them non-adjustable.
                s_DefaultProperty.SetShowInTree(false);
                s_DefaultProperty.m_UserAdjustable = false;
            }

            return s_DefaultProperty;
        }

        /// <summary>
        /// Collects trip elements into a new list. A negative Index1 gathers from the slope line,
        /// total decrement, AC decrement and FLA marker in that order. Values 0 to 3 pick one of
        /// these four, and any other value returns an empty list.
        /// </summary>
        internal override ArrayList GetTripElements(int Index1, int Index2, DBID cdDBID)
        {
            ArrayList     R = new ArrayList();

            if(0 > Index1)
            {
                m_genSlopeLineElement.GetTripElements(R);
                m_genTotalDecrementCurveElement.GetTripElements(R);
                m_genACDecrementCurveElement.GetTripElements(R);
                m_FlaMarkerElement.GetTripElements(R);
            }
            else
            {
                switch(Index1)
                {
                case 0 :
                        m_genSlopeLineElement.GetTripElements(R);
                        break;

                case 1 :
                        m_genTotalDecrementCurveElement.GetTripElements(R);
                        break;    
                    
                case 2 :
                        m_genACDecrementCurveElement.GetTripElements(R);
                        break;
                    
                    case 3:
                        m_FlaMarkerElement.GetTripElements(R);
                        break;
                }
            }

            return R;
        }

        #endregion

        #region Attributes

        internal override CoordinationFaultEnum
                                   FaultType
        {
            get
            {
                return m_FaultType;
            }

            set
            {
                m_FaultType             = value;
            }
        }

        /// <summary>
        /// Reading uses the total decrement curve. Setting writes the flag to both decrement curves
        /// and enables or disables the excitation point to match.
        /// </summary>
        public bool                        CompoundExc
        {
            get
            {
                return m_genTotalDecrementCurveElement.IsIkpCurve;
            }

            set
            {
                m_genTotalDecrementCurveElement.IsIkpCurve              = value;
                m_genACDecrementCurveElement.IsIkpCurve                 = value;
                m_genExcitationPoint.Enabled                = value;
            }
        }

        [FenbeRex.Editable]
        public override float      BasekV
        {
            get
            {
                return m_BasekV;
            }

            set
            {
                m_BasekV                = value;
            }
        }

        /// <summary>
        /// Full load current from the stored MVA and rated kV, e.g. 10 / (1.732 × 13.8) ≈ 0.418.
        /// </summary>
        [FenbeRex.Editable]
        public float      FLA
        {
            get
            {
                return (float)(GetMVA() / (Math.Sqrt(3) * KV));
            }
        }

        /// <summary>
        /// A value of zero is ignored and the previous factor stays.
        /// </summary>
        [FenbeRex.Editable]
        public float       ThermalCapKFactor
        {
            get
            {
                return m_K;
            }

            set
            {
                if (0 != value)
                    m_K = value;
            }
        }

        /// <summary>
        /// The getter returns the total curve's UpdateMonotonicFlag result. The setter passes the
        /// value to SmoothingRadius on both decrement curves.
        /// </summary>
        public float       Ikp
        {
            get
            {
                return m_genTotalDecrementCurveElement.UpdateMonotonicFlag();
            }

            set
            {
                m_genTotalDecrementCurveElement.SmoothingRadius(value);
                m_genACDecrementCurveElement.SmoothingRadius(value);
            }
        }

        public float       ExcWithstandTime
        {
            get
            {
                return m_genExcitationPoint.ExcWithstandTime;
            }

            set
            {
                m_genExcitationPoint.ExcWithstandTime = value;
            } 
        }

        public float       ExcWithstandLimit
        {
            get
            {
                return m_genExcitationPoint.ExcWithstandLimit;
            }

            set
            {
                m_genExcitationPoint.ExcWithstandLimit = value;
            }
        }

        public float       KV
        {
            get
            {
                return m_RatedkV;
            }

            set
            {
                m_RatedkV               = value;
            }
        }

        /// <summary>
        /// Always reports an empty string, and setting it has no effect; Model below behaves the
        /// same way.
        /// </summary>
        [FenbeRex.PropertyFlag]
        public override string
                                    Manufacturer
        {
            get
            {
                return string.Empty;
            }

            set
            {
                // No effect.
            }
        }

        [FenbeRex.PropertyFlag]
        public override string
                                    Model
        {
            get
            {
                return string.Empty;
            }

            set
            {
                // No effect.
            }
        }


        public FenbeRex.LoadConditionOption    LoadConditionOpt
        {
            get
            {
                return m_genTotalDecrementCurveElement.PreFaultLoadCondition;
            }
            set
            {
                m_genTotalDecrementCurveElement.PreFaultLoadCondition = value;
                m_genACDecrementCurveElement.PreFaultLoadCondition = value;
            }
        }


        /// <summary>
        /// Entered in percent and stored per unit on the total curve, e.g. 20 becomes 0.2 and reads
        /// back as 20. The AC curve's ImpedanceValue is set to -1 instead.
        /// </summary>
        public float       X2
        {
            get
            {
                return m_genTotalDecrementCurveElement.ImpedanceValue * 100.0f;
            }

            set
            {
                // From here on, each electrical setting is written to both decrement curves, while
                // its getter reads the total curve only.
                m_genTotalDecrementCurveElement.ImpedanceValue = value * .01f;
                m_genACDecrementCurveElement.ImpedanceValue = -1.0f;
            }
        }



        public float       XOverR
        {
            get
            {
                return m_genTotalDecrementCurveElement.XrRatio;
            }

            set
            {
                m_genTotalDecrementCurveElement.XrRatio = value;
                m_genACDecrementCurveElement.XrRatio = value;
            }
        }


        public float       TDoublePrimeD0
        {
            get
            {
                return m_genTotalDecrementCurveElement.GroundReactance;
            }

            set
            {
                m_genTotalDecrementCurveElement.GroundReactance = value;
                m_genACDecrementCurveElement.GroundReactance = value;
            }
        }

        public float       TPrimeD0
        {
            get
            {
                return m_genTotalDecrementCurveElement.ResistanceValue;
            }

            set
            {
                m_genTotalDecrementCurveElement.ResistanceValue = value;
                m_genACDecrementCurveElement.ResistanceValue = value;
            }
        }

        public float       Xq
        {
            get
            {
                return m_genTotalDecrementCurveElement.QuadratureReactanceDelta;
            }

            set
            {
                m_genTotalDecrementCurveElement.QuadratureReactanceDelta = value;
                m_genACDecrementCurveElement.QuadratureReactanceDelta = value;
            }
        }

        /// <summary>
        /// The reactances XdDoublePrime, XdPrime and Xd are entered in percent and stored per unit,
        /// e.g. 150 is stored as 1.5 and read back as 150.
        /// </summary>
        public float       XdDoublePrime
        {
            get
            {
                return m_genTotalDecrementCurveElement.m_dxdu * 100.0f;
            }

            set
            {
                m_genTotalDecrementCurveElement.m_dxdu = value * .01f;
                m_genACDecrementCurveElement.m_dxdu = value * .01f;
            }
        }

        public float XdPrime
        {
            get 
            { 
                return m_genTotalDecrementCurveElement.SubtransientReactance * 100.0f; 
            }

            set 
            { 
                m_genTotalDecrementCurveElement.SubtransientReactance = value * 0.01f;
                m_genACDecrementCurveElement.SubtransientReactance = value * 0.01f;
            }
        }

        public float Xd
        {
            get 
            { 
                return m_genTotalDecrementCurveElement.TransientReactance * 100.0f; 
            }

            set 
            { 
                m_genTotalDecrementCurveElement.TransientReactance = value * 0.01f;
                m_genACDecrementCurveElement.TransientReactance = value * 0.01f;
            }
        }

        public bool      PlotACDecrementCurve
        {
            get 
            { 
                return m_genACDecrementCurveElement.Enabled; 
            }

            set 
            { 
                m_genACDecrementCurveElement.Enabled = value;
            }
        }

        public bool        PlotDecrementCurve
        {
            get 
            { 
                return m_genTotalDecrementCurveElement.Enabled; 
            }

            set 
            { 
                m_genTotalDecrementCurveElement.Enabled = value;
            }
        }

        

        public float       VoltageAngle
        {
            get
            {
                return m_genTotalDecrementCurveElement.InertiaConstant;
            }

            set
            {
                m_genTotalDecrementCurveElement.InertiaConstant               = value;
                m_genACDecrementCurveElement.InertiaConstant               = value;
            }
        }

        /// <summary>
        /// Write-only; the value goes to m_kVA, which GetMVA returns and FLA uses.
        /// </summary>
        public float       MVA
        {
            set
            {
                m_kVA                   = value;
            }
        }

        /// <summary>
        /// The setter divides by 1000 while the getter returns the stored value, e.g. setting 5000
        /// makes MW read 5.
        /// </summary>
        public float       MW
        {
            get
            {
                return m_MW;
            }

            set
            {
                m_MW                    = value / 1000;
            }
        }
        /// <summary>
        /// Returns MW scaled back up by 1000, e.g. a stored 5 gives 5000; Rating uses it in kW
        /// mode.
        /// </summary>
        internal float AnyChildPresentAndEnabledFlag()
        {
            return MW * 1000.0F;
        }
        internal float GetMVA()
        {
            return m_kVA;
        }

        /// <summary>
        /// True selects kW units. When label updates are allowed, the MWUnits tag is shown only for
        /// MW and the KWUnits tag only for kW.
        /// </summary>
        public bool          MWButton
        {
            get 
            { 
                return m_UnitskW; 
            }

            set 
            { 
                m_UnitskW = value;

                if (AllowLabelUpdate())
                {
                    m_Label.SetTagStatus("MWUnits", !value);
                    m_Label.SetTagStatus("KWUnits", value);
                }
            }
        }

        public string            MWUnits
        {
            get 
            { 
                return "MW"; 
            }
        }
        public string            KWUnits
        {
            get 
            { 
                return "kW"; 
            }
        }

        /// <summary>
        /// In AutoStar graph mode the rated kV is used; otherwise the base kV is used.
        /// </summary>
        public float NominalkV
        {
            get
            {
                if (AutoStarGraphMode)
                    return KV;

                return BasekV;
            }
        }

        /// <summary>
        /// Write-only switch that enables or disables the slope line child.
        /// </summary>
        public bool        PlotI2t
        {
            set
            {
                m_genSlopeLineElement.Enabled = value;
            }
        }

        /// <summary>
        /// In kW mode returns MW × 1000 and in MW mode returns MW, e.g. stored 5 gives 5000 or 5;
        /// RatingUnit reports the matching unit.
        /// </summary>
        [FenbeRex.Editable]
        public float       Rating
        {
            get
            {
                if (m_UnitskW) return AnyChildPresentAndEnabledFlag();
                
                else return MW;
            }
        }

        [FenbeRex.Editable]
        public GeneratorRatingUnitsEnum        RatingUnit
        {
            get
            {
                if (m_UnitskW) return GeneratorRatingUnitsEnum.kW;
                
                else return GeneratorRatingUnitsEnum.MW;
            }
        }

        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return FenbeRex.ResourceText.GetText("LordelinGr_Edit_tab_Protection");
        }

        internal override string EditPath
        {
            get
            {
                return string.Format(LorraTix.CGraphElement.s_XmlFormatEditTab, FenbeRex.ResourceText.GetText("LordelinGr_Edit_tab_Protection"));
            }
        }

        #region Stator Curve
        public PointF[] StatorCurvePoints
        {
            get
            {
                return m_statorCurvePoints;
            }
        }

        /// <summary>
        /// Setting it also makes the stator damage curve both enabled and available, so the curve
        /// follows this flag.
        /// </summary>
        [FenbeRex.Editable]
        public bool StatorCurve
        {
            get
            {
                return m_statorCurve;
            }
            set
            {
                m_statorCurve = value;

                //To display the element in the Graph and its visibility in the modules
                m_genStatorDamageCurve.Enabled = value;
                m_genStatorDamageCurve.Available = value;

            }
        }

        public string StatorCurveID
        {
            get
            {
                return m_StatorCurveID;
            }
            set
            {
                m_StatorCurveID = value;
            }
        }
        #endregion

        /// <summary>
        /// The generator's own label is always replaced. Children are cleared only when the new
        /// label is null; a non-null label is not passed on to them.
        /// </summary>
        internal override FenbeRex.LabelElement       Label
        {
            get
            {
                return base.Label;
            }
            set
            {
                base.Label          = value;
                
                if(null == value)
                {
                    m_genACDecrementCurveElement.Label = value;
                    m_genTotalDecrementCurveElement.Label = value;
                    m_genSlopeLineElement.Label               = value;
                    m_FlaMarkerElement.Label             = value;
                    m_genStatorDamageCurve.Label        = value;
                    m_genExcitationPoint.Label        = value;
                }
            }
        }

        #endregion

        // Update the short circuit values: KV, X2, Xd, Xprime, ....
        internal override void  UpdateShortCircuitValues()
        {
            // Temporary elements keep their BasekV; others read "BasekV" for this DBID from the
            // project, passing -1.0f.
            if (Temporary) return;
            BasekV          = GetProjectValue(DBID,
                                "BasekV",   -1.0f);
        }

        // This is to close the gap of state change.
        protected void                     UpdateVoltage()
        {
            // First, we decide the Reference kV to use.
            float kV = GetReferenceProjectedkV();

            // In AutoStar graph mode a valid auto-shift kV overrides the projected reference kV.
            if (AutoStarGraphMode && CMathLib.ValidLogFloat(AutoShiftkV))
            {
                kV = AutoShiftkV;
            }

            // A non-positive reference falls back to the rated kV and logs a temporary message
            // pointing to the Protection tab.
            if (0.0f >= kV)
            {
                // Use reference bus kV if we can not find reference ETAP bus,
                // use rated kV if no reference bus kV is given.
                kV = m_RatedkV;
                LogTemporaryMessage(FenbeRex.ResourceText.GetText("LordelinGr_using_machine_rated_kV_as_Reference_kV"), string.Format(LorraTix.CGraphElement.s_XmlFormatEditTab, FenbeRex.ResourceText.GetText("LordelinGr_Edit_tab_Protection")));
            }

            // Unit conversion.
            float v = CGraphElement.UnknownValue;

            // Converts kV to volts, e.g. 13.8 becomes 13800. If the kV is still not a valid log
            // value, the children receive the unknown value instead.
            if (CMathLib.ValidLogFloat(kV))
            {
                v = kV * 1000.0f;
            }

            // Set the referenceKV for all the curve segments and markers
            SetReferenceVoltage(v);
        }
    }
}

namespace FenbeRex
{
    using System.Drawing;
    using System;


    public abstract partial class      EquationBase
    {
        #region Public API
        /// <summary>
        /// Base type for curve equations; derived classes supply cloning, copying, evaluation and
        /// text, and the virtual members below give defaults.
        /// </summary>
        public abstract object Clone();
        #endregion

        #region Internal API
        /// <summary>
        /// Copies another equation's state into this one; derived classes decide which fields carry
        /// over.
        /// </summary>
        internal abstract void Copy(EquationBase  Other);
        // By default, a curve will always have a valid value @ x (regardless of ranges).
        internal abstract float
                                Evaluate(float x);

        public abstract string  ToString();

        #endregion

        #region Null Implementation
        /// <summary>
        /// Nothing to set up; all state belongs to derived classes.
        /// </summary>
        public             EquationBase()
        {
        }

        /// <summary>
        /// The default sampling is just the two end points, since a single evaluation per end is
        /// enough for a straight segment. For MinX 1 and MaxX 10 it returns (1, f(1)) and (10,
        /// f(10)).
        /// </summary>
        internal  virtual System.Drawing.PointF[]
                                GetDataPoints(float MinX, 
                                                    float MaxX)
        {
            // A reversed range gives an empty array, while equal bounds give two identical points.
            if(MinX > MaxX)
                return new PointF[0];
            
            PointF[]         Ret = new PointF[2];
            Ret[0]              = new PointF(MinX, Evaluate(MinX));
            Ret[1]              = new PointF(MaxX, Evaluate(MaxX));

            return Ret;
        }

        /// <summary>
        /// Defaults to false; derived equations override it when they apply.
        /// </summary>
        internal virtual  bool Definite()
        {
            return false;
        }

        /// <summary>
        /// EvaluateMax and EvaluateMin both default to Evaluate, so a curve without a band gives
        /// the same upper and lower value.
        /// </summary>
        internal virtual float EvaluateMax(float x)
        {
            return Evaluate(x);
        }

        internal virtual float EvaluateMin(float x)
        {
            return Evaluate(x);
        }

        internal virtual bool  InvalidAtValue(float x)
        {
            return false;
        }

        internal virtual bool  Exponential()
        {
            return false;
        }

        /// <summary>
        /// Defaults to the equation's ToString text.
        /// </summary>
        internal virtual string Name
        {
            get
            {
                return this.ToString();
            }
        }

        internal virtual bool   PointsAvailable()
        {
            return true;
        }

        internal virtual bool   IsValid
        {
            get
            {
                return true;
            }
        }

        #endregion
    }
}
