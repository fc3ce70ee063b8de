/*
 * Defining DEBUG keeps the Debug.Print call compiled in every build. The combo-box editor passes
 * each typed character to its ExDataGridView and drops any character the grid changes. When focus
 * leaves for a control other than the grid after an edit, it reports the column, row and formatted
 * value to the grid. Both paths cast the host to ExDataGridView, so the editor works only inside
 * that grid.
 */
#define DEBUG
using System;
using System.Windows.Forms;

namespace MelraTo
{
    public class ExDataGridViewComboBoxEditingControl : DataGridViewComboBoxEditingControl
    {
        public ExDataGridViewComboBoxEditingControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            if (m.Msg == 0x0102 || m.Msg == 0x0106) // WM_CHAR && WM_IMECHAR
            {
                // The cast throws if the editor is hosted in a plain DataGridView.
                ExDataGridView dataGridView = (ExDataGridView)EditingControlDataGridView;

                // The message parameter carries the character code.
                KeyPressEventArgs kpe = new KeyPressEventArgs((char)m.WParam.ToInt32());
                char theChar = kpe.KeyChar;

                System.Diagnostics.Debug.Print("Control_KeyPress {0}", theChar);

                // Returning true consumes the message. If the grid answers 'x' with any other
                // character, neither 'x' nor the replacement is inserted.
                if (dataGridView.OnEditKeyPress(theChar) != theChar)
                {
                    return true;
                }
            }
            return base.ProcessKeyEventArgs(ref m);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            ExDataGridView dataGridView = (ExDataGridView)EditingControlDataGridView;
            if (dataGridView.IsCurrentCellInEditMode && EditingControlValueChanged)
            {
                // When focus moves into the grid itself, nothing is reported here. Only focus
                // leaving to another control passes the pending value on.
                if (!dataGridView.Focused)
                {
                    ExDataGridViewCellValidatingEventArgs ex = 
                        new ExDataGridViewCellValidatingEventArgs(dataGridView.CurrentCell.ColumnIndex,
                                                                  EditingControlRowIndex,
                                                                  this.EditingControlFormattedValue);
                    dataGridView.OnEditingControlLostFocusByExternal(ex);
                }
            }
        }
    }
}
