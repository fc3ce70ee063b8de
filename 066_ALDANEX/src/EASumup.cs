/*
 * Builds and merges per-element summaries of metered energy, demand and cost. Each EASumup is
 * seeded from one row by an Init method and then grown by the matching TotalUp or Accum method,
 * called once for each further row. Every quantity is a nullable float, and every merge treats
 * null as "nothing yet": the first non-null input is copied, and later inputs are added or kept by
 * maximum depending on the field. The monthly and weekly paths keep daily base cost as a maximum
 * per day in the cost record's day arrays and rebuild the total from those slots. InitToTotal
 * folds several schedule summaries into one hourly total through AddSchedules, then chooses a
 * single demand figure. FindByElement reads the static keyEle, so that key must be set before the
 * predicate runs.
 */
namespace ALDANEX {
    using System;
    using ZentaRa;
    using System.Collections.Generic;
    /// <summary>
    /// Accumulator for one element over a schedule or a period. Text fields identify the element
    /// and schedule, seventeen private nullable floats carry the measured quantities, and cost
    /// holds the money side with its own null checks. Each quantity is read through a property
    /// whose getter unwraps the nullable, so code must call the matching Is...Null method before
    /// reading. All merge methods in this class follow that check-then-read order.
    /// </summary>
    public class EASumup
    {

