/*
 * Builds a fixed, read-only grid of loading categories with five columns: the category name, a kW
 * and kvar pair marked constant power, and a kW and kvar pair marked constant impedance. The
 * constructor runs InitializeComponent, which adds the columns in that order and sets the row
 * count to the base class's category constant, and then turns filtering off. If either step
 * throws, the finally block disposes the half-built grid. The column properties return the column
 * objects, so callers can reach cells by column index.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;


namespace MelraTo
{
    [DefaultMemberAttribute("Item")]
    public class PhaseAdaptorView : LoadingCategoryGridView
    {
        private System.ComponentModel.Container components;
        private ExDataGridViewTextBoxColumn m_categoryName;
        private ExDataGridViewTextBoxColumn m_mtrLdkW;
        private ExDataGridViewTextBoxColumn m_mtrLdkVar;
        private ExDataGridViewTextBoxColumn m_stLdkW;
        private ExDataGridViewTextBoxColumn m_stLdkVar;
        public PhaseAdaptorView()
        {
            // _Ok turns true only after every step in the try has finished, which lets the finally
            // block tell a failed construction from a good one.
            bool _Ok = false;

            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // !!!!!!!! Key Point: Set FilteringEnable to false !!!
                //
                this.FilteringEnabled = false;
                _Ok = true;
            }
            finally
            {
                if (_Ok == false)
                    base.Dispose(true);
            }		
        }

        #region Public APIs
        public ExDataGridViewTextBoxColumn CategoryName
        {
            get {return m_categoryName;}
        }		

        public ExDataGridViewTextBoxColumn MtrLdkW
        {
            get {return m_mtrLdkW;}
        }		

        public ExDataGridViewTextBoxColumn MtrLdkVar
        {
            get {return m_mtrLdkVar;}
        }		

        public ExDataGridViewTextBoxColumn StLdkW
        {
            get {return m_stLdkW;}
        }		

        public ExDataGridViewTextBoxColumn StLdkVar
        {
            get {return m_stLdkVar;}
        }		

        #endregion

        #region Other functions

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        private void CleanUp()
        {
            if (components != null) 
            {
                components.Dispose();
            }
        }

		/// <summary>
		/// The columns are added as name, constant power kW, constant power kvar, constant
		/// impedance kW and constant impedance kvar, so their Index values run 0 to 4. Every column
		/// is ReadOnly and the edit mode is EditProgrammatically, so users cannot type into cells.
		/// RowCount is set inside BeginInit and EndInit, so the rows exist when construction ends.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.m_categoryName = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_mtrLdkW = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_mtrLdkVar = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_stLdkW = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_stLdkVar = new MelraTo.ExDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // m_categoryName
            // 
            this.m_categoryName.HeaderText = "Loading Category";
            this.m_categoryName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_categoryName.MaxInputLength = 120;
            this.m_categoryName.Name = "m_categoryName";
            this.m_categoryName.ReadOnly = true;
            this.m_categoryName.ToolTipText = "Category Name";
            this.m_categoryName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_categoryName.Width = 120;
            // 
            // m_mtrLdkW
            // 
            this.m_mtrLdkW.HeaderText = "kW";
            this.m_mtrLdkW.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_mtrLdkW.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_mtrLdkW.MaxInputLength = 16;
            this.m_mtrLdkW.Name = "m_mtrLdkW";
            this.m_mtrLdkW.ReadOnly = true;
            this.m_mtrLdkW.ToolTipText = "Constant Power kW";
            this.m_mtrLdkW.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_mtrLdkW.Width = 74;
            // 
            // m_mtrLdkVar
            // 
            this.m_mtrLdkVar.HeaderText = "kvar";
            this.m_mtrLdkVar.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_mtrLdkVar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_mtrLdkVar.MaxInputLength = 16;
            this.m_mtrLdkVar.Name = "m_mtrLdkVar";
            this.m_mtrLdkVar.ReadOnly = true;
            this.m_mtrLdkVar.ToolTipText = "Constant Power kvar";
            this.m_mtrLdkVar.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_mtrLdkVar.Width = 74;
            // 
            // m_stLdkW
            // 
            this.m_stLdkW.HeaderText = "kW";
            this.m_stLdkW.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkW.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkW.MaxInputLength = 16;
            this.m_stLdkW.Name = "m_stLdkW";
            this.m_stLdkW.ReadOnly = true;
            this.m_stLdkW.ToolTipText = "Constant Impedance kW";
            this.m_stLdkW.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_stLdkW.Width = 74;
            // 
            // m_stLdkVar
            // 
            this.m_stLdkVar.HeaderText = "kvar";
            this.m_stLdkVar.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkVar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkVar.MaxInputLength = 16;
            this.m_stLdkVar.Name = "m_stLdkVar";
            this.m_stLdkVar.ReadOnly = true;
            this.m_stLdkVar.ToolTipText = "Constant Impedance kvar";
            this.m_stLdkVar.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_stLdkVar.Width = 74;
            // 
            // PhaseAdaptorView
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Columns.AddRange(new DataGridViewColumn[] {
            this.m_categoryName,
            this.m_mtrLdkW,
            this.m_mtrLdkVar,
            this.m_stLdkW,
            this.m_stLdkVar});
            this.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.MultiSelect = false;
            this.Name = "PhaseAdaptorView";
            this.RowHeadersVisible = true;
            this.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            this.RowCount = MelraTo.LoadingCategoryGridView.NUMBER_OF_LOADING_CATEGORIES;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
        #endregion

        #region Component Designer generated code
      
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose( bool disposing)
        {
            // When disposing, CleanUp runs inside a try, so the base grid is still disposed if
            // releasing the container throws. The finalizer path skips the container and calls
            // only the base.
            if (disposing)
            {
                try
                {
                    CleanUp();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }

            base.Dispose(false);
        }

        #endregion
    }
}
