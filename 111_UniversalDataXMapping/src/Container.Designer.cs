using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;

namespace Universal_DataX_Mapping
{
    public partial class Container
    {
        /// <summary>
        /// Layout of the main form: on the left (panel1) the source choice, the element grid and the
        /// element buttons; on the right (panel2, shown by Expand) the property grid and the equation
        /// editor. The event handlers are wired in SetEventHandler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.splitter1 = new Splitter();
            this.panel2 = new Panel();
            this.sourceGB = new GroupBox();
            this.dbCombobox = new ComboBox();
            this.dbMappingGB = new GroupBox();
            this.gridGroupingControl1 = new GridGroupingControl();
            this.expandButton = new Button();
            this.restoreGB = new GroupBox();
            this.addButton = new Button();
            this.editButton = new Button();
            this.rmButton = new Button();
            this.restoreButton = new Button();
            this.importButton = new Button();
            this.exportButton = new Button();
            this.saveButton = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.helpButton = new Button();
            this.propMappingGB = new GroupBox();
            this.NorritixElementLabel = new Label();
            this.typeLabel = new Label();
            this.subtypeLabel = new Label();
            this.etapElementText = new TextBox();
            this.typeText = new TextBox();
            this.subtypeText = new TextBox();
            this.gridGroupingControl2 = new GridGroupingControl();
            this.logicMelnetorGB = new GroupBox();
            this.propRadio = new RadioButtonAdv();
            this.operatorRadio = new RadioButtonAdv();
            this.functionRadio = new RadioButtonAdv();
            this.userDefRadio = new RadioButtonAdv();
            this.leftListboxLabel = new Label();
            this.leftListbox = new ListBox();
            this.rightListboxLabel = new Label();
            this.rightListbox = new TextBox();
            this.filterLabel = new Label();
            this.filterText = new TextBox();
            this.insertButton = new Button();
            this.logicChkButton = new Button();
            this.userDefButton = new Button();
            this.copyButton = new Button();
            this.pasteButton = new Button();
            this.autoComplete1 = new AutoCompleteCustom();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl2)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            // source
            this.sourceGB.Text = "Source";
            this.sourceGB.Location = new Point(8, 4);
            this.sourceGB.Size = new Size(595, 50);
            this.sourceGB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dbCombobox.Name = "dbCombobox";
            this.dbCombobox.Location = new Point(10, 18);
            this.dbCombobox.Size = new Size(200, 21);
            this.sourceGB.Controls.Add(this.dbCombobox);

            // element mapping
            this.dbMappingGB.Text = "Element Mapping";
            this.dbMappingGB.Location = new Point(8, 58);
            this.dbMappingGB.Size = new Size(595, 330);
            this.dbMappingGB.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridGroupingControl1.Name = "gridGroupingControl1";
            this.gridGroupingControl1.Location = new Point(8, 18);
            this.gridGroupingControl1.Size = new Size(579, 276);
            this.gridGroupingControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridGroupingControl1.TableOptions.ListBoxSelectionMode = SelectionMode.One;
            this.expandButton.Name = "expandButton";
            this.expandButton.Text = "Expand >>";
            this.expandButton.Location = new Point(507, 299);
            this.expandButton.Size = new Size(80, 24);
            this.expandButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.dbMappingGB.Controls.Add(this.gridGroupingControl1);
            this.dbMappingGB.Controls.Add(this.expandButton);

