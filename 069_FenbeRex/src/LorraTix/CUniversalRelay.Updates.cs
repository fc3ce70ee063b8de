/*
 * Keeps the sub-relays, overload elements and fault arrows of a composite relay element in step
 * with project data and calculation results. Short-circuit currents, base voltages, CT/PT
 * references and in-service flags flow from this element's own fields into each member relay and
 * arrow. UpdateShortCircuit calls UpdateVoltage first, writes currents into the fault arrows, and
 * then reads each arrow's ShortCircuitCurrent back into the relays, so the arrows sit between the
 * raw kA fields and the relays. A static routine upgrades stored property sets by version, and the
 * remaining members build label text, forward overload settings, validate members and set
 * single-phase fault labelling.
 */
using System;
using System.Text;
using System.Drawing;

using RenvaRex;
using FenbeRex;

namespace LorraTix
{
	public partial class CUniversalRelay : FenbeRex.RelayElement
	{
		/// <summary>
		/// Builds a text block from the sub-relay at index base_fld_id of each of the first five
		/// m_Relays entries that is a CCompositeRelay. An entry is used only when that sub-relay
		/// has IndependentCurves and its RelayST element is available and enabled. Each match adds
		/// the RelayID and RelayIDSuffix joined on one line, then each of the label's display
		/// strings on its own line, all ended with CRLF. With RelayID "51" and suffix "P", the
		/// first line is "51P\r\n". Returns an empty string when nothing matches.
		/// </summary>
		internal string GetSubRelayLabels(int base_fld_id)
		{
			StringBuilder sb = new StringBuilder();

			for (int i = 0; i < 5; ++i)
			{
				CCompositeRelay baseRelay = m_Relays[i] as CCompositeRelay;

				// Walk the list of sub-relays
				if (baseRelay != null && baseRelay.GetRelays() != null)
				{
					CRelay relay = baseRelay.GetRelays()[base_fld_id] as CRelay;

					if (relay != null && relay.Available && relay.IndependentCurves)
					{
						CRelay51 independenteCurveRelay = relay.RelayST;

						// Create list
						if (independenteCurveRelay != null && independenteCurveRelay.Available && 
							independenteCurveRelay.m_Enabled)
						{
							sb.AppendFormat("{0}{1}\r\n", independenteCurveRelay.RelayID, independenteCurveRelay.RelayIDSuffix);

							// Add comment if one exists
							if (independenteCurveRelay.Label != null)
							{
								string [] saCaption = independenteCurveRelay.Label.DisplayStrings;

								if (saCaption != null)
								{
									for (int j = 0; j < saCaption.Length; ++j)
									{
										sb.AppendFormat("{0}\r\n", saCaption[j]);
									}
								}
							}

						}
					}
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Same text layout as GetSubRelayLabels, but walks the first OCLevels sub-relays of each
		/// composite relay in m_Relays[0..4]. A sub-relay is listed only when it is available,
		/// enabled, and shows at least one of the overcurrent, instantaneous or short-time curves.
		/// </summary>
		internal string GetOvercurrentLabels()
		{
			StringBuilder sb = new StringBuilder();

			// Walk the list of curves to create a list of IDs
			for (int indx = 0; indx < 5; ++indx)
			{
				CCompositeRelay baseRelay = m_Relays[indx] as CCompositeRelay;

				if (baseRelay != null && baseRelay.GetRelays() != null)
				{
					/*
					 * Walk the list of relay fields
					 * If current is selected, get its info
					 * 
					 * The structure is then:
					 *   base relay							type CCompositeRelay
					 *		->component relays				type CRelay
					*/
					for (int i = 0; i < baseRelay.OCLevels; ++i)
					{
						CRelay relay = baseRelay.GetRelays()[i] as CRelay;

						if (relay != null && relay.Available && relay.m_Enabled)
						{
							if (relay.ShowOvercurrent || relay.ShowInstantaneous || relay.ShowShortTime)
							{
								sb.AppendFormat("{0}{1}\r\n", relay.RelayID, relay.RelayIDSuffix);

								// Add comment if one exists
								if (relay.Label != null)
								{
									string [] saCaption = relay.Label.DisplayStrings;

									if (saCaption != null)
									{
										for (int j = 0; j < saCaption.Length; ++j)
										{
											sb.AppendFormat("{0}\r\n", saCaption[j]);
										}
									}
								}
							}
						}
					}
				}
			}

			return sb.ToString();
		}


		// ********************************************************************
		//                           Properties
		// ********************************************************************


		// ********************************************************************
		//                           Create/Update Methods
		// ********************************************************************
		protected float TotalSymkAPh
		{
			get
			{
				if (FaultType == CoordinationFaultEnum.Phase)
				{
					return m_TotalSym3PhasekAPh;
				}

				return m_TotalSymLGkAPh;
			}
		}

		protected float TotalSymkAPhMin
		{
			get
			{
				if (FaultType == CoordinationFaultEnum.Phase)
				{
					return m_TotalSym3PhasekAPhMin;
				}

				return m_TotalSymLGkAPhMin;
			}
		}

		protected float TotalAsymkAPh
		{
			get
			{
				if (FaultType == CoordinationFaultEnum.Phase)
				{
					return m_TotalAsym3PhasekAPh;
				}

				return m_TotalAsymLGkAPh;
			}
		}

		protected float UDkAPh
		{
			get
			{
				if (FaultType == CoordinationFaultEnum.Phase)
				{
					return m_UDPhasekAPh;
				}

				return m_UDGroundkAPh;
			}
		}

		protected float UDkAPhMin
		{
			get
			{
				if (FaultType == CoordinationFaultEnum.Phase)
				{
					return m_UDPhasekAPhMin;
				}

				return m_UDGroundkAPhMin;
			}
		}

		/// <summary>
		/// In this class the extra auto-shift data is only the CT information, so the override just
		/// refreshes CT ratios.
		/// </summary>
		internal override void UpdateAdditionalAutoShiftData()
		{
			UpdateCTInfo();
		}

		/// <summary>
		/// Assigns CT references to every member relay. Phase, neutral, negative-sequence and the
		/// phase-side overload relays share the phase CT. Ground and ground-overload relays share
		/// the ground CT. In-service flags are then read from the database for whichever CT each
		/// relay ended up with.
		/// </summary>
		protected void UpdateCTDBIDs(DBID PhaseCTDBID, DBID GroundCTDBID, DBID SengCTDBID)
		{
			m_PhaseRelay.CTDBID				= PhaseCTDBID;
			m_NeutralRelay.CTDBID			= PhaseCTDBID;
			m_NegativeSequenceRelay.CTDBID	= PhaseCTDBID;

			m_GroundRelay.CTDBID			= GroundCTDBID;

			// The sensitive-ground CT is used only when its iid is greater than
			// CGraphElement.DefaultIID; otherwise the ground CT is used in its place.
			if (CGraphElement.DefaultIID < SengCTDBID.iid)
			{
				m_SensitiveGroundRelay.CTDBID = SengCTDBID;
			}
			else
			{
				// When no specific selection has been done, use the Instr. Transformers selection.
				m_SensitiveGroundRelay.CTDBID = GroundCTDBID;
			}

			m_OLRelay.CTDBID			= PhaseCTDBID;
			m_OLJamRelay.CTDBID			= PhaseCTDBID;
			m_OLGroundRelay.CTDBID		= GroundCTDBID;
			m_OLAccelRelay.CTDBID		= PhaseCTDBID;

			bool	bPhaseInService = Owner.db.IsInService(PhaseCTDBID);
			bool	bGroundInService = Owner.db.IsInService(GroundCTDBID);
			// Read after the sensitive-ground CT has been chosen above, so the flag follows the CT
			// that was actually assigned, which may be the ground CT.
			bool	bSensGroundInService = Owner.db.IsInService(m_SensitiveGroundRelay.CTDBID);

			m_PhaseRelay.IsInService = bPhaseInService;
			m_NeutralRelay.IsInService = bPhaseInService;
			m_NegativeSequenceRelay.IsInService = bPhaseInService;

			m_GroundRelay.IsInService = bGroundInService;
			m_SensitiveGroundRelay.IsInService = bSensGroundInService;

			// The composite overload relay's inner elements get their flags one by one. Its ground
			// element follows the ground CT, and the thermal, acceleration, instantaneous and jam
			// elements follow the phase CT.
			m_OLRelay.RelayThermal.IsInService = bPhaseInService;
			m_OLRelay.RelayAccel.IsInService = bPhaseInService;
			m_OLRelay.Relay50.IsInService = bPhaseInService;
			m_OLRelay.JamElement.IsInService = bPhaseInService;
			m_OLRelay.GroundElement.IsInService = bGroundInService;

			// ********************************************************************
			// Determine if our ground curve is enabled.
			m_OLGroundRelay.IsInService = bGroundInService;
			// In AutoStar calculation mode, a ground CT that is out of service switches the ground
			// overload curve off. Nothing here turns it back on when the CT returns to service.
			if (Graph != null && Graph.GetCalculationMode() == CalculationMode.AutoStar)
			{
				if (!bGroundInService)
				{
					m_OLGroundRelay.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Only the phase relay receives the given PT. Every other member relay gets a
		/// default-constructed DBID, which clears any PT reference it held before.
		/// </summary>
		protected void UpdatePTDBIDs(DBID PhasePTDBID)
		{
			m_PhaseRelay.SetPTDBID(PhasePTDBID);
			m_NeutralRelay.SetPTDBID(new DBID());
			m_NegativeSequenceRelay.SetPTDBID(new DBID());

			m_GroundRelay.SetPTDBID(new DBID());

			m_SensitiveGroundRelay.SetPTDBID(new DBID());

			m_OLRelay.SetPTDBID(new DBID());
			m_OLJamRelay.SetPTDBID(new DBID());
			m_OLGroundRelay.SetPTDBID(new DBID());
			m_OLAccelRelay.SetPTDBID(new DBID());
		}

		/// <summary>
		/// Requires m_Relays to hold at least nine entries. The first nine entries that are
		/// available and enabled get CT primary and secondary values looked up by their
		/// sub-function.
		/// </summary>
		public void UpdateCTInfo()
		{
			// Update CT Info for all sub-functional curves.
			for	(int i = 0; i < 9; ++i)
			{
				FenbeRex.RelayElement	e = m_Relays[i];

				if ( CGraphElement.AvailableAndEnabled (e) ) 
				{
					e.CTPrimary		= GetCTPrimary(e.SubFunction);
					e.CTSecondary	= GetCTSecondary(e.SubFunction);
				}
			}

			// PT values are set only for the phase relay, and only when a ground or phase input is
			// set. When the voltage input is optional and the phase sub-function excludes the PT,
			// the values are zeroed with a line-to-line connection. UpdateClippingVoltage runs
			// after the PT values are final, so it sees the zeroed values in that case.
			if (IsGroundInputSet || IsPhaseInputSet)
			{
				if ( CGraphElement.AvailableAndEnabled (m_PhaseRelay) ) 
				{
					// Use project value
					m_PhaseRelay.PTPrimary		= GetPTPrimary(m_PhaseRelay.SubFunction);
					m_PhaseRelay.PTSecondary	= GetPTSecondary(m_PhaseRelay.SubFunction);
					m_PhaseRelay.PTConnection	= GetPTConnection(m_PhaseRelay.SubFunction);

					if (IsVoltageInputOptional() && IsPTExcluded(m_PhaseRelay.SubFunction))
					{
						m_PhaseRelay.PTPrimary		= 0.0f;
						m_PhaseRelay.PTSecondary	= 0.0f;
						m_PhaseRelay.PTConnection	= PTConnectionEnum.LineToLine;
					}

					m_PhaseRelay.UpdateClippingVoltage();
				}
			}

			// Runs after the per-element CT assignment above, so each composite relay refreshes
			// its own component relays from CT values already set on it.
			for	(int i = 0; i < 5; ++i)
			{
				CCompositeRelay baseRelay = m_Relays[i] as CCompositeRelay;

				if ( CGraphElement.AvailableAndEnabled (baseRelay) ) 
				{
					baseRelay.UpdateCTInfo();
				}
			}

		}

		/*****************************************************************
		 * UpdatePath used to define the arrows.
		 * If other elements are created, then the remaining update path 
		 * should be put at the end of this function.
		*****************************************************************/
		internal override void UpdatePath(Size ptOffset, bool bUpdateChainLimits)
		{
			// This element draws no path of its own, so both the drawing path and the selection
			// path are cleared.
			m_Path.Reset();
			UpdateSelectPath();
		}

		/*****************************************************************
		 * SetAutoStarShiftFactor
		 * Used to set the shift factor for AutoStar. Will ONLY be called
		 * when we are using the Downstream ThroughFaultAmps.
		*****************************************************************/
		internal override void SetAutoStarShiftFactor(float DownstreamAmps, float Amps3I0, float AmpsPh)
		{
			// Both factors start as CGraphElement.UnknownValue. A factor changes only when the
			// downstream current and its divisor both pass CMathLib.ValidLogFloat. For example,
			// with 8000 A downstream and 4000 A phase current, the phase factor is 2.
			float	AutoStarShiftFactor3I0 = CGraphElement.UnknownValue;
			float	AutoStarShiftFactorPh = CGraphElement.UnknownValue; 

			// Use Downstream ThroughFaultAmps
			if (CMathLib.ValidLogFloat(DownstreamAmps))
			{
				if (CMathLib.ValidLogFloat(AmpsPh))
				{
					AutoStarShiftFactorPh = DownstreamAmps / AmpsPh;
				}
				if (CMathLib.ValidLogFloat(Amps3I0))
				{
					AutoStarShiftFactor3I0 = DownstreamAmps / Amps3I0;
				}
			}

			// Update all
			if (UseAutoStarThroughFaultAmps)
			{
				m_FaultArrowLGGrd.AutoShiftFactor = AutoStarShiftFactor3I0;
				m_FaultArrow3Phase.AutoShiftFactor = AutoStarShiftFactorPh;
				m_FaultArrowLGPh.AutoShiftFactor = AutoStarShiftFactorPh;

				m_PhaseRelay.AutoShiftFactor = AutoStarShiftFactorPh;
				m_OLRelay.AutoShiftFactor = AutoStarShiftFactorPh;
				m_OLJamRelay.AutoShiftFactor = AutoStarShiftFactorPh;
				m_OLAccelRelay.AutoShiftFactor = AutoStarShiftFactorPh;

				m_NeutralRelay.AutoShiftFactor = AutoStarShiftFactor3I0;
				m_NegativeSequenceRelay.AutoShiftFactor = AutoStarShiftFactor3I0;
				m_GroundRelay.AutoShiftFactor = AutoStarShiftFactor3I0;
				m_SensitiveGroundRelay.AutoShiftFactor = AutoStarShiftFactor3I0;
				m_OLGroundRelay.AutoShiftFactor = AutoStarShiftFactor3I0;
				
				// We need to identify if it is a phase or ground element.
				m_PhaseRelay.AutoStarFaultType = CoordinationFaultEnum.Phase;
				m_OLRelay.AutoStarFaultType = CoordinationFaultEnum.Phase;
				m_OLJamRelay.AutoStarFaultType = CoordinationFaultEnum.Phase;
				m_OLAccelRelay.AutoStarFaultType = CoordinationFaultEnum.Phase;

				m_NeutralRelay.AutoStarFaultType = CoordinationFaultEnum.Ground;
				m_NegativeSequenceRelay.AutoStarFaultType = CoordinationFaultEnum.Ground;
				m_GroundRelay.AutoStarFaultType = CoordinationFaultEnum.Ground;
				m_SensitiveGroundRelay.AutoStarFaultType = CoordinationFaultEnum.Ground;
				m_OLGroundRelay.AutoStarFaultType = CoordinationFaultEnum.Ground;
			}
		}


		/// <summary>
		/// Chooses fault currents in kA, converts them to amps, stores them on the fault arrows,
		/// and then copies the arrows' ShortCircuitCurrent into the relays. The Max/Min arrow pairs
		/// carry the maximum and minimum fault values.
		/// </summary>
		protected void UpdateShortCircuit()
		{
			float		MaxThroughFaultAmpsPh = 0.0f;
			float		MaxThroughFaultAmps3Phase = 0.0f;
			float		MaxThroughFaultAmpsLGPh = 0.0f;
			float		MaxThroughFaultAmpsLGGrd = 0.0f;
			float		MaxThroughFaultAmpsLGSensGrd = 0.0f;
			float		MaxThroughFaultAmps3PhaseMin = 0.0f;
			float		MaxThroughFaultAmpsLGPhMin = 0.0f;
			float		MaxThroughFaultAmpsLGGrdMin = 0.0f;
			float		MaxThroughFaultAmpsLGSensGrdMin = 0.0f;
			FenbeRex.FaultSide2		PhaseFault = FenbeRex.FaultSide2.None;
			FenbeRex.FaultSide2		PhaseFaultMin = FenbeRex.FaultSide2.None;

			// Must run first, because the arrows' RawVoltage and the relays' clipping bases depend
			// on the kV values set there.
			UpdateVoltage();		// After calculation is performed the kV can be changed. Update plot values.

			// With calculated results, the max values use symmetrical or asymmetrical totals
			// depending on m_SymRMS. The minimum values always come from symmetrical totals and
			// are tagged SymRMS. Otherwise the user-defined kA fields are used, and PhaseFault
			// stays None.
			if (m_SystemCalculated)
			{
				if (m_SymRMS)
				{
					MaxThroughFaultAmpsPh = TotalSymkAPh;
					MaxThroughFaultAmps3Phase = m_TotalSym3PhasekAPh;
					MaxThroughFaultAmpsLGPh = m_TotalSymLGkAPh;
					MaxThroughFaultAmpsLGGrd = m_TotalSymLGkAGrd;
					MaxThroughFaultAmpsLGSensGrd = m_TotalSymLGkASenG;

					PhaseFault = FenbeRex.FaultSide2.SymRMS;
				}
				else
				{
					MaxThroughFaultAmpsPh = TotalAsymkAPh;
					MaxThroughFaultAmps3Phase = m_TotalAsym3PhasekAPh;
					MaxThroughFaultAmpsLGPh = m_TotalAsymLGkAPh;
					MaxThroughFaultAmpsLGGrd = m_TotalAsymLGkAGrd;
					MaxThroughFaultAmpsLGSensGrd = m_TotalAsymLGkASenG;

					PhaseFault = FenbeRex.FaultSide2.AsymRMS;
				}

				MaxThroughFaultAmps3PhaseMin = m_TotalSym3PhasekAPhMin;
				MaxThroughFaultAmpsLGPhMin = m_TotalSymLGkAPhMin;
				MaxThroughFaultAmpsLGGrdMin = m_TotalSymLGkAGrdMin;
				MaxThroughFaultAmpsLGSensGrdMin = m_TotalSymLGkASenGMin;
				PhaseFaultMin = FenbeRex.FaultSide2.SymRMS;
			}
			else
			{
				MaxThroughFaultAmpsPh = UDkAPh;
				MaxThroughFaultAmps3Phase = m_UDPhasekAPh;
				MaxThroughFaultAmpsLGPh = m_UDGroundkAPh;
				MaxThroughFaultAmps3PhaseMin = m_UDPhasekAPhMin;
				MaxThroughFaultAmpsLGPhMin = m_UDGroundkAPhMin;

				// Ground fault changes depending on drop down selection.
				if (1 == m_GroundFaultSource)
				{
					MaxThroughFaultAmpsLGGrd = m_UDGroundkAPh;
					MaxThroughFaultAmpsLGSensGrd = m_UDGroundkAPh;
					MaxThroughFaultAmpsLGGrdMin = m_UDGroundkAPhMin;
					MaxThroughFaultAmpsLGSensGrdMin = m_UDGroundkAPhMin;
				}
				else
				{
					// get m_UDGroundkAGrd
					MaxThroughFaultAmpsLGGrd = m_UDGroundkAGrd;
					MaxThroughFaultAmpsLGGrdMin = m_UDGroundkAGrdMin;

					if (2 == m_GroundFaultSource)
					{
						// 3I0
						MaxThroughFaultAmpsLGSensGrd = m_UDGroundkAGrd;
						MaxThroughFaultAmpsLGSensGrdMin = m_UDGroundkAGrdMin;
					}
					else
					{
						// Senstive Grd
						MaxThroughFaultAmpsLGSensGrd = m_UDGroundkASenG;
						MaxThroughFaultAmpsLGSensGrdMin = m_UDGroundkASenGMin;
					}
				}
			}

			// Convert from kA to amps.
			MaxThroughFaultAmps3Phase *= 1000.0f;
			MaxThroughFaultAmpsLGPh *= 1000.0f;
			MaxThroughFaultAmps3PhaseMin *= 1000.0f;
			MaxThroughFaultAmpsLGPhMin *= 1000.0f;
			MaxThroughFaultAmpsPh *= 1000.0f;
			MaxThroughFaultAmpsLGGrd *= 1000.0f;
			MaxThroughFaultAmpsLGSensGrd *= 1000.0f;
			MaxThroughFaultAmpsLGGrdMin *= 1000.0f;
			MaxThroughFaultAmpsLGSensGrdMin *= 1000.0f;

			// When AutoStar through-fault amps are in use, they replace the calculated maximums. A
			// phase fault replaces only the three-phase value. Any other fault type replaces the
			// three-phase and line-to-ground phase values with m_MaxThroughFaultAmpsGrd, and both
			// ground values with m_MaxThroughFaultAmps3I0. The minimum values are left unchanged.
			if ( UseAutoStarThroughFaultAmps )
			{
				if ( m_FaultType == CoordinationFaultEnum.Phase )
				{
					MaxThroughFaultAmps3Phase =  m_MaxThroughFaultAmps;
				}
				else
				{
					MaxThroughFaultAmps3Phase = m_MaxThroughFaultAmpsGrd;
					MaxThroughFaultAmpsLGPh = m_MaxThroughFaultAmpsGrd;		
					MaxThroughFaultAmpsLGGrd = m_MaxThroughFaultAmps3I0;
					MaxThroughFaultAmpsLGSensGrd = m_MaxThroughFaultAmps3I0;
				}
			}


			m_FaultArrow3Phase.CurrentValue = MaxThroughFaultAmps3Phase;
			m_FaultArrowLGGrd.CurrentValue = MaxThroughFaultAmpsLGGrd;
			m_FaultArrowLGPh.CurrentValue = MaxThroughFaultAmpsLGPh;
			m_FaultArrowLGSenG.CurrentValue = MaxThroughFaultAmpsLGSensGrd;
			m_FaultArrow3Phase.SetFaultValueType(PhaseFault);
			m_FaultArrowLGGrd.SetFaultValueType(PhaseFault);
			m_FaultArrowLGPh.SetFaultValueType(PhaseFault);
			m_FaultArrowLGSenG.SetFaultValueType(PhaseFault);

			// Set min values
			m_FaultArrow3PhaseMin.CurrentValue = MaxThroughFaultAmps3PhaseMin;
			m_FaultArrow3PhaseMin.SetFaultValueType(PhaseFaultMin);
			m_FaultArrowLGGrdMin.CurrentValue = MaxThroughFaultAmpsLGGrdMin;
			m_FaultArrowLGGrdMin.SetFaultValueType(PhaseFaultMin);
			m_FaultArrowLGPhMin.CurrentValue = MaxThroughFaultAmpsLGPhMin;
			m_FaultArrowLGPhMin.SetFaultValueType(PhaseFaultMin);
			m_FaultArrowLGSenGMin.CurrentValue = MaxThroughFaultAmpsLGSensGrdMin;
			m_FaultArrowLGSenGMin.SetFaultValueType(PhaseFaultMin);
			// End

			MaxThroughFaultAmpsPh = 0.0f;
			MaxThroughFaultAmpsLGGrd = 0.0f;
			MaxThroughFaultAmpsLGSensGrd = 0.0f;

			// A phase fault type feeds only the three-phase arrow to the phase-side relays, so the
			// ground relays get 0. Otherwise the line-to-ground arrows feed phase, ground and
			// sensitive ground. UseAutoStarThroughFaultAmps forces the read for every arrow except
			// sensitive ground, which counts only when its arrow is enabled.
			if (m_FaultType == CoordinationFaultEnum.Phase)
			{
				if (m_FaultArrow3Phase.m_Enabled || UseAutoStarThroughFaultAmps)
				{
					MaxThroughFaultAmpsPh = m_FaultArrow3Phase.ShortCircuitCurrent;
				}
			}
			else
			{
				if (m_FaultArrowLGPh.m_Enabled || UseAutoStarThroughFaultAmps)
				{
					MaxThroughFaultAmpsPh = m_FaultArrowLGPh.ShortCircuitCurrent;
				}

				if (m_FaultArrowLGGrd.m_Enabled || UseAutoStarThroughFaultAmps)
				{
					MaxThroughFaultAmpsLGGrd = m_FaultArrowLGGrd.ShortCircuitCurrent;
				}

				if (m_FaultArrowLGSenG.m_Enabled)
				{
					MaxThroughFaultAmpsLGSensGrd = m_FaultArrowLGSenG.ShortCircuitCurrent;
				}
			}

			// Neutral and negative-sequence relays take the phase-side current. The ground
			// overload relay takes the ground current, like the ground relay.
			m_PhaseRelay.ShortCircuitCurrent = MaxThroughFaultAmpsPh;
			m_NeutralRelay.ShortCircuitCurrent = MaxThroughFaultAmpsPh;
			m_NegativeSequenceRelay.ShortCircuitCurrent = MaxThroughFaultAmpsPh;
			m_GroundRelay.ShortCircuitCurrent = MaxThroughFaultAmpsLGGrd;

			m_SensitiveGroundRelay.ShortCircuitCurrent = MaxThroughFaultAmpsLGSensGrd;

			m_OLRelay.ShortCircuitCurrent = MaxThroughFaultAmpsPh;
			m_OLJamRelay.ShortCircuitCurrent = MaxThroughFaultAmpsPh;
			m_OLGroundRelay.ShortCircuitCurrent = MaxThroughFaultAmpsLGGrd;
			m_OLAccelRelay.ShortCircuitCurrent = MaxThroughFaultAmpsPh;
		}

		internal override void UpdateShortCircuitValues()
		{
			// Temporary elements keep their current values. Otherwise each stored project value is
			// read by key for this element's DBID, and -1 is used for any key that yields no
			// value.
			if (!Temporary)
			{
				BasekVPh = GetProjectValue(this.DBID, "BasekVPh", -1f);
				BasekVGrd = GetProjectValue(this.DBID, "BasekVGrd", -1f);
				BasekVSenG = GetProjectValue(this.DBID, "BasekVSenG", -1f);

				TotalAsym3PhasekAPh = GetProjectValue(this.DBID, "TotalAsym3PhasekAPh", -1f);
				TotalSym3PhasekAPh = GetProjectValue(this.DBID, "TotalSym3PhasekAPh", -1f);

				TotalAsymLGkAPh = GetProjectValue(this.DBID, "TotalAsymLGkAPh", -1f);
				TotalSymLGkAPh = GetProjectValue(this.DBID, "TotalSymLGkAPh", -1f);

				TotalAsymLGkAGrd = GetProjectValue(this.DBID, "TotalAsymLGkAGrd", -1f);
				TotalSymLGkAGrd = GetProjectValue(this.DBID, "TotalSymLGkAGrd", -1f);

				TotalAsymLGkASenG = GetProjectValue(this.DBID, "TotalAsymLGkASenG", -1f);
				TotalSymLGkASenG = GetProjectValue(this.DBID, "TotalSymLGkASenG", -1f);

				TotalSym3PhasekAPhMin = GetProjectValue(this.DBID, "TotalSym3PhasekAPhMin", -1f);
				TotalSymLGkAPhMin = GetProjectValue(this.DBID, "TotalSymLGkAPhMin", -1f);
				TotalSymLGkAGrdMin = GetProjectValue(this.DBID, "TotalSymLGkAGrdMin", -1f);
				TotalSymLGkASenGMin = GetProjectValue(this.DBID, "TotalSymLGkASenGMin", -1f);
			}
		}

		/// <summary>
		/// Brings a stored property set up to date by version threshold. Each block runs only when
		/// the stored version is below its threshold, and bUpdated reports whether anything
		/// changed. Older sets pass through several blocks in turn. Null baseProps leaves
		/// everything untouched.
		/// </summary>
		internal static void UpgradeProperties(CGraphElementProperties baseProps, ref bool bUpdated)
		{
			if ( baseProps != null)
			{
				CGraphElementProperties		props;
				CGraphElementProperties		props2;

				// Mark for update if the settings are from an older version of the software.
				if (baseProps.m_LabelProperties != null && 5.03004f > baseProps.m_LabelProperties.m_Version)
				{
					props = baseProps.GetFenbeRexUniversalPropertyData(6);
					if (props != null && props.m_LabelProperties != null && 5.03004f > props.m_LabelProperties.m_Version)
					{
						bUpdated |= props.m_LabelProperties.SetAllVisibilityStatus(FenbeRex.LabelCollections.GetColumnLabels(), FenbeRex.LabelCollections.GetVisibleGroundColumnLabels());
					}

					props2 = baseProps.GetFenbeRexUniversalPropertyData(7);
					if (props2 != null && props2.m_LabelProperties != null && 5.03004f > props2.m_LabelProperties.m_Version)
					{
						bUpdated |= props2.m_LabelProperties.SetAllVisibilityStatus(FenbeRex.LabelCollections.GetColumnLabels(), FenbeRex.LabelCollections.GetVisibleGroundColumnLabels());
					}
				}

				// Direct change to sub-object
				CGraphElementProperties	ErrorSetting;
				CGraphElementProperties	tmp;
				if (5.03018f > baseProps.m_Version)
				{
					ErrorSetting = GetDefaultProperties();

					// Don't evaluate if the default settings are not newer
					if (ErrorSetting != null && ErrorSetting.GetVersion() > baseProps.GetVersion())
					{
						tmp = ErrorSetting.GetFenbeRexUniversalPropertyData(8).Clone() as CGraphElementProperties;
						if (tmp != null)
						{
							bUpdated = true;
							baseProps.UpdatePropertyData(tmp, 8);
						}
					}
				}

				// Inspect fault arrows
				if (5.03007f > baseProps.m_Version)
				{
					props = baseProps.GetFenbeRexUniversalPropertyData(10);
					CFaultArrow.MigrateLegacyArrowFlags(props, ref bUpdated);

					props = baseProps.GetFenbeRexUniversalPropertyData(14);
					CFaultArrow.MigrateLegacyArrowFlags(props, ref bUpdated);
				}

				// bUpdateValues records that label defaults for slots 9–16 were applied here, so
				// the later block at the higher threshold does not apply them a second time.
				bool	bUpdateValues = false;
				if (5.0301f > baseProps.m_Version)
				{
					bUpdateValues = true;

					bUpdated = true;
					props = baseProps.GetFenbeRexUniversalPropertyData(9);
					CFaultArrow.ApplyLegacyLabelDefaults(props);
					props = baseProps.GetFenbeRexUniversalPropertyData(10);
					CFaultArrow.ApplyLegacyLabelDefaults(props);
					props = baseProps.GetFenbeRexUniversalPropertyData(11);
					CFaultArrow.ApplyLegacyLabelDefaults(props);
					props = baseProps.GetFenbeRexUniversalPropertyData(12);
					CFaultArrow.ApplyLegacyLabelDefaults(props);
					props = baseProps.GetFenbeRexUniversalPropertyData(13);
					CFaultArrow.ApplyLegacyLabelDefaults(props);
					props = baseProps.GetFenbeRexUniversalPropertyData(14);
					CFaultArrow.ApplyLegacyLabelDefaults(props);
					props = baseProps.GetFenbeRexUniversalPropertyData(15);
					CFaultArrow.ApplyLegacyLabelDefaults(props);
					props = baseProps.GetFenbeRexUniversalPropertyData(16);
					CFaultArrow.ApplyLegacyLabelDefaults(props);
				}

				CGraphElementProperties	props3 = null;
				// Slots 0–4 belong to composite relays, and 5–8 to the overload, jam,
				// instantaneous and acceleration overload relays. Each type fills in its own
				// missing defaults whatever the version.
				for	(int i = 0; i < 5; ++i)
				{
					props3 = baseProps.GetFenbeRexUniversalPropertyData(i);
					CCompositeRelay.UpdateDefaultProperty(props3, ref bUpdated);
				}

				props3 = baseProps.GetFenbeRexUniversalPropertyData(5);
				COverloadRelay.UpdateDefaultProperty(props3, ref bUpdated);

				props3 = baseProps.GetFenbeRexUniversalPropertyData(6);
				COverloadRelayJam.UpdateDefaultProperty(props3, ref bUpdated);

				props3 = baseProps.GetFenbeRexUniversalPropertyData(7);
				COverloadRelay50.UpdateDefaultProperty(props3, ref bUpdated);

				props3 = baseProps.GetFenbeRexUniversalPropertyData(8);
				COverloadRelayAccel.UpdateDefaultProperty(props3, ref bUpdated);

				// Inspect fault arrows since the newer label contains two entries.
				if (7.08014f > baseProps.m_Version && bUpdateValues == false)
				{
					bUpdated = true;

					props = baseProps.GetFenbeRexUniversalPropertyData(9);
					CFaultArrow.ApplyLegacyLabelDefaults(props);

					props = baseProps.GetFenbeRexUniversalPropertyData(10);
					CFaultArrow.ApplyLegacyLabelDefaults(props);

					props = baseProps.GetFenbeRexUniversalPropertyData(11);
					CFaultArrow.ApplyLegacyLabelDefaults(props);

					props = baseProps.GetFenbeRexUniversalPropertyData(12);
					CFaultArrow.ApplyLegacyLabelDefaults(props);

					props = baseProps.GetFenbeRexUniversalPropertyData(13);
					CFaultArrow.ApplyLegacyLabelDefaults(props);

					props = baseProps.GetFenbeRexUniversalPropertyData(14);
					CFaultArrow.ApplyLegacyLabelDefaults(props);

					props = baseProps.GetFenbeRexUniversalPropertyData(15);
					CFaultArrow.ApplyLegacyLabelDefaults(props);

					props = baseProps.GetFenbeRexUniversalPropertyData(16);
					CFaultArrow.ApplyLegacyLabelDefaults(props);
				}

				// Versions below this threshold have slot 17 replaced with a clone of the default
				// slot, and bUpdated is set unconditionally.
				if ( 12.5007f > baseProps.m_Version  )
				{
					bUpdated = true;

					// Replace the sub object with the default one.
					CGraphElementProperties	ocrATGObjProps 	= 		
						GetDefaultProperties().GetFenbeRexUniversalPropertyData(17).Clone() as CGraphElementProperties;

					baseProps.ReplacePropertyData(ocrATGObjProps);
				}
			}
		}

		internal override void UpdateSelectPath()
		{
			m_SelectPath.Reset();
		}

		/// <summary>
		/// Used by UpdateVoltage to decide whether a missing ground reference kV is worth
		/// reporting. Only the ground and ground-overload relays count; sensitive ground has its
		/// own check.
		/// </summary>
		protected bool AnyGroundEnabled()
		{
			return (PresentAndEnabled(m_GroundRelay) || PresentAndEnabled(m_OLGroundRelay));
		}

		/// <summary>
		/// Counts every phase-side member, including the neutral and negative-sequence relays and
		/// the three phase overload relays.
		/// </summary>
		protected bool AnyPhaseEnabled()
		{
			return (PresentAndEnabled(m_PhaseRelay) || 
				PresentAndEnabled(m_NeutralRelay) || PresentAndEnabled(m_NegativeSequenceRelay) || 
				PresentAndEnabled(m_OLRelay) || PresentAndEnabled(m_OLJamRelay) || PresentAndEnabled(m_OLAccelRelay));
		}

		protected bool AnySensitiveGroundEnabled()
		{
			return (PresentAndEnabled(m_SensitiveGroundRelay));
		}

		/// <summary>
		/// Each reference kV is refreshed only when its CT DBID is explicit; otherwise the previous
		/// value is kept.
		/// </summary>
		internal override void UpdateThroughFaultReferencekV()
		{
			DBID	CTDBID = GetSubFunctionCTDBID(CurrentInput.Phase);
			if (CTDBID.IsExplicit())
			{
				m_ThroughFaultReferencekVPh = GetThroughFaultReferencekV( CTDBID);
			}

			CTDBID = GetSubFunctionCTDBID(CurrentInput.Ground);
			if (CTDBID.IsExplicit())
			{
				m_ThroughFaultReferencekVGrd = GetThroughFaultReferencekV(CTDBID);
			}

			CTDBID = GetSubFunctionCTDBID(CurrentInput.SensitiveGround);
			if (CTDBID.IsExplicit())
			{
				m_ThroughFaultReferencekVSenG = GetThroughFaultReferencekV(CTDBID);
			}
		}

		/// <summary>
		/// Reference kV values become volts for RawVoltage, for example 13.8 kV becomes 13800. A
		/// non-positive reference is passed on unscaled, and a temporary message is logged when a
		/// relay that uses it is enabled.
		/// </summary>
		protected void UpdateVoltage()
		{
			// Load the reference kV values
			float BaseVoltagekVPh = GetPhaseReferencekV();
			float BaseVoltagekVGrd = GetGroundReferencekV();
			float BaseVoltagekVSenG = GetSensitiveGroundReferencekV();

			if (0 < BaseVoltagekVPh)
			{
				BaseVoltagekVPh *= 1000.0f;
			}
			else if (AnyPhaseEnabled())
			{
				LogTemporaryMessage(FenbeRex.ResourceText.GetText("LordelinGr_Phase_device_s_using_Plot_kV_as_Reference_kV"), string.Format(CGraphElement.s_XmlFormatEditTab, FenbeRex.ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA")));
			}

			if (0 < BaseVoltagekVGrd)
			{
				BaseVoltagekVGrd *= 1000.0f;
			}
			else if (AnyGroundEnabled())
			{
				LogTemporaryMessage(FenbeRex.ResourceText.GetText("LordelinGr_Ground_device_s_using_Plot_kV_as_Reference_kV"), string.Format(CGraphElement.s_XmlFormatEditTab, FenbeRex.ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA")));
			}

			if (0 < BaseVoltagekVSenG)
			{
				BaseVoltagekVSenG *= 1000.0f;
			}
			else if (AnySensitiveGroundEnabled())
			{
				LogTemporaryMessage(FenbeRex.ResourceText.GetText("LordelinGr_Sensitive_Ground_device_s_using_Plot_kV_as_Referen"), string.Format(CGraphElement.s_XmlFormatEditTab, FenbeRex.ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA")));
			}


			m_PhaseRelay.RawVoltage				= BaseVoltagekVPh;
			m_PhaseRelay.TotalAsym3PhasekA		= m_TotalAsym3PhasekAPh;
			m_PhaseRelay.TotalAsymLGkA			= m_TotalAsymLGkAPh;
			m_PhaseRelay.TotalSym3PhasekA		= m_TotalSym3PhasekAPh;
			m_PhaseRelay.TotalSymLGkA			= m_TotalSymLGkAPh;

			m_NeutralRelay.RawVoltage			= BaseVoltagekVPh;
			m_NeutralRelay.TotalAsym3PhasekA	= m_TotalAsym3PhasekAPh;
			m_NeutralRelay.TotalAsymLGkA		= m_TotalAsymLGkAPh;
			m_NeutralRelay.TotalSym3PhasekA		= m_TotalSym3PhasekAPh;
			m_NeutralRelay.TotalSymLGkA			= m_TotalSymLGkAPh;

			m_NegativeSequenceRelay.RawVoltage			= BaseVoltagekVPh;
			m_NegativeSequenceRelay.TotalAsym3PhasekA	= m_TotalAsym3PhasekAPh;
			m_NegativeSequenceRelay.TotalAsymLGkA		= m_TotalAsymLGkAPh;
			m_NegativeSequenceRelay.TotalSym3PhasekA	= m_TotalSym3PhasekAPh;
			m_NegativeSequenceRelay.TotalSymLGkA		= m_TotalSymLGkAPh;
			
			m_GroundRelay.RawVoltage			= BaseVoltagekVGrd;
			m_GroundRelay.TotalAsymLGkA			= m_TotalAsymLGkAGrd;
			m_GroundRelay.TotalSymLGkA			= m_TotalSymLGkAGrd;

			m_SensitiveGroundRelay.RawVoltage	= BaseVoltagekVSenG;
			m_SensitiveGroundRelay.TotalAsymLGkA	= m_TotalAsymLGkASenG;
			m_SensitiveGroundRelay.TotalSymLGkA	= m_TotalSymLGkASenG;

			// The fault arrows use the reference voltages unless the system was calculated outside
			// AutoStar graph mode. In that case the calculated base kV values, times 1000, are
			// used instead.
			float	_PhaseRelayManualkVPh = BaseVoltagekVPh;
			float	_GroundRelayManualkVGrd = BaseVoltagekVGrd;
			float	_SensitiveGroundManualkV = BaseVoltagekVSenG;

			if (SystemCalculated && !AutoStarGraphMode)
			{
				_PhaseRelayManualkVPh = BasekVPh * 1000.0f;
				_GroundRelayManualkVGrd = BasekVGrd * 1000.0f;
				_SensitiveGroundManualkV = BasekVSenG * 1000.0f;
			}

			m_FaultArrow3Phase.RawVoltage		= _PhaseRelayManualkVPh;
			m_FaultArrowLGPh.RawVoltage			= _PhaseRelayManualkVPh;
			m_FaultArrowLGGrd.RawVoltage		= _GroundRelayManualkVGrd;
			m_FaultArrowLGSenG.RawVoltage		= _SensitiveGroundManualkV;

			m_FaultArrow3PhaseMin.RawVoltage	= _PhaseRelayManualkVPh;
			m_FaultArrowLGPhMin.RawVoltage		= _PhaseRelayManualkVPh;
			m_FaultArrowLGGrdMin.RawVoltage		= _GroundRelayManualkVGrd;
			m_FaultArrowLGSenGMin.RawVoltage	= _SensitiveGroundManualkV;

			// Converted back to kV for clipping and AutoStar values. Example: 13800 V gives 13.8
			// kV.
			float _kVPh = _PhaseRelayManualkVPh / 1000.0f;
			float _kVGrd = _GroundRelayManualkVGrd / 1000.0f;
			float _kVSengGrd = _SensitiveGroundManualkV / 1000.0f;

			m_PhaseRelay.ClippingBasekV			= _kVPh;
			m_NeutralRelay.ClippingBasekV		= _kVPh;
			m_NegativeSequenceRelay.ClippingBasekV = _kVPh;
			m_GroundRelay.ClippingBasekV		= _kVGrd;
			m_SensitiveGroundRelay.ClippingBasekV = _kVSengGrd;

			m_OLRelay.ClippingBasekV			= _kVPh;
			m_OLJamRelay.ClippingBasekV			= _kVPh;
			m_OLGroundRelay.ClippingBasekV		= _kVGrd;
			m_OLAccelRelay.ClippingBasekV		= _kVPh;
						
			// The element's own RawVoltage follows the fault type: the phase reference for Phase
			// and the ground reference for any other type.
			if (m_FaultType == CoordinationFaultEnum.Phase)
			{
				RawVoltage						= BaseVoltagekVPh;
			}
			else
			{
				RawVoltage						= BaseVoltagekVGrd;
			}
			
			m_OLRelay.RawVoltage				= BaseVoltagekVPh;
			m_OLRelay.TotalAsym3PhasekA			= m_TotalAsym3PhasekAPh;
			m_OLRelay.TotalAsymLGkA				= m_TotalAsymLGkAPh;
			m_OLRelay.TotalSym3PhasekA			= m_TotalSym3PhasekAPh;
			m_OLRelay.TotalSymLGkA				= m_TotalSymLGkAPh;

			m_OLJamRelay.RawVoltage				= BaseVoltagekVPh;
			m_OLJamRelay.TotalAsym3PhasekA		= m_TotalAsym3PhasekAPh;
			m_OLJamRelay.TotalAsymLGkA			= m_TotalAsymLGkAPh;
			m_OLJamRelay.TotalSym3PhasekA		= m_TotalSym3PhasekAPh;
			m_OLJamRelay.TotalSymLGkA			= m_TotalSymLGkAPh;

			m_OLGroundRelay.RawVoltage			= BaseVoltagekVGrd;
			m_OLGroundRelay.TotalAsymLGkA		= m_TotalAsymLGkAGrd;
			m_OLGroundRelay.TotalSymLGkA		= m_TotalSymLGkAGrd;

			m_OLAccelRelay.RawVoltage			= BaseVoltagekVPh;
			m_OLAccelRelay.TotalAsym3PhasekA	= m_TotalAsym3PhasekAPh;
			m_OLAccelRelay.TotalAsymLGkA		= m_TotalAsymLGkAPh;
			m_OLAccelRelay.TotalSym3PhasekA		= m_TotalSym3PhasekAPh;
			m_OLAccelRelay.TotalSymLGkA			= m_TotalSymLGkAPh;

			m_PhaseRelay.UDBasekV				= m_UDBasekVPh;
			m_NeutralRelay.UDBasekV				= m_UDBasekVPh;
			m_NegativeSequenceRelay.UDBasekV	= m_UDBasekVPh;
			m_GroundRelay.UDBasekV				= m_UDBasekVGrd;
			m_SensitiveGroundRelay.UDBasekV		= m_UDBasekVSenG;

			m_OLRelay.UDBasekV					= m_UDBasekVPh;
			m_OLJamRelay.UDBasekV				= m_UDBasekVPh;
			m_OLGroundRelay.UDBasekV			= m_UDBasekVGrd;
			m_OLAccelRelay.UDBasekV				= m_UDBasekVPh;

			// ********************************************************************
			if (AutoStarGraphMode)
			{
				m_PhaseRelay.ThroughFaultReferencekV = _kVPh;
				m_NeutralRelay.ThroughFaultReferencekV	= _kVPh;
				m_NegativeSequenceRelay.ThroughFaultReferencekV = _kVPh;
				m_GroundRelay.ThroughFaultReferencekV = _kVGrd;
				m_SensitiveGroundRelay.ThroughFaultReferencekV = _kVSengGrd;

				m_OLRelay.ThroughFaultReferencekV = _kVPh;
				m_OLJamRelay.ThroughFaultReferencekV = _kVPh;
				m_OLGroundRelay.ThroughFaultReferencekV	= _kVGrd;
				m_OLAccelRelay.ThroughFaultReferencekV	= _kVPh;

				m_PhaseRelay.AutoShiftkV = _kVPh;
				m_NeutralRelay.AutoShiftkV = _kVPh;
				m_NegativeSequenceRelay.AutoShiftkV = _kVPh;
				m_GroundRelay.AutoShiftkV = _kVGrd;
				m_SensitiveGroundRelay.AutoShiftkV = _kVSengGrd;

				m_OLRelay.AutoShiftkV = _kVPh;
				m_OLJamRelay.AutoShiftkV = _kVPh;
				m_OLGroundRelay.AutoShiftkV = _kVGrd;
				m_OLAccelRelay.AutoShiftkV = _kVPh;
			}
		}


		/// <summary>
		/// True as soon as the element's own flag is set and any non-null member relay is enabled.
		/// In every other case the base class decides, so a set flag with no enabled members still
		/// falls back to the base result.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (m_Enabled)
				{
					for (int i= 0; i < m_Relays.Length; ++i)
					{
						if ((m_Relays[i] != null) && m_Relays[i].Enabled)
						{
							return true;
						}
					}
				}

				return base.Enabled;
			}
		}

		/// <summary>
		/// These properties forward to the overload relay with no added logic. UserDefinedValue
		/// reads and writes m_OLRelay.UserDefinedFLA.
		/// </summary>
		public bool FLAType
		{
			get
			{
				return m_OLRelay.FLAType;
			}
			set
			{
				m_OLRelay.FLAType = value;
			}
		}

		public uint LoadGID
		{
			get
			{
				return m_OLRelay.LoadGID;
			}
			set
			{
				m_OLRelay.LoadGID = value;
			}
		}

		public uint LoadIID
		{
			get
			{
				return m_OLRelay.LoadIID;
			}
			set
			{
				m_OLRelay.LoadIID = value;
			}
		}

		public float UserDefinedLRC
		{
			get
			{
				return m_OLRelay.UserDefinedLRC;
			}
			set
			{
				m_OLRelay.UserDefinedLRC = value;
			}
		}

		public float UserDefinedValue
		{
			get
			{
				return m_OLRelay.UserDefinedFLA;
			}
			set
			{
				m_OLRelay.UserDefinedFLA = value;
			}
		}

		/// <summary>
		/// Looks up the sub-function's slot by its integer value. When the slot is missing, the
		/// whole property set is returned instead, which is null when m_Properties is null.
		/// </summary>
		internal CGraphElementProperties GetSubFunctionProperties(URSubFunctionEnum subFunctionID)
		{
			CGraphElementProperties properties = null;
			if (m_Properties != null)
			{
				properties = m_Properties.GetFenbeRexUniversalPropertyData((int) subFunctionID);
			}

			// Not found, use base object.
			if (properties == null)
			{
				properties = m_Properties;
			}

			return properties;
		}

		/// <summary>
		/// Falls back to the matching slot of the default properties. A clone is returned rather
		/// than the default slot itself, so callers do not hold the default instance.
		/// </summary>
		internal CGraphElementProperties GetElementProperties(FenbeRex.PropertySlot slot)
		{
			CGraphElementProperties properties = null;

			if (m_Properties != null)
			{
				properties = m_Properties.GetFenbeRexUniversalPropertyData(slot);
			}

			if (properties == null)
			{
				properties = GetDefaultProperties().GetFenbeRexUniversalPropertyData(slot);
				if (properties != null)
				{
					properties = properties.Clone() as CGraphElementProperties;
				}
			}

			return properties;
		}

		/// <summary>
		/// Every non-empty slot of m_Relays is validated.
		/// </summary>
		internal override void Validate()
		{
			for (int i = 0; i < m_Relays.Length; ++i)
			{
				if (m_Relays[i] != null)
				{
					m_Relays[i].Validate();
				}
			}
		}

		/// <summary>
		/// The phase type comes from the first explicit CT, tried in the order phase, ground,
		/// sensitive ground. It is stored before the arrow check, so it is updated even when the
		/// function returns early.
		/// </summary>
		public override void SetPhaseGroup(FenbeRex.IOneLineHost OwnerCallBacks)
		{
			if (OwnerCallBacks == null)
			{
				return;
			}

			DBID dbid = GetSubFunctionCTDBID(CurrentInput.Phase);
			if (!dbid.IsExplicit())
			{
				dbid = GetSubFunctionCTDBID(CurrentInput.Ground);
				if (!dbid.IsExplicit())
				{
					dbid = GetSubFunctionCTDBID(CurrentInput.SensitiveGround);
				}
			}

			if (dbid.IsExplicit())
			{
				m_PhaseType = (FenbeRex.PhaseKind)Graph.db.GetPhaseType(dbid);
			}

			if (m_FaultArrow3Phase == null || m_FaultArrow3PhaseMin == null)
			{
				return;
			}

			// Single-phase elements relabel the three-phase arrow pair and switch every other
			// non-null arrow to curve mode. Multi-phase elements restore the labels and switch
			// curve mode off. The three-phase pair is never toggled.
			if (SinglePhase)
			{
				m_FaultArrow3Phase.SetFaultId(FenbeRex.ResourceText.GetText("LordelinGr_1P"));
				m_FaultArrow3PhaseMin.SetFaultId(FenbeRex.ResourceText.GetText("LordelinGr_1P_Min"));

				for (int i = 0; i < m_FaultArrows.Length; i++)
				{
					if (m_FaultArrows[i] != null && m_FaultArrow3Phase != m_FaultArrows[i] && m_FaultArrow3PhaseMin != m_FaultArrows[i])
					{
						m_FaultArrows[i].UseCurve(true);
					}
				}
			}
			else
			{
				m_FaultArrow3Phase.SetFaultId(FenbeRex.ResourceText.GetText("P1"));
				m_FaultArrow3PhaseMin.SetFaultId(FenbeRex.ResourceText.GetText("P_Min"));

				for (int i = 0; i < m_FaultArrows.Length; i++)
				{
					if (m_FaultArrows[i] != null && m_FaultArrow3Phase != m_FaultArrows[i] && m_FaultArrow3PhaseMin != m_FaultArrows[i])
					{
						m_FaultArrows[i].UseCurve(false);
					}
				}
			}
		}
	}
}
