namespace ZentaRa {
    using System;

    public class EAYearlySummaryRow : global::System.Data.DataRow, IEAHourlySummaryRow {
        
        private EAYearlySummaryDataTable tableEAHourlySummary;

        internal EAYearlySummaryRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            this.tableEAHourlySummary = ((EAYearlySummaryDataTable)(this.Table));
        }

        public string ElementID {
            get {
                return ((string)(this[this.tableEAHourlySummary.ElementIDColumn]));
            }
            set {
                this[this.tableEAHourlySummary.ElementIDColumn] = value;
            }
        }

        public string ScheduleName {
            get {
                return ((string)(this[this.tableEAHourlySummary.ScheduleNameColumn]));
            }
            set {
                this[this.tableEAHourlySummary.ScheduleNameColumn] = value;
            }
        }

        public string MeterName {
            get {
                try {
                    return ((string)(this[this.tableEAHourlySummary.MeterNameColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'MeterName\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.MeterNameColumn] = value;
            }
        }

        public string MType {
            get {
                return ((string)(this[this.tableEAHourlySummary.MTypeColumn]));
            }
            set {
                this[this.tableEAHourlySummary.MTypeColumn] = value;
            }
        }

        public System.DateTime AtTime {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableEAHourlySummary.AtTimeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'AtTime\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.AtTimeColumn] = value;
            }
        }

        public string Season {
            get {
                try {
                    return ((string)(this[this.tableEAHourlySummary.SeasonColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Season\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.SeasonColumn] = value;
            }
        }

        public short TOU {
            get {
                try {
                    return ((short)(this[this.tableEAHourlySummary.TOUColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'TOU\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.TOUColumn] = value;
            }
        }

        public string Area {
            get {
                try {
                    return ((string)(this[this.tableEAHourlySummary.AreaColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Area\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.AreaColumn] = value;
            }
        }

        public string Zone {
            get {
                try {
                    return ((string)(this[this.tableEAHourlySummary.ZoneColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Zone\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ZoneColumn] = value;
            }
        }

        public string Region {
            get {
                try {
                    return ((string)(this[this.tableEAHourlySummary.RegionColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Region\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.RegionColumn] = value;
            }
        }

        public int Quality {
            get {
                try {
                    return ((int)(this[this.tableEAHourlySummary.QualityColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Quality\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.QualityColumn] = value;
            }
        }

        public float ImpMWhTotal {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpMWhTotalColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpMWhTotal\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpMWhTotalColumn] = value;
            }
        }

        public float ExpMWhTotal {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpMWhTotalColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpMWhTotal\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpMWhTotalColumn] = value;
            }
        }

        public float ImpMaxMWh {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpMaxMWhColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpMaxMWh\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpMaxMWhColumn] = value;
            }
        }

        public float ExpMaxMWh {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpMaxMWhColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpMaxMWh\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpMaxMWhColumn] = value;
            }
        }

        public float ImpOnMWh {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpOnMWhColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpOnMWh\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpOnMWhColumn] = value;
            }
        }

        public float ExpOnMWh {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpOnMWhColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpOnMWh\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpOnMWhColumn] = value;
            }
        }

        public float ImpMidMWh {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpMidMWhColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpMidMWh\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpMidMWhColumn] = value;
            }
        }

        public float ExpMidMWh {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpMidMWhColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpMidMWh\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpMidMWhColumn] = value;
            }
        }

        public float ImpOffMWh {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpOffMWhColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpOffMWh\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpOffMWhColumn] = value;
            }
        }

        public float ExpOffMWh {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpOffMWhColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpOffMWh\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpOffMWhColumn] = value;
            }
        }

        public float ImpNoTOU {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpNoTOUColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpNoTOU\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpNoTOUColumn] = value;
            }
        }

