/*
 * Applies loaded and connected data to a relay element that is built from sub-relays held in
 * m_Relays, and forwards element-wide operations to those sub-relays. ApplyCTInfo checks each CT
 * and PT link, or the user-entered ratios, and sets ground or phase mode for single-input relays.
 * ApplyOLElementData lets the host apply its data first, then fills curve operating times and
 * picks defaults from the first available sub-relay. It then runs ApplyCTInfo and the sub-relay
 * updates between StartSettingValues and EndSettingValues. ApplyRequiredAttributes and
 * ApplyOrderedAttributes read the attribute hashtable key by key, and ApplyPropertyChanges
 * migrates stored properties by version before the base step runs.
 */
using RenvaRex;
using System;
using System.Collections;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

using FenbeRex;

namespace LorraTix
{
    public partial class CUniversalRelay : RelayElement
    {
        #region Methods
        /// <summary>
        /// Validates every CT and PT source. An IID at or below DefaultIID takes the user-entered
        /// branch, where a non-positive primary or secondary value is logged. Otherwise a valid
        /// linked DBID must still connect to this element's DBID, or the IID and both ratio values
        /// are zeroed and a message is logged. With one CT input, the input's type or Residual
        /// decides whether the element runs in ground mode or phase mode.
        /// </summary>
        public void ApplyCTInfo ()
        {
            // The checks below read the properties CTInputIID, CTPhaseIID and so on, so each one
            // is set from its m_ field first.
            CTInputIID       = m_CTInputIID;
            CTPhaseIID       = m_CTPhaseIID;
            CTGroundIID      = m_CTGroundIID;
            CTSenGrdIID      = m_CTSenGrdIID;
            PTInputIID       = m_PTInputIID;
            PTPhaseIID       = m_PTPhaseIID;
            PTSyncIID        = m_PTSyncIID;

            // Differential ratios are applied before the single-input or multi-input branch, so
            // neither branch changes them.
            ApplyDifferentialCTRatios ();

            // A single CT input serves every sub-function. Two or more inputs take the
            // phase/ground branch below, and a third input adds sensitive ground.
            if (CTInputs == 1)
            {
                // The input is a ground input... turn off the faults
                m_FaultArrowLGGrd   .Available = false;
                m_FaultArrowLGGrdMin.Available = false;

                // With no linked device, the user-entered ratios must both be positive. For
                // example, primary 600 with secondary 0 still logs the message.
                if (DefaultIID >= CTInputIID)
                {
                    if ((GetUserCTInputPrim () <= 0) || (GetUserCTInputSec () <= 0))
                        LogTemporary (ResourceText.GetText ("Input_CT_not_specified"), IntroLogReference ());
                }
                else
                {
                    // An invalid DBID neither applies nor logs anything here.
                    if (m_CTInputDBID.IsValid ())
                        if (DevicesConnect (DBID, m_CTInputDBID))
                            base.ApplyCTInfo (ResourceText.GetText ("OtiGr_Input"), m_CTInputDBID);
                        else
                        {
                            // When the device no longer connects, the IID and both ratio values
                            // are cleared before the temporary message is logged.
                            CTInputIID = 0;
                            m_CTInputPrim = m_CTInputSec = 0;
                            LogTemporary (ResourceText.GetText ("Input_CT_no_longer_connected"));
                        }
                }

                // The single input's DBID fills all three CT slots, because one CT feeds phase,
                // ground and sensitive ground alike.
                UpdateCTDBIDs (m_CTInputDBID, m_CTInputDBID, m_CTInputDBID);
                // A single-function first sub-relay gets its level skipped in this mode.
                if(m_Relays[0].SingleFunctionRelay())
                    m_Relays[0].Properties.m_SkipLevel = true;

                // Must determine if the input is a ground input... used to clear or set faults
                m_CTInputType = GetProjectValue (m_CTInputDBID, "Type");
                // Type "1", or Residual mode, selects ground handling. For example, type "0" with
                // Residual false falls to the phase branch below.
                if (m_CTInputType == "1" || Residual)
                {
                    m_Properties.Active = true;

                    // The phase line-to-ground arrows are initialized only if they are not yet
                    // available, and Initialize keeps each arrow's current Visible flag.
                    if (!m_FaultArrowLGPh.Properties.Available)
                    {
                        m_FaultArrowLGPh   .Properties.Initialize (m_FaultArrowLGPh   .Properties.Visible);
                        m_FaultArrowLGPh   .Properties.Active                   = true;
                        m_FaultArrowLGPhMin.Properties.Initialize (m_FaultArrowLGPhMin.Properties.Visible);
                        m_FaultArrowLGPhMin.Properties.Active                   = true;
                    }

                    // Set the fault types
                    m_PhaseRelay.CTFaultType = CoordinationFaultEnum.Ground;
                    m_OLRelay.CTFaultType = CoordinationFaultEnum.Ground;
                    m_OLJamRelay.CTFaultType = CoordinationFaultEnum.Ground;
                    CTFaultType = CoordinationFaultEnum.Ground;
                    // Under this condition the phase, neutral, negative-sequence and all three
                    // overload-side relays listed are made unavailable, so in ground mode only
                    // ground-type functions remain.
                    if (0 != m_CTInputIID && 1 == (m_GroundInput.Count | m_PhaseInput.Count) && !m_Relays[0].SingleFunctionRelay())
                    {
                        // We need to kill relays around that should not be available
                        m_PhaseRelay        .Available = false;
                        m_NeutralRelay      .Available = false;
                        m_NegativeSequenceRelay    .Available = false;
                        m_OLAccelRelay      .Available = false;
                        m_OLJamRelay        .Available = false;
                        m_OLRelay           .Available = false;
                    }
                }
                else
                {
                    // This mirrors the ground-mode block: in phase mode, outside Residual, the
                    // ground, sensitive ground and overload ground relays are made unavailable.
                    if (0 != m_CTInputIID && 1 == (m_GroundInput.Count | m_PhaseInput.Count) && !Residual)
                    {
                        // We need to kill relays around that should not be available
                        m_GroundRelay       .Available = false;
                        m_SensitiveGroundRelay     .Available = false;
                        m_OLGroundRelay     .Available = false;
                    }

                    // Each arrow is deactivated, and SetShown receives the new Active value
                    // (false), so the arrow is also hidden.
                    if (m_FaultArrowLGPh.Properties.Available)
                    {
                        m_FaultArrowLGPh.Properties.Active = false;
                        m_FaultArrowLGPh.Properties.SetShown (m_FaultArrowLGPh.Properties.Active);
                        m_FaultArrowLGPhMin.Properties.Active = false;
                        m_FaultArrowLGPhMin.Properties.SetShown (m_FaultArrowLGPhMin.Properties.Active);
                    }

                    // Set the fault types
                    m_PhaseRelay.CTFaultType = CoordinationFaultEnum.Phase;
                    m_OLRelay.CTFaultType = CoordinationFaultEnum.Phase;
                    m_OLJamRelay.CTFaultType = CoordinationFaultEnum.Phase;
                    CTFaultType = CoordinationFaultEnum.Phase;
                }
                // In Residual mode, a hidden first phase overcurrent level triggers a message that
                // points at that level's plot options path.
                if (Residual && m_PhaseRelay.OCRelays(0) != null && !m_PhaseRelay.OCRelays(0).Properties.Visible)
                    LogTemporaryMessage(LogDataMessageType.LDM_GroundReferenceNotUsed, ResourceText.GetText("Residual_ground_hidden_in_ground_mode"), m_PhaseRelay.OCRelays(0).PlotOptionsPath);
            }
            else
            {
                // With several inputs, the ground fault arrows that single-input mode turns off
                // are turned back on.
                m_FaultArrowLGGrd   .Available = true;
                m_FaultArrowLGGrdMin.Available = true;

                // The input is a Phase
                if (DefaultIID >= CTPhaseIID && CTPhaseGID == 0)
                {
                    if ((GetUserCTPhasePrim () <= 0) || (GetUserCTPhaseSec () <= 0))
                        LogTemporary (ResourceText.GetText ("Phase_CT_not_specified"), IntroLogReference ());
                }
                else
                {
                    if (m_CTPhaseDBID.IsValid ())
                    {
                        if (DevicesConnect (DBID, m_CTPhaseDBID))
                        {
                            string szType = GetProjectValue (m_CTPhaseDBID, "Type");
                            // Only a type "0" device is accepted on the phase terminal. Any other
                            // type clears the phase IID and ratios and logs the wrong-terminal
                            // message.
                            if (szType == "0")
                                base.ApplyCTInfo (ResourceText.GetText ("Phase"), m_CTPhaseDBID);
                            else
                            {
                                CTPhaseIID = 0;
                                m_CTPhasePrim = m_CTPhaseSec = 0;
                                LogTemporary (ResourceText.GetText ("Ground_CT_connected_to_Phase_terminal"));
                            }
                        }
                        else
                        {
                            CTPhaseIID = 0;
                            m_CTPhasePrim = m_CTPhaseSec = 0;
                            LogTemporary (ResourceText.GetText ("Phase_CT_no_longer_connected"));
                        }
                    }
                }

                // The input is a Ground
                if (DefaultIID >= CTGroundIID)
                {
                    if ((GetUserCTGroundPrim () <= 0) || (GetUserCTGroundSec () <= 0))
                        LogTemporary (ResourceText.GetText ("Ground_CT_not_specified"), IntroLogReference ());
                }
                else
                {
                    if (m_CTGroundDBID.IsValid ())
                        if (DevicesConnect (DBID, m_CTGroundDBID))
                            base.ApplyCTInfo (ResourceText.GetText ("Overload_GroundTab"), m_CTGroundDBID);
                        else
                        {
                            CTGroundIID = 0;
                            m_CTGroundPrim = m_CTGroundSec = 0;
                            LogTemporary (ResourceText.GetText ("Ground_CT_no_longer_connected"), IntroLogReference ());
                        }
                }
                
                // The input is a Sensitive Ground
                if (3 == CTInputs)
                {
                    if (DefaultIID >= CTSenGrdIID)
                    {
                        if ((GetUserCTSenGrdPrim () <= 0) || (GetUserCTSenGrdSec () <= 0))
                            LogTemporary (ResourceText.GetText ("Sensitive_Ground_CT_not_specified"), IntroLogReference ());
                    }
                    else
                    {
                        if (m_CTSenGrdDBID.IsValid ())
                            if (DevicesConnect (DBID, m_CTSenGrdDBID))
                                base.ApplyCTInfo (ResourceText.GetText ("Sensitive_Ground"), m_CTSenGrdDBID);
                            else
                            {
                                CTSenGrdIID = 0;
                                m_CTSenGrdPrim = m_CTSenGrdSec = 0;
                                LogTemporary (ResourceText.GetText ("Sensitive_Ground_CT_no_longer_connected"), IntroLogReference ());
                            }
                    }
                }

                // Unlike the single-input case, each sub-function gets its own CT DBID here.
                UpdateCTDBIDs (m_CTPhaseDBID, m_CTGroundDBID, m_CTSenGrdDBID);
            }

            // PT checks run only while the phase relay is in service.
            if (m_PhaseRelay.IsInService)
            {
                // The input is a 27/59 relay
                if (PTInputs == 1)
                {
                    if (m_PTInputDBID.IsValid ())
                    {
                        if (DevicesConnect (DBID, m_PTInputDBID))
                            ApplyPTInfo("Input", m_PTInputDBID);
                        else
                        {
                            PTInputIID = 0;
                            m_PTInputPrim = m_PTInputSec = 0;
                            base.LogWarning (ResourceText.GetText ("Input_PT_no_longer_connected"), IntroLogReference ());
                        }
                    }
                    else
                        if ((GetUserPTInputPrim () <= 0) || (GetUserPTInputSec () <= 0))
                            base.LogWarning (ResourceText.GetText ("Input_PT_not_specified"), IntroLogReference ());

                    UpdatePTDBIDs (m_PTInputDBID);
                }
                // The inputs are a 27/59 and a 25 relay
                else if (PTInputs > 1)
                {
                    if (m_PTPhaseDBID.IsValid ())
                    {
                        if (DevicesConnect (DBID, m_PTPhaseDBID))
                            ApplyPTInfo ("Phase", m_PTPhaseDBID);
                        else
                        {
                            PTPhaseIID = 0;
                            m_PTPhasePrim = m_PTPhaseSec = 0;
                            base.LogWarning (ResourceText.GetText ("Phase_PT_no_longer_connected"), IntroLogReference ());
                        }
                    }
                    else
                        if ((GetUserPTPhasePrim () <= 0) || (GetUserPTPhaseSec () <= 0))
                            base.LogWarning (ResourceText.GetText ("Phase_PT_not_specified"), IntroLogReference ());

                    // A disconnected sync PT is cleared silently, unlike the phase PT above.
                    if (PTInputs >= 2 && m_PTSyncDBID.IsValid ())
                    {
                        if (DevicesConnect (DBID, m_PTSyncDBID))
                            ApplyPTInfo ("Sync", m_PTSyncDBID);
                        else
                        {
                            PTSyncIID = 0;
                            m_PTSyncPrim = m_PTSyncSec = 0;

                            // We don't want to log a message if the sync is not connected.
                        }
                    }

                    // Only the phase PT DBID is passed on, even when a sync PT was applied.
                    UpdatePTDBIDs (m_PTPhaseDBID);
                }
            }
        }

