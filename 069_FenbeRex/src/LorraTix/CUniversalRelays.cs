/*
 * Combines several sub-relays (held in m_Relays) and a set of fault arrows (held in m_FaultArrows)
 * into one relay element. Painting, label gathering, resizing and renaming are handed down to the
 * sub-relays, and the graph extents are the minimum or maximum over the enabled ones. Reference kV
 * is resolved separately for the phase, ground and sensitive ground inputs, and bus IDs are merged
 * across the CT inputs. Most of the remaining properties are thin pass-throughs to the composite
 * ground, negative-sequence and overload sub-relays, which are addressed by element index 0 to 5.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FenbeRex;
using RenvaRex;

namespace LorraTix
{
    public partial class CUniversalRelay : RelayElement
    {
        /// <summary>
        /// Paints the labels of enabled sub-relays first, then every fault arrow, so the arrows are
        /// drawn over the sub-relay labels. Arrows are not filtered by Enabled at this point,
        /// unlike the sub-relays.
        /// </summary>
        public override void OnPaintLabelForeground(System.Drawing.Size ptOffset, System.Drawing.Graphics g, LabelDisplayOrder Order, System.Drawing.Graphics measure)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].Enabled)
                {
                    this.m_Relays[i].OnPaintLabelForeground(ptOffset, g, Order, measure);
                }
            }
            for (int j = 0; j < this.m_FaultArrows.Length; j++)
            {
                this.m_FaultArrows[j].OnPaintLabelForeground(ptOffset, g, Order, measure);
            }
        }

        /// <summary>Enabled sub-relays paint their labels' box and arrow (the universal relay's own label is not painted).</summary>
        public override void OnPaintLabelBackground(System.Drawing.Size ptOffset, System.Drawing.Graphics g, LabelDisplayOrder Order)
        {
            // Only the sub-relays take part in the background pass; the fault arrows are painted
            // in the foreground pass only.
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].Enabled)
                {
                    this.m_Relays[i].OnPaintLabelBackground(ptOffset, g, Order);
                }
            }
        }

        /// <summary>
        /// Each enabled sub-relay appends its own labels to the same shared Zones lists and sees
        /// the same ImmovableObjects. A disabled sub-relay contributes no label, and the universal
        /// relay adds none for itself.
        /// </summary>
        internal override void GatherLabels(List<LabelZone>[] Zones, Region[] ImmovableObjects, Graphics graphics, bool ResetLabels)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].Enabled)
                {
                    this.m_Relays[i].GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
                }
            }
        }
        /// <summary>
        /// This notification is handled exactly like a general data change, with no work of its
        /// own.
        /// </summary>
        public override void OnScDataChanged()
        {
            OnDataChanged();            
        }
        public RelayType RelayType
        {
            get { return m_RelayType; }
            set { m_RelayType = value; }
        }
        /// <summary>
        /// Read-only internal access to the distance sub-relay. There is no matching setter.
        /// </summary>
        internal DistanceRelay GetDistanceRelay()
        {
            return m_DistanceRelay;
        }
        /// <summary>
        /// This setter and the other sub-relay setters below only replace the field. They do not
        /// update m_Relays, which is the array that the painting, label and extent members iterate.
        /// </summary>
        public CCompositeRelay PhRelay
        {
            get { return m_PhaseRelay; }
            set { m_PhaseRelay = value; }
        }
        public CCompositeRelay GrdRelay
        {
            get { return m_GroundRelay; }
            set { m_GroundRelay = value; }
        }
        public CCompositeRelay NeutralRelay
        {
            get { return m_NeutralRelay; }
            set { m_NeutralRelay = value; }
        }
        public CCompositeRelay SensitiveGrdRelay
        {
            get { return m_SensitiveGroundRelay; }
            set { m_SensitiveGroundRelay = value; }
        }
        public CCompositeRelay NegativeSeqRelay
        {
            get { return m_NegativeSequenceRelay; }
            set { m_NegativeSequenceRelay = value; }
        }
        public COverloadRelayAccel OLAccelRelay
        {
            get { return m_OLAccelRelay; }
            set { m_OLAccelRelay = value; }
        }
        public COverloadRelayJam OLJamRelay
        {
            get { return m_OLJamRelay; }
            set { m_OLJamRelay = value; }
        }
        public COverloadRelay50 OLGroundRelay
        {
            get { return m_OLGroundRelay; }
            set { m_OLGroundRelay = value; }
        }
        /// <summary>
        /// Write-only. The value goes to the first sub-relay whose Moving flag is set, and the loop
        /// stops there. If no sub-relay is moving, the value is dropped. The Enabled flag is not
        /// checked here.
        /// </summary>
        internal override int SizeSelected
        {
            set
            {
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    if (this.m_Relays[i].Moving)
                    {
                        this.m_Relays[i].SizeSelected = value;
                        break;
                    }
                }  
            }
        }
        /// <summary>
        /// The BasekV values are the second argument that the matching Get*ReferencekV method
        /// passes to GetDeviceReferencekV.
        /// </summary>
        public float BasekVGrd
        {
            get { return m_BasekVGrd; }
            set { m_BasekVGrd = value; }
        }
        public float BasekVPh
        {
            get { return m_BasekVPh; }
            set { m_BasekVPh = value; }
        }
        public float BasekVSenG
        {
            get { return m_BasekVSenG; }
            set { m_BasekVSenG = value; }
        }   
        /// <summary>
        /// When AutoStarGraphMode is on and CMathLib.ValidLogFloat accepts
        /// ThroughFaultReferencekVGrd, that value wins and the CT is not consulted. Otherwise,
        /// including when the mode is off, the result comes from the ground CT's DBID together with
        /// m_BasekVGrd and m_UDBasekVGrd. Example: with the mode on and a through-fault value of
        /// 13.8 that passes the check, 13.8 is returned directly.
        /// </summary>
        internal float GetGroundReferencekV()
        {
            if(this.AutoStarGraphMode)
            {
                if(CMathLib.ValidLogFloat(this.ThroughFaultReferencekVGrd))
                {
                    return this.ThroughFaultReferencekVGrd;
                }
            }
            float fkV = GetDeviceReferencekV(GetSubFunctionCTDBID(CurrentInput.Ground), m_BasekVGrd, m_UDBasekVGrd);
            return fkV;
        }
        /// <summary>
        /// Follows the same order as the ground version: the through-fault phase value first (only
        /// in AutoStarGraphMode, and only if it passes ValidLogFloat), then the device value built
        /// from the phase CT, m_BasekVPh and m_UDBasekVPh.
        /// </summary>
        internal float GetPhaseReferencekV()
        {
            if(this.AutoStarGraphMode)
            {
                if(CMathLib.ValidLogFloat(this.ThroughFaultReferencekVPh))
                {
                    return this.ThroughFaultReferencekVPh;
                }
            }
            float fkV = GetDeviceReferencekV(GetSubFunctionCTDBID(CurrentInput.Phase), m_BasekVPh, m_UDBasekVPh);
            return fkV;
        }
        /// <summary>
        /// Follows the same order as the ground version, using the sensitive-ground through-fault
        /// value, then the sensitive-ground CT with m_BasekVSenG and m_UDBasekVSenG.
        /// </summary>
        internal float GetSensitiveGroundReferencekV()
        {
            if(this.AutoStarGraphMode)
            {
                if(CMathLib.ValidLogFloat(this.ThroughFaultReferencekVSenG))
                {
                    return this.ThroughFaultReferencekVSenG;
                }
            }
            float fkV = GetDeviceReferencekV(GetSubFunctionCTDBID(CurrentInput.SensitiveGround), m_BasekVSenG, m_UDBasekVSenG);
            return fkV;
        }
        /// <summary>
        /// Adds each element of list to ht as both key and value, unless it is already a key, so ht
        /// works as a set. Contains is checked before every Add, which means duplicates in list, or
        /// entries already in ht, are added once and Add never sees an existing key. If either
        /// argument is null, nothing happens.
        /// </summary>
        static internal void CopyMissingEntries(ICollection list, IDictionary ht)
        {
            if (list != null && ht != null)
            {
                IEnumerator enumr = list.GetEnumerator();
                while (enumr.MoveNext())
                {
                    if (false == ht.Contains(enumr.Current))
                    {
                        ht.Add(enumr.Current, enumr.Current);
                    }
                }
            }
        }
        /// <summary>
        /// With exactly one CT input, the bus IDs come from that single CT. Any other CTInputs
        /// value, zero included, takes the merge path.
        /// </summary>
        internal override DBID[] GetBusDBIDs()
        {
            if (1 == CTInputs)
            {
                return this.GetBusDBIDs(m_CTInputDBID);
            }
            else
            {
                // The ListDictionary collects the union of bus IDs from each CT that is explicit,
                // in the order each ID is first seen. Example: phase gives {A, B}, ground gives
                // {B, C} and sensitive ground is not explicit, so the result is {A, B, C}. If none
                // of the three is explicit, the result is an empty array.
                ListDictionary ht = new ListDictionary();                
                if (m_CTPhaseDBID.IsExplicit())
                {
                    CopyMissingEntries(this.GetBusDBIDs(m_CTPhaseDBID), ht);
                }
                if (m_CTGroundDBID.IsExplicit())
                {
                    CopyMissingEntries(this.GetBusDBIDs(m_CTGroundDBID), ht);
                }
                if (m_CTSenGrdDBID.IsExplicit())
                {
                    CopyMissingEntries(this.GetBusDBIDs(m_CTSenGrdDBID), ht);
                }
                // The array is sized to the number of distinct keys, so CopyTo fills it exactly.
                DBID[] ids = new DBID[ht.Count];
                ht.Keys.CopyTo(ids,0);
                return ids;
            }            
        }
        /// <summary>
        /// The UDBasekV values are the third argument that the matching Get*ReferencekV method
        /// passes to GetDeviceReferencekV.
        /// </summary>
        public float UDBasekVGrd
        {
            get { return m_UDBasekVGrd; }
            set { m_UDBasekVGrd = value; }
        }
        public float UDBasekVPh
        {
            get { return m_UDBasekVPh; }
            set { m_UDBasekVPh = value; }
        }
        public float UDBasekVSenG
        {
            get { return m_UDBasekVSenG; }
            set { m_UDBasekVSenG = value; }
        }
        /// <summary>
        /// Each fault-arrow flag has no field of its own. It reads and writes Enabled on the
        /// matching arrow object, so the state lives in that object.
        /// </summary>
        public bool FaultArrow3Phase
        {
            get { return m_FaultArrow3Phase.Enabled; }
            set { m_FaultArrow3Phase.Enabled = value; }
        }
        public bool FaultArrowLGGrd
        {
            get { return m_FaultArrowLGGrd.Enabled; }
            set { m_FaultArrowLGGrd.Enabled = value; }
        }
        public bool FaultArrowLGPh
        {
            get { return m_FaultArrowLGPh.Enabled; }
            set { m_FaultArrowLGPh.Enabled = value; }
        }
        public bool FaultArrowLGSenG
        {
            get { return m_FaultArrowLGSenG.Enabled; }
            set { m_FaultArrowLGSenG.Enabled = value; }
        }        
        /// <summary>
        /// The Min arrows are separate objects from the arrows above, and each carries its own
        /// Enabled flag.
        /// </summary>
        public bool FaultArrow3PhaseMin
        {
            get { return m_FaultArrow3PhaseMin.Enabled; }
            set { m_FaultArrow3PhaseMin.Enabled = value; }
        }
        public bool FaultArrowLGGrdMin
        {
            get { return m_FaultArrowLGGrdMin.Enabled; }
            set { m_FaultArrowLGGrdMin.Enabled = value; }
        }
        public bool FaultArrowLGPhMin
        {
            get { return m_FaultArrowLGPhMin.Enabled; }
            set { m_FaultArrowLGPhMin.Enabled = value; }
        }
        public bool FaultArrowLGSenGMin
        {
            get { return m_FaultArrowLGSenGMin.Enabled; }
            set { m_FaultArrowLGSenGMin.Enabled = value; }
        }
        /// <summary>
        /// Marked Editable. It reads and writes StateStamp directly, so setting this property
        /// replaces the element's state stamp.
        /// </summary>
        [Editable]
        public long StarTemporaryProp
        {
            get { return StateStamp; }
            set { StateStamp = value; }
        }
        /// <summary>
        /// When m_SystemCalculated is set, GetEffectivePhasekA uses this flag to choose between the
        /// symmetrical and asymmetrical three-phase totals.
        /// </summary>
        public bool SymRMS
        {
            get { return m_SymRMS; }
            set {m_SymRMS = value; }
        }
        /// <summary>
        /// Thermal and the thermal and overload settings below have no fields of their own. They
        /// read and write m_OLRelay: ThermalTrip maps to Pickup, ThermalType to CurveName and
        /// OLRTimeDial to TimeDial.
        /// </summary>
        public bool Thermal
        {
            get { return m_OLRelay.ShowThermal; }
            set { m_OLRelay.ShowThermal = value; }
        }
        public float OLR_K_Dial
        {
            get { return m_OLRelay.OLR_K_Dial; }
            set { m_OLRelay.OLR_K_Dial = value; }
        }
        public float ThermalPreLoading
        {
            get { return m_OLRelay.ThermalPreLoading; }
            set { m_OLRelay.ThermalPreLoading = value; }
        }
        public string ThermalPreLoadingRange
        {
            get { return m_OLRelay.ThermalPreLoadingRange; }
            set { m_OLRelay.ThermalPreLoadingRange = value; }
        }
        public float OLRTimeDial
        {
            get { return m_OLRelay.TimeDial; }
            set { m_OLRelay.TimeDial = value; }
        }
        public float ThermalTrip
        {
            get { return m_OLRelay.Pickup; }
            set {m_OLRelay.Pickup = value; }
        }
        public string ThermalType
        {
            get { return m_OLRelay.CurveName; }
            set { m_OLRelay.CurveName = value; }
        }        
        /// <summary>
        /// Chooses the phase current in two steps. If m_SystemCalculated is false, m_UDPhasekAPh is
        /// returned whatever SymRMS says. Otherwise SymRMS picks the symmetrical or the
        /// asymmetrical three-phase total. Example: calculated, SymRMS false and an asymmetrical
        /// total of 12.5 returns 12.5. The Min totals are never read here.
        /// </summary>
        internal float GetEffectivePhasekA()
        {
            if (this.m_SystemCalculated)
            {
                if (this.m_SymRMS)
                {
                    return this.m_TotalSym3PhasekAPh;
                }
                else
                {
                    return this.m_TotalAsym3PhasekAPh;
                }
            }
            else
            {
                return this.m_UDPhasekAPh;
            }
        }
        /// <summary>
        /// These through-fault values are consulted first by the Get*ReferencekV methods, but only
        /// in AutoStarGraphMode and only when ValidLogFloat accepts them.
        /// </summary>
        public float ThroughFaultReferencekVPh
        {
            get { return m_ThroughFaultReferencekVPh; }
            set { m_ThroughFaultReferencekVPh = value; }
        }
        public float ThroughFaultReferencekVGrd
        {
            get { return m_ThroughFaultReferencekVGrd; }
            set { m_ThroughFaultReferencekVGrd = value; }
        }
        public float ThroughFaultReferencekVSenG
        {
            get { return m_ThroughFaultReferencekVSenG; }
            set { m_ThroughFaultReferencekVSenG = value; }
        }
        
        /// <summary>
        /// The total current setters only store the value; they trigger no recalculation or
        /// notification. GetEffectivePhasekA reads the two three-phase phase totals through their
        /// fields.
        /// </summary>
        public float TotalAsym3PhasekAPh
        {
            set { m_TotalAsym3PhasekAPh = value; }
            get { return m_TotalAsym3PhasekAPh; }
        }
        public float TotalAsymLGkAGrd
        {
            set { m_TotalAsymLGkAGrd = value; }
            get { return m_TotalAsymLGkAGrd; }
        }
        public float TotalAsymLGkAPh
        {
            set { m_TotalAsymLGkAPh = value; }
            get { return m_TotalAsymLGkAPh; }
        }
        public float TotalAsymLGkASenG
        {
            set { m_TotalAsymLGkASenG = value; }
            get { return m_TotalAsymLGkASenG; }
        }
        public float TotalSym3PhasekAPh
        {
            set { m_TotalSym3PhasekAPh = value; }
            get { return m_TotalSym3PhasekAPh; }
        }
        public float TotalSymLGkAGrd
        {
            set { m_TotalSymLGkAGrd = value; }
            get { return m_TotalSymLGkAGrd; }
        }
        public float TotalSymLGkAPh
        {
            set { m_TotalSymLGkAPh = value; }
            get { return m_TotalSymLGkAPh; }
        }
        public float TotalSymLGkASenG
        {
            set { m_TotalSymLGkASenG = value; }
            get { return m_TotalSymLGkASenG; }
        }
        /// <summary>
        /// The Min totals are stored next to the maximum totals, but nothing in this class reads
        /// them.
        /// </summary>
        public float TotalSym3PhasekAPhMin
        {
            set { m_TotalSym3PhasekAPhMin = value; }
            get { return m_TotalSym3PhasekAPhMin; }
        }
        public float TotalSymLGkAGrdMin
        {
            set { m_TotalSymLGkAGrdMin = value; }
            get { return m_TotalSymLGkAGrdMin; }
        }
        public float TotalSymLGkAPhMin
        {
            set { m_TotalSymLGkAPhMin = value; }
            get { return m_TotalSymLGkAPhMin; }
        }
        public float TotalSymLGkASenGMin
        {
            set { m_TotalSymLGkASenGMin = value; }
            get { return m_TotalSymLGkASenGMin; }
        }

        /// <summary>
        /// UDPhasekAPh is the value GetEffectivePhasekA returns when m_SystemCalculated is false.
        /// The other UD currents here are only stored and returned.
        /// </summary>
        public float UDGroundkAGrd
        {
            get { return m_UDGroundkAGrd; }
            set { m_UDGroundkAGrd = value; }
        }

        public float UDGroundkAPh
        {
            get { return m_UDGroundkAPh; }
            set { m_UDGroundkAPh = value; }
        }

        public float UDGroundkASenG
        {
            get { return m_UDGroundkASenG; }
            set { m_UDGroundkASenG = value; }
        }

        public float UDPhasekAPh
        {
            get { return m_UDPhasekAPh; }
            set { m_UDPhasekAPh = value; }
        }        
        /// <summary>
        /// The Min UD values are plain storage; none of the methods above reads them.
        /// </summary>
        public float UDGroundkAGrdMin
        {
            get { return m_UDGroundkAGrdMin; }
            set { m_UDGroundkAGrdMin = value; }
        }
        public float UDGroundkAPhMin
        {
            get { return m_UDGroundkAPhMin; }
            set { m_UDGroundkAPhMin = value; }
        }
        public float UDGroundkASenGMin
        {
            get { return m_UDGroundkASenGMin; }
            set { m_UDGroundkASenGMin = value; }
        }
        public float UDPhasekAPhMin
        {
            get { return m_UDPhasekAPhMin; }
            set { m_UDPhasekAPhMin = value; }
        }
        /// <summary>
        /// The new manufacturer is written to the base and then to every sub-relay, disabled ones
        /// included, so all of them carry the same value.
        /// </summary>
        [PropertyFlag]
        public override string Manufacturer
        {
            get { return base.Manufacturer; }
            set
            {
                base.Manufacturer = value;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    this.m_Relays[i].Manufacturer = value;
                }
            }
        }
        /// <summary>
        /// Starts at float.MinValue and takes the larger X maximum of each enabled sub-relay. If no
        /// sub-relay is enabled, float.MinValue is returned unchanged.
        /// </summary>
        internal override float MaximumXValue
        {
            get
            {
                float fx = float.MinValue;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    if (this.m_Relays[i].Enabled)
                    {
                        fx = Math.Max(fx, this.m_Relays[i].MaximumXValue);
                    }
                }
                return fx;
            }
        }
        /// <summary>
        /// Starts at float.MaxValue and takes the smaller X minimum of each enabled sub-relay. If
        /// no sub-relay is enabled, float.MaxValue comes back, unlike MinimumYValue, which swaps
        /// its sentinel out.
        /// </summary>
        internal override float MinimumXValue
        {
            get
            {
                float fx = float.MaxValue;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    if (this.m_Relays[i].Enabled)
                    {
                        fx = Math.Min(fx, this.m_Relays[i].MinimumXValue);
                    }
                }
                return fx;
            }
        }
        /// <summary>
        /// Starting from CGraphElement.UnknownValue makes the result the larger of UnknownValue and
        /// the enabled sub-relays' maxima. With none enabled, the result is UnknownValue.
        /// </summary>
        internal override float MaximumYValue
        {
            get
            {
                float fy = CGraphElement.UnknownValue;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    if (this.m_Relays[i].Enabled)
                    {
                        fy = Math.Max(fy, this.m_Relays[i].MaximumYValue);
                    }
                }
                return fy;
            }
        }
        /// <summary>
        /// Takes the smallest Y minimum of the enabled sub-relays. If the float.MaxValue start
        /// survives, because nothing is enabled, UnknownValue is returned instead. Example: enabled
        /// minima of 0.05 and 0.2 give 0.05.
        /// </summary>
        internal override float MinimumYValue
        {
            get
            {
                float fy = float.MaxValue;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    if (this.m_Relays[i].Enabled)
                    {
                        fy = Math.Min(fy, this.m_Relays[i].MinimumYValue);
                    }
                }
                if (fy == float.MaxValue)
                {
                    fy = CGraphElement.UnknownValue;
                }
                return fy;
            }
        }
        /// <summary>
        /// Like Manufacturer, the model is written to the base and then copied to every sub-relay,
        /// enabled or not.
        /// </summary>
        public override string Model
        {
            get { return base.Model; }
            set
            {
                base.Model = value;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    this.m_Relays[i].Model = value;
                }
            }
        }
        /// <summary>
        /// Like Manufacturer, the name is written to the base and then copied to every sub-relay,
        /// enabled or not.
        /// </summary>
        public override string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    this.m_Relays[i].Name = value;
                }
            }
        }

        /// <summary>
        /// The numbered ground settings map number n to element index n - 1 on m_GroundRelay, so
        /// Grd51Curve1 is index 0 and Grd51Curve6 is index 5. No range check is made here.
        /// </summary>
        public string Grd51Curve1
        {
            get { return m_GroundRelay.GetCurveString(0); }
            set { m_GroundRelay.SetCurveString(0, value); }
        }

        public string Grd51Curve2
        {
            get { return m_GroundRelay.GetCurveString(1); }
            set { m_GroundRelay.SetCurveString(1, value); }
        }

        public string Grd51Curve3
        {
            get { return m_GroundRelay.GetCurveString(2); }
            set { m_GroundRelay.SetCurveString(2, value); }
        }

        public string Grd51Curve4
        {
            get { return m_GroundRelay.GetCurveString(3); }
            set { m_GroundRelay.SetCurveString(3, value); }
        }

        public string Grd51Curve5
        {
            get { return m_GroundRelay.GetCurveString(4); }
            set { m_GroundRelay.SetCurveString(4, value); }
        }
        public string Grd51Curve6
        {
            get { return m_GroundRelay.GetCurveString(5); }
            set { m_GroundRelay.SetCurveString(5, value); }
        }
        /// <summary>
        /// Reads and writes the TOC flag of ground element 0; GroundTOC2 to GroundTOC6 cover
        /// indices 1 to 5.
        /// </summary>
        public bool GroundTOC1
        {
            get { return m_GroundRelay.GetTOC(0); }
            set { m_GroundRelay.SetTOC(0, value); }
        }
        public bool GroundTOC2
        {
            get { return m_GroundRelay.GetTOC(1); }
            set { m_GroundRelay.SetTOC(1, value); }
        }
        public bool GroundTOC3
        {
            get { return m_GroundRelay.GetTOC(2); }
            set { m_GroundRelay.SetTOC(2, value); }
        }
        public bool GroundTOC4
        {
            get { return m_GroundRelay.GetTOC(3); }
            set { m_GroundRelay.SetTOC(3, value); }
        }
        public bool GroundTOC5
        {
            get { return m_GroundRelay.GetTOC(4); }
            set { m_GroundRelay.SetTOC(4, value); }
        }
        public bool GroundTOC6
        {
            get { return m_GroundRelay.GetTOC(5); }
            set { m_GroundRelay.SetTOC(5, value); }
        }

        /// <summary>
        /// Pkup is a single overload pair: the one-argument form reads the pickup and the
        /// two-argument form writes it.
        /// </summary>
        public float Grd51Pkup1
        {
            get { return m_GroundRelay.Pkup(0); }
            set { m_GroundRelay.Pkup(0, value); }
        }
        public float Grd51Pkup2
        {
            get { return m_GroundRelay.Pkup(1); }
            set { m_GroundRelay.Pkup(1, value); }
        }
        public float Grd51Pkup3
        {
            get { return m_GroundRelay.Pkup(2); }
            set { m_GroundRelay.Pkup(2, value); }
        }
        public float Grd51Pkup4
        {
            get { return m_GroundRelay.Pkup(3); }
            set { m_GroundRelay.Pkup(3, value); }
        }
        public float Grd51Pkup5
        {
            get { return m_GroundRelay.Pkup(4); }
            set { m_GroundRelay.Pkup(4, value); }
        }
        public float Grd51Pkup6
        {
            get { return m_GroundRelay.Pkup(5); }
            set { m_GroundRelay.Pkup(5, value); }
        }

        /// <summary>
        /// Time dial for ground element 0; the later numbers follow the same n - 1 index rule.
        /// </summary>
        public float Grd51TmDial1
        {
            get { return m_GroundRelay.GetTmDial(0); }
            set { m_GroundRelay.SetTmDial(0, value); }
        }
        public float Grd51TmDial2
        {
            get { return m_GroundRelay.GetTmDial(1); }
            set { m_GroundRelay.SetTmDial(1, value); }
        }
        public float Grd51TmDial3
        {
            get { return m_GroundRelay.GetTmDial(2); }
            set { m_GroundRelay.SetTmDial(2, value); }
        }
        public float Grd51TmDial4
        {
            get { return m_GroundRelay.GetTmDial(3); }
            set { m_GroundRelay.SetTmDial(3, value); }
        }
        public float Grd51TmDial5
        {
            get { return m_GroundRelay.GetTmDial(4); }
            set { m_GroundRelay.SetTmDial(4, value); }
        }
        public float Grd51TmDial6
        {
            get { return m_GroundRelay.GetTmDial(5); }
            set { m_GroundRelay.SetTmDial(5, value); }
        }

        /// <summary>
        /// Ground, GroundTimeDelay and GroundTrip go to m_OLGroundRelay, not m_GroundRelay. They
        /// map to its Enabled, Delay and Instantaneous members.
        /// </summary>
        public bool Ground
        {
            get { return m_OLGroundRelay.Enabled; }
            set { m_OLGroundRelay.Enabled = value; }
        }

        public float GroundTimeDelay
        {
            get { return m_OLGroundRelay.Delay; }
            set { m_OLGroundRelay.Delay = value; }
        }

        public float GroundTrip
        {
            get { return m_OLGroundRelay.Instantaneous; }
            set { m_OLGroundRelay.Instantaneous = value; }
        }

        /// <summary>
        /// Ground50_n reads and writes the IOC flag at index n - 1 on m_GroundRelay, separately
        /// from the TOC flags above.
        /// </summary>
        public bool Ground50_1
        {
            get { return m_GroundRelay.GetIOC(0); }
            set { m_GroundRelay.SetIOC(0, value); }
        }

        public bool Ground50_2
        {
            get { return m_GroundRelay.GetIOC(1); }
            set { m_GroundRelay.SetIOC(1, value); }
        }

        public bool Ground50_3
        {
            get { return m_GroundRelay.GetIOC(2); }
            set { m_GroundRelay.SetIOC(2, value); }
        }

        public bool Ground50_4
        {
            get { return m_GroundRelay.GetIOC(3); }
            set { m_GroundRelay.SetIOC(3, value); }
        }

        public bool Ground50_5
        {
            get { return m_GroundRelay.GetIOC(4); }
            set { m_GroundRelay.SetIOC(4, value); }
        }

        public bool Ground50_6
        {
            get { return m_GroundRelay.GetIOC(5); }
            set { m_GroundRelay.SetIOC(5, value); }
        }

        /// <summary>
        /// The IOC curve strings are a separate set from the Grd51 curves, even though they use the
        /// same indices.
        /// </summary>
        public string Grd50Curve1
        {
            get { return m_GroundRelay.GetIOCCurveString(0); }
            set { m_GroundRelay.SetIOCCurveString(0, value); }
        }
        public string Grd50Curve2
        {
            get { return m_GroundRelay.GetIOCCurveString(1); }
            set { m_GroundRelay.SetIOCCurveString(1, value); }
        }
        public string Grd50Curve3
        {
            get { return m_GroundRelay.GetIOCCurveString(2); }
            set { m_GroundRelay.SetIOCCurveString(2, value); }
        }
        public string Grd50Curve4
        {
            get { return m_GroundRelay.GetIOCCurveString(3); }
            set { m_GroundRelay.SetIOCCurveString(3, value); }
        }
        public string Grd50Curve5
        {
            get { return m_GroundRelay.GetIOCCurveString(4); }
            set { m_GroundRelay.SetIOCCurveString(4, value); }
        }
        public string Grd50Curve6
        {
            get { return m_GroundRelay.GetIOCCurveString(5); }
            set { m_GroundRelay.SetIOCCurveString(5, value); }
        }

        /// <summary>
        /// Despite the TmDial name, these properties read and write the IOC time delay at index n -
        /// 1.
        /// </summary>
        public float Grd50TmDial1
        {
            get { return m_GroundRelay.GetIOCTimeDelay(0); }
            set { m_GroundRelay.SetIOCTimeDelay(0, value); }
        }
        public float Grd50TmDial2
        {
            get { return m_GroundRelay.GetIOCTimeDelay(1); }
            set { m_GroundRelay.SetIOCTimeDelay(1, value); }
        }
        public float Grd50TmDial3
        {
            get { return m_GroundRelay.GetIOCTimeDelay(2); }
            set { m_GroundRelay.SetIOCTimeDelay(2, value); }
        }
        public float Grd50TmDial4
        {
            get { return m_GroundRelay.GetIOCTimeDelay(3); }
            set { m_GroundRelay.SetIOCTimeDelay(3, value); }
        }
        public float Grd50TmDial5
        {
            get { return m_GroundRelay.GetIOCTimeDelay(4); }
            set { m_GroundRelay.SetIOCTimeDelay(4, value); }
        }
        public float Grd50TmDial6
        {
            get { return m_GroundRelay.GetIOCTimeDelay(5); }
            set { m_GroundRelay.SetIOCTimeDelay(5, value); }
        }

        /// <summary>
        /// IOC pickup at index n - 1. These are separate from the Grd51Pkup values, which use Pkup.
        /// </summary>
        public float Grd50Pkup1
        {
            get { return m_GroundRelay.GetIOCPkup(0); }
            set { m_GroundRelay.SetIOCPkup(0, value); }
        }
        public float Grd50Pkup2
        {
            get { return m_GroundRelay.GetIOCPkup(1); }
            set { m_GroundRelay.SetIOCPkup(1, value); }
        }
        public float Grd50Pkup3
        {
            get { return m_GroundRelay.GetIOCPkup(2); }
            set { m_GroundRelay.SetIOCPkup(2, value); }
        }
        public float Grd50Pkup4
        {
            get { return m_GroundRelay.GetIOCPkup(3); }
            set { m_GroundRelay.SetIOCPkup(3, value); }
        }
        public float Grd50Pkup5
        {
            get { return m_GroundRelay.GetIOCPkup(4); }
            set { m_GroundRelay.SetIOCPkup(4, value); }
        }
        public float Grd50Pkup6
        {
            get { return m_GroundRelay.GetIOCPkup(5); }
            set { m_GroundRelay.SetIOCPkup(5, value); }
        }

        /// <summary>
        /// Direction(i) reads the direction and Direction(i, value) writes it, for ground element
        /// i.
        /// </summary>
        public RelayDirectionEnum Grd67Direction1
        {
            get { return m_GroundRelay.Direction(0); }
            set { m_GroundRelay.Direction(0, value); }
        }
        public RelayDirectionEnum Grd67Direction2
        {
            get { return m_GroundRelay.Direction(1); }
            set { m_GroundRelay.Direction(1, value); }
        }
        public RelayDirectionEnum Grd67Direction3
        {
            get { return m_GroundRelay.Direction(2); }
            set { m_GroundRelay.Direction(2, value); }
        }
        public RelayDirectionEnum Grd67Direction4
        {
            get { return m_GroundRelay.Direction(3); }
            set { m_GroundRelay.Direction(3, value); }
        }
        public RelayDirectionEnum Grd67Direction5
        {
            get { return m_GroundRelay.Direction(4); }
            set { m_GroundRelay.Direction(4, value); }
        }
        public RelayDirectionEnum Grd67Direction6
        {
            get { return m_GroundRelay.Direction(5); }
            set { m_GroundRelay.Direction(5, value); }
        }

        /// <summary>
        /// Directional(i) reads the flag and Directional(i, value) writes it, on the same index
        /// scheme.
        /// </summary>
        public bool Grd67Directional1
        {
            get { return m_GroundRelay.Directional(0); }
            set { m_GroundRelay.Directional(0, value); }
        }
        public bool Grd67Directional2
        {
            get { return m_GroundRelay.Directional(1); }
            set { m_GroundRelay.Directional(1, value); }
        }
        public bool Grd67Directional3
        {
            get { return m_GroundRelay.Directional(2); }
            set { m_GroundRelay.Directional(2, value); }
        }
        public bool Grd67Directional4
        {
            get { return m_GroundRelay.Directional(3); }
            set { m_GroundRelay.Directional(3, value); }
        }
        public bool Grd67Directional5
        {
            get { return m_GroundRelay.Directional(4); }
            set { m_GroundRelay.Directional(4, value); }
        }
        public bool Grd67Directional6
        {
            get { return m_GroundRelay.Directional(5); }
            set { m_GroundRelay.Directional(5, value); }
        }

        /// <summary>
        /// The max torque angle properties are write-only, so the angle cannot be read back through
        /// this class.
        /// </summary>
        public int Grd67MaxTqAngle1
        {
            set { m_GroundRelay.MaxTqAngle(0, value); }
        }
        public int Grd67MaxTqAngle2
        {
            set { m_GroundRelay.MaxTqAngle(1, value); }
        }
        public int Grd67MaxTqAngle3
        {
            set { m_GroundRelay.MaxTqAngle(2, value); }
        }
        public int Grd67MaxTqAngle4
        {
            set { m_GroundRelay.MaxTqAngle(3, value); }
        }
        public int Grd67MaxTqAngle5
        {
            set { m_GroundRelay.MaxTqAngle(4, value); }
        }
        public int Grd67MaxTqAngle6
        {
            set { m_GroundRelay.MaxTqAngle(5, value); }
        }

        /// <summary>
        /// The polarity properties are write-only; the string is handed to SetDirectionPolarity
        /// unchanged.
        /// </summary>
        public string Grd67Polar1
        {
            set { m_GroundRelay.SetDirectionPolarity(0, value); }
        }
        public string Grd67Polar2
        {
            set { m_GroundRelay.SetDirectionPolarity(1, value); }
        }
        public string Grd67Polar3
        {
            set { m_GroundRelay.SetDirectionPolarity(2, value); }
        }
        public string Grd67Polar4
        {
            set { m_GroundRelay.SetDirectionPolarity(3, value); }
        }
        public string Grd67Polar5
        {
            set { m_GroundRelay.SetDirectionPolarity(4, value); }
        }
        public string Grd67Polar6
        {
            set { m_GroundRelay.SetDirectionPolarity(5, value); }
        }

        /// <summary>
        /// The getter reads only the phase relay. The setter writes the same index on all five
        /// composite relays (phase, ground, negative sequence, sensitive ground, neutral), keeping
        /// them in step as long as the link is changed only through these properties.
        /// </summary>
        public bool LinkTOCIOC1
        {
            get { return m_PhaseRelay.GetLinkTOCIOC(0); }
            set
            {
                m_PhaseRelay.SetLinkTOCIOC(0, value);
                m_GroundRelay.SetLinkTOCIOC(0, value);
                m_NegativeSequenceRelay.SetLinkTOCIOC(0, value);
                m_SensitiveGroundRelay.SetLinkTOCIOC(0, value);
                m_NeutralRelay.SetLinkTOCIOC(0, value);                
            }
        }
        /// <summary>
        /// Same as LinkTOCIOC1, for index 1.
        /// </summary>
        public bool LinkTOCIOC2
        {
            get { return m_PhaseRelay.GetLinkTOCIOC(1); }
            set
            {
                m_PhaseRelay.SetLinkTOCIOC(1, value);
                m_GroundRelay.SetLinkTOCIOC(1, value);
                m_NegativeSequenceRelay.SetLinkTOCIOC(1, value);
                m_SensitiveGroundRelay.SetLinkTOCIOC(1, value);
                m_NeutralRelay.SetLinkTOCIOC(1, value);
            }
        }
        /// <summary>
        /// Same as LinkTOCIOC1, for index 2.
        /// </summary>
        public bool LinkTOCIOC3
        {
            get { return m_PhaseRelay.GetLinkTOCIOC(2); }
            set
            {
                m_PhaseRelay.SetLinkTOCIOC(2, value);
                m_GroundRelay.SetLinkTOCIOC(2, value);
                m_NegativeSequenceRelay.SetLinkTOCIOC(2, value);
                m_SensitiveGroundRelay.SetLinkTOCIOC(2, value);
                m_NeutralRelay.SetLinkTOCIOC(2, value);
            }
        }
        /// <summary>
        /// Same as LinkTOCIOC1, for index 3.
        /// </summary>
        public bool LinkTOCIOC4
        {
            get { return m_PhaseRelay.GetLinkTOCIOC(3); }
            set
            {
                m_PhaseRelay.SetLinkTOCIOC(3, value);
                m_GroundRelay.SetLinkTOCIOC(3, value);
                m_NegativeSequenceRelay.SetLinkTOCIOC(3, value);
                m_SensitiveGroundRelay.SetLinkTOCIOC(3, value);
                m_NeutralRelay.SetLinkTOCIOC(3, value);
            }
        }
        /// <summary>
        /// Same as LinkTOCIOC1, for index 4.
        /// </summary>
        public bool LinkTOCIOC5
        {
            get { return m_PhaseRelay.GetLinkTOCIOC(4); }
            set
            {
                m_PhaseRelay.SetLinkTOCIOC(4, value);
                m_GroundRelay.SetLinkTOCIOC(4, value);
                m_NegativeSequenceRelay.SetLinkTOCIOC(4, value);
                m_SensitiveGroundRelay.SetLinkTOCIOC(4, value);
                m_NeutralRelay.SetLinkTOCIOC(4, value);
            }
        }
        /// <summary>
        /// Same as LinkTOCIOC1, for index 5.
        /// </summary>
        public bool LinkTOCIOC6
        {
            get { return m_PhaseRelay.GetLinkTOCIOC(5); }
            set
            {
                m_PhaseRelay.SetLinkTOCIOC(5, value);
                m_GroundRelay.SetLinkTOCIOC(5, value);
                m_NegativeSequenceRelay.SetLinkTOCIOC(5, value);
                m_SensitiveGroundRelay.SetLinkTOCIOC(5, value);
                m_NeutralRelay.SetLinkTOCIOC(5, value);
            }
        }

        /// <summary>
        /// The Neg51 curves map number n to index n - 1 on m_NegativeSequenceRelay, in the same way
        /// as the Grd51 curves.
        /// </summary>
        public string Neg51Curve1
        {
            get { return m_NegativeSequenceRelay.GetCurveString(0); }
            set { m_NegativeSequenceRelay.SetCurveString(0, value); }
        }

        public string Neg51Curve2
        {
            get { return m_NegativeSequenceRelay.GetCurveString(1); }
            set { m_NegativeSequenceRelay.SetCurveString(1, value); }
        }

        public string Neg51Curve3
        {
            get { return m_NegativeSequenceRelay.GetCurveString(2); }
            set { m_NegativeSequenceRelay.SetCurveString(2, value); }
        }

        public string Neg51Curve4
        {
            get { return m_NegativeSequenceRelay.GetCurveString(3); }
            set { m_NegativeSequenceRelay.SetCurveString(3, value); }
        }

        public string Neg51Curve5
        {
            get { return m_NegativeSequenceRelay.GetCurveString(4); }
            set { m_NegativeSequenceRelay.SetCurveString(4, value); }
        }

        public string Neg51Curve6
        {
            get { return m_NegativeSequenceRelay.GetCurveString(5); }
            set { m_NegativeSequenceRelay.SetCurveString(5, value); }
        }

        /// <summary>
        /// The negative-sequence TOC flags use the same index rule, so NegseqTOC1 is index 0.
        /// </summary>
        public bool NegseqTOC1
        {
            get { return m_NegativeSequenceRelay.GetTOC(0); }
            set { m_NegativeSequenceRelay.SetTOC(0, value); }
        }
        public bool NegseqTOC2
        {
            get { return m_NegativeSequenceRelay.GetTOC(1); }
            set { m_NegativeSequenceRelay.SetTOC(1, value); }
        }
        public bool NegseqTOC3
        {
            get { return m_NegativeSequenceRelay.GetTOC(2); }
            set { m_NegativeSequenceRelay.SetTOC(2, value); }
        }
        public bool NegseqTOC4
        {
            get { return m_NegativeSequenceRelay.GetTOC(3); }
            set { m_NegativeSequenceRelay.SetTOC(3, value); }
        }
    }
}
