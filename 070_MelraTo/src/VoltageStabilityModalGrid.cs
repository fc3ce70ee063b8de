/*
 * A Windows Forms user control that shows a list of voltage stability records in a grid whose only
 * editable column is the Study checkbox. The grid is bound through a BindingSource to a DataTable
 * inside a DataSet. SetData copies each record's fields into a new table row and keeps the same
 * records in a private typed collection. GetData then writes each row's Study value back onto the
 * record at the same index and returns that collection, so SetData must run first for rows and
 * records to line up.
 */
using System; 
using System.Collections; 
using System.ComponentModel; 
using System.Data; 
using System.Drawing; 
using System.Windows.Forms;

namespace MelraTo { 
   /// <summary>
   /// Typed list over CollectionBase. Each hook below casts the incoming item only to test its
   /// type, turning an InvalidCastException into an ArgumentException so that only
   /// VoltageStabilityData items get in.
   /// </summary>
   public class VoltageStabilityDataCollection:System.Collections.CollectionBase { 
   public VoltageStabilityData this[int index] { 
      get{return ((VoltageStabilityData)List[index]);}
      set{List[index] = value;}
      } 
      
      public int Add(VoltageStabilityData @object){ 
         return List.Add(@object); 
      } 
      
      public int IndexOf(VoltageStabilityData @object){ 
         return List.IndexOf(@object); 
      } 
      
      public void Insert(int index, VoltageStabilityData @object){ 
         List.Insert(index, @object); 
      } 
      
      public void Remove(VoltageStabilityData @object){ 
         List.Remove(@object); 
      } 
      
      public bool Contains(VoltageStabilityData @object){ 
         return List.Contains(@object); 
      } 
   
      /// <summary>
      /// The cast result is discarded; the only effect is the exception thrown for an item of
      /// another type.
      /// </summary>
      protected override void OnInsert(int index, Object @object){ 
         try { 
            VoltageStabilityData temp = ((VoltageStabilityData)@object); 
         } 
         catch (InvalidCastException e){ 
            throw new ArgumentException("object must be DALVIVAN.VoltageStabilityData", "object"); 
         }   
      } 
      
      protected override void OnRemove(int index, Object @object){ 
         try { 
            VoltageStabilityData temp = ((VoltageStabilityData)@object); 
         } 
         catch (InvalidCastException e){ 
            throw new ArgumentException("object must be DALVIVAN.VoltageStabilityData", "object"); 
         }   
      } 
      
      protected override void OnSet(int index, Object oldObject, Object newObject){ 
         try { 
            VoltageStabilityData temp = ((VoltageStabilityData)newObject); 
         } 
         catch (InvalidCastException e){ 
            throw new ArgumentException("object must be DALVIVAN.VoltageStabilityData", "object"); 
         } 
      } 
      
      /// <summary>
      /// CollectionBase calls this before inserts, removes and sets, so this check covers each way
      /// an item enters the list.
      /// </summary>
      protected override void OnValidate(Object @object){ 
         try { 
            VoltageStabilityData temp = ((VoltageStabilityData)@object); 
         } 
         catch (InvalidCastException e){ 
            throw new ArgumentException("object must be DALVIVAN.VoltageStabilityData", "object"); 
         }             
      } 
   } 

   public class VoltageStabilityModalGrid : System.Windows.Forms.UserControl
   {
      #region data
  	  // our data collection
   	  private VoltageStabilityDataCollection VSData; 	  
	   // Declare the DataSet of the VS results
   	  DataSet VSDataSet;	  
   	  // Declare the DataTable of the VS results
   	  DataTable VSGrdTbl;
       private System.Windows.Forms.BindingSource GridBindingSource;
        // Declare the columns of the VS results
	  private DataColumn VSTblColumnStudy;
 	  private DataColumn VSTblColumnBusID;
	  private DataColumn VSTblColumnType;
	  private DataColumn VSTblColumnkV;
	  private DataColumn VSTblColumnZone;
	  private DataColumn VSTblColumnArea;
	  private DataColumn VSTblColumnRegion;