        /// <summary>
        /// Refreshes an existing element. The overload relay first re-reads its device parameter
        /// from the project, then CT info is applied before UpdateCTInfo, short-circuit values and
        /// the invisible-curve log, which follow in that order.
        /// </summary>
        override internal void ApplyDataUpdates ()
        {
            //if s a relay that will make a difference one way or another...just update it.
            if (m_OLRelay != null)
                m_OLRelay.UpdateDeviceParameter (Owner.Project);
           
            ApplyCTInfo();
            UpdateCTInfo       ( );
            UpdateShortCircuit ( );
            LogInvisibleCurves ( );
        }

        /// <summary>
        /// Runs final updates on sub-relays 0 through 8 and ignores their results; only the base
        /// result is returned. m_Relays must therefore hold at least nine non-null entries.
        /// </summary>
        override internal bool ApplyFinalUpdates ()
        {
            for (int i = 0; i < 9; i++)
                m_Relays[i].ApplyFinalUpdates ();

            return base.ApplyFinalUpdates ();
        }

        /// <summary>
        /// Every one of the nine sub-relays is called, because |= does not short-circuit. The
        /// result is true if any of them reports library data.
        /// </summary>
        override internal bool ApplyLibraryData (IOneLineHost StarOwner)
        {
            bool bAvailable = false;

            for (int i = 0; i < 9; i++)
                bAvailable |= m_Relays[i].ApplyLibraryData (StarOwner);

            return bAvailable;
        }

