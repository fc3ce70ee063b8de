/*
 * Gives typed access to one row of the EASummary DataTable, with one property per column that
 * reads or writes through the DataRow indexer using column objects held by the owning table.
 * Getters unbox the stored object to the property's type. Most of them turn the
 * InvalidCastException raised by DBNull or by a mismatched stored type into a
 * StrongTypingException. Four let that exception escape unchanged, and five hand the raw value to
 * SafeGet.Float. For nullable columns, paired IsXNull and SetXNull methods test for or store
 * DBNull, so callers test before reading. ResetAllToNull chains those setters to blank most
 * columns, but it leaves ElementID, ScheduleName, Period, MType, MeterName and AtTime as they
 * were.
 */
namespace ZentaRa {
    using System;
    using System.Data;
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class EASummaryRow : System.Data.DataRow {
        /// <summary>
        /// Typed view of this.Table, cached once by the constructor. Every accessor below fetches
        /// its DataColumn object from it, so indexing goes by column object rather than by name or
        /// ordinal, and no per-call lookup by string happens.
        /// </summary>
        private EASummaryDataTable tableEASummary;

        /// <summary>
        /// A DataRowBuilder is produced by a DataTable when it builds a row, so instances come from
        /// the owning table's row creation. The internal access keeps other assemblies from calling
        /// this constructor directly.
        /// </summary>
        internal EASummaryRow(System.Data.DataRowBuilder rb) : 
                base(rb) {
            // The cast assumes the row belongs to an EASummaryDataTable. Any other table type
            // throws InvalidCastException here, and the row is never built. A row's Table does not
            // change during its life, so caching the cast result once is enough for every later
            // accessor.
            this.tableEASummary = ((EASummaryDataTable)(this.Table));
        }

        /// <summary>
        /// Unlike most properties here, this getter has no StrongTypingException wrap and no
        /// IsElementIDNull or SetElementIDNull pair. A DBNull value therefore surfaces as a raw
        /// InvalidCastException, which callers that only catch StrongTypingException will miss.
        /// </summary>
        public string ElementID {
            get {
                // The string cast succeeds only when a string is stored. DBNull is not a string,
                // so an empty cell fails here rather than returning null.
                return ((string)(this[this.tableEASummary.ElementIDColumn]));
            }
            set {
                // Writing through the DataRow indexer raises the table's ColumnChanging and
                // ColumnChanged events and checks constraints such as AllowDBNull and unique keys.
                // A violation throws from this setter, not later.
                this[this.tableEASummary.ElementIDColumn] = value;
            }
        }

        /// <summary>
        /// This column follows the same unwrapped pattern as ElementID. Because no
        /// SetScheduleNameNull exists, ResetAllToNull cannot clear it, and its value survives a
        /// reset.
        /// </summary>
        public string ScheduleName {
            get {
                return ((string)(this[this.tableEASummary.ScheduleNameColumn]));
            }
            set {
                this[this.tableEASummary.ScheduleNameColumn] = value;
            }
        }

        /// <summary>
        /// The getter unboxes to short, which needs the stored object to be exactly an Int16. A
        /// boxed Int32 or a DBNull both throw InvalidCastException, and neither is wrapped.
        /// </summary>
        public short Period {
            get {
                // For example, a stored Int16 7 reads back as 7. If the column's DataType were
                // Int32, the setter's 7 would be stored as Int32 7, and this unbox would then
                // throw.
                return ((short)(this[this.tableEASummary.PeriodColumn]));
            }
            set {
                // The short is boxed and handed to the column storage, which converts it to the
                // column's DataType when the two differ. The getter's exact-type unbox therefore
                // only round-trips when that DataType is Int16.
                this[this.tableEASummary.PeriodColumn] = value;
            }
        }

        /// <summary>
        /// This is the first property whose getter wraps the cast. It has an IsMeterNameNull and
        /// SetMeterNameNull pair, yet ResetAllToNull never calls that pair, so a reset keeps the
        /// meter name.
        /// </summary>
        public string MeterName {
            get {
                try {
                    // The cast fails for DBNull and for any non-string object. Both cases take the
                    // catch below.
                    return ((string)(this[this.tableEASummary.MeterNameColumn]));
                }
                catch (System.InvalidCastException e) {
                    // Only InvalidCastException is caught. The original is kept as the inner
                    // exception, so the real cause stays visible even though the message text is
                    // fixed. Other failures, such as reading a deleted row, pass through
                    // unchanged.
                    throw new System.Data.StrongTypingException("The value for column \'MeterName\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.MeterNameColumn] = value;
            }
        }

        /// <summary>
        /// This getter is unwrapped like ElementID, with no null helpers. A DBNull here throws a
        /// plain InvalidCastException, and ResetAllToNull leaves the column untouched.
        /// </summary>
        public string MType {
            get {
                return ((string)(this[this.tableEASummary.MTypeColumn]));
            }
            set {
                this[this.tableEASummary.MTypeColumn] = value;
            }
        }

        /// <summary>
        /// The getter unboxes a DateTime, so the column must store System.DateTime values.
        /// IsAtTimeNull and SetAtTimeNull exist, but ResetAllToNull skips them, so the timestamp
        /// outlives a reset.
        /// </summary>
        public System.DateTime AtTime {
            get {
                try {
                    // A DBNull time or a value of any other type lands in the catch and is
                    // reported as a StrongTypingException. Call IsAtTimeNull first to tell an
                    // empty cell from a readable one.
                    return ((System.DateTime)(this[this.tableEASummary.AtTimeColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'AtTime\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.AtTimeColumn] = value;
            }
        }

        /// <summary>
        /// This is the first column that ResetAllToNull clears. After a reset this getter throws
        /// StrongTypingException until a new string is assigned.
        /// </summary>
        public string Season {
            get {
                try {
                    return ((string)(this[this.tableEASummary.SeasonColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'Season\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.SeasonColumn] = value;
            }
        }

        /// <summary>
        /// Like Period, this getter needs an exact Int16 in the cell, but here the failure is
        /// wrapped. A DBNull or a boxed Int32 both become a StrongTypingException with the
        /// InvalidCastException inside.
        /// </summary>
        public short TOU {
            get {
                try {
                    // Check IsTOUNull before this cast. After SetTOUNull or ResetAllToNull, the
                    // read fails until a short is written back.
                    return ((short)(this[this.tableEASummary.TOUColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'TOU\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.TOUColumn] = value;
            }
        }

        /// <summary>
        /// This is a wrapped string column, cleared by ResetAllToNull. A caller that needs "no
        /// value" as a string tests IsAreaNull, because the getter never returns null.
        /// </summary>
        public string Area {
            get {
                try {
                    return ((string)(this[this.tableEASummary.AreaColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'Area\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.AreaColumn] = value;
            }
        }

        /// <summary>
        /// This column has the same wrapped string pattern as Area, and its own IsZoneNull and
        /// SetZoneNull pair. ResetAllToNull blanks it right after Area.
        /// </summary>
        public string Zone {
            get {
                try {
                    return ((string)(this[this.tableEASummary.ZoneColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'Zone\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ZoneColumn] = value;
            }
        }

        /// <summary>
        /// This column is wrapped as well. It is read-safe only when IsRegionNull returns false.
        /// </summary>
        public string Region {
            get {
                try {
                    return ((string)(this[this.tableEASummary.RegionColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'Region\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.RegionColumn] = value;
            }
        }

        /// <summary>
        /// The getter unboxes to int, so the cell must hold an Int32. For example, after Quality =
        /// 3, IsQualityNull is false and the getter returns 3; after SetQualityNull, the getter
        /// throws StrongTypingException.
        /// </summary>
        public int Quality {
            get {
                try {
                    // A boxed short or long stored in this cell would also fail this unbox and
                    // take the same catch as DBNull.
                    return ((int)(this[this.tableEASummary.QualityColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'Quality\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.QualityColumn] = value;
            }
        }

        /// <summary>
        /// This getter has no catch of its own. It reads the cell through the base indexer, which
        /// is the same DataRow indexer because this class adds none, and hands the raw object,
        /// possibly DBNull, to SafeGet.Float. What an empty or mistyped cell yields is decided by
        /// that helper.
        /// </summary>
        public float C0Plus {
            get {
                // The raw object is handed over uncast, so no unboxing happens in this class for
                // this column.
                return SafeGet.Float(base[this.tableEASummary.C0PlusColumn]);
            }
            set {
                // The setter still writes a float directly. Clearing the cell goes through
                // SetC0PlusNull, which ResetAllToNull calls.
                this[this.tableEASummary.C0PlusColumn] = value;
            }
        }

        /// <summary>
        /// This getter reads through SafeGet.Float like C0Plus. IsC0MinusNull reports the actual
        /// DBNull state, which the getter's result alone may not show.
        /// </summary>
        public float C0Minus {
            get {
                return SafeGet.Float(base[this.tableEASummary.C0MinusColumn]);
            }
            set {
                this[this.tableEASummary.C0MinusColumn] = value;
            }
        }

        /// <summary>
        /// This getter uses the same SafeGet.Float route as C0Plus. It has its own IsC1PlusNull and
        /// SetC1PlusNull pair, and both are included in ResetAllToNull.
        /// </summary>
        public float C1Plus {
            get {
                return SafeGet.Float(base[this.tableEASummary.C1PlusColumn]);
            }
            set {
                this[this.tableEASummary.C1PlusColumn] = value;
            }
        }

        /// <summary>
        /// This is the last of the four consecutive SafeGet.Float getters. Clearing it goes through
        /// SetC1MinusNull.
        /// </summary>
        public float C1Minus {
            get {
                return SafeGet.Float(base[this.tableEASummary.C1MinusColumn]);
            }
            set {
                this[this.tableEASummary.C1MinusColumn] = value;
            }
        }
        /// <summary>
        /// The float unbox requires the cell to hold a Single. Writing this float into a Double
        /// column would store a double, and the cast would then throw. That throw is reported as a
        /// StrongTypingException with the same fixed message used for DBNull.
        /// </summary>
        public float ImpMWhTotal {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpMWhTotalColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpMWhTotal\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpMWhTotalColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpMWhTotal, the counterpart of ImpMWhTotal, with an identical wrapped float
        /// getter. ResetAllToNull clears the two columns one after the other.
        /// </summary>
        public float ExpMWhTotal {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpMWhTotalColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpMWhTotal\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpMWhTotalColumn] = value;
            }
        }
        
        /// <summary>
        /// This getter uses the wrapped float pattern. Test IsImpMaxMWhNull before reading, since
        /// an empty cell throws rather than returning 0.
        /// </summary>
        public float ImpMaxMWh {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpMaxMWhColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpMaxMWh\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpMaxMWhColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpMaxMWh, the counterpart of ImpMaxMWh, with the same Single-only unbox and the
        /// same catch.
        /// </summary>
        public float ExpMaxMWh {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpMaxMWhColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpMaxMWh\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpMaxMWhColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read. Its null state is tested and set through IsImpOnMWhNull
        /// and SetImpOnMWhNull.
        /// </summary>
        public float ImpOnMWh {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpOnMWhColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpOnMWh\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpOnMWhColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpOnMWh, the counterpart of ImpOnMWh. A DBNull here raises
        /// StrongTypingException whose inner exception is the InvalidCastException.
        /// </summary>
        public float ExpOnMWh {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpOnMWhColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpOnMWh\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpOnMWhColumn] = value;
            }
        }
        
        /// <summary>
        /// This getter uses the wrapped float pattern and is cleared by ResetAllToNull along with
        /// the other MWh figures.
        /// </summary>
        public float ImpMidMWh {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpMidMWhColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpMidMWh\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpMidMWhColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpMidMWh, the counterpart of ImpMidMWh, with an identical getter and setter.
        /// </summary>
        public float ExpMidMWh {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpMidMWhColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpMidMWh\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpMidMWhColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read. A value written here stays until ResetAllToNull or
        /// SetImpOffMWhNull replaces it with DBNull.
        /// </summary>
        public float ImpOffMWh {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpOffMWhColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpOffMWh\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpOffMWhColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpOffMWh, the counterpart of ImpOffMWh, following the same rules.
        /// </summary>
        public float ExpOffMWh {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpOffMWhColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpOffMWh\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpOffMWhColumn] = value;
            }
        }
        
        /// <summary>
        /// This getter uses the wrapped float pattern. Like the rest, it returns no default when
        /// the cell is empty.
        /// </summary>
        public float ImpNoTOU {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpNoTOUColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpNoTOU\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpNoTOUColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpNoTOU, the counterpart of ImpNoTOU, cleared in the same ResetAllToNull run.
        /// </summary>
        public float ExpNoTOU {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpNoTOUColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpNoTOU\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpNoTOUColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read. It is paired with IsMaxMWDNull and SetMaxMWDNull.
        /// </summary>
        public float MaxMWD {
            get {
                try {
                    return ((float)(this[this.tableEASummary.MaxMWDColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'MaxMWD\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.MaxMWDColumn] = value;
            }
        }
        
        /// <summary>
        /// This getter uses the same pattern as MaxMWD. Reading it after SetOnMWDNull throws
        /// StrongTypingException.
        /// </summary>
        public float OnMWD {
            get {
                try {
                    return ((float)(this[this.tableEASummary.OnMWDColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'OnMWD\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.OnMWDColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read, cleared by ResetAllToNull right after OnMWD.
        /// </summary>
        public float OffMWD {
            get {
                try {
                    return ((float)(this[this.tableEASummary.OffMWDColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'OffMWD\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.OffMWDColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read with its own null pair, IsMWDNoTOUNull and SetMWDNoTOUNull.
        /// </summary>
        public float MWDNoTOU {
            get {
                try {
                    return ((float)(this[this.tableEASummary.MWDNoTOUColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'MWDNoTOU\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.MWDNoTOUColumn] = value;
            }
        }
        
        /// <summary>
        /// This is the first of eight wrapped float _ACCUM columns that ResetAllToNull clears in
        /// sequence.
        /// </summary>
        public float ImpMaxMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpMaxMWh_ACCUMColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpMaxMWh_ACCUM\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpMaxMWh_ACCUMColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpMaxMWh_ACCUM, the counterpart of ImpMaxMWh_ACCUM, with the same Single-only
        /// unbox.
        /// </summary>
        public float ExpMaxMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpMaxMWh_ACCUMColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpMaxMWh_ACCUM\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpMaxMWh_ACCUMColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read. Test IsImpOnMWh_ACCUMNull before using it.
        /// </summary>
        public float ImpOnMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpOnMWh_ACCUMColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpOnMWh_ACCUM\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpOnMWh_ACCUMColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpOnMWh_ACCUM, the counterpart of ImpOnMWh_ACCUM, with identical handling of
        /// DBNull and type mismatches.
        /// </summary>
        public float ExpOnMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpOnMWh_ACCUMColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpOnMWh_ACCUM\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpOnMWh_ACCUMColumn] = value;
            }
        }
        
        /// <summary>
        /// This getter uses the wrapped float pattern. It is cleared by SetImpMidMWh_ACCUMNull.
        /// </summary>
        public float ImpMidMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpMidMWh_ACCUMColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpMidMWh_ACCUM\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpMidMWh_ACCUMColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpMidMWh_ACCUM, the counterpart of ImpMidMWh_ACCUM, following the same rules.
        /// </summary>
        public float ExpMidMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpMidMWh_ACCUMColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpMidMWh_ACCUM\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpMidMWh_ACCUMColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read, paired with IsImpOffMWh_ACCUMNull.
        /// </summary>
        public float ImpOffMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpOffMWh_ACCUMColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpOffMWh_ACCUM\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpOffMWh_ACCUMColumn] = value;
            }
        }
        
        /// <summary>
        /// This is the last _ACCUM column. Its getter, setter and null helpers mirror
        /// ImpOffMWh_ACCUM.
        /// </summary>
        public float ExpOffMWh_ACCUM {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpOffMWh_ACCUMColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpOffMWh_ACCUM\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpOffMWh_ACCUMColumn] = value;
            }
        }
        
        /// <summary>
        /// This is the first of three wrapped float _DMD columns. Each has its own null pair, and
        /// all are included in ResetAllToNull.
        /// </summary>
        public float MaxMWD_DMD {
            get {
                try {
                    return ((float)(this[this.tableEASummary.MaxMWD_DMDColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'MaxMWD_DMD\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.MaxMWD_DMDColumn] = value;
            }
        }
        
        /// <summary>
        /// This getter uses the same pattern as MaxMWD_DMD. A DBNull cell throws
        /// StrongTypingException.
        /// </summary>
        public float OnMWD_DMD {
            get {
                try {
                    return ((float)(this[this.tableEASummary.OnMWD_DMDColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'OnMWD_DMD\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.OnMWD_DMDColumn] = value;
            }
        }
        
        /// <summary>
        /// This is the third _DMD column, cleared just before MVarD during a reset.
        /// </summary>
        public float OffMWD_DMD {
            get {
                try {
                    return ((float)(this[this.tableEASummary.OffMWD_DMDColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'OffMWD_DMD\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.OffMWD_DMDColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read. Note that the cost column below is spelled MvarDCost with
        /// different casing and is a separate column.
        /// </summary>
        public float MVarD {
            get {
                try {
                    return ((float)(this[this.tableEASummary.MVarDColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'MVarD\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.MVarDColumn] = value;
            }
        }
        
        /// <summary>
        /// This is the first of the wrapped float cost columns. Its null state is reported by
        /// IsIncrementalCostNull.
        /// </summary>
        public float IncrementalCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.IncrementalCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'IncrementalCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.IncrementalCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This getter uses the wrapped float pattern. Empty cells throw on read instead of
        /// returning 0.
        /// </summary>
        public float MaxDemandCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.MaxDemandCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'MaxDemandCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.MaxDemandCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read, paired with IsOnDemandCostNull and SetOnDemandCostNull.
        /// </summary>
        public float OnDemandCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.OnDemandCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'OnDemandCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.OnDemandCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This getter uses the same pattern as OnDemandCost and is cleared in the same reset run.
        /// </summary>
        public float OffDemandCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.OffDemandCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'OffDemandCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.OffDemandCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read. A value stored as Double in the table would fail the
        /// Single unbox here.
        /// </summary>
        public float DailyBaseCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.DailyBaseCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'DailyBaseCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.DailyBaseCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read, cleared by SetImpWheelingCostNull.
        /// </summary>
        public float ImpWheelingCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpWheelingCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpWheelingCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpWheelingCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpWheelingCost, the counterpart of ImpWheelingCost, with identical handling.
        /// </summary>
        public float ExpWheelingCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpWheelingCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpWheelingCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpWheelingCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read for the MvarDCost column. Its casing differs from the MVarD
        /// property above.
        /// </summary>
        public float MvarDCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.MvarDCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'MvarDCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.MvarDCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This getter uses the wrapped float pattern. Test IsImpPFCostNull before reading.
        /// </summary>
        public float ImpPFCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpPFCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpPFCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpPFCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpPFCost, the counterpart of ImpPFCost, with the same catch and message format.
        /// </summary>
        public float ExpPFCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpPFCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpPFCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpPFCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is the fifth getter routed through SafeGet.Float, while the cost columns around it
        /// use the wrapped cast. How it handles DBNull is decided by that helper, not by a catch
        /// here.
        /// </summary>
        public float FuelCost {
            get {
                return SafeGet.Float(base[this.tableEASummary.FuelCostColumn]);
            }
            set {
                this[this.tableEASummary.FuelCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read. Unlike FuelCost just above, an empty cell throws
        /// StrongTypingException.
        /// </summary>
        public float TariffCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.TariffCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'TariffCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.TariffCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read, paired with IsImpMWhCostNull.
        /// </summary>
        public float ImpMWhCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpMWhCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpMWhCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpMWhCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpMWhCost, the counterpart of ImpMWhCost, following the same rules.
        /// </summary>
        public float ExpMWhCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpMWhCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpMWhCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpMWhCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read, cleared by SetImpUD1CostNull during a reset.
        /// </summary>
        public float ImpUD1Cost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ImpUD1CostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ImpUD1Cost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ImpUD1CostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is ExpUD1Cost, the counterpart of ImpUD1Cost, with an identical getter and setter.
        /// </summary>
        public float ExpUD1Cost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.ExpUD1CostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ExpUD1Cost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ExpUD1CostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped float read. It has no Imp or Exp split, unlike UD1.
        /// </summary>
        public float UD2Cost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.UD2CostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'UD2Cost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.UD2CostColumn] = value;
            }
        }
        
        /// <summary>
        /// This getter uses the same pattern as UD2Cost and has its own null pair.
        /// </summary>
        public float UD3Cost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.UD3CostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'UD3Cost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.UD3CostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is the last wrapped cost column. It is cleared just before the schedule strings in
        /// ResetAllToNull.
        /// </summary>
        public float HourlyAdderCost {
            get {
                try {
                    return ((float)(this[this.tableEASummary.HourlyAdderCostColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'HourlyAdderCost\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.HourlyAdderCostColumn] = value;
            }
        }
        
        /// <summary>
        /// This is a wrapped string column. Unlike ScheduleName, it has null helpers, so
        /// ResetAllToNull clears it.
        /// </summary>
        public string ScheduleType {
            get {
                try {
                    return ((string)(this[this.tableEASummary.ScheduleTypeColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ScheduleType\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ScheduleTypeColumn] = value;
            }
        }
        
        /// <summary>
        /// This getter uses the same pattern as ScheduleType. A DBNull value raises
        /// StrongTypingException instead of returning null.
        /// </summary>
        public string ScheduleModel {
            get {
                try {
                    return ((string)(this[this.tableEASummary.ScheduleModelColumn]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'ScheduleModel\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.ScheduleModelColumn] = value;
            }
        }

        /// <summary>
        /// This is the first of five wrapped float UD_VA columns. All five have null pairs, and all
        /// are the last columns cleared by ResetAllToNull.
        /// </summary>
        public float UD_VA1 {
            get {
                try {
                    return ((float)(this[this.tableEASummary.UD_VA1Column]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'UD_VA1\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.UD_VA1Column] = value;
            }
        }

        /// <summary>
        /// This getter uses the wrapped float pattern, paired with IsUD_VA2Null.
        /// </summary>
        public float UD_VA2 {
            get {
                try {
                    return ((float)(this[this.tableEASummary.UD_VA2Column]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'UD_VA2\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.UD_VA2Column] = value;
            }
        }

        /// <summary>
        /// This is a wrapped float read, cleared by SetUD_VA3Null.
        /// </summary>
        public float UD_VA3 {
            get {
                try {
                    return ((float)(this[this.tableEASummary.UD_VA3Column]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'UD_VA3\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.UD_VA3Column] = value;
            }
        }

        /// <summary>
        /// This getter uses the same pattern as the other UD_VA columns.
        /// </summary>
        public float UD_VA4 {
            get {
                try {
                    return ((float)(this[this.tableEASummary.UD_VA4Column]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'UD_VA4\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.UD_VA4Column] = value;
            }
        }

        /// <summary>
        /// This is the last property, and its getter uses the wrapped float pattern. SetUD_VA5Null
        /// is the final call in ResetAllToNull.
        /// </summary>
        public float UD_VA5 {
            get {
                try {
                    return ((float)(this[this.tableEASummary.UD_VA5Column]));
                }
                catch (System.InvalidCastException e) {
                    throw new System.Data.StrongTypingException("The value for column \'UD_VA5\' in table \'EASummary\' is DBNull.", e);
                }
            }
            set {
                this[this.tableEASummary.UD_VA5Column] = value;
            }
        }
        /// <summary>
        /// DataRow.IsNull on the column reports whether the cell holds DBNull. Call it before the
        /// MeterName getter, which throws for that case.
        /// </summary>
        public bool IsMeterNameNull() {
            return this.IsNull(this.tableEASummary.MeterNameColumn);
        }
        
        /// <summary>
        /// Convert.DBNull is DBNull.Value. If the column does not allow DBNull, this assignment
        /// throws NoNullAllowedException. ResetAllToNull does not call this method.
        /// </summary>
        public void SetMeterNameNull() {
            this[this.tableEASummary.MeterNameColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards the AtTime getter. It returns true only for a DBNull cell, so a default DateTime
        /// stored as a real value reads as not null.
        /// </summary>
        public bool IsAtTimeNull() {
            return this.IsNull(this.tableEASummary.AtTimeColumn);
        }
        
        /// <summary>
        /// This is the only way to clear AtTime, since ResetAllToNull leaves it alone. Events and
        /// constraint checks run as for any assignment.
        /// </summary>
        public void SetAtTimeNull() {
            this[this.tableEASummary.AtTimeColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards the Season getter. It turns true after ResetAllToNull.
        /// </summary>
        public bool IsSeasonNull() {
            return this.IsNull(this.tableEASummary.SeasonColumn);
        }
        
        /// <summary>
        /// This is the first method that ResetAllToNull calls.
        /// </summary>
        public void SetSeasonNull() {
            this[this.tableEASummary.SeasonColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards the TOU getter, which otherwise throws StrongTypingException for an empty cell.
        /// </summary>
        public bool IsTOUNull() {
            return this.IsNull(this.tableEASummary.TOUColumn);
        }
        
        /// <summary>
        /// Stores DBNull into TOU. After this call, a later TOU = 2 makes IsTOUNull false again.
        /// </summary>
        public void SetTOUNull() {
            this[this.tableEASummary.TOUColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Tests the Area cell for DBNull.
        /// </summary>
        public bool IsAreaNull() {
            return this.IsNull(this.tableEASummary.AreaColumn);
        }
        
        /// <summary>
        /// Clears Area. It is also part of ResetAllToNull.
        /// </summary>
        public void SetAreaNull() {
            this[this.tableEASummary.AreaColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Tests the Zone cell for DBNull before a read.
        /// </summary>
        public bool IsZoneNull() {
            return this.IsNull(this.tableEASummary.ZoneColumn);
        }
        
        /// <summary>
        /// Clears Zone through the indexer, firing the same column events as a normal write.
        /// </summary>
        public void SetZoneNull() {
            this[this.tableEASummary.ZoneColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Tests the Region cell for DBNull.
        /// </summary>
        public bool IsRegionNull() {
            return this.IsNull(this.tableEASummary.RegionColumn);
        }
        
        /// <summary>
        /// Clears Region. It throws if that column forbids DBNull.
        /// </summary>
        public void SetRegionNull() {
            this[this.tableEASummary.RegionColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards the int unbox in Quality.
        /// </summary>
        public bool IsQualityNull() {
            return this.IsNull(this.tableEASummary.QualityColumn);
        }
        
        /// <summary>
        /// Clears Quality, the last of the descriptive columns that ResetAllToNull blanks before
        /// the numeric ones.
        /// </summary>
        public void SetQualityNull() {
            this[this.tableEASummary.QualityColumn] = System.Convert.DBNull;
        }

        /// <summary>
        /// This test matters more here than for wrapped columns, because the C0Plus getter goes
        /// through SafeGet.Float and throws no StrongTypingException of its own, so its result
        /// alone may not reveal an empty cell.
        /// </summary>
        public bool IsC0PlusNull() {
            return this.IsNull(this.tableEASummary.C0PlusColumn);
        }
        /// <summary>
        /// Clears C0Plus. The SafeGet-backed getter then decides what an empty cell yields.
        /// </summary>
        public void SetC0PlusNull() {
            this[this.tableEASummary.C0PlusColumn] = System.Convert.DBNull;
        }
        /// <summary>
        /// This is the real DBNull test for C0Minus, independent of what SafeGet.Float returns.
        /// </summary>
        public bool IsC0MinusNull() {
            return this.IsNull(this.tableEASummary.C0MinusColumn);
        }
        /// <summary>
        /// Clears C0Minus.
        /// </summary>
        public void SetC0MinusNull() {
            this[this.tableEASummary.C0MinusColumn] = System.Convert.DBNull;
        }
        /// <summary>
        /// This is the DBNull test for the SafeGet-backed C1Plus.
        /// </summary>
        public bool IsC1PlusNull() {
            return this.IsNull(this.tableEASummary.C1PlusColumn);
        }
        /// <summary>
        /// Clears C1Plus.
        /// </summary>
        public void SetC1PlusNull() {
            this[this.tableEASummary.C1PlusColumn] = System.Convert.DBNull;
        }
        /// <summary>
        /// This is the DBNull test for the SafeGet-backed C1Minus.
        /// </summary>
        public bool IsC1MinusNull() {
            return this.IsNull(this.tableEASummary.C1MinusColumn);
        }
        /// <summary>
        /// Clears C1Minus.
        /// </summary>
        public void SetC1MinusNull() {
            this[this.tableEASummary.C1MinusColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards the ImpMWhTotal getter, which throws on DBNull.
        /// </summary>
        public bool IsImpMWhTotalNull() {
            return this.IsNull(this.tableEASummary.ImpMWhTotalColumn);
        }
        
        /// <summary>
        /// Clears ImpMWhTotal. The next read throws until a float is written.
        /// </summary>
        public void SetImpMWhTotalNull() {
            this[this.tableEASummary.ImpMWhTotalColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpMWhTotal.
        /// </summary>
        public bool IsExpMWhTotalNull() {
            return this.IsNull(this.tableEASummary.ExpMWhTotalColumn);
        }
        
        /// <summary>
        /// Clears ExpMWhTotal.
        /// </summary>
        public void SetExpMWhTotalNull() {
            this[this.tableEASummary.ExpMWhTotalColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpMaxMWh.
        /// </summary>
        public bool IsImpMaxMWhNull() {
            return this.IsNull(this.tableEASummary.ImpMaxMWhColumn);
        }
        
        /// <summary>
        /// Clears ImpMaxMWh.
        /// </summary>
        public void SetImpMaxMWhNull() {
            this[this.tableEASummary.ImpMaxMWhColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpMaxMWh.
        /// </summary>
        public bool IsExpMaxMWhNull() {
            return this.IsNull(this.tableEASummary.ExpMaxMWhColumn);
        }
        
        /// <summary>
        /// Clears ExpMaxMWh.
        /// </summary>
        public void SetExpMaxMWhNull() {
            this[this.tableEASummary.ExpMaxMWhColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpOnMWh.
        /// </summary>
        public bool IsImpOnMWhNull() {
            return this.IsNull(this.tableEASummary.ImpOnMWhColumn);
        }
        
        /// <summary>
        /// Clears ImpOnMWh.
        /// </summary>
        public void SetImpOnMWhNull() {
            this[this.tableEASummary.ImpOnMWhColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpOnMWh.
        /// </summary>
        public bool IsExpOnMWhNull() {
            return this.IsNull(this.tableEASummary.ExpOnMWhColumn);
        }
        
        /// <summary>
        /// Clears ExpOnMWh.
        /// </summary>
        public void SetExpOnMWhNull() {
            this[this.tableEASummary.ExpOnMWhColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpMidMWh.
        /// </summary>
        public bool IsImpMidMWhNull() {
            return this.IsNull(this.tableEASummary.ImpMidMWhColumn);
        }
        
        /// <summary>
        /// Clears ImpMidMWh.
        /// </summary>
        public void SetImpMidMWhNull() {
            this[this.tableEASummary.ImpMidMWhColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpMidMWh.
        /// </summary>
        public bool IsExpMidMWhNull() {
            return this.IsNull(this.tableEASummary.ExpMidMWhColumn);
        }
        
        /// <summary>
        /// Clears ExpMidMWh.
        /// </summary>
        public void SetExpMidMWhNull() {
            this[this.tableEASummary.ExpMidMWhColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpOffMWh.
        /// </summary>
        public bool IsImpOffMWhNull() {
            return this.IsNull(this.tableEASummary.ImpOffMWhColumn);
        }
        
        /// <summary>
        /// Clears ImpOffMWh.
        /// </summary>
        public void SetImpOffMWhNull() {
            this[this.tableEASummary.ImpOffMWhColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpOffMWh.
        /// </summary>
        public bool IsExpOffMWhNull() {
            return this.IsNull(this.tableEASummary.ExpOffMWhColumn);
        }
        
        /// <summary>
        /// Clears ExpOffMWh.
        /// </summary>
        public void SetExpOffMWhNull() {
            this[this.tableEASummary.ExpOffMWhColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpNoTOU.
        /// </summary>
        public bool IsImpNoTOUNull() {
            return this.IsNull(this.tableEASummary.ImpNoTOUColumn);
        }
        
        /// <summary>
        /// Clears ImpNoTOU.
        /// </summary>
        public void SetImpNoTOUNull() {
            this[this.tableEASummary.ImpNoTOUColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpNoTOU.
        /// </summary>
        public bool IsExpNoTOUNull() {
            return this.IsNull(this.tableEASummary.ExpNoTOUColumn);
        }
        
        /// <summary>
        /// Clears ExpNoTOU.
        /// </summary>
        public void SetExpNoTOUNull() {
            this[this.tableEASummary.ExpNoTOUColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards MaxMWD.
        /// </summary>
        public bool IsMaxMWDNull() {
            return this.IsNull(this.tableEASummary.MaxMWDColumn);
        }
        
        /// <summary>
        /// Clears MaxMWD.
        /// </summary>
        public void SetMaxMWDNull() {
            this[this.tableEASummary.MaxMWDColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards OnMWD.
        /// </summary>
        public bool IsOnMWDNull() {
            return this.IsNull(this.tableEASummary.OnMWDColumn);
        }
        
        /// <summary>
        /// Clears OnMWD.
        /// </summary>
        public void SetOnMWDNull() {
            this[this.tableEASummary.OnMWDColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards OffMWD.
        /// </summary>
        public bool IsOffMWDNull() {
            return this.IsNull(this.tableEASummary.OffMWDColumn);
        }
        
        /// <summary>
        /// Clears OffMWD.
        /// </summary>
        public void SetOffMWDNull() {
            this[this.tableEASummary.OffMWDColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards MWDNoTOU.
        /// </summary>
        public bool IsMWDNoTOUNull() {
            return this.IsNull(this.tableEASummary.MWDNoTOUColumn);
        }
        
        /// <summary>
        /// Clears MWDNoTOU.
        /// </summary>
        public void SetMWDNoTOUNull() {
            this[this.tableEASummary.MWDNoTOUColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpMaxMWh_ACCUM.
        /// </summary>
        public bool IsImpMaxMWh_ACCUMNull() {
            return this.IsNull(this.tableEASummary.ImpMaxMWh_ACCUMColumn);
        }
        
        /// <summary>
        /// Clears ImpMaxMWh_ACCUM.
        /// </summary>
        public void SetImpMaxMWh_ACCUMNull() {
            this[this.tableEASummary.ImpMaxMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpMaxMWh_ACCUM.
        /// </summary>
        public bool IsExpMaxMWh_ACCUMNull() {
            return this.IsNull(this.tableEASummary.ExpMaxMWh_ACCUMColumn);
        }
        
        /// <summary>
        /// Clears ExpMaxMWh_ACCUM.
        /// </summary>
        public void SetExpMaxMWh_ACCUMNull() {
            this[this.tableEASummary.ExpMaxMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpOnMWh_ACCUM.
        /// </summary>
        public bool IsImpOnMWh_ACCUMNull() {
            return this.IsNull(this.tableEASummary.ImpOnMWh_ACCUMColumn);
        }
        
        /// <summary>
        /// Clears ImpOnMWh_ACCUM.
        /// </summary>
        public void SetImpOnMWh_ACCUMNull() {
            this[this.tableEASummary.ImpOnMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpOnMWh_ACCUM.
        /// </summary>
        public bool IsExpOnMWh_ACCUMNull() {
            return this.IsNull(this.tableEASummary.ExpOnMWh_ACCUMColumn);
        }
        
        /// <summary>
        /// Clears ExpOnMWh_ACCUM.
        /// </summary>
        public void SetExpOnMWh_ACCUMNull() {
            this[this.tableEASummary.ExpOnMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpMidMWh_ACCUM.
        /// </summary>
        public bool IsImpMidMWh_ACCUMNull() {
            return this.IsNull(this.tableEASummary.ImpMidMWh_ACCUMColumn);
        }
        
        /// <summary>
        /// Clears ImpMidMWh_ACCUM.
        /// </summary>
        public void SetImpMidMWh_ACCUMNull() {
            this[this.tableEASummary.ImpMidMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpMidMWh_ACCUM.
        /// </summary>
        public bool IsExpMidMWh_ACCUMNull() {
            return this.IsNull(this.tableEASummary.ExpMidMWh_ACCUMColumn);
        }
        
        /// <summary>
        /// Clears ExpMidMWh_ACCUM.
        /// </summary>
        public void SetExpMidMWh_ACCUMNull() {
            this[this.tableEASummary.ExpMidMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpOffMWh_ACCUM.
        /// </summary>
        public bool IsImpOffMWh_ACCUMNull() {
            return this.IsNull(this.tableEASummary.ImpOffMWh_ACCUMColumn);
        }
        
        /// <summary>
        /// Clears ImpOffMWh_ACCUM.
        /// </summary>
        public void SetImpOffMWh_ACCUMNull() {
            this[this.tableEASummary.ImpOffMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpOffMWh_ACCUM.
        /// </summary>
        public bool IsExpOffMWh_ACCUMNull() {
            return this.IsNull(this.tableEASummary.ExpOffMWh_ACCUMColumn);
        }
        
        /// <summary>
        /// Clears ExpOffMWh_ACCUM.
        /// </summary>
        public void SetExpOffMWh_ACCUMNull() {
            this[this.tableEASummary.ExpOffMWh_ACCUMColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards MaxMWD_DMD.
        /// </summary>
        public bool IsMaxMWD_DMDNull() {
            return this.IsNull(this.tableEASummary.MaxMWD_DMDColumn);
        }
        
        /// <summary>
        /// Clears MaxMWD_DMD.
        /// </summary>
        public void SetMaxMWD_DMDNull() {
            this[this.tableEASummary.MaxMWD_DMDColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards OnMWD_DMD.
        /// </summary>
        public bool IsOnMWD_DMDNull() {
            return this.IsNull(this.tableEASummary.OnMWD_DMDColumn);
        }
        
        /// <summary>
        /// Clears OnMWD_DMD.
        /// </summary>
        public void SetOnMWD_DMDNull() {
            this[this.tableEASummary.OnMWD_DMDColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards OffMWD_DMD.
        /// </summary>
        public bool IsOffMWD_DMDNull() {
            return this.IsNull(this.tableEASummary.OffMWD_DMDColumn);
        }
        
        /// <summary>
        /// Clears OffMWD_DMD.
        /// </summary>
        public void SetOffMWD_DMDNull() {
            this[this.tableEASummary.OffMWD_DMDColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards MVarD.
        /// </summary>
        public bool IsMVarDNull() {
            return this.IsNull(this.tableEASummary.MVarDColumn);
        }
        
        /// <summary>
        /// Clears MVarD.
        /// </summary>
        public void SetMVarDNull() {
            this[this.tableEASummary.MVarDColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards IncrementalCost.
        /// </summary>
        public bool IsIncrementalCostNull() {
            return this.IsNull(this.tableEASummary.IncrementalCostColumn);
        }
        
        /// <summary>
        /// Clears IncrementalCost.
        /// </summary>
        public void SetIncrementalCostNull() {
            this[this.tableEASummary.IncrementalCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards MaxDemandCost.
        /// </summary>
        public bool IsMaxDemandCostNull() {
            return this.IsNull(this.tableEASummary.MaxDemandCostColumn);
        }
        
        /// <summary>
        /// Clears MaxDemandCost.
        /// </summary>
        public void SetMaxDemandCostNull() {
            this[this.tableEASummary.MaxDemandCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards OnDemandCost.
        /// </summary>
        public bool IsOnDemandCostNull() {
            return this.IsNull(this.tableEASummary.OnDemandCostColumn);
        }
        
        /// <summary>
        /// Clears OnDemandCost.
        /// </summary>
        public void SetOnDemandCostNull() {
            this[this.tableEASummary.OnDemandCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards OffDemandCost.
        /// </summary>
        public bool IsOffDemandCostNull() {
            return this.IsNull(this.tableEASummary.OffDemandCostColumn);
        }
        
        /// <summary>
        /// Clears OffDemandCost.
        /// </summary>
        public void SetOffDemandCostNull() {
            this[this.tableEASummary.OffDemandCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards DailyBaseCost.
        /// </summary>
        public bool IsDailyBaseCostNull() {
            return this.IsNull(this.tableEASummary.DailyBaseCostColumn);
        }
        
        /// <summary>
        /// Clears DailyBaseCost.
        /// </summary>
        public void SetDailyBaseCostNull() {
            this[this.tableEASummary.DailyBaseCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpWheelingCost.
        /// </summary>
        public bool IsImpWheelingCostNull() {
            return this.IsNull(this.tableEASummary.ImpWheelingCostColumn);
        }
        
        /// <summary>
        /// Clears ImpWheelingCost.
        /// </summary>
        public void SetImpWheelingCostNull() {
            this[this.tableEASummary.ImpWheelingCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpWheelingCost.
        /// </summary>
        public bool IsExpWheelingCostNull() {
            return this.IsNull(this.tableEASummary.ExpWheelingCostColumn);
        }
        
        /// <summary>
        /// Clears ExpWheelingCost.
        /// </summary>
        public void SetExpWheelingCostNull() {
            this[this.tableEASummary.ExpWheelingCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards MvarDCost, the cost column whose name is cased differently from MVarD.
        /// </summary>
        public bool IsMvarDCostNull() {
            return this.IsNull(this.tableEASummary.MvarDCostColumn);
        }
        
        /// <summary>
        /// Clears MvarDCost.
        /// </summary>
        public void SetMvarDCostNull() {
            this[this.tableEASummary.MvarDCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpPFCost.
        /// </summary>
        public bool IsImpPFCostNull() {
            return this.IsNull(this.tableEASummary.ImpPFCostColumn);
        }
        
        /// <summary>
        /// Clears ImpPFCost.
        /// </summary>
        public void SetImpPFCostNull() {
            this[this.tableEASummary.ImpPFCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpPFCost.
        /// </summary>
        public bool IsExpPFCostNull() {
            return this.IsNull(this.tableEASummary.ExpPFCostColumn);
        }
        
        /// <summary>
        /// Clears ExpPFCost.
        /// </summary>
        public void SetExpPFCostNull() {
            this[this.tableEASummary.ExpPFCostColumn] = System.Convert.DBNull;
        }

        /// <summary>
        /// This is the real DBNull test for FuelCost, whose getter goes through SafeGet.Float
        /// instead of throwing StrongTypingException.
        /// </summary>
        public bool IsFuelCostNull() {
            return this.IsNull(this.tableEASummary.FuelCostColumn);
        }
        /// <summary>
        /// Clears FuelCost. What the getter then returns depends on SafeGet.Float.
        /// </summary>
        public void SetFuelCostNull() {
            this[this.tableEASummary.FuelCostColumn] = System.Convert.DBNull;
        }
        /// <summary>
        /// Guards TariffCost, which unlike FuelCost throws on an empty cell.
        /// </summary>
        public bool IsTariffCostNull() {
            return this.IsNull(this.tableEASummary.TariffCostColumn);
        }
        
        /// <summary>
        /// Clears TariffCost.
        /// </summary>
        public void SetTariffCostNull() {
            this[this.tableEASummary.TariffCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpMWhCost.
        /// </summary>
        public bool IsImpMWhCostNull() {
            return this.IsNull(this.tableEASummary.ImpMWhCostColumn);
        }
        
        /// <summary>
        /// Clears ImpMWhCost.
        /// </summary>
        public void SetImpMWhCostNull() {
            this[this.tableEASummary.ImpMWhCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpMWhCost.
        /// </summary>
        public bool IsExpMWhCostNull() {
            return this.IsNull(this.tableEASummary.ExpMWhCostColumn);
        }
        
        /// <summary>
        /// Clears ExpMWhCost.
        /// </summary>
        public void SetExpMWhCostNull() {
            this[this.tableEASummary.ExpMWhCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ImpUD1Cost.
        /// </summary>
        public bool IsImpUD1CostNull() {
            return this.IsNull(this.tableEASummary.ImpUD1CostColumn);
        }
        
        /// <summary>
        /// Clears ImpUD1Cost.
        /// </summary>
        public void SetImpUD1CostNull() {
            this[this.tableEASummary.ImpUD1CostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ExpUD1Cost.
        /// </summary>
        public bool IsExpUD1CostNull() {
            return this.IsNull(this.tableEASummary.ExpUD1CostColumn);
        }
        
        /// <summary>
        /// Clears ExpUD1Cost.
        /// </summary>
        public void SetExpUD1CostNull() {
            this[this.tableEASummary.ExpUD1CostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards UD2Cost.
        /// </summary>
        public bool IsUD2CostNull() {
            return this.IsNull(this.tableEASummary.UD2CostColumn);
        }
        
        /// <summary>
        /// Clears UD2Cost.
        /// </summary>
        public void SetUD2CostNull() {
            this[this.tableEASummary.UD2CostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards UD3Cost.
        /// </summary>
        public bool IsUD3CostNull() {
            return this.IsNull(this.tableEASummary.UD3CostColumn);
        }
        
        /// <summary>
        /// Clears UD3Cost.
        /// </summary>
        public void SetUD3CostNull() {
            this[this.tableEASummary.UD3CostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards HourlyAdderCost.
        /// </summary>
        public bool IsHourlyAdderCostNull() {
            return this.IsNull(this.tableEASummary.HourlyAdderCostColumn);
        }
        
        /// <summary>
        /// Clears HourlyAdderCost.
        /// </summary>
        public void SetHourlyAdderCostNull() {
            this[this.tableEASummary.HourlyAdderCostColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards the ScheduleType string read, which never yields null.
        /// </summary>
        public bool IsScheduleTypeNull() {
            return this.IsNull(this.tableEASummary.ScheduleTypeColumn);
        }
        
        /// <summary>
        /// Clears ScheduleType. ScheduleName has no such method, so it stays.
        /// </summary>
        public void SetScheduleTypeNull() {
            this[this.tableEASummary.ScheduleTypeColumn] = System.Convert.DBNull;
        }
        
        /// <summary>
        /// Guards ScheduleModel.
        /// </summary>
        public bool IsScheduleModelNull() {
            return this.IsNull(this.tableEASummary.ScheduleModelColumn);
        }
        
        /// <summary>
        /// Clears ScheduleModel.
        /// </summary>
        public void SetScheduleModelNull() {
            this[this.tableEASummary.ScheduleModelColumn] = System.Convert.DBNull;
        }

        /// <summary>
        /// Guards UD_VA1.
        /// </summary>
        public bool IsUD_VA1Null() {
            return this.IsNull(this.tableEASummary.UD_VA1Column);
        }

        /// <summary>
        /// Clears UD_VA1.
        /// </summary>
        public void SetUD_VA1Null() {
            this[this.tableEASummary.UD_VA1Column] = System.Convert.DBNull;
        }

        /// <summary>
        /// Guards UD_VA2.
        /// </summary>
        public bool IsUD_VA2Null() {
            return this.IsNull(this.tableEASummary.UD_VA2Column);
        }

        /// <summary>
        /// Clears UD_VA2.
        /// </summary>
        public void SetUD_VA2Null() {
            this[this.tableEASummary.UD_VA2Column] = System.Convert.DBNull;
        }

        /// <summary>
        /// Guards UD_VA3.
        /// </summary>
        public bool IsUD_VA3Null() {
            return this.IsNull(this.tableEASummary.UD_VA3Column);
        }

        /// <summary>
        /// Clears UD_VA3.
        /// </summary>
        public void SetUD_VA3Null() {
            this[this.tableEASummary.UD_VA3Column] = System.Convert.DBNull;
        }

        /// <summary>
        /// Guards UD_VA4.
        /// </summary>
        public bool IsUD_VA4Null() {
            return this.IsNull(this.tableEASummary.UD_VA4Column);
        }

        /// <summary>
        /// Clears UD_VA4.
        /// </summary>
        public void SetUD_VA4Null() {
            this[this.tableEASummary.UD_VA4Column] = System.Convert.DBNull;
        }

        /// <summary>
        /// Guards UD_VA5.
        /// </summary>
        public bool IsUD_VA5Null() {
            return this.IsNull(this.tableEASummary.UD_VA5Column);
        }

        /// <summary>
        /// Clears UD_VA5, the final call in ResetAllToNull.
        /// </summary>
        public void SetUD_VA5Null() {
            this[this.tableEASummary.UD_VA5Column] = System.Convert.DBNull;
        }
        /// <summary>
        /// Makes 64 separate DBNull assignments, one per SetXNull method except those of MeterName
        /// and AtTime. Each assignment fires its own column events. If one column forbids DBNull,
        /// the throw stops the run: columns before it are already DBNull, and those after it keep
        /// their values. ElementID, ScheduleName, Period, MType, MeterName and AtTime are never
        /// touched.
        /// </summary>
        public void ResetAllToNull() {
            // The sequence starts at Season. Afterwards IsSeasonNull returns true and reading
            // Season throws StrongTypingException, while MeterName and AtTime still read as
            // before.
            this.SetSeasonNull();
            this.SetTOUNull();
            this.SetAreaNull();
            this.SetZoneNull();
            this.SetRegionNull();
            this.SetQualityNull();
            // These four columns read through SafeGet.Float. After this point their getters do not
            // throw from this class, so use the IsXNull methods to see that they were cleared.
            this.SetC0PlusNull();
            this.SetC0MinusNull();
            this.SetC1PlusNull();
            this.SetC1MinusNull();
            // From here through ExpNoTOU, the MWh figures are cleared in pairs, with each first
            // name directly followed by its counterpart.
            this.SetImpMWhTotalNull();
            this.SetExpMWhTotalNull();
            this.SetImpMaxMWhNull();
            this.SetExpMaxMWhNull();
            this.SetImpOnMWhNull();
            this.SetExpOnMWhNull();
            this.SetImpMidMWhNull();
            this.SetExpMidMWhNull();
            this.SetImpOffMWhNull();
            this.SetExpOffMWhNull();
            this.SetImpNoTOUNull();
            this.SetExpNoTOUNull();
            this.SetMaxMWDNull();
            this.SetOnMWDNull();
            this.SetOffMWDNull();
            this.SetMWDNoTOUNull();
            // The eight _ACCUM columns follow in the same paired order as their non-accumulated
            // counterparts above.
            this.SetImpMaxMWh_ACCUMNull();
            this.SetExpMaxMWh_ACCUMNull();
            this.SetImpOnMWh_ACCUMNull();
            this.SetExpOnMWh_ACCUMNull();
            this.SetImpMidMWh_ACCUMNull();
            this.SetExpMidMWh_ACCUMNull();
            this.SetImpOffMWh_ACCUMNull();
            this.SetExpOffMWh_ACCUMNull();
            this.SetMaxMWD_DMDNull();
            this.SetOnMWD_DMDNull();
            this.SetOffMWD_DMDNull();
            this.SetMVarDNull();
            // The cost columns start here. Each later read throws StrongTypingException, except
            // FuelCost, which goes through SafeGet.Float.
            this.SetIncrementalCostNull();
            this.SetMaxDemandCostNull();
            this.SetOnDemandCostNull();
            this.SetOffDemandCostNull();
            this.SetDailyBaseCostNull();
            this.SetImpWheelingCostNull();
            this.SetExpWheelingCostNull();
            this.SetMvarDCostNull();
            this.SetImpPFCostNull();
            this.SetExpPFCostNull();
            // FuelCost is cleared like the others, but its getter afterwards goes through
            // SafeGet.Float rather than throwing.
            this.SetFuelCostNull();
            this.SetTariffCostNull();
            this.SetImpMWhCostNull();
            this.SetExpMWhCostNull();
            this.SetImpUD1CostNull();
            this.SetExpUD1CostNull();
            this.SetUD2CostNull();
            this.SetUD3CostNull();
            this.SetHourlyAdderCostNull();
            // Both schedule strings that have null helpers are cleared. ScheduleName has no setter
            // for DBNull, so it is kept.
            this.SetScheduleTypeNull();
            this.SetScheduleModelNull();
            // The five UD_VA columns are cleared last. A failure here leaves every earlier column
            // already DBNull.
            this.SetUD_VA1Null();
            this.SetUD_VA2Null();
            this.SetUD_VA3Null();
            this.SetUD_VA4Null();
            this.SetUD_VA5Null();
        }
    }
}
