/*
 * Wraps one record of a Tags DataTable so callers read and write its columns as typed properties
 * instead of indexing by DataColumn. Each accessor finds its column through the owning
 * TagsDataTable, which the constructor caches. The string getters turn a DBNull cell into a
 * StrongTypingException, so callers test a cell with its IsXNull method before reading it and
 * clear it with SetXNull. Three public description fields sit beside the columns but are never
 * stored in the table.
 */
using System;
using System.Data;
namespace ZentaRa
{
    
    
    public class TagsRow : DataRow
    {
        /// <summary>
        /// Cached once so that no accessor has to cast this.Table again; every property and null
        /// helper reads its column object from here.
        /// </summary>
        private TagsDataTable tableTags;
        /// <summary>
        /// Unlike the properties below, these three fields are not columns: they start as empty
        /// strings, change only when code assigns them, and are ignored by the row's state
        /// tracking, AcceptChanges and RejectChanges.
        /// </summary>
        public string MZoneDescription = "";
        public string MAreaDescription = "";
        public string MRegionDescription = "";
        /// <summary>
        /// Internal, so rows come from the table's row building rather than from outside code; the
        /// cast throws InvalidCastException if the row belongs to a table of any other type.
        /// </summary>
        internal TagsRow(DataRowBuilder rb) :
                base(rb)
        {
            this.tableTags = ((TagsDataTable)(this.Table));
        }
        
        public short TAGID
        {
            get
            {
                // Unboxing needs the cell to hold exactly a short, and there is no catch here, so
                // a DBNull or an int cell throws a plain InvalidCastException rather than a
                // StrongTypingException.
                return ((short)(this[this.tableTags.TAGIDColumn]));
            }
            set
            {
                this[this.tableTags.TAGIDColumn] = value;
            }
        }
        
        public string ComponentName
        {
            get
            {
                // Casting DBNull.Value to string throws InvalidCastException; the catch below
                // rethrows it with a column-specific message and keeps the original exception as
                // the inner one.
                try
                {
                    return ((string)(this[this.tableTags.ComponentNameColumn]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("The value for column \'ComponentName\' in table \'Tags\' is DBNull.", e);
                }
            }
            set
            {
                // Writing through the DataRow indexer runs the column-change events and marks an
                // unchanged row as Modified, which is what a later adapter update relies on.
                this[this.tableTags.ComponentNameColumn] = value;
            }
        }
        
        public string VarName
        {
            get
            {
                try
                {
                    return ((string)(this[this.tableTags.VarNameColumn]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("The value for column \'VarName\' in table \'Tags\' is DBNull.", e);
                }
            }
            set
            {
                this[this.tableTags.VarNameColumn] = value;
            }
        }
        
        /// <summary>
        /// Same getter pattern as ComponentName: a DBNull cell surfaces as a StrongTypingException
        /// that names the Point column.
        /// </summary>
        public string Point
        {
            get
            {
                try
                {
                    return ((string)(this[this.tableTags.PointColumn]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("The value for column \'Point\' in table \'Tags\' is DBNull.", e);
                }
            }
            set
            {
                this[this.tableTags.PointColumn] = value;
            }
        }
        
        public string MType
        {
            get
            {
                try
                {
                    return ((string)(this[this.tableTags.MTypeColumn]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("The value for column \'MType\' in table \'Tags\' is DBNull.", e);
                }
            }
            set
            {
                this[this.tableTags.MTypeColumn] = value;
            }
        }
        
        /// <summary>
        /// MArea, MZone and MRegion hold the column values, while the matching description fields
        /// above hold separate text that the table does not store.
        /// </summary>
        public string MArea
        {
            get
            {
                try
                {
                    return ((string)(this[this.tableTags.MAreaColumn]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("The value for column \'MArea\' in table \'Tags\' is DBNull.", e);
                }
            }
            set
            {
                this[this.tableTags.MAreaColumn] = value;
            }
        }
        
        public string MZone
        {
            get
            {
                try
                {
                    return ((string)(this[this.tableTags.MZoneColumn]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("The value for column \'MZone\' in table \'Tags\' is DBNull.", e);
                }
            }
            set
            {
                this[this.tableTags.MZoneColumn] = value;
            }
        }
        
        /// <summary>
        /// ElementID is kept as a string column, so any value read from it comes back as text.
        /// </summary>
        public string ElementID
        {
            get
            {
                try
                {
                    return ((string)(this[this.tableTags.ElementIDColumn]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("The value for column \'ElementID\' in table \'Tags\' is DBNull.", e);
                }
            }
            set
            {
                this[this.tableTags.ElementIDColumn] = value;
            }
        }
        
        public string MRegion
        {
            get
            {
                try
                {
                    return ((string)(this[this.tableTags.MRegionColumn]));
                }
                catch (InvalidCastException e)
                {
                    throw new StrongTypingException("The value for column \'MRegion\' in table \'Tags\' is DBNull.", e);
                }
            }
            set
            {
                this[this.tableTags.MRegionColumn] = value;
            }
        }
        
        public bool IsComponentNameNull()
        {
            // Reads the current version of the cell, so it reports true right after the matching
            // SetXNull call, even before the changes are accepted.
            return this.IsNull(this.tableTags.ComponentNameColumn);
        }
        
        public void SetComponentNameNull()
        {
            // Convert.DBNull is the same object as DBNull.Value, so after this call the getter
            // above throws until the column is given a string again.
            this[this.tableTags.ComponentNameColumn] = System.Convert.DBNull;
        }
        
        public bool IsVarNameNull()
        {
            return this.IsNull(this.tableTags.VarNameColumn);
        }
        
        public void SetVarNameNull()
        {
            this[this.tableTags.VarNameColumn] = System.Convert.DBNull;
        }
        
        public bool IsPointNull()
        {
            return this.IsNull(this.tableTags.PointColumn);
        }
        
        public void SetPointNull()
        {
            this[this.tableTags.PointColumn] = System.Convert.DBNull;
        }
        
        public bool IsMTypeNull()
        {
            return this.IsNull(this.tableTags.MTypeColumn);
        }
        
        public void SetMTypeNull()
        {
            this[this.tableTags.MTypeColumn] = System.Convert.DBNull;
        }
        
        public bool IsMAreaNull()
        {
            return this.IsNull(this.tableTags.MAreaColumn);
        }
        
        public void SetMAreaNull()
        {
            this[this.tableTags.MAreaColumn] = System.Convert.DBNull;
        }
        
        public bool IsMZoneNull()
        {
            return this.IsNull(this.tableTags.MZoneColumn);
        }
        
        public void SetMZoneNull()
        {
            this[this.tableTags.MZoneColumn] = System.Convert.DBNull;
        }
        
        public bool IsElementIDNull()
        {
            return this.IsNull(this.tableTags.ElementIDColumn);
        }
        
        public void SetElementIDNull()
        {
            this[this.tableTags.ElementIDColumn] = System.Convert.DBNull;
        }
        
        public bool IsMRegionNull()
        {
            // This is the last null check; every string column has a matching IsXNull and SetXNull
            // pair, but TAGID has neither, so the code never gives it a null test.
            return this.IsNull(this.tableTags.MRegionColumn);
        }
        
        public void SetMRegionNull()
        {
            this[this.tableTags.MRegionColumn] = System.Convert.DBNull;
        }
    }
}
