/*
 * Prices one metered component for one interval and writes energy, wheeling, user-defined, demand,
 * power-factor and cost-coefficient figures into the eaCost of each of its schedules. DoCalc
 * branches on mm.mtype. For "G" it evaluates the generator cost curve at mm.mw. For "I" it runs
 * SumNonBase to group non-base schedules by tariff, prices each non-base schedule through
 * ComputeCostTariff, nets the remaining metered energy onto the base schedules in ProcessBase, and
 * then prunes demand costs in SetMaxDemandCost. Energy already charged is kept in caller-supplied
 * dictionaries keyed "componentName_tariffName", so rate bands continue across calls that share
 * them. Working values live in fields, so helper calls must keep DoCalc's order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZentaRa;

namespace ALDANEX
{
    /// <summary>
    /// Holds all intermediate results in instance fields. DoCalc resets most of them on each call,
    /// but it does not reset calcTfCharge, MWd, MvarD, MWhImport or MWhExport, which keep their
    /// last values until a helper overwrites them.
    /// </summary>
    public class EACalulation
    {
        
        /// <summary>
        /// Stamps the instance with the current UTC time. m_bFirst keeps its default false.
        /// </summary>
        public EACalulation()
        {
            m_datatime = System.DateTime.UtcNow;
        }
        /// <summary>
        /// The given time feeds TestCalc's synthetic readings, and a count of zero marks the
        /// instance as the first one, which GetBFirst reports.
        /// </summary>
        public EACalulation(DateTime utcdt, int count)
        {
            m_datatime = utcdt;
            m_bFirst = (count == 0);
        }
        /// <summary>
        /// Only the two-argument constructor can make this true.
        /// </summary>
        public bool GetBFirst()
        {
            return (m_bFirst);
        }
        /// <summary>
        /// Fills mm with synthetic readings derived from the stored time and then runs the full
        /// DoCalc path with this instance's own tariff list, so pricing can be exercised without
        /// real meter data.
        /// </summary>
        public bool TestCalc(MM_STRUCT mm, Dictionary<string, double> tariffMWh, Dictionary<string, int> tariffDirect,
                                           Dictionary<string, double> WheelingMWh, Dictionary<string, int> WheelingDirect)
        {   
            // Example: at 14:30 the value is 14*60+30 = 870, so the readings below give mwd =
            // 870%17 = 3, mvar = 870%13 = 12 and mvard = 870%19 = 15.
            int seconds = m_datatime.Hour * 60 + m_datatime.Minute;
            
            mm.mwh_import_init = (float) seconds;
            mm.mwh_import = 5;
            mm.mwh_export_init = (float) seconds;
            mm.mwh_export = 6;
            mm.mwd = (seconds%17);
            mm.mvar = (seconds%13);
            mm.mvard = (seconds%19);
            mm.mw = 8;

            // Passes m_Tariffs as the tariff list, so "already charged" tariff names persist
            // across repeated TestCalc calls on the same instance.
            return (DoCalc(mm, tariffMWh, tariffDirect,
                                           WheelingMWh, WheelingDirect, m_Tariffs));
        }
        /// <summary>
        /// Returns false when a "G" component has no gen data, fails IsMWGood, or has a V-curve.
        /// Otherwise it returns true after filling the schedules. The dictionaries and list are
        /// stored in fields and then mutated by AddToTariff, AddToWheeling and IsNeweTariff while
        /// the schedules are priced.
        /// </summary>
        public bool DoCalc(MM_STRUCT mm, Dictionary<string, double> tariffMWh, Dictionary<string, int> tariffDirect,
                                           Dictionary<string, double> WheelingMWh, Dictionary<string, int> WheelingDirect,
                                           List<string> tariffs)
        {

            float[] GenCost = new float[10];
            float C0p = 0;
            float C1pMin = 0,C1p = 0, C0pMin = 0;
            float BaseImpMW = 0, BaseExpMW = 0;
            // Both directions start valid. Only ProcessBase clears these flags, when a meter
            // reading fails its check, and ComputeCostBaseTariff then skips that side.
            isImportGood = true;
            isExportGood = true;
            // Per-call cost results start at zero, so a branch that never prices a category leaves
            // it at zero rather than at the previous call's value.
            ExpMWCost = 0;
            ExpUD1Cost = 0;
            ExpWheelingCost = 0;
            ImpMWCost = 0;
            ImpUD1Cost = 0;
            ImpWheelingCost = 0;
            MvarDCost = 0;
            OffDemandCost = 0;
            OnDemandCost = 0;
            MaxDemandCost = 0;
            UD2Cost = 0;
            UD3Cost = 0;

            
            // Keeps the caller's containers. When a dictionary arrives null, AddToTariff or
            // AddToWheeling creates a fresh one in the field on first use.
            m_tariffMWh = tariffMWh;
            m_tariffDirect = tariffDirect;
            m_WheelingMWh = WheelingMWh;
            m_WheelingDirect = WheelingDirect;
            m_Tariffs = tariffs;
            // The shared groups are rebuilt on every call, so counts and processed flags cover
            // only this component's schedules for this interval.
            SharedTarrifs = new List<SHAREDTARRIF>();
            STWheeling = new List<SHAREDTARRIF>();
           
            // Becomes the prefix of every dictionary key and of every m_Tariffs entry, which keeps
            // components apart when one set of dictionaries serves many components.
            m_MName = mm.componentName;

            double impMWh = 0, expMWh = 0;

            
            // Running maxima and the "-1" demand flags are reset here. ProcessBase raises the
            // maxima, ComputeCostBaseTariff sets the flags, and SetMaxDemandCost reads both at the
            // end of the "I" branch.
            MvarDCostMax = 0;
            DemandCostMax = 0;
            UD2CostMax = 0;
            UD3CostMax = 0;
            MaxDemand = 0;
            OnDemand = 0;
            OffDemand = 0;
            if (mm.mtype == "G")
            {
                // Each schedule's eaCost is reset and the meter readings are copied in before the
                // cost curve is applied, so the curve results overwrite only the fuel and
                // coefficient fields.
                SetInputData(mm);
                if (mm.gen == null)
                    return false;
                if (mm.IsMWGood() == false)
                {
                    return false;
                }
                // The same fuel price is copied into all ten profile slots, so whichever profile
                // the curve selects uses this schedule's price. Pricing scales the curve in place,
                // so each schedule starts from a fresh copy of it.
                foreach (SCHEDULE_STRUCT sch in mm.schedules)
                {
                    costdata = new COSTDATA(mm.gen);
                    // A V-curve makes DoCalc return false at once. Schedules handled earlier in
                    // the loop keep the costs already written to them.
                    if (costdata.type != COSTCURVETYPE.V_CURVE)
                    {

                        for (int i = 0; i < 10; i++)
                        {
                            costdata.fuelCost[i] = sch.fuelCost;
                        }
                        // ComputeCostGenerator uses the absolute value of mm.mw, so a negative
                        // output reading is priced like the same positive one.
                        GenCost[0] = ComputeCostGenerator(mm.mw, costdata);
                        sch.eaCost.FuelCost = GenCost[0];
                        // For piecewise curves the incremental coefficients are written to both
                        // the plus and the minus fields with identical values.
                        if (costdata.type == COSTCURVETYPE.PIECEWISE)
                        {
                            ComputerGenCoefficents(costdata, out C1p, out C0p);
                            C1pMin = C1p;
                            C0pMin = C0p;
                            sch.eaCost.C0Plus = C0p;
                            sch.eaCost.C0Minus = C0pMin;
                            sch.eaCost.C1Plus = C1p;
                            sch.eaCost.C1Minus = C1pMin;

                        }
                    }
                    else
                        return false;

                }
                
            }
            else if (mm.mtype == "I")
            {
                // count tallies the non-base schedules. ProcessBase receives it as BaseOnly, where
                // zero means the base schedule takes the whole metered energy.
                int count = 0, impexp=0;
                // Must run before the loop: it resets every schedule's eaCost and builds
                // SharedTarrifs and STWheeling, which UseNetMWh and UseNetWheeling read inside
                // ComputeCostTariff.
                SumNonBase(mm);
                foreach (SCHEDULE_STRUCT sch in mm.schedules)
                {
                    if (sch.type != ScheduleType.Base)
                    {
                        count++;
                        // A market quote prices energy directly as quote times |MW| times 0.25.
                        // Example: a Buy schedule at 40 MW quoted at 50 gets ImpMWh 10 and
                        // ImpMWhCost 500. A Buy schedule with negative MW lands on the export side
                        // instead.
                        if (sch.marketQuote != 0.0)
                        {
                            if ((sch.model == ScheduleModel.Buy) && (sch.MW >= 0.0))
                            {
                                sch.eaCost.ImpMWh = sch.MW * (float)0.25;
                                sch.eaCost.ImpMWhCost = (float)(sch.marketQuote * (float)sch.MW * 0.25);

                            }
                            else if ((sch.model != ScheduleModel.Buy) && (sch.MW >= 0.0))
                            {
                                sch.eaCost.ExpMWh = sch.MW * (float)0.25;
                                sch.eaCost.ExpMWhCost = (float)(sch.marketQuote * sch.MW * 0.25);

                            }
                            else if ((sch.model == ScheduleModel.Buy) && (sch.MW <= 0.0))
                            {
                                sch.eaCost.ExpMWh = -sch.MW * (float)0.25;
                                sch.eaCost.ExpMWhCost = (float)(-sch.marketQuote * (float)sch.MW * 0.25);
                            }
                            else if ((sch.model != ScheduleModel.Buy) && (sch.MW <= 0.0))
                            {
                                sch.eaCost.ImpMWh = -sch.MW * (float)0.25;
                                sch.eaCost.ImpMWhCost = (float)(-sch.marketQuote * sch.MW * 0.25);

                            }
                        }
                        // Sets the working energies that ComputeCostTariff reads, with impexp 0
                        // for import and 1 for export. An MW of exactly zero takes the else
                        // branches, so a Buy schedule is then treated as export and any other
                        // model as import.
                        if (sch.model == ScheduleModel.Buy)
                        {
                            if (sch.MW > 0.0)
                            {
                                MWhImport = sch.MW * (float)0.25;
                                MWhExport = 0;
                                impexp = 0;
                            }
                            else
                            {
                                MWhExport = -sch.MW * (float)0.25;
                                MWhImport = 0;
                                impexp = 1;
                            }
                        }
                        else
                        {
                            if (sch.MW > 0.0)
                            {
                                MWhExport = sch.MW * (float)0.25;
                                MWhImport = 0;
                                impexp = 1;
                            }
                            else
                            {
                                MWhImport = -sch.MW * (float)0.25;
                                MWhExport = 0;
                                impexp = 0;
                            }
                        }
                        // A schedule whose tariff name is not found gets no tariff-based costs,
                        // but its MW still counts toward the base totals below.
                        TARIFF_CLASS currentTariff = mm.GetTariff(sch.tariffName);
                        if (currentTariff != null)
                        {
                            // Keeps the unscaled energies for eaCost before the working values are
                            // scaled by 1000, the scale that the rate limits and the dictionaries
                            // use.
                            impMWh = MWhImport;
                            expMWh = MWhExport;
                            MWhImport = MWhImport*1000;
                            MWhExport = MWhExport*1000;
                            // May replace MWhImport or MWhExport with a shared net value, and sets
                            // the Imp/Exp energy, wheeling and UD1 cost fields read just below. It
                            // can also set calcTfCharge.
                            ComputeCostTariff(currentTariff, impexp, sch.marketQuote);
                            // The daily base charge is written whenever the flag is set. The
                            // tariff charge is written only the first time this component/tariff
                            // pair enters m_Tariffs. Clearing the flag stops the next schedule
                            // from writing it again unless ComputeCostTariff sets it again.
                            if (calcTfCharge == 1)
                            {
                                if (IsNeweTariff(currentTariff.name))
                                    sch.eaCost.TariffCost = currentTariff.tariffCharge;
                                sch.eaCost.DailyBaseCost = currentTariff.baseCharge;
                                calcTfCharge = 0;
                            }


                            // Energy cost fields are filled only for unquoted schedules, because
                            // quoted ones were priced above. Wheeling and UD1 costs are always
                            // taken from the tariff, using the same sign-to-direction mapping as
                            // the quote branch.
                            if (sch.model == ScheduleModel.Buy)
                            {

                                if (sch.MW >= 0)
                                {
                                    if (sch.marketQuote == 0)
                                    {
                                        sch.eaCost.ImpMWh = (float)impMWh;
                                        sch.eaCost.ImpMWhCost = ImpMWCost;
                                    }
                                    sch.eaCost.ImpWheelingCost = ImpWheelingCost;
                                    sch.eaCost.ImpUD1Cost = ImpUD1Cost;

                                }
                                else
                                {
                                    if (sch.marketQuote == 0)
                                    {
                                        sch.eaCost.ExpMWh = (float)expMWh;
                                        sch.eaCost.ExpMWhCost = ExpMWCost;
                                    }
                                    sch.eaCost.ExpWheelingCost = ExpWheelingCost;
                                    sch.eaCost.ExpUD1Cost = ExpUD1Cost;
                                    
                                }
                            }
                            else
                            {
                                if (sch.MW >= 0)
                                {
                                    if (sch.marketQuote == 0)
                                    {
                                        sch.eaCost.ExpMWh = (float)expMWh;
                                        sch.eaCost.ExpMWhCost = ExpMWCost;
                                    }
                                    sch.eaCost.ExpWheelingCost = ExpWheelingCost;
                                    sch.eaCost.ExpUD1Cost = ExpUD1Cost;

                                }
                                else
                                {
                                    if (sch.marketQuote == 0)
                                    {
                                        sch.eaCost.ImpMWh = (float)impMWh;
                                        sch.eaCost.ImpMWhCost = ImpMWCost;
                                    }
                                    sch.eaCost.ImpWheelingCost = ImpWheelingCost;
                                    sch.eaCost.ImpUD1Cost = ImpUD1Cost;
                                    
                                }
                            }
                        }
                        // Builds the scheduled totals that ProcessBase subtracts from the meter.
                        // Example: Buy +30, Sell +10 and Buy -5 give BaseImpMW 30 and BaseExpMW
                        // 15. A zero MW adds nothing.
                        if ((sch.model == ScheduleModel.Buy) && (sch.MW > 0.0))
                            BaseImpMW += sch.MW;
                        else if ((sch.model != ScheduleModel.Buy) && (sch.MW > 0.0))
                            BaseExpMW += sch.MW;
                        else if ((sch.model == ScheduleModel.Buy) && (sch.MW < 0.0))
                            BaseExpMW -= sch.MW;
                        else if ((sch.model != ScheduleModel.Buy) && (sch.MW < 0.0))
                            BaseImpMW -= sch.MW;
                    }
                }
                // Must follow the loop, because ProcessBase needs the final totals and the shared
                // wheeling groups that the loop marked as processed.
                ProcessBase(mm, BaseImpMW, BaseExpMW, count);
                // Runs last, so it sees the demand maxima and the "-1" flags from every base
                // schedule.
                SetMaxDemandCost(mm);
            }
            else
            {
                // Any other component type only gets its meter readings copied. No costs are
                // computed for it.
                SetInputData(mm);
            }

            tariffMWh = m_tariffMWh;
            tariffDirect = m_tariffDirect;
            WheelingMWh = m_WheelingMWh;
            WheelingDirect = m_WheelingDirect;
            tariffs = m_Tariffs;
            return true;
        }
        /// <summary>
        /// Resets every schedule's eaCost and copies each reading only when its check on mm passes.
        /// A failing reading leaves whatever Reset set.
        /// </summary>
        private void SetInputData(MM_STRUCT mm)
        {
            foreach (SCHEDULE_STRUCT sch in mm.schedules)
            {
                sch.eaCost.Reset();
                if (mm.IsMWh_ExportGood())
                    sch.eaCost.ExpMWh = mm.mwh_export;
                if (mm.IsMWh_ImportGood())
                    sch.eaCost.ImpMWh = mm.mwh_import;
                if (mm.IsMWDGood())
                    sch.eaCost.MWDNoTOU = mm.mwd;

            }
        }
        /// <summary>
        /// Resets eaCost on all schedules, including base ones, and sums signed energy per tariff
        /// over the non-base schedules that have a tariff. Example: Buy 20 MW and Sell 12 MW on one
        /// tariff give -5 and +3, which become -5000 and 3000 after scaling, so netExport is -2000
        /// with SharedNumber 2.
        /// </summary>
        private void SumNonBase(MM_STRUCT mm)
        {
            TARIFF_CLASS currentTariff;
            foreach (SCHEDULE_STRUCT sch in mm.schedules)
            {

                sch.eaCost.Reset();
                if (sch.type != ScheduleType.Base)
                {
                    double opmw;
                    currentTariff = mm.GetTariff(sch.tariffName);
                    if (currentTariff != null)
                    {
                        opmw = 0;
                        if (sch.model == ScheduleModel.Buy)
                        {
                            // Buy is negative and everything else positive, so a group's netExport
                            // above zero means net export and below zero net import.
                            opmw = -sch.MW * 0.25;
                        }
                        else
                        {
                            opmw = sch.MW * 0.25;
                        }

                        // Quoted schedules are left out of the energy group because they are
                        // priced by quote, but they still join the wheeling group.
                        if(sch.marketQuote == 0)
                            AddSharedTarrif(sch.tariffName, opmw);
                        AddSTWheeling(sch.tariffName, opmw);
                    }
                }
            }
        }
        /// <summary>
        /// Works out the energy left for the base schedules once the scheduled non-base energy is
        /// subtracted from the meter. It then prices every base schedule's tariff and keeps a
        /// demand cost only where it exceeds the largest one seen so far.
        /// </summary>
        private void ProcessBase(MM_STRUCT mm, float BaseImpMW, float BaseExpMW, int BaseOnly)
        {
            SCHEDULE_STRUCT basesch = null;
            TARIFF_CLASS currentTariff = null;
            float C0p = 0;
            float C1pMin = 0,C1p = 0, C0pMin = 0;
            string basename = "";
            double impMWh = 0, expMWh = 0;
            int impexp=0;

            float impmw = 0, expmw = 0, mw1 = 0, mw2 = 0;

            // mw1 is the scheduled net export in energy. Example: BaseExpMW 15 and BaseImpMW 30
            // give mw1 = -3.75, so impmw becomes 3.75.
            mw1 = (BaseExpMW - BaseImpMW)*(float)0.25;
            if (mw1 >= 0)
            {
                expmw = mw1;
                // mw2 becomes the metered net in the same direction minus the scheduled amount. It
                // counts the meter as zero unless both readings pass their checks.
                if ((mm.IsMWh_ExportGood()) && (mm.IsMWh_ImportGood()))
                {
                    mw2 = mm.mwh_export - mm.mwh_import;
                }
                else
                    mw2 = 0;
                mw2 = (mw2 - expmw);
            }
            else
            {
                impmw = -mw1;
                if ((mm.IsMWh_ExportGood()) && (mm.IsMWh_ImportGood()))
                    mw2 = mm.mwh_import - mm.mwh_export;
                else
                    mw2 = 0;
                mw2 = (mw2 - impmw);
            }
            
            // With non-base schedules present, the residual sets the direction. Continuing the
            // example, a meter import of 10 and export of 2 give mw2 = 8 - 3.75 = 4.25, so
            // MWhImport is 4.25. A negative residual flips to the opposite side.
            if (BaseOnly != 0)
            {
                if (mw1 >= 0)
                {
                    if (mw2 >= 0)
                    {
                        MWhExport = mw2;
                        MWhImport = 0;
                    }
                    else if (mw2 < 0)
                    {
                        MWhImport = -mw2;
                        MWhExport = 0;
                    }
                }
                else if (mw1 < 0)
                {
                    if (mw2 >= 0)
                    {
                        MWhImport = mw2;
                        MWhExport = 0;
                    }
                    else if (mw2 < 0)
                    {
                        MWhExport = -mw2;
                        MWhImport = 0;
                    }
                }
            }
            else if (BaseOnly == 0)
            {
                // Base-only components use the meter directly and net the two sides when both are
                // valid. Example: import 10 and export 2 give MWhImport 8 and MWhExport 0. A side
                // whose reading is invalid is zeroed just below.
                if (mm.IsMWh_ImportGood())
                    MWhImport = mm.mwh_import;
                if (mm.IsMWh_ExportGood())
                    MWhExport = mm.mwh_export;

                if (mm.IsMWh_ImportGood() && mm.IsMWh_ExportGood())
                {
                    if ((MWhExport - MWhImport) >= 0)
                    {
                        MWhExport = MWhExport - MWhImport;
                        MWhImport = 0;
                    }
                    else
                    {
                        MWhImport = MWhImport - MWhExport;
                        MWhExport = 0;
                    }
                }


            }
            // Demand readings are scaled by 1000 to match the rate limits. A value of -1 marks an
            // invalid reading and switches off every demand-based charge downstream.
            if (mm.IsMWDGood())
                MWd = mm.mwd * 1000;
            else
                MWd = -1;

            if (mm.IsMvardGood())
                MvarD = mm.mvard * 1000;
            else
                MvarD = -1;

            // Keeps the unscaled value for eaCost. An invalid import reading clears isImportGood
            // for the rest of this call, which steers ComputeCostBaseTariff to the export side.
            if (mm.IsMWh_ImportGood())
            {
                impMWh = MWhImport;
                MWhImport = MWhImport * 1000;
            }
            else
            {
                impMWh = 0;
                MWhImport = 0;
                isImportGood = false;
            }
            if (mm.IsMWh_ExportGood())
            {
                expMWh = MWhExport;
                MWhExport = MWhExport * 1000;
            }
            else
            {
                expMWh = 0;
                MWhExport = 0;
                isExportGood = false;
            }


            // Every base schedule is priced. ComputeCostBaseTariff adjusts MWhImport and MWhExport
            // in place, so a later base schedule in the list starts from the adjusted values.
            foreach (SCHEDULE_STRUCT sch in mm.schedules)
            {
                if (sch.type == ScheduleType.Base)
                {
                    basesch = sch;
                    // Quoted base energy is priced at quote times the unscaled energy, because
                    // dividing by 1000 undoes the earlier scaling. A Buy schedule whose import
                    // reading is invalid falls through to the export branch when export is valid.
                    if((basesch != null) && (basesch.marketQuote != 0))
                    {
                        if ((basesch.model == ScheduleModel.Buy) && isImportGood)
                        {
                            basesch.eaCost.ImpMWh = (float)impMWh;
                            basesch.eaCost.ImpMWhCost = (float)(basesch.marketQuote * ((double)MWhImport / 1000));
                        }
                        else if (isExportGood)
                        {
                            basesch.eaCost.ExpMWh = (float)expMWh;
                            basesch.eaCost.ExpMWhCost = (float)(basesch.marketQuote * ((double)MWhExport / 1000));
                        }
                    }
                    if (basesch != null)
                        currentTariff = mm.GetTariff(basesch.tariffName);
                    else
                        currentTariff = null;
                    if (currentTariff != null)
                    {
                        if (basesch.model == ScheduleModel.Buy)
                            impexp = 0;
                        else
                            impexp = 1;
                        // Also sets the demand, var-demand, UD2 and UD3 cost fields read below.
                        // The coefficients come back on the rate scale and are multiplied by 1000
                        // here.
                        ComputeCostBaseTariff(currentTariff, impexp, BaseOnly, out C1p,out C0p, basesch.marketQuote);
                        C1p = C1p * 1000;
                        C0p = C0p * 1000;
                        // The first branch applies only to base-only components with the flag set.
                        // Otherwise the charges are written when no processed shared wheeling
                        // group exists for this tariff, either for the first such tariff or for a
                        // tariff whose name differs from the first. basename is set only in the
                        // middle branch.
                        if (calcTfCharge == 1 && (BaseOnly == 0))
                        {

                            basesch.eaCost.DailyBaseCost = currentTariff.baseCharge; 
                            if (IsNeweTariff(currentTariff.name))
                                basesch.eaCost.TariffCost = currentTariff.tariffCharge;
                            calcTfCharge = 0;
                        }
                        else if (NotCalculated(currentTariff.name) && (basename == ""))
                        {
                           
                            basesch.eaCost.DailyBaseCost = currentTariff.baseCharge;
                            if(IsNeweTariff(currentTariff.name))
                                basesch.eaCost.TariffCost = currentTariff.tariffCharge;
                            basename = currentTariff.name;
                        }
                        else if (NotCalculated(currentTariff.name) && (basename != currentTariff.name))
                        {

                            basesch.eaCost.DailyBaseCost = currentTariff.baseCharge;
                            if (IsNeweTariff(currentTariff.name))
                                basesch.eaCost.TariffCost = currentTariff.tariffCharge;
                        }
                        // Unquoted base energy takes the tariff energy cost, using the same
                        // direction choice as the quote branch.
                        if (basesch.marketQuote == 0)
                        {
                            if ((basesch.model == ScheduleModel.Buy) && isImportGood)
                            {
                                basesch.eaCost.ImpMWh = (float)impMWh;
                                basesch.eaCost.ImpMWhCost = ImpMWCost;
                            }
                            else if(isExportGood)
                            {
                                basesch.eaCost.ExpMWh = (float)expMWh;
                                basesch.eaCost.ExpMWhCost = ExpMWCost;
                            }
                        }

                        if ((basesch.model == ScheduleModel.Buy) && isImportGood)
                        {
                            basesch.eaCost.ImpWheelingCost = ImpWheelingCost;
                            basesch.eaCost.ImpUD1Cost = ImpUD1Cost;

                            // The power-factor charge is pfCharge*(basePF - pf)*(net import),
                            // floored at zero. Example: 2*(0.9-0.85)*10 = 1.0. A pf above basePF
                            // gives a negative value, which is replaced by 0.
                            if (isImportGood && isExportGood && ((mm.mwh_import - mm.mwh_export) > 0) && (mm.IsPFGood()))
                            {
                                basesch.eaCost.ImpPFCost = (float)(currentTariff.pfCharge * (currentTariff.basePF - mm.pf) * 
                                                                   (mm.mwh_import - mm.mwh_export));
                                if (basesch.eaCost.ImpPFCost < 0)
                                    basesch.eaCost.ImpPFCost = 0;
                            }

                        }
                        else if(isExportGood)
                        {
                            // On the export side the coefficients move to the minus fields and the
                            // plus fields are zeroed. Import-side base schedules carry them in the
                            // plus fields, with the minus fields left at 0.
                            basesch.eaCost.ExpWheelingCost = ExpWheelingCost;
                            basesch.eaCost.ExpUD1Cost = ExpUD1Cost;
                            C1pMin = C1p;
                            C0pMin = C0p;
                            C0p = C1p = 0;
                        }
                        // One running maximum, DemandCostMax, is shared by the max, on-peak and
                        // off-peak demand costs, and each is kept only if it exceeds it. Example:
                        // with the maximum at 0, MaxDemandCost 0 is dropped and OnDemandCost 120
                        // is kept, raising the maximum to 120.
                        if (MWd != -1)
                        {
                            if (MaxDemandCost > DemandCostMax)
                            {
                                basesch.eaCost.MaxDemandCost = MaxDemandCost;
                                basesch.eaCost.MaxMWD = mm.mwd;
                                DemandCostMax = MaxDemandCost;
                            }
                            else
                            {
                                basesch.eaCost.MaxDemandCost = 0;
                                basesch.eaCost.MaxMWD = 0;
                            }
                            if (OnDemandCost > DemandCostMax)
                            {
                                basesch.eaCost.OnDemandCost = OnDemandCost;
                                basesch.eaCost.OnMWD = mm.mwd;
                                DemandCostMax = OnDemandCost;
                            }
                            else
                            {

                                basesch.eaCost.OnDemandCost = 0;
                                basesch.eaCost.OnMWD = 0;
                            }
                            if (OffDemandCost > DemandCostMax)
                            {
                                basesch.eaCost.OffDemandCost = OffDemandCost;
                                basesch.eaCost.OffMWD = mm.mwd;
                                DemandCostMax = OffDemandCost;
                            }
                            else
                            {
                                basesch.eaCost.OffDemandCost = 0;
                                basesch.eaCost.OffMWD = 0;
                            }

                            // UD2, var-demand and UD3 each keep their own running maximum,
                            // independent of DemandCostMax.
                            if (UD2Cost > UD2CostMax)
                            {
                                basesch.eaCost.UD2Cost = UD2Cost;
                                UD2CostMax = UD2Cost;
                            }
                            else
                                basesch.eaCost.UD2Cost = 0;
                        }
                        
                        if (MvarD != -1)
                        {
                            if (MvarDCost > MvarDCostMax)
                            {
                                basesch.eaCost.MvarDCost = MvarDCost;
                                MvarDCostMax = MvarDCost;
                            }
                            else
                                basesch.eaCost.MvarDCost = 0;

                            if(UD3Cost > UD3CostMax)
                            {
                                basesch.eaCost.UD3Cost = UD3Cost;
                                UD3CostMax = UD3Cost;
                            }
                            else
                                basesch.eaCost.UD3Cost = 0;
                        }
                        // Coefficients are written even when zero, so a schedule priced on one
                        // side shows zeros for the other side.
                        basesch.eaCost.C0Plus = C0p;
                        basesch.eaCost.C0Minus = C0pMin;
                        basesch.eaCost.C1Plus = C1p;
                        basesch.eaCost.C1Minus = C1pMin;


                    
                    }//If currentTariff != null
                }//If Base Schedule
            }//For each MM Schedule
        }//Function ProcessBase()
        /// <summary>
        /// Runs after ProcessBase over the base schedules. When any demand cost was kept, it zeroes
        /// every demand, UD2, var-demand and UD3 cost below the final maxima, so only the schedule
        /// or schedules holding a maximum keep their charge.
        /// </summary>
        private void SetMaxDemandCost(MM_STRUCT mm)
        {
            foreach (SCHEDULE_STRUCT sch in mm.schedules)
            {
                if (sch.type == ScheduleType.Base)
                {
                    // When no demand cost was recorded, the demand reading, restored to its
                    // unscaled value, goes into one TOU-specific field chosen by the flags that
                    // ComputeCostBaseTariff sets when a nonzero demand priced at zero.
                    if (DemandCostMax == 0)
                    {
                        if ((MaxDemand == -1) && (mm.GetTOU(sch) == (int)TOU_CONST.MAX))
                            sch.eaCost.MaxMWD = (float)(MWd / 1000);
                        else if ((OnDemand == -1) && (mm.GetTOU(sch) == (int)TOU_CONST.ON_PEAK))
                            sch.eaCost.OnMWD = (float)(MWd / 1000);
                        else if ((OffDemand == -1) && (mm.GetTOU(sch) == ((int)TOU_CONST.MID_PEAK) || mm.GetTOU(sch) == (int)TOU_CONST.OFF_PEAK))
                            sch.eaCost.OffMWD = (float)(MWd / 1000);
                        else
                            sch.eaCost.MWDNoTOU = (float)(MWd / 1000);
                        // Stops after the first base schedule, so in the no-cost case only that
                        // schedule receives the demand value.
                        return;
                    }
                    else
                    {
                        // A cost equal to the maximum is kept, so tied schedules all keep theirs.
                        if(sch.eaCost.MaxDemandCost < DemandCostMax)
                        {
                            sch.eaCost.MaxDemandCost = 0;
                            sch.eaCost.MaxMWD = 0;
                        }
                        if(sch.eaCost.OnDemandCost < DemandCostMax)
                        {
                            sch.eaCost.OnDemandCost = 0;
                            sch.eaCost.OnMWD = 0;
                        }
                        if(sch.eaCost.OffDemandCost < DemandCostMax)
                        {
                            sch.eaCost.OffDemandCost = 0;
                            sch.eaCost.OffMWD = 0;
                        }
                        if (sch.eaCost.UD2Cost < UD2CostMax)
                            sch.eaCost.UD2Cost = 0;
                        if (sch.eaCost.MvarDCost < MvarDCostMax)
                            sch.eaCost.MvarDCost = 0;
                        if (sch.eaCost.UD3Cost < UD3CostMax)
                            sch.eaCost.UD3Cost = 0;
                    }
                }//Base Schedule
            }//For each MM schedule
        }
        /// <summary>
        /// Multiplies the curve's y values in place by the selected profile's fuel price, then
        /// interpolates linearly between breakpoints and extrapolates from the end segments.
        /// Example: x {0,100} and y {1000,3000} at price 1 give 2000 at 50 and 4000 at 150. No
        /// points gives 0, and a single point gives that point's value.
        /// </summary>
        private float GenPiecewise(double opmw, COSTDATA costdata)
        {
            int i;
            float mw;
            float outcost;
            float prof = costdata.fuelCost[costdata.profile];

            outcost = 0;
            for(i =0; i<costdata.pts;i++)
                costdata.y[i] = costdata.y[i] * prof;
            if (costdata.pts <= 0)
            {
                outcost = outcost + 0;
                return (outcost);
            }
            else if (costdata.pts == 1)
            {
                outcost = costdata.y[0];
                return (outcost);
            }
            else if (opmw <= costdata.x[0])
            {
                mw = (costdata.y[1] - costdata.y[0]) / (costdata.x[1] - costdata.x[0]);
                outcost = (float)(opmw - costdata.x[0]) * mw + costdata.y[0];
            }
            else if (opmw >= costdata.x[costdata.pts - 1])
            {
                mw = (costdata.y[costdata.pts - 1] - costdata.y[costdata.pts - 2]) /
                (costdata.x[costdata.pts - 1] - costdata.x[costdata.pts - 2]);
                outcost = (float)(opmw - costdata.x[costdata.pts - 1]) * mw + costdata.y[costdata.pts - 1];
            }
            else
            {
                // Intervals are half-open, [x[i], x[i+1]). If the x values do not rise, no
                // interval matches and the result stays 0.
                for (i = 0; i < (costdata.pts - 1); i++)
                {
                    if ((opmw >= costdata.x[i]) && (opmw < costdata.x[i + 1]))
                    {
                        mw = (costdata.y[(i + 1)] - costdata.y[i]) / (costdata.x[i + 1] - costdata.x[i]);
                        outcost = (float)(opmw - costdata.x[i]) * mw + costdata.y[i];
                        return outcost;
                    }
                }
            }
            return (outcost);
        }
        /// <summary>
        /// Extrapolating below the first breakpoint can go negative, and this wrapper clamps such
        /// results to zero.
        /// </summary>
        private float ComputeGenPiecewise(double opmw, COSTDATA costdata)
        {
            float GenCost = 0;
            GenCost = GenPiecewise(opmw, costdata);
            if (GenCost < 0)
                GenCost = 0;
            return (GenCost);
        }
        /// <summary>
        /// Evaluates cost0 + x[0]*P + x[1]*P² + x[2]*e^(x[3]*P), with the x array holding
        /// coefficients rather than breakpoints. Example: 100, 10, 0.01, 0 at P = 100 gives 1200.
        /// With curve 1 and a fuel price of 3 this becomes 1.2*3 = 3.6.
        /// </summary>
        private float ComputeGenEquation(double opmw, COSTDATA costdata)
        {
            float a,b,c,d,e;
            float outcost = 0;
            float prof = costdata.fuelCost[costdata.profile];

            a = costdata.cost0;
            b = costdata.x[0];
            c = costdata.x[1];
            d = costdata.x[2];
            e = costdata.x[3];
            outcost = outcost +(float)(a + b * opmw + c * opmw * opmw + d * Math.Exp(e * opmw));
            if (costdata.curve == 1)//MMBTU
            {
                outcost = (outcost / 1000) * prof;
            }
            return (outcost);

        }
        /// <summary>
        /// Cost is |P - x[1]| times the slope, measured from a y value forced to zero. Example:
        /// x[1] = 50 and slope 2 at P = 30 give 40.
        /// </summary>
        private float ComputeGenVCurve(double opmw, COSTDATA costdata)
        {
            float slope;
            float outcost = 0;
            float prof = costdata.fuelCost[costdata.profile];
            
            slope = costdata.slop;
            costdata.y[1] = 0;

            if (opmw < costdata.x[1])
                outcost = (float)(costdata.x[1] - opmw) * slope + costdata.y[1];
            else
                outcost = (float)(opmw - costdata.x[1]) * slope + costdata.y[1];


            return (outcost);

        }
        /// <summary>
        /// Dispatches on the curve type after taking the absolute output. An unknown type costs 0.
        /// </summary>
        private float ComputeCostGenerator(double opmw, COSTDATA costdata)
        {
            float outcost = 0;
            if (opmw < 0)
                opmw = -opmw;

            switch (costdata.type)
            {
                case COSTCURVETYPE.PIECEWISE:
                    return (ComputeGenPiecewise(opmw, costdata));

                case COSTCURVETYPE.EQUATION:
                    return (ComputeGenEquation(opmw, costdata));

                case COSTCURVETYPE.V_CURVE:
                    return (ComputeGenVCurve(opmw, costdata));

                default:
                    outcost = 0;
                    return (outcost);
            }

        }
        /// <summary>
        /// Prices one non-base schedule against its tariff. It may substitute the group's net
        /// energy, adds the energy already recorded for this component and tariff so the bands
        /// apply to the running total, charges the marginal amount Cost(total) - Cost(prior) +
        /// Cost(overflow), and then records the new energy.
        /// </summary>
        private bool ComputeCostTariff(TARIFF_CLASS tariff, int export, float marketQuote)
        {
            RATE_STRUCT rate = new RATE_STRUCT();
            int ex = -1, iex = -1;
            double gmwh = 0, gmwh1 = 0;
            double mwh2 = 0, mwh3 = 0, mwh4 = 0, mwh5 = 0, mwh6 = 0;

            ImpMWCost = 0;
            ExpMWCost = 0;
            ImpWheelingCost = 0;
            ExpWheelingCost = 0;
            ImpUD1Cost = 0;
            ExpUD1Cost = 0;
            IniMWhImport = 0;
            IniMWhExport = 0;

            // Wheeling works on its own copies because it uses its own shared net, independent of
            // the energy substitution that follows.
            double tmwh1 = MWhImport;
            double tmwh2 = MWhExport;

            // Applies only to unquoted schedules in a group of more than one. The whole net goes
            // to the first schedule whose direction matches its sign. Mismatched or later
            // schedules get 0 on both sides. Example: net -2000 gives an import schedule MWhImport
            // 2000.
            if ((marketQuote == 0)&&(UseNetMWh(tariff.name, export, out iex, out gmwh)))
            {
                if (iex == 0)
                {

                    MWhImport = gmwh;
                    MWhExport = 0;
                }
                else
                {
                    MWhExport = gmwh;
                    MWhImport = 0;
                }
            }
            // Overwrites iex with the wheeling result. A nonzero shared wheeling net sets the
            // charge flag that DoCalc consumes.
            if (UseNetWheeling(tariff.name, export, out iex, out gmwh1))
            {
                if (iex == 0)
                {
                    tmwh1 = gmwh1;
                    tmwh2 = 0;
                }
                else
                {
                    tmwh2 = gmwh1;
                    tmwh1 = 0;
                }

                if (gmwh1 != 0)
                    calcTfCharge = 1;
            }
            
            // iex of -1 means no shared wheeling group applied, or its net was zero, and this also
            // sets the charge flag.
            if (iex == -1)
                calcTfCharge = 1;

            if (export == 0)
            {
                // Quoted or zero-energy schedules skip the lookup and count as the same direction.
                // With no stored record, ex is -1, which is then treated as the same direction.
                if ((marketQuote == 0) && (MWhImport != 0))
                    IniMWhImport = GerFromTariff(tariff.name, out ex);
                else
                    ex = export;
                if (ex == -1)
                    ex = export;
                // Same direction: prior energy is added to the current energy. Example: prior 3000
                // and current 2000 give MWhImport 5000, charged as C(5000) - C(3000).
                if (export == ex)
                {
                    MWhImport += IniMWhImport;
                    
                }
                else
                {
                    // Opposite direction: prior 3000 export against 5000 import gives -2000, so
                    // mwh2 = 2000, MWhImport = 3000 and Ini = 0. The charge is C(3000) + C(2000),
                    // and AddToTariff receives 5000.
                    IniMWhImport -= MWhImport;

                    if (IniMWhImport < 0)
                    {
                        mwh2 = -IniMWhImport;
                        MWhImport += IniMWhImport;
                        IniMWhImport = 0;
                    }
                    else
                    {
                        MWhImport += IniMWhImport;

                    }
                }
                /////////////Wheeling
                if (tmwh1 != 0)
                    mwh5 = GerFromWheeling(tariff.name, out ex);

                if (ex == -1)
                    ex = export;
                if (export == ex)
                {
                    tmwh1 += mwh5;

                }
                else
                {
                    mwh5 -= tmwh1;

                    if (mwh5 < 0)
                    {
                        // The wheeling overflow on the import side is stored in mwh3, which the
                        // import wheeling and UD1 charges below add back.
                        mwh3 = -mwh5;
                        tmwh1 += mwh5;
                        mwh5 = 0;
                    }
                    else
                    {
                        tmwh1 += mwh5;

                    }
                }
            }
            else
            {
                // Mirrors the import handling on the export side. Any overflow goes to mwh3, and
                // the wheeling overflow goes to mwh4.
                if ((marketQuote == 0) && (MWhExport != 0))
                    IniMWhExport = GerFromTariff(tariff.name, out ex);
                else
                    ex = export;
                if (ex == -1)
                    ex = export;
                if (export == ex)
                {
                    MWhExport += IniMWhExport;

                }
                else
                {
                    IniMWhExport -= MWhExport;

                    if (IniMWhExport < 0)
                    {
                        mwh3 = -IniMWhExport;
                        MWhExport += IniMWhExport;
                        IniMWhExport = 0;
                    }
                    else
                    {
                        MWhExport += IniMWhExport;

                    }
                }
                ////Wheeling
                if (tmwh2 != 0)
                    mwh6 = GerFromWheeling(tariff.name, out ex);

                if (ex == -1)
                    ex = export;
                if (export == ex)
                {
                    tmwh2 += mwh6;

                }
                else
                {
                    mwh6 -= tmwh2;

                    if (mwh6 < 0)
                    {
                        mwh4 = -mwh6;
                        tmwh2 += mwh6;
                        mwh6 = 0;
                    }
                    else
                    {
                        tmwh2 += mwh6;

                    }
                }
            }
            

            // The energy rate set follows tariff.tou, with FLAT using the maxPeak rates. A tou
            // value outside these four leaves both energy costs at zero.
            if (tariff.tou == (int)TOU_CONST.FLAT)
            {
                rate = AssignTariff(tariff.maxPeak);
                if (export == 0)
                {
                    ImpMWCost = ComputeCost(MWhImport, rate) - ComputeCost(IniMWhImport, rate) +
                      ComputeCost(mwh2, rate);
                }
                else
                {
                    ExpMWCost = ComputeCost(MWhExport, rate) - ComputeCost(IniMWhExport, rate) +
                      ComputeCost(mwh3, rate);
                }
            }
            else if (tariff.tou == (int)TOU_CONST.ON_PEAK)
            {
                rate = AssignTariff(tariff.onPeak);
                if (export == 0)
                {
                    ImpMWCost = ComputeCost(MWhImport, rate) - ComputeCost(IniMWhImport, rate) +
                       ComputeCost(mwh2, rate);
                }
                else
                {
                    ExpMWCost = ComputeCost(MWhExport, rate) - ComputeCost(IniMWhExport, rate) +
                      ComputeCost(mwh3, rate);
                }
            }
            else if (tariff.tou == (int)TOU_CONST.MID_PEAK)
            {
                rate = AssignTariff(tariff.midPeak);
                if (export == 0)
                {
                    ImpMWCost = ComputeCost(MWhImport, rate) - ComputeCost(IniMWhImport, rate)
                       + ComputeCost(mwh2, rate);
                }
                else
                {

                    ExpMWCost = ComputeCost(MWhExport, rate) - ComputeCost(IniMWhExport, rate) +
                      ComputeCost(mwh3, rate);
                }
            }
            else if (tariff.tou == (int)TOU_CONST.OFF_PEAK)
            {
                rate = AssignTariff(tariff.offPeak);
                if (export == 0)
                {
                    ImpMWCost = ComputeCost(MWhImport, rate) - ComputeCost(IniMWhImport, rate) +
                       ComputeCost(mwh2, rate);
                }
                else
                {
                    ExpMWCost = ComputeCost(MWhExport, rate) - ComputeCost(IniMWhExport, rate)
                       + ComputeCost(mwh3, rate);
                }
            }
            // Wheeling and user-defined charge 1 share the wheeling totals and apply the same
            // marginal formula with their own rate sets.
            rate = AssignTariff(tariff.wheeling);
            if (export == 0)
            {
                ImpWheelingCost = ComputeCost(tmwh1, rate) - ComputeCost(mwh5, rate)
                   + ComputeCost(mwh3, rate);
            }
            else
            {
                ExpWheelingCost = ComputeCost(tmwh2, rate) - ComputeCost(mwh6, rate)
                   + ComputeCost(mwh4, rate);
            }
            rate = AssignTariff(tariff.user1);
            if (export == 0)
            {
                ImpUD1Cost = ComputeCost(tmwh1, rate) - ComputeCost(mwh5, rate)
                   + ComputeCost(mwh3, rate);
            }
            else
            {
                ExpUD1Cost = ComputeCost(tmwh2, rate) - ComputeCost(mwh6, rate)
                   + ComputeCost(mwh4, rate);
            }
            // Quoted schedules are not added to the energy record but are added to the wheeling
            // record. AddToTariff ignores totals of zero or less.
            if (marketQuote == 0)
            {

                if (export == 0)
                    AddToTariff(tariff.name, MWhImport + mwh2 - IniMWhImport, export);
                else
                    AddToTariff(tariff.name, MWhExport + mwh3 - IniMWhExport, export);
            }

            if (export == 0)
                AddToWheeling(tariff.name, tmwh1 + mwh3 - mwh5, export);
            else
                AddToWheeling(tariff.name, tmwh2 + mwh4 - mwh6, export);
            return true;
        }
        /// <summary>
        /// Base-schedule counterpart of ComputeCostTariff. It has no shared-net substitution and is
        /// gated by the validity flags. It also prices max, on-peak or off-peak demand by TOU,
        /// var-demand with UD3, UD2, and the energy-rate coefficients. A nonzero demand that prices
        /// to zero sets the matching demand flag to -1.
        /// </summary>
        private bool ComputeCostBaseTariff(TARIFF_CLASS tariff, int export, int BaseOnly, out float C1p, out float C0p, double marketQuote)
        {
            RATE_STRUCT rate = new RATE_STRUCT();
            int ex = -1;
            double mwh2 = 0, mwh3 = 0, mwh4 = 0, mwh5 = 0, mwh6 = 0;
            C1p = 0;
            C0p = 0;




            // Demand-related costs are reset too, so ProcessBase's comparisons see only this base
            // schedule's values.
            ImpMWCost = 0;
            ExpMWCost = 0;
            ImpWheelingCost = 0;
            ExpWheelingCost = 0;
            ImpUD1Cost = 0;
            ExpUD1Cost = 0;
            IniMWhImport = 0;
            IniMWhExport = 0;
            MaxDemandCost = 0;
            OnDemandCost = 0;
            OffDemandCost = 0;
            MvarDCost = 0;
            UD2Cost = 0;
            UD3Cost = 0;

            double tmwh1 = MWhImport;
            double tmwh2 = MWhExport;
            // An import-model schedule with an invalid import reading takes the export branch when
            // the export reading is valid.
            if ((export == 0)&&isImportGood)
            {
                if ((marketQuote == 0) && (MWhImport != 0))
                    IniMWhImport = GerFromTariff(tariff.name, out ex);
                else
                    ex = export;
                if (ex == -1)
                    ex = export;
                if (export == ex)
                {
                    MWhImport += IniMWhImport;

                }
                else
                {
                    IniMWhImport -= MWhImport;

                    if (IniMWhImport < 0)
                    {
                        mwh2 = -IniMWhImport;
                        MWhImport += IniMWhImport;
                        IniMWhImport = 0;
                    }
                    else
                    {
                        MWhImport += IniMWhImport;

                    }
                }
                /////////////Wheeling
                if (tmwh1 != 0)
                    mwh5 = GerFromWheeling(tariff.name, out ex);

                if (ex == -1)
                    ex = export;
                if (export == ex)
                {
                    tmwh1 += mwh5;

                }
                else
                {
                    mwh5 -= tmwh1;

                    if (mwh5 < 0)
                    {
                        mwh3 = -mwh5;
                        tmwh1 += mwh5;
                        mwh5 = 0;
                    }
                    else
                    {
                        tmwh1 += mwh5;

                    }
                }
            }
            else if (isExportGood)
            {
                if ((marketQuote == 0) && (MWhExport != 0))
                    IniMWhExport = GerFromTariff(tariff.name, out ex);
                else
                    ex = export;
                if (ex == -1)
                    ex = export;
                if (export == ex)
                {
                    MWhExport += IniMWhExport;

                }
                else
                {
                    IniMWhExport -= MWhExport;

                    if (IniMWhExport < 0)
                    {
                        mwh3 = -IniMWhExport;
                        MWhExport += IniMWhExport;
                        IniMWhExport = 0;
                    }
                    else
                    {
                        MWhExport += IniMWhExport;

                    }
                }
                ////Wheeling
                if (tmwh2 != 0)
                    mwh6 = GerFromWheeling(tariff.name, out ex);

                if (ex == -1)
                    ex = export;
                if (export == ex)
                {
                    tmwh2 += mwh6;

                }
                else
                {
                    mwh6 -= tmwh2;

                    if (mwh6 < 0)
                    {
                        mwh4 = -mwh6;
                        tmwh2 += mwh6;
                        mwh6 = 0;
                    }
                    else
                    {
                        tmwh2 += mwh6;

                    }
                }
            }





            if (tariff.tou == (int)TOU_CONST.FLAT)
            {
                
                rate = AssignTariff(tariff.maxPeak);

                if ((export == 0) && isImportGood)
                {
                    ImpMWCost = ComputeCost(MWhImport, rate) - ComputeCost(IniMWhImport, rate) +
                      ComputeCost(mwh2, rate);
                }
                else if (isExportGood)
                {
                    ExpMWCost = ComputeCost(MWhExport, rate) - ComputeCost(IniMWhExport, rate) +
                      ComputeCost(mwh3, rate);
                }
                // Coefficients come from the energy rate bands. For FLAT, demand uses the
                // maxDemand rates, for ON_PEAK onDemand, and for MID_PEAK and OFF_PEAK offDemand.
                ComputerCoefficents(rate, out C1p, out C0p);
                if (MWd != -1)
                {
                    rate = AssignTariff(tariff.maxDemand);
                    MaxDemandCost = ComputeCost(MWd, rate);
                    if ((MaxDemandCost == 0) && (MWd !=0))
                        MaxDemand = -1;
                }
            }
            if (tariff.tou == (int)TOU_CONST.ON_PEAK)
            {
                rate = AssignTariff(tariff.onPeak);
                if ((export == 0) && isImportGood)
                {
                    ImpMWCost = ComputeCost(MWhImport, rate) - ComputeCost(IniMWhImport, rate) +
                       ComputeCost(mwh2, rate);

                }
                else if (isExportGood)
                {
                    ExpMWCost = ComputeCost(MWhExport, rate) - ComputeCost(IniMWhExport, rate) +
                      ComputeCost(mwh3, rate);

                }
                ComputerCoefficents(rate, out C1p, out C0p);
                if (MWd != -1)
                {
                    rate = AssignTariff(tariff.onDemand);
                    OnDemandCost = ComputeCost(MWd, rate);
                    if ((OnDemandCost == 0) && (MWd != 0))
                        OnDemand = -1;
                }
            }
            else if (tariff.tou == (int)TOU_CONST.MID_PEAK)
            {
                rate = AssignTariff(tariff.midPeak);
                if ((export == 0) && isImportGood)
                {
                    ImpMWCost = ComputeCost(MWhImport, rate) - ComputeCost(IniMWhImport, rate)
                       + ComputeCost(mwh2, rate);
                }
                else if (isExportGood)
                {

                    ExpMWCost = ComputeCost(MWhExport, rate) - ComputeCost(IniMWhExport, rate) +
                      ComputeCost(mwh3, rate);
                }
                ComputerCoefficents(rate, out C1p, out C0p);
                if (MWd != -1)
                {
                    rate = AssignTariff(tariff.offDemand);
                    OffDemandCost = ComputeCost(MWd, rate);
                    if ((OffDemandCost == 0) && (MWd != 0))
                        OffDemand = -1;
                }
            }
            else if (tariff.tou == (int)TOU_CONST.OFF_PEAK)
            {
                rate = AssignTariff(tariff.offPeak);
                if ((export == 0) && isImportGood)
                {
                    ImpMWCost = ComputeCost(MWhImport, rate) - ComputeCost(IniMWhImport, rate) +
                       ComputeCost(mwh2, rate);
                }
                else if (isExportGood)
                {
                    ExpMWCost = ComputeCost(MWhExport, rate) - ComputeCost(IniMWhExport, rate)
                       + ComputeCost(mwh3, rate);
                }
                ComputerCoefficents(rate, out C1p, out C0p);

                if (MWd != -1)
                {
                    rate = AssignTariff(tariff.offDemand);
                    OffDemandCost = ComputeCost(MWd, rate);
                    OffDemandCost = ComputeCost(MWd, rate);
                    if ((OffDemandCost == 0) && (MWd !=0))
                        OffDemand = -1;
                }
            }
            rate = AssignTariff(tariff.wheeling);
            if ((export == 0) && isImportGood)
            {
                ImpWheelingCost = ComputeCost(tmwh1, rate) - ComputeCost(mwh5, rate)
                   + ComputeCost(mwh3, rate);
            }
            else if (isExportGood)
            {
                ExpWheelingCost = ComputeCost(tmwh2, rate) - ComputeCost(mwh6, rate)
                   + ComputeCost(mwh4, rate);
            }
            rate = AssignTariff(tariff.user1);
            if ((export == 0) && isImportGood)
            {
                ImpUD1Cost = ComputeCost(tmwh1, rate) - ComputeCost(mwh5, rate)
                   + ComputeCost(mwh3, rate);
            }
            else if (isExportGood)
            {
                ExpUD1Cost = ComputeCost(tmwh2, rate) - ComputeCost(mwh6, rate)
                   + ComputeCost(mwh4, rate);
            }
            // Reactive demand is charged under two rate sets, varDemand and user3, and real demand
            // additionally under user2. A reading of -1 skips these charges.
            if (MvarD != -1)
            {
                rate = AssignTariff(tariff.varDemand);
                MvarDCost = ComputeCost(MvarD, rate);
                rate = AssignTariff(tariff.user3);
                UD3Cost = ComputeCost(MvarD, rate);
            }
            if(MWd != -1)
            {
                rate = AssignTariff(tariff.user2);
                UD2Cost = ComputeCost(MWd, rate);
            }
            if (marketQuote == 0)
            {
                if ((export == 0) && isImportGood)
                    AddToTariff(tariff.name, MWhImport + mwh2 - IniMWhImport, export);
                else if(isExportGood)
                    AddToTariff(tariff.name, MWhExport + mwh3 - IniMWhExport, export);
            }
            if ((export == 0) && isImportGood)
                AddToWheeling(tariff.name, tmwh1 + mwh3 - mwh5, export);
            else if(isExportGood)
                AddToWheeling(tariff.name, tmwh2 + mwh4 - mwh6, export);

            return true;
        }
        /// <summary>
        /// Cumulative block pricing: limits are running thresholds, and each band's rate applies to
        /// the energy inside it. A zero limit ends the list. If that band's rate is nonzero it
        /// covers everything above, otherwise energy above is not charged. Example: limit1 100,
        /// rate1 2, limit2 0, rate2 1 at 150 gives 250, or 200 if rate2 is 0.
        /// </summary>
        private float ComputeCost(double opMW, RATE_STRUCT rate)
        {
            float outCost = 0;

            // A zero first limit makes the tariff a single flat rate for every amount, including
            // negative amounts.
            if (rate.limit1 == 0)
            {
                outCost = (float)opMW * rate.rate1;
                return outCost;
            }

            if (opMW <= (rate.limit1))
            {
                outCost = (float)opMW * rate.rate1;
                return outCost;
            }

            if((rate.limit2 == 0) && (rate.rate2 == 0))
            {
                outCost = (float)(rate.limit1 * rate.rate1);
                return outCost;
            }
            else if ((rate.limit2 == 0) && (rate.rate2 != 0))
            {
                outCost = (float)(rate.limit1 * rate.rate1 +
                (opMW - rate.limit1)*rate.rate2);
                return outCost;
            }
            else if (opMW <= (rate.limit2))
            {
                outCost = (float)(rate.limit1 * rate.rate1 +
                (opMW - rate.limit1) * rate.rate2);
                return outCost;

            }
            if ((rate.limit3 == 0) && (rate.rate3 == 0))
            {
                outCost = (float)(rate.limit1 * rate.rate1 +
                (rate.limit2 - rate.limit1) * rate.rate2);
                return outCost;
            }
            else if ((rate.limit3 == 0) && (rate.rate3 != 0))
            {
                outCost = (float)(rate.limit1 * rate.rate1 +
                (rate.limit2 - rate.limit1) * rate.rate2 + 
                (opMW - rate.limit2) * rate.rate3);
                return outCost;
            }
            else if (opMW <= (rate.limit3))
            { 
                outCost = (float)(rate.limit1 * rate.rate1 +
                (rate.limit2 - rate.limit1) * rate.rate2 + 
                (opMW - rate.limit2) * rate.rate3);
                return outCost;

            }
            if ((rate.limit4 == 0) && (rate.rate4 == 0))
            {
                outCost = (rate.limit1 * rate.rate1 +
                (rate.limit2 - rate.limit1) * rate.rate2 + 
                (rate.limit3 - rate.limit2) * rate.rate3);
                return outCost;
            }
            else if ((rate.limit4 == 0) && (rate.rate4 != 0))
            {
                outCost = (float)(rate.limit1 * rate.rate1 +
                (rate.limit2 - rate.limit1) * rate.rate2 + 
                (rate.limit3 - rate.limit2) * rate.rate3 +
                (opMW - rate.limit3) * rate.rate4);
                return outCost;
            }
            else if (opMW <= (rate.limit4))
            {
                outCost = (float)(rate.limit1 * rate.rate1 +
                (rate.limit2 - rate.limit1) * rate.rate2 + 
                (rate.limit3 - rate.limit2) * rate.rate3 +
                (opMW - rate.limit3) * rate.rate4);
                return outCost;

            }
            if ((rate.limit5 == 0) && (rate.rate5 == 0))
            {
                outCost = (float)(rate.limit1 * rate.rate1 +
                (rate.limit2 - rate.limit1) * rate.rate2 + 
                (rate.limit3 - rate.limit2) * rate.rate3 +
                (rate.limit4 - rate.limit3) * rate.rate4);
                return outCost;
            }
            else if ((rate.limit5 == 0) && (rate.rate5 != 0))
            {
                outCost = (float)(rate.limit1 * rate.rate1 +
                (rate.limit2 - rate.limit1) * rate.rate2 + 
                (rate.limit3 - rate.limit2) * rate.rate3 +
                (rate.limit4 - rate.limit3) * rate.rate4 +
                (opMW - rate.limit4) * rate.rate5);
                return outCost;
            }
            else if (opMW <= (rate.limit5))
            {
                outCost = (float)(rate.limit1 * rate.rate1 +
                (rate.limit2 - rate.limit1) * rate.rate2 + 
                (rate.limit3 - rate.limit2) * rate.rate3 +
                (rate.limit4 - rate.limit3) * rate.rate4 +
                (opMW - rate.limit4) * rate.rate5);
                return outCost;

            }
            else if (opMW > (rate.limit5))
            {
                // Above the fifth limit, rate6 applies to the remainder. It is the only band that
                // has no limit field.
                outCost = (float)(rate.limit1 * rate.rate1 +
                (rate.limit2 - rate.limit1) * rate.rate2 + 
                (rate.limit3 - rate.limit2) * rate.rate3 +
                (rate.limit4 - rate.limit3) * rate.rate4 +
                (rate.limit5 - rate.limit4) * rate.rate5 +
                (opMW - rate.limit5) * rate.rate6);
                return outCost;
            }
        
            return outCost;
        }
        /// <summary>
        /// C0p is the first-band rate. C1p averages the active band rates over six slots, giving
        /// the open-ended last rate the leftover weight. Example: rate1 2 and an open rate2 1 give
        /// (2 + 5*1)/6 = 1.1667. With five closed bands and rate6 zero, C1p stays 0.
        /// </summary>
        private bool ComputerCoefficents(RATE_STRUCT rate, out float C1p, out float C0p)
        {
            C0p = rate.rate1;
            C1p = 0;
            if ((rate.limit1 == 0) && (rate.rate1 == 0))
            {
                C1p = 0;
                return true;
            }
            else if ((rate.limit1 == 0) && (rate.rate1 != 0))
            {
                C1p = rate.rate1;
                return true;
            }
            else if ((rate.limit2 == 0) && (rate.rate2 == 0))
            {
                C1p = rate.rate1;
                return true;
            }
            else if ((rate.limit2 == 0) && (rate.rate2 != 0))
            {
                C1p = (rate.rate1 + rate.rate2 * 5) / 6;
                return true;

            }
            if ((rate.limit3 == 0) && (rate.rate3 == 0))
            {
                C1p = (rate.rate1 + rate.rate2) / 2;
                return true;
            }
            else if ((rate.limit3 == 0) && (rate.rate3 != 0))
            {
                C1p = (rate.rate1 + rate.rate2 + rate.rate3 * 4) / 6;
                return true;
            }
            else if ((rate.limit4 == 0) && (rate.rate4 == 0))
            {
                C1p = (rate.rate1 + rate.rate2 + rate.rate3) / 3;
                return true;
            }
            else if ((rate.limit4 == 0) && (rate.rate4 != 0))
            {
                C1p = (rate.rate1 + rate.rate2 + rate.rate3 + rate.rate4 * 3) / 6;
                return true;

            }
             if ((rate.limit5 == 0) && (rate.rate5 == 0))
            {
                C1p = (rate.rate1 + rate.rate2 + rate.rate3 + rate.rate4) / 4;
                return true;
            }
            else if ((rate.limit5 == 0) && (rate.rate5 != 0))
            {
                C1p = (rate.rate1 + rate.rate2 + rate.rate3 + rate.rate4 + rate.rate5 * 2) / 6;
                return true;

            }
            else if (rate.rate6 != 0)
            {
                 C1p = (rate.rate1 + rate.rate2 + rate.rate3 + rate.rate4 + rate.rate5 + rate.rate6) / 6;
                return true;

            }
        
            return true;
        }
        /// <summary>
        /// Scales the incremental costs yinc[1..19] in place by profile 0's fuel price. C0p becomes
        /// yinc[1], and C1p is the mean of yinc[1..k-1], where k is the highest index from 19 down
        /// to 3 with x[k] &gt; 0. Both arrays need at least 20 entries. It returns false only when
        /// yinc is null.
        /// </summary>
        private bool ComputerGenCoefficents(COSTDATA costdata, out float C1p, out float C0p)
        {
            float Sum = 0;
            if (costdata.yinc == null)
            {
                C1p = C0p = 0;
                return false;
            }
            for (int i = 1; i < 20; i++)
            {
                costdata.yinc[i] = costdata.yinc[i] * costdata.fuelCost[0];
            }
            C0p = costdata.yinc[1];

            if (costdata.x[19] > 0)
            {
                for (int i = 1; i < 19; i++)
                    Sum += costdata.yinc[i];
                // Example: if x[4] is the highest positive breakpoint, C1p is
                // (yinc[1]+yinc[2]+yinc[3])/3.
                C1p = Sum / 18;
            }
            else if (costdata.x[18] > 0)
            {
                for (int i = 1; i < 18; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 17;
            }
            else if (costdata.x[17] > 0)
            {
                for(int i = 1; i<17; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 16;
            }
            else if (costdata.x[16] > 0)
            {
                for (int i = 1; i < 16; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 15;
            }
            else if (costdata.x[15] > 0)
            {
                for (int i = 1; i < 15; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 14;
            }
            else if (costdata.x[14] > 0)
            {
                for (int i = 1; i < 14; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 13;

            }
            else if (costdata.x[13] > 0)
            {
                for (int i = 1; i < 13; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 12;
            }
            else if (costdata.x[12] > 0)
            {
                for (int i = 1; i < 12; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 11;
            }
            else if (costdata.x[11] > 0)
            {
                for (int i = 1; i < 11; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 10;
            }
            else if (costdata.x[10] > 0)
            {
                for (int i = 1; i < 10; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 9;
            }
            else if (costdata.x[9] > 0)
            {
                for (int i = 1; i < 9; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 8;
            }
            else if (costdata.x[8] > 0)
            {
                for (int i = 1; i < 8; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 7;
            }
            else if (costdata.x[7] > 0)
            {
                for (int i = 1; i < 7; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 6;

            }
            else if (costdata.x[6] > 0)
            {
                for (int i = 1; i < 6; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 5;

            }
            else if (costdata.x[5] > 0)
            {
                for (int i = 1; i < 5; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 4;

            }
            else if (costdata.x[4] > 0)
            {
                for (int i = 1; i < 4; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 3;
            }
            else if (costdata.x[3] > 0)
            {
                for (int i = 1; i < 3; i++)
                    Sum += costdata.yinc[i];
                C1p = Sum / 2;

            }
            else if (costdata.x[2] > 0)
            {
                C1p = costdata.yinc[1];
            }
            else
                C1p = 0;




            return true;
        }
        /// <summary>
        /// Looks up the energy already recorded for this component and tariff, with direction 0 for
        /// import and 1 for export. Both a missing dictionary and a missing key give 0 with
        /// direction -1. The direction dictionary must hold every key that the energy dictionary
        /// holds.
        /// </summary>
        private double GerFromTariff(string tariffID, out int export)
        {
            string name = m_MName + '_' + tariffID;

            if (m_tariffMWh == null)
            {   
                export = -1;
                return 0;
            }
            else if (m_tariffMWh.ContainsKey(name))
            {
                export = m_tariffDirect[name];
                return m_tariffMWh[name];
            }
            else
            {
                export = -1;
                return 0;
            }
        }
        /// <summary>
        /// Wheeling counterpart of GerFromTariff, reading the wheeling dictionaries under the same
        /// key format and the same -1 convention.
        /// </summary>
        private double GerFromWheeling(string tariffID, out int export)
        {
            string name = m_MName + '_' + tariffID;

            if (m_WheelingMWh == null)
            {
                export = -1;
                return 0;
            }
            else if (m_WheelingMWh.ContainsKey(name))
            {
                export = m_WheelingDirect[name];
                return m_WheelingMWh[name];
            }
            else
            {
                export = -1;
                return 0;
            }
        }
        /// <summary>
        /// Records newly charged energy. Same direction adds. Opposite direction subtracts, and if
        /// the result goes negative it takes the new direction. Example: 3000 export then 5000
        /// import gives 2000 import. Amounts of zero or less are ignored. A result of exactly zero
        /// keeps the old direction.
        /// </summary>
        private void AddToTariff(string tariffID, double MWh, int export)
        {
            string name = m_MName + '_' + tariffID;

            if (MWh <= 0)
                return;
            if (m_tariffMWh == null)
            {
                m_tariffMWh = new Dictionary<string, double>();
                // An existing direction dictionary is kept when only the energy dictionary was
                // missing, and the indexer then overwrites any stale entry for this key.
                if (m_tariffDirect == null)
                    m_tariffDirect = new Dictionary<string, int>();
                m_tariffMWh.Add(name, MWh);
                m_tariffDirect[name] = export;
                return;
            }

            if (m_tariffMWh.ContainsKey(name))
            {
                if (m_tariffDirect[name] == export)
                    m_tariffMWh[name] = m_tariffMWh[name] + MWh;
                else
                {
                    m_tariffMWh[name] = m_tariffMWh[name] - MWh;

                    if (m_tariffMWh[name] < 0)
                    {
                        m_tariffMWh[name] = -m_tariffMWh[name];
                        m_tariffDirect[name] = export;
                    }
                }
            }
            else
            {
                // Dictionary.Add throws if the direction dictionary already holds this key, so the
                // two dictionaries must stay in step.
                m_tariffMWh.Add(name, MWh);
                m_tariffDirect.Add(name, export);
            }



        }
        /// <summary>
        /// Wheeling counterpart of AddToTariff, with the same netting and direction-flip rule on
        /// the wheeling dictionaries.
        /// </summary>
        private void AddToWheeling(string tariffID, double MWh, int export)
        {
            string name = m_MName + '_' + tariffID;

            if (MWh <= 0)
                return;
            if (m_WheelingMWh == null)
            {
                m_WheelingMWh = new Dictionary<string, double>();
                if (m_WheelingDirect == null)
                    m_WheelingDirect = new Dictionary<string, int>();
                m_WheelingMWh.Add(name, MWh);
                m_WheelingDirect[name] = export;
                return;
            }

            if (m_WheelingMWh.ContainsKey(name))
            {
                if (m_WheelingDirect[name] == export)
                    m_WheelingMWh[name] = m_WheelingMWh[name] + MWh;
                else
                {
                    m_WheelingMWh[name] = m_WheelingMWh[name] - MWh;

                    if (m_WheelingMWh[name] < 0)
                    {
                        m_WheelingMWh[name] = -m_WheelingMWh[name];
                        m_WheelingDirect[name] = export;
                    }
                }
            }
            else
            {
                m_WheelingMWh.Add(name, MWh);
                m_WheelingDirect.Add(name, export);
            }



        }

        /// <summary>
        /// Copies the five limits and six rates from the ZentaRa tariff type into the local
        /// RATE_STRUCT that ComputeCost and ComputerCoefficents read.
        /// </summary>
        private RATE_STRUCT AssignTariff(ZentaRa.SeasonTariff.RATE_STRUCT usage)
        {
            RATE_STRUCT ltariff = new RATE_STRUCT();
            ltariff.limit1 = usage.limit1;
            ltariff.limit2 = usage.limit2;
            ltariff.limit3 = usage.limit3;
            ltariff.limit4 = usage.limit4;
            ltariff.limit5 = usage.limit5;
            ltariff.rate1 = usage.rate1;
            ltariff.rate2 = usage.rate2;
            ltariff.rate3 = usage.rate3;
            ltariff.rate4 = usage.rate4;
            ltariff.rate5 = usage.rate5;
            ltariff.rate6 = usage.rate6;

            return ltariff;
        }
        /// <summary>
        /// Groups schedules by tariff name with a linear search. Energy is scaled by 1000 and
        /// summed, and SharedNumber counts the members. Only groups with more than one member
        /// affect UseNetMWh.
        /// </summary>
        private void AddSharedTarrif(string Tname, double ExpMWh)
        {

            double exp = ExpMWh * 1000;
            
            for(int i =0; i < SharedTarrifs.Count;i++)
            {
                if (SharedTarrifs[i].tName == Tname)
                {
                    SharedTarrifs[i].AddMWh(exp);
                    SharedTarrifs[i].AddNumber();
                    return;
                }
            }
            SHAREDTARRIF shared = new SHAREDTARRIF();
            shared.tName = Tname;
            shared.netExport = exp;
            shared.SharedNumber = 1;
            shared.processed = false;
            SharedTarrifs.Add(shared);
        }
        /// <summary>
        /// Builds the wheeling groups the same way. UseNetWheeling and NotCalculated read these
        /// entries.
        /// </summary>
        private void AddSTWheeling(string Tname, double ExpMWh)
        {

            double exp = ExpMWh * 1000;

            for (int i = 0; i < STWheeling.Count; i++)
            {
                if (STWheeling[i].tName == Tname)
                {
                    STWheeling[i].AddMWh(exp);
                    STWheeling[i].AddNumber();
                    return;
                }
            }
            SHAREDTARRIF shared = new SHAREDTARRIF();
            shared.tName = Tname;
            shared.netExport = exp;
            shared.SharedNumber = 1;
            shared.processed = false;
            STWheeling.Add(shared);
        }
        /// <summary>
        /// Returns false with ex -1 when the tariff has no group or a one-member group. An already
        /// processed group yields ex 1 and net 0. A sign matching the schedule's direction hands
        /// over the whole net and marks the group. A zero net gives ex -1 and marks it. A mismatch
        /// gives ex -2 without marking, so a later matching schedule can still take the net.
        /// </summary>
        private bool UseNetMWh(string name, int export, out int ex, out double net)
        {
            foreach (SHAREDTARRIF shar in SharedTarrifs)
            {
                if ((shar.tName == name) && (shar.SharedNumber > 1))
                {
                    if (shar.processed)
                    {
                        ex = 1;
                        net = 0;
                        return true;
                    }
                    else if ((shar.netExport > 0) && (export != 0))
                    {
                        ex = 1;
                        net = shar.netExport;
                        shar.processed = true;

                    }
                    else if ((shar.netExport < 0) && (export == 0))
                    {
                        ex = 0;
                        net = -shar.netExport;
                        shar.processed = true;
                    }
                    else
                    {
                        ex = -2;
                        net = 0;
                        if (shar.netExport == 0)
                        {
                            ex = -1;
                            shar.processed = true;

                        }
                    }

                    return true;
                }
            }
            ex = -1;
            net = 0;
            return false;
        }
        /// <summary>
        /// Same decision rules as UseNetMWh, applied to the wheeling groups. Its processed marks
        /// are what NotCalculated later checks.
        /// </summary>
        private bool UseNetWheeling(string name, int export, out int ex, out double net)
        {
            foreach (SHAREDTARRIF shar in STWheeling)
            {
                if ((shar.tName == name) && (shar.SharedNumber > 1))
                {
                    if (shar.processed)
                    {
                        ex = 1;
                        net = 0;
                        return true;
                    }
                    else if ((shar.netExport > 0) && (export != 0))
                    {
                        ex = 1;
                        net = shar.netExport;
                        shar.processed = true;

                    }
                    else if ((shar.netExport < 0) && (export == 0))
                    {
                        ex = 0;
                        net = -shar.netExport;
                        shar.processed = true;
                    }
                    else
                    {
                        ex = -2;
                        net = 0;
                        if (shar.netExport == 0)
                        {
                            ex = -1;
                            shar.processed = true;

                        }
                    }

                    return true;
                }
            }
            ex = -1;
            net = 0;
            return false;
        }
        /// <summary>
        /// True unless a processed wheeling group with this name exists. Only the wheeling list is
        /// consulted, not the energy list.
        /// </summary>
        private bool NotCalculated(string name)
        {
            foreach (SHAREDTARRIF shar in STWheeling)
            {
                if ((shar.tName == name) && (shar.processed == true))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Records "componentName_tariffName" in the caller's list and returns true only the first
        /// time, which limits each tariff charge to one write per list. The list received by DoCalc
        /// must not be null.
        /// </summary>
        private bool IsNeweTariff(string name)
        {
            string FulltName = m_MName + '_' + name;    

            if (!m_Tariffs.Contains(FulltName))
            {
                m_Tariffs.Add(FulltName);

                return true;
            }
            return false;
        }
        /// <summary>
        /// Read only by TestCalc, to derive its synthetic readings.
        /// </summary>
        private System.DateTime m_datatime;
        private bool m_bFirst;
        /// <summary>
        /// Validity of the import and export meter readings. DoCalc sets both to true, and
        /// ProcessBase can clear them.
        /// </summary>
        bool isImportGood, isExportGood;
        /// <summary>
        /// The current schedule's fresh curve copy, whose arrays the pricing methods scale in
        /// place.
        /// </summary>
        COSTDATA costdata;
        /// <summary>
        /// MWd and MvarD hold scaled demand or -1. MWhImport and MWhExport are the working energies
        /// passed between DoCalc, ProcessBase and the cost methods, and those methods modify them
        /// in place.
        /// </summary>
        double MWd, MWhImport, MWhExport, MvarD;
        /// <summary>
        /// Energy already recorded for the tariff, as returned by GerFromTariff, and subtracted to
        /// get the marginal charge.
        /// </summary>
        double IniMWhImport, IniMWhExport;

        /// <summary>
        /// Cost results written by ComputeCostTariff or ComputeCostBaseTariff and copied into
        /// eaCost right after each call.
        /// </summary>
        float ExpMWCost;
        float ExpUD1Cost;
        float ExpWheelingCost;
        float ImpMWCost;
        float ImpUD1Cost;
        float ImpWheelingCost;
        float MvarDCost;
        float OffDemandCost;
        float OnDemandCost;
        float MaxDemandCost;
        float UD2Cost;
        float UD3Cost;



        /// <summary>
        /// Set to -1 when a nonzero demand prices to zero, which tells SetMaxDemandCost which TOU
        /// field should receive the demand value.
        /// </summary>
        float MaxDemand, OnDemand, OffDemand;
        /// <summary>
        /// Largest costs kept so far in one DoCalc call. SetMaxDemandCost uses them to zero every
        /// smaller cost.
        /// </summary>
        float MvarDCostMax, DemandCostMax, UD2CostMax, UD3CostMax;
        /// <summary>
        /// Keyed "componentName_tariffName" and replaced by the caller's containers on each DoCalc
        /// call, so shared dictionaries carry the running totals between components and calls.
        /// </summary>
        Dictionary<string, double> m_tariffMWh = null;
        Dictionary<string, int> m_tariffDirect = null;
        Dictionary<string, double> m_WheelingMWh = null;
        Dictionary<string, int> m_WheelingDirect = null;
        /// <summary>
        /// Replaced by the caller's list in DoCalc. TestCalc passes this same list back in.
        /// </summary>
        List<string> m_Tariffs = new List<string>();
        /// <summary>
        /// Set to 1 by ComputeCostTariff and cleared once charges are written. DoCalc does not
        /// reset it, so a leftover 1 carries into the next call.
        /// </summary>
        int calcTfCharge = 0;
        string m_MName;
        /// <summary>
        /// Created at the start of each DoCalc call by SumNonBase's caller and filled by
        /// SumNonBase. Both are null until DoCalc first runs.
        /// </summary>
        List<SHAREDTARRIF> SharedTarrifs = null;
        List<SHAREDTARRIF> STWheeling = null;
    }
}
