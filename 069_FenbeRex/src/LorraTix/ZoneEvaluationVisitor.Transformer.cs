/*
 * Evaluates a transformer's protection against the zone's transformer rule and writes the findings
 * to the report database. VisitTransformer saves the transformer's protection side, fault side and
 * curve shift, then turns on result buffering. It works through three passes over the connected
 * zones. The first records the reference kV for each winding and sorts the zones into upstream and
 * per-side downstream data. The second, run in reverse order, builds integrated curves and runs
 * the pickup, FLA and protection checks for each zone. The third runs limit checks for sides
 * flagged as multifeed, before buffered results are output and the saved transformer state is put
 * back. Evaluate is the entry point that dispatches into the visitor, and FindViolation uses
 * OppositePosition's bit mirroring to judge integrated curve segments against a base curve.
 */
using RenvaRex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;
using BrivoLor;
using System.Drawing;
using FenbeRex;

namespace LorraTix
{
	public partial class ZoneEvaluationVisitor : global::FenbeRex.IElementVisitor
	{
		/// <summary>
		/// ProtectionSide, FaultSide and CurveShift are captured first because the loops below
		/// overwrite them for each side they evaluate; the normal exits write these values back.
		/// Setting SaveResultOnly makes every Output call below go into a buffer that
		/// OutputSavedResult releases at the end.
		/// </summary>
		public override void VisitTransformer(CTransformer Transformer)
		{
			TransformerDamageSide protSide = Transformer.ProtectionSide;
			TransformerDamageSide faultSide = Transformer.FaultSide;
			bool initialCurveShift = Transformer.CurveShift;
			m_ReportDB.SaveResultOnly = true;
			bool openEstimate = false; // opening portion of the curve is an estimate because some pds are missing
			bool downEstimate = false; // downstream portion of the curve is an estimate because some pds are missing
			AutoStarTransformerZone tXfmrZone = m_Zone as AutoStarTransformerZone;
			// Kept in a field because the multifeed pass near the end reads UseMaxLimit from this
			// same rule.
			m_TransformerZoneRule = m_ZoneVisitor.DamageRule as TransformerRule;
			// Without a transformer rule nothing is evaluated; the sides and curve shift stay
			// as they were and result buffering is turned off.
			if (m_TransformerZoneRule == null)
			{
				m_ReportDB.SaveResultOnly = false;
				return;
			}
			// Every index passed to pdVisitor below is an index into m_Zone.Connected, so the
			// classifier's lists and the connected zones are walked in step.
			BranchPdClassificationVisitor pdVisitor = m_ZoneVisitor.PdVisitor as BranchPdClassificationVisitor;
			// set zone transformer kV
			for (int index = 0; index < m_Zone.Connected.Count; index++)
			{
				AutoStarPdZone zone = m_Zone.Connected[index];
				// Null entries and ground-direction zones carry no winding voltage, so they set no
				// kV.
				if (null == zone || AutoPathSourceDirection.Ground == zone.Direction)
				{
					continue;
				}
				// A reference kV of zero or less leaves that winding's stored kV unchanged, and a
				// side number other than Primary, Secondary or Tertiary matches no case and sets
				// nothing.
				float referencekV = Transformer.Graph.OneLineHost.GetReferencekV(Transformer.DBID, zone.TransformerSide);
				if (0 < referencekV)
				{
					switch (zone.TransformerSide)
					{
						case (int)TransformerDamageSide.Primary:
							Transformer.AutoStarPrimkV = referencekV;
							break;
						case (int)TransformerDamageSide.Secondary:
							Transformer.AutoStarSeckV = referencekV;
							break;
						case (int)TransformerDamageSide.Tertiary:
							Transformer.AutoStarTerkV = referencekV;
							break;
					}
				}
			}
			// Stays true until an upstream zone with at least one protective device is seen; it
			// decides the NoCoordination and Missing alerts and whether the second pass runs.
			bool hasNoUpstream = true;
			TransformerDamageSide sideDownstream = TransformerDamageSide.Undefined;
			// Ground faults skip all phase logic: buffering is ended, the saved results are output
			// and the saved sides and curve shift are restored before returning.
			if (CoordinationFaultEnum.Ground == Transformer.FaultType)
			{
				EvaluateGroundPickups(pdVisitor);
				m_ReportDB.SaveResultOnly = false;
				Transformer.OutputSavedResult(m_ReportDB);
				Transformer.ProtectionSide = protSide;
				Transformer.FaultSide = faultSide;
				Transformer.CurveShift = initialCurveShift;
				Transformer.OnLayoutChanged();
				return;
			}

			// Keyed by winding side number, so two downstream zones on the same side share one
			// TransformerPdZoneInfo; that sharing is what lets Fuses, DownstreamAmps, AllPds and
			// MaxLimit describe a whole side.
			Dictionary<int, TransformerPdZoneInfo> allTransformerSides = new Dictionary<int, TransformerPdZoneInfo>();
			// Set once any downstream zone has at least one device.
			bool multiFeed = false;
			if (tXfmrZone != null)
			{
				xfmrZones[tXfmrZone.Name] = false;
			}

			TransformerDamageSide sideUpstream = TransformerDamageSide.Undefined;
			sideDownstream = TransformerDamageSide.Undefined;
			// First pass: only classifies and records; no protection evaluation runs until every
			// connected zone has been seen.
			for (int index = 0; index < m_Zone.Connected.Count; index++)
			{
				if (m_Zone.Connected[index] == null) continue;
				AutoStarPdZone zone = m_Zone.Connected[index];
				if (zone.Direction == AutoPathSourceDirection.Upstream)
				{
					// hasNoUpstream only moves from true to false here, so one upstream zone with
					// devices is enough; xfmrZones then records the current value for this
					// transformer zone.
					if (0 < pdVisitor.GetPdList(index).Count)
						hasNoUpstream = false;
					xfmrZones[tXfmrZone.Name] = hasNoUpstream;

					// Set inrush current to 0 is inrush is zero, or calc inrush if not
					// will also call use updated fla to calc back up (high side phase) and ground pickup
					if (Transformer.SetCurveShiftDisabled((TransformerDamageSide)zone.TransformerSide) && Transformer is CTransformer2w)
					{
						// The CalcCurveShift notice is output only for two-winding transformers,
						// and only when SetCurveShiftDisabled returns true for the upstream side.
						GeneralResult calcCurveShiftResult = new GeneralResult(m_Zone, Transformer,
					   RuleResultStatus.Unknown, AlertMessage[AlertCode.CalcCurveShift]);
						Transformer.Output(calcCurveShiftResult, 4, m_ReportDB);
					}
					// With more than one upstream zone, the last one seen sets sideUpstream and
					// the transformer connection.
					sideUpstream = (TransformerDamageSide)zone.TransformerSide;
					Transformer.SetConnection(sideUpstream);


				}
				if (zone.Direction == AutoPathSourceDirection.Downstream)
				{
					// The first downstream zone on a side creates the side's info from that zone;
					// later zones on the same side are appended to its DownstreamZones.
					if (!allTransformerSides.ContainsKey(zone.TransformerSide))
					{
						allTransformerSides.Add(zone.TransformerSide, new TransformerPdZoneInfo(zone));
					}
					else
					{
						allTransformerSides[zone.TransformerSide].DownstreamZones.Add(zone);
					}
					if (0 < pdVisitor.GetPdList(index).Count)
						multiFeed = true;

					// Check for the existence of either an overload or a short circuit in the zone.  This will
					// determine if the opening portion of the damage curve is an estimate.
					if (0 == pdVisitor.GetOverloadCount(index) + pdVisitor.GetOlScCount(index))
						allTransformerSides[zone.TransformerSide].MissingDownstream = true;

					// Check if downstream zone has a fuse
					int rootFuse = 0;
					// rootFuse counts SourceFuse and LoadFuse elements and magOriginalFuses counts
					// all elements; together they collapse to a code: 0 means no fuse, 1 means
					// every element is a fuse, 2 means a mix. For example, 3 elements with 1 fuse
					// gives 2, and 2 elements that are both fuses gives 1.
					int magOriginalFuses = 0;
					foreach (AutoStarPathElement elem in zone.Elements)
					{
						if (elem.ElementType == ElementType.SourceFuse || elem.ElementType == ElementType.LoadFuse)
						{
							rootFuse++;
						}
						magOriginalFuses++;
					}
					if (rootFuse > 0)
					{
						if (rootFuse == magOriginalFuses)
							rootFuse = 1;
						else
							rootFuse = 2;
					}
					// Dictionary.Add throws ArgumentException if two downstream zones on the same
					// side share a RootElementKey.
					allTransformerSides[zone.TransformerSide].DownstreamNECFuse.Add(zone.RootElementKey, rootFuse);
				}
			}

			// With no downstream devices and no upstream devices there is nothing to coordinate,
			// so a zone-level NoCoordination alert is output.
			if (!multiFeed)
			{
				if (hasNoUpstream)
				{
					GeneralResult noCoordination = new GeneralResult(m_Zone,
						RuleResultStatus.Alert, AlertMessage[AlertCode.NoCoordination]);
					Transformer.Output(noCoordination, 4, m_ReportDB);
				}
			}
			// A fresh map on each visit; the downstream case below adds its devices' locations to
			// it through AddPdsForLocation.
			m_LocationNameByPdMap = new Dictionary<DBID, string>();
			// Second pass, walking the connected zones in reverse. It runs only when some
			// downstream zone has devices or an upstream zone has them. The skip test uses
			// pdVisitor.GetDirection, while the branches below test zone.Direction.
			for (int index = m_Zone.Connected.Count - 1; index >= 0 && (multiFeed || !hasNoUpstream); index--)
			{
				if (null == m_Zone.Connected[index] || AutoPathSourceDirection.Ground == pdVisitor.GetDirection(index))
					continue;

				AutoStarPdZone zone = m_Zone.Connected[index];
				if (zone.Direction == AutoPathSourceDirection.Upstream)
				{
					// Both flags are overwritten for each zone rather than accumulated. Each one
					// holds the result of the most recently visited zone of that direction, which
					// in this reversed walk is the higher-indexed zone. A flag is true when that
					// zone has at least one overload or combined device.
					if (pdVisitor.GetOverloadCount(index) + pdVisitor.GetOlScCount(index) > 0)
					{
						openEstimate = true;
					}
					else
					{
						openEstimate = false;
					}
				}
				else if (zone.Direction == AutoPathSourceDirection.Downstream)
				{
					if (pdVisitor.GetOverloadCount(index) + pdVisitor.GetOlScCount(index) > 0)
					{
						downEstimate = true;
					}
					else
					{
						downEstimate = false;
					}
				}

				// Stays null unless the zone is upstream and the transformer is not a
				// CTransformer2w; the CTransformer3w branch below iterates it, and that branch can
				// only be reached in exactly that case.
				List<string> invertedCurvesList = null;

				int transformerSide = m_Zone.Connected[index].TransformerSide;
				List<CGraphElement> allPds = pdVisitor.GetPdList(index);
				AutoPathSourceDirection zoneDirection = pdVisitor.GetDirection(index);
				// On failure the whole transformer is abandoned: buffered results are discarded,
				// buffering is turned off, the zone and transformer are recorded as skipped, and a
				// single SettingsNotCoordinated warning is output.
				if (!SetThroughFaultCurrent(allPds, Transformer, Transformer.Graph))
				{
					// This can be caused when there are devices on multiple sides sharing through fault current, bug-883 
					m_ReportDB.ClearSavedResult();
					m_ReportDB.SaveResultOnly = false;
					m_SkippedZoneForCoordination.Add(m_Zone.Parent.ZoneElement.Name);
					m_ReportDB.DamageElementSkippedforEvaluationDueToSettings.Add(Transformer.ID);
					GeneralResult notCoordinated = new GeneralResult(m_Zone, Transformer,
						RuleResultStatus.Warning, AlertMessage[AlertCode.SettingsNotCoordinated]);
					Transformer.Output(notCoordinated, 4, m_ReportDB);
					UpdateStatus(notCoordinated.Status);
					return;
				}
				// Set to the visited zone's side even when that zone is upstream.
				sideDownstream = (TransformerDamageSide)transformerSide;
				string locationName = GetTransformerLocactionString(index);
				// Two-winding transformers and non-upstream zones get one plain integrated curve.
				// An upstream zone of any other transformer gets a curve keyed by one name for
				// each other winding.
				if (Transformer is CTransformer2w || AutoPathSourceDirection.Upstream != zoneDirection)
				{
					//build the integrated curve for downstream devices
					m_IntegUpstream = BuildIntegratedCurve(allPds, pdVisitor, locationName);
				}
				else if (AutoPathSourceDirection.Upstream == zoneDirection)
				{
					//build the integrated curve for downstream devices already have inverted, names are out of order
					invertedCurvesList = new List<string>();
					// Builds one name for each enum member other than Undefined and this zone's
					// side, using the member's name (the "g" format). For example, when the zone
					// is on Primary, there is one name each for Secondary and Tertiary.
					foreach (TransformerDamageSide secondProtSide in Enum.GetValues(typeof(TransformerDamageSide)))
					{
						if (secondProtSide == TransformerDamageSide.Undefined || secondProtSide == sideDownstream)
						{
							continue;
						}
						string fmtSecondName = string.Format(FaultOnLoadSideFmt, locationName, secondProtSide.ToString("g"));
						invertedCurvesList.Add(fmtSecondName);
					}
					m_IntegUpstream = BuildIntegratedCurve(allPds, pdVisitor, locationName, invertedCurvesList);
				}
				// Bundles the inputs that PickUpAndFLAEvaluation and CopyCurveAndApplyRule
				// receive: direction, the multifeed flag, whether upstream protection exists,
				// LVLimit, side number and caption.
				EvaluationParams evalObj = new EvaluationParams(Transformer, m_ZoneVisitor.DamageRule, m_Zone, m_ReportDB);
				evalObj.SourceDirection = zoneDirection;
				evalObj.IsEvaluated = multiFeed;
				evalObj.IsFlagged = !hasNoUpstream;
				evalObj.Amps = LVLimit;
				evalObj.Level = transformerSide;
				evalObj.Caption = locationName;
				// transformer.ProtectionSide and FaultSide are just used to display, uses graphele.Connction
				Transformer.CurveShift = initialCurveShift;  // will restore this in case some non PD forced it to false
				// Set for each zone so that messages from this evaluation name the side being
				// visited.
				Transformer.AutoStarMessageSide = sideDownstream;

				// Upstream fuse of downstream zone only, not multifeed
				switch (zoneDirection)
				{
					case AutoPathSourceDirection.Upstream:
						{
							// With no upstream protection, four Missing alerts are output (pickup
							// limit, FLA, inrush, damage curve), and only the last one feeds
							// UpdateStatus. The transformer-type branches below still run
							// afterwards.
							if (hasNoUpstream)
							{
								TransformerResult pickupLimitCheck = new TransformerResult(Transformer, locationName,
									ResourceText.GetText("LordelinGr_PickupLimit"), RuleResultStatus.Alert, AlertMessage[AlertCode.Missing]);
								Transformer.Output(pickupLimitCheck, 4, m_ReportDB);

								TransformerResult tFlaCheck = new TransformerResult(Transformer, locationName,
									ResourceText.GetText("LordelinGr_FLA"), RuleResultStatus.Alert, AlertMessage[AlertCode.Missing]);
								Transformer.Output(tFlaCheck, 4, m_ReportDB);

								TransformerResult tInrushCheck = new TransformerResult(Transformer, locationName,
									ResourceText.GetText("LordelinGr_Inrush"), RuleResultStatus.Alert, AlertMessage[AlertCode.Missing]);
								Transformer.Output(tInrushCheck, 4, m_ReportDB);

								TransformerResult tDamageCurveCheck = new TransformerResult(Transformer, locationName,
									ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Alert, AlertMessage[AlertCode.Missing]);
								Transformer.Output(tDamageCurveCheck, 4, m_ReportDB);
								UpdateStatus(tDamageCurveCheck.Status);
							}
							if (Transformer is CTransformer2w)
							{
								Transformer.SyncAutoStarReference();

								if (!hasNoUpstream)
								{
									PickUpAndFLAEvaluation(pdVisitor, evalObj);
								}

								// A LowShortCircuitCondition alert is raised when the upstream
								// zone has neither short-circuit nor combined devices.
								if (!hasNoUpstream && (0 == pdVisitor.GetShortCircuitCount(index) + pdVisitor.GetOlScCount(index)))
								{
									TransformerResult tDamageCurveShortCheck = new TransformerResult(Transformer, locationName,
										ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Alert, AlertMessage[AlertCode.LowShortCircuitCondition]);
									Transformer.Output(tDamageCurveShortCheck, 4, m_ReportDB);
									UpdateStatus(tDamageCurveShortCheck.Status);
								}

								// Raised only when both estimate flags are false, meaning the last
								// visited upstream and downstream zones each had no overload or
								// combined device.
								if (!hasNoUpstream && downEstimate == false && openEstimate == false)
								{
									TransformerResult lowCurrentCheck = new TransformerResult(Transformer, locationName,
										ResourceText.GetText("LordelinGr_FLA"), RuleResultStatus.Alert, AlertMessage[AlertCode.DamageCurvePoints]);
									Transformer.Output(lowCurrentCheck, 4, m_ReportDB);
									UpdateStatus(lowCurrentCheck.Status);
								}

								EvaluateTransformerProtection(Transformer, allPds, m_IntegUpstream, sideDownstream,
									zoneDirection, pdVisitor, initialCurveShift);
							}
							else if (Transformer is CTransformer3w)
							{
								// The fault side is saved here because each name in the loop below
								// may change it; it is restored after the loop.
								TransformerDamageSide faultSaveSide = Transformer.FaultSide;
								TransformerDamageSide parsedFaultSide = faultSaveSide;
								TransformerDamageSide protSaveSide = Transformer.ProtectionSide;
								bool estimation = true;
								if (!hasNoUpstream)
								{
									foreach (string fmtSecondName in invertedCurvesList)
									{
										evalObj.Detail = fmtSecondName;
										PickUpAndFLAEvaluation(pdVisitor, evalObj);
									}
								}
								foreach (string fmtSecondName in invertedCurvesList)
								{
									// Each name is split at "FO": the text before it parses as the
									// protection side and the text after it as the fault side.
									// FaultSide changes only when both parts parse, so the name
									// must contain "FO".
									int foIndex = fmtSecondName.IndexOf("FO");
									if (Enum.TryParse<TransformerDamageSide>(fmtSecondName.Substring(0, foIndex).Trim(), out protSaveSide)
									   && Enum.TryParse<TransformerDamageSide>(fmtSecondName.Substring(foIndex + 2).Trim(), out parsedFaultSide))
									{
										Transformer.FaultSide = parsedFaultSide;
									}
									Transformer.SyncAutoStarReference();
									// Data points are recomputed after each FaultSide change so
									// that the damage curve matches the winding pair being
									// evaluated.
									Transformer.CalculateDataPoints(Transformer.StdOffset, true);

									// estimation is shared by reference across all names; the
									// CalcCurveShift notice below is output only if it is still
									// true after the loop.
									EvaluateTransformerProtection(Transformer, allPds, m_IntegUpstream, sideDownstream,
										zoneDirection, pdVisitor, initialCurveShift, fmtSecondName, ref estimation);

									if (!hasNoUpstream && 0 == pdVisitor.GetShortCircuitCount(index) + pdVisitor.GetOlScCount(index))
									{
										TransformerResult tDamageCurveShortCheck = new TransformerResult(Transformer, fmtSecondName,
										ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Alert, AlertMessage[AlertCode.LowShortCircuitCondition]);
										Transformer.Output(tDamageCurveShortCheck, 4, m_ReportDB);
										UpdateStatus(tDamageCurveShortCheck.Status);
									}
									if (!hasNoUpstream && downEstimate == false && openEstimate == false)
									{
										TransformerResult lowCurrentCheck = new TransformerResult(Transformer, fmtSecondName,
										ResourceText.GetText("LordelinGr_FLA"), RuleResultStatus.Alert, AlertMessage[AlertCode.DamageCurvePoints]);
										Transformer.Output(lowCurrentCheck, 4, m_ReportDB);
										UpdateStatus(lowCurrentCheck.Status);
									}
								}
								if (estimation)
								{
									GeneralResult estimationResult = new GeneralResult(m_Zone, Transformer,
									RuleResultStatus.Unknown, AlertMessage[AlertCode.CalcCurveShift]); //estimated result
									Transformer.Output(estimationResult, 4, m_ReportDB);
								}
								// Restoring the fault side and recomputing the points means that
								// later zones in this walk start from the transformer's saved
								// fault side.
								Transformer.FaultSide = faultSaveSide;
								Transformer.SyncAutoStarReference();
								Transformer.CalculateDataPoints(Transformer.StdOffset, true);
							}
						}
						break;
					case AutoPathSourceDirection.Downstream:
						{
							AddPdsForLocation(allPds, locationName); // Add downstream multifeeds to locationNameByPd
							// sideUpstream is whatever the first pass left, which is Undefined if
							// no upstream zone was found.
							Transformer.ProtectionSide = sideUpstream;
							Transformer.FaultSide = sideDownstream;
							Transformer.SyncAutoStarReference();
							Transformer.CalculateDataPoints(Transformer.StdOffset, true);

							// When the side is not flagged IsMultiFeed and some downstream device
							// exists, the per-zone pickup and FLA check runs. Otherwise the zone's
							// overload and short-circuit curves are copied, checked against their
							// rules, and added into the side's info for the multifeed pass.
							if (!allTransformerSides[transformerSide].IsMultiFeed && multiFeed)
							{
								PickUpAndFLAEvaluation(pdVisitor, evalObj);
							}
							else
							{
								//same as above but for the whole level to get max limit
								List<CGraphElement> curves = new List<CGraphElement>();
								PathPdCollection pdCollection = pdVisitor.GetPdCollection(index);
								CopyCurveAndApplyRule(curves, pdCollection.OverloadCurves(), pdVisitor, evalObj);
								CopyCurveAndApplyRule(curves, pdCollection.ShortCircuitCurves(), pdVisitor, evalObj);
								// even if multifeed is false, these may or may not be the same source as the immediate down stream
								// could be overlapped on side of the level
								IntegratedShape downstreamLevel = BuildIntegratedCurve(curves, false);
								allTransformerSides[transformerSide].AllPds.AddRange(curves);
								// Only amps in the valid log range are added, so an invalid
								// integrated shape leaves DownstreamAmps unchanged.
								if (CMathLib.ValidLogFloat(downstreamLevel.Amps))
								{
									allTransformerSides[transformerSide].DownstreamAmps += (float)downstreamLevel.Amps;
								}
								foreach (IAutoStarPdCurve graphEle in curves)
								{
									TransformerProtectiveDeviceRule rule = pdVisitor.LookupPdRule(graphEle) as TransformerProtectiveDeviceRule;
									if (rule != null)
									{
										if (rule.IsCheckedEvaluateLimit)
										{
											// MaxLimit keeps the smallest OtherMaximum among the
											// devices whose rule has IsCheckedEvaluateLimit set.
											// For example, maximums of 250 and 200 leave 200,
											// provided the starting value is larger. The multifeed
											// pass uses it when UseMaxLimit is off.
											allTransformerSides[transformerSide].MaxLimit =
												Math.Min(allTransformerSides[transformerSide].MaxLimit, rule.OtherMaximum);
										}
									}
								}
							}
							// the centerline protection device of the downstream zone
							EvaluateTransformerProtection(Transformer, allPds, m_IntegUpstream, sideDownstream,
								zoneDirection, pdVisitor, initialCurveShift, locationName);

							// Adds this zone's fuse code (0, 1 or 2) from the first pass to the
							// side total; the multifeed pass averages this total over the side's
							// zones.
							allTransformerSides[transformerSide].Fuses +=
								allTransformerSides[transformerSide].DownstreamNECFuse[zone.RootElementKey];

							if (!multiFeed && hasNoUpstream)
							{
								GeneralResult noCoordination = new GeneralResult(m_Zone, RuleResultStatus.Alert,
									AlertMessage[AlertCode.NoCoordination]);
								Transformer.Output(noCoordination, 4, m_ReportDB);
							}
						}
						break;
				}
			}

			// Third pass: for each side flagged IsMultiFeed, the summed downstream amps are
			// compared with a pickup limit derived from the transformer's FLA.
			foreach (int tfrmrSide in allTransformerSides.Keys)
			{
				if (allTransformerSides[tfrmrSide].IsMultiFeed)
				{
					TransformerPdZoneInfo tMultiInfo = allTransformerSides[tfrmrSide];
					sideDownstream = (TransformerDamageSide)tfrmrSide;
					Transformer.ProtectionSide = sideUpstream;
					Transformer.FaultSide = sideDownstream;
					Transformer.AutoStarMessageSide = sideDownstream;

					if (tMultiInfo.DownstreamZones.Count > 6 && m_TransformerZoneRule.UseMaxLimit)
					{
						// This is temporary until it gets determined the performance, bug-324                        
						GeneralResult tNowarn = new GeneralResult(m_Zone, Transformer,
							RuleResultStatus.Warning, AlertMessage[AlertCode.NoWarning]);
						Transformer.Output(tNowarn, 4, m_ReportDB);
						continue;
					}
					// If any downstream zone on the side lacked overload or combined devices, no
					// limit check runs. Instead, each device in AllPds produces a
					// transformer-level FlaEstimated result, and each device not abbreviated
					// "Default" also produces its own result.
					if (tMultiInfo.MissingDownstream)
					{
						foreach (CGraphElement obj in tMultiInfo.AllPds)
						{
							GeneralResult tFlaMissing = new GeneralResult(m_Zone, Transformer,
								RuleResultStatus.Alert, AlertMessage[AlertCode.FlaEstimated]); //estimated result
							Transformer.Output(tFlaMissing, 4, m_ReportDB);


							if (AutoStarDefaultData.DeviceAbbr[obj.AutoStarPdType] == "Default") continue;
							string resultLocation = LookupLocationName(obj, sideDownstream);
							ProtectionResult tPdResult = MakeResult(obj, resultLocation, "FLA", RuleResultStatus.Alert,
								AlertMessage[AlertCode.FlaEstimated]); //estimated result
							Transformer.Output(tPdResult, 4, m_ReportDB);
						}
						continue;
					}
					//perform limit checks
					Transformer.SyncAutoStarReference();
					float pickupAmpsProposed = 0;
					float msAmps1 = 0;
					float multifeedLimit = 0;
					if (m_TransformerZoneRule.UseMaxLimit)
					{
						// Integer average of the fuse codes. Averages of 0 or 2 are kept and any
						// other value becomes 1. For example, codes 2, 2 and 1 sum to 5, and 5 / 3
						// = 1; codes 2 and 0 average to 1, which is kept as 1.
						int averageFuse = tMultiInfo.Fuses / (int)tMultiInfo.DownstreamZones.Count;
						if (0 == averageFuse || 2 == averageFuse)
						{
							tMultiInfo.Fuses = averageFuse;
						}
						else
						{
							tMultiInfo.Fuses = 1;
						}
						string ruleDescription = string.Empty;
						// fuseSizeCount sums every code in DownstreamNECFuse. The fuse flag passed
						// on is true when either the averaged code or this sum is nonzero. LVLimit
						// / 1000 is 1 or 0.6.
						int fuseSizeCount = 0;
						foreach (int fuseSize in tMultiInfo.DownstreamNECFuse.Values)
						{
							fuseSizeCount += fuseSize;
						}
						// Get max limit is this is a multifeed situation
						multifeedLimit = Transformer.CalcMaxPickupLimit(m_TransformerZoneRule,
						AutoPathSourceDirection.Downstream, sideDownstream, multiFeed, !hasNoUpstream,
						(tMultiInfo.Fuses > 0 || 0 != fuseSizeCount), LVLimit / 1000, ref ruleDescription);
					}
					else
					{
						// Without UseMaxLimit, the smallest rule maximum collected in the
						// downstream case is used.
						multifeedLimit = tMultiInfo.MaxLimit;
					}
					float sideDownstreamNomkV = Transformer.GetNominalkV((TransformerDamageSide)tfrmrSide);
					Transformer.SyncAutoStarReference();
					// The limit is applied as a percentage of the transformer's FLA, scaled to
					// this side's nominal kV. For example, 400 A with a limit of 125 gives a
					// proposed pickup of 500 A.
					msAmps1 = ScaleAmpsFromElementNominalKV(Transformer.FLA, Transformer, sideDownstreamNomkV);
					pickupAmpsProposed = msAmps1 * multifeedLimit / 100;
					string pickupAmpsAltkV = string.Format(s_FmtAmps, ValueFormatter.b(pickupAmpsProposed));
					// When the through-fault reference kV differs from the side's nominal kV, the
					// text also shows the amps unscaled to that nominal kV, together with the kV.
					if (!CMathLib.FloatEqual(Transformer.ThroughFaultReferencekV, sideDownstreamNomkV))
					{
						pickupAmpsAltkV = string.Format(s_FmtConvertedAmps, pickupAmpsAltkV,
							ValueFormatter.b(UnscaleAmpsToElementNominalKV(pickupAmpsProposed, Transformer, sideDownstreamNomkV)),
							sideDownstreamNomkV);
					}
					// An invalid limit is read as a status code. NoPickup and NoSetting give a
					// warning for each device, and NotValid gives an alert. Any other invalid
					// value leaves invalidResult null at the first device that is not "Default",
					// and the loop breaks without output.
					if (!CMathLib.ValidLogFloat(multifeedLimit))
					{
						ProtectionResult invalidResult = null;
						foreach (CGraphElement device in tMultiInfo.AllPds)
						{
							if (AutoStarDefaultData.DeviceAbbr[device.AutoStarPdType] == "Default") continue;
							string tStrInvLoc = LookupLocationName(device, sideDownstream);
							if (multifeedLimit == (float)RuleResultStatus.NoPickup)
							{
								invalidResult = MakeResult(device, tStrInvLoc, "FLA",
									RuleResultStatus.Warning, AlertMessage[AlertCode.NoPickup]);
							}
							else if (multifeedLimit == (float)RuleResultStatus.NoSetting)
							{
								invalidResult = MakeResult(device, tStrInvLoc, "FLA",
									RuleResultStatus.Warning, AlertMessage[AlertCode.NoSetting]);
							}
							else if (multifeedLimit == (float)RuleResultStatus.NotValid)
							{
								invalidResult = MakeResult(device, tStrInvLoc, "FLA",
									RuleResultStatus.Alert, AlertMessage[AlertCode.NotValid]);
							}
							if (null == invalidResult)
							{
								break;
							}
							Transformer.Output(invalidResult, 4, m_ReportDB);
						}
						continue;
					}
					// The check fails when the proposed pickup is valid and the downstream sum is
					// above it. For example, 600 A downstream against a 500 A pickup alerts every
					// device that is not "Default" and adds a transformer summary. An invalid
					// proposed pickup falls through to the passing branch.
					if (CMathLib.ValidLogFloat(pickupAmpsProposed) && CMathLib.FloatLE(tMultiInfo.DownstreamAmps, pickupAmpsProposed) == false)
					{
						// Multi feed setting is less than sum of downstreams.
						string resultMsg = string.Empty;
						if (m_TransformerZoneRule.UseMaxLimit)
						{
							resultMsg = string.Format(AlertMessage[AlertCode.MultiFeedBelowDownstreamMax], ValueFormatter.b(UnscaleAmpsToElementKV(tMultiInfo.DownstreamAmps, Transformer)), pickupAmpsAltkV, multifeedLimit);
						}
						else
						{
							resultMsg = string.Format(AlertMessage[AlertCode.MultiFeedBelowDownstreamMin], ValueFormatter.b(UnscaleAmpsToElementKV(tMultiInfo.DownstreamAmps, Transformer)), pickupAmpsAltkV, multifeedLimit);
						}
						foreach (CGraphElement device in tMultiInfo.AllPds)
						{
							if (AutoStarDefaultData.DeviceAbbr[device.AutoStarPdType] == "Default") continue;
							string strResultLoc = LookupLocationName(device, sideDownstream);
							ProtectionResult failResult = MakeResult(device, strResultLoc, "FLA",
								RuleResultStatus.Alert, resultMsg);
							Transformer.Output(failResult, 4, m_ReportDB);
						}
						GeneralResult transformerSummary = new GeneralResult(m_Zone, Transformer,
									RuleResultStatus.Alert, resultMsg);
						Transformer.Output(transformerSummary, 4, m_ReportDB);
					}
					else
					{
						//Multi feed setting is greater than or equal to sum of downstreams.
						string resultMsg = "";
						if (m_TransformerZoneRule.UseMaxLimit)
						{
							resultMsg = string.Format(AlertMessage[AlertCode.MultiFeedAboveDownstreamMax], ValueFormatter.b(UnscaleAmpsToElementKV(tMultiInfo.DownstreamAmps, Transformer)), pickupAmpsAltkV, multifeedLimit);
						}
						else
						{
							resultMsg = string.Format(AlertMessage[AlertCode.MultiFeedAboveDownstreamMin], ValueFormatter.b(UnscaleAmpsToElementKV(tMultiInfo.DownstreamAmps, Transformer)), pickupAmpsAltkV, multifeedLimit);
						}

						foreach (CGraphElement device in tMultiInfo.AllPds)
						{
							if (AutoStarDefaultData.DeviceAbbr[device.AutoStarPdType] == "Default") continue;
							// Passing results are written only for devices that are in service and
							// closed, and no transformer summary is output on a pass.
							if (!device.IsInService || !device.IsStatusClosed) continue;
							string strResultLoc = LookupLocationName(device, sideDownstream);
							ProtectionResult passResult = MakeResult(device, strResultLoc, "FLA",
								RuleResultStatus.Passed, resultMsg);
							Transformer.Output(passResult, 4, m_ReportDB);

						}
					}
				}
			}
			// Buffering must be turned off before OutputSavedResult; the transformer's saved sides
			// and curve shift are then restored and a layout change is signalled.
			m_ReportDB.SaveResultOnly = false;
			Transformer.OutputSavedResult(m_ReportDB);

			Transformer.ProtectionSide = protSide;
			Transformer.FaultSide = faultSide;
			Transformer.CurveShift = initialCurveShift;
			Transformer.OnLayoutChanged();
		}

