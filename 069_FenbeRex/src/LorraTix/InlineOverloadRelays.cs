/*
 * Defines three in-line overload relay element types (the 50, Jam and Accel variants), each
 * derived from its matching COverloadRelay base and built to the same pattern. Each clones itself
 * by duplicating its property set under DefaultDBID and building a new instance on the same parent
 * relay. Each uses its own DBID for branch and bus lookups and derives base kV from BaseVoltage.
 * Static GetSettings methods build each type's settings tab from the type itself. The 50 and Jam
 * types fail load validation when the parent relay has no load chosen, and the Accel type adds a
 * label upgrade step for older property sets.
 */
using RenvaRex;
using System.Collections.Generic;

namespace LorraTix {
    //#########################################################

    public class InlineOverload50 : COverloadRelay50 {
        //-----------------------------------------------------------
        internal InlineOverload50(InlineOLR ParentRelay, URSubFunctionEnum SubFunction) : 
            base(ParentRelay, SubFunction) {
        }
        //-----------------------------------------------------------
        internal InlineOverload50(COverloadRelay ParentRelay,
            CGraphElementProperties Props, URSubFunctionEnum SubFunction) : 
            base(ParentRelay, Props, SubFunction) {
        }

        //-----------------------------------------------------------
        internal override object Clone() {
            CGraphElementProperties C;
            // The property set is cloned, not shared, so that setting the copy's DBID below leaves
            // the original's DBID as it was.
            C = (CGraphElementProperties)Properties.Clone();
            // The copy gets DefaultDBID rather than the source's identifier, so two elements never
            // end up sharing this DBID through cloning.
            C.m_DBID = DefaultDBID;

            InlineOverload50 tC;
            // This uses the constructor that takes ready-made properties, with the same parent
            // relay and sub-function as the source.
            tC = new InlineOverload50(m_OverloadRelay, C, SubFunction);

            // Copy is called on the new instance with the original as its source, only after
            // construction has installed the cloned properties.
            tC.Copy(this);
            return tC;
        }

        //########################################################################
        //########################################################################
        //########################################################################

        #region "  XProperties  "

        [FenbeRex.Editable()]
        public override float BasekV {
            // Derived on every read, for example a BaseVoltage of 13800 gives 13.8; the empty
            // setter discards any assigned value.
            get { return BaseVoltage / 1000; }
            set {}
        }

        public override DBID BranchConnectDbid {
            // A branch connection resolves to this relay element's own DBID, not to the parent
            // relay's.
            get { return DBID; }
        }

        [FenbeRex.PropertyFlag()]
        public override float CTPrimary {
            // This override only adds the PropertyFlag attribute; reads and writes go straight to
            // the base property.
            get { return base.CTPrimary; }
            set { base.CTPrimary = value; }
        }

        [FenbeRex.PropertyFlag()]
        public override float CTSecondary {
            get { return base.CTSecondary; }
            set { base.CTSecondary = value; }
        }
        #endregion

        //-----------------------------------------------------------
        internal override DBID[] GetBusDBIDs() {
            // Bus lookup is keyed on this element's own DBID through the base overload that takes
            // an explicit DBID.
            return GetBusDBIDs(DBID);
        }

        //-----------------------------------------------------------
        internal override float GetPlotkV(out DBID BusDbid) {
            return BaseGetPlotkV(out BusDbid);
        }

        //-----------------------------------------------------------
        internal static SettingsTabSubtype GetSettings() {
            SettingsTabSubtype ST;

            ST = new SettingsTabSubtype();
            // The Jam and Accel types use this same tab name; ClassName is what tells the three
            // apart.
            ST.TabName = "OL In-Line Relay";

            // The settings table is built from this concrete type, so attributes such as Editable
            // and PropertyFlag on the overrides above can shape it.
            ST.DeviceSettingsTable = SettingsProperty.BuildFromType(typeof(InlineOverload50));
            ST.ClassName = "InlineOverload50";

            return ST;
        }

        //-----------------------------------------------------------
        #region "  XProperties  "

