/*
 * Models the jam variant of an overload relay. It builds a jam instantaneous element with a delay
 * element chained to it, clones itself with a fresh database id, and upgrades stored label
 * properties according to version thresholds. The instance upgrade refills default labels only
 * when the object is exactly COverloadRelayJam. The static UpdateDefaultProperty applies the same
 * thresholds to a bare property set, reports any change through its ref flag, and for versions
 * below 7.08014 also resets label defaults on eight child property sets. The relay is excluded
 * from coordination, and out-of-service relays are disabled when non-evaluation elements are
 * hidden.
 */
using System.Drawing;
using FenbeRex;


namespace LorraTix
{
    // Code for class COverloadRelayJam
    public class COverloadRelayJam : COverloadRelay50
    {
        public COverloadRelayJam(CUniversalRelay ParentRelay, URSubFunctionEnum SubFunction)
            : base(ParentRelay, SubFunction)
        {
        }

        public COverloadRelayJam(InlineOLR ParentRelay, URSubFunctionEnum SubFunction)
            : base(ParentRelay, SubFunction)
        {
        }

        internal COverloadRelayJam(COverloadRelay OverloadRelay, CGraphElementProperties Props, URSubFunctionEnum SubFunction)
            : base(OverloadRelay, Props, SubFunction)
        {
        }

        internal override object Clone()
        {
            CGraphElementProperties newProperties = (CGraphElementProperties)Properties.Clone();
            // Resetting the DBID keeps the clone from sharing this instance's database id.
            newProperties.m_DBID = CGraphElement.DefaultDBID;
            COverloadRelayJam newOverloadRelayJam = new COverloadRelayJam(m_OverloadRelay, newProperties, SubFunction);

            // Copy runs after construction to bring over the remaining state from this relay.
            newOverloadRelayJam.Copy(this);
            return newOverloadRelayJam;
        }

        internal override void InitializeSubElements()
        {
            // The instantaneous element must exist first, because the delay element takes it as
            // its parent.
            Relay50Instantaneous = new FenbeRex.JamInstantaneousElement(this,new FenbeRex.RefreshRequestHandler (StartSelectInstantaneous));
            Relay50Delay = new FenbeRex.DelayElement(Relay50Instantaneous, new FenbeRex.RefreshRequestHandler (StartSelectDelay));
        }

        internal override void HideNonEvaluationElements(AutoStarReportTableNames tabName)
        {
            if (!IsInService)
            {
                // Only the disabling path is handled here; an in-service relay is not re-enabled
                // by this method.
                SetDisabledBy(DisableFlag.OutOfService);
            }

            m_Properties.SetShowDelayEquationInGraph(false);
            m_Properties.SetShowEquationInGraph(false);
            return;
        }

        public override void Accept(IElementVisitor V)
        {
            V.VisitRelay(this); // Relay Elements should always accept a visitor.
        }
        #region Properties applied at runtime
        /// <summary>
        /// This function is used to update default properties to meet latest requirements
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            if (m_Label != null)
            {
                // The else-if lets only one label set apply. Version 5.0 gets ReportLabelsPri, and
                // version 5.5 gets ReportLabelsPri2.
                if (5.03021f > m_Properties.m_LabelProperties.m_Version)
                {
                    // The exact type check makes subclasses skip this refill.
                    if (this.GetType() == typeof(COverloadRelayJam))
                    {
                        m_Properties.m_LabelProperties.FillDefaultLabel(LabelCollections.ReportLabelsPri(), LabelCollections.ReportDefaultLabelSliderPri());

                    }
                }
                else if (6.01002f > m_Properties.m_LabelProperties.m_Version)
                {
                    if (this.GetType() == typeof(COverloadRelayJam))
                    {
                        m_Properties.m_LabelProperties.FillDefaultLabel(LabelCollections.ReportLabelsPri2(), LabelCollections.ReportDefaultLabelSliderPri());

                    }
                }
                // This check is independent of the one above. Version 5.0 gets both
                // ReportLabelsPri and the 807 labels, while 5.0303 gets ReportLabelsPri2 only.
                if (5.03029f > m_Properties.m_LabelProperties.m_Version)
                {
                    RelayLabelFormats.Fill807Labels(m_Properties.m_LabelProperties);
                }
            }
            // The base upgrade runs even when m_Label is null.
            BaseApplyPropertyChanges();
        }
        #endregion
        internal override bool IncludeForCoordination()
        {
            return false;
        }

