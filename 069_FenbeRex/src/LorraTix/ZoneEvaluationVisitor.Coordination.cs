/*
 * Runs protective-device coordination for one zone. CoordinateZone builds integrated curve shapes
 * for the zone's upstream and downstream PD zones, and for each tie zone with its matching
 * downstream zones. It passes each differing upstream/downstream pair to Coordinate. Coordinate
 * first pushes maximum through-fault currents and shift factors onto the very-top elements of both
 * shapes, using the SetThroughFaultCurrent family. It then gathers curve pairs, checks them
 * against the coordination rule, sums the results into the report database and reports clipped
 * curves. The methods share m_Zone, m_ZoneVisitor, m_ReportDB and m_CoordinationRule; Coordinate
 * reloads m_CoordinationRule from the visitor on every call, so EnforceInstantaneousPickup and
 * LookupPdOperatingTime read the rule that the latest Coordinate call stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BrivoLor;
using RenvaRex;
using LorraTix;
using System.Windows.Forms;
using FenbeRex;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Text.RegularExpressions;

namespace LorraTix
{
	public partial class ZoneEvaluationVisitor : global::FenbeRex.IElementVisitor
	{

		#region Zone Evaluation

		/// <summary>
		/// Returns 1 when the zone was handled, skipped or not coordinated at all, and -1 as soon
		/// as Graph.ContinueProcessing reports that processing should stop. Group numbers run
		/// across both the normal pairs and the tie pairs. For example, 2 upstream and 2 downstream
		/// shapes that all differ get groups 1 to 4, and the first tie pair then gets group 5.
		/// </summary>
		internal int CoordinateZone(ValueFormatter Graph)
		{
			// When coordination is off, nothing is built or reported and the method still returns
			// 1.
			if (m_ZoneVisitor.Coordination)
			{
				// A zone listed in the study's skip list only gets a warning note, is recorded in
				// the report database as skipped, and counts as handled.
				if (m_ZoneVisitor.StudyPrm.SkippedZoneForCoordination.Contains(m_Zone.Name))
				{
					GeneralResult Alert = new GeneralResult(m_Zone, RuleResultStatus.Warning, AlertMessage[AlertCode.ZoneSkippedForCoordination]);
					CGraphElement gel = Graph.c_FindElementByID(m_Zone.Name);
					string sElementType;
					// The element type is attached only when the zone's element exists in the
					// graph and its damage element type has a known display name; otherwise the
					// alert goes out without one.
					if (gel != null && AutoStarDefaultData.DamageElementNames.TryGetValue(gel.AutoStarDamageElementType, out sElementType))
					{
						Alert.ElementType = sElementType;
					}
					Graph.OutputNotes(Alert, m_Zone.ZoneElement.Dbid, (int)ReportType.Coordination, m_ReportDB);
					m_ReportDB.DamageElementSkippedforEvaluationDueToSettings.Add(m_Zone.Name);
					return 1;
				}
				int Group = 0;

				// The two lists are kept in fields so the shapes can be deleted from the graph at
				// the end of this method, once all pairs have been coordinated.
				m_IntegUpstreamList = BuildIntegratedCurveList(m_Zone.UpstreamPdZones, Graph);
				m_IntegDownstreamList = BuildIntegratedCurveList(m_Zone.DownstreamPdZones, Graph);
				bool bCoordinationDone = false;
				foreach (IntegratedShape IntegUpStream in m_IntegUpstreamList)
				{
					foreach (IntegratedShape IntegDownStream in m_IntegDownstreamList)
					{
						// A shape is never coordinated against a shape with the same elements,
						// because that would compare a device with itself.
						if (!IntegUpStream.HasSameElements(IntegDownStream))
						{
							// A downstream shape for which UsedInAnotherZone returns true is
							// skipped before a group number is taken, so skipped shapes leave no
							// gaps in the numbering.
							if (UsedInAnotherZone(m_IntegDownstreamList, IntegDownStream))
							{
								continue;
							}

							Group++;
							// Only pairs for which Coordinate returns true mark the zone as
							// coordinated. Coordinate returns false when a shape has no minimum
							// curves or no rule is set.
							if (Coordinate(IntegUpStream, IntegDownStream, Graph, Group, m_Zone.Name))
							{
								bCoordinationDone = true;
							}
							if (Graph.ContinueProcessing()) continue;
							return -1;
						}

					}
				}
				// The flag is OR-ed in, so a zone already marked as coordinated by an earlier call
				// stays marked. The local flag is then cleared so the tie loop below starts fresh.
				m_Zone.bCoordinationDone |= bCoordinationDone;
				bCoordinationDone = false;
				CGraphElement VirtualDamageElement;
				GeneralResult alarm;

				// Each tie PD zone is coordinated as the upstream side against a list of
				// downstream zones that is built separately for that tie.
				foreach (AutoStarPdZone PdZone in m_Zone.TiePdZones)
				{
					List<AutoStarPdZone> tempDownStreamPds = new List<AutoStarPdZone>();

					string sAdjacentBusID = m_Zone.Name;
					// Without an adjacent element key, the downstream list stays empty, so this
					// tie produces no pairs, and the zone name stays as the zone ID.
					if (PdZone.AdjacentElementKey != null)
					{
						string sAdjacentSource = PdZone.RootElementKey.Value;
						sAdjacentBusID = PdZone.AdjacentElementKey.Value;

						foreach (AutoStarPdZone PdZone2 in m_Zone.DownstreamPdZones)
						{
							if (PdZone2.RootElementKey != null)
							{
								// A downstream zone rooted directly at the adjacent bus is taken
								// when it is not itself a tie.
								if (sAdjacentBusID == PdZone2.RootElementKey.Value && !PdZone2.IsTie)
								{
									tempDownStreamPds.Add(PdZone2);
								}
								else
								{
									// A zone rooted elsewhere, other than at the tie's own root
									// source, is taken only when its upstream zone lies downstream
									// of the adjacent bus according to IsDownstream.
									if (PdZone2.RootElementKey.Value != sAdjacentSource)
									{
										List<string> IDs = new List<string>();

										if (PdZone2.UpstreamZone != null && IsDownstream(sAdjacentBusID, PdZone2.UpstreamZone, IDs))
										{
											tempDownStreamPds.Add(PdZone2);

										}
									}
								}
							}
						}
					}

					List<AutoStarPdZone> PdZones = new List<AutoStarPdZone>();
					PdZones.Add(PdZone);
					// The tie zone is wrapped in a one-item list so the same shape builder serves
					// both sides.
					List<IntegratedShape> UpstreamIntegList = BuildIntegratedCurveList(PdZones, Graph);
					List<IntegratedShape> DownstreamIntegList = BuildIntegratedCurveList(tempDownStreamPds, Graph);

					foreach (IntegratedShape IntegUpStream in UpstreamIntegList)
					{
						foreach (IntegratedShape IntegDownStream in DownstreamIntegList)
						{

							// Unlike the first loop, this loop runs no UsedInAnotherZone check. It
							// also marks the zone as coordinated whatever Coordinate returns, and
							// reports under the adjacent bus ID instead of the zone name.
							if (!IntegUpStream.HasSameElements(IntegDownStream))
							{
								Group++;
								Coordinate(IntegUpStream, IntegDownStream, Graph, Group, sAdjacentBusID);
								bCoordinationDone = true;
								if (Graph.ContinueProcessing()) continue;
								return -1;
							}

						}
					}

					m_Zone.bCoordinationDone |= bCoordinationDone;
				}

				// After all pairs are done, a zone that is still not coordinated gets a "no
				// coordination pairs" note on its virtual damage element. The note is written only
				// for the fault type that matches the enabled processing: ground faults when
				// ground processing is on, and fault type 0 when only phase processing is on.
				if (m_ZoneVisitor.StudyPrm.PhaseProcessing && m_ZoneVisitor.StudyPrm.GroundProcessing)
				{
					if (Graph.FaultType == CoordinationFaultEnum.Ground && !m_Zone.bCoordinationDone)
					{
						VirtualDamageElement = Graph.FindVirtualDamageElement(m_Zone.Element.Dbid);
						if (VirtualDamageElement != null)
						{
							alarm = new GeneralResult(m_Zone, VirtualDamageElement, RuleResultStatus.Unknown, AlertMessage[AlertCode.NoCoordinationPairs]);
							VirtualDamageElement.Output(alarm, (int)ReportType.Coordination, m_ReportDB);
						}
					}
				}
				else if (!m_ZoneVisitor.StudyPrm.PhaseProcessing && m_ZoneVisitor.StudyPrm.GroundProcessing)
				{
					if (Graph.FaultType == CoordinationFaultEnum.Ground && !m_Zone.bCoordinationDone)
					{
						VirtualDamageElement = Graph.FindVirtualDamageElement(m_Zone.Element.Dbid);
						if (VirtualDamageElement != null)
						{
							alarm = new GeneralResult(m_Zone, VirtualDamageElement, RuleResultStatus.Unknown, AlertMessage[AlertCode.NoCoordinationPairs]);
							VirtualDamageElement.Output(alarm, (int)ReportType.Coordination, m_ReportDB);
						}
					}
				}
				else if (m_ZoneVisitor.StudyPrm.PhaseProcessing && !m_ZoneVisitor.StudyPrm.GroundProcessing)
				{
					// Fault type 0 is the non-ground case; this branch runs only when phase
					// processing is on and ground processing is off.
					if (Graph.FaultType == 0 && !m_Zone.bCoordinationDone)
					{
						VirtualDamageElement = Graph.FindVirtualDamageElement(m_Zone.Element.Dbid);
						if (VirtualDamageElement != null)
						{
							alarm = new GeneralResult(m_Zone, VirtualDamageElement, RuleResultStatus.Unknown, AlertMessage[AlertCode.NoCoordinationPairs]);
							VirtualDamageElement.Output(alarm, (int)ReportType.Coordination, m_ReportDB);
						}
					}
				}

				// Only the shapes from the zone's upstream and downstream lists are deleted here;
				// the per-tie shapes built in the loop above are not in these lists.
				foreach (IntegratedShape IntegUpStream in m_IntegUpstreamList)
				{
					Graph.DeleteIntegratedShape(IntegUpStream);
				}
				foreach (IntegratedShape IntegDownStream in m_IntegDownstreamList)
				{
					Graph.DeleteIntegratedShape(IntegDownStream);
				}
			}
			return 1;
		}

		/// <summary>
		/// Returns 0 seconds unless the element's very top has interlocks or its owner is an
		/// InlineOverloadRelay. For a Global setting, the open-cycle count is divided by the system
		/// frequency, so 5 cycles at 60 Hz gives about 0.083 s. Otherwise the zone's stored breaker
		/// time for the interlocked DBIDs is used, and a stored time of 0 falls back to the
		/// individual default cycles divided by the frequency.
		/// </summary>
		private float LookupPdOperatingTime(CoordinationDeviceType DeviceType, CGraphElement El, float SystemFreqency)
		{
			float OperatingTime = 0;
			if (El.VeryTop.HasInterlocks || El.OwnerElement is InlineOverloadRelay)
			{
				// Auto-Star check OpenTimeCB from Settings
				if (m_CoordinationRule.OpenTimeCB == CoordinationCBOpenTimeEnum.Global) //AutoStar Hardcoded open cycle time
				{
					OperatingTime = m_CoordinationRule.OpenCycleGlobalVal / SystemFreqency;
				}
				else // "Open Cycle"
				{
					ArrayList InterlockDBIDs = new ArrayList();
					El.GetInterlockedDBIDs(InterlockDBIDs, El);
					OperatingTime = m_Zone.GetCBOperatingTime(InterlockDBIDs);
					// Auto-Star If database has no entry for it, use the Settings individual default time
					if (OperatingTime == 0)
						OperatingTime = m_CoordinationRule.OpenCycleIndividualVal / SystemFreqency;
				}
			}
			return OperatingTime;
		}

		/// <summary>
		/// Return the instantaneous relay of the last segment if present else return null 
		/// </summary>
		/// <param name="Segments"></param>
		private CRelay50 GetLastRelayPickup(List<IntegratedCurveSegment> Segments)
		{
			// An empty list gives null.
			if (Segments.Count > 0)
			{
				int seg = Segments.Count - 1;
				// A trailing extrapolated segment is stepped over so the last real segment
				// decides.
				if (Segments[seg] is ExtrapolatedIntegratedCurveSegment)
				{
					--seg;
				}
				// A result comes only when the chosen index is above zero, so a list whose usable
				// segment is at index 0 returns null.
				if(seg > 0)
				{
					// Delay-point and delay-curve wrappers are unwrapped in turn to their first
					// coordinated device or their fuse. The result is null unless the unwrapped
					// device is a CRelay50.
					IAutoStarCoordinationPd pd = Segments[seg].Source.GetCoordinationPD();
                    if (pd is DelayPointsElement)
                    {
                        pd = (pd as DelayPointsElement).GetFirstCoordinatedDevice();
                    }
                    if (pd is DelayCurveElement)
                    {
                        pd = (pd as DelayCurveElement).GetFuse();
                    }
                    return pd as CRelay50;
				}
			}
			return null;
		}
		/// <summary>
        /// This enforces a min fault current at which the upstream curves always have a higher value than
        ///     the downstream curves.  
		/// </summary>
		private bool EnforceInstantaneousPickup(IntegratedShape Upstream, IntegratedShape Downstream, float PlotkV, string FaultType,
            string ZoneID, int Group, Dictionary<string, List<CoordinationRange>> results, Dictionary<string, CurvePair> resultPair)
		{
			// The upstream side is read from its minimum curve and the downstream side from its
			// maximum curve.
			CRelay50 upRelay = GetLastRelayPickup(Upstream.MinCurve.Segments);
			if (upRelay != null)
			{
				CRelay50 downRelay = GetLastRelayPickup(Downstream.MaxCurve.Segments);
				if (downRelay != null)
				{
					// The check applies only when both last relays are instantaneous (delay of
					// 0.01 or less). If either is delayed, the method returns false and normal
					// pair coordination runs.
					if (upRelay.Delay > 0.01f || 
						downRelay.Delay > 0.01f)
					{
						return false;
					}
					float upAmpsScaled = ScaleAmpsToGraph(upRelay.Amps, (CGraphElement)upRelay);
					float downAmpsScaled = ScaleAmpsToGraph(downRelay.Amps, (CGraphElement)downRelay);
					float upkV = upRelay.AutoShiftIf * upRelay.AutoStarMessagekV;
					float downkV = downRelay.AutoShiftIf * downRelay.AutoStarMessagekV;
					// The pickups are compared on a common voltage base. For example, up 1200 A
					// and down 1000 A at equal kV give a ratio of 1.2. With a rule value of 1.3,
					// the ratio is below the rule value and a miscoordination is recorded.
					float instRatio = upAmpsScaled * (downkV / upkV) / downAmpsScaled;
					float radio = m_CoordinationRule.EnforceInstCurrentRatioValue;
					if (instRatio < radio)
					{
                        // The key joins the two top IDs, so repeat calls for the same relay pair
                        // append to one result list and one curve pair.
                        string uniqueKey = upRelay.Top.ID + downRelay.Top.ID;
                        if (!results.ContainsKey(uniqueKey))
                        {
                            results.Add(uniqueKey, new List<CoordinationRange>());
                        }
                        if (!resultPair.ContainsKey(uniqueKey))
                        {
                            resultPair.Add(uniqueKey, new CurvePair(new IntegratedCurveSegment(upRelay), new IntegratedCurveSegment(downRelay)));
                        }
                        // The recorded range spans from the smaller to the larger scaled pickup;
                        // in the example above that is 1000 to 1200 A. The rule value is
                        // multiplied by 100 to show as a percentage in the message.
                        float minValue = Math.Min(upAmpsScaled, downAmpsScaled);
                        float maxValue = Math.Max(upAmpsScaled, downAmpsScaled);
						CoordinationRange result = new CoordinationRange(String.Format(AlertMessage[AlertCode.MisCoordinatedInstantaneousRatio], radio * 100, PlotkV), minValue, maxValue);
						result.UpstreamPDType = upRelay.PdType;
						result.DownstreamPDType = downRelay.PdType;
						results[uniqueKey].Add(result);
						// Returning true makes Coordinate skip pair gathering and messages; the
						// result is then reported only through SumUpResults.
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// This method sets the max through current inside the graph element shape.
		/// </summary>
		internal static bool SetThroughFaultCurrent(IntegratedShape IntegUpStream, IntegratedShape IntegDownStream, ValueFormatter Graph, 
			ref bool NoDownstream3I0)
		{
			// Returns false only when updating the upstream tops fails. A missing downstream 3I0
			// disables both shapes but still returns true, and the caller checks the ref flag.
			NoDownstream3I0 = false;
			// With no downstream top curves, nothing is set and the method returns true.
			if (0 < IntegDownStream.m_TopCurves.Count)
			{
				CGraphElement DownStreamPd = null;
				DBID DownStreamDBID = null;
				float AmpsPh = CGraphElement.UnknownValue;
				float AmpsGrd = CGraphElement.UnknownValue;
				float Amps3I0 = CGraphElement.UnknownValue;
				float ReferencekV = CGraphElement.UnknownValue;
				GetMaxThroughFaultData(IntegDownStream.m_TopCurves, Graph, ref DownStreamPd, ref DownStreamDBID,
					ref AmpsPh, ref AmpsGrd, ref Amps3I0, ref ReferencekV);
				CTCCGraph tccGraph;
				tccGraph = Graph as CTCCGraph;
				if (tccGraph != null)
				{
					// The plot voltage of a TCC graph follows the reference kV of the downstream
					// device that carries the highest through-fault current.
					tccGraph.AutoStarPlotkV = ReferencekV;
				}
				float upperLimit = AmpsPh;
				// For ground faults, the limit switches to 3I0, and an invalid 3I0 value sets
				// NoDownstream3I0.
				if (Graph.FaultType == CoordinationFaultEnum.Ground)
				{
					upperLimit = Amps3I0;
					NoDownstream3I0 = !CMathLib.ValidLogFloat(Amps3I0);
				}

				if (NoDownstream3I0)
				{
					IntegUpStream.SetDisabledBy((FenbeRex.DisableFlag)CGraphicsDisabledBy.NoDownstream3I0);
					IntegDownStream.SetDisabledBy((FenbeRex.DisableFlag)CGraphicsDisabledBy.NoDownstream3I0);
				}
				else
				{
					// update all the device downstream with the 3PH/1PH upstream values
					SetThroughFaultCurrent(IntegDownStream.m_TopCurves, AmpsPh, AmpsGrd, Amps3I0, ReferencekV, Graph);
					IntegDownStream.OnDataChanged();
					// The limit is moved to the upstream voltage base. For example, 5000 A with a
					// downstream ScalingkV of 0.48 and an upstream ScalingkV of 13.8 gives about
					// 174 A.
					upperLimit = upperLimit * IntegDownStream.ScalingkV / IntegUpStream.ScalingkV;
					// update all the devices upstream with the last downstream values
					if (!SetThroughFaultCurrent(IntegUpStream.m_TopCurves, DownStreamPd, upperLimit, ReferencekV, Graph))
					{
						return false;
					}
					IntegUpStream.OnDataChanged();
				}
			}
			return true;
		}

		/// <summary>
		/// Setting the through fault current for each shape
		/// Uses the max through fault current from the downstream devices, then finds the operating current for each upstream coodinating device
		/// </summary>
		internal static bool SetMaxThroughFaultCurrent(IntegratedShape IntegUpStream, List<IntegratedShape> IntegDownStreams, ValueFormatter Graph,
			ref bool NoDownstream3I0, ref IntegratedShape shapeDown)
		{
			NoDownstream3I0 = false;
			CGraphElement DownStreamPd = null;
			DBID DownStreamDBID = null;
			IntegratedShape shape = null;
			CGraphElement DownStreamPdOuter = null;
			float refThroughFault = CGraphElement.UnknownValue;
			float refThroughGnd = CGraphElement.UnknownValue;
			float refThrough3I0 = CGraphElement.UnknownValue;
			float ReferencekVOuter = CGraphElement.UnknownValue;
			float AmpsPhOuter = CGraphElement.UnknownValue;
			float AmpsGrdOuter = CGraphElement.UnknownValue;
			float Amps3I0Outer = CGraphElement.UnknownValue;
			float throughPh = CGraphElement.UnknownValue;
			float throughGnd = CGraphElement.UnknownValue;
			float through3I0 = CGraphElement.UnknownValue;
			float AmpsPh = CGraphElement.UnknownValue;
			float AmpsGrd = CGraphElement.UnknownValue;
			float Amps3I0 = CGraphElement.UnknownValue;
			float ReferencekV = CGraphElement.UnknownValue;
			foreach (IntegratedShape integ in IntegDownStreams)
			{
				// Downstream shapes with no top curves are ignored, so if every shape is empty,
				// nothing is set and the method returns true.
				if (0 < integ.m_TopCurves.Count)
				{
					DownStreamPd = null;
					// variables to store until maximum is determined
					AmpsPh = CGraphElement.UnknownValue;
					AmpsGrd = CGraphElement.UnknownValue;
					Amps3I0 = CGraphElement.UnknownValue;
					ReferencekV = CGraphElement.UnknownValue;
					GetMaxThroughFaultData(integ.m_TopCurves, Graph, ref DownStreamPd, ref DownStreamDBID,
						ref AmpsPh, ref AmpsGrd, ref Amps3I0, ref ReferencekV);
					foreach (CGraphElement upElement in IntegUpStream.m_TopCurves)
					{
						// The through current is asked for along the path from each upstream
						// element to the downstream device, because the current at the two ends of
						// a device can differ.
						throughPh = upElement.Graph.m_ProjectInfoManager.GetThroughFaultCurrent(upElement.BranchConnectDbid, DownStreamPd.BranchConnectDbid,
							ref throughGnd, ref through3I0);
						// fault downstream and fault upstream of the PD are not always equal
						if (refThroughFault == CGraphElement.UnknownValue || !CMathLib.FloatGE(refThroughFault, throughPh))
						{
							AmpsPhOuter = AmpsPh;
							AmpsGrdOuter = AmpsGrd;
							Amps3I0Outer = Amps3I0;
							DownStreamPdOuter = DownStreamPd;
							refThrough3I0 = through3I0;
							refThroughGnd = throughGnd;
							refThroughFault = throughPh;
							ReferencekVOuter = ReferencekV;
							shape = integ;
							shapeDown = integ;
						}
					}
				}
			}
			// The stored values all come from the winning shape, and the later writes use them.
			if (shape != null && 0 < shape.m_TopCurves.Count)
			{
				CTCCGraph tccGraph;
				float upperLimit;
				tccGraph = Graph as CTCCGraph;
				if (tccGraph != null)
				{
					tccGraph.AutoStarPlotkV = ReferencekVOuter;
				}
				upperLimit = AmpsPhOuter;
				if (Graph.FaultType == CoordinationFaultEnum.Ground)
				{
					upperLimit = Amps3I0Outer;
					NoDownstream3I0 = !CMathLib.ValidLogFloat(Amps3I0Outer);
				}

				if (NoDownstream3I0)
				{
					IntegUpStream.SetDisabledBy((FenbeRex.DisableFlag)CGraphicsDisabledBy.NoDownstream3I0);
					DownStreamPdOuter.SetDisabledBy((FenbeRex.DisableFlag)CGraphicsDisabledBy.NoDownstream3I0);
				}
				else
				{
					// update all the device downstream with the 3PH/1PH upstream values
					SetThroughFaultCurrent(shape.m_TopCurves, AmpsPhOuter, AmpsGrdOuter, Amps3I0Outer, ReferencekVOuter, Graph);
					DownStreamPdOuter.OnDataChanged();
					//update maximum amps for the upstream device by the voltage ratio
					upperLimit = upperLimit * DownStreamPdOuter.ScalingkV / IntegUpStream.ScalingkV;
					// update all the devices upstream with the last downstream values
					if (!SetUpstreamThroughFaultCurrent(IntegUpStream.m_TopCurves, DownStreamPd, upperLimit, refThroughFault, refThroughGnd, refThrough3I0))
					{
						return false;
					}
					IntegUpStream.OnDataChanged();
				}
			}
			return true;
		}

		/// <summary>
		/// this moves through the list to find the max through current per downstream PD by NOT restricting the devices to in service, closed
		/// </summary>
		private static void GetMaxThroughFaultData(List<CGraphElement> Pds, ValueFormatter Graph, ref CGraphElement DownStreamPd,
			ref DBID DownStreamDBID, ref float AmpsPh, ref float AmpsGnd, ref float Amps3I0, ref float ReferencekV)
		{
			DBID eDbidDownstream;
			float fltCurrentDownstreamAmps3I0;
			float fltCurrentDownstreamAmpsGnd;
			float fltCurrentDownstreamAmpsPH;
			float fltReferencekV;

			foreach (CGraphElement El in Pds)
			{

				eDbidDownstream = El.BranchConnectDbid;
				fltCurrentDownstreamAmps3I0 = -1f;
				fltCurrentDownstreamAmpsGnd = -1f;
				// The same DBID is given as both ends, so the value is the through-fault current
				// at the device's own branch connection.
				fltCurrentDownstreamAmpsPH = Graph.m_ProjectInfoManager.GetThroughFaultCurrent(eDbidDownstream, eDbidDownstream, ref fltCurrentDownstreamAmpsGnd, ref fltCurrentDownstreamAmps3I0);
				fltReferencekV = Graph.m_ProjectInfoManager.GetReferencekV(eDbidDownstream, eDbidDownstream, Graph.FaultType);

				if (AmpsPh == CGraphElement.UnknownValue || !CMathLib.FloatGE(AmpsPh, fltCurrentDownstreamAmpsPH))
				{
					DownStreamPd = El;
					DownStreamDBID = eDbidDownstream;
					Amps3I0 = fltCurrentDownstreamAmps3I0;
					AmpsGnd = fltCurrentDownstreamAmpsGnd;
					AmpsPh = fltCurrentDownstreamAmpsPH;
					ReferencekV = fltReferencekV;

				}
			}
		}

		/// <summary>
		/// Sets the given through fault currents and the shift factor on the very top element of each device
		/// </summary>
		internal static bool SetUpstreamThroughFaultCurrent(List<CGraphElement> Pds, CGraphElement DamageElement, float DownstreamAmps,
			float AmpsPh, float AmpsGnd, float Amps3I0)
		{
			// Several devices can share one very top, so the tops are collected into a set and
			// each is updated once.
			HashSet<CGraphElement> Tops = new HashSet<CGraphElement>();
			foreach (CGraphElement El in Pds)
			{

				CGraphElement Top = El.VeryTop;
				if (Top != null)
				{
					if (!Tops.Contains(Top))
					{
						Tops.Add(Top);
					}
				}
			}
			// all of these are set to the same max through value

			foreach (CGraphElement Top in Tops)
			{
				// An invalid phase current makes the method return false before the first top is
				// changed. With no tops, it returns true.
				if( !CMathLib.ValidLogFloat(AmpsPh))
					
				{
					return false;
				}
				
				float amps = AmpsPh;
				Top.MaxThroughFaultAmps = AmpsPh;
				Top.MaxThroughFaultAmps3I0 = Amps3I0;
				Top.MaxThroughFaultAmpsGrd = AmpsGnd;
				// For ground faults, the ground current replaces the phase current as the
				// shift-factor input and must be a valid log value. The three maximum-current
				// fields are written before this check runs.
				if (Top.Graph.FaultType == CoordinationFaultEnum.Ground)
				{
					if( !CMathLib.ValidLogFloat(AmpsGnd))
						
					{
						return false;	
					}
					amps = AmpsGnd;
				}
				Top.SetAutoStarShiftFactor(DownstreamAmps, Amps3I0, amps);
				Top.OnDataChanged();
			}
			return true;
		}

		/// <summary>
		/// Finds the very top protection device of each device and sets its through fault amps and shift factor
		/// </summary>
		internal static bool SetThroughFaultCurrent(List<CGraphElement> Pds,
			CGraphElement DamageElement, float DownstreamAmps, float ReferencekV, ValueFormatter Graph)
		{
			// The tops are gathered in the same way as above, but each one works out its own
			// through current toward the damage element instead of taking given values.
			DBID eDbidDamageElement = DamageElement.BranchConnectDbid;
			HashSet<CGraphElement> Tops = new HashSet<CGraphElement>();
			foreach (CGraphElement El in Pds)
			{
				CGraphElement Top = El.VeryTop;
				if (Top != null)
				{
					if (!Tops.Contains(Top))
					{
						Tops.Add(Top);
					}
				}
			}
			foreach (CGraphElement Top in Tops)
			{
				DBID eDbidTop = Top.BranchConnectDbid;
				float upstreamThroughFaultAmps = -1f;
				float fltThroughFaultAmps = Top.UpdateThroughFaultCurrent(eDbidDamageElement, ref upstreamThroughFaultAmps);
				// The method stops at the first top whose computed current is invalid, so tops
				// handled before it keep their updated values.
				if (!CMathLib.ValidLogFloat(fltThroughFaultAmps))
				{
					return false;
				}
				Top.SetAutoStarShiftFactor(DownstreamAmps, upstreamThroughFaultAmps, fltThroughFaultAmps);
				Top.OnDataChanged();
			}
			return true;
		}

		/// <summary>
		/// Sets the given through fault currents and the shift factor on the very top element of each device
		/// </summary>
		internal static void SetThroughFaultCurrent(List<CGraphElement> Pds, float AmpsPh, float AmpsGnd, float Amps3I0, float ReferencekV, ValueFormatter Graph)
		{
			HashSet<CGraphElement> Tops = new HashSet<CGraphElement>();
			foreach (CGraphElement El in Pds)
			{
				CGraphElement Top = El.VeryTop;
				if (Top != null)
				{
					if (!Tops.Contains(Top))
					{
						Tops.Add(Top);
					}
				}
			}
			float ampsPH;
			float ampsGrd;
			foreach (CGraphElement Top in Tops)
			{
				Top.MaxThroughFaultAmps3I0 = Amps3I0;
				Top.MaxThroughFaultAmps = AmpsPh;
				Top.MaxThroughFaultAmpsGrd = AmpsGnd;
				// For phase faults, both shift-factor current arguments are the phase amps. For
				// ground faults, they become 3I0 and the ground amps. Unlike the other overloads,
				// this one returns nothing and does not check the values for validity.
				ampsPH = AmpsPh;
				ampsGrd = AmpsPh;
				if (Graph.FaultType == CoordinationFaultEnum.Ground)
				{
					ampsPH = Amps3I0;
					ampsGrd = AmpsGnd;
				}
				Top.SetAutoStarShiftFactor(ampsPH, Amps3I0, ampsGrd);
				Top.OnDataChanged();
			}

		}

		internal static void SetThroughFaultCurrent(CGraphElement Pd, CGraphElement DamageElement, ValueFormatter Graph)
		{
			DBID eDbidDamageElement = DamageElement.BranchConnectDbid;
			DBID eDbidTop;
			// Only the direct Top is updated, not VeryTop, and the computed current is not
			// checked.
			CGraphElement Top = Pd.Top;
			if (Top != null)
			{
				eDbidTop = Top.BranchConnectDbid;

				float upstreamThroughFaultAmps = -1f;
				Top.UpdateThroughFaultCurrent(eDbidDamageElement, ref upstreamThroughFaultAmps);
				Top.OnDataChanged();
			}
		}

		/// <summary>
		/// Updates the through fault current of the very top element of each device
		/// </summary>
		/// <param name="Pds">List of devices</param>
		internal static bool SetThroughFaultCurrent(List<CGraphElement> Pds,
			CGraphElement DamageElement, ValueFormatter Graph, bool IgnoreOutOfServiceOrOpen)
		{
			DBID eDbidDamageElement = DamageElement.BranchConnectDbid;
			HashSet<CGraphElement> Tops = new HashSet<CGraphElement>();
			foreach (CGraphElement El in Pds)
			{
				CGraphElement Top = El.VeryTop;

				/* here we collect the VeryTops - if we are ignoring
					*	out of service/open status, pull all VeryTops,
					*	else only those that are in service and closed. */

				if (!IgnoreOutOfServiceOrOpen)
				{
					if (Top != null && !Tops.Contains(Top) && Top.IsInService && Top.IsStatusClosed)
					{
						Tops.Add(Top);
					}
				}
				else
				{
					if (Top != null && !Tops.Contains(Top))
					{
						Tops.Add(Top);
					}
				}
			}
			foreach (CGraphElement Top in Tops)
			{
				DBID eDbidTop = Top.BranchConnectDbid;
				float upstreamThroughFaultAmps = -1f;
				float fltThroughFaultAmps = Top.UpdateThroughFaultCurrent(eDbidDamageElement, ref upstreamThroughFaultAmps);
				if (!CMathLib.ValidLogFloat(fltThroughFaultAmps))
				{
					return false;
				}
				Top.OnDataChanged();
			}
			return true;
		}

		/// <summary>
		/// By default only tops that are in service and closed are updated.
		/// </summary>
		internal static bool SetThroughFaultCurrent(List<CGraphElement> Pds, CGraphElement DamageElement, ValueFormatter Graph)
		{
			return SetThroughFaultCurrent(Pds, DamageElement, Graph, false);
		}


		private bool ConsiderPDForBusProtectionEvaluation(CGraphElement PD)
		{
			return PD.IsStatusClosed && PD.IsInService;
		}

		/// <summary>
		/// Returns true only for a non-empty list in which every PD is closed and in service, or is
		/// a CUniversalRelay or CMVSSTtop. An empty list gives false.
		/// </summary>
		private bool ConsiderPDsForBusProtectionEvaluation(List<CGraphElement> PDs)
		{
			foreach (CGraphElement element in PDs)
			{
				if (!ConsiderPDForBusProtectionEvaluation(element) &&
					!(element is CUniversalRelay) && !(element is CMVSSTtop))
				{
					return false;
				}
			}
			return (PDs.Count > 0);
		}

		/// <summary>
		/// Coordinates the two intergrated shapes
		/// </summary>
		private bool Coordinate(IntegratedShape IntegUpStream, IntegratedShape IntegDownStream, ValueFormatter Graph, int Group,
			string ZoneID)
		{
			string FaultType2 = (Graph.FaultType == CoordinationFaultEnum.Ground) ? "L-G" : "3Ph";
			m_CoordinationRule = m_ZoneVisitor.CoordinationRule;
			bool bFaultCurrentRefTo3I0 = false;
			CoordinationResult noDownstreamRelaysResult = null;

			if (IntegUpStream.MinCurveCount > 0 && IntegDownStream.MinCurveCount > 0 && m_CoordinationRule != null)
			{
				bool NoDownstream3I0 = false;
				// If the through-fault currents cannot be set, the pair is not evaluated, and a
				// zone-skipped note is written instead.
				if (SetThroughFaultCurrent(IntegUpStream, IntegDownStream,
					Graph, ref NoDownstream3I0))
				{
					if (Graph.FaultType == CoordinationFaultEnum.Ground)
					{
						if (NoDownstream3I0)
						{
							CoordinationResult noDownstreamRelays = new CoordinationResult(IntegDownStream, IntegUpStream,
								RuleResultStatus.Warning, 0, 0, AlertMessage[AlertCode.NoDownstream3I0],
								FaultType2, ZoneID, Group, m_Zone.ZoneType);

							// The warning is attached to the first downstream top curve; with no
							// top curves, it is built but not written.
							if (0 < IntegDownStream.m_TopCurves.Count)
							{
								IntegDownStream.m_TopCurves[0].Output(noDownstreamRelays, (int)ReportType.Coordination, m_ReportDB);
							}
							return true;
						}
						else
						{
							ArrayList TripElements = new ArrayList();
							StringBuilder upstreamEnabledBy3I0Relays = null;
							// Each upstream device contributes its ID once, as soon as one of its
							// trip elements reports that its curve is not enabled. The IDs are
							// joined as, for example, "R1, R2", because the separator goes in
							// front of every ID after the first.
							foreach (CGraphElement El in IntegUpStream.m_TopCurves)
							{
								if (El != null)
								{
									TripElements.Clear();
									El.GetAutoStarTripElements(TripElements);
									foreach (CGraphElement EL2 in TripElements)
									{
										if (!EL2.EnableAutoStarCurve())
										{
											if (upstreamEnabledBy3I0Relays == null)
												upstreamEnabledBy3I0Relays = new StringBuilder();
											else
												upstreamEnabledBy3I0Relays.Append(", ");
											upstreamEnabledBy3I0Relays.Append(El.ID);
											break;
										}
									}
								}
							}
							if (upstreamEnabledBy3I0Relays != null)
							{
								noDownstreamRelaysResult = new CoordinationResult(IntegDownStream, IntegUpStream,
									RuleResultStatus.Warning, 0,0, String.Format(AlertMessage[AlertCode.UpstreamEnabledBy3I0Relays], upstreamEnabledBy3I0Relays.ToString()), FaultType2, ZoneID,
									Group, m_Zone.ZoneType);
								bFaultCurrentRefTo3I0 = true;
							}
						}
					}

					// The through-fault base is the downstream kV. upToDn turns upstream amps onto
					// that base, and dnToUp comes out as 1 here, so the first clipping conversion
					// leaves the current unchanged.
					float through = IntegDownStream.ScalingkV;
					float upToDn = through / IntegUpStream.ScalingkV;
					float dnToUp = through / IntegDownStream.ScalingkV;

					// Clipping current is the maximum plot current
					float bigAmps = IntegDownStream.GetMaxClippingCurrent();
					if (bigAmps != float.MaxValue)
					{
						// Convert clipping current to fault current
						bigAmps /= dnToUp; // Convert to through fault system kV
					}
					else
					{
						// The upstream clipping current is used only when the downstream one is
						// unbounded. For example, 500 A with an upstream kV of 13.8 and a
						// downstream kV of 0.48 becomes about 14375 A on the downstream base. If
						// both are unbounded, bigAmps stays float.MaxValue.
						bigAmps = IntegUpStream.GetMaxClippingCurrent();
						if (bigAmps != float.MaxValue)
						{
							// Convert clipping current to fault current
							bigAmps /= upToDn;
						}
					}

					HashSet<CurvePair> pairs = new HashSet<CurvePair>();

					// All four max/min reference combinations are gathered in both directions; the
					// bool marks the reversed order. Every result goes into one set, and the rule
					// lookup below keeps only the pairs whose reference types match the rule.
					GatherPairs(IntegUpStream, IntegDownStream, pairs, false,
						CoordinationReference.max, CoordinationReference.max, bigAmps, through);
					GatherPairs(IntegUpStream, IntegDownStream, pairs, false,
						CoordinationReference.max, CoordinationReference.min, bigAmps, through);
					GatherPairs(IntegUpStream, IntegDownStream, pairs, false,
						CoordinationReference.min, CoordinationReference.max, bigAmps, through);
					GatherPairs(IntegUpStream, IntegDownStream, pairs, false,
						CoordinationReference.min, CoordinationReference.min, bigAmps, through);

					GatherPairs(IntegDownStream, IntegUpStream, pairs, true,
						CoordinationReference.max, CoordinationReference.max, bigAmps, through);
					GatherPairs(IntegDownStream, IntegUpStream, pairs, true,
						CoordinationReference.max, CoordinationReference.min, bigAmps, through);
					GatherPairs(IntegDownStream, IntegUpStream, pairs, true,
						CoordinationReference.min, CoordinationReference.max, bigAmps, through);
					GatherPairs(IntegDownStream, IntegUpStream, pairs, true,
						CoordinationReference.min, CoordinationReference.min, bigAmps, through);

					Dictionary<string, List<CoordinationRange>> results = new Dictionary<string, List<CoordinationRange>>();
                    Dictionary<string, CurvePair> resultPair = new Dictionary<string, CurvePair>();
					bool skipForEnforceEnabledPairs = false;
					// The instantaneous ratio check runs only for non-ground faults and only when
					// the rule enables it.
					if (m_CoordinationRule.EnforceInstCurrentRatio && Graph.FaultType != CoordinationFaultEnum.Ground)
					{
						skipForEnforceEnabledPairs = EnforceInstantaneousPickup(IntegUpStream, IntegDownStream, through, FaultType2,
							ZoneID, Group, results, resultPair);
					}
					CGraphElement DamageElement = Graph.c_FindElementByID(ZoneID);
					List<CGraphElement> BadDims = new List<CGraphElement>();
					// this variable is used for outputing results
					List<CoordinationResult> outputResults = new List<CoordinationResult>();
					List<KeyValuePair<float, float>> movedMinCTIAdJDAMYdiffOut15 = new List<KeyValuePair<float, float>>();

					if (!skipForEnforceEnabledPairs)
					{
						// With no pairs, the zone is marked as having no valid PDs for the fault
						// type being evaluated. CoordinateNoMatch then fills the results.
						if (pairs.Count == 0)
						{
							/* set flags for invalid pairs */
							if (m_ZoneVisitor.StudyPrm.PhaseProcessing && Graph.FaultType == 0)
							{
								m_Zone.m_bValidPdsForPhaseCoordination = false;
							}
							if (m_ZoneVisitor.StudyPrm.GroundProcessing && Graph.FaultType == CoordinationFaultEnum.Ground)
							{
								m_Zone.m_bValidPdsForGroundCoordination = false;
							}

							CoordinateNoMatch(IntegUpStream, IntegDownStream, through, ref results, ref resultPair);
						}

						if (bFaultCurrentRefTo3I0 && noDownstreamRelaysResult != null)
						{
							outputResults.Add(noDownstreamRelaysResult);
						}

						/* test to see if both have success flags set for the branch 
							*	type that is currently being evaluated */
						if ((Graph.FaultType == CoordinationFaultEnum.Ground && (m_ZoneVisitor.StudyPrm.GroundProcessing && m_ZoneVisitor.StudyPrm.PhaseProcessing)) ||
							(Graph.FaultType == 0 && (!m_ZoneVisitor.StudyPrm.GroundProcessing && m_ZoneVisitor.StudyPrm.PhaseProcessing)) ||
							(Graph.FaultType == CoordinationFaultEnum.Ground && (!m_ZoneVisitor.StudyPrm.PhaseProcessing && m_ZoneVisitor.StudyPrm.GroundProcessing)))
						{
							/* set flags to know whether to output curves as clipping alerts */
							if (Graph.FaultType == 0 && (!m_ZoneVisitor.StudyPrm.GroundProcessing && m_ZoneVisitor.StudyPrm.PhaseProcessing))
							{
								m_Zone.m_bValidPdsForGroundCoordination = false;
							}
							if (Graph.FaultType == CoordinationFaultEnum.Ground && (!m_ZoneVisitor.StudyPrm.PhaseProcessing && m_ZoneVisitor.StudyPrm.GroundProcessing))
							{
								m_Zone.m_bValidPdsForPhaseCoordination = false;
							}

							/* if we have pre-exisiting results that did not give pairs, we do not want to 
							 *      be problematic for the end user */
							if (!m_Zone.m_bValidPdsForPhaseCoordination && !m_Zone.m_bValidPdsForGroundCoordination && resultPair.Count == 0)
							{
								if (DamageElement != null)
								{
									GeneralResult Alert = new GeneralResult(m_Zone, DamageElement,
										RuleResultStatus.Unknown, AlertMessage[AlertCode.NoCoordinationPairs]);
									DamageElement.Output(Alert, (int)ReportType.Coordination, m_ReportDB);
								}
							}
							else
							{
								OutputRelayMessages(null, string.Empty, (int)AlertLocation.Message, ZoneID, IntegUpStream, IntegDownStream, outputResults);
							}

						}
						/* if we have pre-exisiting results that did not give pairs, we do not want to 
						 *      be problematic for the end user */
						else if (Graph.FaultType == 0 && (m_ZoneVisitor.StudyPrm.GroundProcessing && m_ZoneVisitor.StudyPrm.PhaseProcessing) && resultPair.Count == 0)
						{
							OutputRelayMessages(null, string.Empty, (int)AlertLocation.Message, ZoneID, IntegUpStream, IntegDownStream, outputResults);
						}
						else
						{

							if (!m_Zone.m_bValidPdsForPhaseCoordination && !m_Zone.m_bValidPdsForGroundCoordination)
							{
								if (DamageElement != null)
								{
									GeneralResult Alert = new GeneralResult(m_Zone, DamageElement,
										RuleResultStatus.Unknown, AlertMessage[AlertCode.NoCoordinationPairs]);
									DamageElement.Output(Alert, (int)ReportType.Coordination, m_ReportDB);
								}
							}
							else
							{
								OutputRelayMessages(null, string.Empty, (int)AlertLocation.Message, ZoneID, IntegUpStream, IntegDownStream, outputResults);
							}
						}



						foreach (CurvePair pair in pairs)
						{
							CoordinatingDevicesRule rule = null;
							// The rule is looked up by the pair's analysis kind, and the pair is
							// coordinated with that rule's minimum time gap only when both
							// reference types match.
							rule = m_CoordinationRule.RuleLookUp[pair.analysis];
							if (rule.UpsReference == pair.upsReferenceType &&
								rule.DownsReference == pair.downsReferenceType)
							{
								CoordinatePair(pair, through, bigAmps, Graph, rule.MinTimeGap, ref results, ref resultPair);

								// The X positions of each coordinated pair are collected and
								// passed to SumUpResults.
								movedMinCTIAdJDAMYdiffOut15.Add(new KeyValuePair<float, float>(pair.upstreamSegment.X, pair.downstreamSegment.X));
							}
						}

					}
					float throughUpstream = IntegUpStream.ScalingkV;
					// SumUpResults runs even when pair evaluation was skipped, so a result from
					// the instantaneous ratio check is still reported.
					SumUpResults(results, through, throughUpstream,
						IntegDownStream, IntegUpStream, resultPair, ref BadDims, FaultType2, ZoneID, Group, ref movedMinCTIAdJDAMYdiffOut15);

					if (0 < IntegDownStream.m_TopCurves.Count)
					{
						// The queued messages are written only when there are results. Otherwise
						// only the 3I0 warning is written, on the first upstream top curve.
						if (results.Count > 0)
						{
							// write out the NoPairs message   
							foreach (CoordinationResult Result in outputResults)
							{
								IntegUpStream.m_TopCurves[0].Output(Result, (int)ReportType.Coordination, m_ReportDB);
							}
						}
						else if (bFaultCurrentRefTo3I0 && noDownstreamRelaysResult != null)
						{
							IntegUpStream.m_TopCurves[0].Output(noDownstreamRelaysResult, (int)ReportType.Coordination, m_ReportDB);
						}
					}

					// Clipped-curve notes are written for every evaluated pair, whatever the
					// coordination outcome.
					OutputClippedCurves(IntegUpStream, IntegDownStream, FaultType2, ZoneID, Group);
				}
				else
				{
					GeneralResult Alert = new GeneralResult(m_Zone, RuleResultStatus.Warning, AlertMessage[AlertCode.ZoneSkippedForCoordination]);
					CGraphElement gel = Graph.c_FindElementByID(m_Zone.Name);
					string sElementType;
					if (gel != null && AutoStarDefaultData.DamageElementNames.TryGetValue(gel.AutoStarDamageElementType, out sElementType))
					{
						Alert.ElementType = sElementType;
					}
					Graph.OutputNotes(Alert, m_Zone.ZoneElement.Dbid, (int)ReportType.Coordination, m_ReportDB);
					m_ReportDB.DamageElementSkippedforEvaluationDueToSettings.Add(ZoneID);
				}
			}
			else
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// A top becomes visible when any of its in-service, closed minimum-curve segments starts
		/// below the element's clipping current. Once visible, it is taken out of the clipped set
		/// and its later segments are ignored. An element in the shape that is in service and
		/// closed, and whose very top is not visible, is then added to the clipped set as the
		/// element itself rather than its top.
		/// </summary>
		private static void FindClippedCoordinationCurves(IntegratedShape IntegCurves,
			HashSet<CGraphElement> VisibleCurves, HashSet<CGraphElement> ClippedCurves)
		{
			foreach (IntegratedCurveSegment Seg in IntegCurves.MinCurve.m_Curves)
			{
				CGraphElement El = Seg.Source;
				CGraphElement Top = El.VeryTop;
				if (!VisibleCurves.Contains(Top) && Top.IsInService && Top.IsStatusClosed)
				{
					if (CMathLib.FloatGE(Seg.MinimumDataXValue, El.ClippingCurrent))
					{
						ClippedCurves.Add(Top);
					}
					else
					{
						VisibleCurves.Add(Top);
						if (ClippedCurves.Contains(Top))
						{
							ClippedCurves.Remove(Top);
						}
					}
				}
			}
			foreach (CGraphElement El in IntegCurves.m_Elements)
			{
				if (El.IsInService && El.IsStatusClosed)
				{
					if (!VisibleCurves.Contains(El.VeryTop))
					{
						ClippedCurves.Add(El);
					}
				}
			}
		}
		private void OutputClippedCurves(IntegratedShape IntegUpStream, IntegratedShape IntegDownStream,
			string FaultType, string ZoneID, int Group)
		{
			// Both shapes share one pair of sets, so a top that is visible in the upstream shape
			// is not reported as clipped from the downstream shape.
			HashSet<CGraphElement> VisibleCurves = new HashSet<CGraphElement>();
			HashSet<CGraphElement> ClippedCurves = new HashSet<CGraphElement>();
			if (IntegUpStream != null)
			{
				FindClippedCoordinationCurves(IntegUpStream, VisibleCurves, ClippedCurves);
			}
			if (IntegDownStream != null)
			{
				FindClippedCoordinationCurves(IntegDownStream, VisibleCurves, ClippedCurves);
			}
			// Each clipped element gets its own result with an Unknown status, named by its ID.
			foreach (CGraphElement Top in ClippedCurves)
			{
				CoordinationResult Result = new CoordinationResult(IntegDownStream, IntegUpStream,
					RuleResultStatus.Unknown, 0, 0, String.Format(AlertMessage[AlertCode.ClippedCurve], Top.ID),
					FaultType, ZoneID, Group, m_Zone.ZoneType);
				Top.Output(Result, (int)ReportType.Coordination, m_ReportDB);
			}
		}
		#endregion
	}
}