        public override float UDBasekV {
            get {
                // The reference check is needed because if the owner were this object, reading its
                // UDBasekV would call this getter again and recurse without end.
                if (m_OwnerElement != null && ((object)this != (object)m_OwnerElement)) {
                        return m_OwnerElement.UDBasekV;
                    }
                // With no owner, or when the owner is this object, the base value is used.
                return base.UDBasekV;
            }
            set {}
        }
        #endregion

        //-----------------------------------------------------------
        internal override bool ValidateLoad() {
            // A LoadIID of zero on the parent relay is the case logged as no load selected.
            if (m_OverloadRelay.LoadIID == 0) {
                Log(FenbeRex.ResourceText.GetText("A_load_has_not_been_selected_for_the_OLR"), OLRTab);
                // Failing validation also marks this element unavailable, so the check changes
                // state as well as returning false.
                Available = false;
                return false;
            }
            return true;
        }
    }
    //##########################################################

    public class InlineOverloadJam : COverloadRelayJam {
        //-----------------------------------------------------------
        internal InlineOverloadJam(InlineOLR ParentRelay, URSubFunctionEnum SubFunction) : 
            base(ParentRelay, SubFunction) {
        }
        //-----------------------------------------------------------
        internal InlineOverloadJam(COverloadRelay ParentRelay,
            CGraphElementProperties Props, URSubFunctionEnum SubFunction) : 
            base(ParentRelay, Props, SubFunction) {
        }

        //-----------------------------------------------------------
        internal override object Clone() {
            CGraphElementProperties C;
            C = (CGraphElementProperties)Properties.Clone();
            // As in the 50 type, the copy receives DefaultDBID instead of the source's DBID.
            C.m_DBID = DefaultDBID;

            InlineOverloadJam tC;
            // The sub-function is carried over to the copy together with the parent relay.
            tC = new InlineOverloadJam(m_OverloadRelay, C, SubFunction);

            tC.Copy(this);
            return tC;
        }

        //########################################################################
        //########################################################################
        //########################################################################

        #region "  XProperties  "

        [FenbeRex.Editable()]
        public override float BasekV {
            // For example, a BaseVoltage of 480 reads back as 0.48; assignments are ignored.
            get { return BaseVoltage / 1000; }
            set {}
        }

        public override DBID BranchConnectDbid {
            // The Jam element also uses its own DBID for branch connections.
            get { return DBID; }
        }

        [FenbeRex.PropertyFlag()]
        public override float CTPrimary {
            get { return base.CTPrimary; }
            set { base.CTPrimary = value; }
        }

        [FenbeRex.PropertyFlag()]
        public override float CTSecondary {
            get { return base.CTSecondary; }
            set { base.CTSecondary = value; }
        }
        #endregion

        //-----------------------------------------------------------
        internal override DBID[] GetBusDBIDs() {
            return GetBusDBIDs(DBID);
        }

        //-----------------------------------------------------------
        internal override float GetPlotkV(out DBID BusDbid) {
            return BaseGetPlotkV(out BusDbid);
        }

        //-----------------------------------------------------------
        internal static SettingsTabSubtype GetSettings() {
            SettingsTabSubtype ST;

            ST = new SettingsTabSubtype();
            // The tab name is shared with the other in-line types, and ClassName tells this one
            // apart.
            ST.TabName = "OL In-Line Relay";

            ST.DeviceSettingsTable = SettingsProperty.BuildFromType(typeof(InlineOverloadJam));
            ST.ClassName = "InlineOverloadJam";

            return ST;
        }

        //-----------------------------------------------------------
        #region "  XProperties  "

        public override float UDBasekV {
            get {
                // Comparing as object references keeps any overloaded equality out of the
                // self-ownership check that prevents recursion.
                if (m_OwnerElement != null && ((object)this != (object)m_OwnerElement)) {
                        return m_OwnerElement.UDBasekV;
                    }
                return base.UDBasekV;
            }
            set {}
        }
        #endregion

        //-----------------------------------------------------------
        internal override bool ValidateLoad() {
            // Same rule as the 50 type: no load on the parent relay means this element is logged
            // and marked unavailable.
            if (m_OverloadRelay.LoadIID == 0) {
                Log(FenbeRex.ResourceText.GetText("A_load_has_not_been_selected_for_the_OLR"), OLRTab);
                Available = false;
                return false;
            }
            return true;
        }
    }


    //##########################################################