        /// <summary>
        /// Returns false for a null host or when no sub-relay and no distance relay is available.
        /// Otherwise it applies CT info and sub-relay data inside a
        /// StartSettingValues/EndSettingValues pair and forces a recalculation.
        /// </summary>
        override internal bool ApplyOLElementData (IOneLineHost StarOwner)
        {
            if (StarOwner == null)
                return false;

            bool bAvailable = false;

            //Call this first because it is used to calculated the remaining values and determine if available.
            StarOwner.ApplyOLElementData(this);

            // Operating times are read from the project only in SFA mode for curves with an
            // explicit DeviceId; every other curve gets 0. A negative result, such as -1, switches
            // that curve to the Ground fault type and stores 0.
            foreach (CurveGroup RelaySet in TripGroups)
                foreach (LorraTix.CurvePoint CurveData in RelaySet.Curves)
                    if (m_Owner != null && m_Owner.CalcMode == CalculationMode.SFA && CurveData.DeviceId.IsExplicit())
                    { 
                        float flOpTimeDenominator = m_Owner.Project.GetOperatingTime (CurveData.DeviceId, m_Owner.SystemFrequency, CurveData.FaultType);

                        if (flOpTimeDenominator < 0)
                        {
                            CurveData.FaultType = (int)CoordinationFaultEnum.Ground;
                            flOpTimeDenominator = 0;
                        }

                        CurveData.OperatingTime = flOpTimeDenominator;
                    }
                    else
                        CurveData.OperatingTime = 0;

            UpdateShortCircuitValues ();

            // Skip level and Active are reset here so that ApplyCTInfo later sets them again for
            // the current configuration.
            m_Properties.m_SkipLevel = false;
            m_Properties.Active = false;

            bool bSelecting = true;
            bool bShowSensitiveFault = false;
            // For each sub relay...
            for(int i = 0; i < m_Relays.Length; i++)
            {
                if(m_Relays[i] != null)
                {
                    m_Relays[i].Properties.m_UserAdjustable = m_Relays[i].Available;
                    m_Relays[i].Properties.m_SkipLevel = false;
                    if(m_Relays[i].Available)
                    {
                        bAvailable = true;
                        if(bSelecting)
                        {
                            CCompositeRelay oCompositeRelay = m_Relays[i] as CCompositeRelay;
                            if(oCompositeRelay != null)
                            {
                                IsGroundInputSet = oCompositeRelay.GroundInputSet;
                                m_DefaultCT = oCompositeRelay.CurrentTransformer;
                                bShowSensitiveFault = oCompositeRelay.UsesSensitiveEarthFault;
                            }
                            bSelecting = false;
                        }
                    }
                }
            }

            // An available distance relay alone is enough to keep the element.
            if(m_DistanceRelay.Available)
                bAvailable = true;

            // This return comes before StartSettingValues, so no settings bracket is left open.
            if(!bAvailable)
                return bAvailable;

            StartSettingValues();

            ApplyCTInfo();

            // Sub-relays 0 through 4 always receive host data, skipping null entries. The four
            // overload parts receive it only if at least one of them is available.
            for(int i = 0; i < 5; i++)
            {
                if(m_Relays[i] != null)
                    m_Relays[i].ApplyOLElementData(StarOwner);
            }

            if(IsOverloadAvailable())
            {
                m_OLRelay       .ApplyOLElementData(StarOwner);
                m_OLJamRelay    .ApplyOLElementData(StarOwner);
                m_OLGroundRelay .ApplyOLElementData(StarOwner);
                m_OLAccelRelay.ApplyOLElementData(StarOwner);
            }

            // Both sensitive ground arrows follow the flag from the chosen sub-relay. They stay
            // false if none was chosen or it was not composite.
            m_FaultArrowLGSenG      .Available = bShowSensitiveFault;
            m_FaultArrowLGSenGMin   .Available = bShowSensitiveFault;  

            // The recalculation must run before EndSettingValues closes the bracket that
            // StartSettingValues opened.
            ForceRecalculate();
            EndSettingValues();

            return bAvailable;
        }

        
        /// <summary>
        /// The base applies ParentProps to this element. The sub-relays and fault arrows then
        /// receive this element's own m_Properties as their parent, so they inherit from the relay
        /// and not directly from ParentProps.
        /// </summary>
        override internal void ApplyColorChange (CGraphElementProperties ParentProps)
        {
            base.ApplyColorChange (ParentProps);

            // Apply color change to each relay.  Pass in our props.
            for (int i = 0; i < 9; i++)
                m_Relays[i].ApplyColorChange (m_Properties);

            for (int i = 0; i < m_FaultArrows.Length; i++)
                m_FaultArrows [i].ApplyColorChange (m_Properties);
        }


