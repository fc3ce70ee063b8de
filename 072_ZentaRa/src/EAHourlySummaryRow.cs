/*
 * Wraps one row of an EAHourlySummaryDataTable in typed properties, each of which reads or writes
 * one column through the column object that the owning table exposes. The constructor caches the
 * owning table once, and every accessor afterwards indexes the base DataRow with that table's
 * column, so the row only works inside a table of that type. Getters unbox the stored object to
 * the property's type. Most of them turn a failed cast into a StrongTypingException, while
 * ElementID, ScheduleName and MType let the plain InvalidCastException through. For every guarded
 * column an IsXNull and SetXNull pair tests for or stores DBNull, and callers should test before
 * they read. Two explicit interface members pass the row state and deletion through to DataRow.
 */
using System;
using System.Data;
using ZentaRa;


namespace ZentaRa {
    /// <summary>
    /// DataRow supplies the storage, the row versions and the change tracking. This subclass adds
    /// only typed accessors and null helpers over them, plus the IEAHourlySummaryRow members. All
    /// value conversion, column events, constraint checks and state changes therefore come from the
    /// base class and the owning table, not from code here.
    /// </summary>
    public class EAHourlySummaryRow : System.Data.DataRow, IEAHourlySummaryRow {
        
        /// <summary>
        /// Typed owner cached once, so each accessor reaches column objects such as ElementIDColumn
        /// without casting Table on every call. Within this class it is assigned only in the
        /// constructor, and every property and null helper depends on it naming the same table that
        /// holds the row.
        /// </summary>
        private EAHourlySummaryDataTable tableEAHourlySummary;
        
        /// <summary>
        /// Internal, so rows are built by code in this assembly that passes a DataRowBuilder. The
        /// base constructor attaches the row to its table before this body runs, which is why Table
        /// is already set on the next line.
        /// </summary>
        internal EAHourlySummaryRow(System.Data.DataRowBuilder rb) : 
                base(rb) {
            // The explicit cast throws InvalidCastException when the builder belongs to a table of
            // another type. A row of this class therefore never exists with a null or foreign
            // table reference.
            this.tableEAHourlySummary = ((EAHourlySummaryDataTable)(this.Table));
        }

        #region ColumnValueProperties

        /// <summary>
        /// This getter has no try/catch and there is no IsElementIDNull helper. A DBNull stored
        /// here makes the string cast throw a bare InvalidCastException, not StrongTypingException,
        /// so callers can't test for a missing value through this class.
        /// </summary>
        public string ElementID {
            get {
                // Reads the row's default version, which is the proposed value while an edit is
                // open and the current one otherwise. On a row in Deleted state the base indexer
                // throws DeletedRowInaccessibleException, and no getter in this class catches
                // that.
                return ((string)(this[this.tableEAHourlySummary.ElementIDColumn]));
            }
            set {
                // Writes through the base indexer, which converts the value to the column's type
                // or throws ArgumentException. It raises the table's ColumnChanging and
                // ColumnChanged events and marks an Unchanged row Modified. Inside BeginEdit the
                // value stays proposed until EndEdit or CancelEdit.
                this[this.tableEAHourlySummary.ElementIDColumn] = value;
            }
        }
        
        /// <summary>
        /// Like ElementID, this column has no null guard and no null helpers. A row whose
        /// ScheduleName is DBNull throws InvalidCastException on read, unlike ScheduleType and
        /// ScheduleModel, which throw StrongTypingException.
        /// </summary>
        public string ScheduleName {
            get {
                return ((string)(this[this.tableEAHourlySummary.ScheduleNameColumn]));
            }
            set {
                // A ColumnChanging handler on the owning table can replace the proposed value, so
                // a read right after this write may return something other than what was assigned.
                this[this.tableEAHourlySummary.ScheduleNameColumn] = value;
            }
        }
        
