/*
 * Handles the database and OPC UA certificate pages of the configuration form. Browse buttons copy
 * a chosen folder or command into their edit boxes. SQL helpers build a connection string from a
 * config template, ask a server for a database's data path, and empty or drop a fixed list of
 * date-named databases. Service install, service removal and DCOM buttons save the current page
 * into currentConfigState and then hand it to ConfigFileUpdate. The OPC UA part binds OPCUAData
 * rows to a grid through uaBinding, so InitializeOpcUATab must run before ResetColor and the grid
 * handlers. The certificate buttons act on bound rows, then refresh the bindings and repaint the
 * first two rows grey.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;
using Microsoft.Win32;
using System.Configuration;
using System.Data.SqlClient;
using SelriRel;
using System.Net;

namespace ETConfig
{
    public partial class Form1 : Form, IMessageSink
    {
        // These functions update the field with the user specified Folder or File.
        // Currently used for Mongo but is generic.
        //---------------------------------------------------------------------------------
        private void buttonBrowseMongoBinariesFiles_Click(object sender, EventArgs e)
        {
            // The current text is passed in and the returned string replaces it, so the box holds
            // whatever browseForFolder returns.
            buttonEdit_MongoBinariesFolder.Text = browseForFolder(buttonEdit_MongoBinariesFolder.Text);
        }

        //---------------------------------------------------------------------
        private void buttonBrowseMirrorActivate_Click(object sender, EventArgs e)
        {
            // Same pattern as the folder browser, but browseForCommand is used. The mirror and
            // remote link handlers differ only in which edit box they fill.
            buttonEditMirrorActivate.Text = browseForCommand(buttonEditMirrorActivate.Text);
        }

        //---------------------------------------------------------------------------------
        private void buttonBrowseMirrorDeactivate_Click(object sender, EventArgs e)
        {
            buttonEditMirrorDeactivate.Text = browseForCommand(buttonEditMirrorDeactivate.Text);
        }

        //---------------------------------------------------------------------------------
        private void buttonBrowseRemoteLink_Click(object sender, EventArgs e)
        {
            buttonEditRemoteLink.Text = browseForCommand(buttonEditRemoteLink.Text);
        }

        //---------------------------------------------------------------------------------
        private void buttonBrowseMirrorChanged_Click(object sender, EventArgs e)
        {
            buttonEditMirrorChanged.Text = browseForCommand(buttonEditMirrorChanged.Text);
        }


        //---------------------------------------------------------------------------------
        // Returns a connection string for the specified SQL Server instance.
        private string MakeConnectionString(string serverInstance)
        {
            // ConfigFileUpdate is built around this form here only to reach SubstituteServerName.
            ConfigFileUpdate fileup = new ConfigFileUpdate(this);

            // The template comes from the DefaultConnString setting. The built-in fallback has an
            // empty server entry, which the next step fills in.
            string connectionString = GetConfigValue("DefaultConnString", @"server=;database=RalmeRix;Integrated Security=true");
            // The instance name goes to SubstituteServerName, and its result is the string
            // returned to callers such as GetSqlConnection.
            connectionString = fileup.SubstituteServerName(connectionString, serverInstance);
            return connectionString;
        }

        //---------------------------------------------------------------------------------
        private void buttonAutoCheckPBSqlDataPath_Click(object sender, EventArgs e)
        {
            // dataPath doubles as the error text. It stays null on success and holds a message on
            // any failure, and the reporting block at the end branches on that.
            string dataPath = null;
            string strPathToOtiNgDat = string.Empty;
            // The Playback instance is read straight from the combo box text, not from the
            // numbered snapshot combos used by GetSqlServerName.
            string serverInstance = comboPBDBServer.Text;
            try
            {
                if (string.IsNullOrEmpty(serverInstance))
                {
                    // An empty instance is reported as an error without any connection attempt.
                    dataPath = "Must set database instance for Playback Server";
                }
                else
                {
                    string connString = MakeConnectionString(serverInstance);
                    SqlConnection connection = JalroRen.SQLUtils.CreateDbConnection(connString, null);
                    System.IO.StringWriter outmsg = new System.IO.StringWriter();
                    // CalculateSQLDataPath is asked about the PSMSPlayback database and writes
                    // diagnostics to outmsg. An empty result is treated as failure, and that text
                    // becomes the error.
                    strPathToOtiNgDat = JalroRen.SQLUtils.CalculateSQLDataPath(connection, "PSMSPlayback", outmsg);
                    if (!string.IsNullOrEmpty(strPathToOtiNgDat))
                    {
                        // Save to playback database path edit box
                        if (((Button)sender).Name == "buttonAutoCheckPBSqlLogsDataPath")
                        {
                            // The logs-path button and the data-path button share this handler.
                            // The sender's Name picks which edit box receives the path.
                            buttonEditPBSqlLogsDataPath.Text = strPathToOtiNgDat;
                        }
                        else
                        {
                            buttonEditPBSqlDataPath.Text = strPathToOtiNgDat;
                        }
                    }
                    else
                    {
                        dataPath = outmsg.ToString();
                    }
                }
            }
            catch (Exception except)
            {
                // Connection and query exceptions are caught, so their message is shown in the log
                // instead of escaping the click handler.
                dataPath = except.Message;
            }

            string strMsg = "";
            string strSuccMsg = "";
            // The same Name test picks the wording of the log messages, so both buttons report
            // through one block.
            if (((Button)sender).Name == "buttonAutoCheckPBSqlLogsDataPath")
            {
                strMsg = string.Format("Error determining PB database logs path for '{0}':", serverInstance);
                strSuccMsg = string.Format("PB Database logs path for {0} set to:", serverInstance);
            }
            else
            {
                strMsg = string.Format("Error determining PB database path for '{0}':", serverInstance);
                strSuccMsg = string.Format("PB Database path for {0} set to:", serverInstance);
            }

            if (dataPath != null)
            {
                // The log is cleared first so only this check's result is shown. A failure adds a
                // hint naming the instance plus the collected error text.
                msgSink.ClearMessageLog();
                msgSink.AddMessageToLog(strMsg);
                msgSink.AddMessageToLog(string.Format("Please make sure '{0}' is correct and can be connected to.", serverInstance));
                msgSink.AddMessageToLog(dataPath);
            }
            else
            {
                msgSink.ClearMessageLog();
                msgSink.AddMessageToLog(strSuccMsg);
                msgSink.AddMessageToLog(strPathToOtiNgDat);
            }
        }

        //---------------------------------------------------------------------------------
        private string GetSqlServerName()
        {
            // The spinner value picks which snapshot combo to read. Numbers outside 1..MaxServers
            // fall back to 1, so 0 or MaxServers+1 both read arraySnapshotCombos[0].
            int serverNumber = System.Decimal.ToInt32(numericUpDownServerNum.Value);
            if (serverNumber > ConfigState.MaxServers || serverNumber < 1)
            {
                serverNumber = 1;
            }
            // Server numbers start at 1 but the combo array starts at 0, hence the minus one.
            return arraySnapshotCombos[serverNumber - 1].Text;
        }


        //---------------------------------------------------------------------------------
        private SqlConnection GetSqlConnection(string server)
        {
            SqlConnection connection = null;

            // A blank name is rejected before a connection string is built. Callers that catch
            // exceptions show this message in their log.
            if (String.IsNullOrEmpty(server))
            {
                throw new ArgumentException(String.Format("Server name cannot be blank"));
            }

            string connString = MakeConnectionString(server);
            connection = JalroRen.SQLUtils.CreateDbConnection(connString, null);
            return connection;
        }

        //---------------------------------------------------------------------------------
        private void buttonAutoCheckSqlDataPath_Click(object sender, EventArgs e)
        {
            string dataPath = null;
            string strPathToOtiNgDat = string.Empty;
            // The instance comes from the snapshot combo chosen by the server number spinner, so
            // changing the spinner changes which server is checked.
            string serverInstance = GetSqlServerName();
            try
            {
                // GetSqlConnection throws on a blank server name, which lands in the catch below
                // and is reported as the error.
                SqlConnection connection = GetSqlConnection(serverInstance);

                System.IO.StringWriter outmsg = new System.IO.StringWriter();
                // Same lookup as the Playback handler, but for the ETSnapshot database.
                strPathToOtiNgDat = JalroRen.SQLUtils.CalculateSQLDataPath(connection, "ETSnapshot", outmsg);
                if (!string.IsNullOrEmpty(strPathToOtiNgDat))
                {
                    // Save to OPCAR database path edit box
                    if (((Button)sender).Name == "buttonAutoCheckSqlLogsDataPath")
                    {
                        // The logs-path and data-path buttons share this handler and are told
                        // apart by the sender's Name.
                        buttonEditSqlLogsDataPath.Text = strPathToOtiNgDat;
                    }
                    else
                    {
                        buttonEditSqlDataPath.Text = strPathToOtiNgDat;
                    }
                }
                else
                {
                    dataPath = outmsg.ToString();
                }
            }
            catch (Exception except)
            {
                dataPath = except.Message;
            }

            string strMsg = "";
            string strSuccMsg = "";
            if (((Button)sender).Name == "buttonAutoCheckSqlLogsDataPath")
            {
                strMsg = string.Format("Error determining OPCAR database logs path for '{0}':", serverInstance);
                strSuccMsg = string.Format("OPCAR database logs path for {0} set to:", serverInstance);
            }
            else
            {
                strMsg = string.Format("Error determining OPCAR database path for '{0}':", serverInstance);
                strSuccMsg = string.Format("OPCAR Database path for {0} set to:", serverInstance);
            }

            // A non-null dataPath means failure, whether it came from the diagnostic writer or
            // from an exception message.
            if (dataPath != null)
            {
                msgSink.ClearMessageLog();
                msgSink.AddMessageToLog(strMsg);
                msgSink.AddMessageToLog(string.Format("Please make sure '{0}' is correct and can be connected to.", serverInstance));
                msgSink.AddMessageToLog(dataPath);
            }
            else
            {
                msgSink.ClearMessageLog();
                msgSink.AddMessageToLog(strSuccMsg);
                msgSink.AddMessageToLog(strPathToOtiNgDat);
            }
        }

        //-------------------------------------------------------------------------
        private void buttonFillRemotePaths_Click(object sender, EventArgs e)
        {
            // Fills only empty RemotePath cells, building a share path from the machine name and a
            // drive-letter local path. The placeholder new row is skipped.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow == true)
                {
                    continue;
                }
                string machine = GetStringValue(row, "ColumnOverviewMachine");
                string localPath = GetStringValue(row, "ColumnOverviewLocalPath");
                string remotePath = GetStringValue(row, "ColumnOverviewRemotePath");

                // The local path must be longer than two characters with a colon second, so 'C:'
                // alone or a UNC path is skipped. Rows that already have a remote path are kept as
                // they are.
                if (string.IsNullOrEmpty(remotePath) &&
                    !string.IsNullOrEmpty(machine) &&
                    !string.IsNullOrEmpty(localPath) &&
                    localPath.Length > 2 &&
                    localPath[1] == ':'
                    )
                {
                    // Example: machine SRV1 and local path D:\Data give \\SRV1\D$\Data. Every
                    // colon in the path becomes a dollar sign.
                    remotePath = @"\\" + machine + @"\" + localPath.Replace(":", "$");
                    row.Cells["ColumnOverviewRemotePath"].Value = remotePath;
                }
            }
        }

        //-------------------------------------------------------------------------
        private void buttonBrowseImageDir_Click(object sender, EventArgs e)
        {
            buttonEditImageDir.Text = browseForFolder(buttonEditImageDir.Text);
        }

        //---------------------------------------------------------------------------------
        // Fill in the list of servers with the Acceptor ability by a server
        // This is called when the server console selection tab is selected or when the button is selected
        private void buttonFillServerActivationConsoles_Click(object sender, System.EventArgs e)
        {
            // Each string collects one entry per qualifying console, in the form
            // consoleNum|machine followed by a semicolon.
            String primaryConsoles, ilsConsoles, agcConsoles, itsConsoles, ssmConsoles, stlfConsoles, controlConsoles;
            primaryConsoles = ilsConsoles = agcConsoles = itsConsoles = ssmConsoles = stlfConsoles = controlConsoles = string.Empty;

            foreach (ConfigState cfg in configSet.Items)
            {
                // Inactive configurations are skipped unless they are the one being edited, so the
                // console on screen always counts.
                if (cfg.active || cfg == currentConfigState)
                {
                    if (cfg.advConsole.AcceptPrimary > 0)
                    {
                        // Example: console 3 on machine WS2 with AcceptPrimary above zero appends
                        // '3|WS2;'. A second console 5 on WS4 makes '3|WS2;5|WS4;', keeping the
                        // trailing semicolon.
                        primaryConsoles += cfg.consoleNum + "|" + cfg.machine + ";";
                    }
                    if (cfg.advConsole.AcceptILS > 0)
                    {
                        ilsConsoles += cfg.consoleNum + "|" + cfg.machine + ";";
                    }
                    if (cfg.advConsole.AcceptAGC > 0)
                    {
                        agcConsoles += cfg.consoleNum + "|" + cfg.machine + ";";
                    }
                    if (cfg.advConsole.AcceptITS > 0)
                    {
                        itsConsoles += cfg.consoleNum + "|" + cfg.machine + ";";
                    }
                    if (cfg.advConsole.AcceptSSM > 0)
                    {
                        ssmConsoles += cfg.consoleNum + "|" + cfg.machine + ";";
                    }
                    if (cfg.advConsole.AcceptSTLF > 0)
                    {
                        stlfConsoles += cfg.consoleNum + "|" + cfg.machine + ";";
                    }
                    // Control is a flag rather than a count, so only a true value adds the
                    // console.
                    if (cfg.advConsole.CanControl == true)
                    {
                        controlConsoles += cfg.consoleNum + "|" + cfg.machine + ";";
                    }
                }
            }

            // save config results to advanced server tab
            if (checkBoxServerConsolePrimary.Checked)
            {
                // Only lists whose checkbox is ticked are written. Unticked text boxes keep
                // whatever they already hold.
                textBoxServerConsolePrimary.Text = primaryConsoles;
            }
            if (checkBoxServerConsoleILS.Checked)
            {
                textBoxServerConsoleILS.Text = ilsConsoles;
            }
            if (checkBoxServerConsoleAGC.Checked)
            {
                textBoxServerConsoleAGC.Text = agcConsoles;
            }
            if (checkBoxServerConsoleITS.Checked)
            {
                textBoxServerConsoleITS.Text = itsConsoles;
            }
            if (checkBoxServerConsoleSSM.Checked)
            {
                textBoxServerConsoleSSM.Text = ssmConsoles;
            }
            if (checkBoxServerConsoleSTLF.Checked)
            {
                textBoxServerConsoleSTLF.Text = stlfConsoles;
            }
            if (checkBoxServerConsoleControl.Checked)
            {
                textBoxServerConsoleControl.Text = controlConsoles;
            }
        }

        //---------------------------------------------------------------------------------
        private void SetSelectedRowsToNewPermission(string newPermission)
        {
            // The current row is saved into currentConfigState before the bulk change, so edits in
            // progress are kept before rows are reloaded below.
            SaveCCRow(dataGridView2.CurrentRow, currentConfigState);
            if (dataGridView2.SelectedRows.Count == 0)
            {
                // With nothing selected, the current row is selected so the loop still has a row
                // to act on.
                dataGridView2.CurrentRow.Selected = true;
            }

            foreach (DataGridViewRow row in dataGridView2.SelectedRows)
            {
                if (row.IsNewRow == true)
                {
                    continue;
                }
                // Each row keeps its ConsoleControl object in the
                // ColumnConsoleControlObjectPointer cell. Rows without one are skipped.
                ConsoleControl cc = (ConsoleControl)row.Cells["ColumnConsoleControlObjectPointer"].Value;
                if (cc != null)
                {
                    // The permission is applied to the object and tidied with Cleanup. It is then
                    // copied back into the row's cells so the grid matches the object.
                    cc.SetAllTo(newPermission);
                    cc.Cleanup();
                    LoadRowValuesFromCCState(row, cc);
                }
            }
            // The test labels describe a single row. With several rows selected, they are given
            // null.
            if (dataGridView2.SelectedRows.Count == 1)
            {
                updateCCTestLabels(dataGridView2.SelectedRows[0]);
            }
            else
            {
                updateCCTestLabels(null);
            }
        }

        //---------------------------------------------------------------------------------
        private void buttonConsoleSetAllowAll_Click(object sender, System.EventArgs e)
        {
            // Both allow buttons go through the shared helper and differ only in the literal
            // passed to SetAllTo.
            SetSelectedRowsToNewPermission("All");
        }

        //---------------------------------------------------------------------------------
        private void buttonConsoleSetAllowNone_Click(object sender, System.EventArgs e)
        {
            SetSelectedRowsToNewPermission("None");
        }

        //---------------------------------------------------------------------------------
        private void checkBoxConsolePSMSMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Turning PSMS mode off forces the logon type back to Normal. The logon combo handler
            // below keeps the two in step the other way.
            if (checkBoxConsolePSMSMode.Checked == false)
            {
                comboBoxConsoleLogon.SelectedItem = "Normal";
            }
        }

        //---------------------------------------------------------------------------------
        private void comboBoxConsoleLogon_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            object item = comboBoxConsoleLogon.SelectedItem;
            if (item != null)
            {
                string logonType = item.ToString();
                // Any logon type other than Normal ticks PSMS mode. Choosing Normal does not
                // untick it.
                if (!String.IsNullOrEmpty(logonType) && logonType != "Normal")
                {
                    checkBoxConsolePSMSMode.Checked = true;
                }
            }
            else
            {
                // An empty selection is replaced by Normal.
                comboBoxConsoleLogon.SelectedItem = "Normal";
            }
        }

        //---------------------------------------------------------------------------------
        // This clears all the tables in the database specified
        private void ClearTable(string databaseName, string tableToClear, SqlConnection myConnection)
        {
            // Names are wrapped in square brackets with any ] doubled, so a name containing ]
            // stays one identifier, and null names become empty. Example: ETSnapShot and Tags give
            // DELETE FROM [ETSnapShot]..[Tags].
            String deleteQuery = String.Format("DELETE FROM [{0}]..[{1}]", (databaseName ?? "").Replace("]", "]]"), (tableToClear ?? "").Replace("]", "]]"));
            // The query is logged before it runs, so the log lists each table attempted.
            msgSink.AddMessageToLog(deleteQuery);
            try
            {
                SqlCommand dropCommand = new SqlCommand(deleteQuery, myConnection);
                // Emptying a large table can take longer than the default command timeout.
                dropCommand.CommandTimeout = 300; // 5 minutes
                dropCommand.ExecuteScalar();
            }
            catch (System.Exception ex)
            {
                // Errors are logged and not rethrown, so the caller's loop goes on to the next
                // table.
                msgSink.AddMessageToLog(String.Format("Error: {0}", ex.Message));
            }
        }

        //---------------------------------------------------------------------------------
        // This drops the database immediately
        // This is currently used on the ERArc databases but could be used in others as well
        // If there is an indication that there may be issues with the clear, this can be used
        // so there is always the specified database when complete. (It will be created if it doesn't exist)
        private bool DropDatabase(string databaseName, SqlConnection myConnection)
        {
            Boolean retVal = false;
            // The existence test takes the name as a parameter, while the DROP uses the bracketed
            // identifier, since DROP DATABASE cannot take a parameter. A missing database makes
            // the statement a no-op.
            String deleteQuery = String.Format("IF  EXISTS (SELECT name FROM sys.databases WHERE name = @databaseName) DROP DATABASE [{0}]", (databaseName ?? "").Replace("]", "]]"));
            msgSink.AddMessageToLog(deleteQuery);
            try
            {
                SqlCommand dropCommand = new SqlCommand(deleteQuery, myConnection);
                dropCommand.Parameters.AddWithValue("@databaseName", databaseName ?? "");
                dropCommand.CommandTimeout = 300; // 5 minutes
                dropCommand.ExecuteScalar();
                // True means the statement ran without error, including the case where no database
                // of that name existed.
                retVal = true;
            }
            catch (System.Exception ex)
            {
                msgSink.AddMessageToLog(String.Format("Error: {0}", ex.Message));
                // Returning false keeps the name out of the caller's dropped list.
                retVal = false;
            }
            return retVal;
        }

        //---------------------------------------------------------------------------------
        // This clears the ETSnapshot Database, the current OIOagg database, and the current ERArc database
        // It will not clear the ERArc databases for previous days since the server will access them often
        // even if it is idle. Since deleting all the records in a database can take a while, an optimization
        // was done to drop the database in the case of the ERRArc files.
        // The databases cleared for ERArc and ETAvg are based on the time on the machine
        private void buttonClearDatabase_Click(object sender, EventArgs e)
        {
            string serverInstance = GetSqlServerName();
            // Yes drops the databases flagged Y, No only empties tables, and Cancel returns before
            // anything is touched.
            DialogResult dialogResult = MessageBox.Show(String.Format("This will empty the tables in the ETSnapshot database and the current OPCARSQL databases on server '{0}'. Since the daily ERArc database may have many records it may be quicker to DROP the database completely and then re-create it later. DROP the daily database?", serverInstance), "Clear Databases", MessageBoxButtons.YesNoCancel);
            if (DialogResult.Cancel == dialogResult)
            {
                return;
            }
            bool dropDailyMongoDb = dialogResult == DialogResult.Yes ? true : false;
            // Three column array. The first column is the name of the database 
            // The second is the name of the specific table or collection
            // The last parameter is whether the database will be dropped if clearing all, or ignored
            // Note there is no OIOAverage on the ETSnapshot server since it contains no tags
            string[,] setOfTablesToClear = {
                                               {"ETArc{0:D}{1:D02}{2:D02}", "HistoryTags", "Y"},
                                               {"ETArc{0:D}{1:D02}{2:D02}", "MAZDescriptions", "N"},
                                               {"ETArc{0:D}{1:D02}{2:D02}", "Tags", "N"},
                                               {"ETAvg{0:D}", "DailyAvg", "Y"},
                                               {"ETAvg{0:D}", "EASummary", "N"},
                                               {"ETAvg{0:D}", "MAZDescriptions", "N"},
                                               {"ETAvg{0:D}", "Tags", "N"},
                                               {"ETMonthAvg{0:D}{1:D}", "EAHourlySummary", "Y"},
                                               {"ETMonthAvg{0:D}{1:D}", "HourlyAvg", "N"},
                                               {"ETMonthAvg{0:D}{1:D}", "MAZDescriptions", "N"},
                                               {"ETMonthAvg{0:D}{1:D}", "TagForecast", "N"},
                                               {"ETMonthAvg{0:D}{1:D}", "TagRevForecast", "N"},
                                               {"ETMonthAvg{0:D}{1:D}", "Tags", "N"},
                                               {"ETSnapShot", "ControlTags", "Y"},
                                               {"ETSnapShot", "EASummary", "N"},
                                               {"ETSnapShot", "EventSummary", "N"},
                                               {"ETSnapShot", "ForwardTags", "N"},
                                               {"ETSnapShot", "InputTags", "N"},
                                               {"ETSnapShot", "MAZDescriptions", "N"},
                                               {"ETSnapShot", "MonitorTags", "N"},
                                               {"ETSnapShot", "OutputTags", "N"},
                                               {"ETSnapShot", "ReportTags", "N"},
                                               {"ETSnapShot", "Tags", "N"},
                                               {"ETSnapShot", "TagSummary", "N"},
                                               {"RalmeRix", "ProjectChanges", "N"}
                                           };
            // A dictionary of databases that have been dropped and don't need to be cleared again
            Dictionary<string, string> droppedDatabases = new Dictionary<string, string>() { };
            // The button is disabled for the run and shows a countdown. The finally block restores
            // its text and re-enables it even when an exception escapes.
            buttonClearDatabase.Enabled = false;
            string savedButtonText = buttonClearDatabase.Text;
            try
            {
                // The amount of tables being cleared
                int tableCount = setOfTablesToClear.GetLength(0);
                // currentTable counts down from the row count, so with the 25 rows above the
                // button reads 25/25 on the first row and 1/25 on the last.
                int currentTable = tableCount;

                // One connection is used for every drop and clear in the loop.
                SqlConnection connection = GetSqlConnection(serverInstance);

                // The date is read once, so every date-named database in this run uses the same
                // day even if the loop runs past midnight.
                DateTime dateTimeToUse = DateTime.Now;

                for (int i = 0; i < tableCount; i++)
                {
                    // Invalidate and Update repaint the button at once, because the loop blocks
                    // the UI thread and progress would otherwise not show until it ends.
                    buttonClearDatabase.Text = String.Format("{0}/{1}", currentTable, tableCount);
                    buttonClearDatabase.Invalidate();
                    buttonClearDatabase.Update();

                    // The ERArc(DDDDMMYY) and ETAvg(DD) naming convention means the database name must be formatted with 
                    // the year, month, and day
                    String databaseName = String.Format(setOfTablesToClear[i, 0], 
                        dateTimeToUse.Year, dateTimeToUse.Month, dateTimeToUse.Day); 
                    // databaseName takes the year, then a two-digit month and day, for ETArc.
                    // ETAvg uses only the year and ETMonthAvg the year and unpadded month. Names
                    // without placeholders pass through unchanged.
                    bool dropDatabaseCount = false;

                    // When dropping, a database already dropped earlier in the loop is skipped, so
                    // its remaining tables are not cleared. When not dropping, every row is
                    // cleared.
                    if (false == dropDailyMongoDb || !droppedDatabases.ContainsKey(databaseName))
                    {
                        // Each database's Y row comes first in its group, so after a successful
                        // drop its later N rows find it in droppedDatabases. RalmeRix has no Y row
                        // and is cleared table by table either way.
                        if (dropDailyMongoDb && "Y" == setOfTablesToClear[i, 2])
                        {
                            // This is a optimization - it takes a lot longer to clear a database full of records vs drop it
                            dropDatabaseCount = DropDatabase(databaseName, connection);
                            if (dropDatabaseCount)
                            {
                                // Add it to the list of dropped databases so that it does not need to have the table removed specifically
                                droppedDatabases[databaseName] = databaseName;                                
                            }
                        }
                        else
                        {
                            ClearTable(databaseName, setOfTablesToClear[i, 1], connection);
                        }
                    }
                    // The counter drops on every row, skipped ones included, so the displayed
                    // count stays in step with the loop.
                    currentTable--;
                }
            }
            catch (System.Exception ex)
            {
                // Catches failures outside the per-table helpers, such as a blank server name from
                // GetSqlConnection. Such a failure ends the remaining rows.
                msgSink.AddMessageToLog(String.Format("Error: {0}", ex.Message));
            }
            finally
            {
                buttonClearDatabase.Text = savedButtonText;
                buttonClearDatabase.Enabled = true;
            }
        }

        //---------------------------------------------------------------------
        private void buttonPSMSServiceInstall_Click(object sender, EventArgs e)
        {
            // The page is saved into currentConfigState before the install, so the install works
            // from what is on screen.
            buttonPSMSServiceInstall.Enabled = false;
            SaveFromAdvServerPage(currentConfigState);
            ConfigFileUpdate fileup = new ConfigFileUpdate(this);
            fileup.InstallPSMSService(currentConfigState);
            buttonPSMSServiceInstall.Enabled = true;
        }

        //---------------------------------------------------------------------------------
        private void buttonPSMSServiceRemove_Click(object sender, EventArgs e)
        {
            string appPath;
            appPath = ConfigFileUpdate.GetPSMSPath(currentConfigState);
            // Nothing is run when GetPSMSPath yields no path.
            if (!String.IsNullOrEmpty(appPath))
            {
                msgSink.AddMessageToLog(String.Format("Uninstalling PM Server service via '{0}'", appPath));
                string argsg = "-remove";
                // WaitForProcess is called statically, so no ConfigFileUpdate instance is built
                // here, unlike the install handler.
                ConfigFileUpdate.WaitForProcess(appPath, argsg);
            }
        }

        //---------------------------------------------------------------------------------
        private void buttonDcomInstall_Click(object sender, EventArgs e)
        {
            buttonDcomInstall.Enabled = false;
            // The OPC page is saved into currentConfigState before ApplyDcomIdentity reads it.
            SaveFromOPCPage(currentConfigState);
            ConfigFileUpdate fileup = new ConfigFileUpdate(this);
            fileup.ApplyDcomIdentity(currentConfigState, this);
            buttonDcomInstall.Enabled = true;
        }

        //---------------------------------------------------------------------------------
        /// <summary> Initializes the OPCUAConfig controls </summary>
        private void InitializeOpcUATab()
        {
            //create the datasource for the datagridview
            uaBinding = new BindingSource();
            uaBinding.CurrentItemChanged += uaBinding_CurrentItemChanged;
            // Setting DataSource to a type gives an empty list typed for OPCUAData, so the grid
            // knows the row shape before any item is added.
            uaBinding.DataSource = typeof(OPCUAData);
            // Columns come from the designer and are mapped by name to OPCUAData properties, so
            // auto-generation is turned off.
            dataGridViewUASecurity.AutoGenerateColumns = false;
            dataGridViewUASecurity.DataSource = uaBinding;
            dataGridViewUASecurity.Columns["ActiveColumn"].DataPropertyName = "Active";
            dataGridViewUASecurity.Columns["ApplicationColumn"].DataPropertyName = "AppName";
            dataGridViewUASecurity.Columns["CertificateColumn"].DataPropertyName = "Certificate";
            dataGridViewUASecurity.Columns["KeyColumn"].DataPropertyName = "Key";
            dataGridViewUASecurity.Columns["RequiredGroupColumn"].DataPropertyName = "RequiredGroup";
            dataGridViewUASecurity.Columns["AppLocationColumn"].DataPropertyName = "AppLocation";
            //if an existing config is found, populate the datagridview with the saved data
            if ((configSet.OPCUAConfig != null) && (configSet.OPCUAConfig.Items != null))
            {
                foreach (OPCUAData item in configSet.OPCUAConfig.Items)
                {
                    // Saved status text is replaced with Not Checked, then refreshed by
                    // FindCertificate, so stale status is not shown.
                    item.Key = "Not Checked";
                    item.Certificate = "Not Checked";
                    item.CreateManagedApp();
                    item.FindCertificate();
                    // Saved paths for the server and engineering client are rewritten to the
                    // psmssvr folder beside this executable, matched case-insensitively. Other
                    // apps keep their saved location. Example: a saved D:\Old\ETUAServer.exe
                    // becomes that folder's psmssvr\ETUAServer.exe.
                    String appName = Path.GetFileNameWithoutExtension(item.AppLocation);
                    String dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    if (appName.ToLower() == "etuaserver" || appName.ToLower() == "etuaengclient")
                    {
                        item.AppLocation = dir + "\\psmssvr\\" + appName + ".exe";
                    }
                    uaBinding.Add(item);
                }
                // Any configuration type other than Server is shown as Console.
                this.radioServer.Checked = (configSet.OPCUAConfig.ConfigurationType == "Server");
                this.radioConsole.Checked = !this.radioServer.Checked;
                this.textBox_UAServerName.Text = configSet.OPCUAConfig.SharedPath;
                // The shared path is also stored in the static OPCUAData.SharedFolderPath, which
                // all rows share.
                OPCUAData.SharedFolderPath = this.textBox_UAServerName.Text;
                this.textBox_DomainComponent.Text = configSet.OPCUAConfig.UAServerDomain;
            }
            else //no config yet, create a new one
            {
                // With no saved configuration, two active rows are built for the server and
                // engineering client, both under psmssvr beside this executable, each with its
                // managed app and certificate state loaded.
                OPCUAData uaServer = new OPCUAData(true, "UA Server", "Not Checked", "Not Checked", "", System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\psmssvr\ETUAServer.exe", null);
                OPCUAData uaClient = new OPCUAData(true, "UA Eng Client", "Not Checked", "Not Checked", "", System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\psmssvr\ETUAEngClient.exe", null);
                uaServer.CreateManagedApp();
                uaClient.CreateManagedApp();
                uaServer.FindCertificate();
                uaClient.FindCertificate();
                uaBinding.Add(uaServer);
                uaBinding.Add(uaClient);
                this.radioServer.Checked = true;
                this.radioConsole.Checked = false;
                // On a fresh setup the shared path defaults to the CalneLin share on this host,
                // and the domain component defaults to the host name.
                this.textBox_UAServerName.Text = @"\\" + Dns.GetHostName() + @"\OTI_Image";
                OPCUAData.SharedFolderPath = this.textBox_UAServerName.Text;
                this.textBox_DomainComponent.Text = Dns.GetHostName();
            }
            this.tabPageOPCUACertificate.Show();
            ResetColor();
            // Server mode enables certificate creation and the domain field. Console mode enables
            // the update button instead. radioServer_CheckedChanged repeats this on later changes.
            buttonCreateCertificate.Enabled = this.radioServer.Checked;
            buttonUpdateUA.Enabled = !this.radioServer.Checked;
            this.textBox_DomainComponent.Enabled = this.radioServer.Checked;
        }

        //---------------------------------------------------------------------------------
        private void ResetColor()
        {
            // The first two rows are greyed as the fixed rows the browse handler will not replace.
            // This needs at least two bound rows.
            dataGridViewUASecurity.Rows[0].DefaultCellStyle.BackColor = Color.LightGray;
            dataGridViewUASecurity.Rows[1].DefaultCellStyle.BackColor = Color.LightGray;
        }

        //---------------------------------------------------------------------------------
        private void uaBinding_CurrentItemChanged(object sender, EventArgs e)
        {
            // When the current item changes or is edited, a managed app is built for it once both
            // name and location are non-empty.
            OPCUAData opc = uaBinding.Current as OPCUAData;
            if (opc.AppName.Length > 0 && opc.AppLocation.Length > 0)
            {
                opc.CreateManagedApp();
            }
        }
        //---------------------------------------------------------------------------------
        private void dataGridViewUASecurity_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Only non-empty values in column 4 are acted on. The text is passed as the group for
            // the private key's access control.
            if (e.ColumnIndex == 4 && dataGridViewUASecurity[e.ColumnIndex, e.RowIndex].Value != null
                && dataGridViewUASecurity[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
            {
                OPCUAData opc = dataGridViewUASecurity.Rows[e.RowIndex].DataBoundItem as OPCUAData;
                if (opc != null)
                {
                    if (opc.ManagedApp != null)
                    {
                        // Access is set only when the managed app has a certificate. Otherwise the
                        // user is told, and the value stays in the grid only.
                        if (opc.ManagedApp.Certificate != null)
                        {
                            opc.SetPrivateKeyAccessControl(dataGridViewUASecurity[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }
                        else
                        {
                            MessageBox.Show("Private Key does not exist, Required Group will not be set");
                        }
                    }
                }
            }
        }

        //---------------------------------------------------------------------------------
        // if user chooses a file path, this method creates a managed app as well
        private void dataGridViewUASecurity_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks come with a negative row index and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 6) //browse was clicked 
            {
                // Rows 0 and 1 keep their application, so browsing there does nothing.
                if (e.RowIndex == 0 || e.RowIndex == 1)  //the first two rows must remain the same
                {
                    return;
                }
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Application|*.exe";
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    // The row is replaced by a new active OPCUAData named after the chosen file
                    // without its extension. Its status shows Not Checked until FindCertificate
                    // runs just below.
                    uaBinding[e.RowIndex] = new OPCUAData(true,
                        Path.GetFileNameWithoutExtension(ofd.FileName), "Not Checked", "Not Checked", "",
                        ofd.FileName, null);
                    OPCUAData opc = uaBinding[e.RowIndex] as OPCUAData;
                    opc.CreateManagedApp();
                    opc.FindCertificate();
                    // ResetBindings(false) refreshes the shown values without rebuilding the
                    // column layout.
                    uaBinding.ResetBindings(false);
                }
            }
            else if (e.ColumnIndex == 0) //Active was clicked
            {
                DataGridViewCell cell = dataGridViewUASecurity[e.ColumnIndex, e.RowIndex];
            }
            // The grey of the first two rows is reapplied after every handled click.
            ResetColor();
        }
        //---------------------------------------------------------------------------------
        private void radioServer_CheckedChanged(object sender, EventArgs e)
        {
            buttonCreateCertificate.Enabled = this.radioServer.Checked;
            buttonUpdateUA.Enabled = !this.radioServer.Checked;
            this.textBox_DomainComponent.Enabled = this.radioServer.Checked;
        }

        //---------------------------------------------------------------------------------
        private void buttonRefreshConfig_Click(object sender, EventArgs e)
        {
            // Re-reads certificate state for every bound row, active or not, then redraws the
            // grid.
            foreach (DataGridViewRow row in dataGridViewUASecurity.Rows)
            {
                OPCUAData opc = row.DataBoundItem as OPCUAData;
                if (opc != null)
                {
                    opc.FindCertificate();
                }
            }
            uaBinding.ResetBindings(false);
            this.ResetColor();
        }
        //---------------------------------------------------------------------------------
        private void buttonCreateCertificate_Click(object sender, EventArgs e)
        {
            // updateServer records whether the row whose executable is named ETUAServer got a new
            // certificate in this pass. server keeps that row's managed app for the session file
            // step.
            Boolean updateServer = false;
            Opc.Ua.Configuration.ManagedApplication server = null;
            foreach (DataGridViewRow row in dataGridViewUASecurity.Rows)
            {
                OPCUAData opc = row.DataBoundItem as OPCUAData;
                if (opc != null && opc.Active)
                {
                    // Rows whose managed app could not be built are reported and skipped, and the
                    // loop goes on with the other rows.
                    if (opc.ManagedApp == null || opc.ManagedApp.Application == null)
                    {
                        MessageBox.Show("Failed to create certificate for " + opc.AppName
                                        + ".\nCheck the .config and .config.xml file");
                        continue;
                    }

                    // An existing certificate is replaced only after the user agrees. The old
                    // certificate and key are deleted first, with the server or console mode
                    // passed along.
                    if (opc.Certificate == "Available")
                    {
                        if (MessageBox.Show(String.Format("A certificate already exists for {0}.  Replace with new certificate?",
                                                opc.AppName), "Overwrite", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            continue;
                        }

                        opc.DeleteCertificateAndKey(radioServer.Checked);
                        // The domain component is taken from the text box before each new
                        // certificate, whether or not one existed.
                        opc.UpdateDomainComponent(textBox_DomainComponent.Text);
                        opc.CreateNewCertificate();
                    }
                    else
                    {
                        opc.UpdateDomainComponent(textBox_DomainComponent.Text);
                        opc.CreateNewCertificate();
                    }
                    opc.FindCertificate();
                    // Both the path and the compared name are lower case, so the match ignores
                    // case.
                    if (Path.GetFileNameWithoutExtension(opc.AppLocation.ToLower()) == "etuaserver")
                    {
                        updateServer = true;
                        server = opc.ManagedApp;
                    }
                }
            }
            //if a client certificate and the server cetificate
            //exist, write the session_info.xml file
            if (updateServer && server != null)
            {
                // For every other row, session_info.xml beside its executable is updated with that
                // row's required group and the server certificate. The server and engineering
                // client rows are skipped.
                foreach (DataGridViewRow row in dataGridViewUASecurity.Rows)
                {
                    OPCUAData opc = row.DataBoundItem as OPCUAData;
                    if (opc != null)
                    {
                        String appName = Path.GetFileNameWithoutExtension(opc.AppLocation);
                        if (appName.ToLower() == "etuaserver"
                            || appName.ToLower() == "etuaengclient")
                        {
                            continue;
                        }
                        String path = Path.GetDirectoryName(opc.AppLocation) + "\\session_info.xml";
                        if (File.Exists(path))
                        {
                            // The server certificate is looked up again for each row from the
                            // saved managed app.
                            System.Security.Cryptography.X509Certificates.X509Certificate2 buf = server.Certificate.Find(true);
                            OPCUAData.UpdateSessionInfo(path, opc.RequiredGroup, buf);
                        }
                        else
                        {
                            // A missing file is reported, and the loop continues with the next
                            // row.
                            MessageBox.Show("Failed to update session_info.xml for " + opc.AppName + ".\nThe file does not exist.");
                        }
                    }
                }
            }

            // The grid is refreshed once after all rows, then the first two rows are greyed again.
            this.uaBinding.ResetBindings(false);
            this.ResetColor();
        }

        //---------------------------------------------------------------------------------
        private void buttonEraseCertificate_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewUASecurity.Rows)
            {
                OPCUAData opc = row.DataBoundItem as OPCUAData;
                if (opc != null && opc.Active)
                {
                    // Only active rows are erased. The mode flag is passed as in replacement, then
                    // the state is re-read so the grid shows the result.
                    opc.DeleteCertificateAndKey(radioServer.Checked);
                    opc.FindCertificate();
                }
            }
            uaBinding.ResetBindings(false);
            this.ResetColor();
        }
    }
}
