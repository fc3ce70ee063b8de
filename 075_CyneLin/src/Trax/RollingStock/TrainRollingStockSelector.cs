/*
 * Lets the user browse and edit four rolling-stock libraries, one for each pairing of ANSI or IEC
 * with AC or DC, through a manufacturer list and a list of that manufacturer's models. The caller
 * hands in the library array with WrapSetData before the form is shown and reads it back with
 * WrapGetData. Edits are made in place on the manufacturer and model objects in that array.
 * Whenever the radio buttons, the manufacturer selection or the type filter change, the lists are
 * rebuilt from the library picked by the radio buttons. The m_NoEvent flag stops the selection and
 * radio handlers from rebuilding while the code itself changes a selection.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

#endregion // Using directives

namespace CyneLin.Trax.RollingStock
{
    public partial class TrainRollingStockSelector : Form
    {
        /// <summary>
        /// Names the four library slots. The slot number is used both as the index into m_RSL and
        /// to decide which radio buttons SetAnsiAcRBs checks.
        /// </summary>
        public enum ANSIAC
        {
            ANSI_AC, ANSI_NOTAC, NOTANSI_AC, NOTANSI_NOTAC
        };

        /// <summary>
        /// The order matches the items of the type filter list, so a model's typeInt is at once a
        /// member of this enum and the row of its filter entry. For example, TankCar is 9, and the
        /// tenth filter row reads "Tank Car".
        /// </summary>
        public enum Types
        {
            Locomotive, Slugs, Passenger, Coach, CoveredWagon, BoxCar,
            BulkheadFlat, CoalGondola, CoveredHopper, TankCar,
            StdFlatCarTrail, StdFlatCar, Caboose, AutoTransOpen,
            AutoTransClosed, FridgeCar, Hicube, CargoSprint, CoilCar,
            CombineCar, StockCar, BaggageCar, DiningCar
        };

        /// <summary>
        /// Chooses the library shown on Load: ANSI AC when true, IEC AC when false.
        /// </summary>
        private bool m_IsDefaultAnsi;

        /// <summary>
        /// Holds the four libraries. WrapSetData replaces the placeholder array made in the
        /// constructor, and Load and every rebuild read its entries.
        /// </summary>
        private RollingStockLib[] m_RSL;

        /// <summary>
        /// While true, the manufacturer-selection and radio-button handlers return at once. The
        /// code sets it around its own selection changes so that they do not start a second
        /// rebuild.
        /// </summary>
        private bool m_NoEvent;

        /// <summary>
        /// Kept only for callers through the CallBacks property; nothing in this form reads it.
        /// </summary>
        private IRollingStockManagedCallBacks m_Callbacks;

        public TrainRollingStockSelector ()
        {
            InitializeComponent ();

            // A four-slot placeholder until WrapSetData supplies the real libraries.
            m_RSL = new RollingStockLib[4];

            // The type filter can be used only while the Type box is ticked, and the box starts
            // unticked.
            this.FilterCKLB.Enabled = this.TypeCKB.Checked;

            // Tag 0 stands for unlocked and 1 for locked. The lock pictures read this tag to
            // choose their image.
            this.MfrLockPB.Tag = 0;
            this.MdlLockPB.Tag = 0;

            Utility.SetLockUnlockImage (this.MfrLockPB);
            Utility.SetLockUnlockImage (this.MdlLockPB);
        }

        /***************************************************/
        // public properties
        /***************************************************/
        public IRollingStockManagedCallBacks CallBacks
        {
            get { return m_Callbacks; }
            set { m_Callbacks = value; }
        }

        /***************************************************/
        // public methods
        /***************************************************/
        public void WrapSetData (RollingStockLib[] RSL, bool IsDefaultAnsi)
        {
            // The array is kept by reference, so the edits made here show up in the caller's array
            // as well. This must run before the form loads, because Load reads the entries.
            m_RSL = RSL;
            m_IsDefaultAnsi = IsDefaultAnsi;
        }

        public void WrapGetData (out RollingStockLib[] RSL)
        {
            // Returns the same array reference, holding every in-place edit.
            RSL = m_RSL;
        }

        /***************************************************/
        // event handlers
        /***************************************************/
        private void TrainRollingStockSelector_Load (object sender,
            EventArgs e)
        {
            // Load always opens on an AC library; only the standard depends on the default.
            ANSIAC RslNdx = ANSIAC.ANSI_AC;

            if (!m_IsDefaultAnsi)
            {
                RslNdx = ANSIAC.NOTANSI_AC;
            }

            MfrAndModelsToForm ((int)RslNdx, -1, -1);
        }

        /// <summary>
        /// Rebuilds both lists from one library. A negative RslIndex keeps the library chosen by
        /// the radio buttons, and a non-negative one also moves the radio buttons to match. A
        /// negative MfrIndex selects the first manufacturer. MdlIndex is a row of the filtered
        /// model list, not a library index; when it is negative or past the last row, row 0 is
        /// selected.
        /// </summary>
        private void MfrAndModelsToForm (
            int RslIndex,
            int MfrIndex,
            int MdlIndex)
        {
            ManufacturersLB.Items.Clear ();
            ModelsLB.Items.Clear ();

            MdlTypeTB.Text = string.Empty;
            MdlRefTB.Text = string.Empty;

            int RslNdx;
            
            if (RslIndex < 0)
            {
                RslNdx = (int)GetCurrentAnsiAcNdx ();
            }
            else
            {
                RslNdx = RslIndex;
                // Passing an index sets the radio buttons directly from the enum value. After
                // that, GetCurrentAnsiAcNdx is expected to find that same slot, so slot N should
                // hold the library whose ansi and AC flags match enum value N.
                SetAnsiAcRBs ((ANSIAC)RslNdx);
            }

            this.MfrLockPB.Tag = 0;
            this.MdlLockPB.Tag = 0;

            // Both Edit buttons stay disabled when the library has no manufacturers. In that case
            // the lists stay empty and only the lock images are reset.
            MfrEditInfoBTN.Enabled = false;
            MdlEditInfoBTN.Enabled = false;

            if (m_RSL[RslNdx].mfrs.Count > 0)
            {
                MfrEditInfoBTN.Enabled = true;

                for (int i = 0; i < m_RSL[RslNdx].mfrs.Count; ++i)
                {
                    ManufacturersLB.Items.Insert (
                        i,
                        m_RSL[RslNdx].mfrs[i].name
                        );
                }

                // Without the flag, setting SelectedIndex would run
                // ManufacturersLBSelectedIndexChanged, which builds the model list a second time.
                // The loop below builds it here instead.
                m_NoEvent = true;

                if (MfrIndex >= 0)
                {
                    ManufacturersLB.SelectedIndex = MfrIndex;
                }
                else
                {
                    ManufacturersLB.SelectedIndex = 0;
                }

                m_NoEvent = false;

                MfrRefTB.Text = m_RSL[RslNdx].
                    mfrs[ManufacturersLB.SelectedIndex].reference;

                MfrLinkTB.Text = m_RSL[RslNdx].
                    mfrs[ManufacturersLB.SelectedIndex].link;

                // Models whose type is filtered out get no row. Each row that is added records its
                // position in mdls, so later lookups go through GetMdlNdxIntoRsl instead of using
                // the row number.
                for (int i = 0;
                     i < m_RSL[RslNdx].
                     mfrs[ManufacturersLB.SelectedIndex].mdls.Count;
                     ++i
                     )
                {
                    int Index;

                    Index = AddModelToLB (
                        m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].mdls[i].mdlName,
                        m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].mdls[i].type,
                        m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].mdls[i].typeInt);

                    if (Index >= 0)
                    {
                        ListBoxItem LBI = ModelsLB.Items[Index] as ListBoxItem;

                        LBI.ModelIndexIntoRsl = i;
                    }
                }

                // Both counts are checked because the filter can hide every model. In that case no
                // model is selected and the model text boxes stay empty.
                if (m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].mdls.Count > 0 &&
                    ModelsLB.Items.Count > 0)
                {
                    MdlEditInfoBTN.Enabled = true;

                    if (MdlIndex >= 0 &&
                        MdlIndex < ModelsLB.Items.Count)
                    {
                        ModelsLB.SelectedIndex = MdlIndex;
                    }
                    else
                    {
                        ModelsLB.SelectedIndex = 0;
                    }

                    MdlRefTB.Text =
                        m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].
                        mdls[GetMdlNdxIntoRsl (ModelsLB.SelectedIndex)].
                        reference;

                    MdlTypeTB.Text =
                        m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].
                        mdls[GetMdlNdxIntoRsl (ModelsLB.SelectedIndex)].
                        type;
                }

                this.MfrLockPB.Tag = 0;
                this.MdlLockPB.Tag = 0;

                if (m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].locked)
                {
                    this.MfrLockPB.Tag = 1;
                }
                // ModelsLB.SelectedIndex is checked again, since the block above selects a model
                // only when at least one row exists.
                if (m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].mdls.Count > 0 &&
                    ModelsLB.SelectedIndex >= 0 &&
                    m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].
                    mdls[GetMdlNdxIntoRsl (ModelsLB.SelectedIndex)].
                    locked)
                {
                    this.MdlLockPB.Tag = 1;
                }
            }

            Utility.SetLockUnlockImage (this.MfrLockPB);
            Utility.SetLockUnlockImage (this.MdlLockPB);
        }

        /// <summary>
        /// Finds the library whose flags match the radio buttons by searching, not by computing a
        /// slot from them. The slot returned is therefore whichever entry carries those flags,
        /// wherever it sits in the array.
        /// </summary>
        private ANSIAC GetCurrentAnsiAcNdx ()
        {
            int i = 0;

            for (; i < 4; ++i)
            {
                if (m_RSL[i].ansi == this.AnsiRB.Checked &&
                    m_RSL[i].AC == this.ACRB.Checked)
                {
                    break;
                }
            }

            return (ANSIAC)i;
        }

        /// <summary>
        /// Sets one button in each group; the group unchecks its partner. m_NoEvent keeps
        /// ACRB_CheckedChanged and AnsiRB_CheckedChanged from rebuilding in the middle of the
        /// caller's own rebuild.
        /// </summary>
        private void SetAnsiAcRBs (ANSIAC Index)
        {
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

        /// <summary>
        /// Works on the manufacturer object in the library itself. GetData writes the dialog's
        /// values straight into its fields, so Cancel leaves it untouched and OK updates it without
        /// another lookup.
        /// </summary>
        private void MfrEditInfoBTN_Click (object sender, System.EventArgs e)
        {
            if (this.ManufacturersLB.SelectedIndex < 0)
            {
                return;
            }

            int RslNdx = (int)GetCurrentAnsiAcNdx ();
            Manufacturer mfr = m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex];

            MfrAddEdit DlgMfr = new MfrAddEdit (
                false,
                mfr.name,
                mfr.reference,
                mfr.link,
                mfr.etapCreated,
                mfr.locked
                );

            // Names are passed in lower case so the dialog can compare new names against them. The
            // list still holds the current name.
            DlgMfr.ExistingNames = GetListBoxNames (this.ManufacturersLB);

            DlgMfr.Text = "Edit Manufacturer";

            if (DlgMfr.ShowDialog () == System.Windows.Forms.DialogResult.OK)
            {
                DlgMfr.GetData (
                    out mfr.name,
                    out mfr.reference,
                    out mfr.link,
                    out mfr.etapCreated,
                    out mfr.locked
                    );

                this.MfrRefTB.Text = mfr.reference;
                this.MfrLinkTB.Text = mfr.link;

                // Renaming the item raises the maker list's selection events, which would
                // rebuild the model list and lose the model selection.
                int MfrNdx = ManufacturersLB.SelectedIndex;
                m_NoEvent = true;
                ManufacturersLB.Items[MfrNdx] = mfr.name;
                m_NoEvent = false;
            }
        }

        /// <summary>
        /// Adds an empty manufacturer to the library selected by the radio buttons, and then
        /// selects it.
        /// </summary>
        private void MfrAddBTN_Click (object sender, System.EventArgs e)
        {
            string MfrName = string.Empty;
            string MfrRef = string.Empty;
            string MfrLink = string.Empty;

            int RslNdx = (int)GetCurrentAnsiAcNdx ();

            MfrAddEdit DlgMfr = new MfrAddEdit (
                    true,
                    MfrName,
                    MfrRef,
                    MfrLink,
                    false,
                    false
                    );

            DlgMfr.Text = "Add Manufacturer";

            DlgMfr.ExistingNames = GetListBoxNames (this.ManufacturersLB);

            if (DlgMfr.ShowDialog () == System.Windows.Forms.DialogResult.OK)
            {
                Manufacturer mfr = new Manufacturer ();

                DlgMfr.GetData (
                    out mfr.name,
                    out mfr.reference,
                    out mfr.link,
                    out mfr.etapCreated,
                    out mfr.locked
                    );

                MfrRefTB.Text = mfr.reference;
                MfrLinkTB.Text = mfr.link;

                // The manufacturer list is not sorted, so Add returns the last row. Its index
                // equals mfrs.Count, which makes Insert the same as an append and keeps list rows
                // and mfrs aligned.
                int Index = ManufacturersLB.Items.Add (mfr.name);

                // The library is updated before the selection changes. The selection handler that
                // runs next reads mfrs at the new index.
                m_RSL[RslNdx].mfrs.Insert (Index, mfr);

                // m_NoEvent is false here, so this runs ManufacturersLBSelectedIndexChanged, which
                // fills the reference fields and the model list for the new manufacturer.
                ManufacturersLB.SelectedIndex = Index;

                MfrEditInfoBTN.Enabled = true;

                this.MfrLockPB.Tag = 0;

                if (mfr.locked)
                {
                    this.MfrLockPB.Tag = 1;
                }

                Utility.SetLockUnlockImage (this.MfrLockPB);
            }
        }

        private void MfrDeleteBTN_Click (object sender, System.EventArgs e)
        {
            if (ManufacturersLB.SelectedIndex < 0)
            {
                return;
            }

            if (ConfirmBox ("Are you sure you want to delete this item?"))
            {
                // After removal the selection stays at the same row, moving back to the new last
                // row when the deleted one was last. When no manufacturers remain the index
                // becomes -1, and the rebuild then shows empty lists.
                int RslNdx = (int)GetCurrentAnsiAcNdx ();
                int MfrNdx = this.ManufacturersLB.SelectedIndex;

                Manufacturer mfr = m_RSL[RslNdx].mfrs[MfrNdx];

                for (int i = 0; i < mfr.mdls.Count (); ++i)
                {
                    mfr.DeleteModel (i);
                }

                m_RSL[RslNdx].mfrs.RemoveAt (MfrNdx);

                if (MfrNdx >= m_RSL[RslNdx].mfrs.Count ())
                {
                    MfrNdx = m_RSL[RslNdx].mfrs.Count () - 1;
                }

                MfrAndModelsToForm (RslNdx, MfrNdx, 0);
            }
        }

        /// <summary>
        /// Copies the selected manufacturer under a new name from the copy dialog. The copy is
        /// appended at the end of the library, and the lists are rebuilt with it selected.
        /// </summary>
        private void MfrCopyBTN_Click (object sender, System.EventArgs e)
        {
            if (this.ManufacturersLB.Items.Count > 0 &&
                this.ManufacturersLB.SelectedIndex >= 0)
            {
                MfrCopy DlgMfrC = new MfrCopy (this.ManufacturersLB.Items[this.ManufacturersLB.SelectedIndex].ToString ());

                DlgMfrC.Text = "Copy Library: Mfr";

                DlgMfrC.ExistingNames = GetListBoxNames (this.ManufacturersLB);

                if (DlgMfrC.ShowDialog () == System.Windows.Forms.DialogResult.OK)
                {
                    int RslNdx = (int)GetCurrentAnsiAcNdx ();
                    Manufacturer mfr = m_RSL[RslNdx].mfrs[this.ManufacturersLB.SelectedIndex];
                    Manufacturer copy = new Manufacturer ();

                    // Clone fills the new object from the selected one, and the name is then
                    // replaced so the two can be told apart in the list.
                    copy.Clone (mfr);
                    copy.name = DlgMfrC.CopyTo;
                    m_RSL[RslNdx].mfrs.Add (copy);

                    MfrAndModelsToForm (RslNdx, m_RSL[RslNdx].mfrs.Count - 1, 0);
                }
            }
        }

        /// <summary>
        /// The selected row is turned into a library index with GetMdlNdxIntoRsl before the model
        /// is read. With a filter on, row and library index can differ.
        /// </summary>
        private void MdlEditInfoBTN_Click (object sender, System.EventArgs e)
        {
            int mi = ManufacturersLB.SelectedIndex;

            if (mi < 0)
            {
                return;
            }

            if (ModelsLB.SelectedIndex < 0)
            {
                return;
            }

            int TempNdx = GetMdlNdxIntoRsl (ModelsLB.SelectedIndex);
            int RslNdx = (int)GetCurrentAnsiAcNdx ();
            Manufacturer mfr = m_RSL[RslNdx].mfrs[mi];
            Model mdl = mfr.mdls[TempNdx];

            ModelEditInfo DlgMdl = new ModelEditInfo (
                true,
                mfr.name,
                mdl.mdlName,
                mfr.locked,
                mdl.etapCreated,
                mdl.locked,
                mdl.reference,
                mdl.type,
                mdl.brand,
                mdl.link,
                mdl.descr,
                mdl.tractMotor,
                mdl.typeInt
                );

            DlgMdl.ExistingNames = GetListBoxNames (this.ModelsLB);

            // The document grid always has ten rows. The first ten of the model's documents are
            // shown, and any further rows stay blank.
            DlgMdl.DocumentDGV.Rows.Clear ();

            for (int i = 0; i < 10; ++i)
            {
                DlgMdl.DocumentDGV.Rows.Add ();

                if (i < mdl.docs.Count ())
                {
                    Documentation doc = mdl.docs[i];
                    DlgMdl.DocumentDGV[0, i].Value = doc.descr;
                    DlgMdl.DocumentDGV[1, i].Value = doc.fileType;
                }
            }

            if (DlgMdl.ShowDialog () == System.Windows.Forms.DialogResult.OK)
            {
                // The manufacturer's locked flag comes back from this dialog as well, so editing a
                // model can also change its manufacturer's lock.
                DlgMdl.GetData (
                    out mdl.mdlName,
                    out mfr.locked,
                    out mdl.etapCreated,
                    out mdl.locked,
                    out mdl.reference,
                    out mdl.typeInt,
                    out mdl.type,
                    out mdl.brand,
                    out mdl.link,
                    out mdl.descr,
                    out mdl.tractMotor
                    );

                // On OK the document list is replaced with exactly ten entries, one per grid row,
                // blank rows included.
                mdl.docs.Clear ();

                for (int i = 0; i < 10; ++i)
                {
                    Documentation newDoc = new Documentation ();
                    newDoc.descr = Utility.CellToString (
                        DlgMdl.DocumentDGV[0, i].Value
                        );

                    newDoc.fileType = Utility.CellToString (
                        DlgMdl.DocumentDGV[1, i].Value
                        );

                    mdl.docs.Add (newDoc);
                }

                this.MdlRefTB.Text = mdl.reference;
                this.MdlTypeTB.Text = mdl.type;
            }
        }

        private void MdlAddBTN_Click (object sender, System.EventArgs e)
        {
            AddModel ();
        }

        /// <summary>
        /// Adds a new model to the selected manufacturer. The model is stored in the library even
        /// when the active filter gives it no row in the list.
        /// </summary>
        private void AddModel ()
        {
            if (ManufacturersLB.SelectedIndex < 0)
            {
                return;
            }

            int RslNdx = (int)GetCurrentAnsiAcNdx ();
            Manufacturer mfr = m_RSL[RslNdx].mfrs[this.ManufacturersLB.SelectedIndex];
            Model mdl = new Model ();

            ModelEditInfo DlgMdl = new ModelEditInfo (
                false,
                mfr.name,
                string.Empty,
                mfr.locked,
                mdl.etapCreated,
                false,
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                false,
                0
                );

            DlgMdl.DocumentDGV.Rows.Clear ();

            for (int i = 0; i < 10; ++i)
            {
                DlgMdl.DocumentDGV.Rows.Add ();
            }

            DlgMdl.ExistingNames = GetListBoxNames (this.ModelsLB);

            if (DlgMdl.ShowDialog () == System.Windows.Forms.DialogResult.OK)
            {
                DlgMdl.GetData (
                    out mdl.mdlName,
                    out mfr.locked,
                    out mdl.etapCreated,
                    out mdl.locked,
                    out mdl.reference,
                    out mdl.typeInt,
                    out mdl.type,
                    out mdl.brand,
                    out mdl.link,
                    out mdl.descr,
                    out mdl.tractMotor
                    );

                mdl.docs.Clear ();

                for (int i = 0; i < 10; ++i)
                {
                    Documentation newDoc = new Documentation ();
                    newDoc.descr = Utility.CellToString (
                        DlgMdl.DocumentDGV[0, i].Value
                        );

                    newDoc.fileType = Utility.CellToString (
                        DlgMdl.DocumentDGV[1, i].Value
                        );

                    mdl.docs.Add (newDoc);
                }

                MdlRefTB.Text = mdl.reference;
                MdlTypeTB.Text = mdl.type;

                // The model is appended, so its library index is mdls.Count - 1. That index is
                // recorded on its list row below.
                m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].mdls.Add (mdl);

                // need to add to the lb only if it meets the filter criteria
                int Idx;

                Idx = AddModelToLB (mdl.mdlName, mdl.type, mdl.typeInt);

                // A negative Idx means the type filter hid the model. The selection then stays
                // where it was, while the reference fields above already show the new model.
                if (Idx >= 0)
                {
                    ListBoxItem LBI = ModelsLB.Items[Idx] as ListBoxItem;

                    LBI.ModelIndexIntoRsl = m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].mdls.Count () - 1;

                    ModelsLB.SelectedIndex = Idx;
                }

                MdlEditInfoBTN.Enabled = true;

                this.MdlLockPB.Tag = 0;

                if (mdl.locked)
                {
                    this.MdlLockPB.Tag = 1;
                }

                Utility.SetLockUnlockImage (this.MdlLockPB);
            }
        }

        /// <summary>
        /// Deletes the model behind the selected row. The row is first turned into a library index,
        /// so the right model is removed even while filtered.
        /// </summary>
        private void MdlDeleteBTN_Click (object sender, System.EventArgs e)
        {
            if (ManufacturersLB.SelectedIndex < 0 ||
                ModelsLB.SelectedIndex < 0)
            {
                return;
            }

            bool ok = ConfirmBox ("Are you sure you want to delete this item?");

            if (!ok)
            {
                return;
            }

            int RslNdx = (int)GetCurrentAnsiAcNdx ();
            int lbNdx = this.ModelsLB.SelectedIndex;
            Manufacturer mfr = m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex];

            lbNdx = GetMdlNdxIntoRsl (lbNdx);

            if (lbNdx >= 0)
            {
                mfr.DeleteModel (lbNdx);

                if (lbNdx >= mfr.mdls.Count)
                {
                    lbNdx = mfr.mdls.Count - 1;
                }

                // Passes the last library index as a list row. When filtering leaves fewer rows
                // than that, MfrAndModelsToForm falls back to row 0.
                MfrAndModelsToForm (RslNdx, ManufacturersLB.SelectedIndex, mfr.mdls.Count - 1);
            }

            return;
        }

        private void MdlCopyBTN_Click (object sender, System.EventArgs e)
        {
            ModelCopy ();
        }

        /// <summary>
        /// Copies the selected model under a name taken from the manufacturer copy dialog. The copy
        /// is appended to the same manufacturer, and the list is rebuilt asking for its last
        /// library index as the row.
        /// </summary>
        private void ModelCopy ()
        {
            if (ModelsLB.SelectedIndex >= 0 &&
                ModelsLB.SelectedIndex < ModelsLB.Items.Count)
            {
                MfrCopy DlgMfrC = new MfrCopy (ModelsLB.Items[ModelsLB.SelectedIndex].ToString ());

                DlgMfrC.Text = "Copy Library: Model";

                DlgMfrC.ExistingNames = GetListBoxNames (this.ModelsLB);

                if (DlgMfrC.ShowDialog () == System.Windows.Forms.DialogResult.OK)
                {
                    int RslNdx = (int)GetCurrentAnsiAcNdx ();
                    Manufacturer mfr = m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex];
                    Model mdl = mfr.mdls[GetMdlNdxIntoRsl (ModelsLB.SelectedIndex)];
                    Model copy = new Model ();

                    copy.Clone (mdl);
                    copy.mdlName = DlgMfrC.CopyTo;
                    m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].mdls.Add (copy);

                    MfrAndModelsToForm (RslNdx, ManufacturersLB.SelectedIndex,
                        m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].mdls.Count - 1
                        );
                }
            }
        }

        /// <summary>
        /// The parameters dialog gets the selected model and the current ANSI and AC choice. On OK,
        /// the model it returns is stored back in the same slot of mdls.
        /// </summary>
        private void EditParamsBTN_Click (object sender, System.EventArgs e)
        {
            if (ManufacturersLB.SelectedIndex >= 0 &&
                ModelsLB.SelectedIndex >= 0 &&
                ModelsLB.SelectedIndex < ModelsLB.Items.Count)
            {
                int RslNdx = (int)GetCurrentAnsiAcNdx ();
                Model mdl = m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].
                    mdls[GetMdlNdxIntoRsl (ModelsLB.SelectedIndex)];

                EditParameters DlgParams = new EditParameters (mdl,
                    AnsiRB.Checked, ACRB.Checked
                    );

                if (DlgParams.ShowDialog () == DialogResult.OK)
                {
                    DlgParams.GetData (out mdl);

                    m_RSL[RslNdx].mfrs[ManufacturersLB.SelectedIndex].
                        mdls[GetMdlNdxIntoRsl (ModelsLB.SelectedIndex)] = mdl;
                }
            }
        }

        private void HelpBTN_Click (object sender, System.EventArgs e)
        {
        }

        private void CloseBTN_Click (object sender, System.EventArgs e)
        {
            // Setting DialogResult closes a modally shown form and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// True only when the user answers Yes.
        /// </summary>
        private bool ConfirmBox (string Question)
        {
            return MessageBox.Show (Question, "Please Confirm",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question
                ) == DialogResult.Yes;
        }

        /// <summary>
        /// Unticking Type clears every filter check and then rebuilds the model list unfiltered.
        /// Ticking it only enables the filter list.
        /// </summary>
        private void TypeCKB_CheckedChanged (object sender, System.EventArgs e)
        {
            this.FilterCKLB.Enabled = this.TypeCKB.Checked;

            if (!this.TypeCKB.Checked)
            {
                foreach (int i in this.FilterCKLB.CheckedIndices)
                {
                    FilterCKLB.SetItemCheckState (i, CheckState.Unchecked);
                }

                ManufacturersLBSelectedIndexChanged ();
            }
        }

        private void ManufacturersLB_SelectedIndexChanged (object sender,
            EventArgs e)
        {
            ManufacturersLBSelectedIndexChanged ();
        }

        /// <summary>
        /// Rebuilds the model list and the reference fields for the selected manufacturer in the
        /// current library. The first visible model is selected, and both lock images are reset
        /// from the stored flags. It returns early while m_NoEvent is set or when no manufacturer
        /// is selected.
        /// </summary>
        private void ManufacturersLBSelectedIndexChanged ()
        {
            if (m_NoEvent)
            {
                return;
            }

            int MfrIndex = this.ManufacturersLB.SelectedIndex;

            if (MfrIndex < 0)
            {
                return;
            }

            int RslNdx = (int)GetCurrentAnsiAcNdx ();
            Manufacturer mfr = m_RSL[RslNdx].mfrs[MfrIndex];

            MfrRefTB.Text = mfr.reference;
            MfrLinkTB.Text = mfr.link;

            this.ModelsLB.Items.Clear ();

            this.MfrLockPB.Tag = 0;
            this.MdlLockPB.Tag = 0;
            this.MdlRefTB.Text = string.Empty;
            this.MdlTypeTB.Text = string.Empty;

            if (mfr.locked)
            {
                this.MfrLockPB.Tag = 1;
            }

            // Example: with models A (Locomotive), B (Coach) and C (Locomotive), and only
            // Locomotive checked, rows 0 and 1 show A and C and record library indexes 0 and 2.
            for (int i = 0; i < m_RSL[RslNdx].mfrs[MfrIndex].mdls.Count; ++i)
            {
                int Index;

                Index = AddModelToLB (
                    m_RSL[RslNdx].mfrs[MfrIndex].mdls[i].mdlName,
                    m_RSL[RslNdx].mfrs[MfrIndex].mdls[i].type,
                    m_RSL[RslNdx].mfrs[MfrIndex].mdls[i].typeInt);

                if (Index >= 0)
                {
                    ListBoxItem LBI = ModelsLB.Items[Index] as ListBoxItem;

                    LBI.ModelIndexIntoRsl = i;
                }
            }

            if (m_RSL[RslNdx].mfrs[MfrIndex].mdls.Count > 0 &&
                ModelsLB.Items.Count > 0)
            {
                // Setting the selection also runs ModelsLB_SelectedIndexChanged, which does not
                // check m_NoEvent. The lines below set the same fields again.
                ModelsLB.SelectedIndex = 0;

                MdlRefTB.Text =
                    m_RSL[RslNdx].mfrs[MfrIndex].mdls[GetMdlNdxIntoRsl (ModelsLB.SelectedIndex)].
                    reference;

                MdlTypeTB.Text =
                    m_RSL[RslNdx].mfrs[MfrIndex].mdls[GetMdlNdxIntoRsl (ModelsLB.SelectedIndex)].
                    type;

                if (m_RSL[RslNdx].mfrs[MfrIndex].
                    mdls[GetMdlNdxIntoRsl (ModelsLB.SelectedIndex)].locked)
                {
                    this.MdlLockPB.Tag = 1;
                }
            }

            Utility.SetLockUnlockImage (this.MfrLockPB);
            Utility.SetLockUnlockImage (this.MdlLockPB);
        }

        /// <summary>
        /// Returns the new row's index, or -1 when the filter hides the type. The caller must set
        /// ModelIndexIntoRsl on the returned row.
        /// </summary>
        private int AddModelToLB (
            string ModelName,
            string Type,
            int TypeInt)
        {
            int Index = -1;

            if (CanAddModelToLB (Type, TypeInt))
            {
                ListBoxItem LBI = new ListBoxItem ();

                LBI.Text = ModelName;

                Index = ModelsLB.Items.Add (LBI);
            }

            return Index;
        }

        /// <summary>
        /// Maps a visible row to its index in the manufacturer's mdls. A row outside the list gives
        /// -1.
        /// </summary>
        private int GetMdlNdxIntoRsl (int Selected)
        {
            if (Selected >= 0 &&
                Selected < ModelsLB.Items.Count)
            {
                ListBoxItem LBI = ModelsLB.Items[Selected] as ListBoxItem;

                return LBI.ModelIndexIntoRsl;
            }

            return -1;
        }

        /// <summary>
        /// A model passes when nothing in the filter is checked, or when the filter row numbered
        /// typeInt is checked.
        /// </summary>
        private bool CanAddModelToLB (string Type, int TypeInt)
        {
            int Count = 0;

            Type = Type.Trim ().ToUpper ();

            foreach (int i in FilterCKLB.CheckedIndices)
            {
                ++Count;
            }

            // no check marks are checked so
            // everything is allowed
            if (Count == 0)
            {
                return true;
            }

            // value is same as list box index
            if (FilterCKLB.GetItemChecked (TypeInt))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only ACRB has a handler. Because the AC and DC buttons share a group, picking DC also
        /// unchecks ACRB and ends up here. The -1 arguments keep the library chosen by the radio
        /// buttons and select the first manufacturer and model.
        /// </summary>
        private void ACRB_CheckedChanged (object sender, EventArgs e)
        {
            if (m_NoEvent)
            {
                return;
            }

            MfrAndModelsToForm (-1, -1, -1);
        }

        /// <summary>
        /// Only AnsiRB has a handler. Picking IEC unchecks AnsiRB, so both choices trigger the same
        /// rebuild.
        /// </summary>
        private void AnsiRB_CheckedChanged (object sender, EventArgs e)
        {
            if (m_NoEvent)
            {
                return;
            }

            MfrAndModelsToForm (-1, -1, -1);
        }

        /// <summary>
        /// Updates only the model reference, type and lock image. The manufacturer fields and the
        /// model list are left alone.
        /// </summary>
        private void ModelsLB_SelectedIndexChanged (object sender, EventArgs e)
        {
            int RslNdx = (int)GetCurrentAnsiAcNdx ();
            int MfrIndex = ManufacturersLB.SelectedIndex;
            int MdlIndex = ModelsLB.SelectedIndex;

            if (MfrIndex < 0 || MdlIndex < 0)
            {
                return;
            }

            MdlIndex = GetMdlNdxIntoRsl (MdlIndex);

            if (MdlIndex >= 0)
            {
                MdlRefTB.Text = m_RSL[RslNdx].mfrs[MfrIndex].mdls[MdlIndex].reference;
                MdlTypeTB.Text = m_RSL[RslNdx].mfrs[MfrIndex].mdls[MdlIndex].type;

                this.MdlLockPB.Tag = 0;

                if (m_RSL[RslNdx].mfrs[MfrIndex].mdls[MdlIndex].locked)
                {
                    this.MdlLockPB.Tag = 1;
                }

                Utility.SetLockUnlockImage (this.MdlLockPB);
            }

            return;
        }

        private void FilterCKLB_ItemCheck (object sender,
            ItemCheckEventArgs e)
        {
            // The rebuild is posted so it runs after the new check state is applied.
            if (this.IsHandleCreated)
            {
                // BeginInvoke needs a window handle, so checks made before the form is shown start
                // no rebuild.
                this.BeginInvoke ((MethodInvoker)ManufacturersLBSelectedIndexChanged);
            }
        }

        /// <summary>
        /// Changing the highlighted filter row also rebuilds the model list, whether or not a check
        /// changed.
        /// </summary>
        private void FilterCKLB_SelectedIndexChanged (object sender, EventArgs e)
        {
            ManufacturersLBSelectedIndexChanged ();
        }

        private void FilterCKLB_SelectedValueChanged (object sender, EventArgs e)
        {
            ManufacturersLBSelectedIndexChanged ();
        }

        // returns a lower case hashset of list box names
        private HashSet<string> GetListBoxNames (ListBox box)
        {
            // Returns an empty set when the list box or its items are null. Duplicate names that
            // differ only in case fold into one entry.
            HashSet<string> retVal = new HashSet<string>();

            if (box != null && box.Items != null)
            {
                foreach (object obj in box.Items)
                {
                    retVal.Add (obj.ToString ().ToLower ());
                }
            }

            return retVal;
        }
    }
}