    public class InlineOverloadAccel : COverloadRelayAccel {
        //-----------------------------------------------------------
        internal InlineOverloadAccel(InlineOLR Parent) : 
            base(Parent) {
        }

        //-----------------------------------------------------------
        internal InlineOverloadAccel(COverloadRelay Parent,
            CGraphElementProperties Props) : 
            base(Parent, Props) {
        }

        //-----------------------------------------------------------
        internal override object Clone() {
            CGraphElementProperties C;
            C = (CGraphElementProperties)Properties.Clone();
            // Unlike the 50 and Jam types, the DBID is applied here through a call rather than a
            // direct field write; the argument is still DefaultDBID.
            C.a(DefaultDBID);

            InlineOverloadAccel tC;
            // The Accel constructors take no sub-function, so only the parent relay and the cloned
            // properties are passed.
            tC = new InlineOverloadAccel(m_OverloadRelay, C);

            tC.Copy(this);
            return tC;
        }

        //########################################################################
        //########################################################################
        //########################################################################

        #region "  XProperties  "

        [FenbeRex.Editable()]
        public override float BasekV {
            // Derived from BaseVoltage on each read, like the other two types, so setting it has
            // no effect.
            get { return BaseVoltage / 1000; }
            set {}
        }

        public override DBID BranchConnectDbid {
            get { return DBID; }
        }

        [FenbeRex.PropertyFlag()]
        public override float CTPrimary {
            get { return base.CTPrimary; }
            set { base.CTPrimary = value; }
        }

        [FenbeRex.PropertyFlag()]
        public override float CTSecondary {
            get { return base.CTSecondary; }
            set { base.CTSecondary = value; }
        }
        #endregion

        //-----------------------------------------------------------
        internal override DBID[] GetBusDBIDs() {
            return GetBusDBIDs(DBID);
        }

        //-----------------------------------------------------------
        internal override float GetPlotkV(out DBID BusDbid) {
            return BaseGetPlotkV(out BusDbid);
        }

        //-----------------------------------------------------------
        internal static SettingsTabSubtype GetSettings() {
            SettingsTabSubtype ST;

            ST = new SettingsTabSubtype();
            ST.TabName = "OL In-Line Relay";

            // The settings table is built from InlineOverloadAccel's own properties.
            ST.DeviceSettingsTable = SettingsProperty.BuildFromType(typeof(InlineOverloadAccel));
            ST.ClassName = "InlineOverloadAccel";

            return ST;
        }

        //-----------------------------------------------------------
        #region "  XProperties  "

        public override float UDBasekV {
            get {
                // Delegates to the owning element only when one is set and it is a different
                // object.
                if (m_OwnerElement != null && ((object)this != (object)m_OwnerElement)) {
                        return m_OwnerElement.UDBasekV;
                    }
                return base.UDBasekV;
            }
            set {}
        }
        #endregion

        //-----------------------------------------------------------
        internal static void UpdateDefaultProperty(CGraphElementProperties Props, ref bool Changed) {
            // A null property set is skipped and Changed is not touched.
            if (Props != null) {
                // Only label properties whose version is below 12.5018 get their format lists
                // replaced, and each list has its CTPrimary entries removed first.
                if (12.5018f > Props.m_LabelProperties.m_Version) {
                    Props.m_LabelProperties.ReplaceFormatLists((System.Collections.ICollection)InlineOLR.RemoveCTPrimaryEntries(FenbeRex.CurveSet.AllLabels()), 
                        (System.Collections.ICollection)InlineOLR.RemoveCTPrimaryEntries(FenbeRex.CurveSet.DefaultEnabled()));
                }

                // This second replacement builds its lists from the TCC-visible curve set instead
                // of all labels, and is checked against whatever version the first step left.
                if (12.5018f > Props.m_LabelProperties.m_Version) {
                    Props.m_LabelProperties.ReplaceFormatLists((System.Collections.ICollection)InlineOLR.RemoveCTPrimaryEntries(FenbeRex.CurveSet.TCCVisible()), 
                        (System.Collections.ICollection)InlineOLR.RemoveCTPrimaryEntries(FenbeRex.CurveSet.DefaultEnabled()));
                }
            }
        }
    }

    //##########################################################
        
    
}