        //We are providing a generic way to update relays for cases where the user already has sequences create for an update.
        //This is done to try and minimize formula changes and keep our code base much cleaner for the future.
        //also if we need to change relay states because of configuration, we can do it here only. (Out loss of OL element is an example)
        override internal void ApplyPropertyChanges ()
        {
            // Each block migrates properties stored below its version threshold. A version below
            // 5.03007 runs all three blocks, 5.03010 runs the first and third, and 12.5007 or
            // later runs none.
            if (5.03018f > m_Properties.m_Version)
            {
                // Child 8 is replaced with a clone of the base properties' child 8 only when the
                // base properties carry a newer version.
                CGraphElementProperties IRFProps = GetBaseProps();
                if(IRFProps != null && IRFProps.GetVersion() > m_Properties.GetVersion())
                {
                    CGraphElementProperties General = IRFProps.GetChildProperties(8).Clone() as CGraphElementProperties;
                    if(General != null)
                        m_Properties.SetChildProperties(General, 8);                    
                }

                // Create new OLElement Props from old one.
                CGraphElementProperties  ElementProps       = m_Properties           .GetChildProperties (5);
                // The old child 5 settings are copied into a clone of child 8, but only when that
                // clone describes a COverloadRelayAccel. The labels are rebuilt and the clone then
                // replaces child 8.
                CGraphElementProperties  NewElementProps    = m_Properties           .GetChildProperties (8).Clone () as CGraphElementProperties;
                if (ElementProps != null  &&  NewElementProps != null  &&  NewElementProps.m_ElementType == typeof (COverloadRelayAccel))
                {
                    NewElementProps.CloneFromOld (ElementProps);
                    if (NewElementProps.m_LabelProperties != null)
                        NewElementProps.m_LabelProperties.RebuildLabelList ();
                    m_Properties.SetChildProperties (NewElementProps, 8);
                }
            }

            if (5.03007f > m_Properties.m_Version)
            {
                // bResidual is passed by ref through all eight migrations in this order, so each
                // call sees whatever the previous calls left in it.
                bool bResidual = false;
                CFaultArrow.MigrateLegacyTripFlag     (m_FaultArrow3Phase   .Properties, ref bResidual);
                CFaultArrow.MigrateLegacyArrowFlags   (m_FaultArrowLGPh     .Properties, ref bResidual);
                CFaultArrow.MigrateLegacySinglePhase  (m_FaultArrowLGGrd    .Properties, ref bResidual);
                CFaultArrow.MigrateLegacySinglePhase  (m_FaultArrowLGSenG   .Properties, ref bResidual);
                CFaultArrow.MigrateLegacyTripFlag     (m_FaultArrow3PhaseMin.Properties, ref bResidual);
                CFaultArrow.MigrateLegacyArrowFlags   (m_FaultArrowLGPhMin  .Properties, ref bResidual);
                CFaultArrow.MigrateLegacySinglePhase  (m_FaultArrowLGGrdMin .Properties, ref bResidual);
                CFaultArrow.MigrateLegacySinglePhase  (m_FaultArrowLGSenGMin.Properties, ref bResidual);
            }

            if (12.5007f > m_Properties.m_Version)
            {
                // GetBaseProps is checked for null here, as in the 5.03018 block.
                CGraphElementProperties BaseProps = GetBaseProps();
                if (BaseProps != null)
                {
                    // The base properties' child 17 is cloned and becomes this element's general
                    // properties.
                    CGraphElementProperties GeneralProps = BaseProps.GetChildProperties (17).Clone () as CGraphElementProperties;
                    m_Properties.SetGeneralProperties (GeneralProps);
                }
            }

            // The base step runs after all version migrations, and the fault arrows migrate last.
            // m_FaultArrows is null-checked only here.
            base.ApplyPropertyChanges ();
            if (m_FaultArrows != null)
            for (int i = 0; i < m_FaultArrows.Length; i++)
                m_FaultArrows [i].ApplyPropertyChanges ();
        }
        /// <summary>
        /// Reads the required library keys and removes each one it handles from Attrs. It returns
        /// false if the base fails or if Manufacturer or Model is missing or empty. bNeedLibData is
        /// set whenever the manufacturer, model, a curve string, ThermalType or AccelerationType
        /// changes, compared case-insensitively.
        /// </summary>
        override internal bool ApplyRequiredAttributes (Hashtable Attrs, out bool bNeedLibData)
        {
            if (!base.ApplyRequiredAttributes (Attrs, out bNeedLibData))
                return false;

            // Clear our lines
            if (!Temporary)
                GraphElementGroup.RemoveKeys (Attrs, ObsoleteAttributeKeys);

            string szKey = string.Empty;
            string szTemp = string.Empty;

            int     i, j;
            bool    bTemp;
            // Remove all curves and levels so they do not keep showing up.
            for (i = 0; i < MaxOCLevels; i++)
                for (j = 0; j < m_Labels.Length; j++)
                    GraphElementGroup.RemoveAffixedKeys (Attrs, m_Labels[j], LevelKeySuffixes, (i+1).ToString());
            //remove relay type
            Attrs.Remove ("RelayType");

            szKey = "Manufacturer";
            bool bChanged, bChanged2;
            string szMan;
            if(Attrs.ContainsKey(szKey))
            {
                szMan = (string)Attrs[szKey];
                if(szMan.Length == 0)
                    {
                        Log (ResourceText.GetText ("A_specific_relay_has_not_been_selected_from_the_library"));
                        return false;
                    }
                // The comparison ignores case, so "ABC" against "abc" counts as unchanged and does
                // not request library data.
                bChanged = (0 != Manufacturer.ToLower().CompareTo (szMan.ToLower()));
                if (bChanged)
                {
                    Manufacturer = szMan;
                    bNeedLibData = true;
                }
                Attrs.Remove(szKey);
            }
            else
            {
                // A missing Manufacturer key fails without a log entry, while an empty value is
                // logged above.
                return false;
            }

            szKey = "Model";
            string szModel;
            if(Attrs.ContainsKey(szKey))
            {
                szModel = (string)Attrs[szKey];
                if(szModel.Length == 0)
                    {
                        Log (ResourceText.GetText ("A_specific_relay_has_not_been_selected_from_the_library"));
                        return false;
                    }
                bChanged2 = (0 != Model.ToLower().CompareTo (szModel.ToLower()));
                if (bChanged2)
                {
                    Model = szModel;
                    bNeedLibData = true;
                }
                Attrs.Remove(szKey);
            }
            else
            {
                return false;
            }

            // Holds the zero-based index of the last non-empty OCLevel key. If none is set it
            // stays -1, and no curve strings are applied below.
            int nHighestCurveAvailable = -1;

            for(i = 0; i < MaxOCLevels; i++)
            {
                bTemp = false;
                szKey = "OCLevel" + (i + 1);
                if(Attrs.ContainsKey(szKey))
                {
                    szTemp = (string)Attrs[szKey];
                    // An empty level string is removed without changing the setting.
                    if (szTemp.Length > 0)
                    {
                        SetSettingString(i, szTemp);
                        bTemp = true;
                        nHighestCurveAvailable = i;
                    }
                    Attrs.Remove(szKey);
                }

                szKey = "ActiveCurve" + (i + 1);
                if (Attrs.ContainsKey (szKey))
                {
                    // ActiveCurve applies only when its level was set. The value parses as a
                    // float, and any magnitude above Single.Epsilon means active, so "1" gives
                    // true and "0" gives false. A parse failure is ignored, but the key is still
                    // removed.
                    if (bTemp)
                        try
                        {
                            szTemp = (string) Attrs [szKey];
                            SetActiveCurve (i, Math.Abs (XmlConvert.ToSingle (szTemp)) > Single.Epsilon);
                        }
                        catch { }
                    Attrs.Remove (szKey);
                }
            }

            // For each sub relay...
            for(i = 0; i < 5; i++)
            {
                // Only sub-relays 0 through 4 are cast to CCompositeRelay and read per-level curve
                // keys such as label + "51Curve3".
                CCompositeRelay oRelay = (CCompositeRelay)m_Relays[i];
                // For this attribute, the levels used in ETAP are 1 based... relay 
                // levels must be shfited by 1 going from relay to ETAP.
                for(j = 0; j < MaxOCLevels; j++)
                {
                    szKey = m_Labels[i] + "51Curve" + (j + 1);
                    if(Attrs.ContainsKey(szKey))
                    {
                        // Curves above the highest set level are dropped, though their keys are
                        // still removed. For example, with OCLevel1 and OCLevel2 set the index is
                        // 1, so a 51Curve3 value is ignored.
                        if(j <= nHighestCurveAvailable)
                        {
                            szTemp = (string)Attrs[szKey];
                            if (0 != oRelay.GetCurveString (j).ToLower().CompareTo (szTemp.ToLower()))
                            {
                                oRelay.SetCurveString(j, szTemp);
                                bNeedLibData = true;
                            }
                        }

                        Attrs.Remove(szKey);
                    }
                    szKey = m_Labels[i] + "50Curve" + (j + 1);
                    if(Attrs.ContainsKey(szKey))
                    {
                        if(j <= nHighestCurveAvailable)
                        {
                            szTemp = (string)Attrs[szKey];
                            // Unlike a 51 curve, an empty 50 curve string never overwrites the
                            // current value.
                            if(szTemp.Length > 0)
                            {
                                if (0 != oRelay.GetIOCString (j).ToLower().CompareTo (szTemp.ToLower()))
                                {
                                    oRelay.SetIOCString (j, szTemp);
                                    bNeedLibData = true;
                                }
                            }
                        }

                        Attrs.Remove(szKey);
                    }
                }
            }

            szKey = "ThermalType";
            if(Attrs.ContainsKey(szKey))
            {
                szTemp = (string)Attrs[szKey];
                if(szTemp.Length > 0)
                {
                    bool bChange3 = (0 != ThermalType.ToLower().CompareTo(szTemp.ToLower()));
                    if (bChange3)
                    {
                        ThermalType = szTemp;
                        bNeedLibData = true;
                    }
                }
                Attrs.Remove(szKey);
            }
            szKey = "AccelerationType";
            if(Attrs.ContainsKey(szKey))
            {
                szTemp = (string)Attrs[szKey];
                if(szTemp.Length > 0)
                {
                    bool bChange4 = (0 != AccelerationType.ToLower().CompareTo(szTemp.ToLower()));
                    if (bChange4)
                    {
                        AccelerationType = szTemp;
                        bNeedLibData = true;
                    }

                }
                Attrs.Remove(szKey);
            }
            // Label lists are rebuilt from every sub-relay and every fault arrow once all keys are
            // applied.
            for(i = 0; i < m_Relays.Length; i++)
                m_Label.CreateLabelList(m_Relays[i].Label);

            for(i = 0; i < m_FaultArrows.Length; i++)
                m_Label.CreateLabelList(m_FaultArrows[i].Label);

            return true;
        }

