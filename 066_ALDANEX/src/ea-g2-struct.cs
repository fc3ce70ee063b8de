using System;
using System.Collections.Generic;

namespace ALDANEX
{
    /// <summary>
    /// Rate and charge data for one tariff. MM_STRUCT.tariffs keys these by name, and a schedule's
    /// tariffName is looked up against that key. tou is the time-of-use code that GetTOU hands
    /// back.
    /// </summary>
    public class TARIFF_CLASS
    {
        public string name = "";
        public int tou = 0;
        public int basePF = 0;
        public float tariffCharge = 0;
        public float baseCharge = 0;
        public float pfCharge = 0;
        /// <summary>
        /// Each rate bucket is created up front, so none of these fields is null on a new tariff.
        /// </summary>
        public ZentaRa.SeasonTariff.RATE_STRUCT maxPeak = new ZentaRa.SeasonTariff.RATE_STRUCT();
        public ZentaRa.SeasonTariff.RATE_STRUCT onPeak = new ZentaRa.SeasonTariff.RATE_STRUCT();
        public ZentaRa.SeasonTariff.RATE_STRUCT midPeak = new ZentaRa.SeasonTariff.RATE_STRUCT();
        public ZentaRa.SeasonTariff.RATE_STRUCT offPeak = new ZentaRa.SeasonTariff.RATE_STRUCT();
        public ZentaRa.SeasonTariff.RATE_STRUCT maxDemand = new ZentaRa.SeasonTariff.RATE_STRUCT();
        public ZentaRa.SeasonTariff.RATE_STRUCT onDemand = new ZentaRa.SeasonTariff.RATE_STRUCT();
        public ZentaRa.SeasonTariff.RATE_STRUCT offDemand = new ZentaRa.SeasonTariff.RATE_STRUCT();
        public ZentaRa.SeasonTariff.RATE_STRUCT wheeling = new ZentaRa.SeasonTariff.RATE_STRUCT();
        public ZentaRa.SeasonTariff.RATE_STRUCT varDemand = new ZentaRa.SeasonTariff.RATE_STRUCT();
        public ZentaRa.SeasonTariff.RATE_STRUCT user1 = new ZentaRa.SeasonTariff.RATE_STRUCT();
        public ZentaRa.SeasonTariff.RATE_STRUCT user2 = new ZentaRa.SeasonTariff.RATE_STRUCT();
        public ZentaRa.SeasonTariff.RATE_STRUCT user3 = new ZentaRa.SeasonTariff.RATE_STRUCT();
    }

    public class SCHEDULE_STRUCT
    {
        public string name = "";                                                        // Service Schedule name
        public ZentaRa.ScheduleType type = ZentaRa.ScheduleType.Unknown;  // Service Schedule type
        public ZentaRa.ScheduleModel model = ZentaRa.ScheduleModel.Unknown;// Service Schedule model
        public ZentaRa.ScheduleContentType content = ZentaRa.ScheduleContentType.Unknown; // Service Schedule content
        public string tariffName = "";                                                  // Tariff Name
        public float MW = 0.0F;                                                         // schedule MW value
        public float fuelCost = 0.0F;                                                   // schedule fuel cost value
        public int quality = 0;                                                         // fields quality and expiration
        public float marketQuote = 0.0F;                                                // schedule market quoted price
        public CALC_STRUCT eaCost = new CALC_STRUCT();                                  // block schedule energy accounting cost
        public float HourlyAdder = 0.0F;

        /// <summary>
        /// The schedule keeps its fuel cost flags in the same word as the component: bit 23 marks
        /// the value as good. Bit 7 marks it as current, so a cleared bit 7 reads as expired.
        /// </summary>
        public bool IsFuelCostGood() { return ((quality & (1 << 23)) == (1 << 23)) ? true : false; }
        public bool IsFuelCostExpired() { if ((quality & (1 << 7)) == (1 << 7)) return false; else return true; }
    }

