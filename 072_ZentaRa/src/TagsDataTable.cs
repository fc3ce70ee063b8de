/*
 * Holds tag records as a typed table with an auto-numbered short TAGID key and eight
 * length-limited string columns. The public constructor builds the schema through InitClass, and
 * the column fields it fills back the typed column properties. Rows come from NewRowFromBuilder as
 * TagsRow instances, so the indexer, NewTagsRow and AddTagsRow can cast safely. TAGID is the
 * primary key, which is what lets FindByTAGID use Rows.Find. Clone and the table-copying
 * constructor depend on InitVars to point the column fields at the columns the table actually
 * holds.
 */
namespace ZentaRa {
    using System;
    using System.ComponentModel;

    public class TagsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
        private global::System.Data.DataColumn columnTAGID;

        private global::System.Data.DataColumn columnComponentName;

        private global::System.Data.DataColumn columnVarName;

        private global::System.Data.DataColumn columnPoint;

        private global::System.Data.DataColumn columnMType;

        private global::System.Data.DataColumn columnMArea;

        private global::System.Data.DataColumn columnMZone;

        private global::System.Data.DataColumn columnElementID;

        private global::System.Data.DataColumn columnMRegion;

        /// <summary>
        /// Builds an empty table with the full schema; CreateInstance uses this constructor too, so
        /// every clone starts with the same columns and constraint.
        /// </summary>
        public TagsDataTable() {
            this.TableName = "Tags";
            this.InitClass();
        }

        /// <summary>
        /// Copies table-level settings from another table without calling InitClass, so no columns
        /// are created and every column field stays null until InitVars runs on a table that holds
        /// the named columns. The source table must belong to a DataSet, since its DataSet
        /// properties are read unconditionally.
        /// </summary>
        internal TagsDataTable(global::System.Data.DataTable table) {
            this.TableName = table.TableName;
            // CaseSensitive, Locale and Namespace are copied only when they differ from the
            // DataSet's, so otherwise this table keeps following the DataSet's value; Locale is
            // compared by culture name.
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

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn TAGIDColumn {
            get {
                return this.columnTAGID;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn ComponentNameColumn {
            get {
                return this.columnComponentName;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn VarNameColumn {
            get {
                return this.columnVarName;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn PointColumn {
            get {
                return this.columnPoint;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn MTypeColumn {
            get {
                return this.columnMType;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn MAreaColumn {
            get {
                return this.columnMArea;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn MZoneColumn {
            get {
                return this.columnMZone;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn ElementIDColumn {
            get {
                return this.columnElementID;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn MRegionColumn {
            get {
                return this.columnMRegion;
            }
        }

        /// <summary>
        /// Row count only; Browsable(false) keeps it out of property grids so it does not sit
        /// beside the column properties.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }

        /// <summary>
        /// Casts the stored row to TagsRow, which holds because NewRowFromBuilder creates every
        /// row; an index outside 0 to Count - 1 throws from the Rows collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public TagsRow this[int index] {
            get {
                return ((TagsRow)(this.Rows[index]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void AddTagsRow(TagsRow row) {
            this.Rows.Add(row);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public TagsRow AddTagsRow(string ComponentName, string VarName, string Point, string MType, string MArea, string MZone, string ElementID, string MRegion) {
            TagsRow rowTagsRow = ((TagsRow)(this.NewRow()));
            // The leading null stands for TAGID: a null in ItemArray leaves that column's current
            // value, so the auto-increment number given by NewRow is kept instead of being
            // overwritten.
            object[] columnValuesArray = new object[] {
                    null,
                    ComponentName,
                    VarName,
                    Point,
                    MType,
                    MArea,
                    MZone,
                    ElementID,
                    MRegion};
            rowTagsRow.ItemArray = columnValuesArray;
            this.Rows.Add(rowTagsRow);
            return rowTagsRow;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public TagsRow FindByTAGID(short TAGID) {
            return ((TagsRow)(this.Rows.Find(new object[] {
                        TAGID})));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public virtual global::System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override global::System.Data.DataTable Clone() {
            TagsDataTable cln = ((TagsDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected override global::System.Data.DataTable CreateInstance() {
            return new TagsDataTable();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal void InitVars() {
            this.columnTAGID = base.Columns["TAGID"];
            this.columnComponentName = base.Columns["ComponentName"];
            this.columnVarName = base.Columns["VarName"];
            this.columnPoint = base.Columns["Point"];
            this.columnMType = base.Columns["MType"];
            this.columnMArea = base.Columns["MArea"];
            this.columnMZone = base.Columns["MZone"];
            this.columnElementID = base.Columns["ElementID"];
            this.columnMRegion = base.Columns["MRegion"];
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void InitClass() {
            // Columns are added in the order AddTagsRow's value array expects: TAGID first, then
            // the eight strings.
            this.columnTAGID = new global::System.Data.DataColumn("TAGID", typeof(short), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnTAGID);
            this.columnComponentName = new global::System.Data.DataColumn("ComponentName", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnComponentName);
            this.columnVarName = new global::System.Data.DataColumn("VarName", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnVarName);
            this.columnPoint = new global::System.Data.DataColumn("Point", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnPoint);
            this.columnMType = new global::System.Data.DataColumn("MType", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMType);
            this.columnMArea = new global::System.Data.DataColumn("MArea", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMArea);
            this.columnMZone = new global::System.Data.DataColumn("MZone", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMZone);
            this.columnElementID = new global::System.Data.DataColumn("ElementID", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnElementID);
            this.columnMRegion = new global::System.Data.DataColumn("MRegion", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMRegion);
            // The final true makes TAGID the primary key, which Rows.Find in FindByTAGID requires.
            this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnTAGID}, true));
            // With the default seed 0 and step 1, the first new row gets TAGID 0, the next 1, and
            // so on; ReadOnly keeps code from changing the number once it is set.
            this.columnTAGID.AutoIncrement = true;
            this.columnTAGID.AllowDBNull = false;
            this.columnTAGID.ReadOnly = true;
            this.columnTAGID.Unique = true;
            // MaxLength limits the length of string values, and assigning a longer one throws: a
            // 26-character ComponentName is accepted, a 27-character one is refused.
            this.columnComponentName.MaxLength = 26;
            this.columnVarName.MaxLength = 20;
            this.columnPoint.MaxLength = 10;
            this.columnMType.MaxLength = 5;
            this.columnMArea.MaxLength = 4;
            this.columnMZone.MaxLength = 4;
            this.columnElementID.MaxLength = 25;
            this.columnMRegion.MaxLength = 4;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public TagsRow NewTagsRow() {
            return ((TagsRow)(this.NewRow()));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new TagsRow(builder);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(TagsRow);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void RemoveTagsRow(TagsRow row) {
            this.Rows.Remove(row);
        }
    }
}
