/*
 * Handles three groups of actions on the configuration form. The UA button copies certificates and
 * private keys from a shared folder to the applications in the UA security grid, then rewrites
 * each client's session_info.xml with the server certificate. The toolbar handlers edit the online
 * toolbar grid, covering color picking, instant checkbox commits, command tooltips and typed-in
 * commands. The event collection code sets the MongoDB event-logging collection type. The UA
 * button needs OPCUAData.SharedFolderPath, which the server-name text box sets only when its
 * folder exists. The toolbar handlers rely on InitializeOnlineToolbarTab having created OLBinding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SelriRel;
using System.Xml.XPath;

namespace ETConfig
{
   public partial class Form1 : Form, IMessageSink
   {
      #region UA Server button

      /// <summary>
      /// Works in two passes. The first pass processes every grid row that has a matching
      /// certificate file and sorts the rows into server, engineering client and session clients.
      /// The second pass rewrites the session clients' session_info.xml files, because the server
      /// certificate found in the first pass is only known once every row has been seen.
      /// </summary>
      private void buttonUpdateUA_Click(object sender, EventArgs e)
      {
         //check if the resources exist for download
         string uaFolder = OPCUAData.SharedFolderPath + @"\UA\CertificateStores\certs\";
         // Returns before any row is touched, so nothing is downloaded or assigned while the
         // shared folder is missing.
         if (!Directory.Exists(uaFolder))
         {
            MessageBox.Show("UA Server Shared Folder Path is not valid");
            return;
         }

         System.Security.Cryptography.X509Certificates.X509Certificate2 etUASrvCert = null;
         // Rows filled in during the first pass whose session_info.xml is rewritten in the second
         // pass.
         List<OPCUAData> sessionClients = new List<OPCUAData>();

         // Save our current file names:
         // Certificate: UA_CertificateStores\certs\{application name}-.der
         // Private Key: UA_CertificateStores\private\{application name}-.pfx
         string[] sCertFiles = Directory.GetFiles(uaFolder);
         foreach (DataGridViewRow row in dataGridViewUASecurity.Rows)
         {
            // Rows with no OPCUAData behind them, such as the grid's empty new-row line, have a
            // null bound item and are skipped.
            OPCUAData uaData = row.DataBoundItem as OPCUAData;
            if (uaData == null) continue;
            foreach (string filePath in sCertFiles)
            {
               string fileName = Path.GetFileNameWithoutExtension(filePath);
               // The match is an exact, case-sensitive comparison on the name without extension,
               // so two files with the same base name but different extensions both match. For
               // certs\App.der, the private key is read from certs\..\private\App.pfx, the private
               // folder beside certs.
               if (fileName == uaData.ManagedApp.Application.Name)
               {
                  //download the certificate
                  uaData.DownloadCertificate(filePath);
                  
                  //download the private key
                  uaData.DownloadPrivateKey(Path.GetDirectoryName(filePath) + "\\..\\private\\" + Path.GetFileNameWithoutExtension(filePath) + ".pfx");
                  
                  //assign
                  uaData.AssignCertificate(filePath);
                  
                  //view certificate
                  uaData.FindCertificate();

                 // The role comes from the executable path, not from the certificate name. For
                 // example, C:\Apps\EtUaServer.exe gives "etuaserver" after ToLower and is treated
                 // as the server.
                 string appName = Path.GetFileNameWithoutExtension(uaData.AppLocation);
                 // etUASrvCert is only set once the etuaserver row is reached, so client
                 // session_info.xml files are updated after every row has been processed.
                 if (appName.ToLower() == "etuaserver")
                 {
                    // Save the opc UA server certificate to put in session_info.xml
                    etUASrvCert = uaData.ManagedApp.Certificate.Find(true);
                 }
                 else if (appName.ToLower() == "etuaengclient")
                 {
                    // Skip updating session_info.xml since the engineering client is a UA client.
                 }
                 else
                 {
                    // Any application that is neither the server nor the engineering client counts
                    // as a session client.
                    sessionClients.Add(uaData);
                 }
               }
            }
         }
         // If no row matched etuaserver, etUASrvCert is still null when it is passed to
         // UpdateSessionInfo.
         foreach (OPCUAData uaData in sessionClients)
         {
            // Get path to session_info.xml.
            string sessionFilePath = Path.GetDirectoryName(uaData.AppLocation) + @"\session_info.xml";
            // session_info.xml is expected in the same directory as the application's executable.
            if (File.Exists(sessionFilePath))
               OPCUAData.UpdateSessionInfo(sessionFilePath, uaData.RequiredGroup, etUASrvCert);
            else
            {
               // A missing file only produces a message for that client, and the loop moves on to
               // the next one.
               MessageBox.Show("Failed to update session_info.xml for " + uaData.AppName + ".\nThe file does not exist.");
            }
         }
         // The OPCUAData items were changed in place, so a value-only reset (false means the
         // schema is unchanged) is enough to redraw the grid.
         uaBinding.ResetBindings(false);
         ResetColor();
      }

      /// <summary>
      /// Runs after focus leaves the box. Only a directory that exists replaces the shared path;
      /// otherwise the previous path stays and a warning is shown.
      /// </summary>
      private void textBox_UAServerName_Validated(object sender, EventArgs e)
      {
         if (Directory.Exists(textBox_UAServerName.Text))
         {
            OPCUAData.SharedFolderPath = textBox_UAServerName.Text;
         }
         else
         {
            MessageBox.Show("UA Server Shared Folder Path is not valid.  Certificate and key will be created in local machine only.");
         }
      }
      #endregion

      #region ETOnlineToolbar functions

      /// <summary>
      /// Binding to typeof(OnlineToolbarData) gives an empty list typed to that class, so columns
      /// can map to property names before any rows exist. With AutoGenerateColumns off, only the
      /// designer's columns appear, each tied to a property by name. BgColor and TextColor get no
      /// DataPropertyName, because their colors are written to cell styles and properties by the
      /// CellClick handler.
      /// </summary>
      void InitializeOnlineToolbarTab()
      {
         OLBinding = new BindingSource();
         OLBinding.CurrentItemChanged +=new EventHandler(OLBinding_CurrentItemChanged);
         OLBinding.DataSource = typeof(OnlineToolbarData);

         dataGridView_OLToolbar.AutoGenerateColumns = false;
         dataGridView_OLToolbar.DataSource = OLBinding;

         //Bind data to dataGridView columns
         dataGridView_OLToolbar.Columns["AllViews"].DataPropertyName = "AllViews";
         dataGridView_OLToolbar.Columns["ButtonPosition"].DataPropertyName = "ButtonPosition";
         dataGridView_OLToolbar.Columns["DisplayName"].DataPropertyName = "DisplayName";
         dataGridView_OLToolbar.Columns["Tooltip"].DataPropertyName = "Tooltip";
         dataGridView_OLToolbar.Columns["Command"].DataPropertyName = "Command";
         dataGridView_OLToolbar.Columns["AdditionalParam"].DataPropertyName = "AdditionalParam";
         dataGridView_OLToolbar.Columns["ActiveView"].DataPropertyName = "ActiveView";

         ((DataGridViewComboBoxColumn)dataGridView_OLToolbar.Columns["ButtonPosition"]).DataSource = OnlineToolbarData.ButtonList;
         // The row and column combo boxes take their choices from static lists on
         // OnlineToolbarData.
         comboBox_column.DataSource = OnlineToolbarData.ColumnList;
         comboBox_row.DataSource = OnlineToolbarData.RowList;

         ((DataGridViewButtonColumn)dataGridView_OLToolbar.Columns["BgColor"]).FlatStyle = FlatStyle.Flat;
         ((DataGridViewButtonColumn)dataGridView_OLToolbar.Columns["BgColor"]).DefaultCellStyle.BackColor = Color.LightGray;

         ((DataGridViewButtonColumn)dataGridView_OLToolbar.Columns["TextColor"]).FlatStyle = FlatStyle.Flat;
         ((DataGridViewButtonColumn)dataGridView_OLToolbar.Columns["TextColor"]).DefaultCellStyle.BackColor = Color.LightGray;

         // Restricts the dialog to solid colors, since the chosen color is stored as one ARGB
         // value.
         colorDialog.SolidColorOnly = true;
         tabPage_OnlineToolbar.Show();
      }
      
      private void OLBinding_CurrentItemChanged(object sender, EventArgs e)
      {
         var tool = OLBinding.Current;
      }

      private void button_add_Click(object sender, EventArgs e)
      {  //a new record will be added to OnlineToolbarData
         OnlineToolbarData dataObj = new OnlineToolbarData();
         // Adding through the BindingSource makes the new default item show up at once as a grid
         // row.
         OLBinding.Add(dataObj);
      }

      private void button_delete_Click(object sender, EventArgs e)
      {
         // The bound items are collected first and removed afterwards, so removing rows does not
         // change SelectedRows while it is still being read.
         List<object> rows = new List<object>();

         //get the rows to be removed from the OnlineToolbarData 
         for (int i = 0; i < dataGridView_OLToolbar.SelectedRows.Count; i++)
         {
            DataGridViewRow r = dataGridView_OLToolbar.SelectedRows[i];
            rows.Add(r.DataBoundItem);
         }
  
         for (int i = 0; i < rows.Count; i++)
         {
            OLBinding.Remove(rows[i]);
         }
      }

      private void dataGridView_OLToolbar_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         // Header cells report index -1, so clicks on them are ignored.
         if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

         if (dataGridView_OLToolbar.Columns[e.ColumnIndex].Name == "BgColor" ||
            dataGridView_OLToolbar.Columns[e.ColumnIndex].Name == "TextColor")
         {
            // The color is saved as its signed ARGB integer in text form. For example, opaque red
            // gives 0xFFFF0000, which is stored as "-65536". The cell style is also set so the
            // button shows the chosen color.
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
               ((DataGridViewButtonCell)dataGridView_OLToolbar[e.ColumnIndex, e.RowIndex]).Style.BackColor = colorDialog.Color;
               ((DataGridViewButtonCell)dataGridView_OLToolbar[e.ColumnIndex, e.RowIndex]).Style.SelectionBackColor = colorDialog.Color;

               OnlineToolbarData tool = OLBinding.Current as OnlineToolbarData;
               if (dataGridView_OLToolbar.Columns[e.ColumnIndex].Name == "BgColor")
               {
                  tool.BgColor = colorDialog.Color.ToArgb().ToString();
               }
               else if (dataGridView_OLToolbar.Columns[e.ColumnIndex].Name == "TextColor")
               {
                  tool.TextColor = colorDialog.Color.ToArgb().ToString();
               }
            }
         }
      }

      private void dataGridView_OLToolbar_CurrentCellDirtyStateChanged(object sender, EventArgs e)
      {
         // Committing at once makes CellValueChanged fire when the box is clicked rather than when
         // the cell is left, so ActiveView locks or unlocks immediately.
         if (dataGridView_OLToolbar.IsCurrentCellDirty)
         {
            //This AllViews field is a checkbox.
            //This one line code will make sure the Checkbox will update cell immediately.
            if (dataGridView_OLToolbar.CurrentCell is DataGridViewCheckBoxCell)
               dataGridView_OLToolbar.CommitEdit(DataGridViewDataErrorContexts.Commit);
         }
      }

      private void dataGridView_OLToolbar_CellValueChanged(object sender, DataGridViewCellEventArgs e)
      {
         if (dataGridView_OLToolbar.Columns[e.ColumnIndex].Name == "AllViews")
         {
            // Checking AllViews makes ActiveView read-only and grey. Unchecking it unlocks the
            // cell and restores the column's default back color.
            bool value = (bool)((DataGridViewCheckBoxCell)dataGridView_OLToolbar["AllViews", e.RowIndex]).Value;

            ((DataGridViewTextBoxCell)dataGridView_OLToolbar["ActiveView", e.RowIndex]).ReadOnly = value;
            if (value == true)
            {
               ((DataGridViewTextBoxCell)dataGridView_OLToolbar["ActiveView", e.RowIndex]).Style.BackColor = Color.LightGray;
            }
            else
            {
               ((DataGridViewTextBoxCell)dataGridView_OLToolbar["ActiveView", e.RowIndex]).Style.BackColor = ((DataGridViewTextBoxCell)dataGridView_OLToolbar["ActiveView", e.RowIndex]).OwningColumn.DefaultCellStyle.BackColor;
            }
         }
      }

      private void dataGridView_OLToolbar_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
      {
         // The tooltip text is looked up by the trimmed command text. A command with no
         // description gets an empty tooltip, which clears any earlier one.
         if (e.ColumnIndex == dataGridView_OLToolbar.Columns["Command"].Index && e.Value != null)
         {
            DataGridViewCell cell = dataGridView_OLToolbar.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell != null)
            {
               string commandValue = e.Value.ToString();
               string commandDesc = "";
               if (OnlineToolbarData.CommandDescriptionDictionary.ContainsKey(commandValue.Trim()))
               {
                  commandDesc = OnlineToolbarData.CommandDescriptionDictionary[commandValue.Trim()];
               }
               cell.ToolTipText = commandDesc;
            }
         }
      }

      private void dataGridView_OLToolbar_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
      {
         // The grid reuses its editing control across cells, so removing the handler before adding
         // it keeps exactly one DrawItem subscription.
         ComboBox cmb = e.Control as ComboBox;
         if (cmb != null)
         {
            cmb.DrawMode = DrawMode.OwnerDrawFixed;
            cmb.DrawItem -= new DrawItemEventHandler(cmb_DrawItem); //prevent to add event multiple times
            cmb.DrawItem += new DrawItemEventHandler(cmb_DrawItem);
         }

         //logic to add new command into Command combobox
         if (dataGridView_OLToolbar.CurrentCell.ColumnIndex == dataGridView_OLToolbar.Columns["Command"].Index)
         {
            cmb = e.Control as ComboBox;
            if (cmb != null)
            {
               // DropDown style lets the user type a command that is not in the list.
               cmb.DropDownStyle = ComboBoxStyle.DropDown;
               cmb.Validating += new CancelEventHandler(HandleComboBoxValidating);
            }
         }
      }

      /// <summary>
      /// When the typed text is not empty and not yet among the Command column's Items, it is added
      /// to those Items and written to the current row's cell, so the combo cell accepts the value.
      /// </summary>
      private void HandleComboBoxValidating(object sender, EventArgs e)
      {
         if (dataGridView_OLToolbar.CurrentCell.ColumnIndex == dataGridView_OLToolbar.Columns["Command"].Index)
         {
            DataGridViewComboBoxEditingControl cmb = sender as DataGridViewComboBoxEditingControl;
            string cmdText = cmb.Text;
            if (cmb == null) return;
            if (!Command.Items.Contains(cmb.Text) && !cmb.Text.Equals(""))
            {
               Command.Items.AddRange(new object[] { cmdText });
               int rowId = dataGridView_OLToolbar.CurrentCell.RowIndex;
               ((DataGridViewComboBoxCell)dataGridView_OLToolbar["Command", rowId]).Value = cmdText;
            }
         }
      }

      /// <summary>
      /// An index below zero means there is no item to draw. Each item shows its text. While the
      /// list is open, the highlighted item also shows its command description 10 pixels right of
      /// the cursor; in every other state the tooltip is hidden and cleared.
      /// </summary>
      private void cmb_DrawItem(object sender, DrawItemEventArgs e)
      {
         if (e.Index < 0) return;

         ComboBox cmb = sender as ComboBox;
         string itemText = cmb.GetItemText(cmb.Items[e.Index]);

         string toolTipText = "";
         if (OnlineToolbarData.CommandDescriptionDictionary.ContainsKey(itemText.Trim()))
         {
            toolTipText = OnlineToolbarData.CommandDescriptionDictionary[itemText.Trim()];
         }

         // Draw the background of the item.
         e.DrawBackground();

         // Draw the text.
         using (SolidBrush br = new SolidBrush(e.ForeColor)) // Item text
            e.Graphics.DrawString(itemText, e.Font, br, e.Bounds);

         //Display tooltip
         if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && cmb.DroppedDown)  // skip default selected
         {
            // Get our popup location
            Point pt = new Point(Cursor.Position.X + 10, Cursor.Position.Y);
            tip.Show(toolTipText, cmb, cmb.PointToClient(pt));
         }
         else
         {
            tip.Hide(cmb);
            tip.RemoveAll();
         }

         // Draw the focus rectangle if the mouse hovers over the item.
         e.DrawFocusRectangle();
      }
      #endregion

      #region Event Collection Variables
      /// <summary>
      /// Both branches end with the text box content as the connection string, whether or not it
      /// differs from the stored one. That string and the chosen collection type are passed to
      /// CreateConfigCollection, and the result is written to the message log.
      /// </summary>
      private void EventCollectionChange()
      {
         string oldMongoDBConnection = currentConfigState.storageLimits.MongoDBConnection;
         if (textBox_EventLoggingConnectionString.Text.CompareTo(oldMongoDBConnection) != 0)
         {
            oldMongoDBConnection = textBox_EventLoggingConnectionString.Text;
         }
         NorritixEventLogging listerWriter = new NorritixEventLogging();
         if (listerWriter.CreateConfigCollection(oldMongoDBConnection, Combo_EventCollectionType.Text))
         {
            msgSink.AddMessageToLog("Using " + listerWriter.GetEventLogCollectionName() + " colection(s) for Event Logging.");
         }
         else
         {
            msgSink.AddMessageToLog("Could not access to MongoDB while trying set Event Logging collection type. Make sure that Connection String is set up.");
         }
      }
       #endregion

      protected override void Dispose(Boolean disposing)
      {
         // Any exception thrown while disposing is caught and discarded, so closing the form does
         // not fail because of it.
         try
         {
            // Clean up the managed components.
            if (disposing
                && (this.components != null))
            {
               this.components.Dispose();
            }

            // Let a base class dispose of the component's unmanaged resources.
            base.Dispose(disposing);
         }
         catch
         {
         }
      }
   }
}