        /// <summary>
        /// First of the guarded columns: the getter converts a failed cast into
        /// StrongTypingException, and IsMeterNameNull and SetMeterNameNull test and write DBNull
        /// for this column.
        /// </summary>
        public string MeterName {
            get {
                try {
                    return ((string)(this[this.tableEAHourlySummary.MeterNameColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MeterName\' in table \'EAHourlySummary\' is DBNull" +
                                ".", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.MeterNameColumn] = value;
            }
        }
        
        /// <summary>
        /// The third unguarded column: DBNull here surfaces as InvalidCastException straight from
        /// the cast, and there is no IsMTypeNull or SetMTypeNull.
        /// </summary>
        public string MType {
            get {
                return ((string)(this[this.tableEAHourlySummary.MTypeColumn]));
            }
            set {
                this[this.tableEAHourlySummary.MTypeColumn] = value;
            }
        }
        
        /// <summary>
        /// DateTime is a value type, so the getter has no way to return a missing time. For a row
        /// whose AtTime is DBNull every read throws StrongTypingException, and IsAtTimeNull is the
        /// only check that avoids an exception.
        /// </summary>
        public System.DateTime AtTime {
            get {
                try {
                    return ((System.DateTime)(this[this.tableEAHourlySummary.AtTimeColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'AtTime\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                // The DateTime is boxed and stored. None of these accessors ever reads the
                // Original version of a column, so the value before this change is reachable only
                // through the base indexer with DataRowVersion.Original.
                this[this.tableEAHourlySummary.AtTimeColumn] = value;
            }
        }
        
        /// <summary>
        /// An empty string is a value, not a null. After Season = "", IsSeasonNull() returns false
        /// and Season returns "". Only DBNull makes this getter throw.
        /// </summary>
        public string Season {
            get {
                try {
                    return ((string)(this[this.tableEAHourlySummary.SeasonColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Season\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.SeasonColumn] = value;
            }
        }
        
        /// <summary>
        /// The (short) unbox succeeds only for a boxed Int16, so the column must store short values
        /// for this getter to return. A boxed Int32 holding the same number would fail the unbox
        /// and land in the catch below.
        /// </summary>
        public short TOU {
            get {
                try {
                    return ((short)(this[this.tableEAHourlySummary.TOUColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'TOU\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                // The argument is already a short, so range handling happens at the caller. An
                // unchecked (short)40000 is -25536 by the time it reaches this setter. A constant
                // such as TOU = 3 compiles without a cast because it fits in short.
                this[this.tableEAHourlySummary.TOUColumn] = value;
            }
        }
        
        public string Area {
            get {
                try {
                    return ((string)(this[this.tableEAHourlySummary.AreaColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Area\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Zone\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Region\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.RegionColumn] = value;
            }
        }
        
        /// <summary>
        /// Zero and DBNull are different states. Quality = 0 stores a value that reads back as 0,
        /// with IsQualityNull() false. SetQualityNull() stores DBNull and makes this getter throw
        /// StrongTypingException.
        /// </summary>
        public int Quality {
            get {
                try {
                    return ((int)(this[this.tableEAHourlySummary.QualityColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'Quality\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.QualityColumn] = value;
            }
        }
        
        /// <summary>
        /// Every float property from here on unboxes to System.Single in the same guarded way. Each
        /// needs its column to hold floats, and each throws StrongTypingException when the column
        /// holds DBNull.
        /// </summary>
        public float ImpMWhTotal {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpMWhTotalColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpMWhTotal\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                // The value is single precision before it is stored, so it keeps about seven
                // significant digits. For example, (float)1234567.89 becomes 1234567.875, and that
                // is what ImpMWhTotal reads back.
                this[this.tableEAHourlySummary.ImpMWhTotalColumn] = value;
            }
        }
        
        /// <summary>
        /// ImpMWhTotal and ExpMWhTotal are separate columns with separate null states, so one may
        /// be DBNull while the other holds a number. Test each with its own IsXNull method before
        /// combining them.
        /// </summary>
        public float ExpMWhTotal {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ExpMWhTotalColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpMWhTotal\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpMWhTotalColumn] = value;
            }
        }
        
        /// <summary>
        /// A missing value costs one thrown and caught exception per read. Code that scans many
        /// rows does less work calling IsImpMaxMWhNull() first than wrapping this getter in its own
        /// catch.
        /// </summary>
        public float ImpMaxMWh {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpMaxMWhColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpMaxMWh\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpMaxMWh\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpMaxMWhColumn] = value;
            }
        }
        
        /// <summary>
        /// Comparisons against double constants need care. After ImpOnMWh = 0.1f, the test ImpOnMWh
        /// == 0.1 is false because the float widens to 0.10000000149011612. Compare against 0.1f or
        /// use a tolerance.
        /// </summary>
        public float ImpOnMWh {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpOnMWhColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpOnMWh\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpOnMWh\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpOnMWhColumn] = value;
            }
        }
        
        /// <summary>
        /// Getters catch only the cast. Failures raised inside the base indexer, such as reading a
        /// deleted row, reach the caller with the indexer's own exception type.
        /// </summary>
        public float ImpMidMWh {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpMidMWhColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpMidMWh\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpMidMWh\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpMidMWhColumn] = value;
            }
        }
        
        /// <summary>
        /// No setter here checks sign or range. A negative or very large float is stored as given
        /// unless a constraint or event handler on the owning table rejects it.
        /// </summary>
        public float ImpOffMWh {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpOffMWhColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpOffMWh\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpOffMWh\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpOffMWhColumn] = value;
            }
        }
        
        /// <summary>
        /// The setter writes only ImpNoTOUColumn. Assigning it never changes ExpNoTOU or any other
        /// column, and no property in this class derives one column from another.
        /// </summary>
        public float ImpNoTOU {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpNoTOUColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpNoTOU\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpNoTOU\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpNoTOUColumn] = value;
            }
        }
        
        /// <summary>
        /// NaN and infinity are ordinary float values to this row. They read back without error and
        /// IsMaxMWDNull() reports false for them, so only DBNull marks the value as missing. For
        /// example, (float)1e39 is positive infinity and is stored as such.
        /// </summary>
        public float MaxMWD {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.MaxMWDColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MaxMWD\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OnMWD\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OffMWD\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MWDNoTOU\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.MWDNoTOUColumn] = value;
            }
        }
        
        /// <summary>
        /// The _ACCUM columns are read and written independently of the columns without that
        /// suffix. Nothing in this row computes one from the other, so each holds only what was
        /// last assigned or loaded.
        /// </summary>
        public float ImpMaxMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpMaxMWh_ACCUMColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpMaxMWh_ACCUM\' in table \'EAHourlySummary\' is DBNu" +
                                "ll.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpMaxMWh_ACCUM\' in table \'EAHourlySummary\' is DBNu" +
                                "ll.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpMaxMWh_ACCUMColumn] = value;
            }
        }
        
        /// <summary>
        /// Reading and writing rows of one table from several threads needs outside locking.
        /// DataRow and DataTable allow concurrent reads but don't synchronize writes, and these
        /// accessors add no locking of their own.
        /// </summary>
        public float ImpOnMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.ImpOnMWh_ACCUMColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpOnMWh_ACCUM\' in table \'EAHourlySummary\' is DBNull" +
                                ".", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpOnMWh_ACCUM\' in table \'EAHourlySummary\' is DBNull" +
                                ".", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpMidMWh_ACCUM\' in table \'EAHourlySummary\' is DBNull" +
                                ".", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpMidMWh_ACCUM\' in table \'EAHourlySummary\' is DBNull" +
                                ".", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpOffMWh_ACCUM\' in table \'EAHourlySummary\' is DBNull" +
                                ".", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpOffMWh_ACCUM\' in table \'EAHourlySummary\' is DBNull" +
                                ".", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ExpOffMWh_ACCUMColumn] = value;
            }
        }
        
        /// <summary>
        /// Like every setter in this class, assigning MaxMWD_DMD while the row is Deleted throws
        /// DeletedRowInaccessibleException from the base indexer before any column event fires.
        /// </summary>
        public float MaxMWD_DMD {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.MaxMWD_DMDColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MaxMWD_DMD\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OnMWD_DMD\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OffMWD_DMD\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.OffMWD_DMDColumn] = value;
            }
        }
        
