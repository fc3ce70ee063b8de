/*
 * Models a two-winding transformer damage-curve element. It binds seven child property slots to an
 * FLA marker, an inrush element, four damage curves and an RX element, and it stores impedance and
 * per-winding X/R values. Most rated quantities (kV, kA, X/R) are answered by choosing the primary
 * or secondary value according to FaultSide, which lives with ProtectionSide in the m_ExtraProps
 * table. SetConnection and the version migrations always set those two sides opposite each other.
 * Copies go through Clone, then the constructor, then CopyFrom, while UpgradeProperties migrates
 * saved property sets by version threshold before the base class upgrades them.
 */
using RenvaRex;
using System;
using System.Collections;
using System.Drawing;
using FenbeRex;

namespace LorraTix
{
    public partial class CTransformer2w : CTransformer
    {
        public const string Alias = "XFORM2W";
        /// <summary>
        /// Used as the lookup key for this element's properties in the constructors, in
        /// FindGlobalElementProperty and in the cached default set.
        /// </summary>
        internal static readonly string DefaultDeviceName = "2W Transformer Damage Curve";
        internal static readonly string DefaultDisplayName = ResourceText.GetText("2W_Transformer_Damage_Curve");
        /// <summary>
        /// Stays null until DefaultUnprotectedPropeteries first builds the colour table, and is
        /// then shared by every child property it creates.
        /// </summary>
        internal static CGraphElementColorsTableEntry DefaultColors = null;
        /// <summary>
        /// Cached shared default property set, built once on the first call to
        /// DefaultUnprotectedPropeteries and returned from then on.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;
        /// <summary>
        /// The order must match Transformer2wTypeEnum, because the XFMRType getter indexes this
        /// array with (int)m_2wType and its setter casts the matching index back to the enum.
        /// </summary>
        protected static string[] s_TypeNames = { "Liquid-Fill", "Dry", "Liquid-Fill (C57.12.80-02)", "Liquid-Fill - C57.12"};
        protected  Transformer2wTypeEnum m_2wType;

        /// <summary>
        /// Percent impedance, starting at -1.0f until set through AnsiPosZ or CopyFrom; PosZ and Zt
        /// both read it.
        /// </summary>
        protected float m_PercentZ = -1.0f;
        protected float m_XoverR = -1.0f;
        protected float m_PrimaryXoverR = -1.0f;
        /// <summary>
        /// The UD X/R values are the ones XoverR reads when m_SystemCalculated is false; the non-UD
        /// pair is read otherwise.
        /// </summary>
        protected float m_UDPrimaryXoverR = -1.0f;
        protected float m_SecondaryXoverR = -1.0f;
        protected float m_UDSecondaryXoverR = -1.0f;

        /// <summary>
        /// Chooses which half of each slash-separated token FLAClassName keeps, together with
        /// Standard.
        /// </summary>
        protected int m_FLAClass = 0;
        protected string m_FLAClassName;

        #region Constructor    
        /// <summary>
        /// Both parameterless and graph-based construction resolve default properties by
        /// DefaultDeviceName and then funnel into the properties constructor.
        /// </summary>
        public CTransformer2w()
            : this(CGraphProperties.DefaultGraphElementProperty(DefaultDeviceName))
        {
        }

        public CTransformer2w(CGraphProperties GraphProps)
            : this(GraphProps.GetDefaultGraphElementProperty(DefaultDeviceName))
        {
        }
        /// <summary>
        /// The order of steps matters: InitializeExtraProperties seeds the side keys in
        /// m_Properties, and InitializeIndividualProperties then builds the child elements from
        /// slots 0 to 6 before m_DamageCurves captures them.
        /// </summary>
        public CTransformer2w(CGraphElementProperties Properties)
            : base(Properties)
        {
            m_Properties.m_ElementType = this.GetType();

            InitializeExtraProperties();

            InitializeIndividualProperties();

            Standard = StandardEnum.Undefined;
            m_AutoStarDamageElementType = DamageElementType.Transformer2W;

            // The array captures the curve references as they are at this point, so it has to come
            // after InitializeIndividualProperties; its order (main, extra, main infrequent, extra
            // infrequent) is not the slot order.
            m_DamageCurves = new CTransformerDamageCurve[4] { m_MainCurve, m_ExtraCurve, m_MainCurveInfrequent, m_ExtraCurveInfrequent };
        }