            // element buttons
            this.restoreGB.Location = new Point(8, 392);
            this.restoreGB.Size = new Size(140, 80);
            this.restoreGB.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.addButton.Name = "addButton";
            this.addButton.Text = "Add";
            this.addButton.Location = new Point(8, 16);
            this.addButton.Size = new Size(60, 24);
            this.editButton.Name = "editButton";
            this.editButton.Text = "Edit";
            this.editButton.Location = new Point(72, 16);
            this.editButton.Size = new Size(60, 24);
            this.rmButton.Name = "rmButton";
            this.rmButton.Text = "Remove";
            this.rmButton.Location = new Point(8, 46);
            this.rmButton.Size = new Size(60, 24);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Text = "Restore";
            this.restoreButton.Location = new Point(72, 46);
            this.restoreButton.Size = new Size(60, 24);
            this.importButton.Name = "importButton";
            this.importButton.Text = "Import from Access";
            this.importButton.Location = new Point(140, 16);
            this.importButton.Size = new Size(175, 24);
            this.importButton.Visible = false;
            this.exportButton.Name = "exportButton";
            this.exportButton.Text = "Export to Access";
            this.exportButton.Location = new Point(140, 46);
            this.exportButton.Size = new Size(175, 24);
            this.exportButton.Visible = false;
            this.restoreGB.Controls.AddRange(new Control[] { this.addButton, this.editButton, this.rmButton, this.restoreButton, this.importButton, this.exportButton });

            // dialog buttons
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            this.saveButton.Enabled = false;
            this.saveButton.Location = new Point(283, 440);
            this.saveButton.Size = new Size(75, 24);
            this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            this.okButton.Location = new Point(364, 440);
            this.okButton.Size = new Size(75, 24);
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Location = new Point(445, 440);
            this.cancelButton.Size = new Size(75, 24);
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.helpButton.Name = "helpButton";
            this.helpButton.Text = "Help";
            this.helpButton.Location = new Point(526, 440);
            this.helpButton.Size = new Size(75, 24);
            this.helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Size = new Size(611, 476);
            this.panel1.Controls.AddRange(new Control[] { this.sourceGB, this.dbMappingGB, this.restoreGB, this.saveButton, this.okButton, this.cancelButton, this.helpButton });

            this.splitter1.Name = "splitter1";
            this.splitter1.Dock = DockStyle.Left;
            this.splitter1.Location = new Point(611, 0);
            this.splitter1.Size = new Size(4, 476);

            // property mapping
            this.propMappingGB.Text = "Property Mapping";
            this.propMappingGB.Location = new Point(4, 30);
            this.propMappingGB.Size = new Size(600, 224);
            this.propMappingGB.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.NorritixElementLabel.Text = "Element";
            this.NorritixElementLabel.Location = new Point(12, 8);
            this.NorritixElementLabel.Size = new Size(55, 16);
            this.etapElementText.Name = "etapElementText";
            this.etapElementText.ReadOnly = true;
            this.etapElementText.Location = new Point(68, 5);
            this.etapElementText.Size = new Size(140, 20);
            this.typeLabel.Text = "Type";
            this.typeLabel.Location = new Point(216, 8);
            this.typeLabel.Size = new Size(40, 16);
            this.typeText.Name = "typeText";
            this.typeText.ReadOnly = true;
            this.typeText.Location = new Point(256, 5);
            this.typeText.Size = new Size(120, 20);
            this.subtypeLabel.Text = "Subtype";
            this.subtypeLabel.Location = new Point(384, 8);
            this.subtypeLabel.Size = new Size(50, 16);
            this.subtypeText.Name = "subtypeText";
            this.subtypeText.ReadOnly = true;
            this.subtypeText.Location = new Point(436, 5);
            this.subtypeText.Size = new Size(160, 20);
            this.gridGroupingControl2.Name = "gridGroupingControl2";
            this.gridGroupingControl2.Location = new Point(9, 16);
            this.gridGroupingControl2.Size = new Size(584, 198);
            this.gridGroupingControl2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.propMappingGB.Controls.Add(this.gridGroupingControl2);