		protected void EvaluateGroundPickups(PdClassificationVisitor PdVisitor)
		{
		}

		/// <summary>
		/// Picks the result class from the damage element type. The motor, load and generator
		/// results are built without the Location argument, and any type not listed returns null.
		/// </summary>
		ProtectionResult MakeResult(CGraphElement Pd, string Location, string ProtectionType, RuleResultStatus Status, string Message)
		{
			ProtectionResult result = null;
			switch (m_ZoneVisitor.DamageElement.AutoStarDamageElementType)
			{
				case DamageElementType.Bus:
					result = new BusResult(m_ZoneVisitor.DamageElement, Pd, Location, ProtectionType, Status, Message);
					break;
				case DamageElementType.Cable:
				case DamageElementType.TransmissionLine:
					result = new CableResult(m_ZoneVisitor.DamageElement, Pd, Location, ProtectionType, Status, Message);
					break;
				case DamageElementType.SynchronousMotor:
				case DamageElementType.InductionMotor:
					result = new MotorResult(m_ZoneVisitor.DamageElement, Pd, ProtectionType, Status, Message);
					break;
				case DamageElementType.Transformer2W:
				case DamageElementType.Transformer3W:
					result = new TransformerResult(m_ZoneVisitor.DamageElement, Pd, Location, ProtectionType, Status, Message);
					break;
				case DamageElementType.StaticLoad:
				case DamageElementType.LumpedLoad:
					result = new LoadResult(m_ZoneVisitor.DamageElement, Pd, ProtectionType, Status, Message);
					break;
				case DamageElementType.Generator:
					result = new GeneratorResult(m_ZoneVisitor.DamageElement, Pd, ProtectionType, Status, Message);
					break;
			}
			return result;
		}