        /// <summary>
        /// Slot layout as read here: 0 FLA marker, 1 inrush, 2 extra curve, 3 main curve, 4 main
        /// infrequent, 5 extra infrequent, 6 RX element; the true argument marks the two main
        /// curves. DefaultUnprotectedPropeteries builds slots in the same order.
        /// </summary>
        internal void InitializeIndividualProperties()
        {
            m_FLAElement = new CTransformer2wFLAElement(m_Properties.GetPropertyAt(0), this);
            m_InrushElement = new CTransformer2wInrushElement(m_Properties.GetPropertyAt(1), this);
            m_ExtraCurve = new CTransformer2wDamageCurve(m_Properties.GetPropertyAt(2), this);
            m_MainCurve = new CTransformer2wDamageCurve(m_Properties.GetPropertyAt(3), this, true);
            m_ExtraCurveInfrequent = new CTransformer2wDamageCurve(m_Properties.GetPropertyAt(5), this);
            m_MainCurveInfrequent = new CTransformer2wDamageCurve(m_Properties.GetPropertyAt(4), this, true);
            m_RXELement = new CRXTransformer(m_Properties.GetPropertyAt(6), this);
        }
        #endregion
        /// <summary>
        /// Deep-copies the property set and resets its DBID to DefaultDBID, so the new object does
        /// not carry the source's database id; CopyFrom then transfers the field values.
        /// </summary>
        internal override object Clone()
        {
            CGraphElementProperties stngs = (CGraphElementProperties)Properties.Clone();
            stngs.m_DBID = DefaultDBID;
            CTransformer2w newObj = new CTransformer2w(stngs);
            newObj.CopyFrom(this);
            return newObj;
        }

        /// <summary>
        /// Base and derived field copies are bracketed by StartSettingValues and EndSettingValues,
        /// so all the values are written as one batch.
        /// </summary>
        internal void CopyFrom(CTransformer2w Other)
        {
            StartSettingValues();
            base.CopyFrom(Other);

            m_PercentZ = Other.m_PercentZ;
            m_XoverR = Other.m_XoverR;
            m_PrimaryXoverR = Other.m_PrimaryXoverR;
            m_UDPrimaryXoverR = Other.m_UDPrimaryXoverR;
            m_SecondaryXoverR = Other.m_SecondaryXoverR;
            m_UDSecondaryXoverR = Other.m_UDSecondaryXoverR;
            m_CoreType = Other.CoreType;

            m_FLAClass = Other.m_FLAClass;
            m_FLAClassName = Other.m_FLAClassName;

            EndSettingValues();
        }

        /// <summary>
        /// Uses the typed copy for another two-winding transformer, so the impedance, X/R and FLA
        /// fields come along; any other element type gets only the base copy.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is CTransformer2w)
            {
                CopyFrom((CTransformer2w)Other);
            }
            else
            {
                base.Copy (Other);
            }
        }

        /// <summary>
        /// Seeds both side keys only when FaultSideKey is absent, giving Secondary fault and
        /// Primary protection. If FaultSideKey exists but ProtectionSideKey does not, nothing is
        /// written, and the ProtectionSide getter falls back to Primary.
        /// </summary>
        protected override void InitializeExtraProperties()
        {
            base.InitializeExtraProperties();
            if (m_Properties != null && !m_Properties.m_ExtraProps.ContainsKey(FaultSideKey))
            {
                m_Properties.m_ExtraProps[FaultSideKey] = TransformerDamageSide.Secondary;
                m_Properties.m_ExtraProps[ProtectionSideKey] = TransformerDamageSide.Primary;
            }  
        }
        #region overriding abstract methods

        /// <summary>
        /// Delegates to the rule's NEC 450 limit, passing the fuse flag as 1 or 0 and this
        /// transformer's percent impedance (PosZ).
        /// </summary>
        public override float CalcMaxPickupLimit(
            TransformerRule transformerZoneRule,
            AutoPathSourceDirection Direction,
            TransformerDamageSide ConnectionType,
            bool HasDownstreamProtection,
            bool HasSourceSideProtection,
            bool IsFuse,
            float kvLimit,
            ref string sWindName)
        {
            return transformerZoneRule.GetNEC450MaxLimit(
              this,
              ConnectionType,
              Direction,
              IsFuse ? 1 : 0,
              HasDownstreamProtection,
              HasSourceSideProtection,
              kvLimit,
              PosZ);
        }
        #endregion

        /// <summary>
        /// AnsiMVA, MVA and PrimkVA all read and write the same primary kVA value.
        /// </summary>
        public float AnsiMVA
        {
            get { return MVA; }
            set
            { MVA = value; }
        }

        public float MVA
        {
            get { return this.PrimkVA; }
            set { PrimkVA = value; }
        }

        /// <summary>
        /// Writes the field that PosXoverR returns.
        /// </summary>
        public float AnsiPosXR
        {
            get { return m_XoverR; }
            set { m_XoverR = value; }
        }

        /// <summary>
        /// Read-only view of m_PercentZ; AnsiPosZ is the writable accessor for the same field.
        /// </summary>
        public override float PosZ
        {
            get
            {
                return m_PercentZ;
            }
        }

        public float AnsiPosZ
        {
            get
            {
                return m_PercentZ;
            }
            set
            {
                m_PercentZ = value;
            }
        }

        public float PrimaryXoverR
        {
            get { return m_PrimaryXoverR; }
            set { m_PrimaryXoverR = value; }
        }

        public int FLAClass
        {
            get { return m_FLAClass; }
            set
            {
                m_FLAClass = value;
               
            }
        }

