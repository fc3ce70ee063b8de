namespace ZentaRa
{
    using System;
    using System.Data;
using System.Collections;

    public class EAHourlySummaryDataTable : DataTable, System.Collections.IEnumerable
    {
        
        private DataColumn columnElementID;
        
        private DataColumn columnScheduleName;
        
        private DataColumn columnMeterName;
        
        private DataColumn columnMType;
        
        private DataColumn columnAtTime;
        
        private DataColumn columnSeason;
        
        private DataColumn columnTOU;
        
        private DataColumn columnArea;
        
        private DataColumn columnZone;
        
        private DataColumn columnRegion;
        
        private DataColumn columnQuality;
        
        private DataColumn columnImpMWhTotal;
        
        private DataColumn columnExpMWhTotal;
        
        private DataColumn columnImpMaxMWh;
        
        private DataColumn columnExpMaxMWh;
        
        private DataColumn columnImpOnMWh;
        
        private DataColumn columnExpOnMWh;
        
        private DataColumn columnImpMidMWh;
        
        private DataColumn columnExpMidMWh;
        
        private DataColumn columnImpOffMWh;
        
        private DataColumn columnExpOffMWh;
        
        private DataColumn columnImpNoTOU;
        
        private DataColumn columnExpNoTOU;
        
        private DataColumn columnMaxMWD;
        
        private DataColumn columnOnMWD;
        
        private DataColumn columnOffMWD;
        
        private DataColumn columnMWDNoTOU;
        
        private DataColumn columnImpMaxMWh_ACCUM;
        
        private DataColumn columnExpMaxMWh_ACCUM;
        
        private DataColumn columnImpOnMWh_ACCUM;
        
        private DataColumn columnExpOnMWh_ACCUM;
        
        private DataColumn columnImpMidMWh_ACCUM;
        
        private DataColumn columnExpMidMWh_ACCUM;
        
        private DataColumn columnImpOffMWh_ACCUM;
        
        private DataColumn columnExpOffMWh_ACCUM;
        
        private DataColumn columnMaxMWD_DMD;
        
        private DataColumn columnOnMWD_DMD;
        
        private DataColumn columnOffMWD_DMD;
        
        private DataColumn columnMVarD;
        
        private DataColumn columnIncrementalCost;
        
        private DataColumn columnMaxDemandCost;
        
        private DataColumn columnOnDemandCost;
        
        private DataColumn columnOffDemandCost;
        
        private DataColumn columnDailyBaseCost;
        
        private DataColumn columnImpWheelingCost;
        
        private DataColumn columnExpWheelingCost;
        
        private DataColumn columnMvarDCost;
        
        private DataColumn columnImpPFCost;
        
        private DataColumn columnExpPFCost;
        
        private DataColumn columnFuelCost;
        
        private DataColumn columnTariffCost;
        
        private DataColumn columnImpMWhCost;
        
        private DataColumn columnExpMWhCost;
        
        private DataColumn columnImpUD1Cost;
        
        private DataColumn columnExpUD1Cost;
        
        private DataColumn columnUD2Cost;
        
        private DataColumn columnUD3Cost;
        
        private DataColumn columnHourlyAdderCost;
        
        private DataColumn columnScheduleType;
        
        private DataColumn columnScheduleModel;
        
        private DataColumn columnUD_VA1;
        
        private DataColumn columnUD_VA2;
        
        private DataColumn columnUD_VA3;
        
        private DataColumn columnUD_VA4;
        
        private DataColumn columnUD_VA5;
        
        public EAHourlySummaryDataTable()
        {
            this.TableName = "EAHourlySummary";
            this.InitClass();
        }

        internal EAHourlySummaryDataTable(DataTable table)
        {
            this.TableName = table.TableName;
            if ((table.CaseSensitive != table.DataSet.CaseSensitive))
            {
                this.CaseSensitive = table.CaseSensitive;
            }
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
            {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace))
            {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn ElementIDColumn
        {
            get
            {
                return this.columnElementID;
            }
        }
        
        public DataColumn ScheduleNameColumn
        {
            get
            {
                return this.columnScheduleName;
            }
        }
        
        public DataColumn MeterNameColumn
        {
            get
            {
                return this.columnMeterName;
            }
        }
        
        public DataColumn MTypeColumn
        {
            get
            {
                return this.columnMType;
            }
        }
        
        public DataColumn AtTimeColumn
        {
            get
            {
                return this.columnAtTime;
            }
        }
        
        public DataColumn SeasonColumn
        {
            get
            {
                return this.columnSeason;
            }
        }
        
        public DataColumn TOUColumn
        {
            get
            {
                return this.columnTOU;
            }
        }
        
        public DataColumn AreaColumn
        {
            get
            {
                return this.columnArea;
            }
        }
        
        public DataColumn ZoneColumn
        {
            get
            {
                return this.columnZone;
            }
        }
        
        public DataColumn RegionColumn
        {
            get
            {
                return this.columnRegion;
            }
        }
        
        public DataColumn QualityColumn
        {
            get
            {
                return this.columnQuality;
            }
        }
        
        public DataColumn ImpMWhTotalColumn
        {
            get
            {
                return this.columnImpMWhTotal;
            }
        }
        
        public DataColumn ExpMWhTotalColumn
        {
            get
            {
                return this.columnExpMWhTotal;
            }
        }
        
        public DataColumn ImpMaxMWhColumn
        {
            get
            {
                return this.columnImpMaxMWh;
            }
        }
        
        public DataColumn ExpMaxMWhColumn
        {
            get
            {
                return this.columnExpMaxMWh;
            }
        }
        
        public DataColumn ImpOnMWhColumn
        {
            get
            {
                return this.columnImpOnMWh;
            }
        }
        
        public DataColumn ExpOnMWhColumn
        {
            get
            {
                return this.columnExpOnMWh;
            }
        }
        
        public DataColumn ImpMidMWhColumn
        {
            get
            {
                return this.columnImpMidMWh;
            }
        }
        
        public DataColumn ExpMidMWhColumn
        {
            get
            {
                return this.columnExpMidMWh;
            }
        }
        
        public DataColumn ImpOffMWhColumn
        {
            get
            {
                return this.columnImpOffMWh;
            }
        }
        
        public DataColumn ExpOffMWhColumn
        {
            get
            {
                return this.columnExpOffMWh;
            }
        }
        
        public DataColumn ImpNoTOUColumn
        {
            get
            {
                return this.columnImpNoTOU;
            }
        }
        
        public DataColumn ExpNoTOUColumn
        {
            get
            {
                return this.columnExpNoTOU;
            }
        }
        
        public DataColumn MaxMWDColumn
        {
            get
            {
                return this.columnMaxMWD;
            }
        }
        
        public DataColumn OnMWDColumn
        {
            get
            {
                return this.columnOnMWD;
            }
        }
        
        public DataColumn OffMWDColumn
        {
            get
            {
                return this.columnOffMWD;
            }
        }
        
        public DataColumn MWDNoTOUColumn
        {
            get
            {
                return this.columnMWDNoTOU;
            }
        }
        
        public DataColumn ImpMaxMWh_ACCUMColumn
        {
            get
            {
                return this.columnImpMaxMWh_ACCUM;
            }
        }
        
        public DataColumn ExpMaxMWh_ACCUMColumn
        {
            get
            {
                return this.columnExpMaxMWh_ACCUM;
            }
        }
        
        public DataColumn ImpOnMWh_ACCUMColumn
        {
            get
            {
                return this.columnImpOnMWh_ACCUM;
            }
        }
        
        public DataColumn ExpOnMWh_ACCUMColumn
        {
            get
            {
                return this.columnExpOnMWh_ACCUM;
            }
        }
        
        public DataColumn ImpMidMWh_ACCUMColumn
        {
            get
            {
                return this.columnImpMidMWh_ACCUM;
            }
        }
        
        public DataColumn ExpMidMWh_ACCUMColumn
        {
            get
            {
                return this.columnExpMidMWh_ACCUM;
            }
        }
        
        public DataColumn ImpOffMWh_ACCUMColumn
        {
            get
            {
                return this.columnImpOffMWh_ACCUM;
            }
        }
        
        public DataColumn ExpOffMWh_ACCUMColumn
        {
            get
            {
                return this.columnExpOffMWh_ACCUM;
            }
        }
        
        public DataColumn MaxMWD_DMDColumn
        {
            get
            {
                return this.columnMaxMWD_DMD;
            }
        }
        
        public DataColumn OnMWD_DMDColumn
        {
            get
            {
                return this.columnOnMWD_DMD;
            }
        }
        
        public DataColumn OffMWD_DMDColumn
        {
            get
            {
                return this.columnOffMWD_DMD;
            }
        }
        
        public DataColumn MVarDColumn
        {
            get
            {
                return this.columnMVarD;
            }
        }
        
        public DataColumn IncrementalCostColumn
        {
            get
            {
                return this.columnIncrementalCost;
            }
        }
        
        public DataColumn MaxDemandCostColumn
        {
            get
            {
                return this.columnMaxDemandCost;
            }
        }
        
        public DataColumn OnDemandCostColumn
        {
            get
            {
                return this.columnOnDemandCost;
            }
        }
        
        public DataColumn OffDemandCostColumn
        {
            get
            {
                return this.columnOffDemandCost;
            }
        }
        
        public DataColumn DailyBaseCostColumn
        {
            get
            {
                return this.columnDailyBaseCost;
            }
        }
        
        public DataColumn ImpWheelingCostColumn
        {
            get
            {
                return this.columnImpWheelingCost;
            }
        }
        
        public DataColumn ExpWheelingCostColumn
        {
            get
            {
                return this.columnExpWheelingCost;
            }
        }
        
        public DataColumn MvarDCostColumn
        {
            get
            {
                return this.columnMvarDCost;
            }
        }
        
        public DataColumn ImpPFCostColumn
        {
            get
            {
                return this.columnImpPFCost;
            }
        }
        
        public DataColumn ExpPFCostColumn
        {
            get
            {
                return this.columnExpPFCost;
            }
        }
        
        public DataColumn FuelCostColumn
        {
            get
            {
                return this.columnFuelCost;
            }
        }
        
        public DataColumn TariffCostColumn
        {
            get
            {
                return this.columnTariffCost;
            }
        }
        
        public DataColumn ImpMWhCostColumn
        {
            get
            {
                return this.columnImpMWhCost;
            }
        }
        
        public DataColumn ExpMWhCostColumn
        {
            get
            {
                return this.columnExpMWhCost;
            }
        }
        
        public DataColumn ImpUD1CostColumn
        {
            get
            {
                return this.columnImpUD1Cost;
            }
        }
        
        public DataColumn ExpUD1CostColumn
        {
            get
            {
                return this.columnExpUD1Cost;
            }
        }
        
        public DataColumn UD2CostColumn
        {
            get
            {
                return this.columnUD2Cost;
            }
        }
        
        public DataColumn UD3CostColumn
        {
            get
            {
                return this.columnUD3Cost;
            }
        }
        
        public DataColumn HourlyAdderCostColumn
        {
            get
            {
                return this.columnHourlyAdderCost;
            }
        }
        
        public DataColumn ScheduleTypeColumn
        {
            get
            {
                return this.columnScheduleType;
            }
        }
        
        public DataColumn ScheduleModelColumn
        {
            get
            {
                return this.columnScheduleModel;
            }
        }
        
        public DataColumn UD_VA1Column
        {
            get
            {
                return this.columnUD_VA1;
            }
        }
        
        public DataColumn UD_VA2Column
        {
            get
            {
                return this.columnUD_VA2;
            }
        }
        
        public DataColumn UD_VA3Column
        {
            get
            {
                return this.columnUD_VA3;
            }
        }
        
        public DataColumn UD_VA4Column
        {
            get
            {
                return this.columnUD_VA4;
            }
        }
        
        public DataColumn UD_VA5Column
        {
            get
            {
                return this.columnUD_VA5;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        public EAHourlySummaryRow this[int index] {
            get {
                return ((EAHourlySummaryRow)(this.Rows[index]));
            }
        }
        
        public void AddEAHourlySummaryRow(EAHourlySummaryRow row)
        {
            this.Rows.Add(row);
        }
        
        public EAHourlySummaryRow AddEAHourlySummaryRow(string ElementID, string ScheduleName, string MeterName, string MType, System.DateTime AtTime, string Season, short TOU, string Area, string Zone, string Region, int Quality, float ImpMWhTotal, float ExpMWhTotal, float ImpMaxMWh, float ExpMaxMWh, float ImpOnMWh, float ExpOnMWh, float ImpMidMWh, float ExpMidMWh, float ImpOffMWh, float ExpOffMWh, float ImpNoTOU, float ExpNoTOU, float MaxMWD, float OnMWD, float OffMWD, float MWDNoTOU, float ImpMaxMWh_ACCUM, float ExpMaxMWh_ACCUM, float ImpOnMWh_ACCUM, float ExpOnMWh_ACCUM, float ImpMidMWh_ACCUM, float ExpMidMWh_ACCUM, float ImpOffMWh_ACCUM, float ExpOffMWh_ACCUM, float MaxMWD_DMD, float OnMWD_DMD, float OffMWD_DMD, float MVarD, float IncrementalCost, float MaxDemandCost, float OnDemandCost, float OffDemandCost, float DailyBaseCost, float ImpWheelingCost, float ExpWheelingCost, float MvarDCost, float ImpPFCost, float ExpPFCost, float FuelCost, float TariffCost, float ImpMWhCost, float ExpMWhCost, float ImpUD1Cost, float ExpUD1Cost, float UD2Cost, float UD3Cost, float HourlyAdderCost, string ScheduleType, string ScheduleModel, float UD_VA1, float UD_VA2, float UD_VA3, float UD_VA4, float UD_VA5)
        {
            EAHourlySummaryRow rowEAHourlySummaryRow = ((EAHourlySummaryRow)(this.NewRow()));
            object[] columnValuesArray = new object[] {
                    ElementID,
                    ScheduleName,
                    MeterName,
                    MType,
                    AtTime,
                    Season,
                    TOU,
                    Area,
                    Zone,
                    Region,
                    Quality,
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
            rowEAHourlySummaryRow.ItemArray = columnValuesArray;
            this.Rows.Add(rowEAHourlySummaryRow);
            return rowEAHourlySummaryRow;
        }
        
        public EAHourlySummaryRow FindByElementIDScheduleNameAtTime(string ElementID, string ScheduleName, System.DateTime AtTime)
        {
            return ((EAHourlySummaryRow)(this.Rows.Find(new object[] {
                        ElementID,
                        ScheduleName,
                        AtTime})));
        }
        
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            return this.Rows.GetEnumerator();
        }
        
        public override DataTable Clone()
        {
            EAHourlySummaryDataTable cln = ((EAHourlySummaryDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        protected override DataTable CreateInstance()
        {
            return new EAHourlySummaryDataTable();
        }
        
        internal void InitVars()
        {
            this.columnElementID = base.Columns["ElementID"];
            this.columnScheduleName = base.Columns["ScheduleName"];
            this.columnMeterName = base.Columns["MeterName"];
            this.columnMType = base.Columns["MType"];
            this.columnAtTime = base.Columns["AtTime"];
            this.columnSeason = base.Columns["Season"];
            this.columnTOU = base.Columns["TOU"];
            this.columnArea = base.Columns["Area"];
            this.columnZone = base.Columns["Zone"];
            this.columnRegion = base.Columns["Region"];
            this.columnQuality = base.Columns["Quality"];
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
        
        private void InitClass()
        {
            this.columnElementID = new DataColumn("ElementID", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnElementID);
            this.columnScheduleName = new DataColumn("ScheduleName", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnScheduleName);
            this.columnMeterName = new DataColumn("MeterName", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnMeterName);
            this.columnMType = new DataColumn("MType", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnMType);
            this.columnAtTime = new DataColumn("AtTime", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnAtTime);
            this.columnSeason = new DataColumn("Season", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnSeason);
            this.columnTOU = new DataColumn("TOU", typeof(short), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnTOU);
            this.columnArea = new DataColumn("Area", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnArea);
            this.columnZone = new DataColumn("Zone", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnZone);
            this.columnRegion = new DataColumn("Region", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnRegion);
            this.columnQuality = new DataColumn("Quality", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnQuality);
            this.columnImpMWhTotal = new DataColumn("ImpMWhTotal", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpMWhTotal);
            this.columnExpMWhTotal = new DataColumn("ExpMWhTotal", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpMWhTotal);
            this.columnImpMaxMWh = new DataColumn("ImpMaxMWh", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpMaxMWh);
            this.columnExpMaxMWh = new DataColumn("ExpMaxMWh", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpMaxMWh);
            this.columnImpOnMWh = new DataColumn("ImpOnMWh", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpOnMWh);
            this.columnExpOnMWh = new DataColumn("ExpOnMWh", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpOnMWh);
            this.columnImpMidMWh = new DataColumn("ImpMidMWh", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpMidMWh);
            this.columnExpMidMWh = new DataColumn("ExpMidMWh", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpMidMWh);
            this.columnImpOffMWh = new DataColumn("ImpOffMWh", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpOffMWh);
            this.columnExpOffMWh = new DataColumn("ExpOffMWh", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpOffMWh);
            this.columnImpNoTOU = new DataColumn("ImpNoTOU", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpNoTOU);
            this.columnExpNoTOU = new DataColumn("ExpNoTOU", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpNoTOU);
            this.columnMaxMWD = new DataColumn("MaxMWD", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnMaxMWD);
            this.columnOnMWD = new DataColumn("OnMWD", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnOnMWD);
            this.columnOffMWD = new DataColumn("OffMWD", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnOffMWD);
            this.columnMWDNoTOU = new DataColumn("MWDNoTOU", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnMWDNoTOU);
            this.columnImpMaxMWh_ACCUM = new DataColumn("ImpMaxMWh_ACCUM", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpMaxMWh_ACCUM);
            this.columnExpMaxMWh_ACCUM = new DataColumn("ExpMaxMWh_ACCUM", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpMaxMWh_ACCUM);
            this.columnImpOnMWh_ACCUM = new DataColumn("ImpOnMWh_ACCUM", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpOnMWh_ACCUM);
            this.columnExpOnMWh_ACCUM = new DataColumn("ExpOnMWh_ACCUM", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpOnMWh_ACCUM);
            this.columnImpMidMWh_ACCUM = new DataColumn("ImpMidMWh_ACCUM", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpMidMWh_ACCUM);
            this.columnExpMidMWh_ACCUM = new DataColumn("ExpMidMWh_ACCUM", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpMidMWh_ACCUM);
            this.columnImpOffMWh_ACCUM = new DataColumn("ImpOffMWh_ACCUM", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpOffMWh_ACCUM);
            this.columnExpOffMWh_ACCUM = new DataColumn("ExpOffMWh_ACCUM", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpOffMWh_ACCUM);
            this.columnMaxMWD_DMD = new DataColumn("MaxMWD_DMD", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnMaxMWD_DMD);
            this.columnOnMWD_DMD = new DataColumn("OnMWD_DMD", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnOnMWD_DMD);
            this.columnOffMWD_DMD = new DataColumn("OffMWD_DMD", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnOffMWD_DMD);
            this.columnMVarD = new DataColumn("MVarD", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnMVarD);
            this.columnIncrementalCost = new DataColumn("IncrementalCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnIncrementalCost);
            this.columnMaxDemandCost = new DataColumn("MaxDemandCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnMaxDemandCost);
            this.columnOnDemandCost = new DataColumn("OnDemandCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnOnDemandCost);
            this.columnOffDemandCost = new DataColumn("OffDemandCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnOffDemandCost);
            this.columnDailyBaseCost = new DataColumn("DailyBaseCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnDailyBaseCost);
            this.columnImpWheelingCost = new DataColumn("ImpWheelingCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpWheelingCost);
            this.columnExpWheelingCost = new DataColumn("ExpWheelingCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpWheelingCost);
            this.columnMvarDCost = new DataColumn("MvarDCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnMvarDCost);
            this.columnImpPFCost = new DataColumn("ImpPFCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpPFCost);
            this.columnExpPFCost = new DataColumn("ExpPFCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpPFCost);
            this.columnFuelCost = new DataColumn("FuelCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnFuelCost);
            this.columnTariffCost = new DataColumn("TariffCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnTariffCost);
            this.columnImpMWhCost = new DataColumn("ImpMWhCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpMWhCost);
            this.columnExpMWhCost = new DataColumn("ExpMWhCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpMWhCost);
            this.columnImpUD1Cost = new DataColumn("ImpUD1Cost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnImpUD1Cost);
            this.columnExpUD1Cost = new DataColumn("ExpUD1Cost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnExpUD1Cost);
            this.columnUD2Cost = new DataColumn("UD2Cost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD2Cost);
            this.columnUD3Cost = new DataColumn("UD3Cost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD3Cost);
            this.columnHourlyAdderCost = new DataColumn("HourlyAdderCost", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnHourlyAdderCost);
            this.columnScheduleType = new DataColumn("ScheduleType", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnScheduleType);
            this.columnScheduleModel = new DataColumn("ScheduleModel", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnScheduleModel);
            this.columnUD_VA1 = new DataColumn("UD_VA1", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD_VA1);
            this.columnUD_VA2 = new DataColumn("UD_VA2", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD_VA2);
            this.columnUD_VA3 = new DataColumn("UD_VA3", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD_VA3);
            this.columnUD_VA4 = new DataColumn("UD_VA4", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD_VA4);
            this.columnUD_VA5 = new DataColumn("UD_VA5", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnUD_VA5);
            this.Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new DataColumn[] {
                            this.columnElementID,
                            this.columnScheduleName,
                            this.columnAtTime}, true));
            this.columnElementID.AllowDBNull = false;
            this.columnElementID.MaxLength = 26;
            this.columnScheduleName.AllowDBNull = false;
            this.columnScheduleName.MaxLength = 50;
            this.columnMeterName.MaxLength = 26;
            this.columnMType.AllowDBNull = false;
            this.columnMType.MaxLength = 5;
            this.columnAtTime.AllowDBNull = false;
            this.columnSeason.MaxLength = 30;
            this.columnArea.MaxLength = 100;
            this.columnZone.MaxLength = 100;
            this.columnRegion.MaxLength = 100;
            this.columnScheduleType.MaxLength = 10;
            this.columnScheduleModel.MaxLength = 10;
        }
        
        public EAHourlySummaryRow NewEAHourlySummaryRow()
        {
            return ((EAHourlySummaryRow)(this.NewRow()));
        }
        
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new EAHourlySummaryRow(builder);
        }
        
        protected override System.Type GetRowType()
        {
            return typeof(EAHourlySummaryRow);
        }
        
        public void RemoveEAHourlySummaryRow(EAHourlySummaryRow row)
        {
            this.Rows.Remove(row);
        }
    }
}