		/// <summary>
		/// Single-phase damage elements are only marked as skipped in the zone. Any other element
		/// dispatches through Accept to this visitor's matching Visit method, and after that
		/// ReportDisabledElements runs with the classifier.
		/// </summary>
		internal void Evaluate()
		{
			if (m_ZoneVisitor != null && m_ZoneVisitor.DamageElement != null)
			{
				if (m_ZoneVisitor.DamageElement.SinglePhase)
				{
					m_Zone.SkipElement(m_ZoneVisitor.DamageElement.DBID);
					return;
				}
				m_ZoneVisitor.DamageElement.Accept(this);

				ReportDisabledElements(m_ZoneVisitor.PdVisitor);
			}
		}

		/// <summary>
		/// A linear scan that uses Matches instead of the dictionary's own key equality. On a hit,
		/// keyToSearch is replaced by the stored key, so the caller can then index dic with it
		/// directly.
		/// </summary>
		private bool IsKeyContained(Dictionary<AutoStarGroupZone.ElementPair, AutoStarGroupZone.ReportEntry> dic, ref AutoStarGroupZone.ElementPair keyToSearch)
		{
			foreach (AutoStarGroupZone.ElementPair searchKey in dic.Keys)
			{
				if (keyToSearch.Matches(searchKey))
				{
					keyToSearch = searchKey;
					return true;
				}
			}
			return false;
		}

