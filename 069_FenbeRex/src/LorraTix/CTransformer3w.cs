/*
 * Models a three-winding transformer as a graph element that plots damage, full-load-current and
 * inrush curves for whichever winding is selected as the fault side. Ratings, impedances and
 * connection types are held once per winding, and most derived values (kVA, kV, kA, PosZ) pass
 * through GetSingleSelectedRatingValue or GetPosZ, so they change when FaultSide changes.
 * FaultSide and ProtectionSide live in the properties' extra-property table rather than in fields.
 * A shared default property tree, built lazily, fixes the child-element indexes that the
 * constructor and UpgradeProperties depend on. Pickup limits are derived from pairwise winding
 * impedances rescaled to each winding's kVA.
 */
namespace LorraTix
{
    #region namespace refs
using RenvaRex;
    using System;
    using System.Collections;
    using System.Drawing;
    using FenbeRex;
    #endregion


    public partial class CTransformer3w : CTransformer
    {
        #region Constants
        /// <summary>
        /// Short type tag for this element kind, separate from the longer DefaultDeviceName that
        /// keys the saved settings.
        /// </summary>
        public const string Alias = "XFORM3W";
        /// <summary>
        /// Used as the lookup key for global and per-graph saved properties and as the name of the
        /// default property tree, so changing it detaches previously saved settings.
        /// </summary>
        internal static readonly string DefaultDeviceName = "3W Transformer Damage Curve";
        internal static readonly string DefaultDisplayName = ResourceText.GetText("3W_Transformer_Damage_Curve1");
        #endregion

        #region Static fields
        /// <summary>
        /// Stays null until AnyChildPresentAndEnabledFlag first runs, which is where it is
        /// assigned; the parent and every child property built there share this one table.
        /// </summary>
        internal static CGraphElementColorsTableEntry DefaultColorsTable = null;
        private static readonly TransformerDamageSide[] s_DamageSides = new TransformerDamageSide[] { TransformerDamageSide.Primary, TransformerDamageSide.Secondary, TransformerDamageSide.Tertiary };
        #endregion

        #region Member variables
        /// <summary>
        /// Lazily created and then shared by every instance that falls back to defaults, so editing
        /// the returned object changes the defaults for all later callers.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;
        /// <summary>
        /// Tertiary kVA starts at 30 and tertiary kV at -1; across these fields -1 marks a value
        /// that has not been set.
        /// </summary>
        protected float m_TerkVA = 30, m_TerkV = -1;
        /// <summary>
        /// The first tertiary current is read by kA when m_SystemCalculated is true; the UD variant
        /// is read otherwise.
        /// </summary>
        protected float m_TertiarykA = -1, m_UDTertiarykA = -1;
        /// <summary>
        /// Pairwise X/R ratios for the secondary-tertiary, primary-tertiary and primary-secondary
        /// winding pairs; PosXoverR combines them with the same star conversion as the impedances.
        /// </summary>
        protected float m_XoverRst = -1, m_XoverRpt = -1, m_XoverRps = -1;
        /// <summary>
        /// Set through TypeName, whose setter also derives XfrmType from this text.
        /// </summary>
        protected string m_3wType;
        /// <summary>
        /// Pairwise positive-sequence impedances between the windings; GetPosZ turns them into
        /// per-winding star values.
        /// </summary>
        protected float m_Zps = -1, m_Zpt = -1, m_Zst = -1;
        protected TransformerConnectionEnum m_TerConnectionType = TransformerConnectionEnum.Undefined;
        protected TransformerGroundingEnum m_TerGroundingType = TransformerGroundingEnum.Undefined;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds from the global default properties for this device name.
        /// </summary>
        public CTransformer3w()
            : this(CGraphProperties.DefaultGraphElementProperty(DefaultDeviceName))
        {
        }

        /// <summary>
        /// Builds from the given graph's default properties for this device name.
        /// </summary>
        public CTransformer3w(CGraphProperties GraphProps)
            : this(GraphProps.GetDefaultGraphElementProperty(DefaultDeviceName))
        {
        }

        /// <summary>
        /// The order matters: InitializeExtraProperties seeds the side keys before anything reads
        /// FaultSide, and the damage-curve array is built only after AnyChildPresentAndEnabled has
        /// created the curves. The array holds the references current when it is built, so building
        /// it earlier would capture nulls or stale curves.
        /// </summary>
        public CTransformer3w(CGraphElementProperties Properties)
            : base(Properties)
        {
            m_Properties.m_ElementType = GetType();
            InitializeExtraProperties();
            AnyChildPresentAndEnabled();
            Standard = StandardEnum.ANSI;
            m_AutoStarDamageElementType = DamageElementType.Transformer3W;
            m_DamageCurves = new CTransformerDamageCurve[] { m_MainCurve, m_ExtraCurve, m_MainCurveInfrequent, m_ExtraCurveInfrequent };
        }

