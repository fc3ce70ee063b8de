/*
 * Models a universal protective relay as one element that holds nine sub-relay elements in fixed
 * slots, eight fault arrows and a distance relay, along with the current-transformer (CT) and
 * voltage-transformer (PT) connection data that feeds them. The constructor builds the children,
 * wires the jam, ground and acceleration overload parts into the main overload relay, and
 * registers each child's properties in this relay's properties. CopyFrom and Clone duplicate
 * settings, inputs and children. SetRelayInputs spreads lists of current and voltage inputs over
 * the CT and PT slots, and ApplyDifferentialCTRatios checks the summed CTs against the first one.
 * Drawing, point text and the load-related properties work by walking the child slots.
 */
using RenvaRex;
using FenbeRex;

namespace LorraTix
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;

    public partial class CUniversalRelay : RelayElement
    {
        public const string Alias = "UNIVERSALRELAY";
        /// <summary>
        /// Holds the nine sub-relays in slots 0 to 8, all filled by the constructor. FullLoadAmps,
        /// LRC, SF, IsInService and CopyFrom use every slot without a null check, so every slot
        /// must stay filled.
        /// </summary>
        protected RelayElement[] m_Relays;
        protected CCompositeRelay m_PhaseRelay;
        protected CCompositeRelay m_GroundRelay;
        protected CCompositeRelay m_SensitiveGroundRelay;
        protected CCompositeRelay m_NeutralRelay;
        protected CCompositeRelay m_NegativeSequenceRelay;
        protected COverloadRelay m_OLRelay;
        protected COverloadRelayJam m_OLJamRelay;
        protected COverloadRelay50 m_OLGroundRelay;
        protected COverloadRelayAccel m_OLAccelRelay;
        /// <summary>
        /// Holds the eight arrows in construction order, the four maximum arrows followed by the
        /// four minimum ones. AddToIntegratedCurve passes them to the shape in this order.
        /// </summary>
        protected CFaultArrow[] m_FaultArrows;
        protected CFaultArrow m_FaultArrow3Phase;
        protected CFaultArrow m_FaultArrowLGGrd;
        protected CFaultArrow m_FaultArrowLGPh;
        protected CFaultArrow m_FaultArrowLGSenG;
        protected CFaultArrow m_FaultArrow3PhaseMin;
        protected CFaultArrow m_FaultArrowLGGrdMin;
        protected CFaultArrow m_FaultArrowLGPhMin;
        protected CFaultArrow m_FaultArrowLGSenGMin;
        protected DistanceRelay m_DistanceRelay;
        /// <summary>
        /// Each CT or PT slot has four fields (instance id, DBID, primary rating, secondary
        /// rating). They are written together by the matching Set...Connection method, and CopyFrom
        /// copies them together.
        /// </summary>
        protected uint m_CTGroundIID;
        protected DBID m_CTGroundDBID;
        protected float m_CTGroundPrim;
        protected float m_CTGroundSec;
        protected uint m_CTInputIID;
        protected DBID m_CTInputDBID;
        protected float m_CTInputPrim;
        protected float m_CTInputSec;
        protected uint m_CTPhaseIID;
        protected DBID m_CTPhaseDBID;
        protected float m_CTPhasePrim;
        protected float m_CTPhaseSec;
        protected uint m_CTSenGrdIID;
        protected DBID m_CTSenGrdDBID;
        protected float m_CTSenGrdPrim;
        protected float m_CTSenGrdSec;
        protected uint m_PTInputIID;
        protected DBID m_PTInputDBID;
        protected float m_PTInputPrim;
        protected float m_PTInputSec;
        protected uint m_PTPhaseIID;
        protected DBID m_PTPhaseDBID;
        protected float m_PTPhasePrim;
        protected float m_PTPhaseSec;
        protected uint m_PTSyncIID;
        protected DBID m_PTSyncDBID;
        protected float m_PTSyncPrim;
        protected float m_PTSyncSec;
        protected bool m_Residual;
        protected string m_CTInputType;
        protected bool m_CurrentSummer;
        protected int m_DifferentialCTInputs;
        /// <summary>
        /// Index 0 is the reference CT for ApplyDifferentialCTRatios, and every later entry is
        /// compared against it.
        /// </summary>
        protected DBID[] m_DifferentialCTs;
        protected float m_BasekVGrd;
        protected float m_BasekVPh;
        protected float m_BasekVSenG;
        protected float m_UDBasekVGrd;
        protected float m_UDBasekVPh;
        protected float m_UDBasekVSenG;
        protected bool m_SymRMS;
        protected float m_TotalAsym3PhasekAPh;
        protected float m_TotalAsymLGkAGrd;
        protected float m_TotalAsymLGkAPh;
        protected float m_TotalAsymLGkASenG;
        protected float m_TotalSym3PhasekAPh;
        protected float m_TotalSymLGkAGrd;
        protected float m_TotalSymLGkAPh;
        protected float m_TotalSymLGkASenG;
        protected float m_TotalSym3PhasekAPhMin;
        protected float m_TotalSymLGkAGrdMin;
        protected float m_TotalSymLGkAPhMin;
        protected float m_TotalSymLGkASenGMin;
        protected float m_ThroughFaultReferencekVPh;
        protected float m_ThroughFaultReferencekVGrd;
        protected float m_ThroughFaultReferencekVSenG;
        protected float m_UDGroundkAGrd;
        protected float m_UDGroundkAPh;
        protected float m_UDGroundkASenG;
        protected float m_UDPhasekAPh;
        protected float m_UDGroundkAGrdMin;
        protected float m_UDGroundkAPhMin;
        protected float m_UDGroundkASenGMin;
        protected float m_UDPhasekAPhMin;
        protected float m_SystemCalcFLA;
        private bool m_StateFlag;
        private bool IsGroundInputSet;
        private long StateStamp;
        /// <summary>
        /// SetRelayInputs stores these lists by reference. CopyFrom then shares the same list
        /// instances between the two relays.
        /// </summary>
        public List<CurrentInput> m_PhaseInput;
        public List<CurrentInput> m_GroundInput;
        public List<VoltageInput> m_VoltageInput;
        /// <summary>
        /// Exposed through RelayOutput. CopyFrom assigns it by reference, so a copied relay shares
        /// the source's list.
        /// </summary>
        internal List<CurveGroup> TripGroups;

        /// <summary>
        /// Chains to the properties overload through the graph-wide defaults stored under
        /// DefaultPropertiesKey.
        /// </summary>
        public CUniversalRelay() : this(CGraphProperties.DefaultGraphElementProperty(DefaultPropertiesKey))
        {
        }

        public CUniversalRelay(CGraphProperties GraphProps) : this(GraphProps.GetDefaultGraphElementProperty(DefaultPropertiesKey))
        {
        }

        public CUniversalRelay(CGraphElementProperties Properties) : base(Properties, URSubFunctionEnum.None)
        {
            // Sized to match the fixed slots 0 to 8 used by the Add(R, i) calls below.
            this.m_Relays = new RelayElement[9];
            // These start as fresh DBID objects so that ApplyDifferentialCTRatios has an instance
            // to copy into before any input is connected.
            this.m_CTGroundDBID = new DBID();
            this.m_CTInputDBID = new DBID();
            this.m_CTPhaseDBID = new DBID();
            this.m_CTSenGrdDBID = new DBID();
            this.m_PTInputDBID = new DBID();
            this.m_PTPhaseDBID = new DBID();
            this.m_PTSyncDBID = new DBID();
            this.m_CTInputType = string.Empty;
            // The base kV and through-fault reference voltages start as the unknown sentinel until
            // they are set.
            this.m_BasekVGrd = CGraphElement.UnknownValue;
            this.m_BasekVPh = CGraphElement.UnknownValue;
            this.m_BasekVSenG = CGraphElement.UnknownValue;
            this.m_UDBasekVGrd = CGraphElement.UnknownValue;
            this.m_UDBasekVPh = CGraphElement.UnknownValue;
            this.m_UDBasekVSenG = CGraphElement.UnknownValue;
            this.m_ThroughFaultReferencekVPh = CGraphElement.UnknownValue;
            this.m_ThroughFaultReferencekVGrd = CGraphElement.UnknownValue;
            this.m_ThroughFaultReferencekVSenG = CGraphElement.UnknownValue;
            this.TripGroups = new List<CurveGroup>();
            // base.GetType() returns the runtime type, so a derived relay records its own type
            // here, not CUniversalRelay.
            this.m_Properties.m_ElementType = base.GetType();
            this.Label = new ForcedTextLabel(Properties.m_LabelProperties);
            this.m_Label.Enabled = false;
            // Each sub-relay is given this relay as its parent and a sub-function. The slot index
            // passed to Add fixes where it sits in m_Relays and which name AddPointText prints for
            // it.
            this.m_PhaseRelay = new CCompositeRelay(this, URSubFunctionEnum.Phase);
            this.Add(this.m_PhaseRelay, 0);
            this.m_NeutralRelay = new CCompositeRelay(this, URSubFunctionEnum.Neutral);
            this.Add(this.m_NeutralRelay, 1);
            this.m_GroundRelay = new CCompositeRelay(this, URSubFunctionEnum.Ground);
            this.Add(this.m_GroundRelay, 2);
            this.m_SensitiveGroundRelay = new CCompositeRelay(this, URSubFunctionEnum.SensitiveGround);
            this.Add(this.m_SensitiveGroundRelay, 3);
            this.m_NegativeSequenceRelay = new CCompositeRelay(this, URSubFunctionEnum.NegativeSequence);
            this.Add(this.m_NegativeSequenceRelay, 4);
            this.m_OLRelay = new COverloadRelay(this);
            this.Add(this.m_OLRelay, 5);
            this.m_OLJamRelay = new COverloadRelayJam(this, URSubFunctionEnum.Jam);
            this.Add(this.m_OLJamRelay, 6);
            // The main overload relay keeps references to the jam, ground and acceleration
            // elements. These elements also have their own slots, so they are drawn, copied and
            // updated like the other children.
            this.m_OLRelay.JamElement = this.m_OLJamRelay;
            this.m_OLGroundRelay = new COverloadRelay50(this, URSubFunctionEnum.OverloadGround);
            this.Add(this.m_OLGroundRelay, 7);
            this.m_OLRelay.GroundElement = this.m_OLGroundRelay;
            this.m_OLAccelRelay = new COverloadRelayAccel(this);
            this.Add(this.m_OLAccelRelay, 8);
            this.m_OLRelay.AccelElement = this.m_OLAccelRelay;
            // The maximum arrows are one three-phase arrow and three line-to-ground arrows, one
            // each for the phase, ground and sensitive-ground kinds.
            this.m_FaultArrow3Phase = new CFaultArrow(this, this.a(9), "3P", CoordinationFaultEnum.Phase, 0);
            this.m_FaultArrowLGPh = new CFaultArrow(this, this.a(10), "LG", CoordinationFaultEnum.Ground, 0);
            this.m_FaultArrowLGGrd = new CFaultArrow(this, this.a(11), "LG", CoordinationFaultEnum.Ground, FaultArrowKind.Ground);
            this.m_FaultArrowLGSenG = new CFaultArrow(this, this.a(12), "LG", CoordinationFaultEnum.Ground, FaultArrowKind.SensitiveGround);
            // The minimum arrows repeat the same four fault types with "(Min)" text and an extra
            // trailing 0 argument.
            this.m_FaultArrow3PhaseMin = new CFaultArrow(this, this.a(13), "3P (Min)", CoordinationFaultEnum.Phase, 0, 0);
            this.m_FaultArrowLGPhMin = new CFaultArrow(this, this.a(14), "LG (Min)", CoordinationFaultEnum.Ground, 0, 0);
            this.m_FaultArrowLGGrdMin = new CFaultArrow(this, this.a(15), "LG (Min)", CoordinationFaultEnum.Ground, FaultArrowKind.Ground, 0);
            this.m_FaultArrowLGSenGMin = new CFaultArrow(this, this.a(0x10), "LG (Min)", CoordinationFaultEnum.Ground, FaultArrowKind.SensitiveGround, 0);
            // Marks the four minimum-fault arrows through SelectionIndexOffset = 1, which sets them apart from the
            // maximum arrows built with the same fault type.
            this.m_FaultArrow3PhaseMin.SelectionIndexOffset = 1;
            this.m_FaultArrowLGPhMin.SelectionIndexOffset = 1;
            this.m_FaultArrowLGGrdMin.SelectionIndexOffset = 1;
            this.m_FaultArrowLGSenGMin.SelectionIndexOffset = 1;
            // Maximum arrows come first and minimum arrows after them. AddToIntegratedCurve hands
            // them to the shape in this order.
            this.m_FaultArrows = new CFaultArrow[] { this.m_FaultArrow3Phase, this.m_FaultArrowLGPh, this.m_FaultArrowLGGrd, this.m_FaultArrowLGSenG, this.m_FaultArrow3PhaseMin, this.m_FaultArrowLGPhMin, this.m_FaultArrowLGGrdMin, this.m_FaultArrowLGSenGMin };
            // The distance relay is kept outside m_Relays, so the loops over the child slots do
            // not reach it.
            this.m_DistanceRelay = new DistanceRelay(Properties.ely(0x11), this);
        }

        internal void CopyFrom(CUniversalRelay relay)
        {
            // The copy is bracketed by StartSettingValues and EndSettingValues, which must stay
            // paired around all the assignments.
            this.StartSettingValues();
            base.CopyRelaySettings(relay);
            this.m_CTGroundIID = relay.m_CTGroundIID;
            // DBID fields are assigned by reference, so after the copy both relays point at the
            // same DBID objects. A later Copy or iid change made through one relay is seen by the
            // other.
            this.m_CTGroundDBID = relay.m_CTGroundDBID;
            this.m_CTGroundPrim = relay.m_CTGroundPrim;
            this.m_CTGroundSec = relay.m_CTGroundSec;
            this.m_CTInputIID = relay.m_CTInputIID;
            this.m_CTInputDBID = relay.m_CTInputDBID;
            this.m_CTInputPrim = relay.m_CTInputPrim;
            this.m_CTInputSec = relay.m_CTInputSec;
            this.m_CTPhaseIID = relay.m_CTPhaseIID;
            this.m_CTPhaseDBID = relay.m_CTPhaseDBID;
            this.m_CTPhasePrim = relay.m_CTPhasePrim;
            this.m_CTPhaseSec = relay.m_CTPhaseSec;
            this.m_CTSenGrdIID = relay.m_CTSenGrdIID;
            this.m_CTSenGrdDBID = relay.m_CTSenGrdDBID;
            this.m_CTSenGrdPrim = relay.m_CTSenGrdPrim;
            this.m_CTSenGrdSec = relay.m_CTSenGrdSec;
            this.m_PTInputIID = relay.m_PTInputIID;
            this.m_PTInputDBID = relay.m_PTInputDBID;
            this.m_PTInputPrim = relay.m_PTInputPrim;
            this.m_PTInputSec = relay.m_PTInputSec;
            this.m_PTPhaseIID = relay.m_PTPhaseIID;
            this.m_PTPhaseDBID = relay.m_PTPhaseDBID;
            this.m_PTPhasePrim = relay.m_PTPhasePrim;
            this.m_PTPhaseSec = relay.m_PTPhaseSec;
            this.m_PTSyncIID = relay.m_PTSyncIID;
            this.m_PTSyncDBID = relay.m_PTSyncDBID;
            this.m_PTSyncPrim = relay.m_PTSyncPrim;
            this.m_PTSyncSec = relay.m_PTSyncSec;
            this.m_Residual = relay.m_Residual;
            this.m_CTInputType = relay.m_CTInputType;
            this.m_CurrentSummer = relay.m_CurrentSummer;
            this.m_DifferentialCTInputs = relay.m_DifferentialCTInputs;
            // Array.Clone makes a shallow copy: the array is new, but its DBID elements are still
            // shared with the source relay.
            this.m_DifferentialCTs = (relay.m_DifferentialCTs == null) ? null : relay.m_DifferentialCTs.Clone() as DBID[];
            this.m_BasekVGrd = relay.m_BasekVGrd;
            this.m_BasekVPh = relay.m_BasekVPh;
            this.m_BasekVSenG = relay.m_BasekVSenG;
            this.m_UDBasekVGrd = relay.m_UDBasekVGrd;
            this.m_UDBasekVPh = relay.m_UDBasekVPh;
            this.m_UDBasekVSenG = relay.m_UDBasekVSenG;
            this.m_SymRMS = relay.m_SymRMS;
            this.m_TotalAsym3PhasekAPh = relay.m_TotalAsym3PhasekAPh;
            this.m_TotalAsymLGkAGrd = relay.m_TotalAsymLGkAGrd;
            this.m_TotalAsymLGkAPh = relay.m_TotalAsymLGkAPh;
            this.m_TotalAsymLGkASenG = relay.m_TotalAsymLGkASenG;
            this.m_TotalSym3PhasekAPh = relay.m_TotalSym3PhasekAPh;
            this.m_TotalSymLGkAGrd = relay.m_TotalSymLGkAGrd;
            this.m_TotalSymLGkAPh = relay.m_TotalSymLGkAPh;
            this.m_TotalSymLGkASenG = relay.m_TotalSymLGkASenG;
            this.m_TotalSym3PhasekAPhMin = relay.m_TotalSym3PhasekAPhMin;
            this.m_TotalSymLGkAGrdMin = relay.m_TotalSymLGkAGrdMin;
            this.m_TotalSymLGkAPhMin = relay.m_TotalSymLGkAPhMin;
            this.m_TotalSymLGkASenGMin = relay.m_TotalSymLGkASenGMin;
            this.m_UDGroundkAGrd = relay.m_UDGroundkAGrd;
            this.m_UDGroundkAPh = relay.m_UDGroundkAPh;
            this.m_UDGroundkASenG = relay.m_UDGroundkASenG;
            this.m_UDPhasekAPh = relay.m_UDPhasekAPh;
            this.m_UDGroundkAGrdMin = relay.m_UDGroundkAGrdMin;
            this.m_UDGroundkAPhMin = relay.m_UDGroundkAPhMin;
            this.m_UDGroundkASenGMin = relay.m_UDGroundkASenGMin;
            this.m_UDPhasekAPhMin = relay.m_UDPhasekAPhMin;
            this.m_ThroughFaultReferencekVPh = relay.m_ThroughFaultReferencekVPh;
            this.m_ThroughFaultReferencekVGrd = relay.m_ThroughFaultReferencekVGrd;
            this.m_ThroughFaultReferencekVSenG = relay.m_ThroughFaultReferencekVSenG;
            // Each arrow copies into this relay's existing instance, so the m_FaultArrows array
            // built by the constructor stays valid.
            this.m_FaultArrow3Phase.CopyFrom(relay.m_FaultArrow3Phase);
            this.m_FaultArrowLGGrd.CopyFrom(relay.m_FaultArrowLGGrd);
            this.m_FaultArrowLGPh.CopyFrom(relay.m_FaultArrowLGPh);
            this.m_FaultArrowLGSenG.CopyFrom(relay.m_FaultArrowLGSenG);
            this.m_FaultArrow3PhaseMin.CopyFrom(relay.m_FaultArrow3PhaseMin);
            this.m_FaultArrowLGGrdMin.CopyFrom(relay.m_FaultArrowLGGrdMin);
            this.m_FaultArrowLGPhMin.CopyFrom(relay.m_FaultArrowLGPhMin);
            this.m_FaultArrowLGSenGMin.CopyFrom(relay.m_FaultArrowLGSenGMin);
            this.m_StateFlag = relay.m_StateFlag;
            this.IsGroundInputSet = relay.IsGroundInputSet;
            this.m_PhaseInput = relay.m_PhaseInput;
            this.m_GroundInput = relay.m_GroundInput;
            this.m_VoltageInput = relay.m_VoltageInput;
            this.StateStamp = relay.StateStamp;
            // Copies each child slot in place and attaches the child's label to this relay's
            // label. Both relays must have all nine slots filled, or the index into relay.m_Relays
            // or the Copy call fails.
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                this.m_Relays[i].Copy(relay.m_Relays[i]);
                this.m_Label.AddChildElement(this.m_Relays[i].Label);
            }
            this.TripGroups = relay.TripGroups;
            // Runs after the children have been copied, so the sub-relays are stamped with this
            // relay's DBID.
            this.StampSubRelayIds(this.DBID);
            this.EndSettingValues();
        }

        internal override object Clone()
        {
            // The properties are cloned and their DBID reset to the default, so the new relay does
            // not carry the source's database identity. Its children are then built by the
            // constructor, and all settings are filled in by CopyFrom.
            CGraphElementProperties properties = this.Properties.Clone() as CGraphElementProperties;
            properties.m_DBID = CGraphElement.DefaultDBID;
            CUniversalRelay relay = new CUniversalRelay(properties);
            relay.CopyFrom(this);
            return relay;
        }

        internal override void Copy(CGraphElement Other)
        {
            // Another universal relay gets a full copy of settings and children. Any other element
            // type falls back to the base copy.
            if (Other is CUniversalRelay)
            {
                this.CopyFrom((CUniversalRelay)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }

        public override void Accept(IElementVisitor V)
        {
            // Visitors handle this element through their relay visit, the same as other relays.
            V.VisitRelay(this);
        }

        /// <summary>
        /// Merges child properties from Other into Props in one of two ways, chosen by how many
        /// children Props already has. Nothing happens if either argument is null.
        /// </summary>
        public static void CopyChildProperties(CGraphElementProperties Props, CGraphElementProperties Other)
        {
            if ((Props != null) && (Other != null))
            {
                if (Props.m_ChildProps == null)
                {
                    Props.m_ChildProps = new ArrayList();
                }
                CGraphElementProperties source;
                CGraphElementProperties target;
                int index = 0;
                int otherIndex = 0;
                // When Props has fewer than 12 children, every child of Other is cloned in through
                // ReplaceOrAddChild. Null entries are added as null, which keeps later children in
                // their positions. Other.m_ChildProps must not be null here.
                if (0xc > Props.m_ChildProps.Count)
                {
                    while (index < Other.m_ChildProps.Count)
                    {
                        source = Other.ely(index);
                        if (source != null)
                        {
                            Props.ReplaceOrAddChild(source.Clone() as CGraphElementProperties);
                        }
                        else
                        {
                            Props.m_ChildProps.Add(source);
                        }
                        index++;
                    }
                }
                else
                {
                    // Otherwise children are paired by position. Up to the first eight targets are
                    // updated from Other's children in order, and only pairs where both sides are
                    // non-null are applied.
                    while (((index < 8) && (index < Props.m_ChildProps.Count)) && (otherIndex < Other.m_ChildProps.Count))
                    {
                        source = Other.ely(otherIndex++);
                        target = Props.ely(index++);
                        if ((source != null) && (target != null))
                        {
                            target.h(source);
                        }
                    }
                    // For an Other below this version, one target position is skipped. Example:
                    // with 17 targets and 16 sources, sources 0–7 go to targets 0–7, target 8 is
                    // left untouched, and sources 8–15 go to targets 9–16.
                    if (5.03018f > Other.m_Version)
                    {
                        index++;
                    }
                    // Pairing stops when either list runs out. Extra targets keep their values,
                    // and extra sources are dropped.
                    while ((index < Props.m_ChildProps.Count) && (otherIndex < Other.m_ChildProps.Count))
                    {
                        source = Other.ely(otherIndex++);
                        target = Props.ely(index++);
                        if ((source != null) && (target != null))
                        {
                            target.h(source);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Slot i in m_Relays must match the name index in RelayElement.s_ElementNames that AddPointText uses,
        /// so slots 0 to 8 keep a fixed order.
        /// </summary>
        protected void Add(RelayElement R, int i)
        {
            this.m_Relays[i] = R;
            this.Add(R);
        }

        internal override void Add(CGraphElement newElement)
        {
            // The index is looked up after base.Add, so the position registered with the child's
            // properties is the one the child now holds.
            base.Add(newElement);
            this.m_Properties.a(newElement.m_Properties, this.IndexOf(newElement));
        }

        internal override void Add(CurveElement2 newElement)
        {
            base.Add(newElement);
        }

        internal override void AddToIntegratedCurve(IntegratedShape Shape, bool bForCoordination)
        {
            // Without coordination, every present and enabled child draws. For coordination, a
            // child must also be included for coordination and be in service.
            foreach (RelayElement relay in this.m_Relays)
            {
                if (CGraphElement.PresentAndEnabled(relay))
                {
                    if (!bForCoordination || (relay.IncludeForCoordination() && relay.IsInService))
                    {
                        relay.AddToIntegratedCurve(Shape);
                    }
                }
            }
            // The fault arrows are added in every case, whether the curve is for coordination or
            // not and whether any child drew.
            for (int i = 0; i < this.m_FaultArrows.Length; i++)
            {
                Shape.AddFaultArrows(this.m_FaultArrows[i]);
            }
        }

        internal override void AddToIntegratedCurve(IntegratedShape Shape)
        {
            // The plain overload always uses the display mode, not the coordination filter.
            this.AddToIntegratedCurve(Shape, false);
        }

        internal override void AddPointText(string Comment, float[] Times, StringBuilder[] sb)
        {
            // Each enabled child writes under its slot's entry in s_ElementNames, not under
            // Comment. This is why slot order has to match that name table.
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if ((this.m_Relays[i] != null) && this.m_Relays[i].Enabled)
                {
                    this.m_Relays[i].AddPointText(RelayElement.s_ElementNames[i], Times, sb);
                }
            }
        }

        /// <summary>
        /// Reads the ratings of the differential CT at index, which must be within
        /// m_DifferentialCTs. It returns true only when both the primary and secondary ratings come
        /// out positive.
        /// </summary>
        private bool ReadDifferentialRatings(int index, ref float primary, ref float secondary)
        {
            DBID ct = this.m_DifferentialCTs[index];
            // Both outputs are zeroed first, so every failure path leaves them at 0 and the method
            // returns false.
            primary = 0f;
            secondary = 0f;
            // The input number shown is one-based, so index 0 appears as input 1.
            string inputName = string.Format(ResourceText.GetText("LordelinGr_Differential_input_0"), index + 1);
            // A missing or non-explicit CT is logged as not specified against this relay. An
            // explicit CT that no longer connects is logged against the CT itself.
            if ((ct != null) && ct.IsExplicit())
            {
                if (this.DevicesConnect(this.DBID, ct))
                {
                    // Ratings are read only after CheckCTRatings passes. A missing attribute
                    // defaults to 0, which makes the result false.
                    if (base.CheckCTRatings(inputName, ct))
                    {
                        primary = this.GetProjectValue(ct, RelayElement.s_CTPrimaryAttribute, 0f);
                        secondary = this.GetProjectValue(ct, RelayElement.s_CTSecondaryAttribute, 0f);
                    }
                }
                else
                {
                    // Clears the id on the DBID object held in the array. That object may be
                    // shared with another relay through CopyFrom.
                    ct.iid = 0;
                    this.LogExternalTemporary(string.Format(ResourceText.GetText("LordelinGr_0_no_longer_connected"), inputName), ct, string.Format(CGraphElement.s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                }
            }
            else
            {
                this.LogExternalTemporary(string.Format(ResourceText.GetText("LordelinGr_0_not_specified"), inputName), this.DBID, string.Format(CGraphElement.s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Input")));
            }
            return (0f < primary) && (0f < secondary);
        }

        internal void ApplyDifferentialCTRatios()
        {
            // Runs only for a current summer that has at least one differential input and a CT
            // array.
            if ((this.CurrentSummer && (0 < this.GetDifferentialCTInputCount())) && (this.m_DifferentialCTs != null))
            {
                float primary = 0f;
                float secondary = 0f;
                // The first CT is the reference. Example: CT 1 reads 600/5, so the input and phase
                // CT slots take its id.
                if (this.ReadDifferentialRatings(0, ref primary, ref secondary))
                {
                    this.m_CTInputDBID.Copy(this.m_DifferentialCTs[0]);
                    this.m_CTInputIID = this.m_CTInputDBID.iid;
                    this.m_CTPhaseDBID.Copy(this.m_DifferentialCTs[0]);
                    this.m_CTPhaseIID = this.m_CTPhaseDBID.iid;
                    // The loop covers the whole array length, not the stored input count. A later
                    // CT whose ratings cannot be read is logged inside ReadDifferentialRatings and
                    // is not compared.
                    for (int i = 1; i < this.m_DifferentialCTs.Length; i++)
                    {
                        float otherPrimary = 0f;
                        float otherSecondary = 0f;
                        // Example: CT 2 reading 800/5 against a 600/5 reference is logged. A CT
                        // reading 600/5 passes silently.
                        if (this.ReadDifferentialRatings(i, ref otherPrimary, ref otherSecondary) && ((primary != otherPrimary) || (secondary != otherSecondary)))
                        {
                            this.LogExternalTemporary(ResourceText.GetText("LordelinGr_Differential_input_0_CT_ratio_does_not_match_1st_C"), this.m_DifferentialCTs[i], string.Format(CGraphElement.s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
                        }
                    }
                }
                else
                {
                    // If the reference CT cannot be read, the differential input count drops to 0,
                    // which turns off this check on the next call.
                    this.SetDifferentialCTInputCount(0);
                }
            }
        }

        /// <summary>
        /// Maps input lists onto the fixed slots. Phase, Ground, Voltage and SummerIIDs must all be
        /// non-null, because Count is read from each.
        /// </summary>
        public void SetRelayInputs(List<CurrentInput> Phase, List<CurrentInput> Ground, List<VoltageInput> Voltage, bool CurrentSummer, uint SummerGID, List<uint> SummerIIDs)
        {
            this.m_PhaseInput = Phase;
            this.m_GroundInput = Ground;
            this.m_VoltageInput = Voltage;
            // A single phase input with no ground input uses only the combined input slot.
            if ((1 == Phase.Count) && (Ground.Count == 0))
            {
                this.SetInputConnection(Phase[0]);
                // The unused slots are connected to NullCurrentInput, which clears them.
                this.SetPhaseConnection(NullCurrentInput);
                this.SetGroundConnection(NullCurrentInput);
                this.SetSensitiveGroundConnection(NullCurrentInput);
            }
            else
            {
                // Only Phase[0] is used, even when more phase inputs are given.
                this.SetInputConnection(NullCurrentInput);
                if (1 <= Phase.Count)
                {
                    this.SetPhaseConnection(Phase[0]);
                }
                else
                {
                    this.SetPhaseConnection(NullCurrentInput);
                }
                if (Ground.Count == 0)
                {
                    this.SetGroundConnection(NullCurrentInput);
                    this.SetSensitiveGroundConnection(NullCurrentInput);
                }
                else if (1 == Ground.Count)
                {
                    this.SetGroundConnection(Ground[0]);
                    this.SetSensitiveGroundConnection(NullCurrentInput);
                }
                else if (2 <= Ground.Count)
                {
                    this.SetGroundConnection(Ground[0]);
                    this.SetSensitiveGroundConnection(Ground[1]);
                }
            }
            this.CurrentSummer = CurrentSummer;
            // Sets the count before the ids. Slots from SummerIIDs.Count up to MaxSummerSlots are
            // then zeroed so that ids from an earlier call do not remain.
            this.SetDifferentialCTInputCount(SummerIIDs.Count);
            this.SetDifferentialCTs(SummerGID);
            for (int i = 0; i < SummerIIDs.Count; i++)
            {
                this.SetDifferentialCTId(i, SummerIIDs[i]);
            }
            for (int j = SummerIIDs.Count; j < MaxSummerSlots; j++)
            {
                this.SetDifferentialCTId(j, 0);
            }
            // One voltage input goes to the PT input slot. Two or more fill the phase and sync
            // slots from the first two entries, and none clears all three.
            if (1 == Voltage.Count)
            {
                this.SetPtInputConnection(Voltage[0]);
                this.SetPtPhaseConnection(NullVoltageInput);
                this.SetPtSyncConnection(NullVoltageInput);
            }
            else
            {
                this.SetPtInputConnection(NullVoltageInput);
                if (Voltage.Count == 0)
                {
                    this.SetPtPhaseConnection(NullVoltageInput);
                    this.SetPtSyncConnection(NullVoltageInput);
                }
                else if (2 <= Voltage.Count)
                {
                    this.SetPtPhaseConnection(Voltage[0]);
                    this.SetPtSyncConnection(Voltage[1]);
                }
            }
            // The counts include every input passed in, including ones that no slot received.
            this.CTInputs = Phase.Count + Ground.Count;
            this.PTInputs = Voltage.Count;
        }

        /// <summary>
        /// Each Set...Connection method takes the id, instance id and ratings from one input. A
        /// null input leaves the slot unchanged. The DBID is stored by reference, not copied.
        /// </summary>
        protected void SetGroundConnection(CurrentInput Ground)
        {
            if (Ground != null)
            {
                this.m_CTGroundIID = Ground.CTId.iid;
                this.m_CTGroundDBID = Ground.CTId;
                this.m_CTGroundPrim = Ground.PrimaryAmps;
                this.m_CTGroundSec = Ground.SecondaryAmps;
            }
        }

        protected void SetInputConnection(CurrentInput Input)
        {
            if (Input != null)
            {
                this.m_CTInputIID = Input.CTId.iid;
                this.m_CTInputDBID = Input.CTId;
                this.m_CTInputPrim = Input.PrimaryAmps;
                this.m_CTInputSec = Input.SecondaryAmps;
            }
        }

        protected void SetPhaseConnection(CurrentInput Phase)
        {
            if (Phase != null)
            {
                this.m_CTPhaseIID = Phase.CTId.iid;
                this.m_CTPhaseDBID = Phase.CTId;
                this.m_CTPhasePrim = Phase.PrimaryAmps;
                this.m_CTPhaseSec = Phase.SecondaryAmps;
            }
        }

        protected void SetPtInputConnection(VoltageInput Input)
        {
            if (Input != null)
            {
                this.m_PTInputIID = Input.PTId.iid;
                this.m_PTInputDBID = Input.PTId;
                this.m_PTInputPrim = Input.PrimaryVolts;
                this.m_PTInputSec = Input.SecondaryVolts;
            }
        }

        protected void SetPtPhaseConnection(VoltageInput Phase)
        {
            if (Phase != null)
            {
                this.m_PTPhaseIID = Phase.PTId.iid;
                this.m_PTPhaseDBID = Phase.PTId;
                this.m_PTPhasePrim = Phase.PrimaryVolts;
                this.m_PTPhaseSec = Phase.SecondaryVolts;
            }
        }

        protected void SetPtSyncConnection(VoltageInput Sync)
        {
            if (Sync != null)
            {
                this.m_PTSyncIID = Sync.PTId.iid;
                this.m_PTSyncDBID = Sync.PTId;
                this.m_PTSyncPrim = Sync.PrimaryVolts;
                this.m_PTSyncSec = Sync.SecondaryVolts;
            }
        }

        protected void SetSensitiveGroundConnection(CurrentInput SenGrd)
        {
            if (SenGrd != null)
            {
                this.m_CTSenGrdIID = SenGrd.CTId.iid;
                this.m_CTSenGrdDBID = SenGrd.CTId;
                this.m_CTSenGrdPrim = SenGrd.PrimaryAmps;
                this.m_CTSenGrdSec = SenGrd.SecondaryAmps;
            }
        }

        /// <summary>
        /// The acceleration settings below live on the main overload relay, and these properties
        /// only forward to it.
        /// </summary>
        public bool Acceleration
        {
            get
            {
                return this.m_OLRelay.ShowAcceleration;
            }
            set
            {
                this.m_OLRelay.ShowAcceleration = value;
            }
        }

        public float AccelerationTrip
        {
            get
            {
                return this.m_OLRelay.AccelerationTrip;
            }
            set
            {
                this.m_OLRelay.AccelerationTrip = value;
            }
        }

        public string AccelerationType
        {
            get
            {
                return this.m_OLRelay.AccelerationType;
            }
            set
            {
                this.m_OLRelay.AccelerationType = value;
            }
        }

        public float Accl_K_Dial
        {
            get
            {
                return this.m_OLRelay.Accl_K_Dial;
            }
            set
            {
                this.m_OLRelay.Accl_K_Dial = value;
            }
        }

        public float AccelPreLoading
        {
            get
            {
                return this.m_OLRelay.AccelPreLoading;
            }
            set
            {
                this.m_OLRelay.AccelPreLoading = value;
            }
        }

        public string AccelPreLoadingRange
        {
            get
            {
                return this.m_OLRelay.AccelPreLoadingRange;
            }
            set
            {
                this.m_OLRelay.AccelPreLoadingRange = value;
                if (this.m_Label != null)
                {
                    // The label's preloading-range string is shown only while the range is
                    // non-empty.
                    this.m_Label.EnableStrings("AccelPreloadingRange", this.AccelPreLoadingRange != string.Empty);
                }
            }
        }

        public override float FullLoadAmps
        {
            get
            {
                return base.FullLoadAmps;
            }
            // The label string is shown only for a nonzero value. The value is then pushed to all
            // nine children, while the getter returns only this relay's own value.
            set
            {
                if (this.m_Label != null)
                {
                    this.m_Label.EnableStrings("FullLoadAmps", 0f != value);
                }
                base.FullLoadAmps = value;
                foreach (RelayElement relay in this.m_Relays)
                {
                    relay.FullLoadAmps = value;
                }
            }
        }

        public override bool IsInService
        {
            get
            {
                // Reports in service when any enabled child is in service. The setter writes only
                // the base flag, so reading this back can differ from the value just set.
                foreach (RelayElement relay in this.m_Relays)
                {
                    if (relay.Enabled && relay.IsInService)
                    {
                        return true;
                    }
                }
                return false;
            }
            set
            {
                base.IsInService = value;
            }
        }

        public override float LRC
        {
            get
            {
                return base.LRC;
            }
            set
            {
                // Follows the same pattern as FullLoadAmps: the label is shown for a nonzero
                // value, and the value is pushed to every child.
                if (this.m_Label != null)
                {
                    this.m_Label.EnableStrings("LRC", 0f != value);
                }
                base.LRC = value;
                foreach (RelayElement relay in this.m_Relays)
                {
                    relay.LRC = value;
                }
            }
        }

        public override float SF
        {
            get
            {
                return base.SF;
            }
            set
            {
                // Follows the same pattern as FullLoadAmps: the label is shown for a nonzero
                // value, and the value is pushed to every child.
                if (this.m_Label != null)
                {
                    this.m_Label.EnableStrings("SF", 0f != value);
                }
                base.SF = value;
                foreach (RelayElement relay in this.m_Relays)
                {
                    relay.SF = value;
                }
            }
        }

        public float AcclTimeDial
        {
            get
            {
                return this.m_OLRelay.AcclTimeDial;
            }
            set
            {
                this.m_OLRelay.AcclTimeDial = value;
            }
        }

        public RelayElement[] Relays
        {
            get
            {
                // Returns the internal array itself. A caller that replaces a slot changes this
                // relay's children and must keep every slot filled.
                return this.m_Relays;
            }
        }

        public List<CurveGroup> RelayOutput
        {
            get
            {
                // Returns and replaces the same list referenced by TripGroups. No copy is made.
                return this.TripGroups;
            }
            set
            {
                this.TripGroups = value;
            }
        }
    }
}