		public bool TapOff
		{
			get { return m_TapOff; }
			set { m_TapOff = value; }
		}
		/// <summary>
		/// Computed lazily, with 0 meaning not yet computed: a rule value of 1 gives 1000, and any
		/// other value gives 600. If m_ZoneVisitor is null the value stays 0 and is tried again on
		/// the next read.
		/// </summary>
		public float LVLimit
		{
			get
			{
				if (0.0f == m_LowVoltageSystemLimit && null != m_ZoneVisitor)
				{
					m_LowVoltageSystemLimit =
						 m_ZoneVisitor.Rules.GeneralRuleProps.LVLimit == 1 ? 1000 : 600;
				}
				return m_LowVoltageSystemLimit;
			}
		}

		/// <summary>
		/// Hands each element's saved entry back through m_Properties.a, then empties the list so
		/// that no entry is applied twice.
		/// </summary>
		internal void ClearCoordination()
		{
			foreach (CGraphElement graphEle in ResetPhaseList.Keys)
			{
				graphEle.m_Properties.a(ResetPhaseList[graphEle]);
			}
			ResetPhaseList.Clear();
		}

		/// <summary>
		/// Mirrors the position bits: Left becomes Right and Above becomes Below, and the reverse.
		/// For example, Left|Above gives Right|Below, and a position with no side bits gives
		/// Unknown.
		/// </summary>
		private uint OppositePosition(uint Position)
		{
			uint oppositePosition = Unknown;
			if (Left == (Position & Left)) oppositePosition |= Right;
			if (Right == (Position & Right)) oppositePosition |= Left;
			if (Above == (Position & Above)) oppositePosition |= Below;
			if (Below == (Position & Below)) oppositePosition |= Above;
			return oppositePosition;
		}

