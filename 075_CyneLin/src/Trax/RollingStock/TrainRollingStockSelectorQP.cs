/*
 * Shows a dialog for picking one manufacturer and one of its models from four rolling-stock
 * libraries, one for each combination of the Standard (ANSI or IEC) and AC/DC radio buttons. The
 * caller hands in the four-entry array through WrapSetData before the form loads. Load finds the
 * stored SelectedMfr and SelectedMdl names, and MfrAndModelsToForm fills both list boxes and the
 * read-only detail boxes from the entry the radios pick. Radio, manufacturer and filter changes
 * rebuild the model list, keeping only models whose type is checked in the filter list, so each
 * model item carries its own index into the library. The m_NoEvent flag stops handlers from
 * reacting while code sets selections itself, and OK writes the chosen names back into the shared
 * array.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyneLin.Trax.RollingStock
{
    /// <summary>
    /// Manufacturer and model listboxes
    /// </summary>
    public class TrainRollingStockSelectorQP : Form
    {
        //- - - -
        //- - - -
        //- - - -
        public enum ANSIAC 
        {
            /// <summary>
            /// The values follow a two-bit pattern: the high bit means IEC rather than ANSI and the
            /// low bit means DC rather than AC, so NOTANSI_AC is 2. MfrAndModelsToForm casts a
            /// library index straight to this enum, so m_RSL is expected in this same order.
            /// </summary>
            ANSI_AC      = 0,
            ANSI_NOTAC   = 1,
            NOTANSI_AC   = 2,
            NOTANSI_NOTAC= 3
        }
        /// <summary>
        /// Each value is the position of the matching item in FilterCKLB, so TankCar = 9 is the
        /// tenth item. A model's typeInt is used as such a position when the filter is applied.
        /// </summary>
        public enum Types
        {
            Locomotive   = 0,
            Slugs        = 1,
            Passenger    = 2,
            Coach        = 3,
            CoveredWagon = 4,
            BoxCar       = 5,
            BulkheadFlat = 6,
            CoalGondola  = 7,
            CoveredHopper= 8,
            TankCar      = 9,
            StdFlatCarTrail = 10,
            StdFlatCar      = 11,
            Caboose         = 12,
            AutoTransOpen   = 13,
            AutoTransClosed = 14,
            FridgeCar       = 15,
            Hicube          = 16,
            CargoSprint     = 17,
            CoilCar         = 18,
            CombineCar      = 19,
            StockCar        = 20,
            BaggageCar      = 21,
            DiningCar       = 22
        } 
        //- - - -
        //- - - -
        private RollingStockLib[] m_RSL;
        /// <summary>
        /// Set true around code that changes list or radio selections, so the change handlers
        /// return at once instead of rebuilding the lists in the middle of an update.
        /// </summary>
        private bool              m_NoEvent;
        //- - - -
        private IContainer     components = null;
        private GroupBox       AcDcGB;
        private RadioButton    DCRB;
        private RadioButton    ACRB;
        private GroupBox       StandardGB;
        private RadioButton    IecRB;
        private RadioButton    AnsiRB;
        private GroupBox       ManufacturerGB;
        private PictureBox     MfrLockPB;
        private ListBox        ManufacturersLB;
        private Label          label2;
        private Label          label1;
        private TextBox        MfrLinkTB;
        private TextBox        MfrRefTB;
        private GroupBox       ModelGB;
        private PictureBox     MdlLockPB;
        private ListBox        ModelsLB;
        private Label          label4;
        private Label          label3;
        private TextBox        MdlRefTB;
        private TextBox        MdlTypeTB;
        private Button         HelpBTN;
        private Button         CancelBTN;
        private CheckedListBox FilterCKLB;
        private CheckBox       TypeCKB;
        private Button         OkBTN;
        private Label          label7;
        private TextBox        BrandNameTB;
        private Label          label6;
        private TextBox        MdlDescrTB;
        private Label          label5;
        private TextBox        MdlLinkTB;
        private Button         NoneBTN;
        //- - - -
        public TrainRollingStockSelectorQP()
        {
            InitializeComponent();
            // Starts as four empty slots. WrapSetData must replace this array before the form
            // loads, because Load and every rebuild read library entries through it.
            m_RSL           = new RollingStockLib[4];
            // The filter list can be used only while the Type box is checked;
            // TypeCKB_CheckedChanged keeps the two in step afterwards.
            FilterCKLB.Enabled = TypeCKB.Checked;
            // Tag 0 marks unlocked and 1 marks locked. SetLockUnlockImage is called after each
            // change so the picture matches the tag.
            MfrLockPB.Tag      =
            MdlLockPB.Tag      =  0;
            Utility.SetLockUnlockImage(MfrLockPB);
            Utility.SetLockUnlockImage(MdlLockPB);
        }
        public void WrapSetData(RollingStockLib[] RSL)
        {
            // Keeps the caller's array reference rather than a copy, so the SelectedMfr and
            // SelectedMdl values written by OkBTN_Click reach the caller through that same array.
            m_RSL = RSL;
        }
        public void WrapGetData(out RollingStockLib[] RSL)
        {
            // Returns the very array that WrapSetData stored, including any names written by OK.
            RSL = m_RSL;
        }
        /// <summary>
        /// Gets/Sets filter CheckBox 
        /// </summary>
        public bool TypeCheckBox
        {
            get{return TypeCKB.Checked;}
            set{TypeCKB.Checked = value;}
        }
        /// <summary>
        /// Gets/Sets the CheckBox List Item (via Ndx) 
        /// </summary>
        public bool LocomotiveCheckBox
        {
            // Reads item 0 of FilterCKLB, which is the Locomotive entry.
            get{return IsTypeCheckBoxListChecked(0);}
            set{SetTypeCheckBoxListState(0,value);}
        }
        /// <summary>
        /// Gets/Sets the CheckBox List Item (via Ndx) 
        /// </summary>
        public bool RollingStockCheckBox
        {
            get{return IsTypeCheckBoxListChecked(1);}
            set{SetTypeCheckBoxListState(1,value);}
        }
        /// <summary>
        /// Gets/Sets the CheckBox List Item (via Ndx) 
        /// </summary>
        public bool SlugsCheckBox
        {
            get{return IsTypeCheckBoxListChecked((int)Types.Slugs);}
            set{SetTypeCheckBoxListState((int)Types.Slugs,value);}
        }
        /// <summary>
        /// Gets/Sets AnsiAc Radio button 
        /// </summary>
        public ANSIAC AnsiAcRBs
        {
            get{return GetAnsiAcRBs();}
            set{SetAnsiAcRBs(value);}
        }

        //- - - -
        //- - - -
        private bool IsTypeCheckBoxListChecked(int Ndx)
        {
            // Only a full Checked state counts; an Indeterminate item reads as false.
            if (FilterCKLB.GetItemCheckState(Ndx) == CheckState.Checked)
                return true;
            return false;
        }
        //------------------------------------------------------------------------------
        private void SetTypeCheckBoxListState(int Ndx,bool Checked)
        {                   
            if (Checked)
                FilterCKLB.SetItemCheckState(Ndx,CheckState.Checked);
            else        
                FilterCKLB.SetItemCheckState(Ndx,CheckState.Unchecked);
        }
        //- - - -
        //- - - -
        private void TrainRollingStockSelectorQP_Load(object sender, EventArgs e)
        {              
            int  MfrNdx = -1,
                 MdlNdx = -1;
            // The library is the one matching the radio buttons as they stand when the form loads,
            // whether set in the designer or through AnsiAcRBs beforehand.
            int  ndx    = this.GetCurrentAnsiAcNdx();

            // Names are compared trimmed and upper-cased, so " abc " matches "ABC". Only the first
            // matching manufacturer is used, and the inner search stops at its first matching
            // model.
            for (int i = 0; i < m_RSL[ndx].mfrs.Count; i++)  
            {
                if (m_RSL[ndx].mfrs[i].name.Trim().ToUpper() == 
                    m_RSL[ndx].SelectedMfr.Trim().ToUpper())
                {
                    MfrNdx = i;
                    for (int j = 0; j < m_RSL[ndx].mfrs[i].mdls.Count; j++)
                    {
                        if (m_RSL[ndx].mfrs[i].mdls[j].mdlName.Trim().ToUpper() ==
                            m_RSL[ndx].SelectedMdl.Trim().ToUpper())
                        {
                            MdlNdx = j;
                            break;
                        }
                    }
                    break;
                }
            }
            // Passing -1 for the library keeps the current radio choice. An index left at -1
            // because no name matched makes MfrAndModelsToForm select the first entry instead.
            MfrAndModelsToForm(-1,MfrNdx,MdlNdx);
        }
        //- - - -
        //- - - -
        private void MfrAndModelsToForm(int RslIndex,int MfrIndex,int MdlIndex)
        {
            ManufacturersLB.Items.Clear();
            ModelsLB.Items.Clear();
            MdlTypeTB.Text = string.Empty;
            MdlRefTB.Text = string.Empty;
            //-----------
            int ndx;

            // A negative RslIndex means the library follows the radios. Otherwise the radios are
            // moved to match the given index, with their events suppressed.
            if (RslIndex < 0)
                ndx = GetCurrentAnsiAcNdx();
            else
            {
                ndx = RslIndex;
                // The index is read as an ANSIAC value, so 2 sets IEC and AC.
                SetAnsiAcRBs((ANSIAC)ndx);
            }
            
            //-----------
            MfrLockPB.Tag =
            MdlLockPB.Tag = 0;
            //-----------

            if (m_RSL[ndx].mfrs.Count > 0)
            {
                int mdlndx = -1;
                //-----------
                for (int i = 0; i < m_RSL[ndx].mfrs.Count; i++)
                {
                    ManufacturersLB.Items.Insert(i,m_RSL[ndx].mfrs[i].name);
                }

                // Without the flag, setting SelectedIndex would run
                // ManufacturersLBSelectedIndexChanged and rebuild the model list before this
                // method fills it.
                m_NoEvent = true;

                // A negative MfrIndex, as passed by Load when no stored name matched, selects the
                // first manufacturer.
                if (MfrIndex >= 0)
                    ManufacturersLB.SelectedIndex = MfrIndex;
                else
                    ManufacturersLB.SelectedIndex = 0;

                m_NoEvent = false;
                //--------
                MfrRefTB.Text  = m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].reference;
                MfrLinkTB.Text = m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].link;

                // Models pass through the type filter, so list positions can skip library
                // positions, and each added item records j. For example, models [A loco, B coach,
                // C loco] with only Locomotive checked give the list [A, C], and C keeps
                // ModelIndexIntoRsl 2.
                for (int j = 0; j < m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].mdls.Count; j++)
                {
                    int newmdlndx = AddModelToLB(m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].mdls[j].mdlName,
                                                 m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].mdls[j].type,       // to check model type filter
                                                 m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].mdls[j].typeInt);
                    if (newmdlndx >= 0)
                    {
                        ListBoxItem lbi = ModelsLB.Items[newmdlndx] as ListBoxItem;
                        lbi.ModelIndexIntoRsl = j;
                    }
                }

                if (m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].mdls.Count > 0 &&
                    ModelsLB.Items.Count > 0)
                {

                    // MdlIndex is used as a list-box position and falls back to 0 when out of
                    // range. Setting the selection here also raises ModelsLB_SelectedIndexChanged,
                    // which has no m_NoEvent check and fills the same detail boxes.
                    if (MdlIndex >= 0 && MdlIndex < ModelsLB.Items.Count)
                        ModelsLB.SelectedIndex = MdlIndex;
                    else
                        ModelsLB.SelectedIndex = 0;
                    
                    //------------
                    mdlndx = GetMdlNdxIntoRsl(ModelsLB.SelectedIndex);
                    // GetMdlNdxIntoRsl has already turned the list position back into a library
                    // position; -1 leaves the detail boxes blank.
                    if (mdlndx >= 0)
                    {
                        MdlRefTB.Text  = m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].mdls[mdlndx].reference;
                        MdlTypeTB.Text = m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].mdls[mdlndx].type;
                        BrandNameTB.Text = m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].mdls[mdlndx].brand;
                        MdlLinkTB.Text = m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].mdls[mdlndx].link;
                        MdlDescrTB.Text = m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].mdls[mdlndx].descr;
                    }
                }
                //-------------
                MfrLockPB.Tag = MdlLockPB.Tag = 0;
                // The manufacturer lock shows even when none of its models pass the filter.
                if (m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].locked)
                    MfrLockPB.Tag = 1;
                //-------------
                mdlndx = GetMdlNdxIntoRsl(ModelsLB.SelectedIndex);
                // The lookup is repeated here so that a manufacturer with every model filtered out
                // gets -1 and its model lock stays unlocked.
                if (mdlndx >= 0 &&
                    m_RSL[ndx].mfrs[ManufacturersLB.SelectedIndex].mdls[mdlndx].locked)
                    MdlLockPB.Tag = 1;
            }
            //-------------
            Utility.SetLockUnlockImage(MfrLockPB);
            Utility.SetLockUnlockImage(MdlLockPB);
        }
        //------------------------------------------------------------------------------
        private int GetCurrentAnsiAcNdx()
        {
            // Scans the four entries for the first one whose ansi and AC flags equal the ANSI and
            // AC radio states. Callers use the result to index m_RSL, so each radio combination
            // needs a matching entry.
            int ndx = 0;
            for (; ndx < 4; ndx++)
            {
                if (m_RSL[ndx].ansi == AnsiRB.Checked && m_RSL[ndx].AC == ACRB.Checked)
                    break;
            }
            return ndx;
        }
        //- - - -
        //- - - -
        private void SetAnsiAcRBs(ANSIAC Index)
        {             
            // Checking one radio of a pair unchecks its partner, which raises the AnsiRB or ACRB
            // CheckedChanged event. The flag keeps those handlers from rebuilding the lists.
            m_NoEvent = true;
            if (Index == ANSIAC.ANSI_AC)
            {
                AnsiRB.Checked = true;
                ACRB.Checked = true;
            }
            else if (Index == ANSIAC.ANSI_NOTAC)
            {
                AnsiRB.Checked = true;
                DCRB.Checked = true;
            }
            else if (Index == ANSIAC.NOTANSI_AC)
            {
                IecRB.Checked = true;
                ACRB.Checked = true;
            }
            else
            {
                IecRB.Checked = true;
                DCRB.Checked = true;
            }
            m_NoEvent = false;
        }
        //- - - -
        //- - - -
        private ANSIAC GetAnsiAcRBs()
        {
            // Maps the two radio pairs back to the enum. DC and IEC are taken to be selected
            // whenever their partners are unchecked.
            if (AnsiRB.Checked && ACRB.Checked)
                return ANSIAC.ANSI_AC;
            else if (AnsiRB.Checked && !ACRB.Checked)
                return ANSIAC.ANSI_NOTAC;
            else if (!AnsiRB.Checked && ACRB.Checked)
                return ANSIAC.NOTANSI_AC;
            else
                return ANSIAC.NOTANSI_NOTAC;
        }
        //- - - -
        //- - - -
        private int GetMdlNdxIntoRsl(int Selected)
        {
            // Out-of-range positions, including -1 when nothing is selected, return -1 so that
            // callers skip the detail lookup.
            if (Selected >= 0 && Selected < ModelsLB.Items.Count)
            {
                ListBoxItem  lbi = ModelsLB.Items[Selected] as ListBoxItem;
                return lbi.ModelIndexIntoRsl;
            }
            return -1;
        }
        //- - - -
        //- - - -
        private void HelpBTN_Click(object sender, EventArgs e)
        {}
        //---------------------------
        private void CloseBTN_Click(object sender, EventArgs e)
        {
            
            DialogResult = DialogResult.OK;
        }
        //------------------------------------------------------------------------------
        private bool ConfirmBox(string Question)
        {
            // Returns true only when the user answers Yes.
            return MessageBox.Show(Question,"Please Confirm",MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question) == DialogResult.Yes;
        }
        //------------------------------------------------------------------------------
        private void TypeCKB_CheckedChanged(object sender, EventArgs e)
        {
            FilterCKLB.Enabled = TypeCKB.Checked;
            // Unchecking the Type box clears every filter check. Each cleared item raises
            // ItemCheck, which posts a rebuild of the model list.
            if (!TypeCKB.Checked)
            {
                foreach(int ndx in FilterCKLB.CheckedIndices) 
                {
                    FilterCKLB.SetItemCheckState(ndx,CheckState.Unchecked);
                }
            }
        }
        //------------------------------------------------------------------------------
        private void ManufacturersLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            ManufacturersLBSelectedIndexChanged();
        }
        //- - - -
        //- - - -
        private void ManufacturersLBSelectedIndexChanged()
        {                                                
            // Skipped while code is setting the selection itself.
            if (m_NoEvent)
                return;
            int Selected = ManufacturersLB.SelectedIndex;

            // SelectedIndex is -1 when the list is empty or has just been cleared.
            if (Selected < 0)
                return;
            int ndx = GetCurrentAnsiAcNdx();
            Manufacturer cm = m_RSL[ndx].mfrs[Selected];

            MfrRefTB.Text  = cm.reference;
            MfrLinkTB.Text = cm.link;

            // The model list and every model detail box are emptied first, so a manufacturer with
            // no visible models shows blanks.
            ModelsLB.Items.Clear();
            MfrLockPB.Tag = 
            MdlLockPB.Tag = 0;
            MdlRefTB.Text = string.Empty;
            MdlTypeTB.Text = string.Empty;
            BrandNameTB.Text = string.Empty;
            MdlLinkTB.Text = string.Empty;
            MdlDescrTB.Text = string.Empty;
            //- - -
            if (cm.locked)
                MfrLockPB.Tag = 1;
            //- - -
            for (int i = 0; i < m_RSL[ndx].mfrs[Selected].mdls.Count; i++)
            {        
                int newmdlndx = AddModelToLB(m_RSL[ndx].mfrs[Selected].mdls[i].mdlName,
                                             m_RSL[ndx].mfrs[Selected].mdls[i].type,
                                             m_RSL[ndx].mfrs[Selected].mdls[i].typeInt);    
                if (newmdlndx >= 0)
                {
                    ListBoxItem lbi = ModelsLB.Items[newmdlndx] as ListBoxItem;
                    lbi.ModelIndexIntoRsl = i;
                }
            }
            if (m_RSL[ndx].mfrs[Selected].mdls.Count > 0 &&
                ModelsLB.Items.Count > 0 )
            {
                // After each rebuild the first visible model is selected, so a filter change drops
                // any earlier model choice.
                ModelsLB.SelectedIndex = 0;
                int mdlndx = GetMdlNdxIntoRsl(ModelsLB.SelectedIndex);
                if (mdlndx >= 0)
                {
                    MdlRefTB.Text  = m_RSL[ndx].mfrs[Selected].mdls[mdlndx].reference;
                    MdlTypeTB.Text = m_RSL[ndx].mfrs[Selected].mdls[mdlndx].type;
                    BrandNameTB.Text = m_RSL[ndx].mfrs[Selected].mdls[mdlndx].brand;
                    MdlLinkTB.Text = m_RSL[ndx].mfrs[Selected].mdls[mdlndx].link;
                    MdlDescrTB.Text =  m_RSL[ndx].mfrs[Selected].mdls[mdlndx].descr; 
                    if (m_RSL[ndx].mfrs[Selected].mdls[mdlndx].locked)
                        MdlLockPB.Tag = 1;
                }
            }
            //- - - -
            Utility.SetLockUnlockImage(MfrLockPB);
            Utility.SetLockUnlockImage(MdlLockPB);
        }
        //- - - -
        //- - - -
        private int AddModelToLB(string ModelName,string Type,int TypeInt)
        {
            int newndx = -1;
            if (CanAddModelToLB(Type,TypeInt))
            {
                ListBoxItem lbi = new ListBoxItem();
                lbi.Text = ModelName;
                // Items.Add returns the new item's position. It is passed back so the caller can
                // attach the library index to that item.
                newndx = ModelsLB.Items.Add(lbi);
            }
            return newndx;
        }
        //- - - -
        //- - - -
        private bool CanAddModelToLB(string Type,int TypeInt)
        {
            // Counts the checked filter items; if even one is checked, filtering is switched on.
            int nCkState = 0;
            Type = Type.Trim().ToUpper(); 
            foreach(int ndx in FilterCKLB.CheckedIndices) 
            {
                nCkState++;
            }
            if (nCkState == 0)                         //No need to filter
                return true;
            if (FilterCKLB.GetItemChecked(TypeInt))    //Ndx & TxtNdx must be in the same order
                return true;
            return false;
        }
        //------------------------------------------------------------------------------
        private void ACRB_CheckedChanged(object sender, EventArgs e)
        {
            // Fires whenever ACRB becomes checked or unchecked, so any AC/DC change rebuilds the
            // form from the first manufacturer and model.
            if (m_NoEvent)
                return;
            MfrAndModelsToForm(-1,-1,-1);
        }
        //------------------------------------------------------------------------------
        private void AnsiRB_CheckedChanged(object sender, EventArgs e)
        {
            // Fires whenever AnsiRB changes either way, so switching between ANSI and IEC rebuilds
            // the form from the first entries.
            if (m_NoEvent)
                return;
            MfrAndModelsToForm(-1,-1,-1);
        }
        //------------------------------------------------------------------------------
        private void ModelsLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            int SelectedAnsiAc = GetCurrentAnsiAcNdx();
            int mfrNdx = ManufacturersLB.SelectedIndex;
            int mdlNdx = ModelsLB.SelectedIndex;
            //- - - - - - - - - - 
            if (mfrNdx < 0 || mdlNdx < 0)
                return;
            // Turns the list position into the model's position in the current manufacturer's
            // library list before any detail is read.
            mdlNdx = GetMdlNdxIntoRsl(mdlNdx);
            //- - - - - - - - - -
            if (mdlNdx >= 0)
            {     
                MdlRefTB.Text  = m_RSL[SelectedAnsiAc].mfrs[mfrNdx].mdls[mdlNdx].reference;
                MdlTypeTB.Text = m_RSL[SelectedAnsiAc].mfrs[mfrNdx].mdls[mdlNdx].type;
                BrandNameTB.Text = m_RSL[SelectedAnsiAc].mfrs[mfrNdx].mdls[mdlNdx].brand;
                MdlLinkTB.Text = m_RSL[SelectedAnsiAc].mfrs[mfrNdx].mdls[mdlNdx].link;
                MdlDescrTB.Text = m_RSL[SelectedAnsiAc].mfrs[mfrNdx].mdls[mdlNdx].descr;
                //- - - -
                MdlLockPB.Tag = 0;
                // Only the model lock picture changes here; the manufacturer lock stays as it was
                // set when the manufacturer was chosen.
                if (m_RSL[SelectedAnsiAc].mfrs[mfrNdx].mdls[mdlNdx].locked)
                    MdlLockPB.Tag = 1;
                //- - - -
                Utility.SetLockUnlockImage(MdlLockPB);
            }
        }
        //- - - -
        //- - - -
        private void CancelBTN_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        //------------------------------------------------------------------------------

        private void OkBTN_Click(object sender, EventArgs e)
        {
            int ndx = GetCurrentAnsiAcNdx();

            // Only the entry for the current radio combination keeps the chosen names. The other
            // three entries are cleared, so at most one library carries a selection back to the
            // caller.
            for (int i = 0; i < 4; i++)
            {
                //------------
                if (ManufacturersLB.SelectedIndex >= 0 &&
                    i == ndx)
                    m_RSL[i].SelectedMfr = ManufacturersLB.SelectedItem.ToString();
                else
                    m_RSL[i].SelectedMfr = string.Empty;
                //------------
                if (ModelsLB.SelectedIndex >= 0 &&
                    i == ndx)
                    m_RSL[i].SelectedMdl = ModelsLB.SelectedItem.ToString();
                else
                    m_RSL[i].SelectedMdl = string.Empty;
                //------------
            }
          
            DialogResult = DialogResult.OK;
        }

        //------------------------------------------------------------------------------

        private void NoneBTN_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to None does not close a modal form, so the dialog stays open.
            DialogResult = DialogResult.None;
        }
        //------------------------------------------------------------------------------
        private void FilterCKLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection change in the filter list rebuilds the models for the current
            // manufacturer straight away, with no check state waiting to be applied.
            ManufacturersLBSelectedIndexChanged();
        }
        //------------------------------------------------------------------------------
        private void FilterCKLB_SelectedValueChanged(object sender, EventArgs e)
        {
            ManufacturersLBSelectedIndexChanged();
        }
        //------------------------------------------------------------------------------
        private void FilterCKLB_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The rebuild is posted so it runs after the new check state is applied.
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)ManufacturersLBSelectedIndexChanged);
        }
        //------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when one exists; base.Dispose then
            // releases the form and its child controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        //------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            AcDcGB          = new GroupBox();
            DCRB            = new RadioButton();
            ACRB            = new RadioButton();
            StandardGB      = new GroupBox();
            IecRB           = new RadioButton();
            AnsiRB          = new RadioButton();
            ManufacturerGB  = new GroupBox();
            MfrLockPB       = new PictureBox();
            ManufacturersLB = new ListBox();
            label2          = new Label();
            label1          = new Label();
            MfrLinkTB       = new TextBox();
            MfrRefTB        = new TextBox();
            ModelGB         = new GroupBox();
            label7          = new Label();
            BrandNameTB     = new TextBox();
            label6          = new Label();
            MdlDescrTB      = new TextBox();
            label5          = new Label();
            MdlLockPB       = new PictureBox();
            MdlLinkTB       = new TextBox();
            ModelsLB        = new ListBox();
            label4          = new Label();
            label3          = new Label();
            MdlRefTB        = new TextBox();
            MdlTypeTB       = new TextBox();
            HelpBTN         = new Button();
            CancelBTN       = new Button();
            FilterCKLB      = new CheckedListBox();
            TypeCKB         = new CheckBox();
            OkBTN           = new Button();
            NoneBTN         = new Button();
            AcDcGB.SuspendLayout();
            StandardGB.SuspendLayout();
            ManufacturerGB.SuspendLayout();
            ((ISupportInitialize)MfrLockPB).BeginInit();
            ModelGB.SuspendLayout();
            ((ISupportInitialize)MdlLockPB).BeginInit();
            SuspendLayout();
            //- - - - AcDcGB
            AcDcGB.Controls.Add(DCRB);
            AcDcGB.Controls.Add(ACRB);
            AcDcGB.Location = new Point(12, 12);
            AcDcGB.Name     = "AcDcGB";
            AcDcGB.Size     = new Size(79, 77);
            AcDcGB.TabIndex = 0;
            AcDcGB.TabStop  = false;
            //- - - - DCRB
            DCRB.AutoSize  = true;
            DCRB.Location  = new Point(14, 44);
            DCRB.Name      = "DCRB";
            DCRB.Size      = new Size(40, 17);
            DCRB.TabIndex  = 1;
            DCRB.Text      = "DC";
            DCRB.UseVisualStyleBackColor = true;
            //- - - - ACRB
            ACRB.AutoSize  = true;
            ACRB.Checked   = true;
            ACRB.Location  = new Point(14, 21);
            ACRB.Name      = "ACRB";
            ACRB.Size      = new Size(39, 17);
            ACRB.TabIndex  = 0;
            ACRB.TabStop   = true;
            ACRB.Text      = "AC";
            ACRB.UseVisualStyleBackColor = true;
            ACRB.CheckedChanged += new EventHandler(ACRB_CheckedChanged);
            //- - - - StandardGB
            StandardGB.Controls.Add(IecRB);
            StandardGB.Controls.Add(AnsiRB);
            StandardGB.Location = new Point(12, 126);
            StandardGB.Name     = "StandardGB";
            StandardGB.Size     = new Size(79, 77);
            StandardGB.TabIndex = 1;
            StandardGB.TabStop  = false;
            StandardGB.Text     = "Standard";
            //- - - - IecRB
            IecRB.AutoSize  = true;
            IecRB.Location  = new Point(14, 49);
            IecRB.Name      = "IecRB";
            IecRB.Size      = new Size(42, 17);
            IecRB.TabIndex  = 2;
            IecRB.Text      = "IEC";
            IecRB.UseVisualStyleBackColor = true;
            //- - - - AnsiRB
            AnsiRB.AutoSize  = true;
            AnsiRB.Checked   = true;
            AnsiRB.Location  = new Point(14, 26);
            AnsiRB.Name      = "AnsiRB";
            AnsiRB.Size      = new Size(50, 17);
            AnsiRB.TabIndex  = 1;
            AnsiRB.TabStop   = true;
            AnsiRB.Text      = "ANSI";
            AnsiRB.UseVisualStyleBackColor = true;
            AnsiRB.CheckedChanged += new EventHandler(AnsiRB_CheckedChanged);
            //- - - - ManufacturerGB
            ManufacturerGB.Controls.Add(MfrLockPB);
            ManufacturerGB.Controls.Add(ManufacturersLB);
            ManufacturerGB.Controls.Add(label2);
            ManufacturerGB.Controls.Add(label1);
            ManufacturerGB.Controls.Add(MfrLinkTB);
            ManufacturerGB.Controls.Add(MfrRefTB);
            ManufacturerGB.Location = new Point(97, 12);
            ManufacturerGB.Name     = "ManufacturerGB";
            ManufacturerGB.Size     = new Size(392, 191);
            ManufacturerGB.TabIndex = 2;
            ManufacturerGB.TabStop  = false;
            ManufacturerGB.Text     = "Manufacturer";
            //- - - - MfrLockPB
            MfrLockPB.BorderStyle = BorderStyle.Fixed3D;
            MfrLockPB.Location    = new Point(223, 20);
            MfrLockPB.Margin      = new Padding(0);
            MfrLockPB.Name        = "MfrLockPB";
            MfrLockPB.Size        = new Size(18, 18);
            MfrLockPB.TabIndex    = 9;
            MfrLockPB.TabStop     = false;
            //- - - - ManufacturersLB
            ManufacturersLB.FormattingEnabled = true;
            ManufacturersLB.Location = new Point(13, 19);
            ManufacturersLB.Name     = "ManufacturersLB";
            ManufacturersLB.Size     = new Size(195, 160);
            ManufacturersLB.TabIndex = 8;
            ManufacturersLB.SelectedIndexChanged += new EventHandler(ManufacturersLB_SelectedIndexChanged);
            //- - - - label2
            label2.AutoSize = true;
            label2.Location = new Point(286, 101);
            label2.Name     = "label2";
            label2.Size     = new Size(27, 13);
            label2.TabIndex = 7;
            label2.Text     = "Link";
            //- - - - label1
            label1.AutoSize = true;
            label1.Location = new Point(275, 39);
            label1.Name     = "label1";
            label1.Size     = new Size(57, 13);
            label1.TabIndex = 6;
            label1.Text     = "Reference";
            //- - - - MfrLinkTB
            MfrLinkTB.Location = new Point(223, 119);
            MfrLinkTB.Name     = "MfrLinkTB";
            MfrLinkTB.ReadOnly = true;
            MfrLinkTB.Size     = new Size(154, 20);
            MfrLinkTB.TabIndex = 5;
            //- - - - MfrRefTB
            MfrRefTB.Location = new Point(223, 57);
            MfrRefTB.Name     = "MfrRefTB";
            MfrRefTB.ReadOnly = true;
            MfrRefTB.Size     = new Size(154, 20);
            MfrRefTB.TabIndex = 4;
            //- - - - ModelGB
            ModelGB.Controls.Add(label7);
            ModelGB.Controls.Add(BrandNameTB);
            ModelGB.Controls.Add(label6);
            ModelGB.Controls.Add(MdlDescrTB);
            ModelGB.Controls.Add(label5);
            ModelGB.Controls.Add(MdlLockPB);
            ModelGB.Controls.Add(MdlLinkTB);
            ModelGB.Controls.Add(ModelsLB);
            ModelGB.Controls.Add(label4);
            ModelGB.Controls.Add(label3);
            ModelGB.Controls.Add(MdlRefTB);
            ModelGB.Controls.Add(MdlTypeTB);
            ModelGB.Location = new Point(12, 261);
            ModelGB.Name     = "ModelGB";
            ModelGB.Size     = new Size(477, 257);
            ModelGB.TabIndex = 3;
            ModelGB.TabStop  = false;
            ModelGB.Text     = "Model";
            //- - - - label7
            label7.AutoSize = true;
            label7.Location = new Point(69, 158);
            label7.Name     = "label7";
            label7.Size     = new Size(66, 13);
            label7.TabIndex = 15;
            label7.Text     = "Brand Name";
            //- - - - BrandNameTB
            BrandNameTB.Location = new Point(22, 176);
            BrandNameTB.Name     = "BrandNameTB";
            BrandNameTB.ReadOnly = true;
            BrandNameTB.Size     = new Size(159, 20);
            BrandNameTB.TabIndex = 14;
            //- - - - label6
            label6.AutoSize = true;
            label6.Location = new Point(201, 202);
            label6.Name     = "label6";
            label6.Size     = new Size(92, 13);
            label6.TabIndex = 13;
            label6.Text     = "Model Description";
            //- - - - MdlDescrTB
            MdlDescrTB.Location = new Point(31, 220);
            MdlDescrTB.Name     = "MdlDescrTB";
            MdlDescrTB.ReadOnly = true;
            MdlDescrTB.Size     = new Size(414, 20);
            MdlDescrTB.TabIndex = 12;
            //- - - - label5
            label5.AutoSize = true;
            label5.Location = new Point(368, 158);
            label5.Name     = "label5";
            label5.Size     = new Size(27, 13);
            label5.TabIndex = 11;
            label5.Text     = "Link";
            //- - - - MdlLockPB
            MdlLockPB.BorderStyle = BorderStyle.Fixed3D;
            MdlLockPB.Location    = new Point(259, 19);
            MdlLockPB.Margin      = new Padding(0);
            MdlLockPB.Name        = "MdlLockPB";
            MdlLockPB.Size        = new Size(18, 18);
            MdlLockPB.TabIndex    = 11;
            MdlLockPB.TabStop     = false;
            //- - - - MdlLinkTB
            MdlLinkTB.Location = new Point(304, 176);
            MdlLinkTB.Name     = "MdlLinkTB";
            MdlLinkTB.ReadOnly = true;
            MdlLinkTB.Size     = new Size(154, 20);
            MdlLinkTB.TabIndex = 10;
            //- - - - ModelsLB
            ModelsLB.FormattingEnabled = true;
            ModelsLB.Location = new Point(14, 19);
            ModelsLB.Name     = "ModelsLB";
            ModelsLB.Size     = new Size(232, 134);
            ModelsLB.TabIndex = 10;
            ModelsLB.SelectedIndexChanged += new EventHandler(ModelsLB_SelectedIndexChanged);
            //- - - - label4
            label4.AutoSize = true;
            label4.Location = new Point(330, 110);
            label4.Name     = "label4";
            label4.Size     = new Size(57, 13);
            label4.TabIndex = 9;
            label4.Text     = "Reference";
            //- - - - label3
            label3.AutoSize = true;
            label3.Location = new Point(341, 38);
            label3.Name     = "label3";
            label3.Size     = new Size(31, 13);
            label3.TabIndex = 8;
            label3.Text     = "Type";
            //- - - - MdlRefTB
            MdlRefTB.Location = new Point(259, 128);
            MdlRefTB.Name     = "MdlRefTB";
            MdlRefTB.ReadOnly = true;
            MdlRefTB.Size     = new Size(208, 20);
            MdlRefTB.TabIndex = 7;
            //- - - - MdlTypeTB
            MdlTypeTB.Location = new Point(259, 56);
            MdlTypeTB.Name     = "MdlTypeTB";
            MdlTypeTB.ReadOnly = true;
            MdlTypeTB.Size     = new Size(208, 20);
            MdlTypeTB.TabIndex = 6;
            //- - - - HelpBTN
            HelpBTN.Location = new Point(26, 524);
            HelpBTN.Name     = "HelpBTN";
            HelpBTN.Size     = new Size(75, 23);
            HelpBTN.TabIndex = 5;
            HelpBTN.Text     = "Help";
            HelpBTN.UseVisualStyleBackColor = true;
            HelpBTN.Click += new EventHandler(HelpBTN_Click);
            //- - - - CancelBTN
            CancelBTN.Location = new Point(387, 524);
            CancelBTN.Name     = "CancelBTN";
            CancelBTN.Size     = new Size(75, 23);
            CancelBTN.TabIndex = 6;
            CancelBTN.Text     = "Cancel";
            CancelBTN.UseVisualStyleBackColor = true;
            CancelBTN.Click += new EventHandler(CancelBTN_Click);
            //- - - - FilterCKLB
            FilterCKLB.CheckOnClick      = true;
            FilterCKLB.FormattingEnabled = true;
            FilterCKLB.Items.AddRange(new object[] {
                "Locomotive",
                "Slugs",
                "Passenger",
                "Coach",
                "Covered Wagon",
                "Box Car",
                "Bulkhead Flat",
                "Coal Gondola",
                "Covered Hopper",
                "Tank Car",
                "Standard Flat Car (with Trailers)",
                "Standard Flat Car",
                "Caboose",
                "Multi-Level Auto Transporter (Open)",
                "Multi-Level Auto Transporter (Closed)",
                "Refrigerator car",
                "Hicube boxcars",
                "Cargo Sprinter",
                "Coil Car",
                "Combine car",
                "Stock car",
                "Baggage car",
                "Dining car"});
            FilterCKLB.Location = new Point(337, 211);
            FilterCKLB.Name     = "FilterCKLB";
            FilterCKLB.Size     = new Size(120, 49);
            FilterCKLB.TabIndex = 7;
            FilterCKLB.SelectedIndexChanged += new EventHandler(FilterCKLB_SelectedIndexChanged);
            FilterCKLB.SelectedValueChanged += new EventHandler(FilterCKLB_SelectedValueChanged);
            FilterCKLB.ItemCheck += new ItemCheckEventHandler(FilterCKLB_ItemCheck);
            //- - - - TypeCKB
            TypeCKB.AutoSize = true;
            TypeCKB.Location = new Point(275, 214);
            TypeCKB.Name     = "TypeCKB";
            TypeCKB.Size     = new Size(50, 17);
            TypeCKB.TabIndex = 8;
            TypeCKB.Text     = "Type";
            TypeCKB.UseVisualStyleBackColor = true;
            TypeCKB.CheckedChanged += new EventHandler(TypeCKB_CheckedChanged);
            //- - - - OkBTN
            OkBTN.Location = new Point(166, 524);
            OkBTN.Name     = "OkBTN";
            OkBTN.Size     = new Size(75, 23);
            OkBTN.TabIndex = 9;
            OkBTN.Text     = "OK";
            OkBTN.UseVisualStyleBackColor = true;
            OkBTN.Click += new EventHandler(OkBTN_Click);
            //- - - - NoneBTN
            NoneBTN.Location = new Point(276, 524);
            NoneBTN.Name     = "NoneBTN";
            NoneBTN.Size     = new Size(75, 23);
            NoneBTN.TabIndex = 10;
            NoneBTN.Text     = "None";
            NoneBTN.UseVisualStyleBackColor = true;
            NoneBTN.Click += new EventHandler(NoneBTN_Click);
            //- - - - Form
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode       = AutoScaleMode.Font;
            ClientSize          = new Size(501, 557);
            Controls.Add(NoneBTN);
            Controls.Add(OkBTN);
            Controls.Add(TypeCKB);
            Controls.Add(FilterCKLB);
            Controls.Add(CancelBTN);
            Controls.Add(HelpBTN);
            Controls.Add(ModelGB);
            Controls.Add(ManufacturerGB);
            Controls.Add(StandardGB);
            Controls.Add(AcDcGB);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox     = false;
            Name            = "TrainRollingStockSelectorQP";
            SizeGripStyle   = SizeGripStyle.Hide;
            StartPosition   = FormStartPosition.CenterScreen;
            Text            = "Library Quick Pick - Train Rolling Stock";
            Load += new EventHandler(TrainRollingStockSelectorQP_Load);
            AcDcGB.ResumeLayout(false);
            AcDcGB.PerformLayout();
            StandardGB.ResumeLayout(false);
            StandardGB.PerformLayout();
            ManufacturerGB.ResumeLayout(false);
            ManufacturerGB.PerformLayout();
            ((ISupportInitialize)MfrLockPB).EndInit();
            ModelGB.ResumeLayout(false);
            ModelGB.PerformLayout();
            ((ISupportInitialize)MdlLockPB).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
