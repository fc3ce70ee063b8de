/*
 * Builds Syncfusion grouping grids that pair conductor type, size and insulation codes from line
 * and cable data with NORRITIX catalog entries, and writes the chosen pairs back to database
 * tables. For size, insulation and source, a Create method filters the rows of a GIS code table
 * against two lookup hashtables into a code dictionary. Each Grid_Load reads its code dictionary,
 * so that dictionary must be filled before the grid loads. Grid_Load lists mapped codes first and
 * unmapped codes after them, then binds the rows with both catalogs registered as lookup lists.
 * Each Save method, called from its button handler, takes the grid's bound DataTable, deletes
 * every row of the target table and inserts the grid rows again.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Grouping;

namespace IxveFen
{
    public partial class MapData : Form
    {
        #region Cond Type

        /// <summary>
        /// Fills the type grid from CondTypeCodes and the merged line and cable types; each pair of
        /// DTColumnValues except the first one yielded becomes a lookup relation.
        /// </summary>
        private void CondTypeGrid_Load( Dictionary<string, string> DTColumnValues )
        {
            Hashtable htCondType = new Hashtable();
            
			// Line entries are added first, so when a code is in both the line and cable sets the
			// line value is kept and the cable value is ignored.
			foreach ( KeyValuePair<string, string> pair in m_htLineCondTypes )
            {
                if ( !htCondType.ContainsKey( pair.Key ) )
                {
					htCondType.Add( pair.Key, pair.Value );
                }
            }

			foreach ( KeyValuePair<string, string> pair in m_htCableCondTypes )
            {
                if ( !htCondType.ContainsKey( pair.Key ) )
                {
					htCondType.Add( pair.Key, pair.Value );
                }
            }
                        
            // The GIS collection is built from the merged codes, while the NORRITIX collection is
            // filled from a call that takes no input; these are the two lists the grid offers.
            this.GISCondTypes = GISCondTypeCollection.FillDistributionCondTypes( htCondType );
            this.NORRITIXCondTypes = NORRITIXCondTypeCollection.FillDistributionCondTypes();

            // Resetting first drops the descriptor settings of an earlier load before the source
            // lists and relations below are added.
            gridGroupingCondType.ResetTableDescriptor();

            // Registered lists are looked up by name: each relation below uses a key of
            // DTColumnValues as its ChildTableName, so those keys need to match these names.
            gridGroupingCondType.Engine.SourceListSet.Add( "GISCondTypeDisplays", this.GISCondTypes );
            gridGroupingCondType.Engine.SourceListSet.Add( "ETAPCondTypeDisplays", this.NORRITIXCondTypes );

            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add( "ArcGIS Code", typeof( string ) );
            dt.Columns.Add( "ArcGIS Value", typeof( string ) );
            // The third column is typed as the NORRITIX data class, so a cell holds the catalog
            // item itself; the save later reads the item's string from it.
            dt.Columns.Add( "ETAP Value", typeof( NORRITIXCondTypeData ) );

            // nCurr counts the rows added so far and is always the index of the row just added,
            // because a row is added only in the same branch that increments nCurr.
            int nCurr = 0;
            // First pass: codes with a saved mapping, in the order of the GIS collection. A code
            // whose ToString is not a key of CondTypeCodes waits for the second pass.
            for ( int i = 0; i < this.GISCondTypes.Count; i++ )
            {
                if ( this.CondTypeCodes.ContainsKey( this.GISCondTypes[i].ToString() ) )
                {
                    dt.Rows.Add( dt.NewRow() );

                    dt.Rows[nCurr][0] = this.CondTypeCodes[this.GISCondTypes[i].ToString()].GISCondTypeCode;
                    dt.Rows[nCurr][1] = this.CondTypeCodes[this.GISCondTypes[i].ToString()].GISCondTypeDisplay;

                    NORRITIXCondTypeData condTypeData = new NORRITIXCondTypeData( this.CondTypeCodes[this.GISCondTypes[i].ToString()].NORRITIXCondTypeDisplay );
                    // FindCondType returns a negative index when the saved display is not in the
                    // catalog. The third cell then stays DBNull, and the row shows only its code
                    // and value.
                    int nETAPCondType = this.NORRITIXCondTypes.FindCondType( condTypeData );
                    if ( nETAPCondType > -1 )
                    {
                        dt.Rows[nCurr][2] = this.NORRITIXCondTypes[nETAPCondType];
                    }

                    nCurr++;
                }
            }

            // Second pass: merged codes without a saved mapping, in Hashtable enumeration order,
            // which is unspecified. Their NORRITIX cell tries the single-space placeholder that
            // the Create methods put in an empty last column. If the catalog matches the
            // placeholder, that entry is preselected; otherwise the cell stays blank.
            foreach ( DictionaryEntry item in htCondType )
            {
                if ( !this.CondTypeCodes.ContainsKey( item.Key.ToString() ) )
                {
                    dt.Rows.Add( dt.NewRow() );

                    dt.Rows[nCurr][0] = item.Key.ToString();
                    dt.Rows[nCurr][1] = item.Value.ToString();

                    NORRITIXCondTypeData condTypeData = new NORRITIXCondTypeData( " " );
                    int nETAPCondType = this.NORRITIXCondTypes.FindCondType( condTypeData );
                    if ( nETAPCondType > -1 )
                    {
                        dt.Rows[nCurr][2] = this.NORRITIXCondTypes[nETAPCondType];
                    }

                    nCurr++;
                }
            }



			GridTableDescriptor gridTableDescriptor = this.gridGroupingCondType.TableDescriptor;

            //child table descriptor
            bool bGmfFirst = true;
			// The first pair the enumeration yields is skipped and gets no relation. Every later
			// pair becomes a ListItemReference relation. Its key is both the relation name and the
			// child table name, and its value is the column the relation maps to.
			foreach ( KeyValuePair<string, string> pair in DTColumnValues)
            {

                if ( bGmfFirst )
                {
                    bGmfFirst = false;
                    continue;
                }
                GridRelationDescriptor colcustomerChild = new GridRelationDescriptor();
                colcustomerChild.Name = pair.Key.ToString();
                colcustomerChild.ChildTableName = pair.Key.ToString();
				colcustomerChild.MappingName = pair.Value.ToString();
                colcustomerChild.RelationKind = RelationKind.ListItemReference;

                colcustomerChild.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor = Color.FromArgb( 255, 245, 227 );

                // Child tables only display the lookup lists: editing and adding rows there is
                // turned off.
                colcustomerChild.ChildTableDescriptor.AllowEdit = false;
                colcustomerChild.ChildTableDescriptor.AllowNew = false;

                gridTableDescriptor.Relations.Add( colcustomerChild );

            }


            // Binding happens after the relations are in the descriptor. Columns are then reached
            // by index: 0 is the code, 1 is the GIS display and 2 is the NORRITIX choice.
            this.gridGroupingCondType.DataSource = dt;

            // Only the code and GIS display columns are locked. The NORRITIX column is not set
            // read-only here, so that is where the mapping is chosen.
            this.gridGroupingCondType.TableDescriptor.Columns[0].ReadOnly = true;
            this.gridGroupingCondType.TableDescriptor.Columns[0].AllowBlink = false;

            this.gridGroupingCondType.TableDescriptor.Columns[1].ReadOnly = true;
            this.gridGroupingCondType.TableDescriptor.Columns[1].AllowBlink = false;

            this.gridGroupingCondType.TableOptions.GridLineBorder = new GridBorder( GridBorderStyle.Solid, Color.FromArgb( 208, 215, 229 ), GridBorderWeight.Thin );
            this.gridGroupingCondType.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.gridGroupingCondType.TopLevelGroupOptions.ShowCaption = false;
            this.gridGroupingCondType.Appearance.AnyCell.Font.Facename = "Verdana";
        }

        /// <summary>
        /// Replaces the whole content of tableName with the rows of the type grid. dbCon must be
        /// open for the delete to run, and DBColumns needs at least three names, in grid column
        /// order. The grid's DataSource must be the DataTable set by CondTypeGrid_Load; otherwise
        /// dt is null and the row loop throws.
        /// </summary>
        private void SaveCondTypeChanges( string tableName, string[] DBColumns, ref OleDbConnection dbCon, ref OleDbDataAdapter dbDataAdapter, ref DataSet ds )
        {
            DataTable dt = this.gridGroupingCondType.DataSource as DataTable;

            /*Delete exist info*/
            string strDeleteSQL1 = string.Format( @"DELETE FROM {0}", tableName );
            // The table name goes straight into the SQL text. The delete runs at once on dbCon,
            // before any row is written.
            OleDbCommand dbDeleteCmd = new OleDbCommand( strDeleteSQL1, dbCon );
            dbDataAdapter.DeleteCommand = dbDeleteCmd;
            dbDataAdapter.DeleteCommand.ExecuteNonQuery();

            /*Insert new info*/
            DataTable dtColumn = new DataTable();
            // Every column is a string named from DBColumns in order. The copy below writes by
            // position, so name i receives grid column i.
            for ( int i = 0; i < DBColumns.Length; i++ )
            {
                dtColumn.Columns.Add( DBColumns[i], typeof( string ) );
            }

            // Each ETAP cell holds an ETAPCondTypeData, or DBNull for a cell left blank at load,
            // which is stored as a null value. Only its ETAPCondType string is written.
            for ( int i = 0; i < dt.Rows.Count; i++ )
            {
                dtColumn.Rows.Add( dtColumn.NewRow() );
                dtColumn.Rows[i][0] = dt.Rows[i][0];
                dtColumn.Rows[i][1] = dt.Rows[i][1];

                NORRITIXCondTypeData etapCondType = dt.Rows[i][2] as NORRITIXCondTypeData;
                dtColumn.Rows[i][2] = etapCondType != null ? ( object )etapCondType.NORRITIXCondType : DBNull.Value;
            }
            // Every row of dtColumn was added through NewRow and so is in Added state. Update
            // therefore sends each row through the adapter's InsertCommand, which must match these
            // columns.
            dbDataAdapter.Update( dtColumn );

            // A command builder is then bound to the adapter, and its generated INSERT is placed
            // in UpdateCommand before ds.Tables[0] is pushed. Modified rows of that table go
            // through UpdateCommand and Added rows go through InsertCommand.
            OleDbCommandBuilder cb = new OleDbCommandBuilder( dbDataAdapter );
            dbDataAdapter.UpdateCommand = cb.GetInsertCommand();
            dbDataAdapter.Update( ds.Tables[0] );
        }

        private void btnSaveCondType_Click(object sender, EventArgs e)
        {
			// The connection, adapter and dataset fields are passed by ref, but
			// SaveCondTypeChanges never reassigns them.
			this.SaveCondTypeChanges( "ConductorType", this.CondTypeDBColumns, ref this.m_con_CondType, ref this.m_adPD_CondType, ref this.m_ds_CondType );
        }

		#endregion

		#region Cond Size

		/// <summary>
		/// Rebuilds CondSizeCodes from m_dtGISCondSizeCodes. A row is kept only when its code is
		/// found in ht1 or ht2 and that table's value for the code equals the row's second column.
		/// Example: the row ("A","X") is kept when ht1 lacks "A" and ht2["A"] is "X", and dropped
		/// when ht2["A"] is "Y". DBColumns needs at least two names.
		/// </summary>
		private void CreateCondSizeTable( 
			string[] DBColumns,
			Hashtable ht1, 
			Hashtable ht2 )
		{

			// dict only records which codes were taken, so a later row with the same code is
			// ignored. Its keys always match those of CondSizeCodes.
			Dictionary<string, string> dict = new Dictionary<string,string>();
            CondSizeCodes = new Dictionary<string, CondSizeStruct>();
			// strData is reused for every row, and each slot is overwritten because j runs over
			// all of DBColumns. A DBNull cell becomes an empty string through ToString.
			string[] strData = new string[DBColumns.Length];
			for ( int i = 0; i < this.m_dtGISCondSizeCodes.Rows.Count; i++ )
			{
				for ( int j = 0; j < DBColumns.Length; j++ )
				{
					strData[j] = this.m_dtGISCondSizeCodes.Rows[i][DBColumns[j].ToString()].ToString();
				}

				// An empty last column becomes a single space, the placeholder the grids look up
				// for an unmapped entry. With two columns this slot is strData[1], so an empty
				// value is compared as " " below.
				if ( strData[strData.Length - 1] == "" )
				{
					strData[strData.Length - 1] = " ";
				}

				Hashtable ht = new Hashtable();
				// ht1 is checked before ht2, so when both hold the code only ht1's value is
				// compared. A code found in neither table is skipped.
				if ( ht1 != null && ht1.ContainsKey( strData[0] ) )
				{
					ht = ht1;
				}
				else if ( ht2 != null && ht2.ContainsKey( strData[0] ) )
				{
					ht = ht2;
				}
				else
				{
					continue;
				}

				if ( ht[strData[0]].ToString() == strData[1] )
				{
					if ( !dict.ContainsKey( strData[0] ) )
					{
						// An empty code is refused only at this point, after the lookup, so it
						// never enters dict or CondSizeCodes.
						if ( strData[0] == "" )
						{
							continue;
						}
						dict.Add( strData[0], strData[1] );

                        CondSizeStruct condSizeStruct = new CondSizeStruct();
                        condSizeStruct.GISCondSizeCode = strData[0];
                        condSizeStruct.NORRITIXCondSizeCode = strData[1];

                        CondSizeCodes.Add(strData[0], condSizeStruct);
					}			
				}
			}
		}

		/// <summary>
		/// Follows the same flow as the type grid, with two columns: the code and the NORRITIX
		/// size. It reads CondSizeCodes, so CreateCondSizeTable has to fill that dictionary before
		/// this runs.
		/// </summary>
		private void CondSizeGrid_Load( Dictionary<string, string> DTColumnValues )
		{
			Hashtable htCondSize = new Hashtable();

			// Entries are read as DictionaryEntry. Line sizes go in first, so a duplicate code
			// keeps its line value.
			foreach ( DictionaryEntry pair in m_htLineCondSizes )
			{
				if ( !htCondSize.ContainsKey( pair.Key ) )
				{
					htCondSize.Add( pair.Key, pair.Value );
				}
			}

			foreach ( DictionaryEntry pair in m_htCableCondSizes )
			{
				if ( !htCondSize.ContainsKey( pair.Key ) )
				{
					htCondSize.Add( pair.Key, pair.Value );
				}
			}

			this.GISCondSizes = GISCondSizeCollection.FillDistributionCondSizes( htCondSize );
			this.NORRITIXCondSizes = NORRITIXCondSizeCollection.FillDistributionCondSizes();

			gridGroupingCondSize.ResetTableDescriptor();

			gridGroupingCondSize.Engine.SourceListSet.Add( "GISCondSizeCodes", this.GISCondSizes );
			gridGroupingCondSize.Engine.SourceListSet.Add( "ETAPCondSizeCodes", this.NORRITIXCondSizes );


			DataTable dt = new DataTable();
			dt.Columns.Add( "ArcGIS Value", typeof( string ) );
			dt.Columns.Add( "ETAP Value", typeof( NORRITIXCondSizeData ) );

            int nCurr = 0;
			for ( int i = 0; i < this.GISCondSizes.Count; i++ )
			{
				// A size counts as mapped when its ToString is a key of CondSizeCodes. Only the
				// code is shown, because no display text is stored for sizes.
				if ( this.CondSizeCodes.ContainsKey( this.GISCondSizes[i].ToString() ) )
				{
					dt.Rows.Add( dt.NewRow() );

					dt.Rows[nCurr][0] = this.CondSizeCodes[this.GISCondSizes[i].ToString()].GISCondSizeCode;

					NORRITIXCondSizeData condSizeData = new NORRITIXCondSizeData( this.CondSizeCodes[this.GISCondSizes[i].ToString()].NORRITIXCondSizeCode );
					int nETAPCondSize = this.NORRITIXCondSizes.FindCondSize( condSizeData );
					if ( nETAPCondSize > -1 )
					{
						dt.Rows[nCurr][1] = this.NORRITIXCondSizes[nETAPCondSize];
					}

					nCurr++;
				}
			}

			// Unmapped sizes show only their key, and the hashtable value is not used. The
			// NORRITIX cell gets the match for " ", or stays DBNull when there is none.
			foreach ( DictionaryEntry item in htCondSize )
			{
				if ( !this.CondSizeCodes.ContainsKey( item.Key.ToString() ) )
				{
					dt.Rows.Add( dt.NewRow() );

					dt.Rows[nCurr][0] = item.Key.ToString();

					NORRITIXCondSizeData condSizeData = new NORRITIXCondSizeData( " " );
					int nETAPCondSize = this.NORRITIXCondSizes.FindCondSize( condSizeData );
					if ( nETAPCondSize > -1 )
					{
						dt.Rows[nCurr][1] = this.NORRITIXCondSizes[nETAPCondSize];
					}

					nCurr++;
				}
			}


			// Unlike the type and insulation grids, no pair is skipped here, so every entry of
			// DTColumnValues becomes a relation.
			GridTableDescriptor gridTableDescriptor = this.gridGroupingCondSize.TableDescriptor;
			
			//child table descriptor
			foreach ( KeyValuePair<string, string> pair in DTColumnValues )
			{
				GridRelationDescriptor colcustomerChild = new GridRelationDescriptor();
				colcustomerChild.Name = pair.Key.ToString();
				colcustomerChild.ChildTableName = pair.Key.ToString();
				colcustomerChild.MappingName = pair.Value.ToString();
				colcustomerChild.RelationKind = RelationKind.ListItemReference;

				colcustomerChild.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor = Color.FromArgb( 255, 245, 227 );

				colcustomerChild.ChildTableDescriptor.AllowEdit = false;
				colcustomerChild.ChildTableDescriptor.AllowNew = false;

				gridTableDescriptor.Relations.Add( colcustomerChild );
			}
			

			this.gridGroupingCondSize.DataSource = dt;

			// Only the code column is locked.
			this.gridGroupingCondSize.TableDescriptor.Columns[0].ReadOnly = true;
			this.gridGroupingCondSize.TableDescriptor.Columns[0].AllowBlink = false;

			// Column 1, the ETAP value, stays editable so the size mapping can be chosen here.
			this.gridGroupingCondSize.TableDescriptor.Columns[1].ReadOnly = false;
			this.gridGroupingCondSize.TableDescriptor.Columns[1].AllowBlink = false;

			this.gridGroupingCondSize.TableOptions.GridLineBorder = new GridBorder( GridBorderStyle.Solid, Color.FromArgb( 208, 215, 229 ), GridBorderWeight.Thin );
			this.gridGroupingCondSize.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
			this.gridGroupingCondSize.TopLevelGroupOptions.ShowCaption = false;
			this.gridGroupingCondSize.Appearance.AnyCell.Font.Facename = "Verdana";
		}

		/// <summary>
		/// Uses the same replace-all save as for types, with two columns. DBColumns needs at least
		/// two names, in this order: the code, then the NORRITIX size string, which is null when
		/// the cell is blank.
		/// </summary>
		private void SaveCondSizeChanges( string tableName, string[] DBColumns, ref OleDbConnection dbCon, ref OleDbDataAdapter dbDataAdapter, ref DataSet ds )
		{
			DataTable dt = this.gridGroupingCondSize.DataSource as DataTable;

			/*Delete exist info*/
			string strDeleteSQL1 = string.Format( @"DELETE FROM {0}", tableName );
			OleDbCommand dbDeleteCmd = new OleDbCommand( strDeleteSQL1, dbCon );
			dbDataAdapter.DeleteCommand = dbDeleteCmd;
			dbDataAdapter.DeleteCommand.ExecuteNonQuery();

			/*Insert new info*/
			DataTable dtColumn = new DataTable();
			for ( int i = 0; i < DBColumns.Length; i++ )
			{
				dtColumn.Columns.Add( DBColumns[i], typeof( string ) );
			}

			for ( int i = 0; i < dt.Rows.Count; i++ )
			{
				dtColumn.Rows.Add( dtColumn.NewRow() );
				dtColumn.Rows[i][0] = dt.Rows[i][0];

				// A cell left blank at load holds DBNull, which is stored as a null value.
				NORRITIXCondSizeData etapCondSize = dt.Rows[i][1] as NORRITIXCondSizeData;
				dtColumn.Rows[i][1] = etapCondSize != null ? ( object )etapCondSize.NORRITIXCondSize : DBNull.Value;
			}
			// All rows are in Added state, so they go through the adapter's InsertCommand. The
			// builder step below then pushes ds.Tables[0] as the type save does.
			dbDataAdapter.Update( dtColumn );

			OleDbCommandBuilder cb = new OleDbCommandBuilder( dbDataAdapter );
			dbDataAdapter.UpdateCommand = cb.GetInsertCommand();
			dbDataAdapter.Update( ds.Tables[0] );
		}

		private void btnSaveCondSize_Click( object sender, EventArgs e )
		{
			// Saves to the ConductorSize table with the size fields; the fields are passed by ref
			// but are never reassigned.
			this.SaveCondSizeChanges( "ConductorSize", this.CondSizeDBColumns, ref this.m_con_CondSize, ref this.m_adPD_CondSize, ref this.m_ds_CondSize );
		}

		#endregion

		#region Cond Insulation

        /// <summary>
        /// Applies the same filter as CreateCondSizeTable to m_dtGISCondInsulationCodes. A kept row
        /// stores the code, the GIS display and the NORRITIX display, so DBColumns needs at least
        /// three names. The hashtable value is compared with the display in column 1.
        /// </summary>
        private void CreateCondInsulationTable(
			string[] DBColumns,
            Hashtable ht1, 
            Hashtable ht2 )
        {

            Dictionary<string, string> dict = new Dictionary<string,string>();
            CondInsulationCodes = new Dictionary<string, CondInsulationStruct>();
            string[] strData = new string[DBColumns.Length];
            for ( int i = 0; i < this.m_dtGISCondInsulationCodes.Rows.Count; i++ )
            {
                for ( int j = 0; j < DBColumns.Length; j++ )
                {
                    strData[j] = this.m_dtGISCondInsulationCodes.Rows[i][DBColumns[j].ToString()].ToString();
                }

                // Here the last column is the NORRITIX display. An empty one becomes " ", and the
                // grid later looks up that placeholder in the catalog.
                if ( strData[strData.Length - 1] == "" )
                {
                    strData[strData.Length - 1] = " ";
                }
                
                Hashtable ht = new Hashtable();
                if ( ht1 != null && ht1.ContainsKey(strData[0]) )
                {
                    ht = ht1;
                }
                else if ( ht2 != null && ht2.ContainsKey(strData[0]) )
                {
                    ht = ht2;
                }
                else
                {
                    continue;
                }

				// Example: with ht1["B"] = "Copper" and a row ("B","Copper",""), the row is kept
				// and its NORRITIX display is stored as " ".
				if ( ht[strData[0]].ToString() == strData[1] )
				{
					if ( !dict.ContainsKey( strData[0] ) )
					{
						if ( strData[0] == "" )
						{
							continue;
						}
						dict.Add(strData[0], strData[1]);

                        CondInsulationStruct condInsulationStruct = new CondInsulationStruct();
                        condInsulationStruct.GISCondInsulationCode = strData[0];
                        condInsulationStruct.GISCondInsulationDisplay = strData[1];
                        condInsulationStruct.NORRITIXCondInsulationDisplay = strData[2];

                        CondInsulationCodes.Add( strData[0], condInsulationStruct );
					}
				}           
            }
        }

        /// <summary>
        /// Follows the same three-column flow as the type grid. It reads CondInsulationCodes, which
        /// CreateCondInsulationTable must fill first.
        /// </summary>
        private void CondInsulationGrid_Load( Dictionary<string, string> DTColumnValues )
        {
            Hashtable htCondInsulation = new Hashtable();
            
			foreach ( DictionaryEntry pair in m_htLineCondInsulations )
            {
                if ( !htCondInsulation.ContainsKey( pair.Key ) )
                {
					htCondInsulation.Add( pair.Key, pair.Value );
                }
            }

			foreach ( DictionaryEntry pair in m_htCableCondInsulations )
            {
                if ( !htCondInsulation.ContainsKey( pair.Key ) )
                {
					htCondInsulation.Add( pair.Key, pair.Value );
                }
            }
                        
            this.GISCondInsulations = GISCondInsulationCollection.FillDistributionCondInsulations( htCondInsulation );
            this.NORRITIXCondInsulations = NORRITIXCondInsulationCollection.FillDistributionCondInsulations();

            gridGroupingCondInsulation.ResetTableDescriptor();

            gridGroupingCondInsulation.Engine.SourceListSet.Add( "GISCondInsulationDisplays", this.GISCondInsulations );
            gridGroupingCondInsulation.Engine.SourceListSet.Add( "ETAPCondInsulationDisplays", this.NORRITIXCondInsulations );

            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add( "ArcGIS Code", typeof( string ) );
            dt.Columns.Add( "ArcGIS Value", typeof( string ) );
            dt.Columns.Add( "ETAP Value", typeof( NORRITIXCondInsulationData ) );

            int nCurr = 0;
            for ( int i = 0; i < this.GISCondInsulations.Count; i++ )
            {
                if ( this.CondInsulationCodes.ContainsKey( this.GISCondInsulations[i].ToString() ) )
                {
                    dt.Rows.Add( dt.NewRow() );

                    dt.Rows[nCurr][0] = this.CondInsulationCodes[this.GISCondInsulations[i].ToString()].GISCondInsulationCode;
                    dt.Rows[nCurr][1] = this.CondInsulationCodes[this.GISCondInsulations[i].ToString()].GISCondInsulationDisplay;

                    // The stored NORRITIX display, which may be the " " placeholder, is wrapped
                    // and looked up. A negative index leaves the cell DBNull.
                    NORRITIXCondInsulationData condInsulationData = new NORRITIXCondInsulationData( this.CondInsulationCodes[this.GISCondInsulations[i].ToString()].NORRITIXCondInsulationDisplay );
                    int nETAPCondInsulation = this.NORRITIXCondInsulations.FindCondInsulation( condInsulationData );
                    if ( nETAPCondInsulation > -1 )
                    {
                        dt.Rows[nCurr][2] = this.NORRITIXCondInsulations[nETAPCondInsulation];
                    }

                    nCurr++;
                }
            }

            // Unmapped insulations keep both their key and the hashtable value. Their NORRITIX
            // cell tries the " " placeholder.
            foreach ( DictionaryEntry item in htCondInsulation )
            {
                if ( !this.CondInsulationCodes.ContainsKey( item.Key.ToString() ) )
                {
                    dt.Rows.Add( dt.NewRow() );

                    dt.Rows[nCurr][0] = item.Key.ToString();
                    dt.Rows[nCurr][1] = item.Value.ToString();

                    NORRITIXCondInsulationData condInsulationData = new NORRITIXCondInsulationData( " " );
                    int nETAPCondInsulation = this.NORRITIXCondInsulations.FindCondInsulation( condInsulationData );
                    if ( nETAPCondInsulation > -1 )
                    {
                        dt.Rows[nCurr][2] = this.NORRITIXCondInsulations[nETAPCondInsulation];
                    }

                    nCurr++;
                }
            }


			GridTableDescriptor gridTableDescriptor = this.gridGroupingCondInsulation.TableDescriptor;

            //child table descriptor

            bool bGmfFirst = true;
			// As in the type grid, the first pair yielded is skipped and gets no relation.
			foreach ( KeyValuePair<string, string> pair in DTColumnValues)
            {

                if ( bGmfFirst )
                {
                    bGmfFirst = false;
                    continue;
                }
                GridRelationDescriptor colcustomerChild = new GridRelationDescriptor();
                colcustomerChild.Name = pair.Key.ToString();
                colcustomerChild.ChildTableName = pair.Key.ToString();
				colcustomerChild.MappingName = pair.Value.ToString();
                colcustomerChild.RelationKind = RelationKind.ListItemReference;

                colcustomerChild.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor = Color.FromArgb( 255, 245, 227 );

                colcustomerChild.ChildTableDescriptor.AllowEdit = false;
                colcustomerChild.ChildTableDescriptor.AllowNew = false;

                gridTableDescriptor.Relations.Add( colcustomerChild );
            }


            this.gridGroupingCondInsulation.DataSource = dt;

            this.gridGroupingCondInsulation.TableDescriptor.Columns[0].ReadOnly = true;
            this.gridGroupingCondInsulation.TableDescriptor.Columns[0].AllowBlink = false;

            // The code and GIS display columns are locked, which leaves column 2 for the choice.
            this.gridGroupingCondInsulation.TableDescriptor.Columns[1].ReadOnly = true;
            this.gridGroupingCondInsulation.TableDescriptor.Columns[1].AllowBlink = false;

            this.gridGroupingCondInsulation.TableOptions.GridLineBorder = new GridBorder( GridBorderStyle.Solid, Color.FromArgb( 208, 215, 229 ), GridBorderWeight.Thin );
            this.gridGroupingCondInsulation.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.gridGroupingCondInsulation.TopLevelGroupOptions.ShowCaption = false;
            this.gridGroupingCondInsulation.Appearance.AnyCell.Font.Facename = "Verdana";
        }

        /// <summary>
        /// Replace-all save for insulation. DBColumns needs at least three names, matching the
        /// code, the GIS display and the NORRITIX insulation string, in that order.
        /// </summary>
        private void SaveCondInsulationChanges( string tableName, string[] DBColumns, ref OleDbConnection dbCon, ref OleDbDataAdapter dbDataAdapter, ref DataSet ds )
        {
            DataTable dt = this.gridGroupingCondInsulation.DataSource as DataTable;

            /*Delete exist info*/
            string strDeleteSQL1 = string.Format( @"DELETE FROM {0}", tableName );
            OleDbCommand dbDeleteCmd = new OleDbCommand( strDeleteSQL1, dbCon );
            dbDataAdapter.DeleteCommand = dbDeleteCmd;
            // The delete runs at once, so afterwards the table holds only what the inserts below
            // write.
            dbDataAdapter.DeleteCommand.ExecuteNonQuery();

            /*Insert new info*/
            DataTable dtColumn = new DataTable();
            for ( int i = 0; i < DBColumns.Length; i++ )
            {
                dtColumn.Columns.Add( DBColumns[i], typeof( string ) );
            }

            for ( int i = 0; i < dt.Rows.Count; i++ )
            {
                dtColumn.Rows.Add( dtColumn.NewRow() );
                dtColumn.Rows[i][0] = dt.Rows[i][0];
                dtColumn.Rows[i][1] = dt.Rows[i][1];

                // A cell left blank at load holds DBNull, which is stored as a null value.
                NORRITIXCondInsulationData etapCondInsulation = dt.Rows[i][2] as NORRITIXCondInsulationData;
                dtColumn.Rows[i][2] = etapCondInsulation != null ? ( object )etapCondInsulation.NORRITIXCondInsulation : DBNull.Value;
            }
            dbDataAdapter.Update( dtColumn );

            OleDbCommandBuilder cb = new OleDbCommandBuilder( dbDataAdapter );
            dbDataAdapter.UpdateCommand = cb.GetInsertCommand();
            dbDataAdapter.Update( ds.Tables[0] );
        }

        private void btnSaveCondInsulation_Click( object sender, EventArgs e )
        {
			// Saves to the ConductorInsulation table with the insulation fields; the fields are
			// passed by ref but are never reassigned.
			this.SaveCondInsulationChanges( "ConductorInsulation", this.CondInsulationDBColumns, ref this.m_con_CondInsulation, ref this.m_adPD_CondInsulation, ref this.m_ds_CondInsulation );
        }

		#endregion

		#region Cond Source

		/// <summary>
		/// Builds CondSourceCodes from m_dtGISCondSourceCodes under the same rules as
		/// CreateCondSizeTable. For each nonempty code, the first row is kept when its column 1
		/// equals the ht1 value, or the ht2 value if ht1 lacks the code. Codes found in neither
		/// table are skipped.
		/// </summary>
		private void CreateCondSourceTable(
			string[] DBColumns,
			Hashtable ht1,
			Hashtable ht2 )
		{

			Dictionary<string, string> dict = new Dictionary<string,string>();
            CondSourceCodes = new Dictionary<string, CondSourceStruct>();
			string[] strData = new string[DBColumns.Length];
			for ( int i = 0; i < this.m_dtGISCondSourceCodes.Rows.Count; i++ )
			{
				for ( int j = 0; j < DBColumns.Length; j++ )
				{
					strData[j] = this.m_dtGISCondSourceCodes.Rows[i][DBColumns[j].ToString()].ToString();
				}

				// An empty last column becomes the single-space placeholder before the comparison
				// below.
				if ( strData[strData.Length - 1] == "" )
				{
					strData[strData.Length - 1] = " ";
				}

				Hashtable ht = new Hashtable();
				if ( ht1 != null && ht1.ContainsKey( strData[0] ) )
				{
					ht = ht1;
				}
				else if ( ht2 != null && ht2.ContainsKey( strData[0] ) )
				{
					ht = ht2;
				}
				else
				{
					continue;
				}

				// The row's second column must equal the value of whichever hashtable was chosen
				// above, or the row is ignored.
				if ( ht[strData[0]].ToString() == strData[1] )
				{
					if ( !dict.ContainsKey( strData[0] ) )
					{
						// Empty codes are dropped here, so CondSourceCodes never has an empty key.
						if ( strData[0] == "" )
						{
							continue;
						}
						dict.Add( strData[0], strData[1] );

						CondSourceStruct condSourceStruct = new CondSourceStruct();
						condSourceStruct.GISCondSourceCode = strData[0];
						condSourceStruct.NORRITIXCondSourceCode = strData[1];

						CondSourceCodes.Add( strData[0], condSourceStruct );
					}
				}
			}
		}
		#endregion
    }
}
