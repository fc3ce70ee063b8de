/*
 * A dialog that edits one user curve's data in a PropertyGrid, wrapped as CUserCurveEditData or
 * CUserCurveEditDataReadonly, while two labels show its category and name. The owner supplies the
 * host callbacks, owner graph and original curve through the setters before showing it. Without
 * owner callbacks, the add-to-library button is disabled and no library comparison is made. The
 * library buttons open child dialogs whose results replace the selection, after which
 * RefreshDisplay recomputes the labels and their colour. Closing is guarded twice: grid validation
 * rejects a duplicate ID, and the OK handler can veto the close through m_CancelClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace LorraTix
{
    public partial class EditPreferences : System.Windows.Forms.Form
    {
 
        protected FenbeRex.IOneLineHost m_OwnerCallbacks;	// Class for callback functions from owner graph
        protected FenbeRex.IAppHost m_StaticCallbacks;	// Class for static callback functions
         
        protected CUserCurve m_OriginalUserCurve;	// The original object being edited (null if none)
        protected CUserCurveData m_DataFromLib;		// The user curve definition found in the user curve lib

        protected FenbeRex.ValueFormatter m_OwnerGraph;		// Pointer to owner graph (if known)

        protected string m_BadID = string.Empty;	// Invalid ID last found in m_OwnerGraph

        /// <summary>required designer variable.</summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Set by buttonOK_Click when the user declines to keep an empty curve;
        /// EditPreferences_Closing cancels the close on it and then resets it.
        /// </summary>
        private bool m_CancelClose;

        public EditPreferences()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPreferences));
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonAddToLib = new System.Windows.Forms.Button();
            this.buttonLibrary = new System.Windows.Forms.Button();
            this.textBoxLibrary = new System.Windows.Forms.TextBox();
            this.labelCategory = new System.Windows.Forms.Label();
            this.labelCurveName = new System.Windows.Forms.Label();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            resources.ApplyResources(this.propertyGrid1, "propertyGrid1");
            this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Validating += new System.ComponentModel.CancelEventHandler(this.propertyGrid1_Validating);
            this.propertyGrid1.Leave += new System.EventHandler(this.OnControlLeave);
            this.propertyGrid1.Enter += new System.EventHandler(this.OnControlEnter);
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.Leave += new System.EventHandler(this.OnControlLeave);
            this.buttonOK.Enter += new System.EventHandler(this.OnControlEnter);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Leave += new System.EventHandler(this.OnControlLeave);
            this.buttonCancel.Enter += new System.EventHandler(this.OnControlEnter);
            // 
            // buttonAddToLib
            // 
            resources.ApplyResources(this.buttonAddToLib, "buttonAddToLib");
            this.buttonAddToLib.Name = "buttonAddToLib";
            this.buttonAddToLib.Click += new System.EventHandler(this.buttonAdd_Click);
            this.buttonAddToLib.Leave += new System.EventHandler(this.OnControlLeave);
            this.buttonAddToLib.Enter += new System.EventHandler(this.OnControlEnter);
            // 
            // buttonLibrary
            // 
            resources.ApplyResources(this.buttonLibrary, "buttonLibrary");
            this.buttonLibrary.CausesValidation = false;
            this.buttonLibrary.Name = "buttonLibrary";
            this.buttonLibrary.Click += new System.EventHandler(this.buttonLibrary_Click);
            this.buttonLibrary.Leave += new System.EventHandler(this.OnControlLeave);
            this.buttonLibrary.Enter += new System.EventHandler(this.OnControlEnter);
            // 
            // textBoxLibrary
            // 
            resources.ApplyResources(this.textBoxLibrary, "textBoxLibrary");
            this.textBoxLibrary.Name = "textBoxLibrary";
            this.textBoxLibrary.ReadOnly = true;
            this.textBoxLibrary.TabStop = false;
            // 
            // labelCategory
            // 
            resources.ApplyResources(this.labelCategory, "labelCategory");
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Leave += new System.EventHandler(this.OnControlLeave);
            this.labelCategory.Enter += new System.EventHandler(this.OnControlEnter);
            // 
            // labelCurveName
            // 
            resources.ApplyResources(this.labelCurveName, "labelCurveName");
            this.labelCurveName.Name = "labelCurveName";
            this.labelCurveName.Leave += new System.EventHandler(this.OnControlLeave);
            this.labelCurveName.Enter += new System.EventHandler(this.OnControlEnter);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            this.buttonHelp.Leave += new System.EventHandler(this.OnControlLeave);
            this.buttonHelp.Enter += new System.EventHandler(this.OnControlEnter);
            // 
            // EditPreferences
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelCategory);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.buttonAddToLib);
            this.Controls.Add(this.buttonLibrary);
            this.Controls.Add(this.labelCurveName);
            this.Controls.Add(this.textBoxLibrary);
            this.Controls.Add(this.buttonHelp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPreferences";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Tag = 109;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EditPreferences_Closing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private PropertyGrid propertyGrid1;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonLibrary;
        private TextBox textBoxLibrary;
        private Label labelCategory;
        private Label labelCurveName;
        private Button buttonAddToLib;
        private Button buttonHelp;

        /// <summary>
        /// Unwraps the grid's selection, trying the read-only wrapper first; any other or null
        /// selection gives null.
        /// </summary>
        internal CUserCurveData GetSelectedCurveData()
        {
            CUserCurveEditDataReadonly cuser = this.propertyGrid1.SelectedObject as CUserCurveEditDataReadonly;
            if (null != cuser)
            {
                return cuser.Data;
            }
            else
            {
                CUserCurveEditData cuserdata = this.propertyGrid1.SelectedObject as CUserCurveEditData;
                if (null != cuserdata)
                {
                    return cuserdata.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps the current editability by reusing the wrapper type of the selection; an empty
        /// grid gets the editable wrapper. null clears the grid, and a selection of any other type
        /// is left unchanged and not refreshed.
        /// </summary>
        internal void SetSelectedCurveData(CUserCurveData value)
        {
            if (null == value)
            {
                SetSelectedObject(value);
            }
            else if (null == this.propertyGrid1.SelectedObject ||
                this.propertyGrid1.SelectedObject is CUserCurveEditData)
            {
                SetSelectedObject(new CUserCurveEditData(value));
            }
            else if (this.propertyGrid1.SelectedObject is CUserCurveEditDataReadonly)
            {
                SetSelectedObject(new CUserCurveEditDataReadonly(value));
            }
        }

        internal void HighlightGridRed()
        {
            propertyGrid1.ViewForeColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Does nothing without selected data. The child form is disposed explicitly, because a
        /// form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void buttonAdd_Click(object sender, System.EventArgs e)
        {
            CUserCurveData userdata = GetSelectedCurveData();
            if (null != userdata)
            {
                UserCurveAddToLib form = new UserCurveAddToLib();
                form.SetOwnerCallbacks(m_OwnerCallbacks);
                form.SetStaticCallbacks(m_StaticCallbacks);
                form.SetCurveData(userdata);

                if (DialogResult.OK == form.ShowDialog(this))
                {
                    this.SetSelectedCurveData(form.GetCurveData());
                }
                form.Dispose();
            }
        }

        /// <summary>
        /// Puts the entered control's AccessibleDescription into the host's status text;
        /// OnControlLeave blanks it again.
        /// </summary>
        private void OnControlEnter(object sender, System.EventArgs e)
        {
            Control control = sender as Control;
            if (null != control && null != m_StaticCallbacks)
            {
                string text = control.AccessibleDescription;
                m_StaticCallbacks.UpdateStatusText(text);
            }
        }

        private void OnControlLeave(object sender, System.EventArgs e)
        {
            if (null != m_StaticCallbacks)
            {
                m_StaticCallbacks.UpdateStatusText(string.Empty);
            }
        }

        private void buttonLibrary_Click(object sender, System.EventArgs e)
        {
            UserCurveQuickPick form = new UserCurveQuickPick();
            form.SetOwnerCallbacks(m_OwnerCallbacks);
            form.SetStaticCallbacks(m_StaticCallbacks);

            if (DialogResult.OK == form.ShowDialog(this))
            {
                // OK with nothing picked clears only the category and name of the current data and
                // keeps its other values.
                if (null == form.GetCurveData())
                {
                    CUserCurveData userdata = GetSelectedCurveData();
                    if (null != userdata)
                    {
                        userdata.Category = string.Empty;
                        userdata.CurveName = string.Empty;
                        SetSelectedCurveData(userdata);
                    }
                }
                else
                {
                    CUserCurveData userdata = GetSelectedCurveData();
                    if (null != userdata)
                    {
                        // The picked data takes the current curve's ID, so choosing from the
                        // library does not change which curve is being edited.
                        form.GetCurveData().ID = userdata.ID;
                    }
                    SetSelectedCurveData(form.GetCurveData());
                }
            }
            else
            {
                // On any other result, the labels and library comparison are simply recomputed.
                RefreshDisplay();
            }
            form.Dispose();
        }

        internal CUserCurve GetOriginalUserCurve()
        {
            return m_OriginalUserCurve;
        }

        internal void SetOriginalUserCurve(CUserCurve value)
        {
            m_OriginalUserCurve = value;
        }

        internal FenbeRex.IOneLineHost GetOwnerCallbacks()
        {
            return this.m_OwnerCallbacks;
        }

        /// <summary>
        /// Adding to the library needs the host callbacks, so the button is enabled exactly when
        /// value is non-null.
        /// </summary>
        internal void SetOwnerCallbacks(FenbeRex.IOneLineHost value)
        {
            m_OwnerCallbacks = value;

            this.buttonAddToLib.Enabled = (null != m_OwnerCallbacks);
        }

        internal FenbeRex.ValueFormatter GetOwnerGraph()
        {
            return m_OwnerGraph;
        }

        internal void SetOwnerGraph(FenbeRex.ValueFormatter value)
        {
            m_OwnerGraph = value;
        }

        internal object GetSelectedObject()
        {
            return this.propertyGrid1.SelectedObject;
        }

        /// <summary>
        /// Every selection change goes through here so the labels and colours follow the new
        /// object.
        /// </summary>
        internal void SetSelectedObject(object value)
        {
            propertyGrid1.SelectedObject = value;
            RefreshDisplay();
        }

        internal FenbeRex.IAppHost GetStaticCallbacks()
        {
            return m_StaticCallbacks;
        }

        internal void SetStaticCallbacks(FenbeRex.IAppHost value)
        {
            m_StaticCallbacks = value;
        }

        internal void RefreshDisplay()
        {
            CUserCurveData userdata = GetSelectedCurveData();
            if (null != userdata)
            {
                this.SetCurveNames(userdata.Category, userdata.CurveName);
            }
            else
            {
                this.SetCurveNames(string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Rebuilds m_DataFromLib for the new names before recolouring. With no owner callbacks it
        /// stays null, so UpdateNameColors reports the data as unmodified.
        /// </summary>
        internal void SetCurveNames(string category, string name)
        {
            this.labelCategory.Text = category;
            this.labelCurveName.Text = name;

            m_DataFromLib = null;	// by default, nothing in library
            if (null != m_OwnerCallbacks)
            {
                m_DataFromLib = new CUserCurveData(category, name, m_OwnerCallbacks);
            }

            UpdateNameColors();
        }

        /// <summary>
        /// The labels turn MediumBlue when library data exists and IsSame reports a difference, and
        /// black otherwise. The same result goes into the data's Modified flag.
        /// </summary>
        internal void UpdateNameColors()
        {
            CUserCurveData userdata = GetSelectedCurveData();

            bool modified = (null != m_DataFromLib) && (!m_DataFromLib.IsSame(userdata));

            if (modified)
            {
                this.labelCategory.ForeColor = Color.MediumBlue;
                this.labelCurveName.ForeColor = Color.MediumBlue;
            }
            else
            {
                this.labelCategory.ForeColor = Color.Black;
                this.labelCurveName.ForeColor = Color.Black;
            }
            if (null != userdata)
            {
                userdata.Modified = modified;
            }
        }

        private void propertyGrid1_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            UpdateNameColors();
        }

        /// <summary>
        /// Applies only when an owner graph is set. If uniqueIDExcept rejects the ID, the
        /// Validating event is cancelled and focus stays in the grid. The message appears only when
        /// the bad ID differs from the last one, so repeated attempts with the same ID do not
        /// repeat it. Cancel and Library have CausesValidation false, so they still work in this
        /// state.
        /// </summary>
        private void propertyGrid1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (null != m_OwnerGraph)
            {
                CUserCurveData userdata = GetSelectedCurveData();
                if (null != userdata)
                {
                    if (!m_OwnerGraph.uniqueIDExcept(userdata.ID, m_OriginalUserCurve))
                    {
                        if (userdata.ID != m_BadID)
                        {
                            MessageBox.Show(this, FenbeRex.ResourceText.GetText("User_curve_must_have_a_unique_ID"));
                        }
                        m_BadID = userdata.ID;
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// The form's int Tag is passed as the help command id; with no host, or a Tag that is not
        /// an int, nothing happens.
        /// </summary>
        protected void OnHelp()
        {
            if (null != m_StaticCallbacks && this.Tag is int)
            {
                m_StaticCallbacks.OnCommandHelp((uint)((int)this.Tag));
            }
        }

        /// <summary>
        /// Marking the event handled stops the help request from passing on to parent controls.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs e)
        {
            e.Handled = true;
            this.OnHelp();
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            OnHelp();
        }

        /// <summary>
        /// buttonOK has DialogResult OK, so the form closes after this handler unless the flag set
        /// here makes EditPreferences_Closing cancel it. Only an existing curve whose data
        /// IsUnspecified triggers the question, and any answer other than Yes keeps the dialog
        /// open.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            m_CancelClose = false;
            if (null != this.GetOriginalUserCurve())
            {
                CUserCurveData userdata = GetSelectedCurveData();
                if (null != userdata && userdata.IsUnspecified)
                {
                    if (DialogResult.Yes != MessageBox.Show(this,
                        string.Format(FenbeRex.ResourceText.GetText("will_be_deleted_Continue"), userdata.ID),
                        FenbeRex.ResourceText.GetText("Empty_User_Curve"),
                        MessageBoxButtons.YesNo))
                    {
                        m_CancelClose = true;
                    }
                }
            }
        }

        /// <summary>
        /// Resetting the flag lets the next close attempt, such as Cancel, proceed.
        /// </summary>
        private void EditPreferences_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = m_CancelClose;
            m_CancelClose = false;
        }
    }
}
