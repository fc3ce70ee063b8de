namespace LorraTix
{
    using System;
    using System.Windows.Forms;
    using FenbeRex;

    /// <summary>
    /// The form's designer part, absent from the files: the grid of points, the row tool bar and
    /// the OK and Cancel buttons, wired to the handlers of PointsArrayEditorForm.cs.
    /// </summary>
    public partial class PointsArrayEditorForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.tbbPaste = new System.Windows.Forms.ToolBarButton();
            this.tbbInsert = new System.Windows.Forms.ToolBarButton();
            this.tbbDelete = new System.Windows.Forms.ToolBarButton();
            this.tbbMoveUp = new System.Windows.Forms.ToolBarButton();
            this.tbbMoveDown = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBar1
            // 
            this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbPaste, this.tbbInsert, this.tbbDelete, this.tbbMoveUp, this.tbbMoveDown});
            this.toolBar1.ImageList = this.imageList1;
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.OnToolbarButtonClick);
            this.toolBar1.MouseEnter += new System.EventHandler(this.OnToolbarPointsArrayEditorMouseEnter);
            this.toolBar1.MouseLeave += new System.EventHandler(this.OnToolbarPointsArrayEditorMouseLeave);
            this.tbbPaste.Text = ResourceText.GetText("Paste");
            this.tbbInsert.Text = ResourceText.GetText("Insert");
            this.tbbDelete.Text = ResourceText.GetText("Delete");
            this.tbbMoveUp.Text = ResourceText.GetText("Move_Up");
            this.tbbMoveDown.Text = ResourceText.GetText("Move_Down");
            // 
            // dataGrid1
            // 
            this.dataGrid1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGrid1.CaptionVisible = false;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.Location = new System.Drawing.Point(8, 32);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(276, 232);
            this.dataGrid1.CurrentCellChanged += new System.EventHandler(this.OnToolbarPointsArrayEditorDropMenu);
            this.dataGrid1.Enter += new System.EventHandler(this.OnToolbarPointsArrayEditorEnter);
            this.dataGrid1.Leave += new System.EventHandler(this.OnToolbarPointsArrayEditorMouseLeave);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(128, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = ResourceText.GetText("OK");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(209, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = ResourceText.GetText("Cancel");
            // 
            // PointsArrayEditorForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 304);
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "PointsArrayEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedPointsArrayEditor);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A tool bar button runs its row command on the grid; the points then count as changed,
        /// and the buttons and the graph are brought up to date.
        /// </summary>
        private void OnToolbarButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == tbbPaste)
            {
                PasteFromClipboard();
            }
            else if (e.Button == tbbInsert)
            {
                InsertRow();
            }
            else if (e.Button == tbbDelete)
            {
                DeleteRow();
            }
            else if (e.Button == tbbMoveUp)
            {
                MoveRowUp();
            }
            else if (e.Button == tbbMoveDown)
            {
                MoveRowDown();
            }
            OnFilePointsArrayEditorChanged(sender, e);
            OnToolbarPointsArrayEditorDropMenu(sender, e);
        }
    }
}