        /// <summary>
        /// MVarD and MvarDCost are separate columns whose names differ in case as well as suffix.
        /// Each has its own accessors and null helpers.
        /// </summary>
        public float MVarD {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.MVarDColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'MVarD\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.MVarDColumn] = value;
            }
        }
        
        /// <summary>
        /// The cost columns are stored values too. No getter sums them or derives them from the MWh
        /// or MWD columns, so changing ImpMWhTotal leaves every cost column as it was.
        /// </summary>
        public float IncrementalCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.IncrementalCostColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'IncrementalCost\' in table \'EAHourlySummary\' is DBNu" +
                                "ll.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MaxDemandCost\' in table \'EAHourlySummary\' is DBNull" +
                                ".", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.MaxDemandCostColumn] = value;
            }
        }
        
        /// <summary>
        /// Summing these float costs over many rows accumulates rounding. Adding 0.1f ten times
        /// gives about 1.0000001 rather than 1, so totals built from rows may differ slightly from
        /// a decimal sum.
        /// </summary>
        public float OnDemandCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.OnDemandCostColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OnDemandCost\' in table \'EAHourlySummary\' is DBNull." +
                                "", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OffDemandCost\' in table \'EAHourlySummary\' is DBNull." +
                                "", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DailyBaseCost\' in table \'EAHourlySummary\' is DBNull." +
                                "", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpWheelingCost\' in table \'EAHourlySummary\' is DBNu" +
                                "ll.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpWheelingCost\' in table \'EAHourlySummary\' is DBNu" +
                                "ll.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MvarDCost\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpPFCost\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpPFCost\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'FuelCost\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.FuelCostColumn] = value;
            }
        }
        
        /// <summary>
        /// A float setter can't take null, so clearing this cost through the property is
        /// impossible. Use SetTariffCostNull() to store DBNull instead.
        /// </summary>
        public float TariffCost {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.TariffCostColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'TariffCost\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpMWhCost\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpMWhCost\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImpUD1Cost\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpUD1Cost\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'UD2Cost\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'UD3Cost\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'HourlyAdderCost\' in table \'EAHourlySummary\' is DBNu" +
                                "ll.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.HourlyAdderCostColumn] = value;
            }
        }
        
        /// <summary>
        /// Unlike ScheduleName, this string column has a guard and IsScheduleTypeNull and
        /// SetScheduleTypeNull helpers. When DBNull is stored, this getter throws
        /// StrongTypingException while ScheduleName throws a bare InvalidCastException.
        /// </summary>
        public string ScheduleType {
            get {
                try {
                    return ((string)(this[this.tableEAHourlySummary.ScheduleTypeColumn]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ScheduleType\' in table \'EAHourlySummary\' is DBNull." +
                                "", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ScheduleModel\' in table \'EAHourlySummary\' is DBNull" +
                                ".", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.ScheduleModelColumn] = value;
            }
        }
        
        /// <summary>
        /// UD_VA1 through UD_VA5 are five separate float columns with separate null states. Setting
        /// one leaves the other four unchanged.
        /// </summary>
        public float UD_VA1 {
            get {
                try {
                    return ((float)(this[this.tableEAHourlySummary.UD_VA1Column]));
                }
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'UD_VA1\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'UD_VA2\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'UD_VA3\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'UD_VA4\' in table \'EAHourlySummary\' is DBNull.", e);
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
                catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'UD_VA5\' in table \'EAHourlySummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEAHourlySummary.UD_VA5Column] = value;
            }
        }

        #endregion

        #region Null Methodss
        
        /// <summary>
        /// Tests the default version of the column for DBNull without any cast, so it is the check
        /// to make before reading MeterName. On a deleted row it throws
        /// DeletedRowInaccessibleException, just as the getters do.
        /// </summary>
        public bool IsMeterNameNull() {
            return this.IsNull(this.tableEAHourlySummary.MeterNameColumn);
        }
        
        /// <summary>
        /// Writes Convert.DBNull, which is DBNull.Value, through the same indexer as the setter. It
        /// counts as a change, raises the same column events, and throws NoNullAllowedException if
        /// the table's column disallows DBNull.
        /// </summary>
        public void SetMeterNameNull() {
            this[this.tableEAHourlySummary.MeterNameColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// For AtTime this is the only way to see a missing value without an exception. For
        /// example, a newly added row whose AtTime was never set reads as null here when the
        /// column's DefaultValue is DBNull.
        /// </summary>
        public bool IsAtTimeNull() {
            return this.IsNull(this.tableEAHourlySummary.AtTimeColumn);
        }
        
        public void SetAtTimeNull() {
            this[this.tableEAHourlySummary.AtTimeColumn] = System.Convert.DBNull;
        }
        
        public bool IsSeasonNull() {
            return this.IsNull(this.tableEAHourlySummary.SeasonColumn);
        }
        
        public void SetSeasonNull() {
            this[this.tableEAHourlySummary.SeasonColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// TOU = 0 stores the number zero and leaves this method returning false. Only SetTOUNull()
        /// or a DBNull loaded from a source makes it return true.
        /// </summary>
        public bool IsTOUNull() {
            return this.IsNull(this.tableEAHourlySummary.TOUColumn);
        }
        
        public void SetTOUNull() {
            this[this.tableEAHourlySummary.TOUColumn] = System.Convert.DBNull;
        }
        
        public bool IsAreaNull() {
            return this.IsNull(this.tableEAHourlySummary.AreaColumn);
        }
        
        public void SetAreaNull() {
            this[this.tableEAHourlySummary.AreaColumn] = System.Convert.DBNull;
        }
        
        public bool IsZoneNull() {
            return this.IsNull(this.tableEAHourlySummary.ZoneColumn);
        }
        
        public void SetZoneNull() {
            this[this.tableEAHourlySummary.ZoneColumn] = System.Convert.DBNull;
        }
        
        public bool IsRegionNull() {
            return this.IsNull(this.tableEAHourlySummary.RegionColumn);
        }
        
        public void SetRegionNull() {
            this[this.tableEAHourlySummary.RegionColumn] = System.Convert.DBNull;
        }
        
        public bool IsQualityNull() {
            return this.IsNull(this.tableEAHourlySummary.QualityColumn);
        }
        
        /// <summary>
        /// Clearing Quality is a change like any other: on an Unchanged row it sets RowState to
        /// Modified, and RejectChanges brings the earlier value back.
        /// </summary>
        public void SetQualityNull() {
            this[this.tableEAHourlySummary.QualityColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpMWhTotalNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpMWhTotalColumn);
        }
        
        public void SetImpMWhTotalNull() {
            this[this.tableEAHourlySummary.ImpMWhTotalColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpMWhTotalNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpMWhTotalColumn);
        }
        
        public void SetExpMWhTotalNull() {
            this[this.tableEAHourlySummary.ExpMWhTotalColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpMaxMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpMaxMWhColumn);
        }
        
        public void SetImpMaxMWhNull() {
            this[this.tableEAHourlySummary.ImpMaxMWhColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpMaxMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpMaxMWhColumn);
        }
        
        public void SetExpMaxMWhNull() {
            this[this.tableEAHourlySummary.ExpMaxMWhColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpOnMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpOnMWhColumn);
        }
        
        public void SetImpOnMWhNull() {
            this[this.tableEAHourlySummary.ImpOnMWhColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpOnMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpOnMWhColumn);
        }
        
        public void SetExpOnMWhNull() {
            this[this.tableEAHourlySummary.ExpOnMWhColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpMidMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpMidMWhColumn);
        }
        
        public void SetImpMidMWhNull() {
            this[this.tableEAHourlySummary.ImpMidMWhColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpMidMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpMidMWhColumn);
        }
        
        public void SetExpMidMWhNull() {
            this[this.tableEAHourlySummary.ExpMidMWhColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpOffMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpOffMWhColumn);
        }
        
        public void SetImpOffMWhNull() {
            this[this.tableEAHourlySummary.ImpOffMWhColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpOffMWhNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpOffMWhColumn);
        }
        
        public void SetExpOffMWhNull() {
            this[this.tableEAHourlySummary.ExpOffMWhColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpNoTOUNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpNoTOUColumn);
        }
        
        public void SetImpNoTOUNull() {
            this[this.tableEAHourlySummary.ImpNoTOUColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Tests only the ExpNoTOU column. Its matching setter appears further down, after the
        /// MaxMWD pair.
        /// </summary>
        public bool IsExpNoTOUNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpNoTOUColumn);
        }
        
        public bool IsMaxMWDNull() {
            return this.IsNull(this.tableEAHourlySummary.MaxMWDColumn);
        }
        
        public void SetMaxMWDNull() {
            this[this.tableEAHourlySummary.MaxMWDColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Clears the ExpNoTOU column, not MaxMWD, even though it sits after the MaxMWD pair. Its
        /// position among the members has no effect on behaviour.
        /// </summary>
        public void SetExpNoTOUNull() {
            this[this.tableEAHourlySummary.ExpNoTOUColumn] = System.Convert.DBNull;
        }
        
        public bool IsOnMWDNull() {
            return this.IsNull(this.tableEAHourlySummary.OnMWDColumn);
        }
        
        public void SetOnMWDNull() {
            this[this.tableEAHourlySummary.OnMWDColumn] = System.Convert.DBNull;
        }
        
        public bool IsOffMWDNull() {
            return this.IsNull(this.tableEAHourlySummary.OffMWDColumn);
        }
        
        public void SetOffMWDNull() {
            this[this.tableEAHourlySummary.OffMWDColumn] = System.Convert.DBNull;
        }
        
        public bool IsMWDNoTOUNull() {
            return this.IsNull(this.tableEAHourlySummary.MWDNoTOUColumn);
        }
        
        public void SetMWDNoTOUNull() {
            this[this.tableEAHourlySummary.MWDNoTOUColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Each Set...Null writes exactly one column. Clearing ImpMaxMWh_ACCUM leaves ImpMaxMWh and
        /// every other column untouched.
        /// </summary>
        public bool IsImpMaxMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpMaxMWh_ACCUMColumn);
        }
        
        public void SetImpMaxMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ImpMaxMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpMaxMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpMaxMWh_ACCUMColumn);
        }
        
        public void SetExpMaxMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ExpMaxMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpOnMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpOnMWh_ACCUMColumn);
        }
        
        public void SetImpOnMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ImpOnMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpOnMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpOnMWh_ACCUMColumn);
        }
        
        public void SetExpOnMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ExpOnMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpMidMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpMidMWh_ACCUMColumn);
        }
        
        public void SetImpMidMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ImpMidMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpMidMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpMidMWh_ACCUMColumn);
        }
        
        public void SetExpMidMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ExpMidMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpOffMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpOffMWh_ACCUMColumn);
        }
        
        public void SetImpOffMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ImpOffMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpOffMWh_ACCUMNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpOffMWh_ACCUMColumn);
        }
        
        public void SetExpOffMWh_ACCUMNull() {
            this[this.tableEAHourlySummary.ExpOffMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        public bool IsMaxMWD_DMDNull() {
            return this.IsNull(this.tableEAHourlySummary.MaxMWD_DMDColumn);
        }
        
        public void SetMaxMWD_DMDNull() {
            this[this.tableEAHourlySummary.MaxMWD_DMDColumn] = System.Convert.DBNull;
        }
        
        public bool IsOnMWD_DMDNull() {
            return this.IsNull(this.tableEAHourlySummary.OnMWD_DMDColumn);
        }
        
        public void SetOnMWD_DMDNull() {
            this[this.tableEAHourlySummary.OnMWD_DMDColumn] = System.Convert.DBNull;
        }
        
        public bool IsOffMWD_DMDNull() {
            return this.IsNull(this.tableEAHourlySummary.OffMWD_DMDColumn);
        }
        
        public void SetOffMWD_DMDNull() {
            this[this.tableEAHourlySummary.OffMWD_DMDColumn] = System.Convert.DBNull;
        }
        
        public bool IsMVarDNull() {
            return this.IsNull(this.tableEAHourlySummary.MVarDColumn);
        }
        
        public void SetMVarDNull() {
            this[this.tableEAHourlySummary.MVarDColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Once a cost column is DBNull its getter throws until a float is assigned again.
        /// Assigning any value, zero included, makes this method return false.
        /// </summary>
        public bool IsIncrementalCostNull() {
            return this.IsNull(this.tableEAHourlySummary.IncrementalCostColumn);
        }
        
        public void SetIncrementalCostNull() {
            this[this.tableEAHourlySummary.IncrementalCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsMaxDemandCostNull() {
            return this.IsNull(this.tableEAHourlySummary.MaxDemandCostColumn);
        }
        
        public void SetMaxDemandCostNull() {
            this[this.tableEAHourlySummary.MaxDemandCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsOnDemandCostNull() {
            return this.IsNull(this.tableEAHourlySummary.OnDemandCostColumn);
        }
        
        public void SetOnDemandCostNull() {
            this[this.tableEAHourlySummary.OnDemandCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsOffDemandCostNull() {
            return this.IsNull(this.tableEAHourlySummary.OffDemandCostColumn);
        }
        
        public void SetOffDemandCostNull() {
            this[this.tableEAHourlySummary.OffDemandCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsDailyBaseCostNull() {
            return this.IsNull(this.tableEAHourlySummary.DailyBaseCostColumn);
        }
        
        public void SetDailyBaseCostNull() {
            this[this.tableEAHourlySummary.DailyBaseCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpWheelingCostNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpWheelingCostColumn);
        }
        
        public void SetImpWheelingCostNull() {
            this[this.tableEAHourlySummary.ImpWheelingCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpWheelingCostNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpWheelingCostColumn);
        }
        
        public void SetExpWheelingCostNull() {
            this[this.tableEAHourlySummary.ExpWheelingCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsMvarDCostNull() {
            return this.IsNull(this.tableEAHourlySummary.MvarDCostColumn);
        }
        
        public void SetMvarDCostNull() {
            this[this.tableEAHourlySummary.MvarDCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpPFCostNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpPFCostColumn);
        }
        
        public void SetImpPFCostNull() {
            this[this.tableEAHourlySummary.ImpPFCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpPFCostNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpPFCostColumn);
        }
        
        public void SetExpPFCostNull() {
            this[this.tableEAHourlySummary.ExpPFCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsFuelCostNull() {
            return this.IsNull(this.tableEAHourlySummary.FuelCostColumn);
        }
        
        public void SetFuelCostNull() {
            this[this.tableEAHourlySummary.FuelCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsTariffCostNull() {
            return this.IsNull(this.tableEAHourlySummary.TariffCostColumn);
        }
        
        public void SetTariffCostNull() {
            this[this.tableEAHourlySummary.TariffCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpMWhCostNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpMWhCostColumn);
        }
        
        public void SetImpMWhCostNull() {
            this[this.tableEAHourlySummary.ImpMWhCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpMWhCostNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpMWhCostColumn);
        }
        
        public void SetExpMWhCostNull() {
            this[this.tableEAHourlySummary.ExpMWhCostColumn] = System.Convert.DBNull;
        }
        
        public bool IsImpUD1CostNull() {
            return this.IsNull(this.tableEAHourlySummary.ImpUD1CostColumn);
        }
        
        public void SetImpUD1CostNull() {
            this[this.tableEAHourlySummary.ImpUD1CostColumn] = System.Convert.DBNull;
        }
        
        public bool IsExpUD1CostNull() {
            return this.IsNull(this.tableEAHourlySummary.ExpUD1CostColumn);
        }
        
        public void SetExpUD1CostNull() {
            this[this.tableEAHourlySummary.ExpUD1CostColumn] = System.Convert.DBNull;
        }
        
        public bool IsUD2CostNull() {
            return this.IsNull(this.tableEAHourlySummary.UD2CostColumn);
        }
        
        public void SetUD2CostNull() {
            this[this.tableEAHourlySummary.UD2CostColumn] = System.Convert.DBNull;
        }
        
        public bool IsUD3CostNull() {
            return this.IsNull(this.tableEAHourlySummary.UD3CostColumn);
        }
        
        public void SetUD3CostNull() {
            this[this.tableEAHourlySummary.UD3CostColumn] = System.Convert.DBNull;
        }
        
        public bool IsHourlyAdderCostNull() {
            return this.IsNull(this.tableEAHourlySummary.HourlyAdderCostColumn);
        }
        
        public void SetHourlyAdderCostNull() {
            this[this.tableEAHourlySummary.HourlyAdderCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// The check exists because ScheduleType is a guarded column. ScheduleName, ElementID and
        /// MType have no equivalent, so DBNull in them is detectable only through the base IsNull
        /// with the column object.
        /// </summary>
        public bool IsScheduleTypeNull() {
            return this.IsNull(this.tableEAHourlySummary.ScheduleTypeColumn);
        }
        
        public void SetScheduleTypeNull() {
            this[this.tableEAHourlySummary.ScheduleTypeColumn] = System.Convert.DBNull;
        }
        
        public bool IsScheduleModelNull() {
            return this.IsNull(this.tableEAHourlySummary.ScheduleModelColumn);
        }
        
        public void SetScheduleModelNull() {
            this[this.tableEAHourlySummary.ScheduleModelColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// The five UD_VA null helpers each test or clear a single column, so clearing all of them
        /// needs five separate calls.
        /// </summary>
        public bool IsUD_VA1Null() {
            return this.IsNull(this.tableEAHourlySummary.UD_VA1Column);
        }
        
        public void SetUD_VA1Null() {
            this[this.tableEAHourlySummary.UD_VA1Column] = System.Convert.DBNull;
        }
        
        public bool IsUD_VA2Null() {
            return this.IsNull(this.tableEAHourlySummary.UD_VA2Column);
        }
        
        public void SetUD_VA2Null() {
            this[this.tableEAHourlySummary.UD_VA2Column] = System.Convert.DBNull;
        }
        
        public bool IsUD_VA3Null() {
            return this.IsNull(this.tableEAHourlySummary.UD_VA3Column);
        }
        
        public void SetUD_VA3Null() {
            this[this.tableEAHourlySummary.UD_VA3Column] = System.Convert.DBNull;
        }
        
        public bool IsUD_VA4Null() {
            return this.IsNull(this.tableEAHourlySummary.UD_VA4Column);
        }
        
        public void SetUD_VA4Null() {
            this[this.tableEAHourlySummary.UD_VA4Column] = System.Convert.DBNull;
        }
        
        public bool IsUD_VA5Null() {
            return this.IsNull(this.tableEAHourlySummary.UD_VA5Column);
        }
        
        public void SetUD_VA5Null() {
            this[this.tableEAHourlySummary.UD_VA5Column] = System.Convert.DBNull;
        }

        #endregion

        #region IEAHourlySummaryRow implementation.
        
        /// <summary>
        /// Explicit implementation, reachable only through an IEAHourlySummaryRow reference. It
        /// returns DataRow.RowState: Added after the row joins its table, Modified after a setter
        /// runs on an Unchanged row, Deleted after Delete().
        /// </summary>
        System.Data.DataRowState IEAHourlySummaryRow.RowState {
            // Reads the base state with no caching, so it reflects changes made through the typed
            // setters and SetXNull methods at once.
            get { return this.RowState; }
        }

        /// <summary>
        /// this.Delete() binds to the public DataRow.Delete, not to this member, because an
        /// explicit interface implementation is not visible through this, so there is no recursion.
        /// DataRow.Delete removes an Added row from the table at once. It marks any other row
        /// Deleted until AcceptChanges removes it or RejectChanges restores it.
        /// </summary>
        void IEAHourlySummaryRow.Delete() {
            this.Delete();
        }

        #endregion
    }
}