        public float ExpNoTOU {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpNoTOUColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpNoTOU\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpNoTOUColumn] = value;
            }
        }

        public float MaxMWD {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.MaxMWDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'MaxMWD\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.MaxMWDColumn] = value;
            }
        }

        public float OnMWD {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.OnMWDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'OnMWD\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.OnMWDColumn] = value;
            }
        }

        public float OffMWD {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.OffMWDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'OffMWD\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.OffMWDColumn] = value;
            }
        }

        public float MWDNoTOU {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.MWDNoTOUColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'MWDNoTOU\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.MWDNoTOUColumn] = value;
            }
        }

        public float ImpMaxMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpMaxMWh_ACCUMColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpMaxMWh_ACCUM\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpMaxMWh_ACCUMColumn] = value;
            }
        }

        public float ExpMaxMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpMaxMWh_ACCUMColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpMaxMWh_ACCUM\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpMaxMWh_ACCUMColumn] = value;
            }
        }

        public float ImpOnMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpOnMWh_ACCUMColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpOnMWh_ACCUM\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpOnMWh_ACCUMColumn] = value;
            }
        }

        public float ExpOnMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpOnMWh_ACCUMColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpOnMWh_ACCUM\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpOnMWh_ACCUMColumn] = value;
            }
        }

        public float ImpMidMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpMidMWh_ACCUMColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpMidMWh_ACCUM\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpMidMWh_ACCUMColumn] = value;
            }
        }

        public float ExpMidMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpMidMWh_ACCUMColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpMidMWh_ACCUM\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpMidMWh_ACCUMColumn] = value;
            }
        }

        public float ImpOffMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpOffMWh_ACCUMColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpOffMWh_ACCUM\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpOffMWh_ACCUMColumn] = value;
            }
        }

        public float ExpOffMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpOffMWh_ACCUMColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpOffMWh_ACCUM\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpOffMWh_ACCUMColumn] = value;
            }
        }

        public float MaxMWD_DMD {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.MaxMWD_DMDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'MaxMWD_DMD\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.MaxMWD_DMDColumn] = value;
            }
        }

        public float OnMWD_DMD {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.OnMWD_DMDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'OnMWD_DMD\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.OnMWD_DMDColumn] = value;
            }
        }

        public float OffMWD_DMD {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.OffMWD_DMDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'OffMWD_DMD\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.OffMWD_DMDColumn] = value;
            }
        }

        public float MVarD {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.MVarDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'MVarD\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.MVarDColumn] = value;
            }
        }

        public float IncrementalCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.IncrementalCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'IncrementalCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.IncrementalCostColumn] = value;
            }
        }

        public float MaxDemandCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.MaxDemandCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'MaxDemandCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.MaxDemandCostColumn] = value;
            }
        }

        public float OnDemandCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.OnDemandCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'OnDemandCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.OnDemandCostColumn] = value;
            }
        }

        public float OffDemandCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.OffDemandCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'OffDemandCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.OffDemandCostColumn] = value;
            }
        }

        public float DailyBaseCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.DailyBaseCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'DailyBaseCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.DailyBaseCostColumn] = value;
            }
        }

        public float ImpWheelingCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpWheelingCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpWheelingCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpWheelingCostColumn] = value;
            }
        }

        public float ExpWheelingCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpWheelingCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpWheelingCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpWheelingCostColumn] = value;
            }
        }

        public float MvarDCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.MvarDCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'MvarDCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.MvarDCostColumn] = value;
            }
        }

        public float ImpPFCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpPFCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpPFCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpPFCostColumn] = value;
            }
        }

        public float ExpPFCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpPFCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpPFCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpPFCostColumn] = value;
            }
        }

        public float FuelCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.FuelCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'FuelCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.FuelCostColumn] = value;
            }
        }

        public float TariffCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.TariffCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'TariffCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.TariffCostColumn] = value;
            }
        }

        public float ImpMWhCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpMWhCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpMWhCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpMWhCostColumn] = value;
            }
        }

        public float ExpMWhCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpMWhCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpMWhCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpMWhCostColumn] = value;
            }
        }

        public float ImpUD1Cost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpUD1CostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ImpUD1Cost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ImpUD1CostColumn] = value;
            }
        }

        public float ExpUD1Cost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpUD1CostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ExpUD1Cost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpUD1CostColumn] = value;
            }
        }

        public float UD2Cost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.UD2CostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'UD2Cost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.UD2CostColumn] = value;
            }
        }

        public float UD3Cost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.UD3CostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'UD3Cost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.UD3CostColumn] = value;
            }
        }

        public float HourlyAdderCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.HourlyAdderCostColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'HourlyAdderCost\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.HourlyAdderCostColumn] = value;
            }
        }

        public string ScheduleType {
            get {
                try {
                    return ((string)(this[this.tableEAHourlySummary.ScheduleTypeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ScheduleType\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ScheduleTypeColumn] = value;
            }
        }

        public string ScheduleModel {
            get {
                try {
                    return ((string)(this[this.tableEAHourlySummary.ScheduleModelColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ScheduleModel\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ScheduleModelColumn] = value;
            }
        }

        public float UD_VA1 {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.UD_VA1Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'UD_VA1\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.UD_VA1Column] = value;
            }
        }

        public float UD_VA2 {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.UD_VA2Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'UD_VA2\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.UD_VA2Column] = value;
            }
        }

        public float UD_VA3 {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.UD_VA3Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'UD_VA3\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.UD_VA3Column] = value;
            }
        }

        public float UD_VA4 {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.UD_VA4Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'UD_VA4\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.UD_VA4Column] = value;
            }
        }

        public float UD_VA5 {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.UD_VA5Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'UD_VA5\' in table \'EAYearlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.UD_VA5Column] = value;
            }
        }

        public bool IsMeterNameNull() {
            return this.IsNull(this.tableEAHourlySummary.MeterNameColumn);
        }

        public void SetMeterNameNull() {
            this[this.tableEAHourlySummary.MeterNameColumn] = global::System.Convert.DBNull;
        }

        public bool IsAtTimeNull() {
            return this.IsNull(this.tableEAHourlySummary.AtTimeColumn);
        }

        public void SetAtTimeNull() {
            this[this.tableEAHourlySummary.AtTimeColumn] = global::System.Convert.DBNull;
        }

        public bool IsSeasonNull() {
            return this.IsNull(this.tableEAHourlySummary.SeasonColumn);
        }

        public void SetSeasonNull() {
            this[this.tableEAHourlySummary.SeasonColumn] = global::System.Convert.DBNull;
        }

        public bool IsTOUNull() {
            return this.IsNull(this.tableEAHourlySummary.TOUColumn);
        }

        public void SetTOUNull() {
            this[this.tableEAHourlySummary.TOUColumn] = global::System.Convert.DBNull;
        }

        public bool IsAreaNull() {
            return this.IsNull(this.tableEAHourlySummary.AreaColumn);
        }

        public void SetAreaNull() {
            this[this.tableEAHourlySummary.AreaColumn] = global::System.Convert.DBNull;
        }

        public bool IsZoneNull() {
            return this.IsNull(this.tableEAHourlySummary.ZoneColumn);
        }

        public void SetZoneNull() {
            this[this.tableEAHourlySummary.ZoneColumn] = global::System.Convert.DBNull;
        }

        public bool IsRegionNull() {
            return this.IsNull(this.tableEAHourlySummary.RegionColumn);
        }

        public void SetRegionNull() {
            this[this.tableEAHourlySummary.RegionColumn] = global::System.Convert.DBNull;
        }

        public bool IsQualityNull() {
            return this.IsNull(this.tableEAHourlySummary.QualityColumn);
        }

        public void SetQualityNull() {
            this[this.tableEAHourlySummary.QualityColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpMWhTotalNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpMWhTotalColumn);
        }

        public void SetImpMWhTotalNull() {
            this[this.tableEAHourlySummary.ImpMWhTotalColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpMWhTotalNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpMWhTotalColumn);
        }

        public void SetExpMWhTotalNull() {
            this[this.tableEAHourlySummary.ExpMWhTotalColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpMaxMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpMaxMWhColumn);
        }

        public void SetImpMaxMWhNull() {
            this[this.tableEAHourlySummary.ImpMaxMWhColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpMaxMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpMaxMWhColumn);
        }

        public void SetExpMaxMWhNull() {
            this[this.tableEAHourlySummary.ExpMaxMWhColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpOnMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpOnMWhColumn);
        }

        public void SetImpOnMWhNull() {
            this[this.tableEAHourlySummary.ImpOnMWhColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpOnMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpOnMWhColumn);
        }

        public void SetExpOnMWhNull() {
            this[this.tableEAHourlySummary.ExpOnMWhColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpMidMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpMidMWhColumn);
        }

        public void SetImpMidMWhNull() {
            this[this.tableEAHourlySummary.ImpMidMWhColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpMidMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpMidMWhColumn);
        }

        public void SetExpMidMWhNull() {
            this[this.tableEAHourlySummary.ExpMidMWhColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpOffMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpOffMWhColumn);
        }

        public void SetImpOffMWhNull() {
            this[this.tableEAHourlySummary.ImpOffMWhColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpOffMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpOffMWhColumn);
        }

        public void SetExpOffMWhNull() {
            this[this.tableEAHourlySummary.ExpOffMWhColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpNoTOUNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpNoTOUColumn);
        }

        public void SetImpNoTOUNull() {
            this[this.tableEAHourlySummary.ImpNoTOUColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpNoTOUNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpNoTOUColumn);
        }
        
        public bool IsMaxMWDNull() {
            return this.IsNull(this.tableEAHourlySummary.MaxMWDColumn);
        }

        public void SetMaxMWDNull() {
            this[this.tableEAHourlySummary.MaxMWDColumn] = global::System.Convert.DBNull;
        }

        public void SetExpNoTOUNull() {
            this[this.tableEAHourlySummary.ExpNoTOUColumn] = global::System.Convert.DBNull;
        }

        public bool IsOnMWDNull() {
            return this.IsNull(this.tableEAHourlySummary.OnMWDColumn);
        }

        public void SetOnMWDNull() {
            this[this.tableEAHourlySummary.OnMWDColumn] = global::System.Convert.DBNull;
        }

        public bool IsOffMWDNull() {
            return this.IsNull(this.tableEAHourlySummary.OffMWDColumn);
        }

        public void SetOffMWDNull() {
            this[this.tableEAHourlySummary.OffMWDColumn] = global::System.Convert.DBNull;
        }

        public bool IsMWDNoTOUNull() {
            return this.IsNull(this.tableEAHourlySummary.MWDNoTOUColumn);
        }

        public void SetMWDNoTOUNull() {
            this[this.tableEAHourlySummary.MWDNoTOUColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpMaxMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpMaxMWh_ACCUMColumn);
        }

        public void SetImpMaxMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ImpMaxMWh_ACCUMColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpMaxMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpMaxMWh_ACCUMColumn);
        }

        public void SetExpMaxMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ExpMaxMWh_ACCUMColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpOnMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpOnMWh_ACCUMColumn);
        }

        public void SetImpOnMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ImpOnMWh_ACCUMColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpOnMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpOnMWh_ACCUMColumn);
        }

        public void SetExpOnMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ExpOnMWh_ACCUMColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpMidMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpMidMWh_ACCUMColumn);
        }

        public void SetImpMidMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ImpMidMWh_ACCUMColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpMidMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpMidMWh_ACCUMColumn);
        }

        public void SetExpMidMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ExpMidMWh_ACCUMColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpOffMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpOffMWh_ACCUMColumn);
        }

        public void SetImpOffMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ImpOffMWh_ACCUMColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpOffMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpOffMWh_ACCUMColumn);
        }

        public void SetExpOffMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ExpOffMWh_ACCUMColumn] = global::System.Convert.DBNull;
        }

        public bool IsMaxMWD_DMDNull() {
            return this.IsNull(this.tableEAHourlySummary.MaxMWD_DMDColumn);
        }

        public void SetMaxMWD_DMDNull() {
            this[this.tableEAHourlySummary.MaxMWD_DMDColumn] = global::System.Convert.DBNull;
        }

        public bool IsOnMWD_DMDNull() {
            return this.IsNull(this.tableEAHourlySummary.OnMWD_DMDColumn);
        }

        public void SetOnMWD_DMDNull() {
            this[this.tableEAHourlySummary.OnMWD_DMDColumn] = global::System.Convert.DBNull;
        }

        public bool IsOffMWD_DMDNull() {
            return this.IsNull(this.tableEAHourlySummary.OffMWD_DMDColumn);
        }

        public void SetOffMWD_DMDNull() {
            this[this.tableEAHourlySummary.OffMWD_DMDColumn] = global::System.Convert.DBNull;
        }

        public bool IsMVarDNull() {
            return this.IsNull(this.tableEAHourlySummary.MVarDColumn);
        }

        public void SetMVarDNull() {
            this[this.tableEAHourlySummary.MVarDColumn] = global::System.Convert.DBNull;
        }

        public bool IsIncrementalCostNull() {
            return this.IsNull(this.tableEAHourlySummary.IncrementalCostColumn);
        }

        public void SetIncrementalCostNull() {
            this[this.tableEAHourlySummary.IncrementalCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsMaxDemandCostNull() {
            return this.IsNull(this.tableEAHourlySummary.MaxDemandCostColumn);
        }

        public void SetMaxDemandCostNull() {
            this[this.tableEAHourlySummary.MaxDemandCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsOnDemandCostNull() {
            return this.IsNull(this.tableEAHourlySummary.OnDemandCostColumn);
        }

        public void SetOnDemandCostNull() {
            this[this.tableEAHourlySummary.OnDemandCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsOffDemandCostNull() {
            return this.IsNull(this.tableEAHourlySummary.OffDemandCostColumn);
        }

        public void SetOffDemandCostNull() {
            this[this.tableEAHourlySummary.OffDemandCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsDailyBaseCostNull() {
            return this.IsNull(this.tableEAHourlySummary.DailyBaseCostColumn);
        }

        public void SetDailyBaseCostNull() {
            this[this.tableEAHourlySummary.DailyBaseCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpWheelingCostNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpWheelingCostColumn);
        }

        public void SetImpWheelingCostNull() {
            this[this.tableEAHourlySummary.ImpWheelingCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpWheelingCostNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpWheelingCostColumn);
        }

        public void SetExpWheelingCostNull() {
            this[this.tableEAHourlySummary.ExpWheelingCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsMvarDCostNull() {
            return this.IsNull(this.tableEAHourlySummary.MvarDCostColumn);
        }

        public void SetMvarDCostNull() {
            this[this.tableEAHourlySummary.MvarDCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpPFCostNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpPFCostColumn);
        }

        public void SetImpPFCostNull() {
            this[this.tableEAHourlySummary.ImpPFCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpPFCostNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpPFCostColumn);
        }

        public void SetExpPFCostNull() {
            this[this.tableEAHourlySummary.ExpPFCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsFuelCostNull() {
            return this.IsNull(this.tableEAHourlySummary.FuelCostColumn);
        }

        public void SetFuelCostNull() {
            this[this.tableEAHourlySummary.FuelCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsTariffCostNull() {
            return this.IsNull(this.tableEAHourlySummary.TariffCostColumn);
        }

        public void SetTariffCostNull() {
            this[this.tableEAHourlySummary.TariffCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpMWhCostNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpMWhCostColumn);
        }

        public void SetImpMWhCostNull() {
            this[this.tableEAHourlySummary.ImpMWhCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpMWhCostNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpMWhCostColumn);
        }

        public void SetExpMWhCostNull() {
            this[this.tableEAHourlySummary.ExpMWhCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsImpUD1CostNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpUD1CostColumn);
        }

        public void SetImpUD1CostNull() {
            this[this.tableEAHourlySummary.ImpUD1CostColumn] = global::System.Convert.DBNull;
        }

        public bool IsExpUD1CostNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpUD1CostColumn);
        }

        public void SetExpUD1CostNull() {
            this[this.tableEAHourlySummary.ExpUD1CostColumn] = global::System.Convert.DBNull;
        }

        public bool IsUD2CostNull() {
            return this.IsNull(this.tableEAHourlySummary.UD2CostColumn);
        }

        public void SetUD2CostNull() {
            this[this.tableEAHourlySummary.UD2CostColumn] = global::System.Convert.DBNull;
        }

        public bool IsUD3CostNull() {
            return this.IsNull(this.tableEAHourlySummary.UD3CostColumn);
        }

        public void SetUD3CostNull() {
            this[this.tableEAHourlySummary.UD3CostColumn] = global::System.Convert.DBNull;
        }

        public bool IsHourlyAdderCostNull() {
            return this.IsNull(this.tableEAHourlySummary.HourlyAdderCostColumn);
        }

        public void SetHourlyAdderCostNull() {
            this[this.tableEAHourlySummary.HourlyAdderCostColumn] = global::System.Convert.DBNull;
        }

        public bool IsScheduleTypeNull() {
            return this.IsNull(this.tableEAHourlySummary.ScheduleTypeColumn);
        }

        public void SetScheduleTypeNull() {
            this[this.tableEAHourlySummary.ScheduleTypeColumn] = global::System.Convert.DBNull;
        }

        public bool IsScheduleModelNull() {
            return this.IsNull(this.tableEAHourlySummary.ScheduleModelColumn);
        }

        public void SetScheduleModelNull() {
            this[this.tableEAHourlySummary.ScheduleModelColumn] = global::System.Convert.DBNull;
        }

        public bool IsUD_VA1Null() {
            return this.IsNull(this.tableEAHourlySummary.UD_VA1Column);
        }

        public void SetUD_VA1Null() {
            this[this.tableEAHourlySummary.UD_VA1Column] = global::System.Convert.DBNull;
        }

        public bool IsUD_VA2Null() {
            return this.IsNull(this.tableEAHourlySummary.UD_VA2Column);
        }

        public void SetUD_VA2Null() {
            this[this.tableEAHourlySummary.UD_VA2Column] = global::System.Convert.DBNull;
        }

        public bool IsUD_VA3Null() {
            return this.IsNull(this.tableEAHourlySummary.UD_VA3Column);
        }

        public void SetUD_VA3Null() {
            this[this.tableEAHourlySummary.UD_VA3Column] = global::System.Convert.DBNull;
        }

        public bool IsUD_VA4Null() {
            return this.IsNull(this.tableEAHourlySummary.UD_VA4Column);
        }

        public void SetUD_VA4Null() {
            this[this.tableEAHourlySummary.UD_VA4Column] = global::System.Convert.DBNull;
        }

        public bool IsUD_VA5Null() {
            return this.IsNull(this.tableEAHourlySummary.UD_VA5Column);
        }

        public void SetUD_VA5Null() {
            this[this.tableEAHourlySummary.UD_VA5Column] = global::System.Convert.DBNull;
        }

        #region IEAHourlySummaryRow Members

        System.Data.DataRowState IEAHourlySummaryRow.RowState {
            get { return this.RowState; }
        }

        void IEAHourlySummaryRow.Delete() {
            this.Delete();
        }

        #endregion

    }
}