    public class GEN_FUEL_COST_STRUCT
    {
        public int ModelType = 0;           // fuel cost model type
        public float MinMW = 0;             // minimum MW for the fuel cost curve
        public float MaxMW = 0;             // maximum MW for the fuel cost curve
        public float InitCost = 0;          // cost at min MW
        public float C0 = 0;                // cost constant 0
        public float C1 = 0;                // cost constant 1
        public float C2 = 0;                // cost constant 2
        public float C3 = 0;                // cost constant 3
        public float K = 0;                 // cost constant K
        public float MidPtMW = 0;           // midpoint of the gen's economic MW range
        public float Weight = 0;            // weight of the gen's fuel cost model

        public float[] LMW;                 // MW for Lambda techniques
        public float[] LCost;               // Cost for Lambda techniques

        public int CurveType = 0;
        public int Profile = 0;             // continuous:0, stepped:1
        public float[] LCostIncr;           // Incremental cost
        public float[] FuelCost;            // fuel cost curve values

        /// <summary>
        /// Each curve array gets a fixed 30 points. LMW, LCost, LCostIncr and FuelCost are filled
        /// point by point, so an index must stay below 30.
        /// </summary>
        public GEN_FUEL_COST_STRUCT()
        {
            LMW = new float[30];
            LCost = new float[30];
            LCostIncr = new float[30];
            FuelCost = new float[30];
        }

        /// <summary>
        /// The four curve arrays are taken by reference from chg and are not copied. A later change
        /// to chg's arrays shows up in this object, and any of them may be null if chg's are.
        /// </summary>
        public GEN_FUEL_COST_STRUCT(ZentaRa.GeneratorChange chg)
        {
            ModelType = chg.ModelType;
            MinMW = chg.MinMW;
            MaxMW = chg.MaxMW;
            InitCost = chg.InitCost;
            C0 = chg.C0;
            C1 = chg.C1;
            C2 = chg.C2;
            C3 = chg.C3;
            K = chg.K;
            MidPtMW = chg.MidPtMW;
            Weight = chg.Weight;
            LMW = chg.LMW;
            LCost = chg.LCost;
            CurveType = chg.CurveType;
            Profile = chg.Profile;
            LCostIncr = chg.LCostIncr;
            FuelCost = chg.FuelCost;
        }
    }

    public class MM_STRUCT
    {
        public string componentName = "";                   // Component name
        public string mtype = "";                           // Type of object Gen, Load or Branch
        public string elementID = "";                       // ID of node, gen, load, or branch
        public string zone = "";                            // station zone
        public string area = "";                            // station area
        public string region = "";                          // station region
        public float mwh_import_init = 0.0F;                // MWh import initial value
        public float mwh_import_bkup = 0.0F;                // MWh import backup value
        public float mwh_import = 0.0F;                     // MWh import, includes extended periods
        public float mwh_export_init = 0.0F;				// MWh export initial value
        public float mwh_export_bkup = 0.0F;				// MWh export backup value
        public float mwh_export = 0.0F;						// MWh export
        public float mwd = 0.0F;							// MW Demand
        public float pf = 0.0F;								// Power Factor
        public float mvar = 0.0F;							// Reactive Power
        public float mw = 0.0F;								// Real Power
        public float mvard = 0.0F;							// Reactive Demand
        /// <summary>
        /// Not set by the constructor, so it stays null until a fuel cost record is assigned.
        /// </summary>
        public GEN_FUEL_COST_STRUCT gen;                    // settlement generator fuel cost parameters
        /// <summary>
        /// Holds the placeholder schedule from the constructor ahead of any real schedules.
        /// </summary>
        public List<SCHEDULE_STRUCT> schedules = new List<SCHEDULE_STRUCT>(); // record of a component's schedules
        public Dictionary<string, TARIFF_CLASS> tariffs = new Dictionary<string, TARIFF_CLASS>(); // record of a component's tariffs
        public int quality = 0;                             // fields quality and expiration