        /// <summary>
        /// Example with value "A/B|C/D": sA is {A,B} and sb is {C,D}. ANSI with FLAClass 1, or IEC
        /// with FLAClass 0, gives "A C"; every other combination gives "B D". "OW/A" is kept whole
        /// as its own first token. An empty value leaves the previous name unchanged. sTokens[1] is
        /// read unconditionally, so the value must contain a '|'.
        /// </summary>
        [Editable]
        public override string FLAClassName
        {
            get { return m_FLAClassName; }
            set {
               
                string sValue = value;
                if (sValue == string.Empty) return;
                string[] sTokens = sValue.Split('|');
                string[] sA = sTokens[0].Split('/');
                if (sTokens[0] == "OW/A")
                    sA = new string[]{sTokens[0]};
                string [] sb = sTokens[1].Split('/');
                m_FLAClassName = string.Empty;
                if ((FLAClass == 1 && Standard == StandardEnum.ANSI) || (FLAClass == 0 && Standard == StandardEnum.IEC))
                {
                    m_FLAClassName = sA[0] + " " + sb[0];
                    return;
                }
                m_FLAClassName = sA[sA.Length - 1] + " " + sb[sb.Length - 1];
               
            }
        }

        /// <summary>
        /// Falls back to Primary when the key is missing, which matches the default seeded by
        /// InitializeExtraProperties.
        /// </summary>
        public override TransformerDamageSide ProtectionSide
        {
            get
            {
                if (!m_Properties.m_ExtraProps.ContainsKey(ProtectionSideKey))
                {
                    return TransformerDamageSide.Primary;
                }
                return (TransformerDamageSide)Properties.m_ExtraProps[ProtectionSideKey];
            }
            set
            {
                Properties.m_ExtraProps[ProtectionSideKey] = value;
            }
        }

        /// <summary>
        /// Does nothing when the side is already set; otherwise it puts the fault on the opposite
        /// winding and refreshes the layout. Example: Secondary gives fault Primary. Any value
        /// other than Primary, including Undefined, also gives fault Primary.
        /// </summary>
        internal override void SetConnection(TransformerDamageSide ConnectionType)
        {
            if (ProtectionSide != ConnectionType)
            {
                ProtectionSide = ConnectionType;

                if (ConnectionType == TransformerDamageSide.Primary)
                {
                    FaultSide = TransformerDamageSide.Secondary;
                }
                else
                {
                    FaultSide = TransformerDamageSide.Primary;
                }

                OnLayoutChanged();
            }
        }

        /// <summary>
        /// Chooses which curve's lines are evaluated. Null comes back for a standard other than
        /// ANSI or IEC, for a direction other than upstream or downstream, and for ANSI upstream
        /// with a FaultFrequency outside the three handled values.
        /// </summary>
        internal override CGraphElement GetCurveEvaluationAccordingToFrequency(AutoPathSourceDirection direction)
        {
            if (Standard == StandardEnum.ANSI)
            {
                if (direction == AutoPathSourceDirection.Upstream)
                {
                    // For ANSI upstream, Frequent and Infrequent both use the main curve, and only
                    // Both uses the infrequent main curve.
                    if (FaultFrequency == TransformerFaultFrequencyEnum.Frequent)
                        return m_MainCurve.m_Lines;
                    else if (FaultFrequency == TransformerFaultFrequencyEnum.Infrequent)
                        return m_MainCurve.m_Lines;
                    else if (FaultFrequency == TransformerFaultFrequencyEnum.Both)
                        return m_MainCurveInfrequent.m_Lines;

                }
                else if (direction == AutoPathSourceDirection.Downstream)
                {
                    // Downstream uses the extra curve when CurveShift is on; UpdateCurveShift
                    // refreshes that curve through UpdateExtraCurve after setting ScaleFactor.
                    if (CurveShift)
                        return m_ExtraCurve.m_Lines;
                    else
                        return m_MainCurve.m_Lines;
                }
            }
            else if (Standard == StandardEnum.IEC)
            {
                if (direction == AutoPathSourceDirection.Upstream)
                {
                    // IEC upstream ignores FaultFrequency and uses only the main curve.
                    return m_MainCurve.m_Lines;
                }
                else if (direction == AutoPathSourceDirection.Downstream)
                {
                    if (CurveShift)
                        return m_ExtraCurve.m_Lines;
                    else
                        return m_MainCurve.m_Lines;

                }
            }
            return null;
        }