        /// <summary>
        /// Creates every child element from a fixed child-property index. Indexes 0 to 5 follow the
        /// insertion order in AnyChildPresentAndEnabledFlag: FLA marker, inrush, extra curve, main
        /// curve, main infrequent, extra infrequent. The RX element reads index 6. A properties
        /// object whose child layout differs from this order binds the children to the wrong
        /// settings.
        /// </summary>
        internal void AnyChildPresentAndEnabled()
        {
            m_FLAElement = new CTransformer3wFLAElement(m_Properties.ChildProps(0), this);
            m_InrushElement = new CTransformer3wInrushElement(m_Properties.ChildProps(1), this);
            m_ExtraCurve = new CTransformer3wDamageCurve(m_Properties.ChildProps(2), this);
            // The trailing true is passed only to the two main damage curves (indexes 3 and 4);
            // the extra curves use the shorter constructor.
            m_MainCurve = new CTransformer3wDamageCurve(m_Properties.ChildProps(3), this, true);
            m_ExtraCurveInfrequent = new CTransformer3wDamageCurve(m_Properties.ChildProps(5), this);
            m_MainCurveInfrequent = new CTransformer3wDamageCurve(m_Properties.ChildProps(4), this, true);
            m_RXELement = new CRXTransformer(m_Properties.ChildProps(6), this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clone this object
        /// </summary>
        /// <returns></returns>
        internal override object Clone()
        {
            // Deep-copies the property tree first, so the clone's child elements are built from
            // their own properties instead of sharing the original's.
            CGraphElementProperties Properties = (CGraphElementProperties)this.Properties.Clone();
            // Resets the database id so the clone is not treated as the original's stored record.
            Properties.m_DBID = CGraphElement.DefaultDBID;

            CTransformer3w theClone = new CTransformer3w(Properties);
            theClone.CopySettingsFrom(this);
            return theClone;
        }

        /// <summary>
        /// Copies the base transformer state and then each tertiary and three-winding field. The
        /// Start/EndSettingValues pair brackets the whole copy, and ForceRecalculate runs last so
        /// derived curves reflect all copied values together.
        /// </summary>
        internal void CopySettingsFrom(CTransformer3w item)
        {
            StartSettingValues();
            base.CopyFrom(item);

            m_3wType = item.m_3wType;
            m_TerkVA = item.m_TerkVA;
            m_TerkV = item.m_TerkV;
            m_TertiarykA = item.m_TertiarykA;
            m_UDTertiarykA = item.m_UDTertiarykA;
            m_XoverRst = item.m_XoverRst;
            m_XoverRpt = item.m_XoverRpt;
            m_XoverRps = item.m_XoverRps;
            m_Zps = item.m_Zps;
            m_Zpt = item.m_Zpt;
            m_Zst = item.m_Zst;
            m_TerConnectionType = item.m_TerConnectionType;
            m_TerGroundingType = item.m_TerGroundingType;
            ForceRecalculate();
            EndSettingValues();
        }

        /// <summary>
        /// A three-winding source copies every tertiary field; any other element type copies only
        /// what the base class handles.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is CTransformer3w)
                CopySettingsFrom((CTransformer3w)Other);
            else
                base.Copy(Other);
        }

        /// <summary>
        /// Seeds fault side Secondary and protection side Primary only when no fault-side key
        /// exists yet, so loaded settings are not overwritten. These match the defaults the
        /// FaultSide and ProtectionSide getters return for a missing key.
        /// </summary>
        protected override void InitializeExtraProperties()
        {
            base.InitializeExtraProperties();
            if (this.m_Properties != null && !this.m_Properties.m_ExtraProps.ContainsKey(FaultSideKey))
            {
                this.m_Properties.m_ExtraProps[FaultSideKey] = TransformerDamageSide.Secondary;
                this.m_Properties.m_ExtraProps[ProtectionSideKey] = TransformerDamageSide.Primary;
            }
        }

        /// <summary>
        /// Rejects the data before the base apply runs when the fault-side kVA, the fault-side kV
        /// or the derived PosZ is zero or negative, logging which rating to fix. All three depend
        /// on FaultSide, so a value missing only for an unselected winding does not fail here.
        /// OnLayoutChanged fires only when the base apply succeeds.
        /// </summary>
        internal override bool ApplyOLElementData(IOneLineHost StarOwner)
        {
            //Check if kVA is okay
            if (this.kVA <= 0.0f)
            {
                Log(ResourceText.GetText("XFMR_Calculated_kVA_is_invalid"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                return false;
            }
            //Check if kV is okay
            if (this.kV <= 0.0f)
            {
                Log(ResourceText.GetText("XFMR_Calculated_kV_is_invalid"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                return false;
            }
            if (this.PosZ <= 0.0f)
            {
                Log(ResourceText.GetText("XFMR_Calculated_Positive_sequence_impedance_is_invalid"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                return false;
            }
            bool nRet = base.ApplyOLElementData(StarOwner);
            if (nRet) OnLayoutChanged();
            return nRet;
        }

        /// <summary>
        /// Settings older than version 6.01001 store one legacy damage-side key. Tertiary maps to
        /// protection Primary and fault Tertiary, and any other side maps to protection Primary and
        /// fault Secondary. The legacy key is then removed, and this runs before the base apply so
        /// the base sees the new keys.
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            if (6.01001F > m_Properties.m_Version)
            {
                // Check if new key exists
                object pSideType = m_Properties.m_ExtraProps[DamageSide3WKey];
                if (pSideType is TransformerDamageSide)
                {
                    TransformerDamageSide SideTypeObj = (TransformerDamageSide)pSideType;
                    if (SideTypeObj == TransformerDamageSide.Tertiary)
                    {
                        ProtectionSide = TransformerDamageSide.Primary;
                        FaultSide = TransformerDamageSide.Tertiary;
                    }
                    else // Primary and Secondary
                    {
                        ProtectionSide = TransformerDamageSide.Primary;
                        FaultSide = TransformerDamageSide.Secondary;
                    }
                    // Remove old key
                    m_Properties.m_ExtraProps.Remove(DamageSide3WKey);
                }
            }
            base.ApplyPropertyChanges();
        }

        /// <summary>
        /// Each rating attribute is optional; one that is present but zero or negative is logged
        /// and aborts with false. Attributes earlier in the sequence have already been assigned by
        /// then, so a failure can leave the element partly updated. The order is kVA, kV, then the
        /// three pairwise impedances.
        /// </summary>
        internal override bool ApplyRequiredAttributes(Hashtable Attrs, out bool bNeedLibData)
        {
            if (!base.ApplyRequiredAttributes(Attrs, out bNeedLibData)) return false;

            float fVal = 0;
            if (ProcessXMLAttribute("PrimkVA", Attrs, ref fVal))
            {
                if (0.0f >= fVal)
                {
                    Log(ResourceText.GetText("XFMR_Rated_primary_kVA_equals_zero"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                    return false;
                }
                PrimkVA = fVal;
            }

            if (ProcessXMLAttribute("SeckVA", Attrs, ref fVal))
            {
                if (0.0f >= fVal)
                {
                    Log(ResourceText.GetText("XFMR_Rated_secondary_kVA_equals_zero"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                    return false;
                }
                SeckVA = fVal;
            }
            if (ProcessXMLAttribute("TerkVA", Attrs, ref fVal))
            {
                if (0.0f >= fVal)
                {
                    Log(ResourceText.GetText("XFMR_Rated_tertiary_kVA_equals_zero"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                    return false;
                }
                TerkVA = fVal;
            }
            if (ProcessXMLAttribute("PrimkV", Attrs, ref fVal))
            {
                if (0.0f >= fVal)
                {
                    Log(ResourceText.GetText("XFMR_Rated_primary_kV_equals_zero"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                    return false;
                }
                PrimkV = fVal;
            }
            if (ProcessXMLAttribute("SeckV", Attrs, ref fVal))
            {
                if (0.0f >= fVal)
                {
                    Log(ResourceText.GetText("XFMR_Rated_secondary_kV_equals_zero"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                    return false;
                }
                SeckV = fVal;
            }
            if (ProcessXMLAttribute("TerkV", Attrs, ref fVal))
            {
                if (0.0f >= fVal)
                {
                    Log(ResourceText.GetText("XFMR_Rated_tertiary_kV_equals_zero"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                    return false;
                }
                TerkV = fVal;
            }
            if (ProcessXMLAttribute("PSPosZ", Attrs, ref fVal))
            {
                if (0.0f >= fVal)
                {
                    Log(ResourceText.GetText("XFMR_Positive_sequence_impedance_PS_equals_zero"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                    return false;
                }
                PSPosZ = fVal;
            }
            if (ProcessXMLAttribute("PTPosZ", Attrs, ref fVal))
            {
                if (0.0f >= fVal)
                {
                    Log(ResourceText.GetText("XFMR_Positive_sequence_impedance_PT_equals_zero"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                    return false;
                }
                PTPosZ = fVal;
            }
            if (ProcessXMLAttribute("STPosZ", Attrs, ref fVal))
            {
                if (0.0f >= fVal)
                {
                    Log(ResourceText.GetText("XFMR_Positive_sequence_impedance_ST_equals_zero"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                    return false;
                }
                STPosZ = fVal;
            }

            return true;
        }

        /// <summary>
        /// Without a graph or a graph load key the global or built-in defaults are used; otherwise
        /// the graph's saved properties for this element's DBID are preferred.
        /// </summary>
        internal override CGraphElementProperties DefaultProperties()
        {
            if (Graph == null || string.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
                return LoadDefaultProperties();
            return CTransformer3w.FindSavedProperties(Graph.GetSavedGraphProperties(), this);
        }

        internal override string DeviceName()
        {
            return DefaultDeviceName;
        }

        #endregion

        #region Properties
        [PropertyFlagAttribute]
        public override float BaseFLA { get { return (float)(kVA / (Math.Sqrt(3) * kV)); } }
        [PropertyFlagAttribute]
        public override float MaximumFLA { get { return m_MaxkVA; } }
        [PropertyFlagAttribute]
        public override float BaseDeratedFLA { get { return BaseFLA; } }
        [PropertyFlagAttribute]
        public override float MaximumDeratedFLA { get { return MaximumFLA; } }
        [PropertyFlagAttribute]
        public override string FLAClassName { set { base.FLAClassName = value; } get { return base.FLAClassName; } }
        /// <summary>
        /// Returns Secondary when the key is missing. Every rating getter that goes through
        /// GetSingleSelectedRatingValue, and GetPosZ, switches on this value.
        /// </summary>
        public override TransformerDamageSide FaultSide
        {
            get
            {
                if (!m_Properties.m_ExtraProps.ContainsKey(FaultSideKey))
                    return TransformerDamageSide.Secondary;
                else
                    return (TransformerDamageSide)Properties.m_ExtraProps[FaultSideKey];
            }
            set { Properties.m_ExtraProps[FaultSideKey] = value; }
        }

        /// <summary>
        /// Global saved settings win; otherwise the shared built-in tree is returned.
        /// </summary>
        internal static CGraphElementProperties LoadDefaultProperties()
        {
            CGraphElementProperties SavedSettings = CGraphProperties.FindGlobalElementProperty(DefaultDeviceName);
            if (SavedSettings != null)
                return SavedSettings;
            return AnyChildPresentAndEnabledFlag();
        }

        /// <summary>
        /// Looks up this element's DBID in the graph's saved per-element properties and falls back
        /// to the defaults when the graph, its table or the entry is absent.
        /// </summary>
        internal static CGraphElementProperties FindSavedProperties(CGraphProperties GraphProperties, CTransformer pTr)
        {
            if (GraphProperties != null && GraphProperties.m_GraphElementProps != null && GraphProperties.m_GraphElementProps.ContainsKey(pTr.DBID))
                return GraphProperties.m_GraphElementProps[pTr.DBID];
            return LoadDefaultProperties();
        }

        /// <summary>
        /// Returns the requested winding's connection and grounding, plus one "other" winding for
        /// curve-shift decisions. For primary or secondary the other winding is the remaining one
        /// of those two, but a delta tertiary takes its place. For tertiary the other is primary
        /// unless the secondary is delta. Any side not listed leaves all four outputs Undefined.
        /// </summary>
        internal override void GetGrounding(TransformerDamageSide ConnectionType, out TransformerConnectionEnum Grounding, out TransformerGroundingEnum GndType, out TransformerConnectionEnum OtherGrounding, out TransformerGroundingEnum OtherGndType)
        {
            Grounding = TransformerConnectionEnum.Undefined;
            GndType = TransformerGroundingEnum.Undefined;
            OtherGrounding = TransformerConnectionEnum.Undefined;
            OtherGndType = TransformerGroundingEnum.Undefined;

            switch (ConnectionType)
            {
                case TransformerDamageSide.Primary:
                    Grounding = PrimConnectionButton;
                    GndType = PrimGroundingType;
                    OtherGrounding = SecConnectionButton;
                    OtherGndType = SecGroundingType;
                    if (TerConnectionButton == TransformerConnectionEnum.Delta)
                    {
                        OtherGrounding = TerConnectionButton;
                        OtherGndType = TerGroundingType;
                    }
                    break;
                case TransformerDamageSide.Secondary:
                    Grounding = SecConnectionButton;
                    GndType = SecGroundingType;
                    OtherGrounding = PrimConnectionButton;
                    OtherGndType = PrimGroundingType;
                    if (TerConnectionButton == TransformerConnectionEnum.Delta)
                    {
                        OtherGrounding = TerConnectionButton;
                        OtherGndType = TerGroundingType;
                    }
                    break;
                case TransformerDamageSide.Tertiary:
                    Grounding = TerConnectionButton;
                    GndType = TerGroundingType;
                    OtherGrounding = PrimConnectionButton;
                    OtherGndType = PrimGroundingType;
                    if (SecConnectionButton == TransformerConnectionEnum.Delta)
                    {
                        OtherGrounding = SecConnectionButton;
                        OtherGndType = SecGroundingType;
                    }
                    break;
            }
        }


        /// <summary>
        /// Builds the shared default property tree on the first call and returns the same instance
        /// afterwards. The order of child insertions fixes the child indexes that
        /// AnyChildPresentAndEnabled and UpgradeProperties rely on, so inserting or reordering a
        /// child here shifts every later index.
        /// </summary>
        internal static CGraphElementProperties AnyChildPresentAndEnabledFlag()
        {
            if (s_DefaultProperty == null)
            {
                #region Parent initial values
                DefaultColorsTable = new CGraphElementColorsTableEntry(DefaultDeviceName, new CGraphElementColorFillProperty[] {
				new CGraphElementColorFillProperty(Color.Black),
				new CGraphElementColorFillProperty(Color.Green),
				new CGraphElementColorFillProperty(Color.Blue),
				new CGraphElementColorFillProperty(Color.Maroon),
				new CGraphElementColorFillProperty(Color.Navy),
				new CGraphElementColorFillProperty(Color.Black, LORDELINLineStyleEnum.Dash, 1.0f),
				new CGraphElementColorFillProperty(Color.Purple, LORDELINLineStyleEnum.Dash, 1.0f),
				new CGraphElementColorFillProperty(Color.Green, LORDELINLineStyleEnum.Dash, 1.0f),
				new CGraphElementColorFillProperty(Color.Navy, LORDELINLineStyleEnum.Dash, 1.0f),
                new CGraphElementColorFillProperty(Color.Turquoise)
                } );
                s_DefaultProperty = new CGraphElementProperties(DefaultDeviceName, DefaultDisplayName, DefaultColorsTable, LabelElement.NoStrings, typeof(CTransformer3w));
                #endregion

                #region Specific default values
                s_DefaultProperty.ShowGroundTerminal = true;
                // The extra-property table may not exist yet on a freshly built properties object,
                // so it is created before the side keys are written.
                if (s_DefaultProperty.m_ExtraProps == null)
                {
                    s_DefaultProperty.m_ExtraProps = new Hashtable();
                }
                s_DefaultProperty.m_ExtraProps[ShowOverloadKey] = true;
                s_DefaultProperty.m_ExtraProps[FaultSideKey] = TransformerDamageSide.Secondary;
                s_DefaultProperty.m_ExtraProps[ProtectionSideKey] = TransformerDamageSide.Primary;

                // FLA marker
                CGraphElementProperties ChildProperty = new CGraphElementProperties(
                    FlaMarkerElement.FlaMarkerName,
                    FlaMarkerElement.FlaMarkerDisplayName,
                    DefaultColorsTable,
                    LabelFormats.GetFlaFormatStrings(),
                    LabelFormats.GetFlaDisplayProperties(),
                    typeof(FlaMarkerElement)
                    );
                // The FLA marker and the inrush curve start disabled by default.
                ChildProperty.SetEnabled(false);
                s_DefaultProperty.InsertChildProperties(ChildProperty, 0);

                // Inrush curve
                ChildProperty = new CGraphElementProperties(
                    InrushCurveElement.InrushName,
                    InrushCurveElement.InrushDisplayName,
                    DefaultColorsTable,
                    LabelFormats.GetInrushFormatStrings(),
                    LabelFormats.GetInrushDisplayProperties(),
                    typeof(InrushCurveElement)
                    );
                ChildProperty.SetEnabled(false);
                s_DefaultProperty.InsertChildProperties(ChildProperty, 1);

                ChildProperty = new CGraphElementProperties(
                    CTransformerDamageCurve.ExtraCurveName,
                    CTransformerDamageCurve.ExtraCurveName,
                    DefaultColorsTable,
                    Transformer3wLabel.GetDefaultFormatStrings(),
                    typeof(CTransformerDamageCurve)
                    );
                // The extra curve, like both infrequent curves, is not plotted on open and has its
                // label properties disabled; it alone also sets ShowLabel.
                ChildProperty.PlotOnOpen = false;
                ChildProperty.m_LabelProperties.Enabled = false;
                ChildProperty.ShowLabel = true;
                s_DefaultProperty.InsertChildProperties(ChildProperty, 2);

                ChildProperty = new CGraphElementProperties(
                    CTransformerDamageCurve.DamageCurveName,
                    CTransformerDamageCurve.DamageCurveName,
                    DefaultColorsTable,
                    Transformer3wLabel.GetDefaultFormatStrings(),
                    typeof(CTransformerDamageCurve)
                    );
                s_DefaultProperty.InsertChildProperties(ChildProperty, 3);

                ChildProperty = new CGraphElementProperties(
                    CTransformerDamageCurve.DamageInfrequentCurveName,
                    CTransformerDamageCurve.DamageInfrequentCurveName,
                    DefaultColorsTable,
                    Transformer3wLabel.GetDefaultFormatStrings(),
                    typeof(CTransformerDamageCurve)
                    );
                ChildProperty.PlotOnOpen = false;
                ChildProperty.m_LabelProperties.Enabled = false;
                s_DefaultProperty.InsertChildProperties(ChildProperty, 4);

                ChildProperty = new CGraphElementProperties(
                    CTransformerDamageCurve.ExtraInfrequentCurveName,
                    CTransformerDamageCurve.ExtraInfrequentCurveName,
                    DefaultColorsTable,
                    Transformer3wLabel.GetDefaultFormatStrings(),
                    typeof(CTransformerDamageCurve)
                    );
                ChildProperty.PlotOnOpen = false;
                ChildProperty.m_LabelProperties.Enabled = false;
                s_DefaultProperty.InsertChildProperties(ChildProperty, 5);

                // CRXTransformer
                ChildProperty = new CGraphElementProperties(
                    CRXTransformer.s_DeviceName,
                    CRXTransformer.s_DeviceDisplayName,
                    DefaultColorsTable,
                    CRXTransformerLabel.GetDefaultFormatStrings(),
                    typeof(CRXTransformer)
                    );
                // The RX element's properties are attached through their own setter rather than
                // inserted at a child index.
                s_DefaultProperty.SetRXELementProperties(ChildProperty);
                s_DefaultProperty.SetLabelVisible(false);
                #endregion
            }
            return s_DefaultProperty;
        }
        /// <summary>
        /// Picks the fault-side current from the system-calculated set or the UD set, depending on
        /// m_SystemCalculated.
        /// </summary>
        [EditableAttribute]
        public override float kA
        {
            get
            {
                if (m_SystemCalculated)
                    return GetSingleSelectedRatingValue(m_PrimarykA, m_SecondarykA, m_TertiarykA);
                else
                    return GetSingleSelectedRatingValue(m_UDPrimarykA, m_UDSecondarykA, m_UDTertiarykA);
            }
        }
        /// <summary>
        /// In AutoStar graph mode the AutoStar voltages are used only when all three windings have
        /// valid values; if any one is invalid the stored ratings are used for every winding.
        /// </summary>
        [EditableAttribute]
        public override float kV
        {
            get
            {
                if (AutoStarGraphMode && CMathLib.ValidLogFloat(AutoStarPrimkV) && CMathLib.ValidLogFloat(AutoStarSeckV) && CMathLib.ValidLogFloat(AutoStarTerkV))
                    return GetSingleSelectedRatingValue(AutoStarPrimkV, AutoStarSeckV, AutoStarTerkV);
                else
                    return RawkV;
            }
        }
        [EditableAttribute]
        public override float kVA { get { return GetSingleSelectedRatingValue(m_PrimkVA, m_SeckVA, m_TerkVA); } }
        /// <summary>
        /// With the MVA option on, kVA is divided by 1000, so 2500 kVA reports 2.5.
        /// </summary>
        [EditableAttribute]
        public override float Rating { get { if (m_MVAButton) return kVA / 1000; else return kVA; } }

        public override float RawkV { get { return GetSingleSelectedRatingValue(m_PrimkV, m_SeckV, m_TerkV); } }

        public TransformerConnectionEnum TerConnectionButton { get { return m_TerConnectionType; } set { m_TerConnectionType = value; } }

        [EditableAttribute]
        public string TerConnectionString
        {
            // Non-wye connections use the enum name directly; wye is refined by indexing the
            // shared wye string table with the grounding enum's integer value.
            get
            {
                string value = m_TerConnectionType.ToString();
                if (m_TerConnectionType == TransformerConnectionEnum.Wye)
                {
                    value = CTransformer.s_WyeConnectionStrings[(int)m_TerGroundingType];
                }
                return value;
            }
        }

        public TransformerGroundingEnum TerGroundingType { get { return m_TerGroundingType; } set { m_TerGroundingType = value; } }
        public float TerkVA { get { return m_TerkVA; } set { m_TerkVA = value; } }
        public float TertiarykA { get { return m_TertiarykA; } set { m_TertiarykA = value; } }
        public float UDTertiarykA { get { return m_UDTertiarykA; } set { m_UDTertiarykA = value; } }
        public override float TerkV { get { return m_TerkV; } set { m_TerkV = value; } }
        /// <summary>
        /// The setter classifies the transformer as dry type when the text contains "dry" in any
        /// letter case, for example "Dry Cast"; any other text makes it liquid-filled.
        /// </summary>
        [EditableAttribute]
        public string TypeName { get { return m_3wType; } set { m_3wType = value; if (m_3wType.ToLower().IndexOf("dry") >= 0) XfrmType = TransformerTypeEnum.DryType; else XfrmType = TransformerTypeEnum.LiquidFilled; } }
        /// <summary>
        /// Derived from the three pairwise impedances for the current fault side; see GetPosZ.
        /// </summary>
        public override float PosZ { get { float Res = GetPosZ(m_Zps, m_Zpt, m_Zst); return Res; } }
        public float PSPosXoverR { get { return m_XoverRps; } set { m_XoverRps = value; } }
        public float PTPosXoverR { get { return m_XoverRpt; } set { m_XoverRpt = value; } }
        public float STPosXoverR { get { return m_XoverRst; } set { m_XoverRst = value; } }
        public float PSPosZ { get { return m_Zps; } set { m_Zps = value; } }
        public float PTPosZ { get { return m_Zpt; } set { m_Zpt = value; } }
        public float STPosZ { get { return m_Zst; } set { m_Zst = value; } }
        #endregion
        #region OverRidden Methods

        /// <summary>
        /// Recomputes the shift factor from the current fault and protection sides before the extra
        /// curve is rebuilt, and refreshes the main curve's standard strings after that. It then
        /// logs which sides were used. The shift value is logged only while the extra curve is
        /// enabled.
        /// </summary>
        public override void UpdateCurveShift()
        {
            this.ScaleFactor = GetScaleFactor(FaultSide, ProtectionSide);
            UpdateExtraCurve();
            m_MainCurve.UpdateStandardStrings();
            LogTemporaryMessage(2, string.Format(ResourceText.GetText("LordelinGr_Damage_curve_plotted_based_on_Source_Protection_on_0_and_Fault_on_1"), ProtectionSideString, FaultSideString), PlotOptionsPath);
            if (this.m_ExtraCurve.Enabled)
                LogTemporaryMessage(2, string.Format(ResourceText.GetText("LordelinGr_Damage_curve_shift_is_0"), m_MainCurve.ScaleFactor.ToString("0.0#")), PlotOptionsPath);

        }
        /// <summary>
        /// Returns 1, meaning no shift, unless curve shifting is on and Phase is 0. Otherwise the
        /// helper receives the protection-side winding, then the fault-side winding, then the
        /// remaining winding as a tie-breaker. Any protection side other than the one tested,
        /// including the fault side itself, is treated as the third winding.
        /// </summary>
        internal override float GetScaleFactor(TransformerDamageSide FaultSide, TransformerDamageSide ProtectionSide)
        {
            float shiftFactor = 1.0F;

            if (CurveShift && this.Phase == 0)
            {
                switch (FaultSide)
                {
                    case TransformerDamageSide.Primary:
                        if (ProtectionSide == TransformerDamageSide.Secondary)
                            shiftFactor = GetCurveShiftFactor(SecConnectionButton, SecGroundingType, PrimConnectionButton, PrimGroundingType, TerConnectionButton);
                        else
                            shiftFactor = GetCurveShiftFactor(TerConnectionButton, TerGroundingType, PrimConnectionButton, PrimGroundingType, SecConnectionButton);
                        break;
                    case TransformerDamageSide.Secondary:
                        if (ProtectionSide == TransformerDamageSide.Primary)
                            shiftFactor = GetCurveShiftFactor(PrimConnectionButton, PrimGroundingType, SecConnectionButton, SecGroundingType, TerConnectionButton);
                        else
                            shiftFactor = GetCurveShiftFactor(TerConnectionButton, TerGroundingType, SecConnectionButton, SecGroundingType, PrimConnectionButton);
                        break;
                    case TransformerDamageSide.Tertiary:
                        if (ProtectionSide == TransformerDamageSide.Primary)
                            shiftFactor = GetCurveShiftFactor(PrimConnectionButton, PrimGroundingType, TerConnectionButton, TerGroundingType, SecConnectionButton);
                        else
                            shiftFactor = GetCurveShiftFactor(SecConnectionButton, SecGroundingType, TerConnectionButton, TerGroundingType, PrimConnectionButton);
                        break;
                }
            }
            return shiftFactor;
        }
        /// <summary>
        /// Brings older saved properties up to the current layout through a series of version
        /// thresholds. A missing extra-property table is copied from the defaults; a legacy
        /// damage-side key is converted. Before 7.08002 the children are cleared and 0 to 3
        /// rebuilt, which must precede the label unpickling at children 2 and 3. Later steps add 4
        /// and 5, disable FLA and inrush, and add child 6. A version 7.0 file passes through every
        /// step. The base upgrade always runs last.
        /// </summary>
        internal new static void UpgradeProperties(CGraphElementProperties fromProps, ref bool bIsUpdatedVersion)
        {
            if (null != fromProps)
            {
                if (null == fromProps.m_ExtraProps)
                {
                    if (null != CTransformer3w.AnyChildPresentAndEnabledFlag().m_ExtraProps)
                    {
                        // Takes a copy of the defaults' table so that the upgraded properties and
                        // the shared defaults do not share one Hashtable instance.
                        fromProps.m_ExtraProps = (System.Collections.Hashtable)CTransformer3w.AnyChildPresentAndEnabledFlag().m_ExtraProps.Clone();
                    }
                    fromProps.SetElementPropertiesExtra(fromProps);
                }
                if (6.01001F > fromProps.m_Version && fromProps.m_ExtraProps != null)
                {
                    // Remove any TW3 specific properties if they exist
                    object pSideType = fromProps.m_ExtraProps[DamageSide3WKey];
                    if (pSideType != null)
                    {
                        // Compares by text so the legacy value converts whether it was stored as
                        // the enum or as a string.
                        if (pSideType.ToString() == TransformerDamageSide.Tertiary.ToString())
                        {
                            // Set the new keys
                            fromProps.m_ExtraProps[ProtectionSideKey] = TransformerDamageSide.Primary;
                            fromProps.m_ExtraProps[FaultSideKey] = TransformerDamageSide.Tertiary;
                        }
                        else
                        {
                            // Set the new keys
                            fromProps.m_ExtraProps[ProtectionSideKey] = TransformerDamageSide.Primary;
                            fromProps.m_ExtraProps[FaultSideKey] = TransformerDamageSide.Secondary;
                        }
                        bIsUpdatedVersion = true;
                        // Remove the key
                        fromProps.m_ExtraProps.Remove(DamageSide3WKey);
                    }
                }
                if (7.08002F > fromProps.m_Version)
                {
                    // Discards every existing child before rebuilding, so old child settings are
                    // not kept past this step.
                    fromProps.m_ChildProps.Clear();
                    AddOrModifyExtraCurvesToProps(fromProps, 0);
                    AddOrModifyExtraCurvesToProps(fromProps, 1);
                    AddOrModifyExtraCurvesToProps(fromProps, 2);
                    AddOrModifyExtraCurvesToProps(fromProps, 3);
                    bIsUpdatedVersion = true;
                }
                if (12.5003F > fromProps.m_Version)
                {
                    AddOrModifyExtraCurvesToProps(fromProps, 4);
                    AddOrModifyExtraCurvesToProps(fromProps, 5);
                    bIsUpdatedVersion = true;
                }

                if (7.08012F > fromProps.m_Version)
                {
                    CGraphElementProperties subeleProp = fromProps.ChildProps(2);
                    bIsUpdatedVersion = bIsUpdatedVersion | subeleProp.m_LabelProperties.UnPickle(Transformer3wLabel.GetDevicePropertyNames(), Transformer2wLabel.GetDetailedPropertyNames());
                    subeleProp = fromProps.ChildProps(3);
                    bIsUpdatedVersion = bIsUpdatedVersion | subeleProp.m_LabelProperties.UnPickle(Transformer3wLabel.GetDevicePropertyNames(), Transformer2wLabel.GetDetailedPropertyNames());
                }

                if (10.9004F > fromProps.m_Version)
                {
                    // Disables the FLA marker and the inrush curve, at indexes 0 and 1, for files
                    // older than 10.9004.
                    CGraphElementProperties FLAprops = fromProps.ChildProps(0);
                    FLAprops.SetEnabled(false);
                    FLAprops = fromProps.ChildProps(1);
                    FLAprops.SetEnabled(false);
                    bIsUpdatedVersion = true;
                }
                if (12.5003F > fromProps.m_Version)
                {
                    AddOrModifyExtraCurvesToProps(fromProps, 4);
                    AddOrModifyExtraCurvesToProps(fromProps, 5);
                    bIsUpdatedVersion = true;
                }
                if (12.5004F > fromProps.m_Version)
                {
                    AddOrModifyExtraCurvesToProps(fromProps, 6);
                    bIsUpdatedVersion = true;
                }
            }
            CTransformer.UpgradeProperties(fromProps, ref bIsUpdatedVersion);
        }
        #region IAutoPath interface properties
        /// <summary>
        /// Returns Primary when the key is missing; the setter writes straight into the
        /// extra-property table.
        /// </summary>
        public override TransformerDamageSide ProtectionSide
        {
            get
            {
                if (!m_Properties.m_ExtraProps.ContainsKey(ProtectionSideKey))
                    return TransformerDamageSide.Primary;
                else
                    return (TransformerDamageSide)Properties.m_ExtraProps[ProtectionSideKey];
            }
            set { Properties.m_ExtraProps[ProtectionSideKey] = value; }
        }
        #endregion
        #endregion

        #region special get functions
        /// <summary>
        /// Selects the primary, secondary or tertiary argument according to FaultSide and returns
        /// -1 for any other side, which the callers' greater-than-zero checks then reject.
        /// </summary>
        private float GetSingleSelectedRatingValue(float primRating, float secRating, float terRating)
        {
            switch (FaultSide)
            {
                case TransformerDamageSide.Primary:
                    return primRating;
                case TransformerDamageSide.Secondary:
                    return secRating;
                case TransformerDamageSide.Tertiary:
                    return terRating;
            }
            return -1;
        }
        #endregion
        /// <summary>
        /// Records the connected winding as the protection side and then lets SetFaultSide pick one
        /// of the other two windings as the fault side. The layout is refreshed afterwards even if
        /// the side did not change.
        /// </summary>
        internal override void SetConnection(TransformerDamageSide ConnectionType)
        {
            this.ProtectionSide = ConnectionType;
            switch (ProtectionSide)
            {
                case TransformerDamageSide.Primary:
                    SetFaultSide(TransformerDamageSide.Secondary, TransformerDamageSide.Tertiary);
                    break;
                case TransformerDamageSide.Secondary:
                    SetFaultSide(TransformerDamageSide.Primary, TransformerDamageSide.Tertiary);
                    break;
                case TransformerDamageSide.Tertiary:
                    SetFaultSide(TransformerDamageSide.Primary, TransformerDamageSide.Secondary);
                    break;
                default:
                    break;
            }
            OnLayoutChanged();
        }
        /// <summary>
        /// Without damage plotting, FaultSideA is simply kept. Otherwise the curves are recomputed
        /// for each candidate, and the candidate whose leftmost damage curve starts at the lower X
        /// is kept, ties going to A. Example: if A starts at 120 and B at 95, B stays selected.
        /// Both recomputations change the curves, so the last one leaves the curves computed for B.
        /// </summary>
        void SetFaultSide(TransformerDamageSide FaultSideA, TransformerDamageSide FaultSideB)
        {
            FaultSide = FaultSideA;
            if (this.PlotDamage)
            {
                this.CalculateDataPoints(StdOffset, false);
                float primVal, secVal;
                PointF OverLap = FindLowestDamageCurve().m_Curve.FirstPoint;
                primVal = OverLap.X;
                FaultSide = FaultSideB;
                this.CalculateDataPoints(StdOffset, false);
                secVal = FindLowestDamageCurve().m_Curve.FirstPoint.X;
                if (CMathLib.FloatLE(primVal, secVal, 2))
                    FaultSide = FaultSideA;
            }
        }
        /// <summary>
        /// Considers only present and enabled curves from the four-entry damage-curve array;
        /// returns null when none qualify.
        /// </summary>
        internal CTransformerDamageCurve FindLowestDamageCurve() //Returns this transformer's leftmost damage curve (the damage curve whose first point has the lowest x value)
        {
            CTransformerDamageCurve OverLap = null;
            float lowestCurve = float.MaxValue;
            foreach (CTransformerDamageCurve curve in m_DamageCurves)
            {
                if (CGraphElement.PresentAndEnabled(curve))
                {
                    if (lowestCurve > curve.m_Curve.FirstPoint.X)
                    {
                        lowestCurve = curve.m_Curve.FirstPoint.X;
                        OverLap = curve;
                    }
                }
            }
            return OverLap;
        }
        /// <summary>
        /// Returns false and leaves CurveShift unchanged for two cases: a delta winding facing a
        /// delta or solidly grounded wye, or a grounded wye (neither Open nor Undefined) facing
        /// either of those. Every other combination turns CurveShift off and returns true. Example:
        /// a wye winding with open grounding always ends with shifting disabled.
        /// </summary>
        internal override bool SetCurveShiftDisabled(TransformerDamageSide ConnectionType)
        {
            TransformerConnectionEnum windingtype = TransformerConnectionEnum.Undefined;
            TransformerGroundingEnum groundingtype = TransformerGroundingEnum.Undefined;
            TransformerConnectionEnum otherWindingType = TransformerConnectionEnum.Undefined;
            TransformerGroundingEnum otherGroundingtype = TransformerGroundingEnum.Undefined;
            GetGrounding(ConnectionType, out windingtype, out groundingtype, out otherWindingType, out otherGroundingtype);
            if (windingtype == TransformerConnectionEnum.Delta && (otherWindingType == TransformerConnectionEnum.Delta || otherWindingType == TransformerConnectionEnum.Wye && otherGroundingtype == TransformerGroundingEnum.Solid))
            {
                return false;
            }
            if (windingtype == TransformerConnectionEnum.Wye && (TransformerGroundingEnum.Open != groundingtype && TransformerGroundingEnum.Undefined != groundingtype) && (otherWindingType == TransformerConnectionEnum.Delta || otherWindingType == TransformerConnectionEnum.Wye && otherGroundingtype == TransformerGroundingEnum.Solid))
            {
                return false;
            }
            CurveShift = false;
            return true;
        }
        /// <summary>
        /// Upstream, the choice follows FaultFrequency, and Both yields the infrequent main curve's
        /// lines. Downstream, the shifted extra curve's lines are used while CurveShift is on,
        /// otherwise the main curve's. Any other direction, or an unlisted frequency, returns null.
        /// </summary>
        internal override CGraphElement GetCurveEvaluationAccordingToFrequency(AutoPathSourceDirection direction)
        {
            if (direction == AutoPathSourceDirection.Upstream)
            {
                if (FaultFrequency == TransformerFaultFrequencyEnum.Frequent)
                    return m_MainCurve.m_Lines;
                else if (FaultFrequency == TransformerFaultFrequencyEnum.Infrequent)
                    return m_MainCurve.m_Lines;
                else if (FaultFrequency == TransformerFaultFrequencyEnum.Both)
                    return m_MainCurveInfrequent.m_Lines;
            }
            else if (direction == AutoPathSourceDirection.Downstream)
            {
                if (this.CurveShift)
                    return m_ExtraCurve.m_Lines;
                else
                    return m_MainCurve.m_Lines;
            }
            return null;
        }
        /// <summary>
        /// Converts pairwise values into per-winding star values. P, S and T are each half of the
        /// two pairs touching that winding minus the opposite pair. The result is the fault
        /// winding's leg plus the other two in parallel, scaled by that winding's kVA over primary
        /// kVA. Example: PS=10, PT=12, ST=8 gives P=7, S=3, T=5; primary yields 7 + 15/8 = 8.875.
        /// </summary>
        private float GetPosZ(float PS, float PT, float ST)
        {
            float P = .5F * (PS + PT - ST);
            float S = .5F * (PS + ST - PT);
            float T = .5F * (PT + ST - PS);
            float returnValue = -1;
            switch (FaultSide)
            {
                case TransformerDamageSide.Primary:
                    returnValue = (S * T / (S + T) + P);
                    break;
                case TransformerDamageSide.Secondary:
                    returnValue = (P * T / (P + T) + S) * SeckVA / PrimkVA;
                    break;
                case TransformerDamageSide.Tertiary:
                    returnValue = (P * S / (P + S) + T) * TerkVA / PrimkVA;
                    break;
            }
            return returnValue;
        }
        public override float PosXoverR
        {
            get
            {
                // Applies the same star conversion to the pairwise X/R ratios.
                float Res = GetPosZ(m_XoverRps, m_XoverRpt, m_XoverRst);
                return Res;
            }
        }
        public override float Zt
        {
            get
            {
                {
                    // Scales PosZ down by 100, so 5.75 becomes 0.0575.
                    return PosZ / 100;
                }
            }
        }
        #region Calculation Methods
        /// <summary>
        /// Impedance seen from the source winding toward the load winding. From primary the
        /// pairwise value is returned as stored. From secondary or tertiary it is multiplied by
        /// that winding's kVA over primary kVA, so PSPosZ 8 with 500 secondary and 1000 primary kVA
        /// gives 4. Any load other than the first one tested falls to the other pair.
        /// </summary>
        public float CalculateImpedance(TransformerDamageSide source, TransformerDamageSide load)
        {
            switch (source)                                         // ex.Impedance from sorce win to load win-Under Load,Impedance from load win to source win-above Source
            {                                                       // measured from Winding 1 terminal::Winding 2/3 terminal(Shorted)
                case TransformerDamageSide.Primary:
                    if (load == TransformerDamageSide.Secondary)
                        return (this.PSPosZ);
                    else
                        return (this.PTPosZ);
                case TransformerDamageSide.Secondary:
                    if (load == TransformerDamageSide.Primary)
                        return (this.PSPosZ * (this.SeckVA / this.PrimkVA));
                    else
                        return (this.STPosZ * (this.SeckVA / this.PrimkVA));
                case TransformerDamageSide.Tertiary:
                    if (load == TransformerDamageSide.Primary)
                        return (this.PTPosZ * (this.TerkVA / this.PrimkVA));
                    else
                        return (this.STPosZ * (this.TerkVA / PrimkVA));
                default:
                    return UnknownValue;
            }
        }
        /// <summary>
        /// Upstream, the connected winding's impedance to each other winding is evaluated against
        /// the NEC 450 rule. The lower limit wins, and sWindName names that pair, ties going to the
        /// first pair. Downstream, one limit is computed from the protection side toward the
        /// connected winding, and sWindName is left as passed in. Any other direction returns 0.
        /// </summary>
        public override float CalcMaxPickupLimit(TransformerRule transformerZoneRule, AutoPathSourceDirection Direction, TransformerDamageSide ConnectionType, bool HasDownstreamProtection, bool HasSourceSideProtection, bool IsFuse, float kvLimit, ref string sWindName)
        {
            float MaxPickupLimit = 0;
            if (Direction == AutoPathSourceDirection.Upstream)
            {
                if (ConnectionType == TransformerDamageSide.Primary)
                {
                    float SecVal = 0, TerVal = 0, secMul = 0, terMul = 0;
                    SecVal = CalculateImpedance(ConnectionType, TransformerDamageSide.Secondary);
                    TerVal = CalculateImpedance(ConnectionType, TransformerDamageSide.Tertiary);
                    secMul = transformerZoneRule.GetNEC450MaxLimit(this, ConnectionType, Direction, (IsFuse ? 1 : 0), HasDownstreamProtection, HasSourceSideProtection, kvLimit, SecVal);
                    terMul = transformerZoneRule.GetNEC450MaxLimit(this, ConnectionType, Direction, (IsFuse ? 1 : 0), HasDownstreamProtection, HasSourceSideProtection, kvLimit, TerVal);
                    MaxPickupLimit = Math.Min(secMul, terMul);
                    if (secMul <= terMul)
                        sWindName = ResourceText.GetText("LordelinGr_Primary_Secondary");
                    else
                        sWindName = ResourceText.GetText("LordelinGr_Primary_Tertiary");
                }
                else if (ConnectionType == TransformerDamageSide.Secondary)
                {
                    float PriVal = 0, TerVal = 0, priMul = 0, terMul = 0;
                    PriVal = CalculateImpedance(ConnectionType, TransformerDamageSide.Primary);
                    TerVal = CalculateImpedance(ConnectionType, TransformerDamageSide.Tertiary);
                    priMul = transformerZoneRule.GetNEC450MaxLimit(this, ConnectionType, Direction, (IsFuse ? 1 : 0), HasDownstreamProtection, HasSourceSideProtection, kvLimit, PriVal);
                    terMul = transformerZoneRule.GetNEC450MaxLimit(this, ConnectionType, Direction, (IsFuse ? 1 : 0), HasDownstreamProtection, HasSourceSideProtection, kvLimit, TerVal);
                    MaxPickupLimit = Math.Min(priMul, terMul);
                    if (priMul <= terMul)
                        sWindName = ResourceText.GetText("LordelinGr_Primary_Secondary");
                    else
                        sWindName = ResourceText.GetText("LordelinGr_Secondary_Tertiary");
                }
                else if (ConnectionType == TransformerDamageSide.Tertiary)
                {
                    float SecVal = 0, PriVal = 0, secMul = 0, priMul = 0;
                    PriVal = CalculateImpedance(ConnectionType, TransformerDamageSide.Primary);
                    SecVal = CalculateImpedance(ConnectionType, TransformerDamageSide.Secondary);
                    priMul = transformerZoneRule.GetNEC450MaxLimit(this, ConnectionType, Direction, (IsFuse ? 1 : 0), HasDownstreamProtection, HasSourceSideProtection, kvLimit, PriVal);
                    secMul = transformerZoneRule.GetNEC450MaxLimit(this, ConnectionType, Direction, (IsFuse ? 1 : 0), HasDownstreamProtection, HasSourceSideProtection, kvLimit, SecVal);
                    MaxPickupLimit = Math.Min(priMul, secMul);
                    if (priMul <= secMul)
                        sWindName = ResourceText.GetText("LordelinGr_Primary_Tertiary");
                    else
                        sWindName = ResourceText.GetText("LordelinGr_Secondary_Tertiary");
                }
            }
            else if (Direction == AutoPathSourceDirection.Downstream)
            {
                float Z = CalculateImpedance(this.ProtectionSide, ConnectionType);
                MaxPickupLimit = transformerZoneRule.GetNEC450MaxLimit(this, ConnectionType, Direction, (IsFuse ? 1 : 0), HasDownstreamProtection, HasSourceSideProtection, kvLimit, Z);
            }
            return MaxPickupLimit;
        }
        #endregion
    }
}
