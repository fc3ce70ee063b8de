// The console-control dialog (absent from the module's files): one row a client console, its machine
// name and number and its six light states; when editing is allowed, a changed state goes to
// IConsoleInfoInterface.SetConsoleState.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TALROREN
{
    public class ConsoleControlDialog : Form
    {
        private static readonly string[] LightNames = { "Remote open", "On target", "Fault", "Remote ready", "Normal home", "Local ready" };
        private readonly DataGridView m_grid = new DataGridView();
        private readonly TypeConverter m_converter = TypeDescriptor.GetConverter(typeof(ConsoleStateEnum_CLR));
        private IConsoleInfoInterface m_info;
        private IntPtr m_helpInterface;
        private bool m_canEdit;
        private bool m_filling;

        public ConsoleControlDialog()
        {
            Text = "Console Control";
            Width = 760;
            Height = 320;
            m_grid.Dock = DockStyle.Fill;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.RowHeadersVisible = false;
            m_grid.Columns.Add("Machine", "Machine");
            m_grid.Columns.Add("Console", "Console");
            foreach (string light in LightNames)
            {
                DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
                column.HeaderText = light;
                foreach (object state in m_converter.GetStandardValues())
                    column.Items.Add(m_converter.ConvertTo(state, typeof(string)));
                m_grid.Columns.Add(column);
            }
            m_grid.CellValueChanged += OnCellValueChanged;
            Button close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(m_grid);
            Controls.Add(close);
            AcceptButton = close;
            Load += (s, e) => Fill();
        }

        public unsafe void HelpInterface(IOTIHelpInterface* helpInterface)
        {
            m_helpInterface = (IntPtr)helpInterface;
        }

        public void HelpInterface(IntPtr helpInterface)
        {
            m_helpInterface = helpInterface;
        }

        public void CanEdit(bool canEdit)
        {
            m_canEdit = canEdit;
        }

        public void ConsoleInfoInterface(IConsoleInfoInterface info)
        {
            m_info = info;
        }

        /// <summary>Lists the clients: machine, console number and the six light states by name.</summary>
        public void Fill()
        {
            m_filling = true;
            m_grid.Rows.Clear();
            int count = m_info == null ? 0 : m_info.NumClients();
            for (int client = 0; client < count; client++)
            {
                object[] cells = new object[2 + LightNames.Length];
                cells[0] = m_info.GetMachineName(client);
                cells[1] = m_info.GetConsoleNumber(client);
                for (int light = 0; light < LightNames.Length; light++)
                    cells[2 + light] = m_converter.ConvertTo(m_info.GetConsoleState(client, light), typeof(string));
                m_grid.Rows.Add(cells);
            }
            foreach (DataGridViewColumn column in m_grid.Columns)
                column.ReadOnly = !m_canEdit || column.Index < 2;
            m_filling = false;
        }

        /// <summary>The grid, for the host's look at what is shown.</summary>
        public DataGridView Grid
        {
            get { return m_grid; }
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (m_filling || m_info == null || !m_canEdit || e.RowIndex < 0 || e.ColumnIndex < 2)
                return;
            object text = m_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            m_info.SetConsoleState(e.RowIndex, e.ColumnIndex - 2, (ConsoleStateEnum_CLR)m_converter.ConvertFrom(text));
        }
    }
}
