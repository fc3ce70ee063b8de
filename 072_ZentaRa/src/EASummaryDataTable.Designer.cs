namespace ZentaRa {
    
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    public class EASummaryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
        
        private global::System.Data.DataColumn columnElementID;
        
        private global::System.Data.DataColumn columnScheduleName;

        private global::System.Data.DataColumn columnPeriod;
        
        private global::System.Data.DataColumn columnMeterName;
        
        private global::System.Data.DataColumn columnMType;
        
        private global::System.Data.DataColumn columnAtTime;
        
        private global::System.Data.DataColumn columnSeason;
        
        private global::System.Data.DataColumn columnTOU;
        
        private global::System.Data.DataColumn columnArea;
        
        private global::System.Data.DataColumn columnZone;
        
        private global::System.Data.DataColumn columnRegion;
        
        private global::System.Data.DataColumn columnQuality;

        private global::System.Data.DataColumn columnC0Plus;
        
        private global::System.Data.DataColumn columnC0Minus;
        
        private global::System.Data.DataColumn columnC1Plus;
        
        private global::System.Data.DataColumn columnC1Minus;
        
        private global::System.Data.DataColumn columnImpMWhTotal;
        
        private global::System.Data.DataColumn columnExpMWhTotal;
        
        private global::System.Data.DataColumn columnImpMaxMWh;
        
        private global::System.Data.DataColumn columnExpMaxMWh;
        
        private global::System.Data.DataColumn columnImpOnMWh;
        
        private global::System.Data.DataColumn columnExpOnMWh;
        
        private global::System.Data.DataColumn columnImpMidMWh;
        
        private global::System.Data.DataColumn columnExpMidMWh;
        
        private global::System.Data.DataColumn columnImpOffMWh;
        
        private global::System.Data.DataColumn columnExpOffMWh;
        
        private global::System.Data.DataColumn columnImpNoTOU;
        
        private global::System.Data.DataColumn columnExpNoTOU;
        
        private global::System.Data.DataColumn columnMaxMWD;
        
        private global::System.Data.DataColumn columnOnMWD;
        
        private global::System.Data.DataColumn columnOffMWD;
        
        private global::System.Data.DataColumn columnMWDNoTOU;
        
        private global::System.Data.DataColumn columnImpMaxMWh_ACCUM;
        
        private global::System.Data.DataColumn columnExpMaxMWh_ACCUM;
        
        private global::System.Data.DataColumn columnImpOnMWh_ACCUM;
        
        private global::System.Data.DataColumn columnExpOnMWh_ACCUM;
        
        private global::System.Data.DataColumn columnImpMidMWh_ACCUM;
        
        private global::System.Data.DataColumn columnExpMidMWh_ACCUM;
        
        private global::System.Data.DataColumn columnImpOffMWh_ACCUM;
        
        private global::System.Data.DataColumn columnExpOffMWh_ACCUM;
        
        private global::System.Data.DataColumn columnMaxMWD_DMD;
        
        private global::System.Data.DataColumn columnOnMWD_DMD;
        
        private global::System.Data.DataColumn columnOffMWD_DMD;
        
        private global::System.Data.DataColumn columnMVarD;
        
        private global::System.Data.DataColumn columnIncrementalCost;
        
        private global::System.Data.DataColumn columnMaxDemandCost;
        
        private global::System.Data.DataColumn columnOnDemandCost;
        
        private global::System.Data.DataColumn columnOffDemandCost;
        
        private global::System.Data.DataColumn columnDailyBaseCost;
        
        private global::System.Data.DataColumn columnImpWheelingCost;
        
        private global::System.Data.DataColumn columnExpWheelingCost;
        
        private global::System.Data.DataColumn columnMvarDCost;
        
        private global::System.Data.DataColumn columnImpPFCost;
        
        private global::System.Data.DataColumn columnExpPFCost;
        
        private global::System.Data.DataColumn columnFuelCost;
        
        private global::System.Data.DataColumn columnTariffCost;
        
        private global::System.Data.DataColumn columnImpMWhCost;
        
        private global::System.Data.DataColumn columnExpMWhCost;
        
        private global::System.Data.DataColumn columnImpUD1Cost;
        
        private global::System.Data.DataColumn columnExpUD1Cost;
        
        private global::System.Data.DataColumn columnUD2Cost;
        
        private global::System.Data.DataColumn columnUD3Cost;
        
        private global::System.Data.DataColumn columnHourlyAdderCost;

        private global::System.Data.DataColumn columnScheduleType;
        
        private global::System.Data.DataColumn columnScheduleModel;
        
        private global::System.Data.DataColumn columnUD_VA1;
        
        private global::System.Data.DataColumn columnUD_VA2;
        
        private global::System.Data.DataColumn columnUD_VA3;
        
        private global::System.Data.DataColumn columnUD_VA4;

        private global::System.Data.DataColumn columnUD_VA5;

        private System.DateTime _datetime;

        private short _section;

        public EASummaryDataTable() {
            this.TableName = "EASummary";
            this.InitClass();
        }
        
        internal EASummaryDataTable(global::System.Data.DataTable table) {
            this.TableName = table.TableName;
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
        }

        public global::System.Data.DataColumn ElementIDColumn {
            get {
                return this.columnElementID;
            }
        }
        
        public global::System.Data.DataColumn ScheduleNameColumn {
            get {
                return this.columnScheduleName;
            }
        }

        public global::System.Data.DataColumn PeriodColumn {
            get {
                return this.columnPeriod;
            }
        }
        
        public global::System.Data.DataColumn MeterNameColumn {
            get {
                return this.columnMeterName;
            }
        }
        
        public global::System.Data.DataColumn MTypeColumn {
            get {
                return this.columnMType;
            }
        }
        
        public global::System.Data.DataColumn AtTimeColumn {
            get {
                return this.columnAtTime;
            }
        }
        
        public global::System.Data.DataColumn SeasonColumn {
            get {
                return this.columnSeason;
            }
        }
        
        public global::System.Data.DataColumn TOUColumn {
            get {
                return this.columnTOU;
            }
        }
        
        public global::System.Data.DataColumn AreaColumn {
            get {
                return this.columnArea;
            }
        }
        
        public global::System.Data.DataColumn ZoneColumn {
            get {
                return this.columnZone;
            }
        }
        
        public global::System.Data.DataColumn RegionColumn {
            get {
                return this.columnRegion;
            }
        }
        
        public global::System.Data.DataColumn QualityColumn {
            get {
                return this.columnQuality;
            }
        }

        public global::System.Data.DataColumn C0PlusColumn {
            get {
                return this.columnC0Plus;
            }
        }
        
        public global::System.Data.DataColumn C0MinusColumn {
            get {
                return this.columnC0Minus;
            }
        }
        
        public global::System.Data.DataColumn C1PlusColumn {
            get {
                return this.columnC1Plus;
            }
        }
        
        public global::System.Data.DataColumn C1MinusColumn {
            get {
                return this.columnC1Minus;
            }
        }
        
        public global::System.Data.DataColumn ImpMWhTotalColumn {
            get {
                return this.columnImpMWhTotal;
            }
        }
        
        public global::System.Data.DataColumn ExpMWhTotalColumn {
            get {
                return this.columnExpMWhTotal;
            }
        }
        
        public global::System.Data.DataColumn ImpMaxMWhColumn {
            get {
                return this.columnImpMaxMWh;
            }
        }
        
        public global::System.Data.DataColumn ExpMaxMWhColumn {
            get {
                return this.columnExpMaxMWh;
            }
        }
        
        public global::System.Data.DataColumn ImpOnMWhColumn {
            get {
                return this.columnImpOnMWh;
            }
        }
        
        public global::System.Data.DataColumn ExpOnMWhColumn {
            get {
                return this.columnExpOnMWh;
            }
        }
        
        public global::System.Data.DataColumn ImpMidMWhColumn {
            get {
                return this.columnImpMidMWh;
            }
        }
        
        public global::System.Data.DataColumn ExpMidMWhColumn {
            get {
                return this.columnExpMidMWh;
            }
        }
        
        public global::System.Data.DataColumn ImpOffMWhColumn {
            get {
                return this.columnImpOffMWh;
            }
        }
        
        public global::System.Data.DataColumn ExpOffMWhColumn {
            get {
                return this.columnExpOffMWh;
            }
        }
        
        public global::System.Data.DataColumn ImpNoTOUColumn {
            get {
                return this.columnImpNoTOU;
            }
        }
        
        public global::System.Data.DataColumn ExpNoTOUColumn {
            get {
                return this.columnExpNoTOU;
            }
        }
        
        public global::System.Data.DataColumn MaxMWDColumn {
            get {
                return this.columnMaxMWD;
            }
        }
        
        public global::System.Data.DataColumn OnMWDColumn {
            get {
                return this.columnOnMWD;
            }
        }
        
        public global::System.Data.DataColumn OffMWDColumn {
            get {
                return this.columnOffMWD;
            }
        }
        
        public global::System.Data.DataColumn MWDNoTOUColumn {
            get {
                return this.columnMWDNoTOU;
            }
        }
        
        public global::System.Data.DataColumn ImpMaxMWh_ACCUMColumn {
            get {
                return this.columnImpMaxMWh_ACCUM;
            }
        }
        
        public global::System.Data.DataColumn ExpMaxMWh_ACCUMColumn {
            get {
                return this.columnExpMaxMWh_ACCUM;
            }
        }
        
        public global::System.Data.DataColumn ImpOnMWh_ACCUMColumn {
            get {
                return this.columnImpOnMWh_ACCUM;
            }
        }
        
        public global::System.Data.DataColumn ExpOnMWh_ACCUMColumn {
            get {
                return this.columnExpOnMWh_ACCUM;
            }
        }
        
        public global::System.Data.DataColumn ImpMidMWh_ACCUMColumn {
            get {
                return this.columnImpMidMWh_ACCUM;
            }
        }
        
        public global::System.Data.DataColumn ExpMidMWh_ACCUMColumn {
            get {
                return this.columnExpMidMWh_ACCUM;
            }
        }
        
        public global::System.Data.DataColumn ImpOffMWh_ACCUMColumn {
            get {
                return this.columnImpOffMWh_ACCUM;
            }
        }
        
        public global::System.Data.DataColumn ExpOffMWh_ACCUMColumn {
            get {
                return this.columnExpOffMWh_ACCUM;
            }
        }
        
        public global::System.Data.DataColumn MaxMWD_DMDColumn {
            get {
                return this.columnMaxMWD_DMD;
            }
        }
        
        public global::System.Data.DataColumn OnMWD_DMDColumn {
            get {
                return this.columnOnMWD_DMD;
            }
        }
        
        public global::System.Data.DataColumn OffMWD_DMDColumn {
            get {
                return this.columnOffMWD_DMD;
            }
        }
        
        public global::System.Data.DataColumn MVarDColumn {
            get {
                return this.columnMVarD;
            }
        }
        
        public global::System.Data.DataColumn IncrementalCostColumn {
            get {
                return this.columnIncrementalCost;
            }
        }
        
        public global::System.Data.DataColumn MaxDemandCostColumn {
            get {
                return this.columnMaxDemandCost;
            }
        }
        
        public global::System.Data.DataColumn OnDemandCostColumn {
            get {
                return this.columnOnDemandCost;
            }
        }
        
        public global::System.Data.DataColumn OffDemandCostColumn {
            get {
                return this.columnOffDemandCost;
            }
        }
        
        public global::System.Data.DataColumn DailyBaseCostColumn {
            get {
                return this.columnDailyBaseCost;
            }
        }
        
        public global::System.Data.DataColumn ImpWheelingCostColumn {
            get {
                return this.columnImpWheelingCost;
            }
        }
        
        public global::System.Data.DataColumn ExpWheelingCostColumn {
            get {
                return this.columnExpWheelingCost;
            }
        }
        
        public global::System.Data.DataColumn MvarDCostColumn {
            get {
                return this.columnMvarDCost;
            }
        }
        
        public global::System.Data.DataColumn ImpPFCostColumn {
            get {
                return this.columnImpPFCost;
            }
        }
        
        public global::System.Data.DataColumn ExpPFCostColumn {
            get {
                return this.columnExpPFCost;
            }
        }
        
        public global::System.Data.DataColumn FuelCostColumn {
            get {
                return this.columnFuelCost;
            }
        }
        
        public global::System.Data.DataColumn TariffCostColumn {
            get {
                return this.columnTariffCost;
            }
        }
        
        public global::System.Data.DataColumn ImpMWhCostColumn {
            get {
                return this.columnImpMWhCost;
            }
        }
        
        public global::System.Data.DataColumn ExpMWhCostColumn {
            get {
                return this.columnExpMWhCost;
            }
        }
        
        public global::System.Data.DataColumn ImpUD1CostColumn {
            get {
                return this.columnImpUD1Cost;
            }
        }
        
        public global::System.Data.DataColumn ExpUD1CostColumn {
            get {
                return this.columnExpUD1Cost;
            }
        }
        
        public global::System.Data.DataColumn UD2CostColumn {
            get {
                return this.columnUD2Cost;
            }
        }
        
        public global::System.Data.DataColumn UD3CostColumn {
            get {
                return this.columnUD3Cost;
            }
        }
        
        public global::System.Data.DataColumn HourlyAdderCostColumn {
            get {
                return this.columnHourlyAdderCost;
            }
        }
        
        public global::System.Data.DataColumn ScheduleTypeColumn {
            get {
                return this.columnScheduleType;
            }
        }
        
        public global::System.Data.DataColumn ScheduleModelColumn {
            get {
                return this.columnScheduleModel;
            }
        }
        
        public global::System.Data.DataColumn UD_VA1Column {
            get {
                return this.columnUD_VA1;
            }
        }
        
        public global::System.Data.DataColumn UD_VA2Column {
            get {
                return this.columnUD_VA2;
            }
        }
        
        public global::System.Data.DataColumn UD_VA3Column {
            get {
                return this.columnUD_VA3;
            }
        }

        public global::System.Data.DataColumn UD_VA4Column {
            get {
                return this.columnUD_VA4;
            }
        }

        public global::System.Data.DataColumn UD_VA5Column {
            get {
                return this.columnUD_VA5;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }

        public EASummaryRow this[int index] {
            get {
                return ((EASummaryRow)(this.Rows[index]));
            }
        }

        public System.DateTime MyTime {
            get {
                return this._datetime;
            }
            set {
                this._datetime = value;
            }
        }

        public short MySection {
            get {
                return this._section;
            }
            set {
                this._section = value;
            }
        }

        public void AddEASummaryRow(EASummaryRow row) {
            this.Rows.Add(row);
        }

        public EASummaryRow AddEASummaryRow(string ElementID, string ScheduleName, short Period, string MeterName, string MType, System.DateTime AtTime, string Season, short TOU, string Area, string Zone, string Region, int Quality, float C0Plus, float C0Minus, float C1Plus, float C1Minus, float ImpMWhTotal, float ExpMWhTotal, float ImpMaxMWh, float ExpMaxMWh, float ImpOnMWh, float ExpOnMWh, float ImpMidMWh, float ExpMidMWh, float ImpOffMWh, float ExpOffMWh, float ImpNoTOU, float ExpNoTOU, float MaxMWD, float OnMWD, float OffMWD, float MWDNoTOU, float ImpMaxMWh_ACCUM, float ExpMaxMWh_ACCUM, float ImpOnMWh_ACCUM, float ExpOnMWh_ACCUM, float ImpMidMWh_ACCUM, float ExpMidMWh_ACCUM, float ImpOffMWh_ACCUM, float ExpOffMWh_ACCUM, float MaxMWD_DMD, float OnMWD_DMD, float OffMWD_DMD, float MVarD, float IncrementalCost, float MaxDemandCost, float OnDemandCost, float OffDemandCost, float DailyBaseCost, float ImpWheelingCost, float ExpWheelingCost, float MvarDCost, float ImpPFCost, float ExpPFCost, float FuelCost, float TariffCost, float ImpMWhCost, float ExpMWhCost, float ImpUD1Cost, float ExpUD1Cost, float UD2Cost, float UD3Cost, float HourlyAdderCost, string ScheduleType, string ScheduleModel, float UD_VA1, float UD_VA2, float UD_VA3, float UD_VA4, float UD_VA5) {
            EASummaryRow rowEASummaryRow = ((EASummaryRow)(this.NewRow()));
            object[] columnValuesArray = new object[] {
                    ElementID,
                    ScheduleName,
                    Period,
                    MeterName,
                    MType,
                    AtTime,
                    Season,
                    TOU,
                    Area,
                    Zone,
                    Region,
                    Quality,
                    C0Plus,
                    C0Minus,
                    C1Plus,
                    C1Minus,
                    ImpMWhTotal,
                    ExpMWhTotal,
                    ImpMaxMWh,
                    ExpMaxMWh,
                    ImpOnMWh,
                    ExpOnMWh,
                    ImpMidMWh,
                    ExpMidMWh,
                    ImpOffMWh,
                    ExpOffMWh,
                    ImpNoTOU,
                    ExpNoTOU,
                    MaxMWD,
                    OnMWD,
                    OffMWD,
                    MWDNoTOU,
                    ImpMaxMWh_ACCUM,
                    ExpMaxMWh_ACCUM,
                    ImpOnMWh_ACCUM,
                    ExpOnMWh_ACCUM,
                    ImpMidMWh_ACCUM,
                    ExpMidMWh_ACCUM,
                    ImpOffMWh_ACCUM,
                    ExpOffMWh_ACCUM,
                    MaxMWD_DMD,
                    OnMWD_DMD,
                    OffMWD_DMD,
                    MVarD,
                    IncrementalCost,
                    MaxDemandCost,
                    OnDemandCost,
                    OffDemandCost,
                    DailyBaseCost,
                    ImpWheelingCost,
                    ExpWheelingCost,
                    MvarDCost,
                    ImpPFCost,
                    ExpPFCost,
                    FuelCost,
                    TariffCost,
                    ImpMWhCost,
                    ExpMWhCost,
                    ImpUD1Cost,
                    ExpUD1Cost,
                    UD2Cost,
                    UD3Cost,
                    HourlyAdderCost,
                    ScheduleType,
                    ScheduleModel,
                    UD_VA1,
                    UD_VA2,
                    UD_VA3,
                    UD_VA4,
                    UD_VA5};
            rowEASummaryRow.ItemArray = columnValuesArray;
            this.Rows.Add(rowEASummaryRow);
            return rowEASummaryRow;
        }

        public EASummaryRow FindByElementIDScheduleNamePeriod(string ElementID, string ScheduleName, short Period) {
            return ((EASummaryRow)(this.Rows.Find(new object[] {
                        ElementID,
                        ScheduleName,
                        Period})));
        }

        public EASummaryRow FindByElementIDScheduleName(string ElementID, string ScheduleName) {
            short Period = EASummaryTableAdapter.GetDateTimePeriod(this._datetime);

            Period -= this.MySection;

            return ((EASummaryRow)(this.Rows.Find(new object[] {
                        ElementID,
                        ScheduleName,
                        Period})));
        }

        public virtual global::System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        public override global::System.Data.DataTable Clone() {
            EASummaryDataTable cln = ((EASummaryDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        protected override global::System.Data.DataTable CreateInstance() {
            return new EASummaryDataTable();
        }
        
        internal void InitVars() {
            this.columnElementID = base.Columns["ElementID"];
            this.columnScheduleName = base.Columns["ScheduleName"];
            this.columnPeriod = base.Columns["Period"];
            this.columnMeterName = base.Columns["MeterName"];
            this.columnMType = base.Columns["MType"];
            this.columnAtTime = base.Columns["AtTime"];
            this.columnSeason = base.Columns["Season"];
            this.columnTOU = base.Columns["TOU"];
            this.columnArea = base.Columns["Area"];
            this.columnZone = base.Columns["Zone"];
            this.columnRegion = base.Columns["Region"];
            this.columnQuality = base.Columns["Quality"];
            this.columnC0Plus = base.Columns["C0Plus"];
            this.columnC0Minus = base.Columns["C0Minus"];
            this.columnC1Plus = base.Columns["C1Plus"];
            this.columnC1Minus = base.Columns["C1Minus"];
            this.columnImpMWhTotal = base.Columns["ImpMWhTotal"];
            this.columnExpMWhTotal = base.Columns["ExpMWhTotal"];
            this.columnImpMaxMWh = base.Columns["ImpMaxMWh"];
            this.columnExpMaxMWh = base.Columns["ExpMaxMWh"];
            this.columnImpOnMWh = base.Columns["ImpOnMWh"];
            this.columnExpOnMWh = base.Columns["ExpOnMWh"];
            this.columnImpMidMWh = base.Columns["ImpMidMWh"];
            this.columnExpMidMWh = base.Columns["ExpMidMWh"];
            this.columnImpOffMWh = base.Columns["ImpOffMWh"];
            this.columnExpOffMWh = base.Columns["ExpOffMWh"];
            this.columnImpNoTOU = base.Columns["ImpNoTOU"];
            this.columnExpNoTOU = base.Columns["ExpNoTOU"];
            this.columnMaxMWD = base.Columns["MaxMWD"];
            this.columnOnMWD = base.Columns["OnMWD"];
            this.columnOffMWD = base.Columns["OffMWD"];
            this.columnMWDNoTOU = base.Columns["MWDNoTOU"];
            this.columnImpMaxMWh_ACCUM = base.Columns["ImpMaxMWh_ACCUM"];
            this.columnExpMaxMWh_ACCUM = base.Columns["ExpMaxMWh_ACCUM"];
            this.columnImpOnMWh_ACCUM = base.Columns["ImpOnMWh_ACCUM"];
            this.columnExpOnMWh_ACCUM = base.Columns["ExpOnMWh_ACCUM"];
            this.columnImpMidMWh_ACCUM = base.Columns["ImpMidMWh_ACCUM"];
            this.columnExpMidMWh_ACCUM = base.Columns["ExpMidMWh_ACCUM"];
            this.columnImpOffMWh_ACCUM = base.Columns["ImpOffMWh_ACCUM"];
            this.columnExpOffMWh_ACCUM = base.Columns["ExpOffMWh_ACCUM"];
            this.columnMaxMWD_DMD = base.Columns["MaxMWD_DMD"];
            this.columnOnMWD_DMD = base.Columns["OnMWD_DMD"];
            this.columnOffMWD_DMD = base.Columns["OffMWD_DMD"];
            this.columnMVarD = base.Columns["MVarD"];
            this.columnIncrementalCost = base.Columns["IncrementalCost"];
            this.columnMaxDemandCost = base.Columns["MaxDemandCost"];
            this.columnOnDemandCost = base.Columns["OnDemandCost"];
            this.columnOffDemandCost = base.Columns["OffDemandCost"];
            this.columnDailyBaseCost = base.Columns["DailyBaseCost"];
            this.columnImpWheelingCost = base.Columns["ImpWheelingCost"];
            this.columnExpWheelingCost = base.Columns["ExpWheelingCost"];
            this.columnMvarDCost = base.Columns["MvarDCost"];
            this.columnImpPFCost = base.Columns["ImpPFCost"];
            this.columnExpPFCost = base.Columns["ExpPFCost"];
            this.columnFuelCost = base.Columns["FuelCost"];
            this.columnTariffCost = base.Columns["TariffCost"];
            this.columnImpMWhCost = base.Columns["ImpMWhCost"];
            this.columnExpMWhCost = base.Columns["ExpMWhCost"];
            this.columnImpUD1Cost = base.Columns["ImpUD1Cost"];
            this.columnExpUD1Cost = base.Columns["ExpUD1Cost"];
            this.columnUD2Cost = base.Columns["UD2Cost"];
            this.columnUD3Cost = base.Columns["UD3Cost"];
            this.columnHourlyAdderCost = base.Columns["HourlyAdderCost"];
            this.columnScheduleType = base.Columns["ScheduleType"];
            this.columnScheduleModel = base.Columns["ScheduleModel"];
            this.columnUD_VA1 = base.Columns["UD_VA1"];
            this.columnUD_VA2 = base.Columns["UD_VA2"];
            this.columnUD_VA3 = base.Columns["UD_VA3"];
            this.columnUD_VA4 = base.Columns["UD_VA4"];
            this.columnUD_VA5 = base.Columns["UD_VA5"];
        }
        
        private void InitClass() {
            this.columnElementID = new global::System.Data.DataColumn("ElementID", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnElementID);
            this.columnScheduleName = new global::System.Data.DataColumn("ScheduleName", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnScheduleName);
            this.columnPeriod = new global::System.Data.DataColumn("Period", typeof(short), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnPeriod);
            this.columnMeterName = new global::System.Data.DataColumn("MeterName", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMeterName);
            this.columnMType = new global::System.Data.DataColumn("MType", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMType);
            this.columnAtTime = new global::System.Data.DataColumn("AtTime", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnAtTime);
            this.columnSeason = new global::System.Data.DataColumn("Season", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnSeason);
            this.columnTOU = new global::System.Data.DataColumn("TOU", typeof(short), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnTOU);
            this.columnArea = new global::System.Data.DataColumn("Area", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnArea);
            this.columnZone = new global::System.Data.DataColumn("Zone", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnZone);
            this.columnRegion = new global::System.Data.DataColumn("Region", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnRegion);
            this.columnQuality = new global::System.Data.DataColumn("Quality", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnQuality);
            this.columnC0Plus = new global::System.Data.DataColumn("C0Plus", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnC0Plus);
            this.columnC0Minus = new global::System.Data.DataColumn("C0Minus", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnC0Minus);
            this.columnC1Plus = new global::System.Data.DataColumn("C1Plus", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnC1Plus);
            this.columnC1Minus = new global::System.Data.DataColumn("C1Minus", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnC1Minus);
            this.columnImpMWhTotal = new global::System.Data.DataColumn("ImpMWhTotal", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpMWhTotal);
            this.columnExpMWhTotal = new global::System.Data.DataColumn("ExpMWhTotal", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpMWhTotal);
            this.columnImpMaxMWh = new global::System.Data.DataColumn("ImpMaxMWh", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpMaxMWh);
            this.columnExpMaxMWh = new global::System.Data.DataColumn("ExpMaxMWh", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpMaxMWh);
            this.columnImpOnMWh = new global::System.Data.DataColumn("ImpOnMWh", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpOnMWh);
            this.columnExpOnMWh = new global::System.Data.DataColumn("ExpOnMWh", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpOnMWh);
            this.columnImpMidMWh = new global::System.Data.DataColumn("ImpMidMWh", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpMidMWh);
            this.columnExpMidMWh = new global::System.Data.DataColumn("ExpMidMWh", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpMidMWh);
            this.columnImpOffMWh = new global::System.Data.DataColumn("ImpOffMWh", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpOffMWh);
            this.columnExpOffMWh = new global::System.Data.DataColumn("ExpOffMWh", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpOffMWh);
            this.columnImpNoTOU = new global::System.Data.DataColumn("ImpNoTOU", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpNoTOU);
            this.columnExpNoTOU = new global::System.Data.DataColumn("ExpNoTOU", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpNoTOU);
            this.columnMaxMWD = new global::System.Data.DataColumn("MaxMWD", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMaxMWD);
            this.columnOnMWD = new global::System.Data.DataColumn("OnMWD", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnOnMWD);
            this.columnOffMWD = new global::System.Data.DataColumn("OffMWD", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnOffMWD);
            this.columnMWDNoTOU = new global::System.Data.DataColumn("MWDNoTOU", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMWDNoTOU);
            this.columnImpMaxMWh_ACCUM = new global::System.Data.DataColumn("ImpMaxMWh_ACCUM", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpMaxMWh_ACCUM);
            this.columnExpMaxMWh_ACCUM = new global::System.Data.DataColumn("ExpMaxMWh_ACCUM", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpMaxMWh_ACCUM);
            this.columnImpOnMWh_ACCUM = new global::System.Data.DataColumn("ImpOnMWh_ACCUM", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpOnMWh_ACCUM);
            this.columnExpOnMWh_ACCUM = new global::System.Data.DataColumn("ExpOnMWh_ACCUM", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpOnMWh_ACCUM);
            this.columnImpMidMWh_ACCUM = new global::System.Data.DataColumn("ImpMidMWh_ACCUM", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpMidMWh_ACCUM);
            this.columnExpMidMWh_ACCUM = new global::System.Data.DataColumn("ExpMidMWh_ACCUM", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpMidMWh_ACCUM);
            this.columnImpOffMWh_ACCUM = new global::System.Data.DataColumn("ImpOffMWh_ACCUM", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpOffMWh_ACCUM);
            this.columnExpOffMWh_ACCUM = new global::System.Data.DataColumn("ExpOffMWh_ACCUM", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpOffMWh_ACCUM);
            this.columnMaxMWD_DMD = new global::System.Data.DataColumn("MaxMWD_DMD", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMaxMWD_DMD);
            this.columnOnMWD_DMD = new global::System.Data.DataColumn("OnMWD_DMD", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnOnMWD_DMD);
            this.columnOffMWD_DMD = new global::System.Data.DataColumn("OffMWD_DMD", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnOffMWD_DMD);
            this.columnMVarD = new global::System.Data.DataColumn("MVarD", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMVarD);
            this.columnIncrementalCost = new global::System.Data.DataColumn("IncrementalCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnIncrementalCost);
            this.columnMaxDemandCost = new global::System.Data.DataColumn("MaxDemandCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMaxDemandCost);
            this.columnOnDemandCost = new global::System.Data.DataColumn("OnDemandCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnOnDemandCost);
            this.columnOffDemandCost = new global::System.Data.DataColumn("OffDemandCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnOffDemandCost);
            this.columnDailyBaseCost = new global::System.Data.DataColumn("DailyBaseCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnDailyBaseCost);
            this.columnImpWheelingCost = new global::System.Data.DataColumn("ImpWheelingCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpWheelingCost);
            this.columnExpWheelingCost = new global::System.Data.DataColumn("ExpWheelingCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpWheelingCost);
            this.columnMvarDCost = new global::System.Data.DataColumn("MvarDCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMvarDCost);
            this.columnImpPFCost = new global::System.Data.DataColumn("ImpPFCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpPFCost);
            this.columnExpPFCost = new global::System.Data.DataColumn("ExpPFCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpPFCost);
            this.columnFuelCost = new global::System.Data.DataColumn("FuelCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnFuelCost);
            this.columnTariffCost = new global::System.Data.DataColumn("TariffCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnTariffCost);
            this.columnImpMWhCost = new global::System.Data.DataColumn("ImpMWhCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpMWhCost);
            this.columnExpMWhCost = new global::System.Data.DataColumn("ExpMWhCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpMWhCost);
            this.columnImpUD1Cost = new global::System.Data.DataColumn("ImpUD1Cost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpUD1Cost);
            this.columnExpUD1Cost = new global::System.Data.DataColumn("ExpUD1Cost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpUD1Cost);
            this.columnUD2Cost = new global::System.Data.DataColumn("UD2Cost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD2Cost);
            this.columnUD3Cost = new global::System.Data.DataColumn("UD3Cost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD3Cost);
            this.columnHourlyAdderCost = new global::System.Data.DataColumn("HourlyAdderCost", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnHourlyAdderCost);
            this.columnScheduleType = new global::System.Data.DataColumn("ScheduleType", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnScheduleType);
            this.columnScheduleModel = new global::System.Data.DataColumn("ScheduleModel", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnScheduleModel);
            this.columnUD_VA1 = new global::System.Data.DataColumn("UD_VA1", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD_VA1);
            this.columnUD_VA2 = new global::System.Data.DataColumn("UD_VA2", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD_VA2);
            this.columnUD_VA3 = new global::System.Data.DataColumn("UD_VA3", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD_VA3);
            this.columnUD_VA4 = new global::System.Data.DataColumn("UD_VA4", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD_VA4);
            this.columnUD_VA5 = new global::System.Data.DataColumn("UD_VA5", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD_VA5);
            this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnElementID,
                            this.columnScheduleName,
                            this.columnPeriod}, true));
            this.columnElementID.AllowDBNull = false;
            this.columnElementID.MaxLength = 26;
            this.columnScheduleName.AllowDBNull = false;
            this.columnScheduleName.MaxLength = 50;
            this.columnPeriod.AllowDBNull = false;
            this.columnMeterName.MaxLength = 26;
            this.columnMType.AllowDBNull = false;
            this.columnMType.MaxLength = 5;
            this.columnSeason.MaxLength = 30;
            this.columnArea.MaxLength = 100;
            this.columnZone.MaxLength = 100;
            this.columnRegion.MaxLength = 100;
            this.columnScheduleType.MaxLength = 10;
            this.columnScheduleModel.MaxLength = 10;
        }
        
        public EASummaryRow NewEASummaryRow() {
            return ((EASummaryRow)(this.NewRow()));
        }
        
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new EASummaryRow(builder);
        }
        
        protected override global::System.Type GetRowType() {
            return typeof(EASummaryRow);
        }

        public void RemoveEASummaryRow(EASummaryRow row) {
            this.Rows.Remove(row);
        }
    }
}
