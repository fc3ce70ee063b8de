/*
 * A user control that hosts one VFDStartingFrequency grid docked to fill its whole area. Each time
 * the control is rescaled, it multiplies the new factor into a stored scale factor, sizes the grid
 * from that value and sets the grid's columns to fill its width.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelraTo
{
    public class VFDStartFreqCtrl : UserControl
    {
        /// <summary>
        /// If InitializeComponent or the column scaling throws, the control is disposed and the
        /// exception is rethrown, so a half-built control is not left alive.
        /// </summary>
        public VFDStartFreqCtrl()
        {
            try
            {
                InitializeComponent();

                vfdStartingFrequency1.ScaleColumnsRows(m_ScaleFactor);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for the Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vfdStartingFrequency1 = new VFDStartingFrequency();
            ((System.ComponentModel.ISupportInitialize)(this.vfdStartingFrequency1)).BeginInit();
            this.SuspendLayout();
            // 
            // vfdStartingFrequency1
            // 
            this.vfdStartingFrequency1.AllowUserToAddRows = false;
            this.vfdStartingFrequency1.AllowUserToDeleteRows = false;
            this.vfdStartingFrequency1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.vfdStartingFrequency1.ColumnsLayout = "END";
            this.vfdStartingFrequency1.CurMelnetor = -1;
            this.vfdStartingFrequency1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vfdStartingFrequency1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.vfdStartingFrequency1.FilteringEnabled = false;
            this.vfdStartingFrequency1.Fixed = true;
            this.vfdStartingFrequency1.Location = new System.Drawing.Point(0, 0);
            this.vfdStartingFrequency1.Modified = false;
            this.vfdStartingFrequency1.MultiSelect = false;
            this.vfdStartingFrequency1.Name = "vfdStartingFrequency1";
            this.vfdStartingFrequency1.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.vfdStartingFrequency1.RowHeadersWidth = 20;
            this.vfdStartingFrequency1.Size = new System.Drawing.Size(383, 219);
            this.vfdStartingFrequency1.TabIndex = 0;
            this.vfdStartingFrequency1.VerifyColor = System.Drawing.Color.Red;
            // 
            // VFDStartFreqCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.vfdStartingFrequency1);
            this.Name = "VFDStartFreqCtrl";
            this.Size = new System.Drawing.Size(383, 219);
            ((System.ComponentModel.ISupportInitialize)(this.vfdStartingFrequency1)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion
       
        /// <summary>
        /// The base scaling runs first. The stored factor starts at zero, so the first call treats
        /// it as 1×1, and after that each factor is multiplied into the running total. For example,
        /// calls with 1.25 and then 1.2 give a stored width factor of 1.5.
        /// </summary>
        protected override void ScaleControl( SizeF factor, BoundsSpecified specified )
        {
            base.ScaleControl( factor, specified );

            if( m_ScaleFactor.Width == 0 || m_ScaleFactor.Height == 0 )
            {
                m_ScaleFactor = new SizeF( 1, 1 );
            }

            double fHeight = m_ScaleFactor.Height;
            double fWidth = m_ScaleFactor.Width;

            m_ScaleFactor = new SizeF( ( float )( factor.Width * fWidth ),
                                        ( float )( factor.Height * fHeight ) );

            for( int i = 0; i <= vfdStartingFrequency1.ColumnCount; i++ )
            {
                double w = m_ScaleFactor.Width;
                vfdStartingFrequency1.Width = ( int )( factor.Width  * w );
            }

            vfdStartingFrequency1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        #region Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            try
            {
                if( disposing )
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose( disposing );
            }
        }

        #endregion

        public VFDStartingFrequency vfdStartingFrequency1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// A running product of every scale factor seen by ScaleControl. It stays zero until the
        /// first call.
        /// </summary>
        protected SizeF m_ScaleFactor;
    }
}
