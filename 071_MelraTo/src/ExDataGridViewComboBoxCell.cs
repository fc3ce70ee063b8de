/*
 * A combo-box grid cell that edits through ExDataGridViewComboBoxEditingControl, with empty setup
 * and release hooks placed in the usual dispose pattern.
 */
#define USE_TRANSLATE
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using RenvaRex;


namespace MelraTo
{
    public class ExDataGridViewComboBoxCell : DataGridViewComboBoxCell
    {
        public ExDataGridViewComboBoxCell()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The base clone creates an instance of the runtime type, so the cast holds for this
        /// class.
        /// </summary>
        public override object Clone()
        {
            return ((ExDataGridViewComboBoxCell)base.Clone());
        }

        public override Type EditType
        {
            get
            {
                return typeof(ExDataGridViewComboBoxEditingControl);
            }
        }

        void ReleaseResources()
        {
        }

        /// <summary>
        /// Overrides without calling the base handler, so the base mouse-down handling does not run
        /// for this cell.
        /// </summary>
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            bool m_bReadOnly = this.ReadOnly;
        }

        void InitializeComponent()
        {
        }

        /// <summary>
        /// The finally block makes sure the base dispose runs even if the release hook throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