        /// <summary>
        /// Reads the ordered attributes after the base does. The CT, PT and differential keys go
        /// into shared scratch variables. Residual and SystemCalculated are set from string values,
        /// and per-level range strings go to each composite sub-relay and the overload relays.
        /// </summary>
        override internal bool ApplyOrderedAttributes (Hashtable Attrs)
        {
            string szKey = string.Empty;
            float flTemp = 0;
            uint dwTemp = 0;
            bool bColorTemp = false;

            bool bReturn = base.ApplyOrderedAttributes (Attrs);

            ProcessXMLAttribute ("CTGroundGID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("CTGroundIID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("CTGroundPrim", Attrs, ref flTemp);
            ProcessXMLAttribute ("CTGroundSec", Attrs, ref flTemp);
            ProcessXMLAttribute ("CTInputGID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("CTInputIID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("CTInputPrim", Attrs, ref flTemp);
            ProcessXMLAttribute ("CTInputSec", Attrs, ref flTemp);
            ProcessXMLAttribute ("CTPhaseGID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("CTPhaseIID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("CTPhasePrim", Attrs, ref flTemp);
            ProcessXMLAttribute ("CTPhaseSec", Attrs, ref flTemp);
            ProcessXMLAttribute ("CTSenGrdGID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("CTSenGrdIID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("CTSenGrdPrim", Attrs, ref flTemp);
            ProcessXMLAttribute ("CTSenGrdSec", Attrs, ref flTemp);
            ProcessXMLAttribute ("PTInputGID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("PTInputIID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("PTInputPrim", Attrs, ref flTemp);
            ProcessXMLAttribute ("PTInputSec", Attrs, ref flTemp);
            ProcessXMLAttribute ("PTPhaseGID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("PTPhaseIID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("PTPhasePrim", Attrs, ref flTemp);
            ProcessXMLAttribute ("PTPhaseSec", Attrs, ref flTemp);
            ProcessXMLAttribute ("PTSyncGID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("PTSyncIID", Attrs, ref dwTemp);
            ProcessXMLAttribute ("PTSyncPrim", Attrs, ref flTemp);
            ProcessXMLAttribute ("PTSyncSec", Attrs, ref flTemp);
            ProcessXMLAttribute ("Residual", Attrs, ref szKey);
            // Only the exact string "1" turns Residual on.
            Residual = (szKey == "1");
            ProcessXMLAttribute ("CurrentSummer",      Attrs, ref bColorTemp);

            ProcessXMLAttribute ("DIF_CTInputs", Attrs, ref dwTemp);
            ProcessXMLAttribute ("DIF_CT_GID", Attrs, ref dwTemp);
            // The differential CT IID keys run from DIF_CT_IID1 to DIF_CT_IID followed by
            // MaxSummerSlots.
            for (int i = 0; i < MaxSummerSlots; i++ )
                ProcessXMLAttribute("DIF_CT_IID" + (i + 1), Attrs, ref dwTemp);

            // Distance attribute keys are removed from the table rather than parsed here.
            GraphElementGroup.RemoveKeys (Attrs, DistanceAttributeKeys, typeof (CUniversalRelay));

            ProcessXMLAttribute ("SystemCalculated", Attrs, ref szKey);
            SystemCalculated = (szKey == "1");
            


            for(int i = 0; i < 5; i++)
            {
                CCompositeRelay oRelay = (CCompositeRelay)m_Relays[i];

                for(int j = 0; j < MaxOCLevels; j++)
                {
                    string szLevelID = (j + 1).ToString();
                    // Levels beyond this sub-relay's OCLevels have their range keys removed
                    // instead of read.
                    if(j < oRelay.OCLevels)
                    {
                        ProcessXMLAttribute(m_Labels[i] + "51PkupRange" + szLevelID, Attrs, ref szKey);
                        oRelay.SetPkupRangeString(j, szKey);

                        ProcessXMLAttribute(m_Labels[i] + "50Instant" + szLevelID, Attrs, ref szKey);
                        oRelay.SetIOCInstantString(j, szKey);
                        
                        ProcessXMLAttribute(m_Labels[i] + "50PkupRange" + szLevelID, Attrs, ref szKey);
                        oRelay.SetIOCPkupRangeString(j, szKey);
                        
                        ProcessXMLAttribute(m_Labels[i] + "50TmDialRange" + szLevelID, Attrs, ref szKey);
                        oRelay.SetIOCTmDialRangeString(j, szKey);
                    }
                    else
                        GraphElementGroup.RemoveAffixedKeys(Attrs, m_Labels[i], LevelRangeKeySuffixes, szLevelID);
                }
            }

            // Overload range strings are read only when m_OLRelay is available. The jam and ground
            // ranges still go to their own relays. Otherwise all overload range keys are dropped.
            if (m_OLRelay.Available)
            {
                ProcessXMLAttribute("ThermalTripRange", Attrs, ref szKey);  m_OLRelay.ThermalTripRangeString = szKey;
                ProcessXMLAttribute("AccelerationTripRange", Attrs, ref szKey);    m_OLRelay.AccelerationTripRangeString = szKey;
                ProcessXMLAttribute("InstantaneousTripRange", Attrs, ref szKey);      m_OLRelay.InstantaneousTripRangeString = szKey;
                ProcessXMLAttribute("JamTripRange", Attrs, ref szKey); m_OLJamRelay.InstantaneousRangeString = szKey;
                ProcessXMLAttribute("GroundTripRange", Attrs, ref szKey);  m_OLGroundRelay.InstantaneousRangeString = szKey;
            }
            else
                GraphElementGroup.RemoveKeys (Attrs, OverloadRangeKeys);

            return bReturn;
        }

        /// <summary>
        /// Sub-relays are paired by index up to the shorter of the two arrays. If Other is not a
        /// CUniversalRelay, the base is called with null instead.
        /// </summary>
        override internal void ApplyTemporaryProperties (CGraphElement Other)
        {
            CUniversalRelay oOtherRelay = Other as CUniversalRelay;
            if (oOtherRelay != null)
            {
                for(int i = 0; i < m_Relays.Length && i < oOtherRelay.m_Relays.Length; i++)
                    m_Relays[i].ApplyTemporaryProperties(oOtherRelay.m_Relays[i]);
            }
            else
                base.ApplyTemporaryProperties(null);
        }

        /// <summary>
        /// True if any of the four overload parts is available. SetOverloadAvailable below sets
        /// only m_OLRelay, so this can still return true after it is called with false.
        /// </summary>
        internal bool  IsOverloadAvailable ()
        {
            return m_OLRelay.Available || m_OLJamRelay.Available || m_OLGroundRelay.Available || m_OLAccelRelay.Available;
        }
        internal void  SetOverloadAvailable (bool bShow)
        {
            m_OLRelay.Available = bShow;
        }
        #endregion Methods
        #region Properties

        /// <summary>
        /// Without a Graph, the element's own DBID is returned. In a ground-fault graph, the first
        /// explicit DBID among Ground, SensitiveGround and Phase wins, in that order. Any other
        /// fault type uses Phase.
        /// </summary>
        override public DBID BranchConnectDbid
        {
            get
            {
                DBID dbId = DBID;

                if (Graph != null)
                {
                    // Residual Ground Mode
                    if (Graph.FaultType == CoordinationFaultEnum.Ground)
                    {
                        dbId = GetDBID (URSubFunctionEnum.Ground);

                        if (!dbId.IsExplicit())
                            dbId = GetDBID (URSubFunctionEnum.SensitiveGround);

                        if (!dbId.IsExplicit ())
                            dbId = GetDBID (URSubFunctionEnum.Phase);
                    }
                    else
                        dbId = GetDBID (URSubFunctionEnum.Phase);
                }

                return dbId;
            }
        }

        /// <summary>
        /// Starts as UnknownValue. It takes the phase relay's value if that relay is present and
        /// enabled, then combines it with the overload relay's value through LowestValidLogFloat.
        /// </summary>
        override internal float CableI2
        {
            get
            {
                float flI2 = UnknownValue;
                if (PresentAndEnabled (m_PhaseRelay))
                    flI2 = m_PhaseRelay.CableI2;

                if (PresentAndEnabled (m_OLRelay))
                    flI2 = CMathLib.LowestValidLogFloat (flI2, m_OLRelay.CableI2);

                return flI2;
            }
        }

        /// <summary>
        /// Combines the phase and overload relay values the same way CableI2 does.
        /// </summary>
        override internal float CableIn
        {
            get
            {
                float flIn = UnknownValue;

                if (PresentAndEnabled (m_PhaseRelay))
                    flIn = m_PhaseRelay.CableIn;

                if (PresentAndEnabled (m_OLRelay))
                    flIn = CMathLib.LowestValidLogFloat (flIn, m_OLRelay.CableIn);

                return flIn;
            }
        }

        /// <summary>
        /// A blocked element only marks its blocker and computes nothing. Otherwise the fault
        /// arrows come first, then the nine sub-relays. Enabled sub-relays compute points, while
        /// available but disabled ones only refresh their multipliers. The distance relay and the
        /// path follow last.
        /// </summary>
        override internal void CalculateDataPoints (Size ptOffset, bool bUpdateChainLimits)
        {
            ElementBlocker oBlocker = Blocker;
            if (oBlocker == null)
            {
                for (int i = 0; i < m_FaultArrows.Length; i++)
                    m_FaultArrows[i].CalculateDataPoints (ptOffset, bUpdateChainLimits);

                for (int i = 0; i < 9; i++)
                {
                    RelayElement oRelay = m_Relays[i];

                    if (oRelay.BaseEnabledIgnoreShow ())
                        oRelay.CalculateDataPoints (ptOffset, bUpdateChainLimits);
                    else if (oRelay.Available)
                        oRelay.UpdateMultipliers ();
                }

                m_DistanceRelay.CalculateDataPoints (ptOffset, bUpdateChainLimits);

                UpdatePath (ptOffset, bUpdateChainLimits);
            }
            else
                oBlocker.SetBlocked (true);
        }

        /// <summary>
        /// Clears the nine sub-relays before the element's own data.
        /// </summary>
        override internal void ClearAdditionalAutoShiftData ()
        {
            for (int i = 0; i < 9; i++)
            {
                RelayElement oRelay = m_Relays [i];
                oRelay.ClearAdditionalAutoShiftData ();
            }
            base.ClearAdditionalAutoShiftData ();
        }

        /// <summary>
        /// The flag is cleared on every entry in m_Relays, shown or not, after the element's own
        /// flags.
        /// </summary>
        override internal void ClearDisabledBy (DisableFlag Flag)
        {
            BaseClearDisabledBy (Flag);

            // Clear all relays... we even have to clear the sub relays not visible.
            for (int i = 0; i < m_Relays.Length; i++)
                m_Relays[i].ClearDisabledBy (Flag);
        }
        /// <summary>
        /// Mirrors ClearDisabledBy: the element is flagged first, then every sub-relay.
        /// </summary>
        public override void SetDisabledBy ( DisableFlag Flag )
        {
            BaseSetDisabledBy( Flag );
            for ( int i = 0; i < m_Relays.Length; i++ )
                m_Relays[ i ].SetDisabledBy( Flag );
        }
        /// <summary>
        /// Connects sub-relay i of this element to sub-relay i of the new element for indexes 0
        /// through 8.
        /// </summary>
        override internal void ConnectPropertyValueChangedDelegate (CGraphElement e)
        {
            base.ConnectPropertyValueChangedDelegate(e);

            CUniversalRelay oNewElement = e as CUniversalRelay;
            if (oNewElement != null)
            {
                for(int i =0; i < 9; i++)
                    m_Relays[i].ConnectPropertyValueChangedDelegate(oNewElement.m_Relays[i]);
            }
        }
        /// <summary>
        /// For each of the first five sub-functions whose composite relay has reporting enabled,
        /// computes the ground fault current series and stores it under the enum name. Returns null
        /// if no series was collected or no writer could be created.
        /// </summary>
        internal TestSourceInfo CreateGroundFaultReport()
        {
            // Calculate the ground fault currents of each sub relay and load them into the hashtable.
            Hashtable oFCHash = new Hashtable();
            for (URSubFunctionEnum i = URSubFunctionEnum.Phase; (int)i < 5; i++)
            {
                CCompositeRelay oRelay = GetSubFunctionRelay(i) as CCompositeRelay;
                if (oRelay == null || !oRelay.IsReportEnabled())
                    continue;

                // The calculation mode and fault type are switched only for this one calculation.
                // Both are restored and the relay is recalculated, so its plotted points match its
                // own fault type again.
                CalculationMode eMode = Owner.CalcMode;
                Owner.CalcMode = CalculationMode.Report;

                // Get the current fault type.
                CoordinationFaultEnum oType = oRelay.FaultType;

                Size ptOffset = Owner.GetPlotOffset();

                // Calculate Ground Fault Current.
                oRelay.FaultType = CoordinationFaultEnum.Ground;
                oRelay.CalculateDataPoints(ptOffset, true);
                oFCHash [i.ToString ()] = oRelay.GetFaultCurrentSeries ();

                // Reset the fault type.
                Owner.CalcMode = eMode;
                oRelay.FaultType = oType;
                oRelay.CalculateDataPoints(ptOffset, true);
            }

            if (oFCHash.Count == 0)
                return null;

            // The writer's connection is opened, the test and then the curves are saved, and the
            // connection is closed before the result is read.
            RelayTestWriter oWriter = RelayTestDatabase.CreateRelayTestFile (Owner, this, GetOvercurrentLabels(), RelayTestDatabase.IntegratedSecurityMode);
            if (oWriter != null)
            {
                oWriter.OpenConnection ();
                oWriter.SaveTest ();
                oWriter.SaveCurves (oFCHash);
                oWriter.CloseConnection ();

                return oWriter.GetResult ();
            }
            else
                return null;
        }

        /// <summary>
        /// The new input count is pushed to the base and then to all nine sub-relays, so they agree
        /// with the element.
        /// </summary>
        public override int CTInputs 
        {
            set 
            {
                base.CTInputs = value;
                for ( int i = 0; i < 9; i++ )
                    m_Relays[ i ].CTInputs = value;
            }
        }
        override internal string DeviceName() {
            return DefaultPropertiesKey;
        }
        internal int GetDifferentialCTInputCount()
        {
            return m_DifferentialCTInputs;
        }
        /// <summary>
        /// The count is capped at MaxSummerSlots, and the DBID array is reallocated, dropping any
        /// DBIDs stored before. A request above MaxSummerSlots gets exactly MaxSummerSlots slots.
        /// </summary>
        internal void SetDifferentialCTInputCount (int iNoOfCTs)
        {
            m_DifferentialCTInputs = Math.Min (iNoOfCTs, MaxSummerSlots);
            m_DifferentialCTs = new DBID[m_DifferentialCTInputs];
        }
        /// <summary>
        /// Points to the OCR tab if any of sub-relays 0 through 4 is available, otherwise to the
        /// OLR tab if any of 6 through 8 is, and otherwise to no tab.
        /// </summary>
        override internal string EditPath
        {
            get 
            { 
                // First, OCR
                for (int i = 0; i < 5; i++)
                    if (m_Relays [i].Available)
                        return string.Format (s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Edit_tab_OCR"));
                
                // Then, OLR
                for (int i = 6; i < 9; i++)
                    if (m_Relays[i].Available)
                        return string.Format (s_XmlFormatEditTab, ResourceText.GetText ("OtiGr_Edit_tab_OLR"));
                
                // Not tabs.
                return string.Empty;
            }
        }
        internal string GetOvercurrentEditPath(int iRelay)
        {
            return string.Format(s_XmlFormatEditTabOC, ResourceText.GetText("OtiGr_Edit_tab_OCR"), GetRelaySetting(iRelay));
        }
        /// <summary>
        /// A disabled element never reports a fault kind. An enabled one reports it if any
        /// sub-relay does.
        /// </summary>
        override internal bool FaultEnabled (FaultArrowKind FaultType)
        {
            if (m_Enabled)
            {
                for (int i = 0; i < m_Relays.Length; i++)
                    if (m_Relays[i].FaultEnabled (FaultType))
                        return true;
            }

            return false;
        }

        [ Editable ]
        public override string FaultCalculationType
        { 
            // Results calculated by the system show symmetric text when m_SymRMS or
            // AutoStarGraphMode is set and asymmetric text otherwise. Other results show the
            // OtiGr_UD text.
            get
            {
                if (SystemCalculated)
                {
                    if (m_SymRMS || AutoStarGraphMode)
                        return ResourceText.GetText ("OtiGr_Sym_Calc");
                    else
                        return ResourceText.GetText ("OtiGr_Asym_Calc");
                }

                return ResourceText.GetText ("OtiGr_UD");
            }
        }
        #endregion Properties
    }
}