		/// <summary>
		/// By default, the MaxCurve segments are tested while sources are checked on MinCurve.
		/// UseMin swaps the two curves and flips extremeValue to -1. PassPosition is the required
		/// side of BaseCurve, and any bit shared with SecondaryPosition is also accepted.
		/// </summary>
		internal ViolationResult FindViolation(IntegratedShape Integ, bool UseMin, CGraphElement BaseCurve, uint PassPosition, uint SecondaryPosition, float Margin)
		{
			ViolationResult testresult = new ViolationResult();
			List<IntegratedCurveSegment> curveSegments = Integ.MaxCurve.Segments;
			List<DBID> checkBaseIDs = Integ.MinCurve.GetUniqueSourceDBIDs();
			IntegratedCurve testCurve = Integ.MinCurve;
			CGraphElement maxSource = null;
			double extremeValue = 1;

			if (UseMin)
			{
				curveSegments = Integ.MinCurve.Segments;
				checkBaseIDs = Integ.MaxCurve.GetUniqueSourceDBIDs();
				testCurve = Integ.MaxCurve;
				extremeValue = -1;
			}

			uint opPassPosition = OppositePosition(PassPosition);
			uint opSecondaryPosition = OppositePosition(SecondaryPosition);
			int skippedSegments = 0;
			uint oppPosFirstSeg = Unknown;
			{
				foreach (IntegratedCurveSegment segment in curveSegments)
				{
					if (!segment.Visible)
					{
						++skippedSegments;
						continue;
					}
					uint position = Unknown;
					float xHor = 0;
					float yVer = 0;
					bool trimEnd = (segment.ClipCurrent != float.MaxValue);
					GetRelativePosition(BaseCurve, segment, extremeValue, out position, out xHor, out yVer, trimEnd, out uint backPosition);

					// A segment with no position but a back position is skipped. If it is the
					// first segment not already counted, its back position is remembered. For
					// example, with segment 0 invisible and segment 1 in this state, IndexOf gives
					// 1, which equals skippedSegments, so oppPosFirstSeg is set and the count
					// becomes 2.
					if (position == Unknown && backPosition != Unknown)
					{
						if (curveSegments.IndexOf(segment) == skippedSegments)
						{
							oppPosFirstSeg = backPosition;
							++skippedSegments;
						}
						continue;
					}
					else if (PassPosition == position || (SecondaryPosition & position) > 0)
					{
						// Margin checking applies to passing segments while no violator is
						// recorded or once a margin violation exists. Left or Below ratios are
						// inverted before being compared with 1 + Margin. For example, with a
						// Margin of 0.2, a yVer of 0.9 becomes about 1.11, which is below 1.2, so
						// the margin violator is looked up.
						if (0 < Margin && (null == testresult.ViolatorDevice || testresult.HasMarginViolation))
						{
							if ((position & Left) == Left && 0 < xHor)
							{
								xHor = 1 / xHor;
							}
							if ((position & Below) == Below && 0 < yVer)
							{
								yVer = 1 / yVer;
							}
							float chkMargin = 1 + Margin;
							if ((PassPosition & Above) == Above || (PassPosition & Below) == Below)
							{
								if (0 != yVer && yVer < chkMargin && !testresult.HasMarginViolation)
								{
									testresult.FindViolatorDevice(Integ, testCurve, segment, BaseCurve, checkBaseIDs, true);
								}
							}
							if (((PassPosition & Right) == Right || (PassPosition & Left) == Left) &&
								 (0 != xHor && xHor < chkMargin && !testresult.HasMarginViolation))
							{
								testresult.FindViolatorDevice(Integ, testCurve, segment, BaseCurve, checkBaseIDs, true);
							}
						}
						continue;
					}

					// if we did not return by now this segment was a violation.
					if (position != Unknown)
					{
						// find the src curve that causes the IC to be outside the relay curve
						testresult.FindViolatorDevice(Integ, testCurve, segment, BaseCurve, checkBaseIDs, false);
						// The first violator found is kept in maxSource as the candidate to blame
						// if a later segment proves the curve is on the wrong side.
						if (null == maxSource)
						{
							maxSource = testresult.ViolatorDevice;
						}
						PointF[] pointsOfIntersect = segment.CalculateIntercepts(BaseCurve, segment.XAxis.g());
						// If the curves intersect, this is an error; the violating device is taken
						// from the first such segment only.
						if (null != pointsOfIntersect)
						{
							if (!testresult.ViolationResultErrors)
								testresult.ViolatingDevice = segment.Source;
							testresult.ViolationResultErrors = true;
						}
						else
						{
							// A segment lying fully on the opposite side ends the scan and blames
							// the earliest kept candidate.
							if (position == opPassPosition || 0 != (position & opSecondaryPosition))
							{
								testresult.ViolatingDevice = maxSource;
								testresult.ViolationResultErrors = true;
								break;
							}
							// Since && binds tighter than ||, this reads as Margin == -1, or
							// (error above Margin and no margin violation). Either way the
							// candidate is dropped, so a later violation can set a new one.
							if (-1 == Margin || testresult.ViolationResultError > Margin && !testresult.HasMarginViolation)
							{
								maxSource = null;
								testresult.ViolatorDevice = null;
							}
						}
					}
				}

				// If every segment was skipped and the first one's back position was opposite, the
				// first visible segment is blamed both as violator and as violating device. Note
				// that the secondary position is compared here with == rather than by bit test.
				if (skippedSegments == curveSegments.Count &&
					!testresult.ViolationResultErrors &&
					Unknown != oppPosFirstSeg)
				{
					if (oppPosFirstSeg == opPassPosition || oppPosFirstSeg == opSecondaryPosition)//left or right
					{
						IntegratedCurveSegment firstSegment = null;
						foreach (IntegratedCurveSegment segment in curveSegments)
						{
							if (segment.Visible)
							{
								firstSegment = segment;
								break;
							}
						}
						if (null != firstSegment)
						{
							testresult.ViolatorDevice = firstSegment.Source;
							testresult.ViolatingDevice = firstSegment.Source;
							testresult.ViolationResultErrors = true;
						}
					}

				}
				// A candidate left over with no error becomes an error when NotFoundSources is not
				// empty, and the candidate is blamed.
				if (!testresult.ViolationResultErrors && null != maxSource)
				{
					if (0 < testresult.NotFoundSources.Count)
					{
						// All of the rest of the curves after Pass have the same problem
						testresult.ViolatingDevice = maxSource;
						testresult.ViolationResultErrors = true;
					}
				}
				return testresult;
			}
		}
	}
}
