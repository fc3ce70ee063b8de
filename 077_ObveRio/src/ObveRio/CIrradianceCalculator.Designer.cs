namespace ObveRio
{
	partial class CIrradianceCalculator
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CIrradianceCalculator));
			this.grpLocation = new System.Windows.Forms.GroupBox();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.labDate = new System.Windows.Forms.Label();
			this.dtpLocalTime = new System.Windows.Forms.DateTimePicker();
			this.labLocalTime = new System.Windows.Forms.Label();
			this.comTimeZone = new System.Windows.Forms.ComboBox();
			this.labTimeZone = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.edtLongitude = new System.Windows.Forms.TextBox();
			this.labLongitude = new System.Windows.Forms.Label();
			this.untLat = new System.Windows.Forms.Label();
			this.edtLatitude = new System.Windows.Forms.TextBox();
			this.labLatitude = new System.Windows.Forms.Label();
			this.btnCalculate = new System.Windows.Forms.Button();
			this.grpCalculation = new System.Windows.Forms.GroupBox();
			this.edtIrra = new System.Windows.Forms.TextBox();
			this.labIrra = new System.Windows.Forms.Label();
			this.edtAM = new System.Windows.Forms.TextBox();
			this.labAM = new System.Windows.Forms.Label();
			this.untSunset = new System.Windows.Forms.Label();
			this.edtSunset = new System.Windows.Forms.TextBox();
			this.labSunset = new System.Windows.Forms.Label();
			this.untSunrise = new System.Windows.Forms.Label();
			this.edtSunrise = new System.Windows.Forms.TextBox();
			this.labSunrise = new System.Windows.Forms.Label();
			this.untSolarTime = new System.Windows.Forms.Label();
			this.edtSolarTime = new System.Windows.Forms.TextBox();
			this.labSolarTime = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.edtAzimuth = new System.Windows.Forms.TextBox();
			this.labAzimuth = new System.Windows.Forms.Label();
			this.untAltitude = new System.Windows.Forms.Label();
			this.edtAltitude = new System.Windows.Forms.TextBox();
			this.labAltitude = new System.Windows.Forms.Label();
			this.untEquaTime = new System.Windows.Forms.Label();
			this.edtEquaTime = new System.Windows.Forms.TextBox();
			this.labEquaTime = new System.Windows.Forms.Label();
			this.untDeclination = new System.Windows.Forms.Label();
			this.edtDeclination = new System.Windows.Forms.TextBox();
			this.labDeclination = new System.Windows.Forms.Label();
			this.btnUpdateSelected = new System.Windows.Forms.Button();
			this.btnUpdateAll = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpLocation.SuspendLayout();
			this.grpCalculation.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpLocation
			// 
			this.grpLocation.Controls.Add(this.dtpDate);
			this.grpLocation.Controls.Add(this.labDate);
			this.grpLocation.Controls.Add(this.dtpLocalTime);
			this.grpLocation.Controls.Add(this.labLocalTime);
			this.grpLocation.Controls.Add(this.comTimeZone);
			this.grpLocation.Controls.Add(this.labTimeZone);
			this.grpLocation.Controls.Add(this.label1);
			this.grpLocation.Controls.Add(this.edtLongitude);
			this.grpLocation.Controls.Add(this.labLongitude);
			this.grpLocation.Controls.Add(this.untLat);
			this.grpLocation.Controls.Add(this.edtLatitude);
			this.grpLocation.Controls.Add(this.labLatitude);
			resources.ApplyResources(this.grpLocation, "grpLocation");
			this.grpLocation.Name = "grpLocation";
			this.grpLocation.TabStop = false;
			// 
			// dtpDate
			// 
			resources.ApplyResources(this.dtpDate, "dtpDate");
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Leave += new System.EventHandler(this.Control_Leave);
			this.dtpDate.Enter += new System.EventHandler(this.Control_Enter);
			// 
			// labDate
			// 
			resources.ApplyResources(this.labDate, "labDate");
			this.labDate.Name = "labDate";
			// 
			// dtpLocalTime
			// 
			resources.ApplyResources(this.dtpLocalTime, "dtpLocalTime");
			this.dtpLocalTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpLocalTime.Name = "dtpLocalTime";
			this.dtpLocalTime.ShowUpDown = true;
			this.dtpLocalTime.Leave += new System.EventHandler(this.Control_Leave);
			this.dtpLocalTime.Enter += new System.EventHandler(this.Control_Enter);
			// 
			// labLocalTime
			// 
			resources.ApplyResources(this.labLocalTime, "labLocalTime");
			this.labLocalTime.Name = "labLocalTime";
			// 
			// comTimeZone
			// 
			resources.ApplyResources(this.comTimeZone, "comTimeZone");
			this.comTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comTimeZone.FormattingEnabled = true;
			this.comTimeZone.Name = "comTimeZone";
			this.comTimeZone.DataSourceChanged += new System.EventHandler(this.comTimeZone_DataSourceChanged);
			this.comTimeZone.Leave += new System.EventHandler(this.Control_Leave);
			this.comTimeZone.Enter += new System.EventHandler(this.Control_Enter);
			// 
			// labTimeZone
			// 
			resources.ApplyResources(this.labTimeZone, "labTimeZone");
			this.labTimeZone.Name = "labTimeZone";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// edtLongitude
			// 
			resources.ApplyResources(this.edtLongitude, "edtLongitude");
			this.edtLongitude.Name = "edtLongitude";
			this.edtLongitude.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtLongitude_KeyDown);
			this.edtLongitude.Leave += new System.EventHandler(this.edtLongitude_Leave);
			this.edtLongitude.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtLatitudeLongitude_KeyPress);
			this.edtLongitude.Enter += new System.EventHandler(this.Control_Enter);
			// 
			// labLongitude
			// 
			resources.ApplyResources(this.labLongitude, "labLongitude");
			this.labLongitude.Name = "labLongitude";
			// 
			// untLat
			// 
			resources.ApplyResources(this.untLat, "untLat");
			this.untLat.Name = "untLat";
			// 
			// edtLatitude
			// 
			resources.ApplyResources(this.edtLatitude, "edtLatitude");
			this.edtLatitude.Name = "edtLatitude";
			this.edtLatitude.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtLatitude_KeyDown);
			this.edtLatitude.Leave += new System.EventHandler(this.edtLatitude_Leave);
			this.edtLatitude.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtLatitudeLongitude_KeyPress);
			this.edtLatitude.Enter += new System.EventHandler(this.Control_Enter);
			// 
			// labLatitude
			// 
			resources.ApplyResources(this.labLatitude, "labLatitude");
			this.labLatitude.Name = "labLatitude";
			// 
			// btnCalculate
			// 
			resources.ApplyResources(this.btnCalculate, "btnCalculate");
			this.btnCalculate.Name = "btnCalculate";
			this.btnCalculate.UseVisualStyleBackColor = true;
			this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
			this.btnCalculate.Leave += new System.EventHandler(this.Control_Leave);
			this.btnCalculate.Enter += new System.EventHandler(this.Control_Enter);
			// 
			// grpCalculation
			// 
			this.grpCalculation.Controls.Add(this.edtIrra);
			this.grpCalculation.Controls.Add(this.labIrra);
			this.grpCalculation.Controls.Add(this.edtAM);
			this.grpCalculation.Controls.Add(this.labAM);
			this.grpCalculation.Controls.Add(this.untSunset);
			this.grpCalculation.Controls.Add(this.edtSunset);
			this.grpCalculation.Controls.Add(this.labSunset);
			this.grpCalculation.Controls.Add(this.untSunrise);
			this.grpCalculation.Controls.Add(this.edtSunrise);
			this.grpCalculation.Controls.Add(this.labSunrise);
			this.grpCalculation.Controls.Add(this.untSolarTime);
			this.grpCalculation.Controls.Add(this.edtSolarTime);
			this.grpCalculation.Controls.Add(this.labSolarTime);
			this.grpCalculation.Controls.Add(this.label2);
			this.grpCalculation.Controls.Add(this.edtAzimuth);
			this.grpCalculation.Controls.Add(this.labAzimuth);
			this.grpCalculation.Controls.Add(this.untAltitude);
			this.grpCalculation.Controls.Add(this.edtAltitude);
			this.grpCalculation.Controls.Add(this.labAltitude);
			this.grpCalculation.Controls.Add(this.untEquaTime);
			this.grpCalculation.Controls.Add(this.edtEquaTime);
			this.grpCalculation.Controls.Add(this.labEquaTime);
			this.grpCalculation.Controls.Add(this.untDeclination);
			this.grpCalculation.Controls.Add(this.edtDeclination);
			this.grpCalculation.Controls.Add(this.labDeclination);
			resources.ApplyResources(this.grpCalculation, "grpCalculation");
			this.grpCalculation.Name = "grpCalculation";
			this.grpCalculation.TabStop = false;
			// 
			// edtIrra
			// 
			resources.ApplyResources(this.edtIrra, "edtIrra");
			this.edtIrra.Name = "edtIrra";
			this.edtIrra.ReadOnly = true;
			// 
			// labIrra
			// 
			resources.ApplyResources(this.labIrra, "labIrra");
			this.labIrra.Name = "labIrra";
			// 
			// edtAM
			// 
			resources.ApplyResources(this.edtAM, "edtAM");
			this.edtAM.Name = "edtAM";
			this.edtAM.ReadOnly = true;
			// 
			// labAM
			// 
			resources.ApplyResources(this.labAM, "labAM");
			this.labAM.Name = "labAM";
			// 
			// untSunset
			// 
			resources.ApplyResources(this.untSunset, "untSunset");
			this.untSunset.Name = "untSunset";
			// 
			// edtSunset
			// 
			resources.ApplyResources(this.edtSunset, "edtSunset");
			this.edtSunset.Name = "edtSunset";
			this.edtSunset.ReadOnly = true;
			// 
			// labSunset
			// 
			resources.ApplyResources(this.labSunset, "labSunset");
			this.labSunset.Name = "labSunset";
			// 
			// untSunrise
			// 
			resources.ApplyResources(this.untSunrise, "untSunrise");
			this.untSunrise.Name = "untSunrise";
			// 
			// edtSunrise
			// 
			resources.ApplyResources(this.edtSunrise, "edtSunrise");
			this.edtSunrise.Name = "edtSunrise";
			this.edtSunrise.ReadOnly = true;
			// 
			// labSunrise
			// 
			resources.ApplyResources(this.labSunrise, "labSunrise");
			this.labSunrise.Name = "labSunrise";
			// 
			// untSolarTime
			// 
			resources.ApplyResources(this.untSolarTime, "untSolarTime");
			this.untSolarTime.Name = "untSolarTime";
			// 
			// edtSolarTime
			// 
			resources.ApplyResources(this.edtSolarTime, "edtSolarTime");
			this.edtSolarTime.Name = "edtSolarTime";
			this.edtSolarTime.ReadOnly = true;
			// 
			// labSolarTime
			// 
			resources.ApplyResources(this.labSolarTime, "labSolarTime");
			this.labSolarTime.Name = "labSolarTime";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// edtAzimuth
			// 
			resources.ApplyResources(this.edtAzimuth, "edtAzimuth");
			this.edtAzimuth.Name = "edtAzimuth";
			this.edtAzimuth.ReadOnly = true;
			// 
			// labAzimuth
			// 
			resources.ApplyResources(this.labAzimuth, "labAzimuth");
			this.labAzimuth.Name = "labAzimuth";
			// 
			// untAltitude
			// 
			resources.ApplyResources(this.untAltitude, "untAltitude");
			this.untAltitude.Name = "untAltitude";
			// 
			// edtAltitude
			// 
			resources.ApplyResources(this.edtAltitude, "edtAltitude");
			this.edtAltitude.Name = "edtAltitude";
			this.edtAltitude.ReadOnly = true;
			// 
			// labAltitude
			// 
			resources.ApplyResources(this.labAltitude, "labAltitude");
			this.labAltitude.Name = "labAltitude";
			// 
			// untEquaTime
			// 
			resources.ApplyResources(this.untEquaTime, "untEquaTime");
			this.untEquaTime.Name = "untEquaTime";
			// 
			// edtEquaTime
			// 
			resources.ApplyResources(this.edtEquaTime, "edtEquaTime");
			this.edtEquaTime.Name = "edtEquaTime";
			this.edtEquaTime.ReadOnly = true;
			// 
			// labEquaTime
			// 
			resources.ApplyResources(this.labEquaTime, "labEquaTime");
			this.labEquaTime.Name = "labEquaTime";
			// 
			// untDeclination
			// 
			resources.ApplyResources(this.untDeclination, "untDeclination");
			this.untDeclination.Name = "untDeclination";
			// 
			// edtDeclination
			// 
			resources.ApplyResources(this.edtDeclination, "edtDeclination");
			this.edtDeclination.Name = "edtDeclination";
			this.edtDeclination.ReadOnly = true;
			// 
			// labDeclination
			// 
			resources.ApplyResources(this.labDeclination, "labDeclination");
			this.labDeclination.Name = "labDeclination";
			// 
			// btnUpdateSelected
			// 
			resources.ApplyResources(this.btnUpdateSelected, "btnUpdateSelected");
			this.btnUpdateSelected.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnUpdateSelected.Name = "btnUpdateSelected";
			this.btnUpdateSelected.UseVisualStyleBackColor = true;
			this.btnUpdateSelected.Click += new System.EventHandler(this.btnUpdateSelected_Click);
			this.btnUpdateSelected.Leave += new System.EventHandler(this.Control_Leave);
			this.btnUpdateSelected.Enter += new System.EventHandler(this.Control_Enter);
			// 
			// btnUpdateAll
			// 
			resources.ApplyResources(this.btnUpdateAll, "btnUpdateAll");
			this.btnUpdateAll.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnUpdateAll.Name = "btnUpdateAll";
			this.btnUpdateAll.UseVisualStyleBackColor = true;
			this.btnUpdateAll.Click += new System.EventHandler(this.btnUpdateAll_Click);
			this.btnUpdateAll.Leave += new System.EventHandler(this.Control_Leave);
			this.btnUpdateAll.Enter += new System.EventHandler(this.Control_Enter);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnCancel.Leave += new System.EventHandler(this.Control_Leave);
			this.btnCancel.Enter += new System.EventHandler(this.Control_Enter);
			// 
			// CIrradianceCalculator
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnUpdateAll);
			this.Controls.Add(this.btnUpdateSelected);
			this.Controls.Add(this.grpCalculation);
			this.Controls.Add(this.btnCalculate);
			this.Controls.Add(this.grpLocation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CIrradianceCalculator";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.CIrradianceCalculator_Load);
			this.grpLocation.ResumeLayout(false);
			this.grpLocation.PerformLayout();
			this.grpCalculation.ResumeLayout(false);
			this.grpCalculation.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpLocation;
		private System.Windows.Forms.Label untLat;
		private System.Windows.Forms.TextBox edtLatitude;
		private System.Windows.Forms.Label labLatitude;
		private System.Windows.Forms.Label labTimeZone;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edtLongitude;
		private System.Windows.Forms.Label labLongitude;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.Label labDate;
		private System.Windows.Forms.DateTimePicker dtpLocalTime;
		private System.Windows.Forms.Label labLocalTime;
		private System.Windows.Forms.ComboBox comTimeZone;
		private System.Windows.Forms.Button btnCalculate;
		private System.Windows.Forms.GroupBox grpCalculation;
		private System.Windows.Forms.Label untDeclination;
		private System.Windows.Forms.TextBox edtDeclination;
		private System.Windows.Forms.Label untAltitude;
		private System.Windows.Forms.TextBox edtAltitude;
		private System.Windows.Forms.Label labAltitude;
		private System.Windows.Forms.Label untEquaTime;
		private System.Windows.Forms.TextBox edtEquaTime;
		private System.Windows.Forms.Label labEquaTime;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edtAzimuth;
		private System.Windows.Forms.Label labAzimuth;
		private System.Windows.Forms.Label untSunset;
		private System.Windows.Forms.TextBox edtSunset;
		private System.Windows.Forms.Label labSunset;
		private System.Windows.Forms.Label untSunrise;
		private System.Windows.Forms.TextBox edtSunrise;
		private System.Windows.Forms.Label labSunrise;
		private System.Windows.Forms.Label untSolarTime;
		private System.Windows.Forms.TextBox edtSolarTime;
		private System.Windows.Forms.Label labSolarTime;
		private System.Windows.Forms.Label labIrra;
		private System.Windows.Forms.TextBox edtAM;
		private System.Windows.Forms.Label labAM;
		private System.Windows.Forms.TextBox edtIrra;
		private System.Windows.Forms.Button btnUpdateSelected;
		private System.Windows.Forms.Button btnUpdateAll;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label labDeclination;		
	}
}