        internal override bool ApplyRequiredAttributes(Hashtable Attrs, out bool bNeedLibData)
        {
            // When the base rejects the attributes, the table is returned untouched and TypeName
            // stays in it.
            if (!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
            {
                return false;
            }
            //remove typename attribute, cause we dont need to save this property. - we will use it to create the object in the current version.
            Attrs.Remove("TypeName");
            return true;
        }

        /// <summary>
        /// Each check logs a message pointing to the Rating edit tab and returns false before
        /// StarOwner is consulted. kV is -1.0f when FaultSide is undefined, so that case is
        /// rejected by the second check.
        /// </summary>
        internal override bool ApplyOLElementData(IOneLineHost StarOwner)
        {
            if (kVA <= 0 || ZBasekVA <= 0)
            {
                Log(ResourceText.GetText("XFMR_Rated_kVA_equals_zero"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                return false;
            }
            if (kV <= 0)
            {
                Log(string.Format(ResourceText.GetText("XFMR_Rated_kV_equals_zero"), DamageSideString), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                return false;
            }
            if (PosZ <= 0)
            {
                Log(ResourceText.GetText("XFMR_Positive_sequence_impedance_equals_zero"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                return false;
            }

            bool bPropertyChange = StarOwner.ApplyOLElementData(this);
            // The &= operator does not short-circuit, so the base update runs even when StarOwner
            // reported no change; the layout is refreshed only when both report true.
            bPropertyChange &= base.ApplyOLElementData(StarOwner);

            if (bPropertyChange)
            {
                OnLayoutChanged();
            }

            return bPropertyChange;
        }

        /// <summary>
        /// For property sets older than 6.01001, the single legacy damage side is translated into
        /// the two side keys, with the sides swapped. Example: a stored Primary becomes protection
        /// Secondary and fault Primary. The legacy key is removed only when it held a
        /// TransformerDamageSide; the base changes always run afterwards.
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            if (6.01001f > m_Properties.m_Version) 
            {
                object otmp  = m_Properties.m_ExtraProps[CTransformer.DamageSide2WKey];

                if (otmp != null && otmp is TransformerDamageSide)
                {
                    TransformerDamageSide ptmp = (TransformerDamageSide)otmp;



                    if (ptmp == TransformerDamageSide.Primary)
                    {
                        ProtectionSide = TransformerDamageSide.Secondary;
                        FaultSide = TransformerDamageSide.Primary;
                    }
                    else
                    {
                        ProtectionSide = TransformerDamageSide.Primary;
                        FaultSide = TransformerDamageSide.Secondary;
                    }


                    m_Properties.m_ExtraProps.Remove(CTransformer.DamageSide2WKey);
                }          
              
            }
            base.ApplyPropertyChanges();
        }
        #region Specialized Properties for Star ANSI

        public float UDPrimaryXoverR
        {
            get { return m_UDPrimaryXoverR; }
            set { m_UDPrimaryXoverR = value; }
        }

        #region Specialized Properties for WTC IEEE
        /// <summary>
        /// The secondary kVA reports the primary kVA through kVA, and its setter discards the
        /// value.
        /// </summary>
        public override float SeckVA
        {
            get { return this.kVA; }
            set { }
        }

        /// <summary>
        /// Reports MaxkVA for the secondary side, and writes are ignored.
        /// </summary>
        public override float SecMaxkVA
        {
            get { return this.MaxkVA; }
            set { }
        }
        #endregion

        public float SecondaryXoverR
        {
            get { return m_SecondaryXoverR; }
            set { m_SecondaryXoverR = value; }
        }

        public float UDSecondaryXoverR
        {
            get { return m_UDSecondaryXoverR; }
            set { m_UDSecondaryXoverR = value; }
        }

        #endregion

        #region Defaults
        /// <summary>
        /// Without a graph or a load key, falls back to the global or built-in defaults; otherwise
        /// it looks up this element's DBID in the saved graph properties.
        /// </summary>
        internal override CGraphElementProperties DefaultProperties()
        {
            if (Graph == null || string.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
            {
                return GetFallbackProperties();
            }
            else
            {
                return GetPropertiesFor(Graph.GetSavedGraphProperties(), this);
            }
        }

        internal override string DeviceName()
        {
            return DefaultDeviceName;
        }
        /// <summary>
        /// Falls back to Secondary when the key is missing. GetValueOnFaultSide reads this for
        /// every fault-side-dependent quantity.
        /// </summary>
        public override TransformerDamageSide FaultSide
        {
            get
            {
                if (!m_Properties.m_ExtraProps.ContainsKey(FaultSideKey))
                {
                    return TransformerDamageSide.Secondary;
                }
                return (TransformerDamageSide)Properties.m_ExtraProps[FaultSideKey];
            }
            set
            {
                Properties.m_ExtraProps[FaultSideKey] = value;
            }

        }

        #region Back For Compatibility

        /// <summary>
        /// Back for compatibility, if not found in the graph properties..
        /// </summary>
        internal static CGraphElementProperties GetFallbackProperties()
        {
            // Looks for a global entry under DefaultDeviceName first, and uses the lazily built
            // built-in defaults when none exists.
            CGraphElementProperties default_props = CGraphProperties.FindGlobalElementProperty(DefaultDeviceName);
            if (default_props == null)
            {
                return DefaultUnprotectedPropeteries();

            }
            return default_props;
        }

        /// <summary>
        /// Returns the per-DBID entry when the graph properties contain it; a null graph, a null
        /// table or a missing DBID all fall back to GetFallbackProperties.
        /// </summary>
        internal static CGraphElementProperties GetPropertiesFor(CGraphProperties Graph_Props, CTransformer thisObj)
        {
            if (!(Graph_Props == null) && Graph_Props.m_GraphElementProps != null
                                                       && Graph_Props.m_GraphElementProps.Contains(thisObj.DBID))
            {
                return Graph_Props.m_GraphElementProps.Get(thisObj.DBID);
            }
            return GetFallbackProperties();
        
        }

        #endregion

        /// <summary>
        /// All four outputs start Undefined and stay that way for any connection other than Primary
        /// or Secondary. The Other pair always describes the opposite winding from the requested
        /// one.
        /// </summary>
        internal override void GetGrounding(
              TransformerDamageSide ConnectionType,
            out TransformerConnectionEnum Grounding,
            out TransformerGroundingEnum GndType,
            out TransformerConnectionEnum OtherGrounding,
            out TransformerGroundingEnum OtherGndType)
        {
            Grounding = TransformerConnectionEnum.Undefined;
            GndType = TransformerGroundingEnum.Undefined;
            OtherGrounding = TransformerConnectionEnum.Undefined;
            OtherGndType = TransformerGroundingEnum.Undefined;

            switch (ConnectionType)
            {

                case TransformerDamageSide.Primary:
                    {
                        Grounding = PrimConnectionButton;
                        GndType = PrimGroundingType;
                        OtherGrounding = SecConnectionButton;
                        OtherGndType = SecGroundingType;
                        break;
                    }
                case TransformerDamageSide.Secondary:
                    {
                        Grounding = SecConnectionButton;
                        GndType = SecGroundingType;
                        OtherGrounding = PrimConnectionButton;
                        OtherGndType = PrimGroundingType;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        #endregion

        /// <summary>
        /// Builds the shared default set on the first call and returns the same instance on later
        /// calls. Its slots follow the layout InitializeIndividualProperties reads, and every child
        /// shares the ten-entry DefaultColors table.
        /// </summary>
        internal static CGraphElementProperties DefaultUnprotectedPropeteries()
        {
            if (s_DefaultProperty == null)
            {
                DefaultColors = new CGraphElementColorsTableEntry(DefaultDeviceName,
                    new CGraphElementColorFillProperty(Color.Navy),
                    new CGraphElementColorFillProperty(Color.Green),
                    new CGraphElementColorFillProperty(Color.Blue),
                    new CGraphElementColorFillProperty(Color.Black),
                    new CGraphElementColorFillProperty(Color.Black, LORDELINLineStyleEnum.Dash, 1.0f),
                    new CGraphElementColorFillProperty(Color.Maroon, LORDELINLineStyleEnum.Dash, 1.0f),
                    new CGraphElementColorFillProperty(Color.Fuchsia, LORDELINLineStyleEnum.Dash, 1.0f),
                    new CGraphElementColorFillProperty(Color.Olive),
                    new CGraphElementColorFillProperty(Color.Orange),
                    new CGraphElementColorFillProperty(Color.Turquoise));
          
                s_DefaultProperty = new CGraphElementProperties(DefaultDeviceName, DefaultDisplayName,
                    DefaultColors, LabelElement.NoStrings, typeof(CTransformer2w));
                s_DefaultProperty.m_IsWTCObject = true;

                // Guards against the constructor leaving the extra-properties table null before
                // the defaults are written into it.
                if (s_DefaultProperty.m_ExtraProps == null)
                {
                    s_DefaultProperty.m_ExtraProps = new System.Collections.Hashtable();
                }

                // Seeds the same side defaults as InitializeExtraProperties: fault Secondary,
                // protection Primary.
                s_DefaultProperty.m_ExtraProps[ShowOverloadKey] = true;
                s_DefaultProperty.m_ExtraProps[FaultSideKey] = TransformerDamageSide.Secondary;
                s_DefaultProperty.m_ExtraProps[ProtectionSideKey] = TransformerDamageSide.Primary;

                CGraphElementProperties default_fla_props = new
                    CGraphElementProperties(
                      FlaMarkerElement.FlaMarkerName,
                      FlaMarkerElement.FlaMarkerDisplayName,
                      DefaultColors,
                      LabelFormats.GetDefaultFLAFormatStrings(),
                      LabelFormats.GetDefaultElementLabelStrings(),
                      typeof(FlaMarkerElement));

                // The FLA marker and the inrush element start with WDM selection off;
                // UpgradeProperties applies the same setting to sets older than 10.9004.
                default_fla_props.SetWdmSelected(false);

                s_DefaultProperty.SetPropertyAt(default_fla_props, 0);

                CGraphElementProperties default_inrush_props = new
                    CGraphElementProperties(
                      InrushCurveElement.InrushName,
                      InrushCurveElement.InrushDisplayName,
                      DefaultColors,
                      LabelFormats.GetDefaultInrushFormatStrings(),
                      LabelFormats.GetDefaultInrushLabelStrings(),
                      typeof(InrushCurveElement));

                default_inrush_props.SetWdmSelected(false);
                
                s_DefaultProperty.SetPropertyAt(default_inrush_props, 1);

                CGraphElementProperties default_extra_props =
                    new CGraphElementProperties(
                      CTransformerDamageCurve.ExtraCurveName,
                      CTransformerDamageCurve.ExtraCurveName,
                      DefaultColors,
                      Transformer2wLabel.GetDefaultFormatStrings(),
                      typeof(CTransformerDamageCurve));
                // The extra curve starts hidden with its label disabled, and is flagged as the
                // extra curve.
                default_extra_props.m_Visible = false;
                default_extra_props.m_LabelProperties.Enabled = false;
                default_extra_props.m_IsExtraCurve = true;

                s_DefaultProperty.SetPropertyAt(default_extra_props, 2);
                // Slot 3, the main damage curve, keeps the constructor's defaults, so it is the
                // only curve not switched off here.
                s_DefaultProperty.SetPropertyAt(new CGraphElementProperties(
                      CTransformerDamageCurve.DamageCurveName,
                      CTransformerDamageCurve.DamageCurveName,
                      DefaultColors,
                      Transformer2wLabel.GetDefaultFormatStrings(),
                      typeof(CTransformerDamageCurve)), 3);

                CGraphElementProperties default_infreq_props =
                    new CGraphElementProperties(
                      CTransformerDamageCurve.DamageInfrequentCurveName,
                      CTransformerDamageCurve.DamageInfrequentCurveName,
                      DefaultColors,
                      Transformer2wLabel.GetDefaultFormatStrings(),
                      typeof(CTransformerDamageCurve));
                // Both infrequent curves in slots 4 and 5 start hidden with labels disabled.
                default_infreq_props.m_Visible = false;
                default_infreq_props.m_LabelProperties.Enabled = false;

                s_DefaultProperty.SetPropertyAt(default_infreq_props, 4);

                CGraphElementProperties default_extra_infreq_props =
                    new CGraphElementProperties(
                      CTransformerDamageCurve.ExtraInfrequentCurveName,
                      CTransformerDamageCurve.ExtraInfrequentCurveName,
                      DefaultColors,
                      Transformer2wLabel.GetDefaultFormatStrings(),
                      typeof(CTransformerDamageCurve));
                default_extra_infreq_props.m_Visible = false;
                default_extra_infreq_props.m_LabelProperties.Enabled = false;

                s_DefaultProperty.SetPropertyAt(default_extra_infreq_props, 5);

                // The RX element is added after slots 0 to 5 are set;
                // InitializeIndividualProperties reads its properties from slot 6.
                CGraphElementProperties rx_device_prop = new CGraphElementProperties(CRXTransformer.s_DeviceName, CRXTransformer.s_DeviceDisplayName, DefaultColors, 
                    CRXTransformerLabel.GetDefaultFormatStrings(), typeof(CRXTransformer));

                s_DefaultProperty.AddChildProperty(rx_device_prop);
                s_DefaultProperty.SetLabelsEditable(false);

            }
            return s_DefaultProperty;
        }

        #region Specialized2WProperties - for tqb_cxfmr table
        /// <summary>
        /// Reads and writes the core-type field that CopyFrom carries over.
        /// </summary>
        [PropertyFlag]
        public TransformerTypeEnum CoreType
        {
            get { return m_CoreType; }
            set { m_CoreType = value; }
        }
        #endregion

        #region Calculated Properties Reflecting GraphMode

        /// <summary>
        /// Uses the user-entered fault currents when the values are not system-calculated, and in
        /// either case reports the fault-side one.
        /// </summary>
        [Editable]
        public override float kA
        {
            get
            {
                if (!m_SystemCalculated)
                    return GetValueOnFaultSide(m_UDPrimarykA, m_UDSecondarykA);

                return GetValueOnFaultSide(m_PrimarykA, m_SecondarykA);
            }
        }
        /// <summary>
        /// If graph active mode - evaluation kv - return sckv
        /// </summary>
        [Editable]
        public override float kV
        {
            get
            {
                // Graph-mode voltages are used only when both are valid under ValidLogFloat;
                // otherwise the nameplate value from RawkV is returned.
                if (AutoStarGraphMode && CMathLib.ValidLogFloat(AutoStarPrimkV) && CMathLib.ValidLogFloat(AutoStarSeckV))
                {
                    return GetValueOnFaultSide(AutoStarPrimkV, AutoStarSeckV);
                }
                return RawkV;
            }
        }

        /// <summary>
        /// Always the primary kVA, whatever the fault side.
        /// </summary>
        [Editable]
        public override float kVA
        {
            get
            {
                return this.m_PrimkVA;
            }
        }

        /// <summary>
        /// Nameplate voltage on the fault side, or -1.0f when the side is undefined.
        /// </summary>
        public override float RawkV
        {
            get
            {
                return GetValueOnFaultSide(m_PrimkV, m_SeckV);
            }
        }
        /// <summary>
        /// Returns float value based on fault side type.
        /// </summary>
        private float GetValueOnFaultSide(float PrimBusValue, float SecBusValue)
        {
            switch (FaultSide)
            {

                case TransformerDamageSide.Primary:
                    {
                        return PrimBusValue;
                    }
                case TransformerDamageSide.Secondary:
                    {
                        return SecBusValue;
                    }
                case TransformerDamageSide.Undefined:
                default:
                    {
                        break;
                    }
            }
            // -1.0f is the result for an undefined or unrecognised side. Callers such as
            // ApplyOLElementData treat values of zero or below as invalid.
            return -1.0f;
        }

        /// <summary>
        /// ScaleFactor is set before UpdateExtraCurve runs, so the extra curve uses the current
        /// factor. The shift message appears only when the extra curve is enabled and shows the
        /// main curve's factor formatted "0.0#", so 0.577 prints as "0.58" and 1 prints as "1.0".
        /// </summary>
        public override void UpdateCurveShift()
        {
            ScaleFactor = GetScaleFactor(FaultSide, ProtectionSide);
            UpdateExtraCurve();
            LogTemporaryMessage(2, string.Format(ResourceText.GetText("LordelinGr_Damage_curve_plotted_based_on_Source_Protection_on_0_and_Fault_on_1"),
                ProtectionSideString, FaultSideString), PlotOptionsPath);
            if (m_ExtraCurve.Enabled)
                LogTemporaryMessage(2, string.Format(ResourceText.GetText("LordelinGr_Damage_curve_shift_is_0"),
                    m_MainCurve.ScaleFactor.ToString("0.0#")), PlotOptionsPath);
        }
      
          /// <summary>
          /// Returns 1.0 (no shift) unless CurveShift is on and Phase is 0. In that case the
          /// protection side's connection and grounding are passed first and the other winding's
          /// second.
          /// </summary>
          internal override float GetScaleFactor(TransformerDamageSide FaultSide, TransformerDamageSide ProtectionSide)
        {
            float _factor = 1.0f;

            if (CurveShift && Phase == 0)
            {
                if (ProtectionSide == TransformerDamageSide.Primary)
                {
                    _factor = GetCurveShiftFactor(PrimConnectionButton, PrimGroundingType,
                        SecConnectionButton, SecGroundingType, TransformerConnectionEnum.Undefined);
                }
                else
                {
                    _factor = GetCurveShiftFactor(SecConnectionButton, SecGroundingType,
                        PrimConnectionButton, PrimGroundingType, TransformerConnectionEnum.Undefined);
                }
            }

            return _factor;
        }

        #endregion

        /// <summary>
        /// Applies version-gated migrations in sequence, so an older set passes through every later
        /// gate as well. Example: a version 7.0 set is rebuilt at slots 0 to 3, reset at 4 to 6,
        /// and has its label strings and WDM flags updated. A null Props skips everything except
        /// the base upgrade.
        /// </summary>
        internal static void UpgradeProperties(CGraphElementProperties Props, ref bool bChanged)
        {
            if (Props != null)
            {
                // A missing extra-properties table is replaced by a clone of the defaults, so the
                // shared default table is never modified through Props.
                if (Props.m_ExtraProps == null)
                {
                    if (DefaultUnprotectedPropeteries().m_ExtraProps != null)
                    {
                        Props.m_ExtraProps = DefaultUnprotectedPropeteries().m_ExtraProps.Clone() as Hashtable;
                    }
                    Props.UpdateChildProperties(Props);
                }

                if (6.01001f > Props.m_Version && Props.m_ExtraProps != null)
                {
                    // The comparison goes through ToString, so the legacy side is recognised
                    // whether it was stored as the enum or as its name.
                    object oldSide = Props.m_ExtraProps[CTransformer.DamageSide2WKey];
                    if (oldSide != null)
                    {
                        if (oldSide.ToString() == TransformerDamageSide.Primary.ToString())
                        {
                            Props.m_ExtraProps[ProtectionSideKey] = TransformerDamageSide.Secondary;
                            Props.m_ExtraProps[FaultSideKey] = TransformerDamageSide.Primary;
                        }
                        else
                        {
                            Props.m_ExtraProps[ProtectionSideKey] = TransformerDamageSide.Primary;
                            Props.m_ExtraProps[FaultSideKey] = TransformerDamageSide.Secondary;
                        }
                        bChanged = true;
                        Props.m_ExtraProps.Remove(CTransformer.DamageSide2WKey);
                    }
                }

                // Sets older than 7.08002 lose all child properties and get slots 0 to 3 rebuilt
                // from defaults.
                if (7.08002f > Props.m_Version)
                {
                    Props.m_ChildProps.Clear();
                    ResetChildProperty(Props, 0);
                    ResetChildProperty(Props, 1);
                    ResetChildProperty(Props, 2);
                    ResetChildProperty(Props, 3);
                    bChanged = true;
                }

                if (12.5003f > Props.m_Version)
                {
                    ResetChildProperty(Props, 4);
                    ResetChildProperty(Props, 5);
                    bChanged = true;
                }

                // Old default label format strings on the two damage curves are swapped for the
                // current ones. The |= operator keeps an earlier true in bChanged.
                if (7.08012f > Props.m_Version)
                {
                    CGraphElementProperties curveProps = Props.GetPropertyAt(2);
                    bChanged |= curveProps.m_LabelProperties.ReplaceFormatStrings(Transformer2wLabel.GetPreviousFormatStrings(), Transformer2wLabel.GetDefaultFormatStrings());
                    curveProps = Props.GetPropertyAt(3);
                    bChanged |= curveProps.m_LabelProperties.ReplaceFormatStrings(Transformer2wLabel.GetPreviousFormatStrings(), Transformer2wLabel.GetDefaultFormatStrings());
                }

                if (10.9004f > Props.m_Version)
                {
                    CGraphElementProperties markerProps = Props.GetPropertyAt(0);
                    markerProps.SetWdmSelected(false);
                    markerProps = Props.GetPropertyAt(1);
                    markerProps.SetWdmSelected(false);
                    bChanged = true;
                }

                if (12.5003f > Props.m_Version)
                {
                    ResetChildProperty(Props, 4);
                    ResetChildProperty(Props, 5);
                    bChanged = true;
                }

                if (12.5006f > Props.m_Version)
                {
                    ResetChildProperty(Props, 6);
                    bChanged = true;
                }

                if (12.5012f > Props.m_Version)
                {
                    ResetChildProperty(Props, 0);
                    bChanged = true;
                }

                if (12.5025f > Props.m_Version)
                {
                    ResetChildProperty(Props, 5);
                    ResetChildProperty(Props, 4);
                    bChanged = true;
                }
            }
            // The base upgrade runs after the two-winding migrations.
            CTransformer.UpgradeProperties(Props, ref bChanged);
        }


        #region Public Properties
        /// <summary>
        /// The getter indexes s_TypeNames by the stored enum value.
        /// </summary>
        [Editable]
        public string XFMRType
        {
            get { return s_TypeNames[(int)m_2wType]; }
            // Matching uses CompareTo equal to zero against each name in turn, and an unmatched
            // value leaves the type Undefined. The three liquid-filled names all map to
            // LiquidFilled, dry maps to DryType, and anything else maps to Undefined.
            set {
                m_2wType = Transformer2wTypeEnum.Undefined;
                for (int i = 0; i < s_TypeNames.Length; i++)
                {
                    if (value.CompareTo(s_TypeNames[i]) == 0)
                    {
                        m_2wType = (Transformer2wTypeEnum)i;
                        break;
                    }
                }

                switch (m_2wType)
                { 
                    case Transformer2wTypeEnum.DryType:
                        XfrmType = TransformerTypeEnum.DryType;
                        break;
                    case Transformer2wTypeEnum.LiquidFilled:
                    case Transformer2wTypeEnum.LiquidFilled_C57:
                    case Transformer2wTypeEnum.LiquidFilled_C5712:
                        XfrmType = TransformerTypeEnum.LiquidFilled;
                        break;
                    default:
                        XfrmType = TransformerTypeEnum.Undefined;
                        break;
                }
            }
        }

        /// <summary>
        /// Picks the user-entered or calculated pair by m_SystemCalculated and then by fault side.
        /// Only an exact zero falls back to the base X/R; the -1.0f for an undefined side is
        /// returned as-is.
        /// </summary>
        public override float XoverR
        {
            get
            {
                float _xoverr = -1.0f;
                if (!m_SystemCalculated)
                {
                    _xoverr = GetValueOnFaultSide(m_UDPrimaryXoverR, m_UDSecondaryXoverR);
                }
                else
                {
                    _xoverr = GetValueOnFaultSide(m_PrimaryXoverR, m_SecondaryXoverR);
                }

                if (_xoverr == 0)
                {
                    _xoverr = base.XoverR;
                }
                return _xoverr;
             
            }
        }

         /// <summary>
         /// Positive-sequence X/R as set through AnsiPosXR.
         /// </summary>
         [Editable]
        public override float PosXoverR
        {
            get
            {
                return m_XoverR;
            }
        }

         /// <summary>
         /// Converts percent to per unit; for example, 5.75 gives 0.0575. Under IEC the result is
         /// floored at Zmin, so with Zmin at 0.06 it returns 0.06.
         /// </summary>
         public override float Zt
         {
             get
             {
                 if (m_Standard == StandardEnum.IEC)
                 {
                     return Math.Max(m_PercentZ / 100.0f, Zmin);
                 }
                 return m_PercentZ / 100.0f;
             }
         }

        #endregion
    }

}