        internal override PointF DefaultLabelPosition
        {
            get
            {
                PointF pt = Relay50Delay.DefaultLabelPosition;
                // An empty point (0,0) from the delay element falls back to the base position.
                // Otherwise the point is scaled, so (10,20) becomes (32,40).
                if (pt.IsEmpty)
                {
                    pt = base.DefaultLabelPosition;
                }
                else
                {
                    pt.X = pt.X * 3.2f;
                    pt.Y = pt.Y * 2.0f;
                }
                return pt;
            }
        }

        internal static SettingsTabSubtype GetSettings()
        {
            SettingsTabSubtype newSettingsTab = new SettingsTabSubtype();
            newSettingsTab.TabName = "Relay";
            newSettingsTab.ClassName = "COverloadRelayJam";
            // The settings table is built by reflecting over this class's type.
            newSettingsTab.DeviceSettingsTable = SettingsProperty.BuildFromType(typeof(COverloadRelayJam));
            return newSettingsTab;
        }

        public override string RelayTestSuffix
        {
            get
            {
               return "OL-J";
            }
        }

        internal static void UpdateDefaultProperty(CGraphElementProperties Props, ref bool Changed)
        {
            if (Props != null)
            {
                // Unlike the instance method there is no exact-type check here, so any property
                // set passed in is upgraded.
                if (5.03021f > Props.m_LabelProperties.m_Version)
                {
                     // Changed is OR-ed in, so a true value passed by the caller is never cleared.
                     Changed = Changed | Props.m_LabelProperties.FillDefaultLabel(FenbeRex.LabelCollections.ReportLabelsPri(), FenbeRex.LabelCollections.ReportDefaultLabelSliderPri());
                }
                else if (6.01002f > Props.m_LabelProperties.m_Version)
                {
                    Changed = Changed | Props.m_LabelProperties.FillDefaultLabel(FenbeRex.LabelCollections.ReportLabelsPri2(), FenbeRex.LabelCollections.ReportDefaultLabelSliderPri());
                }
                if (5.03029f > Props.m_LabelProperties.m_Version)
                {
                    Changed = Changed | RelayLabelFormats.Fill807Labels(Props.m_LabelProperties);
                }

                if (7.08014f > Props.m_LabelProperties.m_Version)
                {
                    // Below 7.08014, Changed is set to true whether or not any refill above
                    // reported a change.
                    Changed = true;
                    // Children at indices 9 through 16 each get the legacy fault-arrow label
                    // defaults.
                    CGraphElementProperties newProps = Props.GetChild(9);
                    CFaultArrow.ApplyLegacyLabelDefaults(newProps);
                    newProps = Props.GetChild(10);
                    CFaultArrow.ApplyLegacyLabelDefaults(newProps);
                    newProps = Props.GetChild(11);
                    CFaultArrow.ApplyLegacyLabelDefaults(newProps);

                    newProps = Props.GetChild(12);
                    CFaultArrow.ApplyLegacyLabelDefaults(newProps);
                    newProps = Props.GetChild(13);
                    CFaultArrow.ApplyLegacyLabelDefaults(newProps);
                    newProps = Props.GetChild(14);
                    CFaultArrow.ApplyLegacyLabelDefaults(newProps);
                    newProps = Props.GetChild(15);
                    CFaultArrow.ApplyLegacyLabelDefaults(newProps);
                    newProps = Props.GetChild(16);
                    CFaultArrow.ApplyLegacyLabelDefaults(newProps);
                }

            }
        }
    }
}