            // equation editor
            this.logicMelnetorGB.Text = "Mapping Logic";
            this.logicMelnetorGB.Location = new Point(4, 258);
            this.logicMelnetorGB.Size = new Size(600, 214);
            this.logicMelnetorGB.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.propRadio.Name = "propRadio";
            this.propRadio.Text = "Database Properties";
            this.propRadio.Location = new Point(8, 18);
            this.propRadio.Size = new Size(135, 20);
            this.operatorRadio.Name = "operatorRadio";
            this.operatorRadio.Text = "Operators";
            this.operatorRadio.Location = new Point(148, 18);
            this.operatorRadio.Size = new Size(90, 20);
            this.functionRadio.Name = "functionRadio";
            this.functionRadio.Text = "Functions";
            this.functionRadio.Location = new Point(243, 18);
            this.functionRadio.Size = new Size(90, 20);
            this.userDefRadio.Name = "userDefRadio";
            this.userDefRadio.Text = "User Defined Variables";
            this.userDefRadio.Location = new Point(338, 18);
            this.userDefRadio.Size = new Size(160, 20);
            this.leftListboxLabel.Name = "leftListboxLabel";
            this.leftListboxLabel.Text = "Database Properties";
            this.leftListboxLabel.Location = new Point(8, 44);
            this.leftListboxLabel.Size = new Size(200, 16);
            this.leftListbox.Name = "leftListbox";
            this.leftListbox.Location = new Point(8, 62);
            this.leftListbox.Size = new Size(200, 108);
            this.rightListboxLabel.Text = "Description";
            this.rightListboxLabel.Location = new Point(216, 44);
            this.rightListboxLabel.Size = new Size(200, 16);
            this.rightListbox.Name = "rightListbox";
            this.rightListbox.Multiline = true;
            this.rightListbox.ReadOnly = true;
            this.rightListbox.ScrollBars = ScrollBars.Vertical;
            this.rightListbox.Location = new Point(216, 62);
            this.rightListbox.Size = new Size(376, 108);
            this.rightListbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.filterLabel.Text = "Filter";
            this.filterLabel.Location = new Point(8, 182);
            this.filterLabel.Size = new Size(35, 16);
            this.filterText.Name = "filterText";
            this.filterText.Location = new Point(44, 179);
            this.filterText.Size = new Size(164, 20);
            this.insertButton.Name = "insertButton";
            this.insertButton.Text = "Insert";
            this.insertButton.Location = new Point(216, 177);
            this.insertButton.Size = new Size(65, 24);
            this.logicChkButton.Name = "logicChkButton";
            this.logicChkButton.Text = "Check";
            this.logicChkButton.Location = new Point(287, 177);
            this.logicChkButton.Size = new Size(65, 24);
            this.userDefButton.Name = "userDefButton";
            this.userDefButton.Text = "Variables...";
            this.userDefButton.Location = new Point(358, 177);
            this.userDefButton.Size = new Size(80, 24);
            this.copyButton.Name = "copyButton";
            this.copyButton.Text = "Copy";
            this.copyButton.Location = new Point(444, 177);
            this.copyButton.Size = new Size(70, 24);
            this.pasteButton.Name = "pasteButton";
            this.pasteButton.Text = "Paste";
            this.pasteButton.Location = new Point(520, 177);
            this.pasteButton.Size = new Size(70, 24);
            this.logicMelnetorGB.Controls.AddRange(new Control[] { this.propRadio, this.operatorRadio, this.functionRadio, this.userDefRadio, this.leftListboxLabel, this.leftListbox, this.rightListboxLabel, this.rightListbox, this.filterLabel, this.filterText, this.insertButton, this.logicChkButton, this.userDefButton, this.copyButton, this.pasteButton });

            this.panel2.Name = "panel2";
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.MinimumSize = new Size(610, 476);
            // The element, type and subtype boxes sit above the group box: SetGridStyle puts the grid at its top.
            this.panel2.Controls.AddRange(new Control[] { this.NorritixElementLabel, this.etapElementText, this.typeLabel, this.typeText, this.subtypeLabel, this.subtypeText, this.propMappingGB, this.logicMelnetorGB });

            // form
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1230, 476);
            this.MinimumSize = new Size(MIN_FORM_WIDTH, MIN_FORM_HEIGHT);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "Container";
            // Help topic id (hexadecimal) that helpButton_Click and F1 pass to the help file; 0 is its default topic.
            this.Tag = "0";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Universal DataX Mapping";
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