        /// <summary>
        /// Element key. Together with ScheduleName it decides equality in Equals, and FindByElement
        /// compares it with keyEle. The Init methods fill it from the row with surrounding white
        /// space trimmed, so keys taken from other sources must be trimmed the same way to match.
        /// </summary>
        public string ElementID = "";
        /// <summary>
        /// Holds either the trimmed schedule name from a schedule summary row or one of the fixed
        /// markers the Init methods assign ("__HOURLY-SUM", "__MONTHLY-SUM", "__DAILY-SUM",
        /// "__WEEKLY-SUM", "__YEARLY-SUM"). Because Equals compares this field, a period total
        /// never equals a per-schedule entry of the same element.
        /// </summary>
        public string ScheduleName = "";
        /// <summary>
        /// ScheduleType and ScheduleModel are copied from the row only when the row has them, so an
        /// empty string here means the source row had no value. None of the merge methods change
        /// them afterwards.
        /// </summary>
        public string ScheduleType = "";
        public string ScheduleModel = "";
        /// <summary>
        /// Starts at -99 and is never assigned by any method in this class, so it keeps that value
        /// unless code outside this class sets it.
        /// </summary>
        public short TOU = -99;
        /// <summary>
        /// Starts at 0. AddSchedules combines qualities with a bitwise AND, and InitToTotal treats
        /// 0 as "not yet set", replacing it with the next summary's value.
        /// </summary>
        public int Quality = 0;
        /// <summary>
        /// InitEASumup trims Zone, Area and Region. The hourly-row Init methods copy them exactly
        /// as the row gives them, and no merge method changes them later.
        /// </summary>
        public string Zone = "";
        public string Area = "";
        public string Region = "";
        /// <summary>
        /// Set from the first row, then cleared to null by every merge method once a row brings a
        /// different name, compared ignoring case. In the hourly and schedule row merges, a row
        /// with no name also clears it. Once null it stays null, because String.Compare orders null
        /// below any non-null string and equal to another null.
        /// </summary>
        public string MeterName = "";
        /// <summary>
        /// MType and Season keep the first row's value, because no merge method updates them. They
        /// are trimmed when set by an Init method.
        /// </summary>
        public string MType = "";
        public string Season = "";
        /// <summary>
        /// Shared by all instances. FindByElement compares ElementID against it, so it must hold
        /// the wanted element before that predicate is passed to a search.
        /// </summary>
        public static string keyEle;
        /// <summary>
        /// Cost record for this summary. Its fields have their own Is...Null checks and follow the
        /// same null-means-unset rule as the quantities here. The monthly and weekly
        /// daily-base-cost logic also uses its dailyCost and dailyCost1 arrays as per-day slots.
        /// </summary>
        public CALC_STRUCT cost = new CALC_STRUCT();
        /// <summary>
        /// Import energy split into max, on, mid and off periods, plus an unsplit value. Every
        /// merge method adds these across rows, so they grow as rows are folded in.
        /// </summary>
        private Nullable<float> impMaxMWh = null;
        private Nullable<float> impOnMWh = null;
        private Nullable<float> impMidMWh = null;
        private Nullable<float> impOffMWh = null;
        private Nullable<float> impNoTOU = null;
        /// <summary>
        /// Export energy, laid out like the import fields above and combined the same way, by
        /// summation.
        /// </summary>
        private Nullable<float> expMaxMWh = null;
        private Nullable<float> expOnMWh = null;
        private Nullable<float> expMidMWh = null;
        private Nullable<float> expOffMWh = null;
        private Nullable<float> expNoTOU = null;
        /// <summary>
        /// Import and export totals. Unlike the period energies, every merge method keeps the
        /// largest total it has seen instead of adding: folding rows with totals 40 and 55 leaves
        /// 55.
        /// </summary>
        private Nullable<float> impMWhTotal = null;
        private Nullable<float> expMWhTotal = null;
        /// <summary>
        /// Demand figures by period plus an unsplit value. The hourly-row merges keep the peak.
        /// AddSchedules, InitEASumup and the Accum methods ignore them, and InitToTotal sets at
        /// most one of them.
        /// </summary>
        private Nullable<float> maxMWD = null;
        private Nullable<float> onMWD = null;
        private Nullable<float> offMWD = null;
        private Nullable<float> mwDNoTOU = null;
        /// <summary>
        /// Reactive demand. Every merge method in this class keeps the largest value rather than a
        /// sum.
        /// </summary>
        private Nullable<float> mVarD = null;
        /// <summary>
        /// True while no max-period import energy is stored. The merge methods use it to choose
        /// between copying the first value and combining with the stored one.
        /// </summary>
        public bool IsImpMaxMWhNull() {
            if ((this.impMaxMWh == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Returns the field to the unset state, so the next merge copies its input instead of
        /// adding to the old value.
        /// </summary>
        public void SetImpMaxMWhNull() {
            this.impMaxMWh = null;
        }
        
        /// <summary>
        /// The getter unwraps the nullable, so reading it while unset throws
        /// InvalidOperationException; call IsImpMaxMWhNull first. Assigning any float marks the
        /// value as present.
        /// </summary>
        public float ImpMaxMWh {
            get {
                return this.impMaxMWh.Value;
            }
            set {
                this.impMaxMWh = value;
            }
        }

        /// <summary>
        /// Unset check for on-period import energy, used by every merge before it reads ImpOnMWh.
        /// </summary>
        public bool IsImpOnMWhNull() {
            if ((this.impOnMWh == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears on-period import energy, so the next merge copies rather than sums.
        /// </summary>
        public void SetImpOnMWhNull() {
            this.impOnMWh = null;
        }
        
        /// <summary>
        /// Reading while unset throws, because the getter takes .Value; assigning stores a present
        /// value.
        /// </summary>
        public float ImpOnMWh {
            get {
                return this.impOnMWh.Value;
            }
            set {
                this.impOnMWh = value;
            }
        }
        
        /// <summary>
        /// Unset check for mid-period import energy.
        /// </summary>
        public bool IsImpMidMWhNull() {
            if ((this.impMidMWh == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears only the mid-period import energy; every other field keeps its value.
        /// </summary>
        public void SetNull() {
            this.impMidMWh = null;
        }
        
        /// <summary>
        /// The getter throws when the mid-period value is unset, so check IsImpMidMWhNull first.
        /// </summary>
        public float ImpMidMWh {
            get {
                return this.impMidMWh.Value;
            }
            set {
                this.impMidMWh = value;
            }
        }
        
        /// <summary>
        /// Unset check for off-period import energy.
        /// </summary>
        public bool IsImpOffMWhNull() {
            if ((this.impOffMWh == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears off-period import energy back to unset.
        /// </summary>
        public void SetImpOffMWhNull() {
            this.impOffMWh = null;
        }
        
        /// <summary>
        /// The getter unwraps the nullable and throws if nothing has been stored.
        /// </summary>
        public float ImpOffMWh {
            get {
                return this.impOffMWh.Value;
            }
            set {
                this.impOffMWh = value;
            }
        }
        
        /// <summary>
        /// Unset check for import energy not split by time-of-use period.
        /// </summary>
        public bool IsImpNoTOUNull() {
            if ((this.impNoTOU == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears the unsplit import energy.
        /// </summary>
        public void SetImpNoTOUNull() {
            this.impNoTOU = null;
        }
        
        /// <summary>
        /// Read only after IsImpNoTOUNull returns false; otherwise .Value throws.
        /// </summary>
        public float ImpNoTOU {
            get {
                return this.impNoTOU.Value;
            }
            set {
                this.impNoTOU = value;
            }
        }
        
        /// <summary>
        /// Unset check for max-period export energy.
        /// </summary>
        public bool IsExpMaxMWhNull() {
            if ((this.expMaxMWh == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears max-period export energy.
        /// </summary>
        public void SetExpMaxMWhNull() {
            this.expMaxMWh = null;
        }
        
        /// <summary>
        /// The getter throws when unset; assigning marks the export value as present.
        /// </summary>
        public float ExpMaxMWh {
            get {
                return this.expMaxMWh.Value;
            }
            set {
                this.expMaxMWh = value;
            }
        }
        
        /// <summary>
        /// Unset check for on-period export energy.
        /// </summary>
        public bool IsExpOnMWhNull() {
            if ((this.expOnMWh == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears on-period export energy.
        /// </summary>
        public void SetExpOnMWhNull() {
            this.expOnMWh = null;
        }
        
        /// <summary>
        /// Unwraps the stored on-period export value; an unset field makes the getter throw.
        /// </summary>
        public float ExpOnMWh {
            get {
                return this.expOnMWh.Value;
            }
            set {
                this.expOnMWh = value;
            }
        }
        
        /// <summary>
        /// Unset check for mid-period export energy.
        /// </summary>
        public bool IsExpMidMWhNull() {
            if ((this.expMidMWh == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears mid-period export energy.
        /// </summary>
        public void SetExpMidMWhNull() {
            this.expMidMWh = null;
        }
        
        /// <summary>
        /// The getter throws when unset, like every quantity property here.
        /// </summary>
        public float ExpMidMWh {
            get {
                return this.expMidMWh.Value;
            }
            set {
                this.expMidMWh = value;
            }
        }
        
        /// <summary>
        /// Unset check for off-period export energy.
        /// </summary>
        public bool IsExpOffMWhNull() {
            if ((this.expOffMWh == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears off-period export energy.
        /// </summary>
        public void SetExpOffMWhNull() {
            this.expOffMWh = null;
        }
        
        /// <summary>
        /// Unwraps the off-period export value.
        /// </summary>
        public float ExpOffMWh {
            get {
                return this.expOffMWh.Value;
            }
            set {
                this.expOffMWh = value;
            }
        }
        
        /// <summary>
        /// Unset check for export energy not split by time-of-use period.
        /// </summary>
        public bool IsExpNoTOUNull() {
            if ((this.expNoTOU == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears the unsplit export energy.
        /// </summary>
        public void SetExpNoTOUNull() {
            this.expNoTOU = null;
        }
        
        /// <summary>
        /// The getter throws when unset.
        /// </summary>
        public float ExpNoTOU {
            get {
                return this.expNoTOU.Value;
            }
            set {
                this.expNoTOU = value;
            }
        }
        
        /// <summary>
        /// Unset check for the import total, which the merges keep as a maximum.
        /// </summary>
        public bool IsImpMWhTotalNull() {
            if ((this.impMWhTotal == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears the import total, so the next merged value is copied regardless of size.
        /// </summary>
        public void SetImpMWhTotalNull() {
            this.impMWhTotal = null;
        }
        
        /// <summary>
        /// The getter throws when unset; assigning stores the value even if it is smaller than an
        /// earlier one.
        /// </summary>
        public float ImpMWhTotal {
            get {
                return this.impMWhTotal.Value;
            }
            set {
                this.impMWhTotal = value;
            }
        }
        
        /// <summary>
        /// Unset check for the export total.
        /// </summary>
        public bool IsExpMWhTotalNull() {
            if ((this.expMWhTotal == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears the export total.
        /// </summary>
        public void SetExpMWhTotalNull() {
            this.expMWhTotal = null;
        }
        
        /// <summary>
        /// Unwraps the export total; an unset field makes the getter throw.
        /// </summary>
        public float ExpMWhTotal {
            get {
                return this.expMWhTotal.Value;
            }
            set {
                this.expMWhTotal = value;
            }
        }
        
        /// <summary>
        /// Unset check for max-period demand. It stays true after AddSchedules or the Accum
        /// methods, which do not fill demand.
        /// </summary>
        public bool IsMaxMWDNull() {
            if ((this.maxMWD == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears max-period demand.
        /// </summary>
        public void SetMaxMWDNull() {
            this.maxMWD = null;
        }
        
        /// <summary>
        /// The getter throws when unset. InitToTotal may set this even to 0 when it picks the max
        /// period.
        /// </summary>
        public float MaxMWD {
            get {
                return this.maxMWD.Value;
            }
            set {
                this.maxMWD = value;
            }
        }
        
        /// <summary>
        /// Unset check for on-period demand.
        /// </summary>
        public bool IsOnMWDNull() {
            if ((this.onMWD == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears on-period demand.
        /// </summary>
        public void SetOnMWDNull() {
            this.onMWD = null;
        }
        
        /// <summary>
        /// Unwraps on-period demand; throws when unset.
        /// </summary>
        public float OnMWD {
            get {
                return this.onMWD.Value;
            }
            set {
                this.onMWD = value;
            }
        }
        
        /// <summary>
        /// Unset check for off-period demand.
        /// </summary>
        public bool IsOffMWDNull() {
            if ((this.offMWD == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears off-period demand.
        /// </summary>
        public void SetOffMWDNull() {
            this.offMWD = null;
        }
        
        /// <summary>
        /// Unwraps off-period demand; throws when unset.
        /// </summary>
        public float OffMWD {
            get {
                return this.offMWD.Value;
            }
            set {
                this.offMWD = value;
            }
        }
        
        /// <summary>
        /// Unset check for demand not split by period. InitToTotal sets it only in its fallback
        /// branch.
        /// </summary>
        public bool IsMWDNoTOUNull() {
            if ((this.mwDNoTOU == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears the unsplit demand.
        /// </summary>
        public void SetMWDNoTOUNull() {
            this.mwDNoTOU = null;
        }
        
        /// <summary>
        /// Unwraps the unsplit demand; throws when unset.
        /// </summary>
        public float MWDNoTOU {
            get {
                return this.mwDNoTOU.Value;
            }
            set {
                this.mwDNoTOU = value;
            }
        }
        
        /// <summary>
        /// Unset check for reactive demand.
        /// </summary>
        public bool IsMVarDNull() {
            if ((this.mVarD == null)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Clears reactive demand.
        /// </summary>
        public void SetMVarDNull() {
            this.mVarD = null;
        }
        
        /// <summary>
        /// Unwraps reactive demand; throws when unset.
        /// </summary>
        public float MVarD {
            get {
                return this.mVarD.Value;
            }
            set {
                this.mVarD = value;
            }
        }

        /// <summary>
        /// Sets every quantity to unset. The field initialisers already did the same, so a new
        /// instance starts with all seventeen quantities null, text fields empty, Quality 0, TOU
        /// -99 and a newly constructed cost record.
        /// </summary>
        public EASumup() {
            this.impMaxMWh = null;
            this.impOnMWh = null;
            this.impMidMWh = null;
            this.impOffMWh = null;
            this.impNoTOU = null;
            this.expMaxMWh = null;
            this.expOnMWh = null;
            this.expMidMWh = null;
            this.expOffMWh = null;
            this.expNoTOU = null;
            this.impMWhTotal = null;
            this.expMWhTotal = null;
            this.maxMWD = null;
            this.onMWD = null;
            this.offMWD = null;
            this.mwDNoTOU = null;
            this.mVarD = null;
        }

        /// <summary>
        /// Two summaries are equal when ElementID and ScheduleName match exactly, using ordinal and
        /// case-sensitive string equality. Quantities, costs and the other text fields play no
        /// part. Anything that is not an EASumup, including null, compares unequal. List methods
        /// such as Contains, IndexOf and Remove use this rule.
        /// </summary>
        public override bool Equals(Object obj) {
            EASumup o = obj as EASumup;
            if (o == null) {
                return false;
            }
            if (o.ElementID == ElementID && o.ScheduleName == ScheduleName) {
                return true;
            }
            return false;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Shaped as a predicate for List.Find or FindAll. It returns true when the summary belongs
        /// to the element held in keyEle and is not the "__NoScheduleID" entry. It reads only the
        /// static keyEle, so the key has to be assigned before the search starts.
        /// </summary>
        public static bool FindByElement(EASumup o) {
            if (o.ElementID == keyEle && o.ScheduleName != "__NoScheduleID") {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Folds another schedule's summary for the same element into this one. The meter name
        /// survives only while names agree, and Quality is ANDed bitwise. Period energies and most
        /// costs are summed, while the two totals, reactive demand and the MvarD, UD2 and UD3 costs
        /// keep the larger value. Demand MW fields and demand costs are not touched, which is why
        /// InitToTotal handles them separately. A field null in other leaves this one unchanged; a
        /// field null here takes other's value.
        /// </summary>
        public void AddSchedules(EASumup other) {
            // Case-insensitive compare. Any mismatch, including a null on one side only, clears
            // the name; two nulls compare equal and the name simply stays null.
            if (String.Compare(MeterName, other.MeterName, true) != 0) {
                MeterName = null;          
            }
            // Bitwise AND: qualities 3 and 5 give 1, so a bit survives only if every merged
            // schedule has it set.
            Quality &= other.Quality;
            // Totals keep the maximum rather than summing: with 40 here and 55 in other, the
            // result is 55, and with 60 here it stays 60.
            if (!other.IsImpMWhTotalNull()) {
                if (IsImpMWhTotalNull()) {
                    ImpMWhTotal = other.ImpMWhTotal;
                }
                else {
                    if (ImpMWhTotal < other.ImpMWhTotal) {
                        ImpMWhTotal = other.ImpMWhTotal;
                    }
                }
            }
            // The export total follows the same maximum rule as the import total.
            if (!other.IsExpMWhTotalNull()) {
                if (IsExpMWhTotalNull()) {
                    ExpMWhTotal = other.ExpMWhTotal;
                }
                else {
                    if (ExpMWhTotal < other.ExpMWhTotal) {
                        ExpMWhTotal = other.ExpMWhTotal;
                    }
                }
            }
            // Period energies add: 10.5 here plus 4 in other gives 14.5. If only other has a value
            // it is copied, so an unset field becomes present instead of staying null.
            if (!other.IsImpMaxMWhNull()) {
            if (IsImpMaxMWhNull()) {
            ImpMaxMWh = other.ImpMaxMWh;
            }
            else {
            ImpMaxMWh = (ImpMaxMWh + other.ImpMaxMWh);
            }
            }
            if (!other.IsImpOnMWhNull()) {
            if (IsImpOnMWhNull()) {
            ImpOnMWh = other.ImpOnMWh;
            }
            else {
            ImpOnMWh = (ImpOnMWh + other.ImpOnMWh);
            }
            }
            if (!other.IsImpMidMWhNull()) {
            if (IsImpMidMWhNull()) {
            ImpMidMWh = other.ImpMidMWh;
            }
            else {
            ImpMidMWh = (ImpMidMWh + other.ImpMidMWh);
            }
            }
            if (!other.IsImpOffMWhNull()) {
            if (IsImpOffMWhNull()) {
            ImpOffMWh = other.ImpOffMWh;
            }
            else {
            ImpOffMWh = (ImpOffMWh + other.ImpOffMWh);
            }
            }
            if (!other.IsImpNoTOUNull()) {
            if (IsImpNoTOUNull()) {
            ImpNoTOU = other.ImpNoTOU;
            }
            else {
            ImpNoTOU = (ImpNoTOU + other.ImpNoTOU);
            }
            }
            // Export period energies are summed exactly like the import ones above.
            if (!other.IsExpMaxMWhNull()) {
            if (IsExpMaxMWhNull()) {
            ExpMaxMWh = other.ExpMaxMWh;
            }
            else {
            ExpMaxMWh = (ExpMaxMWh + other.ExpMaxMWh);
            }
            }
            if (!other.IsExpOnMWhNull()) {
            if (IsExpOnMWhNull()) {
            ExpOnMWh = other.ExpOnMWh;
            }
            else {
            ExpOnMWh = (ExpOnMWh + other.ExpOnMWh);
            }
            }
            if (!other.IsExpMidMWhNull()) {
            if (IsExpMidMWhNull()) {
            ExpMidMWh = other.ExpMidMWh;
            }
            else {
            ExpMidMWh = (ExpMidMWh + other.ExpMidMWh);
            }
            }
            if (!other.IsExpOffMWhNull()) {
            if (IsExpOffMWhNull()) {
            ExpOffMWh = other.ExpOffMWh;
            }
            else {
            ExpOffMWh = (ExpOffMWh + other.ExpOffMWh);
            }
            }
            if (!other.IsExpNoTOUNull()) {
            if (IsExpNoTOUNull()) {
            ExpNoTOU = other.ExpNoTOU;
            }
            else {
            ExpNoTOU = (ExpNoTOU + other.ExpNoTOU);
            }
            }
            // Reactive demand keeps the larger value, like the totals.
            if (!other.IsMVarDNull()) {
                if (IsMVarDNull()) {
                    MVarD = other.MVarD;
                }
                else {
                    if (MVarD < other.MVarD) {
                        MVarD = other.MVarD;
                    }
                }
            }            
            // Incremental, base, wheeling, power-factor, fuel, tariff, energy, UD1 and
            // hourly-adder costs are all summed across schedules with the same copy-if-unset rule.
            if (!other.cost.IsIncrementalCostNull()) {
            if (this.cost.IsIncrementalCostNull()) {
                this.cost.IncrementalCost = other.cost.IncrementalCost;
            }
            else {
                this.cost.IncrementalCost = (this.cost.IncrementalCost + other.cost.IncrementalCost);
            }
        }
            
        // Daily base cost is summed across schedules here, while the hourly-row merges keep a
        // per-day or per-row maximum instead.
        if (!other.cost.IsDailyBaseCostNull()) {
            if (this.cost.IsDailyBaseCostNull()) {
                this.cost.DailyBaseCost = other.cost.DailyBaseCost;
            }
            else {
                this.cost.DailyBaseCost = (this.cost.DailyBaseCost + other.cost.DailyBaseCost);
            }
        }
            
        if (!other.cost.IsImpWheelingCostNull()) {
            if (this.cost.IsImpWheelingCostNull()) {
                this.cost.ImpWheelingCost = other.cost.ImpWheelingCost;
            }
            else {
                this.cost.ImpWheelingCost = (this.cost.ImpWheelingCost + other.cost.ImpWheelingCost);
            }
        }
            
        if (!other.cost.IsExpWheelingCostNull()) {
            if (this.cost.IsExpWheelingCostNull()) {
                this.cost.ExpWheelingCost = other.cost.ExpWheelingCost;
            }
            else {
                this.cost.ExpWheelingCost = (this.cost.ExpWheelingCost + other.cost.ExpWheelingCost);
            }
        }

        // MvarD cost keeps the larger of the two values, matching how MVarD itself is merged
        // above: 3 here and 5 in other give 5.
        if (!other.cost.IsMvarDCostNull()) {
            if (this.cost.IsMvarDCostNull()) {
                this.cost.MvarDCost = other.cost.MvarDCost;
            }
            else {
                if (this.cost.MvarDCost < other.cost.MvarDCost) {
                    this.cost.MvarDCost = other.cost.MvarDCost;
                }
            }
        }
            
        if (!other.cost.IsImpPFCostNull()) {
            if (this.cost.IsImpPFCostNull()) {
                this.cost.ImpPFCost = other.cost.ImpPFCost;
            }
            else {
                this.cost.ImpPFCost = (this.cost.ImpPFCost + other.cost.ImpPFCost);
            }
        }
            
        if (!other.cost.IsExpPFCostNull()) {
            if (this.cost.IsExpPFCostNull()) {
                this.cost.ExpPFCost = other.cost.ExpPFCost;
            }
            else {
                this.cost.ExpPFCost = (this.cost.ExpPFCost + other.cost.ExpPFCost);
            }
        }
            
        if (!other.cost.IsFuelCostNull()) {
            if (this.cost.IsFuelCostNull()) {
                this.cost.FuelCost = other.cost.FuelCost;
            }
            else {
                this.cost.FuelCost = (this.cost.FuelCost + other.cost.FuelCost);
            }
        }
            
        if (!other.cost.IsTariffCostNull()) {
            if (this.cost.IsTariffCostNull()) {
                this.cost.TariffCost = other.cost.TariffCost;
            }
            else {
                this.cost.TariffCost = (this.cost.TariffCost + other.cost.TariffCost);
            }
        }
            
        // Energy costs for import and export add across schedules.
        if (!other.cost.IsImpMWhCostNull()) {
            if (this.cost.IsImpMWhCostNull()) {
                this.cost.ImpMWhCost = other.cost.ImpMWhCost;
            }
            else {
                this.cost.ImpMWhCost = (this.cost.ImpMWhCost + other.cost.ImpMWhCost);
            }
        }
            
        if (!other.cost.IsExpMWhCostNull()) {
            if (this.cost.IsExpMWhCostNull()) {
                this.cost.ExpMWhCost = other.cost.ExpMWhCost;
            }
            else {
                this.cost.ExpMWhCost = (this.cost.ExpMWhCost + other.cost.ExpMWhCost);
            }
        }
            
        if (!other.cost.IsImpUD1CostNull()) {
            if (this.cost.IsImpUD1CostNull()) {
                this.cost.ImpUD1Cost = other.cost.ImpUD1Cost;
            }
            else {
                this.cost.ImpUD1Cost = (this.cost.ImpUD1Cost + other.cost.ImpUD1Cost);
            }
        }
            
        if (!other.cost.IsExpUD1CostNull()) {
            if (this.cost.IsExpUD1CostNull()) {
                this.cost.ExpUD1Cost = other.cost.ExpUD1Cost;
            }
            else {
                this.cost.ExpUD1Cost = (this.cost.ExpUD1Cost + other.cost.ExpUD1Cost);
            }
        }
            
        // UD2 and UD3 costs also keep the maximum. Together with MvarD cost they are the only
        // costs this method maximises.
        if (!other.cost.IsUD2CostNull()) {
            if (this.cost.IsUD2CostNull()) {
                this.cost.UD2Cost = other.cost.UD2Cost;
            }
            else {
                if (this.cost.UD2Cost < other.cost.UD2Cost) {
                    this.cost.UD2Cost = other.cost.UD2Cost;
                }
            }
        }
            
        if (!other.cost.IsUD3CostNull()) {
            if (this.cost.IsUD3CostNull()) {
                this.cost.UD3Cost = other.cost.UD3Cost;
            }
            else {
                if (this.cost.UD3Cost < other.cost.UD3Cost) {
                    this.cost.UD3Cost = other.cost.UD3Cost;
                }
            }
        }
            
        // Hourly adder cost is summed, the last cost this method merges.
        if (!other.cost.IsHourlyAdderCostNull()) {
            if (this.cost.IsHourlyAdderCostNull()) {
                this.cost.HourlyAdderCost = other.cost.HourlyAdderCost;
            }
            else {
                this.cost.HourlyAdderCost = (this.cost.HourlyAdderCost + other.cost.HourlyAdderCost);
            }
        }
        
        }

        /// <summary>
        /// Builds one "__HOURLY-SUM" summary from several schedule summaries of an element. Each
        /// identifying text field comes from the first summary with a non-empty value, and
        /// quantities and costs are merged through AddSchedules. A single demand charge is then
        /// chosen: the largest positive demand cost over all summaries and periods, with the MW
        /// demand from the same summary and period. If no demand cost is positive, the largest
        /// positive MW demand is used instead, with no cost. An empty list returns a summary with
        /// only ScheduleName set.
        /// </summary>
        public static EASumup InitToTotal(List<EASumup> ttls) {
            EASumup total = new EASumup();
            int i, j;
            float mx = 0, val;
            int tx = -1, ttx = -1;
            total.ScheduleName = "__HOURLY-SUM";
            total.Quality = 0;
            // One row per input summary; columns 0 to 2 hold the max, on and off demand cost, with
            // null read as 0.
            float[,] f1 = new float[ttls.Count,3];
            // Matching MW demand per summary. Columns 0 to 2 line up with the periods in f1, so
            // f2[j, i] is the demand behind cost f1[j, i]; column 3 holds the unsplit demand,
            // which has no cost column.
            float[,] f2 = new float[ttls.Count, 4 ];
            i = j = 0;
            foreach (EASumup sum in ttls) {
                // Text fields are filled from the first summary that offers a value. A summary
                // that supplies null sets the field to null, which no longer equals "" and so is
                // kept from then on.
                if (total.ElementID == "") {
                    total.ElementID = sum.ElementID;
                }
                if (total.MeterName == "") {
                    total.MeterName = sum.MeterName;
                }
                if (total.Zone == "") {
                    total.Zone = sum.Zone;
                }
                if (total.Area == "") {
                    total.Area = sum.Area;
                }
                if (total.Region == "") {
                    total.Region = sum.Region;
                }
                if (total.MType == "") {
                    total.MType = sum.MType;
                }
                if (total.Season == "") {
                    total.Season = sum.Season;
                }
                // 0 counts as unset: the first non-zero Quality is copied, then AddSchedules ANDs
                // the same value in, leaving it unchanged. If later ANDs bring it back to 0, the
                // next summary's Quality is copied again. With qualities 2, 1 and 4, the result
                // goes 2, then 0, then 4.
                if (total.Quality == 0) {
                    total.Quality = sum.Quality;
                }
                // AddSchedules leaves demand fields and demand costs alone, so they are gathered
                // into the arrays below and settled after the loop.
                total.AddSchedules(sum);
                
                // A null demand cost becomes 0, so it can never win the positive-maximum search
                // below.
                if (sum.cost.IsMaxDemandCostNull()) {
                    f1[j, 0] = 0;
                }
                else {
                    f1[j, 0] = sum.cost.MaxDemandCost;
                }
                if (sum.cost.IsOnDemandCostNull()) {
                    f1[j, 1] = 0;
                }
                else {
                    f1[j, 1] = sum.cost.OnDemandCost;
                }
                if (sum.cost.IsOffDemandCostNull()) {
                    f1[j, 2] = 0;
                }
                else {
                    f1[j, 2] = sum.cost.OffDemandCost;
                }
                // A null MW demand also becomes 0, so it cannot win the fallback search either.
                if (sum.IsMaxMWDNull()) {
                    f2[j, 0] = 0;
                }
                else {
                    f2[j, 0] = sum.MaxMWD;
                }
                if (sum.IsOnMWDNull()) {
                    f2[j, 1] = 0;
                }
                else {
                    f2[j, 1] = sum.OnMWD;
                }
                if (sum.IsOffMWDNull()) {
                    f2[j, 2] = 0;
                }
                else {
                    f2[j, 2] = sum.OffMWD;
                }
                if (sum.IsMWDNoTOUNull()) {
                    f2[j, 3] = 0;
                }
                else {
                    f2[j, 3] = sum.MWDNoTOU;
                }
                // j counts summaries so each one fills its own row of both arrays; the scans below
                // reuse j as a loop index.
                j++;
            }
            // Scans period by period and summary by summary, keeping only strictly larger values.
            // Because mx starts at 0, only positive costs count, and ties go to the earlier
            // period, then the earlier summary. Example: max costs [5, 0], on costs [7, 7] and off
            // costs [0, 0] pick the on period of summary 0, since the second 7 is not larger.
            mx = 0;
            for (i = 0; i < 3; i++) {
                for (j = 0; j < ttls.Count; j++) {
                    val = f1[j, i] ;
                    if (val > mx ) {
                        mx = val;
                        tx = j; ttx = i;
                    }
                }
            }
            // Only the winning period's cost and its paired MW demand are set; the other demand
            // costs and demand fields stay null on the total. The MW value is set even when it is
            // 0.
            if (tx >= 0 && ttx >= 0) {
                switch (ttx) {
                    case 0:
                        total.cost.MaxDemandCost = f1[tx, ttx];
                        total.MaxMWD = f2[tx, ttx];
                        break;
                    case 1:
                        total.cost.OnDemandCost = f1[tx, ttx];
                        total.OnMWD = f2[tx, ttx];
                        break;
                    case 2:
                        total.cost.OffDemandCost = f1[tx, ttx];
                        total.OffMWD = f2[tx, ttx];
                        break;
                    default:
                        break;
                }
            }
            else {
                // Fallback when no demand cost is positive. tx and ttx are both still -1 here, and
                // the same strict-greater scan over the four MW columns picks the largest positive
                // demand, with ties again going to the earlier period and summary.
                mx = 0;
                for (i = 0; i < 4; i++) {
                    for (j = 0; j < ttls.Count; j++) {
                        val = f2[j, i];
                        if (val > mx) {
                            mx = val;
                            tx = j; ttx = i;
                        }
                    }
                }
                // If every MW demand is zero or null, nothing is set and all demand fields of the
                // total stay null.
                if (tx >= 0 && ttx >= 0) {
                    switch (ttx) {
                        case 0:
                            total.MaxMWD = f2[tx, ttx];
                            break;
                        case 1:
                            total.OnMWD = f2[tx, ttx];
                            break;
                        case 2:
                            total.OffMWD = f2[tx, ttx];
                            break;
                        case 3:
                            total.MWDNoTOU = f2[tx, ttx];
                            break;
                        default:
                            break;
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// Folds one hourly row into a monthly accumulator started by InitMonthlySumup. Energies
        /// and costs are summed, while totals and all demand and reactive figures keep their
        /// maximum. Daily base cost is held as one maximum per calendar day and re-totalled from
        /// those slots on each call, so it must run once per hourly row in any order.
        /// </summary>
        public void MonthlyTotalUp(IEAHourlySummaryRow row) {
            // A row with no meter name clears the name, and so does a name that differs when
            // compared ignoring case.
            if (row.IsMeterNameNull()) {
                MeterName = null;
            }
            else {
                if (String.Compare(MeterName, row.MeterName, true) != 0) {
                    MeterName = null;
                }
            }
            // Period energies accumulate hour by hour. The first non-null row value is copied, so
            // a field stays unset until some row actually carries it.
            if (!row.IsImpMaxMWhNull()) {
                if (IsImpMaxMWhNull()) {
                    ImpMaxMWh = row.ImpMaxMWh;
                }
                else {
                    ImpMaxMWh += row.ImpMaxMWh;
                }
            }
            if (!row.IsImpOnMWhNull()) {
                if (IsImpOnMWhNull()) {
                    ImpOnMWh = row.ImpOnMWh;
                }
                else {
                    ImpOnMWh += row.ImpOnMWh;
                }
            }
            if (!row.IsImpMidMWhNull()) {
                if (IsImpMidMWhNull()) {
                    ImpMidMWh = row.ImpMidMWh;
                }
                else {
                    ImpMidMWh += row.ImpMidMWh;
                }
            }
            if (!row.IsImpOffMWhNull()) {
                if (IsImpOffMWhNull()) {
                    ImpOffMWh = row.ImpOffMWh;
                }
                else {
                    ImpOffMWh += row.ImpOffMWh;
                }
            }
            if (!row.IsImpNoTOUNull()) {
                if (IsImpNoTOUNull()) {
                    ImpNoTOU = row.ImpNoTOU;
                }
                else {
                    ImpNoTOU += row.ImpNoTOU;
                }
            }
            // Export energies accumulate the same way.
            if (!row.IsExpMaxMWhNull()) {
                if (IsExpMaxMWhNull()) {
                    ExpMaxMWh = row.ExpMaxMWh;
                }
                else {
                    ExpMaxMWh += row.ExpMaxMWh;
                }
            }
            if (!row.IsExpOnMWhNull()) {
                if (IsExpOnMWhNull()) {
                    ExpOnMWh = row.ExpOnMWh;
                }
                else {
                    ExpOnMWh += row.ExpOnMWh;
                }
            }
            if (!row.IsExpMidMWhNull()) {
                if (IsExpMidMWhNull()) {
                    ExpMidMWh = row.ExpMidMWh;
                }
                else {
                    ExpMidMWh += row.ExpMidMWh;
                }
            }
            if (!row.IsExpOffMWhNull()) {
                if (IsExpOffMWhNull()) {
                    ExpOffMWh = row.ExpOffMWh;
                }
                else {
                    ExpOffMWh += row.ExpOffMWh;
                }
            }
            if (!row.IsExpNoTOUNull()) {
                if (IsExpNoTOUNull()) {
                    ExpNoTOU = row.ExpNoTOU;
                }
                else {
                    ExpNoTOU += row.ExpNoTOU;
                }
            }
            // Totals keep the largest row value: rows with 12, 30 and 25 leave 30.
            if (!row.IsImpMWhTotalNull()) {
                if (IsImpMWhTotalNull()) {
                    ImpMWhTotal = row.ImpMWhTotal;
                }
                else {
                    if (ImpMWhTotal < row.ImpMWhTotal) {
                        ImpMWhTotal = row.ImpMWhTotal;
                    }
                }
            }
            if (!row.IsExpMWhTotalNull()) {
                if (IsExpMWhTotalNull()) {
                    ExpMWhTotal = row.ExpMWhTotal;
                }
                else {
                    if (ExpMWhTotal < row.ExpMWhTotal) {
                        ExpMWhTotal = row.ExpMWhTotal;
                    }
                }
            }
            // Demand figures keep the peak row for each period independently, so MaxMWD and OnMWD
            // may come from different hours.
            if (!row.IsMaxMWDNull()) {
                if (IsMaxMWDNull()) {
                    MaxMWD = row.MaxMWD;
                }
                else {
                    if (MaxMWD < row.MaxMWD) {
                        MaxMWD = row.MaxMWD;
                    }
                }
            }
            if (!row.IsOnMWDNull()) {
                if (IsOnMWDNull()) {
                    OnMWD = row.OnMWD;
                }
                else {
                    if (OnMWD < row.OnMWD) {
                        OnMWD = row.OnMWD;
                    }
                }
            }
            if (!row.IsOffMWDNull()) {
                if (IsOffMWDNull()) {
                    OffMWD = row.OffMWD;
                }
                else {
                    if (OffMWD < row.OffMWD) {
                        OffMWD = row.OffMWD;
                    }
                }
            }
            if (!row.IsMWDNoTOUNull()) {
                if (IsMWDNoTOUNull()) {
                    MWDNoTOU = row.MWDNoTOU;
                }
                else {
                    if (MWDNoTOU < row.MWDNoTOU) {
                        MWDNoTOU = row.MWDNoTOU;
                    }
                }
            }
            // Reactive demand also keeps the peak.
            if (!row.IsMVarDNull()) {
                if (IsMVarDNull()) {
                    MVarD = row.MVarD;
                }
                else {
                    if (MVarD < row.MVarD) {
                        MVarD = row.MVarD;
                    }
                }
            }
            // Incremental cost is summed across the hours.
            if (!row.IsIncrementalCostNull()) {
                if (cost.IsIncrementalCostNull()) {
                    cost.IncrementalCost = row.IncrementalCost;
                }
                else {
                    cost.IncrementalCost += row.IncrementalCost;
                }
            }

            // Demand costs are added row by row here, whereas AddSchedules leaves them to
            // InitToTotal.
            if (!row.IsMaxDemandCostNull()) {
                if (cost.IsMaxDemandCostNull()) {
                    cost.MaxDemandCost = row.MaxDemandCost;
                }
                else {
                    cost.MaxDemandCost += row.MaxDemandCost;
                }
            }
            if (!row.IsOnDemandCostNull()) {
                if (cost.IsOnDemandCostNull()) {
                    cost.OnDemandCost = row.OnDemandCost;
                }
                else {
                    cost.OnDemandCost += row.OnDemandCost;
                }
            }
            if (!row.IsOffDemandCostNull()) {
                if (cost.IsOffDemandCostNull()) {
                    cost.OffDemandCost = row.OffDemandCost;
                }
                else {
                    cost.OffDemandCost += row.OffDemandCost;
                }
            }

            // Each row's daily base cost is kept as the maximum for its local calendar day, in
            // dailyCost for even months and dailyCost1 for odd months, indexed by day of month 1
            // to 31. Splitting by month parity keeps the same day number of two consecutive months
            // in separate slots. Example: rows on 5 January at 10 and 12 put 12 in dailyCost1[5],
            // and a row on 1 February at 8 puts 8 in dailyCost[1].
            if (!row.IsDailyBaseCostNull()) {
                // ToLocalTime shifts the timestamp to the machine's time zone, so the chosen day
                // and month follow local time.
                DateTime dtRow = row.AtTime.ToLocalTime();
                int m = dtRow.Month % 2;
                if (m == 0) {
                    // Only a strictly larger value replaces the slot, so many hours of the same
                    // day count once, at their highest value.
                    if (cost.dailyCost[dtRow.Day] < row.DailyBaseCost) {
                        cost.dailyCost[dtRow.Day] = row.DailyBaseCost;
                    }
                }
                else {
                    if (cost.dailyCost1[dtRow.Day] < row.DailyBaseCost) {
                        cost.dailyCost1[dtRow.Day] = row.DailyBaseCost;
                    }
                }
                // The total is rebuilt from all slots rather than incremented, which keeps a day
                // from being counted once per hour. Indices 0 to 31 of both arrays are read, so
                // each needs at least 32 elements. Continuing the example, the total becomes 12 +
                // 8 = 20.
                cost.DailyBaseCost = 0;
                for (int jj = 0; jj < 32; jj++) {
                    cost.DailyBaseCost += cost.dailyCost[jj];
                    cost.DailyBaseCost += cost.dailyCost1[jj];
                }
            }
            
            // Wheeling costs for import and export are summed.
            if (!row.IsImpWheelingCostNull()) {
                if (cost.IsImpWheelingCostNull()) {
                    cost.ImpWheelingCost = row.ImpWheelingCost;
                }
                else {
                    cost.ImpWheelingCost += row.ImpWheelingCost;
                }
            }
            if (!row.IsExpWheelingCostNull()) {
                if (cost.IsExpWheelingCostNull()) {
                    cost.ExpWheelingCost = row.ExpWheelingCost;
                }
                else {
                    cost.ExpWheelingCost += row.ExpWheelingCost;
                }
            }
            // MvarD cost is summed here, whereas AddSchedules and the Accum methods keep its
            // maximum.
            if (!row.IsMvarDCostNull()) {
                if (cost.IsMvarDCostNull()) {
                    cost.MvarDCost = row.MvarDCost;
                }
                else {
                    cost.MvarDCost += row.MvarDCost;
                }
            }
            // Power-factor, fuel, tariff and energy costs are summed row by row.
            if (!row.IsImpPFCostNull()) {
                if (cost.IsImpPFCostNull()) {
                    cost.ImpPFCost = row.ImpPFCost;
                }
                else {
                    cost.ImpPFCost += row.ImpPFCost;
                }
            }
            if (!row.IsExpPFCostNull()) {
                if (cost.IsExpPFCostNull()) {
                    cost.ExpPFCost = row.ExpPFCost;
                }
                else {
                    cost.ExpPFCost += row.ExpPFCost;
                }
            }
            if (!row.IsFuelCostNull()) {
                if (cost.IsFuelCostNull()) {
                    cost.FuelCost = row.FuelCost;
                }
                else {
                    cost.FuelCost += row.FuelCost;
                }
            }
            if (!row.IsTariffCostNull()) {
                if (cost.IsTariffCostNull()) {
                    cost.TariffCost = row.TariffCost;
                }
                else {
                    cost.TariffCost += row.TariffCost;
                }
            }
            if (!row.IsImpMWhCostNull()) {
                if (cost.IsImpMWhCostNull()) {
                    cost.ImpMWhCost = row.ImpMWhCost;
                }
                else {
                    cost.ImpMWhCost += row.ImpMWhCost;
                }
            }
            if (!row.IsExpMWhCostNull()) {
                if (cost.IsExpMWhCostNull()) {
                    cost.ExpMWhCost = row.ExpMWhCost;
                }
                else {
                    cost.ExpMWhCost += row.ExpMWhCost;
                }
            }
            if (!row.IsImpUD1CostNull()) {
                if (cost.IsImpUD1CostNull()) {
                    cost.ImpUD1Cost = row.ImpUD1Cost;
                }
                else {
                    cost.ImpUD1Cost += row.ImpUD1Cost;
                }
            }
            if (!row.IsExpUD1CostNull()) {
                if (cost.IsExpUD1CostNull()) {
                    cost.ExpUD1Cost = row.ExpUD1Cost;
                }
                else {
                    cost.ExpUD1Cost += row.ExpUD1Cost;
                }
            }
            // UD2 and UD3 costs are summed in the hourly merges, unlike the maximum used when
            // schedules are combined.
            if (!row.IsUD2CostNull()) {
                if (cost.IsUD2CostNull()) {
                    cost.UD2Cost = row.UD2Cost;
                }
                else {
                    cost.UD2Cost += row.UD2Cost;
                }
            }
            if (!row.IsUD3CostNull()) {
                if (cost.IsUD3CostNull()) {
                    cost.UD3Cost = row.UD3Cost;
                }
                else {
                    cost.UD3Cost += row.UD3Cost;
                }
            }
            // Hourly adder cost is summed across the hours.
            if (!row.IsHourlyAdderCostNull()) {
                if (cost.IsHourlyAdderCostNull()) {
                    cost.HourlyAdderCost = row.HourlyAdderCost;
                }
                else {
                    cost.HourlyAdderCost += row.HourlyAdderCost;
                }
            }
        }

        /// <summary>
        /// Creates a summary from one schedule summary row. Identifying text is trimmed by calling
        /// Trim directly, so those row fields must not be null. Schedule details, energies, totals,
        /// reactive demand and costs are copied only when present. Demand MW fields, demand costs,
        /// TOU and Quality are not copied here and keep their defaults.
        /// </summary>
        public static EASumup InitEASumup(EASummaryRow row) { 
            EASumup __Sumup = new EASumup();
            __Sumup.ElementID = row.ElementID.Trim();
            __Sumup.ScheduleName = row.ScheduleName.Trim();
            __Sumup.Zone = row.Zone.Trim();
            __Sumup.Area = row.Area.Trim();
            __Sumup.Region = row.Region.Trim();
            __Sumup.MeterName = row.MeterName.Trim();
            __Sumup.MType = row.MType.Trim();
            __Sumup.Season = row.Season.Trim();
            // ScheduleModel and ScheduleType are copied untrimmed, unlike the text fields above.
            if (!row.IsScheduleModelNull()) {
                __Sumup.ScheduleModel = row.ScheduleModel;
            }
            if (!row.IsScheduleTypeNull()) {
                __Sumup.ScheduleType = row.ScheduleType;
            }
            // Each quantity is set only when the row has it. Otherwise the field stays unset, so a
            // later merge copies the first real value instead of adding to zero.
            if (!row.IsImpMaxMWhNull()) {
                __Sumup.ImpMaxMWh = row.ImpMaxMWh;
            }
            if (!row.IsImpOnMWhNull()) {
                __Sumup.ImpOnMWh = row.ImpOnMWh;
            }
            if (!row.IsImpMidMWhNull()) {
                __Sumup.ImpMidMWh = row.ImpMidMWh;
            }
            if (!row.IsImpOffMWhNull()) {
                __Sumup.ImpOffMWh = row.ImpOffMWh;
            }
            if (!row.IsImpNoTOUNull()) {
                __Sumup.ImpNoTOU = row.ImpNoTOU;
            }
            if (!row.IsExpMaxMWhNull()) {
                __Sumup.ExpMaxMWh = row.ExpMaxMWh;
            }
            if (!row.IsExpOnMWhNull()) {
                __Sumup.ExpOnMWh = row.ExpOnMWh;
            }
            if (!row.IsExpMidMWhNull()) {
                __Sumup.ExpMidMWh = row.ExpMidMWh;
            }
            if (!row.IsExpOffMWhNull()) {
                __Sumup.ExpOffMWh = row.ExpOffMWh;
            }
            if (!row.IsExpNoTOUNull()) {
                __Sumup.ExpNoTOU = row.ExpNoTOU;
            }
            if (!row.IsImpMWhTotalNull()) {
                __Sumup.ImpMWhTotal = row.ImpMWhTotal;
            }
            if (!row.IsExpMWhTotalNull()) {
                __Sumup.ExpMWhTotal = row.ExpMWhTotal;
            }
            if (!row.IsMVarDNull()) {
                __Sumup.MVarD = row.MVarD;
            }
            // Costs are copied one by one into the new cost record, each guarded by the row's own
            // null check.
            if (!row.IsIncrementalCostNull()) {
                __Sumup.cost.IncrementalCost = row.IncrementalCost;
            }
            // Daily base cost is copied as is; AccumSummaryRow or AccumScheduleSummaryRow then
            // merge later rows by maximum or by sum.
            if (!row.IsDailyBaseCostNull()) {
                __Sumup.cost.DailyBaseCost = row.DailyBaseCost;
            }
            if (!row.IsImpWheelingCostNull()) {
                __Sumup.cost.ImpWheelingCost = row.ImpWheelingCost;
            }
            if (!row.IsExpWheelingCostNull()) {
                __Sumup.cost.ExpWheelingCost = row.ExpWheelingCost;
            }
            if (!row.IsMvarDCostNull()) {
                __Sumup.cost.MvarDCost = row.MvarDCost;
            }
            if (!row.IsImpPFCostNull()) {
                __Sumup.cost.ImpPFCost = row.ImpPFCost;
            }
            if (!row.IsExpPFCostNull()) {
                __Sumup.cost.ExpPFCost = row.ExpPFCost;
            }
            if (!row.IsFuelCostNull()) {
                __Sumup.cost.FuelCost = row.FuelCost;
            }
            if (!row.IsTariffCostNull()) {
                __Sumup.cost.TariffCost = row.TariffCost;
            }
            if (!row.IsImpMWhCostNull()) {
                __Sumup.cost.ImpMWhCost = row.ImpMWhCost;
            }
            if (!row.IsExpMWhCostNull()) {
                __Sumup.cost.ExpMWhCost = row.ExpMWhCost;
            }
            if (!row.IsImpUD1CostNull()) {
                __Sumup.cost.ImpUD1Cost = row.ImpUD1Cost;
            }
            if (!row.IsExpUD1CostNull()) {
                __Sumup.cost.ExpUD1Cost = row.ExpUD1Cost;
            }
            if (!row.IsUD2CostNull()) {
                __Sumup.cost.UD2Cost = row.UD2Cost;
            }
            if (!row.IsUD3CostNull()) {
                __Sumup.cost.UD3Cost = row.UD3Cost;
            }
            if (!row.IsHourlyAdderCostNull()) {
                __Sumup.cost.HourlyAdderCost = row.HourlyAdderCost;
            }
            return __Sumup;
        }

        /// <summary>
        /// Starts a "__MONTHLY-SUM" accumulator from the first hourly row, ready for
        /// MonthlyTotalUp. Unlike InitEASumup it also copies demand MW values and demand costs.
        /// Zone, Area and Region are copied as given, without trimming.
        /// </summary>
        public static EASumup InitMonthlySumup(IEAHourlySummaryRow row) {
            EASumup mthSum = new EASumup();
            mthSum.ElementID = row.ElementID.Trim();
            mthSum.ScheduleName = "__MONTHLY-SUM";
            mthSum.Zone = row.Zone;
            mthSum.Area = row.Area;
            mthSum.Region = row.Region;
            // A missing meter name leaves MeterName empty. The next row with a name then clears it
            // to null, and the next row without a name also sets it to null.
            if (!row.IsMeterNameNull()) {
                mthSum.MeterName = row.MeterName;
            }
            mthSum.MType = row.MType.Trim();
            mthSum.Season = row.Season.Trim();
            if (!row.IsScheduleTypeNull()) {
                mthSum.ScheduleType = row.ScheduleType;
            }
            if (!row.IsScheduleModelNull()) {
                mthSum.ScheduleModel = row.ScheduleModel;
            }
            if (!row.IsImpMaxMWhNull()) {
                mthSum.ImpMaxMWh = row.ImpMaxMWh;
            }
            if (!row.IsImpOnMWhNull()) {
                mthSum.ImpOnMWh = row.ImpOnMWh;
            }
            if (!row.IsImpMidMWhNull()) {
                mthSum.ImpMidMWh = row.ImpMidMWh;
            }
            if (!row.IsImpOffMWhNull()) {
                mthSum.ImpOffMWh = row.ImpOffMWh;
            }
            if (!row.IsImpNoTOUNull()) {
                mthSum.ImpNoTOU = row.ImpNoTOU;
            }
            if (!row.IsExpMaxMWhNull()) {
                mthSum.ExpMaxMWh = row.ExpMaxMWh;
            }
            if (!row.IsExpOnMWhNull()) {
                mthSum.ExpOnMWh = row.ExpOnMWh;
            }
            if (!row.IsExpMidMWhNull()) {
                mthSum.ExpMidMWh = row.ExpMidMWh;
            }
            if (!row.IsExpOffMWhNull()) {
                mthSum.ExpOffMWh = row.ExpOffMWh;
            }
            if (!row.IsExpNoTOUNull()) {
                mthSum.ExpNoTOU = row.ExpNoTOU;
            }
            if (!row.IsImpMWhTotalNull()) {
                mthSum.ImpMWhTotal = row.ImpMWhTotal;
            }
            if (!row.IsExpMWhTotalNull()) {
                mthSum.ExpMWhTotal = row.ExpMWhTotal;
            }
            // Demand figures seed the peaks that MonthlyTotalUp keeps.
            if (!row.IsMaxMWDNull()) {
                mthSum.MaxMWD = row.MaxMWD;
            }
            if (!row.IsOnMWDNull()) {
                mthSum.OnMWD = row.OnMWD;
            }
            if (!row.IsOffMWDNull()) {
                mthSum.OffMWD = row.OffMWD;
            }
            if (!row.IsMWDNoTOUNull()) {
                mthSum.MWDNoTOU = row.MWDNoTOU;
            }
            if (!row.IsMVarDNull()) {
                mthSum.MVarD = row.MVarD;
            }
            if (!row.IsIncrementalCostNull()) {
                mthSum.cost.IncrementalCost = row.IncrementalCost;
            }
            // Demand costs seed the sums that MonthlyTotalUp adds to.
            if (!row.IsMaxDemandCostNull()) {
                mthSum.cost.MaxDemandCost = row.MaxDemandCost;
            }
            if (!row.IsOnDemandCostNull()) {
                mthSum.cost.OnDemandCost = row.OnDemandCost;
            }
            if (!row.IsOffDemandCostNull()) {
                mthSum.cost.OffDemandCost = row.OffDemandCost;
            }
            // Seeds the same per-day slot MonthlyTotalUp uses, so the first row's cost takes part
            // in later re-totalling. DailyBaseCost is set to the row value directly. When the
            // slots start at zero and the value is positive, this equals the sum MonthlyTotalUp
            // would compute.
            if (!row.IsDailyBaseCostNull()) {
                DateTime dtRow = row.AtTime.ToLocalTime();
                int m = dtRow.Month % 2;
                if (m == 0) {
                    if (mthSum.cost.dailyCost[dtRow.Day] < row.DailyBaseCost) {
                        mthSum.cost.dailyCost[dtRow.Day] = row.DailyBaseCost;
                    }
                }
                else {
                    if (mthSum.cost.dailyCost1[dtRow.Day] < row.DailyBaseCost) {
                        mthSum.cost.dailyCost1[dtRow.Day] = row.DailyBaseCost;
                    }
                }
                mthSum.cost.DailyBaseCost = row.DailyBaseCost;
            }
            if (!row.IsImpWheelingCostNull()) {
                mthSum.cost.ImpWheelingCost = row.ImpWheelingCost;
            }
            if (!row.IsExpWheelingCostNull()) {
                mthSum.cost.ExpWheelingCost = row.ExpWheelingCost;
            }
            if (!row.IsMvarDCostNull()) {
                mthSum.cost.MvarDCost = row.MvarDCost;
            }
            if (!row.IsImpPFCostNull()) {
                mthSum.cost.ImpPFCost = row.ImpPFCost;
            }
            if (!row.IsExpPFCostNull()) {
                mthSum.cost.ExpPFCost = row.ExpPFCost;
            }
            if (!row.IsFuelCostNull()) {
                mthSum.cost.FuelCost = row.FuelCost;
            }
            if (!row.IsTariffCostNull()) {
                mthSum.cost.TariffCost = row.TariffCost;
            }
            if (!row.IsImpMWhCostNull()) {
                mthSum.cost.ImpMWhCost = row.ImpMWhCost;
            }
            if (!row.IsExpMWhCostNull()) {
                mthSum.cost.ExpMWhCost = row.ExpMWhCost;
            }
            if (!row.IsImpUD1CostNull()) {
                mthSum.cost.ImpUD1Cost = row.ImpUD1Cost;
            }
            if (!row.IsExpUD1CostNull()) {
                mthSum.cost.ExpUD1Cost = row.ExpUD1Cost;
            }
            if (!row.IsUD2CostNull()) {
                mthSum.cost.UD2Cost = row.UD2Cost;
            }
            if (!row.IsUD3CostNull()) {
                mthSum.cost.UD3Cost = row.UD3Cost;
            }
            if (!row.IsHourlyAdderCostNull()) {
                mthSum.cost.HourlyAdderCost = row.HourlyAdderCost;
            }
            return mthSum;
        }
        
        /// <summary>
        /// Starts a "__DAILY-SUM" accumulator from an hourly row for DailyTotalUp. It copies the
        /// same fields as InitMonthlySumup, but daily base cost goes straight into DailyBaseCost
        /// without the day arrays, which DailyTotalUp also never reads.
        /// </summary>
        public static EASumup InitDailySumup(IEAHourlySummaryRow row) {
            EASumup dailySum = new EASumup();
            dailySum.ElementID = row.ElementID.Trim();
            dailySum.ScheduleName = "__DAILY-SUM";
            dailySum.Zone = row.Zone;
            dailySum.Area = row.Area;
            dailySum.Region = row.Region;
            // The meter name is copied only when present, leaving an empty string otherwise.
            if (!row.IsMeterNameNull()) {
                dailySum.MeterName = row.MeterName;
            }
            dailySum.MType = row.MType.Trim();
            dailySum.Season = row.Season.Trim();
            if (!row.IsScheduleTypeNull()) {
                dailySum.ScheduleType = row.ScheduleType;
            }
            if (!row.IsScheduleModelNull()) {
                dailySum.ScheduleModel = row.ScheduleModel;
            }
            if (!row.IsImpMaxMWhNull()) {
                dailySum.ImpMaxMWh = row.ImpMaxMWh;
            }
            if (!row.IsImpOnMWhNull()) {
                dailySum.ImpOnMWh = row.ImpOnMWh;
            }
            if (!row.IsImpMidMWhNull()) {
                dailySum.ImpMidMWh = row.ImpMidMWh;
            }
            if (!row.IsImpOffMWhNull()) {
                dailySum.ImpOffMWh = row.ImpOffMWh;
            }
            if (!row.IsImpNoTOUNull()) {
                dailySum.ImpNoTOU = row.ImpNoTOU;
            }
            if (!row.IsExpMaxMWhNull()) {
                dailySum.ExpMaxMWh = row.ExpMaxMWh;
            }
            if (!row.IsExpOnMWhNull()) {
                dailySum.ExpOnMWh = row.ExpOnMWh;
            }
            if (!row.IsExpMidMWhNull()) {
                dailySum.ExpMidMWh = row.ExpMidMWh;
            }
            if (!row.IsExpOffMWhNull()) {
                dailySum.ExpOffMWh = row.ExpOffMWh;
            }
            if (!row.IsExpNoTOUNull()) {
                dailySum.ExpNoTOU = row.ExpNoTOU;
            }
            if (!row.IsImpMWhTotalNull()) {
                dailySum.ImpMWhTotal = row.ImpMWhTotal;
            }
            if (!row.IsExpMWhTotalNull()) {
                dailySum.ExpMWhTotal = row.ExpMWhTotal;
            }
            if (!row.IsMaxMWDNull()) {
                dailySum.MaxMWD = row.MaxMWD;
            }
            if (!row.IsOnMWDNull()) {
                dailySum.OnMWD = row.OnMWD;
            }
            if (!row.IsOffMWDNull()) {
                dailySum.OffMWD = row.OffMWD;
            }
            if (!row.IsMWDNoTOUNull()) {
                dailySum.MWDNoTOU = row.MWDNoTOU;
            }
            if (!row.IsMVarDNull()) {
                dailySum.MVarD = row.MVarD;
            }
            if (!row.IsIncrementalCostNull()) {
                dailySum.cost.IncrementalCost = row.IncrementalCost;
            }
            if (!row.IsMaxDemandCostNull()) {
                dailySum.cost.MaxDemandCost = row.MaxDemandCost;
            }
            if (!row.IsOnDemandCostNull()) {
                dailySum.cost.OnDemandCost = row.OnDemandCost;
            }
            if (!row.IsOffDemandCostNull()) {
                dailySum.cost.OffDemandCost = row.OffDemandCost;
            }
            // Daily base cost is copied directly; DailyTotalUp keeps a plain maximum of it
            // afterwards.
            if (!row.IsDailyBaseCostNull()) {
                dailySum.cost.DailyBaseCost = row.DailyBaseCost;
            }
            if (!row.IsImpWheelingCostNull()) {
                dailySum.cost.ImpWheelingCost = row.ImpWheelingCost;
            }
            if (!row.IsExpWheelingCostNull()) {
                dailySum.cost.ExpWheelingCost = row.ExpWheelingCost;
            }
            if (!row.IsMvarDCostNull()) {
                dailySum.cost.MvarDCost = row.MvarDCost;
            }
            if (!row.IsImpPFCostNull()) {
                dailySum.cost.ImpPFCost = row.ImpPFCost;
            }
            if (!row.IsExpPFCostNull()) {
                dailySum.cost.ExpPFCost = row.ExpPFCost;
            }
            if (!row.IsFuelCostNull()) {
                dailySum.cost.FuelCost = row.FuelCost;
            }
            if (!row.IsTariffCostNull()) {
                dailySum.cost.TariffCost = row.TariffCost;
            }
            if (!row.IsImpMWhCostNull()) {
                dailySum.cost.ImpMWhCost = row.ImpMWhCost;
            }
            if (!row.IsExpMWhCostNull()) {
                dailySum.cost.ExpMWhCost = row.ExpMWhCost;
            }
            if (!row.IsImpUD1CostNull()) {
                dailySum.cost.ImpUD1Cost = row.ImpUD1Cost;
            }
            if (!row.IsExpUD1CostNull()) {
                dailySum.cost.ExpUD1Cost = row.ExpUD1Cost;
            }
            if (!row.IsUD2CostNull()) {
                dailySum.cost.UD2Cost = row.UD2Cost;
            }
            if (!row.IsUD3CostNull()) {
                dailySum.cost.UD3Cost = row.UD3Cost;
            }
            if (!row.IsHourlyAdderCostNull()) {
                dailySum.cost.HourlyAdderCost = row.HourlyAdderCost;
            }
            return dailySum;
        }

        /// <summary>
        /// Folds one hourly row into a daily accumulator. It follows MonthlyTotalUp field for field
        /// except daily base cost, which here keeps the largest row value directly.
        /// </summary>
        public void DailyTotalUp(IEAHourlySummaryRow row) {
            if (row.IsMeterNameNull()) {
                MeterName = null;
            }
            else {
                if (String.Compare(MeterName, row.MeterName, true) != 0) {
                    MeterName = null;
                }
            }
            // Energies sum across the hours of the day, copying the first value present.
            if (!row.IsImpMaxMWhNull()) {
                if (IsImpMaxMWhNull()) {
                    ImpMaxMWh = row.ImpMaxMWh;
                }
                else {
                    ImpMaxMWh += row.ImpMaxMWh;
                }
            }
            if (!row.IsImpOnMWhNull()) {
                if (IsImpOnMWhNull()) {
                    ImpOnMWh = row.ImpOnMWh;
                }
                else {
                    ImpOnMWh += row.ImpOnMWh;
                }
            }
            if (!row.IsImpMidMWhNull()) {
                if (IsImpMidMWhNull()) {
                    ImpMidMWh = row.ImpMidMWh;
                }
                else {
                    ImpMidMWh += row.ImpMidMWh;
                }
            }
            if (!row.IsImpOffMWhNull()) {
                if (IsImpOffMWhNull()) {
                    ImpOffMWh = row.ImpOffMWh;
                }
                else {
                    ImpOffMWh += row.ImpOffMWh;
                }
            }
            if (!row.IsImpNoTOUNull()) {
                if (IsImpNoTOUNull()) {
                    ImpNoTOU = row.ImpNoTOU;
                }
                else {
                    ImpNoTOU += row.ImpNoTOU;
                }
            }
            if (!row.IsExpMaxMWhNull()) {
                if (IsExpMaxMWhNull()) {
                    ExpMaxMWh = row.ExpMaxMWh;
                }
                else {
                    ExpMaxMWh += row.ExpMaxMWh;
                }
            }
            if (!row.IsExpOnMWhNull()) {
                if (IsExpOnMWhNull()) {
                    ExpOnMWh = row.ExpOnMWh;
                }
                else {
                    ExpOnMWh += row.ExpOnMWh;
                }
            }
            if (!row.IsExpMidMWhNull()) {
                if (IsExpMidMWhNull()) {
                    ExpMidMWh = row.ExpMidMWh;
                }
                else {
                    ExpMidMWh += row.ExpMidMWh;
                }
            }
            if (!row.IsExpOffMWhNull()) {
                if (IsExpOffMWhNull()) {
                    ExpOffMWh = row.ExpOffMWh;
                }
                else {
                    ExpOffMWh += row.ExpOffMWh;
                }
            }
            if (!row.IsExpNoTOUNull()) {
                if (IsExpNoTOUNull()) {
                    ExpNoTOU = row.ExpNoTOU;
                }
                else {
                    ExpNoTOU += row.ExpNoTOU;
                }
            }
            // Totals keep the largest row value.
            if (!row.IsImpMWhTotalNull()) {
                if (IsImpMWhTotalNull()) {
                    ImpMWhTotal = row.ImpMWhTotal;
                }
                else {
                    if (ImpMWhTotal < row.ImpMWhTotal) {
                        ImpMWhTotal = row.ImpMWhTotal;
                    }
                }
            }
            if (!row.IsExpMWhTotalNull()) {
                if (IsExpMWhTotalNull()) {
                    ExpMWhTotal = row.ExpMWhTotal;
                }
                else {
                    if (ExpMWhTotal < row.ExpMWhTotal) {
                        ExpMWhTotal = row.ExpMWhTotal;
                    }
                }
            }
            // Demand and reactive demand keep the peak of the day.
            if (!row.IsMaxMWDNull()) {
                if (IsMaxMWDNull()) {
                    MaxMWD = row.MaxMWD;
                }
                else {
                    if (MaxMWD < row.MaxMWD) {
                        MaxMWD = row.MaxMWD;
                    }
                }
            }
            if (!row.IsOnMWDNull()) {
                if (IsOnMWDNull()) {
                    OnMWD = row.OnMWD;
                }
                else {
                    if (OnMWD < row.OnMWD) {
                        OnMWD = row.OnMWD;
                    }
                }
            }
            if (!row.IsOffMWDNull()) {
                if (IsOffMWDNull()) {
                    OffMWD = row.OffMWD;
                }
                else {
                    if (OffMWD < row.OffMWD) {
                        OffMWD = row.OffMWD;
                    }
                }
            }
            if (!row.IsMWDNoTOUNull()) {
                if (IsMWDNoTOUNull()) {
                    MWDNoTOU = row.MWDNoTOU;
                }
                else {
                    if (MWDNoTOU < row.MWDNoTOU) {
                        MWDNoTOU = row.MWDNoTOU;
                    }
                }
            }
            if (!row.IsMVarDNull()) {
                if (IsMVarDNull()) {
                    MVarD = row.MVarD;
                }
                else {
                    if (MVarD < row.MVarD) {
                        MVarD = row.MVarD;
                    }
                }
            }
            if (!row.IsIncrementalCostNull()) {
                if (cost.IsIncrementalCostNull()) {
                    cost.IncrementalCost = row.IncrementalCost;
                }
                else {
                    cost.IncrementalCost += row.IncrementalCost;
                }
            }

            // Demand costs are summed across the hours of the day.
            if (!row.IsMaxDemandCostNull()) {
                if (cost.IsMaxDemandCostNull()) {
                    cost.MaxDemandCost = row.MaxDemandCost;
                }
                else {
                    cost.MaxDemandCost += row.MaxDemandCost;
                }
            }
            if (!row.IsOnDemandCostNull()) {
                if (cost.IsOnDemandCostNull()) {
                    cost.OnDemandCost = row.OnDemandCost;
                }
                else {
                    cost.OnDemandCost += row.OnDemandCost;
                }
            }
            if (!row.IsOffDemandCostNull()) {
                if (cost.IsOffDemandCostNull()) {
                    cost.OffDemandCost = row.OffDemandCost;
                }
                else {
                    cost.OffDemandCost += row.OffDemandCost;
                }
            }

            // Daily base cost keeps the largest row value instead of adding: rows with 9, 9 and 11
            // give 11, where summing would give 29.
            if (!row.IsDailyBaseCostNull()) {
                if (cost.IsDailyBaseCostNull()) {
                    cost.DailyBaseCost = row.DailyBaseCost;
                }
                else {
                    if (cost.DailyBaseCost < row.DailyBaseCost) {
                        cost.DailyBaseCost = row.DailyBaseCost;
                    }
                }
            }
            
            // The remaining costs are summed as in MonthlyTotalUp.
            if (!row.IsImpWheelingCostNull()) {
                if (cost.IsImpWheelingCostNull()) {
                    cost.ImpWheelingCost = row.ImpWheelingCost;
                }
                else {
                    cost.ImpWheelingCost += row.ImpWheelingCost;
                }
            }
            if (!row.IsExpWheelingCostNull()) {
                if (cost.IsExpWheelingCostNull()) {
                    cost.ExpWheelingCost = row.ExpWheelingCost;
                }
                else {
                    cost.ExpWheelingCost += row.ExpWheelingCost;
                }
            }
            if (!row.IsMvarDCostNull()) {
                if (cost.IsMvarDCostNull()) {
                    cost.MvarDCost = row.MvarDCost;
                }
                else {
                    cost.MvarDCost += row.MvarDCost;
                }
            }
            if (!row.IsImpPFCostNull()) {
                if (cost.IsImpPFCostNull()) {
                    cost.ImpPFCost = row.ImpPFCost;
                }
                else {
                    cost.ImpPFCost += row.ImpPFCost;
                }
            }
            if (!row.IsExpPFCostNull()) {
                if (cost.IsExpPFCostNull()) {
                    cost.ExpPFCost = row.ExpPFCost;
                }
                else {
                    cost.ExpPFCost += row.ExpPFCost;
                }
            }
            if (!row.IsFuelCostNull()) {
                if (cost.IsFuelCostNull()) {
                    cost.FuelCost = row.FuelCost;
                }
                else {
                    cost.FuelCost += row.FuelCost;
                }
            }
            if (!row.IsTariffCostNull()) {
                if (cost.IsTariffCostNull()) {
                    cost.TariffCost = row.TariffCost;
                }
                else {
                    cost.TariffCost += row.TariffCost;
                }
            }
            if (!row.IsImpMWhCostNull()) {
                if (cost.IsImpMWhCostNull()) {
                    cost.ImpMWhCost = row.ImpMWhCost;
                }
                else {
                    cost.ImpMWhCost += row.ImpMWhCost;
                }
            }
            if (!row.IsExpMWhCostNull()) {
                if (cost.IsExpMWhCostNull()) {
                    cost.ExpMWhCost = row.ExpMWhCost;
                }
                else {
                    cost.ExpMWhCost += row.ExpMWhCost;
                }
            }
            if (!row.IsImpUD1CostNull()) {
                if (cost.IsImpUD1CostNull()) {
                    cost.ImpUD1Cost = row.ImpUD1Cost;
                }
                else {
                    cost.ImpUD1Cost += row.ImpUD1Cost;
                }
            }
            if (!row.IsExpUD1CostNull()) {
                if (cost.IsExpUD1CostNull()) {
                    cost.ExpUD1Cost = row.ExpUD1Cost;
                }
                else {
                    cost.ExpUD1Cost += row.ExpUD1Cost;
                }
            }
            if (!row.IsUD2CostNull()) {
                if (cost.IsUD2CostNull()) {
                    cost.UD2Cost = row.UD2Cost;
                }
                else {
                    cost.UD2Cost += row.UD2Cost;
                }
            }
            if (!row.IsUD3CostNull()) {
                if (cost.IsUD3CostNull()) {
                    cost.UD3Cost = row.UD3Cost;
                }
                else {
                    cost.UD3Cost += row.UD3Cost;
                }
            }
            if (!row.IsHourlyAdderCostNull()) {
                if (cost.IsHourlyAdderCostNull()) {
                    cost.HourlyAdderCost = row.HourlyAdderCost;
                }
                else {
                    cost.HourlyAdderCost += row.HourlyAdderCost;
                }
            }
        }

        /// <summary>
        /// Starts a "__WEEKLY-SUM" accumulator for WeeklyTotalUp, copying the same fields as
        /// InitMonthlySumup.
        /// </summary>
        public static EASumup InitWeeklySumup(IEAHourlySummaryRow row) {
            EASumup sum = new EASumup();
            sum.ElementID = row.ElementID.Trim();
            sum.ScheduleName = "__WEEKLY-SUM";
            sum.Zone = row.Zone;
            sum.Area = row.Area;
            sum.Region = row.Region;
            // A missing meter name leaves the field empty, as in the other hourly Init methods.
            if (!row.IsMeterNameNull()) {
                sum.MeterName = row.MeterName;
            }
            sum.MType = row.MType.Trim();
            sum.Season = row.Season.Trim();
            if (!row.IsScheduleTypeNull()) {
                sum.ScheduleType = row.ScheduleType;
            }
            if (!row.IsScheduleModelNull()) {
                sum.ScheduleModel = row.ScheduleModel;
            }
            if (!row.IsImpMaxMWhNull()) {
                sum.ImpMaxMWh = row.ImpMaxMWh;
            }
            if (!row.IsImpOnMWhNull()) {
                sum.ImpOnMWh = row.ImpOnMWh;
            }
            if (!row.IsImpMidMWhNull()) {
                sum.ImpMidMWh = row.ImpMidMWh;
            }
            if (!row.IsImpOffMWhNull()) {
                sum.ImpOffMWh = row.ImpOffMWh;
            }
            if (!row.IsImpNoTOUNull()) {
                sum.ImpNoTOU = row.ImpNoTOU;
            }
            if (!row.IsExpMaxMWhNull()) {
                sum.ExpMaxMWh = row.ExpMaxMWh;
            }
            if (!row.IsExpOnMWhNull()) {
                sum.ExpOnMWh = row.ExpOnMWh;
            }
            if (!row.IsExpMidMWhNull()) {
                sum.ExpMidMWh = row.ExpMidMWh;
            }
            if (!row.IsExpOffMWhNull()) {
                sum.ExpOffMWh = row.ExpOffMWh;
            }
            if (!row.IsExpNoTOUNull()) {
                sum.ExpNoTOU = row.ExpNoTOU;
            }
            if (!row.IsImpMWhTotalNull()) {
                sum.ImpMWhTotal = row.ImpMWhTotal;
            }
            if (!row.IsExpMWhTotalNull()) {
                sum.ExpMWhTotal = row.ExpMWhTotal;
            }
            if (!row.IsMaxMWDNull()) {
                sum.MaxMWD = row.MaxMWD;
            }
            if (!row.IsOnMWDNull()) {
                sum.OnMWD = row.OnMWD;
            }
            if (!row.IsOffMWDNull()) {
                sum.OffMWD = row.OffMWD;
            }
            if (!row.IsMWDNoTOUNull()) {
                sum.MWDNoTOU = row.MWDNoTOU;
            }
            if (!row.IsMVarDNull()) {
                sum.MVarD = row.MVarD;
            }
            if (!row.IsIncrementalCostNull()) {
                sum.cost.IncrementalCost = row.IncrementalCost;
            }
            if (!row.IsMaxDemandCostNull()) {
                sum.cost.MaxDemandCost = row.MaxDemandCost;
            }
            if (!row.IsOnDemandCostNull()) {
                sum.cost.OnDemandCost = row.OnDemandCost;
            }
            if (!row.IsOffDemandCostNull()) {
                sum.cost.OffDemandCost = row.OffDemandCost;
            }
            // The week uses dailyCost only, indexed by DayOfWeek from local time (Sunday 0 to
            // Saturday 6), so each weekday keeps its own maximum. DailyBaseCost is seeded with the
            // row value itself.
            if (!row.IsDailyBaseCostNull()) {
                DateTime dtRow = row.AtTime.ToLocalTime();
                if (sum.cost.dailyCost[((int)dtRow.DayOfWeek)] < row.DailyBaseCost) {
                    sum.cost.dailyCost[((int)dtRow.DayOfWeek)] = row.DailyBaseCost;
                }
                sum.cost.DailyBaseCost = row.DailyBaseCost;
            }
            if (!row.IsImpWheelingCostNull()) {
                sum.cost.ImpWheelingCost = row.ImpWheelingCost;
            }
            if (!row.IsExpWheelingCostNull()) {
                sum.cost.ExpWheelingCost = row.ExpWheelingCost;
            }
            if (!row.IsMvarDCostNull()) {
                sum.cost.MvarDCost = row.MvarDCost;
            }
            if (!row.IsImpPFCostNull()) {
                sum.cost.ImpPFCost = row.ImpPFCost;
            }
            if (!row.IsExpPFCostNull()) {
                sum.cost.ExpPFCost = row.ExpPFCost;
            }
            if (!row.IsFuelCostNull()) {
                sum.cost.FuelCost = row.FuelCost;
            }
            if (!row.IsTariffCostNull()) {
                sum.cost.TariffCost = row.TariffCost;
            }
            if (!row.IsImpMWhCostNull()) {
                sum.cost.ImpMWhCost = row.ImpMWhCost;
            }
            if (!row.IsExpMWhCostNull()) {
                sum.cost.ExpMWhCost = row.ExpMWhCost;
            }
            if (!row.IsImpUD1CostNull()) {
                sum.cost.ImpUD1Cost = row.ImpUD1Cost;
            }
            if (!row.IsExpUD1CostNull()) {
                sum.cost.ExpUD1Cost = row.ExpUD1Cost;
            }
            if (!row.IsUD2CostNull()) {
                sum.cost.UD2Cost = row.UD2Cost;
            }
            if (!row.IsUD3CostNull()) {
                sum.cost.UD3Cost = row.UD3Cost;
            }
            if (!row.IsHourlyAdderCostNull()) {
                sum.cost.HourlyAdderCost = row.HourlyAdderCost;
            }
            return sum;
        }

        /// <summary>
        /// Starts a "__YEARLY-SUM" accumulator for YearlyTotalUp. Daily base cost goes into
        /// DailyBaseCost directly, without the day arrays.
        /// </summary>
        public static EASumup InitYearlySumup(IEAHourlySummaryRow row) {
            EASumup yearlySum = new EASumup();
            yearlySum.ElementID = row.ElementID.Trim();
            yearlySum.ScheduleName = "__YEARLY-SUM";
            yearlySum.Zone = row.Zone;
            yearlySum.Area = row.Area;
            yearlySum.Region = row.Region;
            // The meter name is copied only when present.
            if (!row.IsMeterNameNull()) {
                yearlySum.MeterName = row.MeterName;
            }
            yearlySum.MType = row.MType.Trim();
            yearlySum.Season = row.Season.Trim();
            if (!row.IsScheduleTypeNull()) {
                yearlySum.ScheduleType = row.ScheduleType;
            }
            if (!row.IsScheduleModelNull()) {
                yearlySum.ScheduleModel = row.ScheduleModel;
            }
            if (!row.IsImpMaxMWhNull()) {
                yearlySum.ImpMaxMWh = row.ImpMaxMWh;
            }
            if (!row.IsImpOnMWhNull()) {
                yearlySum.ImpOnMWh = row.ImpOnMWh;
            }
            if (!row.IsImpMidMWhNull()) {
                yearlySum.ImpMidMWh = row.ImpMidMWh;
            }
            if (!row.IsImpOffMWhNull()) {
                yearlySum.ImpOffMWh = row.ImpOffMWh;
            }
            if (!row.IsImpNoTOUNull()) {
                yearlySum.ImpNoTOU = row.ImpNoTOU;
            }
            if (!row.IsExpMaxMWhNull()) {
                yearlySum.ExpMaxMWh = row.ExpMaxMWh;
            }
            if (!row.IsExpOnMWhNull()) {
                yearlySum.ExpOnMWh = row.ExpOnMWh;
            }
            if (!row.IsExpMidMWhNull()) {
                yearlySum.ExpMidMWh = row.ExpMidMWh;
            }
            if (!row.IsExpOffMWhNull()) {
                yearlySum.ExpOffMWh = row.ExpOffMWh;
            }
            if (!row.IsExpNoTOUNull()) {
                yearlySum.ExpNoTOU = row.ExpNoTOU;
            }
            if (!row.IsImpMWhTotalNull()) {
                yearlySum.ImpMWhTotal = row.ImpMWhTotal;
            }
            if (!row.IsExpMWhTotalNull()) {
                yearlySum.ExpMWhTotal = row.ExpMWhTotal;
            }
            if (!row.IsMaxMWDNull()) {
                yearlySum.MaxMWD = row.MaxMWD;
            }
            if (!row.IsOnMWDNull()) {
                yearlySum.OnMWD = row.OnMWD;
            }
            if (!row.IsOffMWDNull()) {
                yearlySum.OffMWD = row.OffMWD;
            }
            if (!row.IsMWDNoTOUNull()) {
                yearlySum.MWDNoTOU = row.MWDNoTOU;
            }
            if (!row.IsMVarDNull()) {
                yearlySum.MVarD = row.MVarD;
            }
            if (!row.IsIncrementalCostNull()) {
                yearlySum.cost.IncrementalCost = row.IncrementalCost;
            }
            if (!row.IsMaxDemandCostNull()) {
                yearlySum.cost.MaxDemandCost = row.MaxDemandCost;
            }
            if (!row.IsOnDemandCostNull()) {
                yearlySum.cost.OnDemandCost = row.OnDemandCost;
            }
            if (!row.IsOffDemandCostNull()) {
                yearlySum.cost.OffDemandCost = row.OffDemandCost;
            }
            // YearlyTotalUp adds to this value for every later row.
            if (!row.IsDailyBaseCostNull()) {
                yearlySum.cost.DailyBaseCost = row.DailyBaseCost;
            }
            if (!row.IsImpWheelingCostNull()) {
                yearlySum.cost.ImpWheelingCost = row.ImpWheelingCost;
            }
            if (!row.IsExpWheelingCostNull()) {
                yearlySum.cost.ExpWheelingCost = row.ExpWheelingCost;
            }
            if (!row.IsMvarDCostNull()) {
                yearlySum.cost.MvarDCost = row.MvarDCost;
            }
            if (!row.IsImpPFCostNull()) {
                yearlySum.cost.ImpPFCost = row.ImpPFCost;
            }
            if (!row.IsExpPFCostNull()) {
                yearlySum.cost.ExpPFCost = row.ExpPFCost;
            }
            if (!row.IsFuelCostNull()) {
                yearlySum.cost.FuelCost = row.FuelCost;
            }
            if (!row.IsTariffCostNull()) {
                yearlySum.cost.TariffCost = row.TariffCost;
            }
            if (!row.IsImpMWhCostNull()) {
                yearlySum.cost.ImpMWhCost = row.ImpMWhCost;
            }
            if (!row.IsExpMWhCostNull()) {
                yearlySum.cost.ExpMWhCost = row.ExpMWhCost;
            }
            if (!row.IsImpUD1CostNull()) {
                yearlySum.cost.ImpUD1Cost = row.ImpUD1Cost;
            }
            if (!row.IsExpUD1CostNull()) {
                yearlySum.cost.ExpUD1Cost = row.ExpUD1Cost;
            }
            if (!row.IsUD2CostNull()) {
                yearlySum.cost.UD2Cost = row.UD2Cost;
            }
            if (!row.IsUD3CostNull()) {
                yearlySum.cost.UD3Cost = row.UD3Cost;
            }
            if (!row.IsHourlyAdderCostNull()) {
                yearlySum.cost.HourlyAdderCost = row.HourlyAdderCost;
            }
            return yearlySum;
        }
        
        /// <summary>
        /// Folds one hourly row into a weekly accumulator with the same rules as MonthlyTotalUp,
        /// except that the daily base cost slots are per weekday and use dailyCost alone.
        /// </summary>
        public void WeeklyTotalUp(IEAHourlySummaryRow row) {
            if (row.IsMeterNameNull()) {
                MeterName = null;
            }
            else {
                if (String.Compare(MeterName, row.MeterName, true) != 0) {
                    MeterName = null;
                }
            }
            // Energies sum over the week, copying the first value present.
            if (!row.IsImpMaxMWhNull()) {
                if (IsImpMaxMWhNull()) {
                    ImpMaxMWh = row.ImpMaxMWh;
                }
                else {
                    ImpMaxMWh += row.ImpMaxMWh;
                }
            }
            if (!row.IsImpOnMWhNull()) {
                if (IsImpOnMWhNull()) {
                    ImpOnMWh = row.ImpOnMWh;
                }
                else {
                    ImpOnMWh += row.ImpOnMWh;
                }
            }
            if (!row.IsImpMidMWhNull()) {
                if (IsImpMidMWhNull()) {
                    ImpMidMWh = row.ImpMidMWh;
                }
                else {
                    ImpMidMWh += row.ImpMidMWh;
                }
            }
            if (!row.IsImpOffMWhNull()) {
                if (IsImpOffMWhNull()) {
                    ImpOffMWh = row.ImpOffMWh;
                }
                else {
                    ImpOffMWh += row.ImpOffMWh;
                }
            }
            if (!row.IsImpNoTOUNull()) {
                if (IsImpNoTOUNull()) {
                    ImpNoTOU = row.ImpNoTOU;
                }
                else {
                    ImpNoTOU += row.ImpNoTOU;
                }
            }
            if (!row.IsExpMaxMWhNull()) {
                if (IsExpMaxMWhNull()) {
                    ExpMaxMWh = row.ExpMaxMWh;
                }
                else {
                    ExpMaxMWh += row.ExpMaxMWh;
                }
            }
            if (!row.IsExpOnMWhNull()) {
                if (IsExpOnMWhNull()) {
                    ExpOnMWh = row.ExpOnMWh;
                }
                else {
                    ExpOnMWh += row.ExpOnMWh;
                }
            }
            if (!row.IsExpMidMWhNull()) {
                if (IsExpMidMWhNull()) {
                    ExpMidMWh = row.ExpMidMWh;
                }
                else {
                    ExpMidMWh += row.ExpMidMWh;
                }
            }
            if (!row.IsExpOffMWhNull()) {
                if (IsExpOffMWhNull()) {
                    ExpOffMWh = row.ExpOffMWh;
                }
                else {
                    ExpOffMWh += row.ExpOffMWh;
                }
            }
            if (!row.IsExpNoTOUNull()) {
                if (IsExpNoTOUNull()) {
                    ExpNoTOU = row.ExpNoTOU;
                }
                else {
                    ExpNoTOU += row.ExpNoTOU;
                }
            }
            // Totals and demand figures keep the weekly peak.
            if (!row.IsImpMWhTotalNull()) {
                if (IsImpMWhTotalNull()) {
                    ImpMWhTotal = row.ImpMWhTotal;
                }
                else {
                    if (ImpMWhTotal < row.ImpMWhTotal) {
                        ImpMWhTotal = row.ImpMWhTotal;
                    }
                }
            }
            if (!row.IsExpMWhTotalNull()) {
                if (IsExpMWhTotalNull()) {
                    ExpMWhTotal = row.ExpMWhTotal;
                }
                else {
                    if (ExpMWhTotal < row.ExpMWhTotal) {
                        ExpMWhTotal = row.ExpMWhTotal;
                    }
                }
            }
            if (!row.IsMaxMWDNull()) {
                if (IsMaxMWDNull()) {
                    MaxMWD = row.MaxMWD;
                }
                else {
                    if (MaxMWD < row.MaxMWD) {
                        MaxMWD = row.MaxMWD;
                    }
                }
            }
            if (!row.IsOnMWDNull()) {
                if (IsOnMWDNull()) {
                    OnMWD = row.OnMWD;
                }
                else {
                    if (OnMWD < row.OnMWD) {
                        OnMWD = row.OnMWD;
                    }
                }
            }
            if (!row.IsOffMWDNull()) {
                if (IsOffMWDNull()) {
                    OffMWD = row.OffMWD;
                }
                else {
                    if (OffMWD < row.OffMWD) {
                        OffMWD = row.OffMWD;
                    }
                }
            }
            if (!row.IsMWDNoTOUNull()) {
                if (IsMWDNoTOUNull()) {
                    MWDNoTOU = row.MWDNoTOU;
                }
                else {
                    if (MWDNoTOU < row.MWDNoTOU) {
                        MWDNoTOU = row.MWDNoTOU;
                    }
                }
            }
            if (!row.IsMVarDNull()) {
                if (IsMVarDNull()) {
                    MVarD = row.MVarD;
                }
                else {
                    if (MVarD < row.MVarD) {
                        MVarD = row.MVarD;
                    }
                }
            }
            if (!row.IsIncrementalCostNull()) {
                if (cost.IsIncrementalCostNull()) {
                    cost.IncrementalCost = row.IncrementalCost;
                }
                else {
                    cost.IncrementalCost += row.IncrementalCost;
                }
            }

            // Demand costs are summed over the week.
            if (!row.IsMaxDemandCostNull()) {
                if (cost.IsMaxDemandCostNull()) {
                    cost.MaxDemandCost = row.MaxDemandCost;
                }
                else {
                    cost.MaxDemandCost += row.MaxDemandCost;
                }
            }
            if (!row.IsOnDemandCostNull()) {
                if (cost.IsOnDemandCostNull()) {
                    cost.OnDemandCost = row.OnDemandCost;
                }
                else {
                    cost.OnDemandCost += row.OnDemandCost;
                }
            }
            if (!row.IsOffDemandCostNull()) {
                if (cost.IsOffDemandCostNull()) {
                    cost.OffDemandCost = row.OffDemandCost;
                }
                else {
                    cost.OffDemandCost += row.OffDemandCost;
                }
            }

            // Keeps the highest daily base cost for each weekday, then rebuilds the total from
            // slots 0 to 6. Example: Monday rows at 4 and 6 and a Tuesday row at 5 give slot 1 =
            // 6, slot 2 = 5 and a total of 11.
            if (!row.IsDailyBaseCostNull()) {
                DateTime dtRow = row.AtTime.ToLocalTime();
                if (cost.dailyCost[(int)dtRow.DayOfWeek] < row.DailyBaseCost) {
                    cost.dailyCost[(int)dtRow.DayOfWeek] = row.DailyBaseCost;
                }
                // Resetting and re-summing means repeated hours of the same weekday count once;
                // slots 7 and above are ignored.
                cost.DailyBaseCost = 0;
                for (int i = 0; i < 7; i++) {
                    cost.DailyBaseCost += cost.dailyCost[i];
                }
            }

            // The other costs are summed as in MonthlyTotalUp.
            if (!row.IsImpWheelingCostNull()) {
                if (cost.IsImpWheelingCostNull()) {
                    cost.ImpWheelingCost = row.ImpWheelingCost;
                }
                else {
                    cost.ImpWheelingCost += row.ImpWheelingCost;
                }
            }
            if (!row.IsExpWheelingCostNull()) {
                if (cost.IsExpWheelingCostNull()) {
                    cost.ExpWheelingCost = row.ExpWheelingCost;
                }
                else {
                    cost.ExpWheelingCost += row.ExpWheelingCost;
                }
            }
            if (!row.IsMvarDCostNull()) {
                if (cost.IsMvarDCostNull()) {
                    cost.MvarDCost = row.MvarDCost;
                }
                else {
                    cost.MvarDCost += row.MvarDCost;
                }
            }
            if (!row.IsImpPFCostNull()) {
                if (cost.IsImpPFCostNull()) {
                    cost.ImpPFCost = row.ImpPFCost;
                }
                else {
                    cost.ImpPFCost += row.ImpPFCost;
                }
            }
            if (!row.IsExpPFCostNull()) {
                if (cost.IsExpPFCostNull()) {
                    cost.ExpPFCost = row.ExpPFCost;
                }
                else {
                    cost.ExpPFCost += row.ExpPFCost;
                }
            }
            if (!row.IsFuelCostNull()) {
                if (cost.IsFuelCostNull()) {
                    cost.FuelCost = row.FuelCost;
                }
                else {
                    cost.FuelCost += row.FuelCost;
                }
            }
            if (!row.IsTariffCostNull()) {
                if (cost.IsTariffCostNull()) {
                    cost.TariffCost = row.TariffCost;
                }
                else {
                    cost.TariffCost += row.TariffCost;
                }
            }
            if (!row.IsImpMWhCostNull()) {
                if (cost.IsImpMWhCostNull()) {
                    cost.ImpMWhCost = row.ImpMWhCost;
                }
                else {
                    cost.ImpMWhCost += row.ImpMWhCost;
                }
            }
            if (!row.IsExpMWhCostNull()) {
                if (cost.IsExpMWhCostNull()) {
                    cost.ExpMWhCost = row.ExpMWhCost;
                }
                else {
                    cost.ExpMWhCost += row.ExpMWhCost;
                }
            }
            if (!row.IsImpUD1CostNull()) {
                if (cost.IsImpUD1CostNull()) {
                    cost.ImpUD1Cost = row.ImpUD1Cost;
                }
                else {
                    cost.ImpUD1Cost += row.ImpUD1Cost;
                }
            }
            if (!row.IsExpUD1CostNull()) {
                if (cost.IsExpUD1CostNull()) {
                    cost.ExpUD1Cost = row.ExpUD1Cost;
                }
                else {
                    cost.ExpUD1Cost += row.ExpUD1Cost;
                }
            }
            if (!row.IsUD2CostNull()) {
                if (cost.IsUD2CostNull()) {
                    cost.UD2Cost = row.UD2Cost;
                }
                else {
                    cost.UD2Cost += row.UD2Cost;
                }
            }
            if (!row.IsUD3CostNull()) {
                if (cost.IsUD3CostNull()) {
                    cost.UD3Cost = row.UD3Cost;
                }
                else {
                    cost.UD3Cost += row.UD3Cost;
                }
            }
            if (!row.IsHourlyAdderCostNull()) {
                if (cost.IsHourlyAdderCostNull()) {
                    cost.HourlyAdderCost = row.HourlyAdderCost;
                }
                else {
                    cost.HourlyAdderCost += row.HourlyAdderCost;
                }
            }
        }

        /// <summary>
        /// Folds one hourly row into a yearly accumulator. Everything follows MonthlyTotalUp except
        /// daily base cost, which is added for every row that has it, with no per-day maximum.
        /// </summary>
        public void YearlyTotalUp(IEAHourlySummaryRow row) {
            if (row.IsMeterNameNull()) {
                MeterName = null;
            }
            else {
                if (String.Compare(MeterName, row.MeterName, true) != 0) {
                    MeterName = null;
                }
            }
            // Energies sum over the year, copying the first value present.
            if (!row.IsImpMaxMWhNull()) {
                if (IsImpMaxMWhNull()) {
                    ImpMaxMWh = row.ImpMaxMWh;
                }
                else {
                    ImpMaxMWh += row.ImpMaxMWh;
                }
            }
            if (!row.IsImpOnMWhNull()) {
                if (IsImpOnMWhNull()) {
                    ImpOnMWh = row.ImpOnMWh;
                }
                else {
                    ImpOnMWh += row.ImpOnMWh;
                }
            }
            if (!row.IsImpMidMWhNull()) {
                if (IsImpMidMWhNull()) {
                    ImpMidMWh = row.ImpMidMWh;
                }
                else {
                    ImpMidMWh += row.ImpMidMWh;
                }
            }
            if (!row.IsImpOffMWhNull()) {
                if (IsImpOffMWhNull()) {
                    ImpOffMWh = row.ImpOffMWh;
                }
                else {
                    ImpOffMWh += row.ImpOffMWh;
                }
            }
            if (!row.IsImpNoTOUNull()) {
                if (IsImpNoTOUNull()) {
                    ImpNoTOU = row.ImpNoTOU;
                }
                else {
                    ImpNoTOU += row.ImpNoTOU;
                }
            }
            if (!row.IsExpMaxMWhNull()) {
                if (IsExpMaxMWhNull()) {
                    ExpMaxMWh = row.ExpMaxMWh;
                }
                else {
                    ExpMaxMWh += row.ExpMaxMWh;
                }
            }
            if (!row.IsExpOnMWhNull()) {
                if (IsExpOnMWhNull()) {
                    ExpOnMWh = row.ExpOnMWh;
                }
                else {
                    ExpOnMWh += row.ExpOnMWh;
                }
            }
            if (!row.IsExpMidMWhNull()) {
                if (IsExpMidMWhNull()) {
                    ExpMidMWh = row.ExpMidMWh;
                }
                else {
                    ExpMidMWh += row.ExpMidMWh;
                }
            }
            if (!row.IsExpOffMWhNull()) {
                if (IsExpOffMWhNull()) {
                    ExpOffMWh = row.ExpOffMWh;
                }
                else {
                    ExpOffMWh += row.ExpOffMWh;
                }
            }
            if (!row.IsExpNoTOUNull()) {
                if (IsExpNoTOUNull()) {
                    ExpNoTOU = row.ExpNoTOU;
                }
                else {
                    ExpNoTOU += row.ExpNoTOU;
                }
            }
            // Totals and demand figures keep the yearly peak.
            if (!row.IsImpMWhTotalNull()) {
                if (IsImpMWhTotalNull()) {
                    ImpMWhTotal = row.ImpMWhTotal;
                }
                else {
                    if (ImpMWhTotal < row.ImpMWhTotal) {
                        ImpMWhTotal = row.ImpMWhTotal;
                    }
                }
            }
            if (!row.IsExpMWhTotalNull()) {
                if (IsExpMWhTotalNull()) {
                    ExpMWhTotal = row.ExpMWhTotal;
                }
                else {
                    if (ExpMWhTotal < row.ExpMWhTotal) {
                        ExpMWhTotal = row.ExpMWhTotal;
                    }
                }
            }
            if (!row.IsMaxMWDNull()) {
                if (IsMaxMWDNull()) {
                    MaxMWD = row.MaxMWD;
                }
                else {
                    if (MaxMWD < row.MaxMWD) {
                        MaxMWD = row.MaxMWD;
                    }
                }
            }
            if (!row.IsOnMWDNull()) {
                if (IsOnMWDNull()) {
                    OnMWD = row.OnMWD;
                }
                else {
                    if (OnMWD < row.OnMWD) {
                        OnMWD = row.OnMWD;
                    }
                }
            }
            if (!row.IsOffMWDNull()) {
                if (IsOffMWDNull()) {
                    OffMWD = row.OffMWD;
                }
                else {
                    if (OffMWD < row.OffMWD) {
                        OffMWD = row.OffMWD;
                    }
                }
            }
            if (!row.IsMWDNoTOUNull()) {
                if (IsMWDNoTOUNull()) {
                    MWDNoTOU = row.MWDNoTOU;
                }
                else {
                    if (MWDNoTOU < row.MWDNoTOU) {
                        MWDNoTOU = row.MWDNoTOU;
                    }
                }
            }
            if (!row.IsMVarDNull()) {
                if (IsMVarDNull()) {
                    MVarD = row.MVarD;
                }
                else {
                    if (MVarD < row.MVarD) {
                        MVarD = row.MVarD;
                    }
                }
            }
            if (!row.IsIncrementalCostNull()) {
                if (cost.IsIncrementalCostNull()) {
                    cost.IncrementalCost = row.IncrementalCost;
                }
                else {
                    cost.IncrementalCost += row.IncrementalCost;
                }
            }
            // Demand costs are summed over the year.
            if (!row.IsMaxDemandCostNull()) {
                if (cost.IsMaxDemandCostNull()) {
                    cost.MaxDemandCost = row.MaxDemandCost;
                }
                else {
                    cost.MaxDemandCost += row.MaxDemandCost;
                }
            }
            if (!row.IsOnDemandCostNull()) {
                if (cost.IsOnDemandCostNull()) {
                    cost.OnDemandCost = row.OnDemandCost;
                }
                else {
                    cost.OnDemandCost += row.OnDemandCost;
                }
            }
            if (!row.IsOffDemandCostNull()) {
                if (cost.IsOffDemandCostNull()) {
                    cost.OffDemandCost = row.OffDemandCost;
                }
                else {
                    cost.OffDemandCost += row.OffDemandCost;
                }
            }
            // Plain sum: three hourly rows of the same day with a base cost of 10 add up to 30.
            if (!row.IsDailyBaseCostNull()) {
                if (cost.IsDailyBaseCostNull()) {
                    cost.DailyBaseCost = row.DailyBaseCost;
                }
                else {
                    cost.DailyBaseCost += row.DailyBaseCost;
                }
            }
            // Remaining costs are summed, including MvarD, UD2 and UD3.
            if (!row.IsImpWheelingCostNull()) {
                if (cost.IsImpWheelingCostNull()) {
                    cost.ImpWheelingCost = row.ImpWheelingCost;
                }
                else {
                    cost.ImpWheelingCost += row.ImpWheelingCost;
                }
            }
            if (!row.IsExpWheelingCostNull()) {
                if (cost.IsExpWheelingCostNull()) {
                    cost.ExpWheelingCost = row.ExpWheelingCost;
                }
                else {
                    cost.ExpWheelingCost += row.ExpWheelingCost;
                }
            }
            if (!row.IsMvarDCostNull()) {
                if (cost.IsMvarDCostNull()) {
                    cost.MvarDCost = row.MvarDCost;
                }
                else {
                    cost.MvarDCost += row.MvarDCost;
                }
            }
            if (!row.IsImpPFCostNull()) {
                if (cost.IsImpPFCostNull()) {
                    cost.ImpPFCost = row.ImpPFCost;
                }
                else {
                    cost.ImpPFCost += row.ImpPFCost;
                }
            }
            if (!row.IsExpPFCostNull()) {
                if (cost.IsExpPFCostNull()) {
                    cost.ExpPFCost = row.ExpPFCost;
                }
                else {
                    cost.ExpPFCost += row.ExpPFCost;
                }
            }
            if (!row.IsFuelCostNull()) {
                if (cost.IsFuelCostNull()) {
                    cost.FuelCost = row.FuelCost;
                }
                else {
                    cost.FuelCost += row.FuelCost;
                }
            }
            if (!row.IsTariffCostNull()) {
                if (cost.IsTariffCostNull()) {
                    cost.TariffCost = row.TariffCost;
                }
                else {
                    cost.TariffCost += row.TariffCost;
                }
            }
            if (!row.IsImpMWhCostNull()) {
                if (cost.IsImpMWhCostNull()) {
                    cost.ImpMWhCost = row.ImpMWhCost;
                }
                else {
                    cost.ImpMWhCost += row.ImpMWhCost;
                }
            }
            if (!row.IsExpMWhCostNull()) {
                if (cost.IsExpMWhCostNull()) {
                    cost.ExpMWhCost = row.ExpMWhCost;
                }
                else {
                    cost.ExpMWhCost += row.ExpMWhCost;
                }
            }
            if (!row.IsImpUD1CostNull()) {
                if (cost.IsImpUD1CostNull()) {
                    cost.ImpUD1Cost = row.ImpUD1Cost;
                }
                else {
                    cost.ImpUD1Cost += row.ImpUD1Cost;
                }
            }
            if (!row.IsExpUD1CostNull()) {
                if (cost.IsExpUD1CostNull()) {
                    cost.ExpUD1Cost = row.ExpUD1Cost;
                }
                else {
                    cost.ExpUD1Cost += row.ExpUD1Cost;
                }
            }
            if (!row.IsUD2CostNull()) {
                if (cost.IsUD2CostNull()) {
                    cost.UD2Cost = row.UD2Cost;
                }
                else {
                    cost.UD2Cost += row.UD2Cost;
                }
            }
            if (!row.IsUD3CostNull()) {
                if (cost.IsUD3CostNull()) {
                    cost.UD3Cost = row.UD3Cost;
                }
                else {
                    cost.UD3Cost += row.UD3Cost;
                }
            }
            if (!row.IsHourlyAdderCostNull()) {
                if (cost.IsHourlyAdderCostNull()) {
                    cost.HourlyAdderCost = row.HourlyAdderCost;
                }
                else {
                    cost.HourlyAdderCost += row.HourlyAdderCost;
                }
            }
        }
        /// <summary>
        /// Folds a schedule summary row, the type InitEASumup reads, into this summary. Energies
        /// and the incremental, wheeling, power-factor, fuel, tariff, energy and UD1 costs are
        /// summed. Totals, reactive demand, daily base cost and the MvarD, UD2, UD3 and
        /// hourly-adder costs keep the maximum. Demand MW fields and demand costs are not read from
        /// the row.
        /// </summary>
        public void AccumSummaryRow(EASummaryRow row) {
            // Meter name handling matches the hourly merges: a missing or different name clears
            // it.
            if (row.IsMeterNameNull()) {
                MeterName = null;
            }
            else {
                if (String.Compare(MeterName, row.MeterName, true) != 0) {
                    MeterName = null;
                }
            }
            // Period energies add across rows, copying the first value present.
            if (!row.IsImpMaxMWhNull()) {
                if (IsImpMaxMWhNull()) {
                    ImpMaxMWh = row.ImpMaxMWh;
                }
                else {
                    ImpMaxMWh += row.ImpMaxMWh;
                }
            }
            if (!row.IsImpOnMWhNull()) {
                if (IsImpOnMWhNull()) {
                    ImpOnMWh = row.ImpOnMWh;
                }
                else {
                    ImpOnMWh += row.ImpOnMWh;
                }
            }
            if (!row.IsImpMidMWhNull()) {
                if (IsImpMidMWhNull()) {
                    ImpMidMWh = row.ImpMidMWh;
                }
                else {
                    ImpMidMWh += row.ImpMidMWh;
                }
            }
            if (!row.IsImpOffMWhNull()) {
                if (IsImpOffMWhNull()) {
                    ImpOffMWh = row.ImpOffMWh;
                }
                else {
                    ImpOffMWh += row.ImpOffMWh;
                }
            }
            if (!row.IsImpNoTOUNull()) {
                if (IsImpNoTOUNull()) {
                    ImpNoTOU = row.ImpNoTOU;
                }
                else {
                    ImpNoTOU += row.ImpNoTOU;
                }
            }
            if (!row.IsExpMaxMWhNull()) {
                if (IsExpMaxMWhNull()) {
                    ExpMaxMWh = row.ExpMaxMWh;
                }
                else {
                    ExpMaxMWh += row.ExpMaxMWh;
                }
            }
            if (!row.IsExpOnMWhNull()) {
                if (IsExpOnMWhNull()) {
                    ExpOnMWh = row.ExpOnMWh;
                }
                else {
                    ExpOnMWh += row.ExpOnMWh;
                }
            }
            if (!row.IsExpMidMWhNull()) {
                if (IsExpMidMWhNull()) {
                    ExpMidMWh = row.ExpMidMWh;
                }
                else {
                    ExpMidMWh += row.ExpMidMWh;
                }
            }
            if (!row.IsExpOffMWhNull()) {
                if (IsExpOffMWhNull()) {
                    ExpOffMWh = row.ExpOffMWh;
                }
                else {
                    ExpOffMWh += row.ExpOffMWh;
                }
            }
            if (!row.IsExpNoTOUNull()) {
                if (IsExpNoTOUNull()) {
                    ExpNoTOU = row.ExpNoTOU;
                }
                else {
                    ExpNoTOU += row.ExpNoTOU;
                }
            }
            // Totals keep the larger value.
            if (!row.IsImpMWhTotalNull()) {
                if (IsImpMWhTotalNull()) {
                    ImpMWhTotal = row.ImpMWhTotal;
                }
                else {
                    if (ImpMWhTotal < row.ImpMWhTotal) {
                        ImpMWhTotal = row.ImpMWhTotal;
                    }
                }
            }
            if (!row.IsExpMWhTotalNull()) {
                if (IsExpMWhTotalNull()) {
                    ExpMWhTotal = row.ExpMWhTotal;
                }
                else {
                    if (ExpMWhTotal < row.ExpMWhTotal) {
                        ExpMWhTotal = row.ExpMWhTotal;
                    }
                }
            }
            if (!row.IsMVarDNull()) {
                if (IsMVarDNull()) {
                    MVarD = row.MVarD;
                }
                else {
                    if (MVarD < row.MVarD) {
                        MVarD = row.MVarD;
                    }
                }
            }
            if (!row.IsIncrementalCostNull()) {
                if (cost.IsIncrementalCostNull()) {
                    cost.IncrementalCost = row.IncrementalCost;
                }
                else {
                    cost.IncrementalCost += row.IncrementalCost;
                }
            }
            // Daily base cost keeps the maximum here, while AccumScheduleSummaryRow adds it.
            if (!row.IsDailyBaseCostNull()) {
                if (cost.IsDailyBaseCostNull()) {
                    cost.DailyBaseCost = row.DailyBaseCost;
                }
                else {
                    if (cost.DailyBaseCost < row.DailyBaseCost) {
                        cost.DailyBaseCost = row.DailyBaseCost;
                    }
                }
            }
            if (!row.IsImpWheelingCostNull()) {
                if (cost.IsImpWheelingCostNull()) {
                    cost.ImpWheelingCost = row.ImpWheelingCost;
                }
                else {
                    cost.ImpWheelingCost += row.ImpWheelingCost;
                }
            }
            if (!row.IsExpWheelingCostNull()) {
                if (cost.IsExpWheelingCostNull()) {
                    cost.ExpWheelingCost = row.ExpWheelingCost;
                }
                else {
                    cost.ExpWheelingCost += row.ExpWheelingCost;
                }
            }
            // MvarD cost keeps the maximum, matching AddSchedules.
            if (!row.IsMvarDCostNull()) {
                if (cost.IsMvarDCostNull()) {
                    cost.MvarDCost = row.MvarDCost;
                }
                else {
                    if (cost.MvarDCost < row.MvarDCost) {
                        cost.MvarDCost = row.MvarDCost;
                    }
                }
            }
            // Power-factor, fuel, tariff, energy and UD1 costs are summed.
            if (!row.IsImpPFCostNull()) {
                if (cost.IsImpPFCostNull()) {
                    cost.ImpPFCost = row.ImpPFCost;
                }
                else {
                    cost.ImpPFCost += row.ImpPFCost;
                }
            }
            if (!row.IsExpPFCostNull()) {
                if (cost.IsExpPFCostNull()) {
                    cost.ExpPFCost = row.ExpPFCost;
                }
                else {
                    cost.ExpPFCost += row.ExpPFCost;
                }
            }
            if (!row.IsFuelCostNull()) {
                if (cost.IsFuelCostNull()) {
                    cost.FuelCost = row.FuelCost;
                }
                else {
                    cost.FuelCost += row.FuelCost;
                }
            }
            if (!row.IsTariffCostNull()) {
                if (cost.IsTariffCostNull()) {
                    cost.TariffCost = row.TariffCost;
                }
                else {
                    cost.TariffCost += row.TariffCost;
                }
            }
            if (!row.IsImpMWhCostNull()) {
                if (cost.IsImpMWhCostNull()) {
                    cost.ImpMWhCost = row.ImpMWhCost;
                }
                else {
                    cost.ImpMWhCost += row.ImpMWhCost;
                }
            }
            if (!row.IsExpMWhCostNull()) {
                if (cost.IsExpMWhCostNull()) {
                    cost.ExpMWhCost = row.ExpMWhCost;
                }
                else {
                    cost.ExpMWhCost += row.ExpMWhCost;
                }
            }
            if (!row.IsImpUD1CostNull()) {
                if (cost.IsImpUD1CostNull()) {
                    cost.ImpUD1Cost = row.ImpUD1Cost;
                }
                else {
                    cost.ImpUD1Cost += row.ImpUD1Cost;
                }
            }
            if (!row.IsExpUD1CostNull()) {
                if (cost.IsExpUD1CostNull()) {
                    cost.ExpUD1Cost = row.ExpUD1Cost;
                }
                else {
                    cost.ExpUD1Cost += row.ExpUD1Cost;
                }
            }
            // UD2 and UD3 costs keep the maximum: 4 then 7 then 5 leaves 7.
            if (!row.IsUD2CostNull()) {
                if (cost.IsUD2CostNull()) {
                    cost.UD2Cost = row.UD2Cost;
                }
                else {
                    if (cost.UD2Cost < row.UD2Cost) {
                        cost.UD2Cost = row.UD2Cost;
                    }
                }
            }
            if (!row.IsUD3CostNull()) {
                if (cost.IsUD3CostNull()) {
                    cost.UD3Cost = row.UD3Cost;
                }
                else {
                    if (cost.UD3Cost < row.UD3Cost) {
                        cost.UD3Cost = row.UD3Cost;
                    }
                }
            }
            // Hourly adder cost keeps the maximum in this method, but is summed in
            // AccumScheduleSummaryRow and AddSchedules.
            if (!row.IsHourlyAdderCostNull()) {
                if (cost.IsHourlyAdderCostNull()) {
                    cost.HourlyAdderCost = row.HourlyAdderCost;
                }
                else {
                    if (cost.HourlyAdderCost < row.HourlyAdderCost) {
                        cost.HourlyAdderCost = row.HourlyAdderCost;
                    }
                }
            }
        }
        /// <summary>
        /// Same as AccumSummaryRow except that daily base cost and hourly adder cost are summed
        /// rather than maximised. MvarD, UD2 and UD3 costs, the totals and reactive demand still
        /// keep their largest value, and demand fields are again left untouched.
        /// </summary>
        public void AccumScheduleSummaryRow(EASummaryRow row) {
            if (row.IsMeterNameNull()) {
                MeterName = null;
            }
            else {
                if (String.Compare(MeterName, row.MeterName, true) != 0) {
                    MeterName = null;
                }
            }
            // Period energies add, copying the first value present.
            if (!row.IsImpMaxMWhNull()) {
                if (IsImpMaxMWhNull()) {
                    ImpMaxMWh = row.ImpMaxMWh;
                }
                else {
                    ImpMaxMWh += row.ImpMaxMWh;
                }
            }
            if (!row.IsImpOnMWhNull()) {
                if (IsImpOnMWhNull()) {
                    ImpOnMWh = row.ImpOnMWh;
                }
                else {
                    ImpOnMWh += row.ImpOnMWh;
                }
            }
            if (!row.IsImpMidMWhNull()) {
                if (IsImpMidMWhNull()) {
                    ImpMidMWh = row.ImpMidMWh;
                }
                else {
                    ImpMidMWh += row.ImpMidMWh;
                }
            }
            if (!row.IsImpOffMWhNull()) {
                if (IsImpOffMWhNull()) {
                    ImpOffMWh = row.ImpOffMWh;
                }
                else {
                    ImpOffMWh += row.ImpOffMWh;
                }
            }
            if (!row.IsImpNoTOUNull()) {
                if (IsImpNoTOUNull()) {
                    ImpNoTOU = row.ImpNoTOU;
                }
                else {
                    ImpNoTOU += row.ImpNoTOU;
                }
            }
            if (!row.IsExpMaxMWhNull()) {
                if (IsExpMaxMWhNull()) {
                    ExpMaxMWh = row.ExpMaxMWh;
                }
                else {
                    ExpMaxMWh += row.ExpMaxMWh;
                }
            }
            if (!row.IsExpOnMWhNull()) {
                if (IsExpOnMWhNull()) {
                    ExpOnMWh = row.ExpOnMWh;
                }
                else {
                    ExpOnMWh += row.ExpOnMWh;
                }
            }
            if (!row.IsExpMidMWhNull()) {
                if (IsExpMidMWhNull()) {
                    ExpMidMWh = row.ExpMidMWh;
                }
                else {
                    ExpMidMWh += row.ExpMidMWh;
                }
            }
            if (!row.IsExpOffMWhNull()) {
                if (IsExpOffMWhNull()) {
                    ExpOffMWh = row.ExpOffMWh;
                }
                else {
                    ExpOffMWh += row.ExpOffMWh;
                }
            }
            if (!row.IsExpNoTOUNull()) {
                if (IsExpNoTOUNull()) {
                    ExpNoTOU = row.ExpNoTOU;
                }
                else {
                    ExpNoTOU += row.ExpNoTOU;
                }
            }
            // Totals and reactive demand keep the maximum.
            if (!row.IsImpMWhTotalNull()) {
                if (IsImpMWhTotalNull()) {
                    ImpMWhTotal = row.ImpMWhTotal;
                }
                else {
                    if (ImpMWhTotal < row.ImpMWhTotal) {
                        ImpMWhTotal = row.ImpMWhTotal;
                    }
                }
            }
            if (!row.IsExpMWhTotalNull()) {
                if (IsExpMWhTotalNull()) {
                    ExpMWhTotal = row.ExpMWhTotal;
                }
                else {
                    if (ExpMWhTotal < row.ExpMWhTotal) {
                        ExpMWhTotal = row.ExpMWhTotal;
                    }
                }
            }
            if (!row.IsMVarDNull()) {
                if (IsMVarDNull()) {
                    MVarD = row.MVarD;
                }
                else {
                    if (MVarD < row.MVarD) {
                        MVarD = row.MVarD;
                    }
                }
            }
            if (!row.IsIncrementalCostNull()) {
                if (cost.IsIncrementalCostNull()) {
                    cost.IncrementalCost = row.IncrementalCost;
                }
                else {
                    cost.IncrementalCost += row.IncrementalCost;
                }
            }
            // Summed: base costs of 10 and 12 give 22, where AccumSummaryRow would keep 12.
            if (!row.IsDailyBaseCostNull()) {
                if (cost.IsDailyBaseCostNull()) {
                    cost.DailyBaseCost = row.DailyBaseCost;
                }
                else {
                    cost.DailyBaseCost += row.DailyBaseCost;
                }
            }
            if (!row.IsImpWheelingCostNull()) {
                if (cost.IsImpWheelingCostNull()) {
                    cost.ImpWheelingCost = row.ImpWheelingCost;
                }
                else {
                    cost.ImpWheelingCost += row.ImpWheelingCost;
                }
            }
            if (!row.IsExpWheelingCostNull()) {
                if (cost.IsExpWheelingCostNull()) {
                    cost.ExpWheelingCost = row.ExpWheelingCost;
                }
                else {
                    cost.ExpWheelingCost += row.ExpWheelingCost;
                }
            }
            // Maximum merge: 3 then 2 leaves 3.
            if (!row.IsMvarDCostNull()) {
                if (cost.IsMvarDCostNull()) {
                    cost.MvarDCost = row.MvarDCost;
                }
                else {
                    if (cost.MvarDCost < row.MvarDCost) {
                        cost.MvarDCost = row.MvarDCost;
                    }
                }
            }
            // Power-factor, fuel, tariff, energy and UD1 costs are summed.
            if (!row.IsImpPFCostNull()) {
                if (cost.IsImpPFCostNull()) {
                    cost.ImpPFCost = row.ImpPFCost;
                }
                else {
                    cost.ImpPFCost += row.ImpPFCost;
                }
            }
            if (!row.IsExpPFCostNull()) {
                if (cost.IsExpPFCostNull()) {
                    cost.ExpPFCost = row.ExpPFCost;
                }
                else {
                    cost.ExpPFCost += row.ExpPFCost;
                }
            }
            if (!row.IsFuelCostNull()) {
                if (cost.IsFuelCostNull()) {
                    cost.FuelCost = row.FuelCost;
                }
                else {
                    cost.FuelCost += row.FuelCost;
                }
            }
            if (!row.IsTariffCostNull()) {
                if (cost.IsTariffCostNull()) {
                    cost.TariffCost = row.TariffCost;
                }
                else {
                    cost.TariffCost += row.TariffCost;
                }
            }
            if (!row.IsImpMWhCostNull()) {
                if (cost.IsImpMWhCostNull()) {
                    cost.ImpMWhCost = row.ImpMWhCost;
                }
                else {
                    cost.ImpMWhCost += row.ImpMWhCost;
                }
            }
            if (!row.IsExpMWhCostNull()) {
                if (cost.IsExpMWhCostNull()) {
                    cost.ExpMWhCost = row.ExpMWhCost;
                }
                else {
                    cost.ExpMWhCost += row.ExpMWhCost;
                }
            }
            if (!row.IsImpUD1CostNull()) {
                if (cost.IsImpUD1CostNull()) {
                    cost.ImpUD1Cost = row.ImpUD1Cost;
                }
                else {
                    cost.ImpUD1Cost += row.ImpUD1Cost;
                }
            }
            if (!row.IsExpUD1CostNull()) {
                if (cost.IsExpUD1CostNull()) {
                    cost.ExpUD1Cost = row.ExpUD1Cost;
                }
                else {
                    cost.ExpUD1Cost += row.ExpUD1Cost;
                }
            }
            // UD2 and UD3 costs keep the larger value, as in AccumSummaryRow.
            if (!row.IsUD2CostNull()) {
                if (cost.IsUD2CostNull()) {
                    cost.UD2Cost = row.UD2Cost;
                }
                else {
                    if (cost.UD2Cost < row.UD2Cost) {
                        cost.UD2Cost = row.UD2Cost;
                    }
                }
            }
            if (!row.IsUD3CostNull()) {
                if (cost.IsUD3CostNull()) {
                    cost.UD3Cost = row.UD3Cost;
                }
                else {
                    if (cost.UD3Cost < row.UD3Cost) {
                        cost.UD3Cost = row.UD3Cost;
                    }
                }
            }
            // Hourly adder cost is summed here, unlike in AccumSummaryRow.
            if (!row.IsHourlyAdderCostNull()) {
                if (cost.IsHourlyAdderCostNull()) {
                    cost.HourlyAdderCost = row.HourlyAdderCost;
                }
                else {
                    cost.HourlyAdderCost += row.HourlyAdderCost;
                }
            }
        }


    }
}
