/*
 * Provides a window for trying out Logic.Parse by hand: the user picks a key from
 * Logic.typesDictionary, types an equation and fills a two-column grid of property names and
 * values. Clicking Evaluate packs these into a string, a string and a MappedObject, calls Parse
 * through reflection and shows its result in a label. The Add and Remove buttons only change the
 * grid rows. InitializeComponent must run before the combo box is filled, because it creates the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CalneTor
{
    public class LogicParserTest : Form
    {
        private System.ComponentModel.IContainer components;
        private TextBox textBox1;
        private Label lblLogic;
        private Label label1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn dbPropName;
        private DataGridViewTextBoxColumn dbPropValue;
        private Button btnEvaluate;
        private Label lblResult;
        private ComboBox cmbFunctions;
        private Button button1;
        private Button button2;

        public LogicParserTest()
        {
            InitializeComponent();
            // The combo box gets a copied list of the keys as they were at construction, so later
            // changes to the dictionary do not show up here.
            cmbFunctions.DataSource = Logic.typesDictionary.Keys.ToList();
        }

        private void btnEvaluate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;


            // The order of this list must match the parameter types given to GetMethod below:
            // selected key, equation text, then the mapped object.
            List<object> parmValues = new List<object>();
            parmValues.Add(cmbFunctions.SelectedItem.ToString());
            parmValues.Add(textBox1.Text);
            MappedObject MappedObject = new MappedObject();
            MappedObject.NorritixTableName = "StaticLoad";
            MappedObject.PropDict = new Dictionary<string, string>();
           
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Rows with an empty name, including the grid's blank new row, are skipped, and a
                // name with an empty value is sent as "0". A repeated name makes Dictionary.Add
                // throw, so each name may appear in only one row.
                if (row.Cells["dbPropName"].Value != null && !String.IsNullOrEmpty(row.Cells["dbPropName"].Value.ToString()))
                {
                    if (row.Cells["dbPropValue"].Value != null && !String.IsNullOrEmpty(row.Cells["dbPropValue"].Value.ToString()))
                    {
                        MappedObject.PropDict.Add(row.Cells["dbPropName"].Value.ToString(), row.Cells["dbPropValue"].Value.ToString());
                    }
                    else
                    {
                        MappedObject.PropDict.Add(row.Cells["dbPropName"].Value.ToString(), "0");
                    }
                }
            }
            parmValues.Add(MappedObject);


            List<Type> funcTypes = new List<Type> { typeof(string), typeof(string), typeof(MappedObject) };
            MethodInfo info = typeof(Logic).GetMethod("Parse", funcTypes.ToArray());

            // Passing null as the target calls Parse as a static method, with the three values in
            // the order the list was built.
            object result = info.Invoke(null, parmValues.ToArray());

            lblResult.Text = result == null ? "Undefined" : result.ToString();
            Cursor.Current = null;

        }

        private void lblResult_Click(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Add();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // DataGridView refuses to remove its uncommitted new row, and CurrentRow is null when
            // no cell is selected, so both cases are checked first.
            if(dataGridView1.CurrentRow != null && !dataGridView1.CurrentRow.IsNewRow)
            dataGridView1.Rows.RemoveAt(dataGridView1.CurrentRow.Index);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.lblLogic = new Label();
            this.label1 = new Label();
            this.dataGridView1 = new DataGridView();
            this.dbPropName = new DataGridViewTextBoxColumn();
            this.dbPropValue = new DataGridViewTextBoxColumn();
            this.btnEvaluate = new Button();
            this.lblResult = new Label();
            this.cmbFunctions = new ComboBox();
            this.button1 = new Button();
            this.button2 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(38, 49);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(388, 91);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // lblLogic
            // 
            this.lblLogic.AutoSize = true;
            this.lblLogic.Location = new Point(38, 24);
            this.lblLogic.Name = "lblLogic";
            this.lblLogic.Size = new Size(78, 13);
            this.lblLogic.TabIndex = 1;
            this.lblLogic.Text = "Logic Equation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(38, 162);
            this.label1.Name = "label1";
            this.label1.Size = new Size(78, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Database Prop";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.dbPropName,
            this.dbPropValue});
            this.dataGridView1.Location = new Point(38, 178);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(388, 176);
            this.dataGridView1.TabIndex = 3;
            // 
            // dbPropName
            // 
            this.dbPropName.HeaderText = "DB Prop";
            this.dbPropName.Name = "dbPropName";
            this.dbPropName.Width = 150;
            // 
            // dbPropValue
            // 
            this.dbPropValue.HeaderText = "Value";
            this.dbPropValue.Name = "dbPropValue";
            this.dbPropValue.Width = 200;
            // 
            // btnEvaluate
            // 
            this.btnEvaluate.Location = new Point(38, 413);
            this.btnEvaluate.Name = "btnEvaluate";
            this.btnEvaluate.Size = new Size(75, 23);
            this.btnEvaluate.TabIndex = 4;
            this.btnEvaluate.Text = "Evaluate";
            this.btnEvaluate.UseVisualStyleBackColor = true;
            this.btnEvaluate.Click += new EventHandler(this.btnEvaluate_Click);
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.BorderStyle = BorderStyle.Fixed3D;
            this.lblResult.Location = new Point(118, 413);
            this.lblResult.MaximumSize = new Size(308, 23);
            this.lblResult.MinimumSize = new Size(308, 23);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(308, 23);
            this.lblResult.TabIndex = 5;
            this.lblResult.Text = "Result";
            this.lblResult.TextAlign = ContentAlignment.MiddleLeft;
            this.lblResult.Click += new EventHandler(this.lblResult_Click);
            // 
            // cmbFunctions
            // 
            this.cmbFunctions.FormattingEnabled = true;
            this.cmbFunctions.Location = new Point(219, 21);
            this.cmbFunctions.Name = "cmbFunctions";
            this.cmbFunctions.Size = new Size(208, 21);
            this.cmbFunctions.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.Location = new Point(38, 360);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(119, 360);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "Remove";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // LogicParserTest
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(461, 468);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmbFunctions);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnEvaluate);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblLogic);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(481, 511);
            this.MinimumSize = new Size(481, 511);
            this.Name = "LogicParserTest";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "LogicParserTest";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



    }
}