        /// <summary>
        /// Each good flag is one bit of quality. Bits 16..22 map to import, export, MW demand, PF,
        /// Mvar, MW and Mvar demand, in that order. For example, quality = 0x30000 sets bits 16 and
        /// 17, so only the MWh import and export readings are good.
        /// </summary>
        public bool IsMWh_ImportGood() { return ((quality & (1 << 16)) == (1 << 16)) ? true : false; }
        public bool IsMWh_ExportGood() { return ((quality & (1 << 17)) == (1 << 17)) ? true : false; }
        public bool IsMWDGood() { return ((quality & (1 << 18)) == (1 << 18)) ? true : false; }
        public bool IsPFGood() { return ((quality & (1 << 19)) == (1 << 19)) ? true : false; }
        public bool IsMvarGood() { return ((quality & (1 << 20)) == (1 << 20)) ? true : false; }
        public bool IsMWGood() { return ((quality & (1 << 21)) == (1 << 21)) ? true : false; }
        public bool IsMvardGood() { return ((quality & (1 << 22)) == (1 << 22)) ? true : false; }

        /// <summary>
        /// The expired checks use the low bits 0..6, in the same field order as the good bits
        /// 16..22. A set bit means the value is still current, so a zero quality word reports every
        /// field as expired and none as good.
        /// </summary>
        public bool IsMWh_ImportExpired() { if ((quality & (1 << 0)) == (1 << 0)) return false; else return true; }
        public bool IsMWh_ExportExpired() { if ((quality & (1 << 1)) == (1 << 1)) return false; else return true; }
        public bool IsMWDExpired() { if ((quality & (1 << 2)) == (1 << 2)) return false; else return true; }
        public bool IsPFExpired() { if ((quality & (1 << 3)) == (1 << 3)) return false; else return true; }
        public bool IsMvarExpired() { if ((quality & (1 << 4)) == (1 << 4)) return false; else return true; }
        public bool IsMWExpired() { if ((quality & (1 << 5)) == (1 << 5)) return false; else return true; }
        public bool IsMvardExpired() { if ((quality & (1 << 6)) == (1 << 6)) return false; else return true; }

        /// <summary>
        /// Every component starts with one placeholder schedule named "__NoScheduleID", so
        /// schedules is never empty after construction. GetTOU treats this name as "no schedule"
        /// and returns -99 for it.
        /// </summary>
        public MM_STRUCT()
        {
            var schedule = new SCHEDULE_STRUCT();
            schedule.name = "__NoScheduleID";
            schedule.tariffName = "";
            schedules.Add(schedule);
        }

        /// <summary>
        /// Returns null when the name is not a key in tariffs. A null tariffName makes TryGetValue
        /// throw ArgumentNullException.
        /// </summary>
        public ALDANEX.TARIFF_CLASS GetTariff(string tariffName)
        {
            ALDANEX.TARIFF_CLASS tariff = null;
            this.tariffs.TryGetValue(tariffName, out tariff);
            return tariff;
        }

        /// <summary>
        /// Returns a sentinel instead of throwing so callers can tell why no time-of-use code
        /// exists: -99 when the schedule has no name or is the default placeholder, -88 when it
        /// names no tariff, -77 when the tariff is not held by this component. Otherwise the
        /// tariff's tou value is returned.
        /// </summary>
        public Int16 GetTOU(ALDANEX.SCHEDULE_STRUCT sch)
        {
            if ("__NoScheduleID" == sch.name || "" == sch.name)
                return -99; 

            if ("" == sch.tariffName)
                return -88; 

            var tariff = this.GetTariff(sch.tariffName);

            if (null == tariff)
                return -77;

            // Convert.ToInt16 throws OverflowException when tou lies outside -32768..32767, so a
            // tariff with a large tou value fails here rather than being truncated.
            return Convert.ToInt16(tariff.tou);
        }
    }
}