      bool m_bInternalChange;
      LoadingCategoryGridView VSModalGrid;
      private System.Windows.Forms.DataGridViewCheckBoxColumn VSModalGridColumn_Study;
      private DataGridViewAutoFilterTextBoxColumn VSModalGridColumn_BusID;
      private DataGridViewAutoFilterTextBoxColumn VSModalGridColumn_Type;
      private DataGridViewAutoFilterTextBoxColumn VSModalGridColumn_kV;
      private DataGridViewAutoFilterTextBoxColumn VSModalGridColumn_Zone;
      private DataGridViewAutoFilterTextBoxColumn VSModalGridColumn_Area;
      private DataGridViewAutoFilterTextBoxColumn VSModalGridColumn_Region;
      private System.ComponentModel.Container components;
      
      #endregion
      /// <summary>
      /// If InitializeComponent throws, the control is disposed before the exception is rethrown,
      /// so the components container and its members are released.
      /// </summary>
      public VoltageStabilityModalGrid()
      {
         // Required to designer support
         try
         {
	        InitializeComponent();
         }
         catch(Exception)
         {
             Dispose();
             throw;
         }
      }
      /// <summary>
      /// Rebuilds both the table and VSData from vsList, keeping table row i paired with VSData[i].
      /// Any exception is caught and not passed to the caller, leaving whatever rows were added
      /// before it.
      /// </summary>
      public void SetData(VoltageStabilityDataCollection vsList)
      {
         try
         {
            int ListIndex;
            	     
	        //  ***** Create the Data Table *****
   	        //  Clear any existing rows
   	        VSGrdTbl.Rows.Clear();
   	        // our data collection
   	        VSData = null;
   	        // our data collection
   	        VSData = new VoltageStabilityDataCollection();

      	    //  Fill data table
   	        for (ListIndex=0; ListIndex<vsList.Count; ListIndex++)
   	        {
	 	        //  Create a new row and fill the data
		        DataRow myNewRow = VSGrdTbl.NewRow();
		        // Cells are set by position, so indexes 0 to 6 must follow the column order given
		        // to VSGrdTbl.Columns in InitializeComponent.
		        myNewRow[0] = vsList[ListIndex].Study;
		        myNewRow[1] = vsList[ListIndex].ID;
		        myNewRow[2] = vsList[ListIndex].Type;
		        myNewRow[3] = vsList[ListIndex].BasekV;
		        myNewRow[4] = vsList[ListIndex].Zone;
		        myNewRow[5] = vsList[ListIndex].Area;
		        myNewRow[6] = vsList[ListIndex].Region;
		        
		        // add the row to the row collection
                VSGrdTbl.Rows.Add(myNewRow);
                
   		        // VSData holds the same objects as vsList, so the Study values written back in
   		        // GetData land on the caller's records.
   		        VSData.Add((VoltageStabilityData)vsList[ListIndex]);
   	        }
		       
	        // Marks every new row as Unchanged, so later edits in the grid appear as modifications
	        // to these rows.
	        VSGrdTbl.AcceptChanges();
	        VSModalGrid.Refresh();
         }
         catch(Exception)
         {
         }
      }
      // get data back from this control
      public VoltageStabilityDataCollection GetData()
      {
         // Walks the table by row count and indexes VSData by the same position. For example, with
         // 3 rows, VSData[0] to VSData[2] each receive their row's checkbox value.
         int GridIndex;

	     for (GridIndex=0; GridIndex<VSGrdTbl.Rows.Count; GridIndex++)	
         {
   	        //  Read the row back into the data
	        DataRow myRow = VSGrdTbl.Rows[GridIndex];
	        // The Study column has DataType bool, so the cell holds a boxed bool that
	        // Convert.ToBoolean unwraps.
	        VSData[GridIndex].Study = (bool)Convert.ToBoolean(myRow[0]); 
         }

	     return VSData;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected override void Dispose(bool disposing)
      {
         // When disposing is true, owned components are released first, and the finally block
         // still runs base.Dispose if that step throws.
         if(disposing)
         {
             try
             {
             	my();
             }
            finally
            {
                 base.Dispose(disposing);
           }
  	 }
	 else
     		base.Dispose(disposing);
      }
        /// <summary>
        /// The container owns GridBindingSource, which was created with it, so disposing the
        /// container also disposes the binding source.
        /// </summary>
        private void my()
        {
 	     if (components != null) 
		{
			components.Dispose();
		}
       }
 	
      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
        try
        {
          this.components = new System.ComponentModel.Container();
          System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
          this.GridBindingSource = new System.Windows.Forms.BindingSource(this.components);
          this.VSDataSet = new System.Data.DataSet();
          this.VSGrdTbl = new System.Data.DataTable();
          this.VSTblColumnStudy = new System.Data.DataColumn();
          this.VSTblColumnBusID = new System.Data.DataColumn();
          this.VSTblColumnType = new System.Data.DataColumn();
          this.VSTblColumnkV = new System.Data.DataColumn();
          this.VSTblColumnZone = new System.Data.DataColumn();
          this.VSTblColumnArea = new System.Data.DataColumn();
          this.VSTblColumnRegion = new System.Data.DataColumn();
          this.VSModalGrid = new LoadingCategoryGridView();
          this.VSModalGridColumn_Study = new System.Windows.Forms.DataGridViewCheckBoxColumn();
          this.VSModalGridColumn_BusID = new DataGridViewAutoFilterTextBoxColumn();
          this.VSModalGridColumn_Type = new DataGridViewAutoFilterTextBoxColumn();
          this.VSModalGridColumn_kV = new DataGridViewAutoFilterTextBoxColumn();
          this.VSModalGridColumn_Zone = new DataGridViewAutoFilterTextBoxColumn();
          this.VSModalGridColumn_Area = new DataGridViewAutoFilterTextBoxColumn();
          this.VSModalGridColumn_Region = new DataGridViewAutoFilterTextBoxColumn();
          ((System.ComponentModel.ISupportInitialize)(this.VSModalGrid)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.GridBindingSource)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.VSDataSet)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.VSGrdTbl)).BeginInit();
          this.SuspendLayout();
          // 
          // GridBindingSource
          // 
          this.GridBindingSource.DataMember = "VSGrdTbl";
          this.GridBindingSource.DataSource = this.VSDataSet;
          this.GridBindingSource.Filter = "";
          // 
          // VSDataSet
          // 
          this.VSDataSet.DataSetName = "NewDataSet";
          this.VSDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.VSGrdTbl});
          // 
          // VSGrdTbl
          // 
          this.VSGrdTbl.Columns.AddRange(new System.Data.DataColumn[] {
            this.VSTblColumnStudy,
            this.VSTblColumnBusID,
            this.VSTblColumnType,
            this.VSTblColumnkV,
            this.VSTblColumnZone,
            this.VSTblColumnArea,
            this.VSTblColumnRegion});
          this.VSGrdTbl.TableName = "VSGrdTbl";
          // 
          // VSTblColumnStudy
          // 
          this.VSTblColumnStudy.Caption = "";
          this.VSTblColumnStudy.ColumnName = "VSTblColumnStudy";
          this.VSTblColumnStudy.DataType = typeof(bool);
          // 
          // VSTblColumnBusID
          // 
          this.VSTblColumnBusID.Caption = "BusID";
          this.VSTblColumnBusID.ColumnName = "VSTblColumnBusID";
          // 
          // VSTblColumnType
          // 
          this.VSTblColumnType.Caption = "Type";
          this.VSTblColumnType.ColumnName = "VSTblColumnType";
          // 
          // VSTblColumnkV
          // 
          this.VSTblColumnkV.Caption = "kV";
          this.VSTblColumnkV.ColumnName = "VSTblColumnkV";
          // 
          // VSTblColumnZone
          // 
          this.VSTblColumnZone.Caption = "Zone";
          this.VSTblColumnZone.ColumnName = "VSTblColumnZone";
          // 
          // VSTblColumnArea
          // 
          this.VSTblColumnArea.Caption = "Area";
          this.VSTblColumnArea.ColumnName = "VSTblColumnArea";
          // 
          // VSTblColumnRegion
          // 
          this.VSTblColumnRegion.Caption = "Region";
          this.VSTblColumnRegion.ColumnName = "VSTblColumnRegion";
          // 
          // VSModalGrid
          // 
          this.VSModalGrid.AccessLevel = 2;
          dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
          dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
          dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
          dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
          dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
          dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
          this.VSModalGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
          this.VSModalGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
          this.VSModalGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VSModalGridColumn_Study,
            this.VSModalGridColumn_BusID,
            this.VSModalGridColumn_Type,
            this.VSModalGridColumn_kV,
            this.VSModalGridColumn_Zone,
            this.VSModalGridColumn_Area,
            this.VSModalGridColumn_Region});
          this.VSModalGrid.DisplayChangedData=false;
          this.VSModalGrid.Dock = System.Windows.Forms.DockStyle.Fill;
          this.VSModalGrid.IsBaseRevision=true;
          this.VSModalGrid.Location = new System.Drawing.Point(0, 0);
          this.VSModalGrid.Name = "VSModalGrid";
          this.VSModalGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
          this.VSModalGrid.RowHeadersVisible=false;
          this.VSModalGrid.ShowRowNo=true;
          this.VSModalGrid.Size = new System.Drawing.Size(568, 259);
          this.VSModalGrid.TabIndex = 0;
          this.VSModalGrid.VerifyColor = System.Drawing.Color.Red;
          this.VSModalGrid.DataSource = this.GridBindingSource;
          this.VSModalGrid.AllowUserToAddRows = false;
          this.VSModalGrid.AllowUserToDeleteRows = false;
          this.VSModalGrid.AutoGenerateColumns = false;
          // 
          // VSModalGridColumn_Study
          // 
          this.VSModalGridColumn_Study.HeaderText = "Study";
          this.VSModalGridColumn_Study.Name = "VSModalGridColumn_Study";
          this.VSModalGridColumn_Study.DataPropertyName = "VSTblColumnStudy";
          this.VSModalGridColumn_Study.ValueType = System.Type.GetType("System.Boolean");
          this.VSModalGridColumn_Study.ReadOnly = false;
          this.VSModalGridColumn_Study.Width = 80;
          // 
          // VSModalGridColumn_BusID
          // 
          this.VSModalGridColumn_BusID.AllowNegative = false;
          this.VSModalGridColumn_BusID.AllowText = true;
          this.VSModalGridColumn_BusID.DecLen = 2;
          this.VSModalGridColumn_BusID.HeaderText = "Bus ID";
          this.VSModalGridColumn_BusID.IntegerOnly = false;
          this.VSModalGridColumn_BusID.MaxValue = 999.99F;
          this.VSModalGridColumn_BusID.MinValue = 0F;
          this.VSModalGridColumn_BusID.MumericalGroup=false;
          this.VSModalGridColumn_BusID.Name = "VSModalGridColumn_BusID";
          this.VSModalGridColumn_BusID.DataPropertyName = "VSTblColumnBusID";
          this.VSModalGridColumn_BusID.ReadOnly = true;  
          this.VSModalGridColumn_BusID.Width = 80;
          // 
          // VSModalGridColumn_Type
          // 
          this.VSModalGridColumn_Type.AllowNegative = false;
          this.VSModalGridColumn_Type.AllowText = true;
          this.VSModalGridColumn_Type.DecLen = 2;
          this.VSModalGridColumn_Type.HeaderText = "Type";
          this.VSModalGridColumn_Type.IntegerOnly = false;
          this.VSModalGridColumn_Type.MaxValue = 999.99F;
          this.VSModalGridColumn_Type.MinValue = 0F;
          this.VSModalGridColumn_Type.MumericalGroup=false;
          this.VSModalGridColumn_Type.Name = "VSModalGridColumn_Type";
          this.VSModalGridColumn_Type.DataPropertyName = "VSTblColumnType";
          this.VSModalGridColumn_Type.ReadOnly = true;  
          this.VSModalGridColumn_Type.Width = 80;
          // 
          // VSModalGridColumn_kV
          // 
          this.VSModalGridColumn_kV.AllowNegative = false;
          this.VSModalGridColumn_kV.AllowText = true;
          this.VSModalGridColumn_kV.DecLen = 2;
          this.VSModalGridColumn_kV.HeaderText = "kV";
          this.VSModalGridColumn_kV.IntegerOnly = false;
          this.VSModalGridColumn_kV.MaxValue = 999.99F;
          this.VSModalGridColumn_kV.MinValue = 0F;
          this.VSModalGridColumn_kV.MumericalGroup=false;
          this.VSModalGridColumn_kV.Name = "VSModalGridColumn_kV";
          this.VSModalGridColumn_kV.DataPropertyName = "VSTblColumnkV";
          this.VSModalGridColumn_kV.ReadOnly = true;  
          this.VSModalGridColumn_kV.Width = 80;
          // 
          // VSModalGridColumn_Zone
          // 
          this.VSModalGridColumn_Zone.AllowNegative = false;
          this.VSModalGridColumn_Zone.AllowText = true;
          this.VSModalGridColumn_Zone.DecLen = 2;
          this.VSModalGridColumn_Zone.HeaderText = "Zone";
          this.VSModalGridColumn_Zone.IntegerOnly = false;
          this.VSModalGridColumn_Zone.MaxValue = 999.99F;
          this.VSModalGridColumn_Zone.MinValue = 0F;
          this.VSModalGridColumn_Zone.MumericalGroup=false;
          this.VSModalGridColumn_Zone.Name = "VSModalGridColumn_Zone";
          this.VSModalGridColumn_Zone.DataPropertyName = "VSTblColumnZone";
          this.VSModalGridColumn_Zone.ReadOnly = true;  
          this.VSModalGridColumn_Zone.Width = 80;
          // 
          // VSModalGridColumn_Area
          // 
          this.VSModalGridColumn_Area.AllowNegative = false;
          this.VSModalGridColumn_Area.AllowText = true;
          this.VSModalGridColumn_Area.DecLen = 2;
          this.VSModalGridColumn_Area.HeaderText = "Area";
          this.VSModalGridColumn_Area.IntegerOnly = false;
          this.VSModalGridColumn_Area.MaxValue = 999.99F;
          this.VSModalGridColumn_Area.MinValue = 0F;
          this.VSModalGridColumn_Area.MumericalGroup=false;
          this.VSModalGridColumn_Area.Name = "VSModalGridColumn_Area";
          this.VSModalGridColumn_Area.DataPropertyName = "VSTblColumnArea";
          this.VSModalGridColumn_Area.ReadOnly = true;  
          this.VSModalGridColumn_Area.Width = 80;
          // 
          // VSModalGridColumn_Region
          // 
          this.VSModalGridColumn_Region.AllowNegative = false;
          this.VSModalGridColumn_Region.AllowText = true;
          this.VSModalGridColumn_Region.DecLen = 2;
          this.VSModalGridColumn_Region.HeaderText = "Region";
          this.VSModalGridColumn_Region.IntegerOnly = false;
          this.VSModalGridColumn_Region.MaxValue = 999.99F;
          this.VSModalGridColumn_Region.MinValue = 0F;
          this.VSModalGridColumn_Region.MumericalGroup=false;
          this.VSModalGridColumn_Region.Name = "VSModalGridColumn_Region";
          this.VSModalGridColumn_Region.DataPropertyName = "VSTblColumnRegion";
          this.VSModalGridColumn_Region.ReadOnly = true;  
          this.VSModalGridColumn_Region.Width = 80;
          // 
          // VoltageStabilityModalGrid
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.VSModalGrid);
          this.Name = "VoltageStabilityModalGrid";
          this.Size = new System.Drawing.Size(568, 259);
          ((System.ComponentModel.ISupportInitialize)(this.VSModalGrid)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.GridBindingSource)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.VSDataSet)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.VSGrdTbl)).EndInit();
          this.ResumeLayout(false);
        }
        catch (Exception)
        {
        }

      }
      #endregion
      }
}
