/*
 * A Windows Forms dialog that serves as the hub of the load forecasting tools, built around an
 * unmanaged forecasting interface pointer that the caller supplies. The constructor keeps that
 * pointer and builds a database helper from it. The button handlers pass the pointer and the help
 * pointer on to child dialogs. readTrainedMetersInfo parses an XML file of trained meters into
 * m_metersList and m_metersCount, and the Weather dialog receives them, so it sees null and zero
 * until a read has succeeded. HelpInterface should be called before child dialogs are opened,
 * because the constructor sets the help pointer to null and each dialog copies the current value
 * when it is created.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace ZalsaZo
{
	/// <summary>
	/// Summary description for LoadForecastingController.
	/// </summary>
	[Localizable(true)]
	public partial class LoadForecastingController : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button TrendViewButton;
		private System.Windows.Forms.Button ForecastNowButton;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button MeterSetupButton;
		private System.Windows.Forms.Button OptionsButton;
		private System.Windows.Forms.Button WeatherButton;
		private System.Windows.Forms.Button HelpButton;
		private System.Windows.Forms.Button OKbutton;
		private System.Windows.Forms.Button CancelButton;
		private string m_path;
		/// <summary>
		/// Unmanaged pointer supplied to the constructor and shared with m_dbHelper and every child
		/// dialog; neither ReleaseResources nor Dispose frees it.
		/// </summary>
		unsafe private ILoadForecastInterface *m_lfInterface;
		private CDatabaseHelper m_dbHelper;
		/// <summary>
		/// Sized to the number of Meter elements in the last file read; only meters that have child
		/// nodes fill slots, so the slots from m_metersCount onward may stay null.
		/// </summary>
		private TrainingData[] m_metersList;
		/// <summary>
		/// Count of filled entries in m_metersList, passed together with the array to the Weather
		/// dialog.
		/// </summary>
		private int m_metersCount;
		private string m_metersFileName;
		private System.Windows.Forms.Button buttonScheduleApp;
		/// <summary>
		/// Stays null until HelpInterface sets it; each child dialog receives the value current
		/// when that dialog is opened.
		/// </summary>
		unsafe private IOTIHelpInterface *helpInterface;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// If InitializeComponent or the helper construction throws, base.Dispose(true) frees what
		/// the form has built so far and the exception is rethrown; this path goes around this
		/// class's Dispose, so ReleaseResources does not run.
		/// </summary>
		public unsafe LoadForecastingController(ILoadForecastInterface *lFI)
		{
			//
			// Required for Windows Form Designer support
			//
			try 
			{
				InitializeComponent();
				m_lfInterface = lFI;
				m_dbHelper = new CDatabaseHelper(lFI);
				helpInterface = (IOTIHelpInterface *)0;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Disposes the designer container and the database helper, skipping either one that is
		/// null.
		/// </summary>
		private void ReleaseResources()
		{
			if (components != null) 
			{
				components.Dispose();
			}
			if (m_dbHelper != null)
				m_dbHelper.Dispose();
		}

		/// <summary>
		/// The finally block makes sure the base form is disposed even if releasing the helper
		/// throws; the finalizer path (disposing false) touches no managed fields.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadForecastingController));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonScheduleApp = new System.Windows.Forms.Button();
			this.TrendViewButton = new System.Windows.Forms.Button();
			this.ForecastNowButton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.MeterSetupButton = new System.Windows.Forms.Button();
			this.OptionsButton = new System.Windows.Forms.Button();
			this.WeatherButton = new System.Windows.Forms.Button();
			this.HelpButton = new System.Windows.Forms.Button();
			this.OKbutton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.buttonScheduleApp);
			this.groupBox1.Controls.Add(this.TrendViewButton);
			this.groupBox1.Controls.Add(this.ForecastNowButton);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// buttonScheduleApp
			// 
			resources.ApplyResources(this.buttonScheduleApp, "buttonScheduleApp");
			this.buttonScheduleApp.Name = "buttonScheduleApp";
			this.buttonScheduleApp.UseVisualStyleBackColor = true;
			this.buttonScheduleApp.Click += new System.EventHandler(this.buttonScheduleApp_Click);
			// 
			// TrendViewButton
			// 
			resources.ApplyResources(this.TrendViewButton, "TrendViewButton");
			this.TrendViewButton.Name = "TrendViewButton";
			this.TrendViewButton.UseVisualStyleBackColor = true;
			this.TrendViewButton.Click += new System.EventHandler(this.TrendViewButton_Click);
			// 
			// ForecastNowButton
			// 
			resources.ApplyResources(this.ForecastNowButton, "ForecastNowButton");
			this.ForecastNowButton.Name = "ForecastNowButton";
			this.ForecastNowButton.UseVisualStyleBackColor = true;
			this.ForecastNowButton.Click += new System.EventHandler(this.ForecastNowButton_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.MeterSetupButton);
			this.groupBox2.Controls.Add(this.OptionsButton);
			this.groupBox2.Controls.Add(this.WeatherButton);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// MeterSetupButton
			// 
			resources.ApplyResources(this.MeterSetupButton, "MeterSetupButton");
			this.MeterSetupButton.Name = "MeterSetupButton";
			this.MeterSetupButton.UseVisualStyleBackColor = true;
			this.MeterSetupButton.Click += new System.EventHandler(this.MeterSetupButton_Click);
			// 
			// OptionsButton
			// 
			resources.ApplyResources(this.OptionsButton, "OptionsButton");
			this.OptionsButton.Name = "OptionsButton";
			this.OptionsButton.UseVisualStyleBackColor = true;
			this.OptionsButton.Click += new System.EventHandler(this.OptionsButton_Click);
			// 
			// WeatherButton
			// 
			resources.ApplyResources(this.WeatherButton, "WeatherButton");
			this.WeatherButton.Name = "WeatherButton";
			this.WeatherButton.UseVisualStyleBackColor = true;
			this.WeatherButton.Click += new System.EventHandler(this.WeatherButton_Click);
			// 
			// HelpButton
			// 
			resources.ApplyResources(this.HelpButton, "HelpButton");
			this.HelpButton.Name = "HelpButton";
			this.HelpButton.UseVisualStyleBackColor = true;
			this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
			// 
			// OKbutton
			// 
			resources.ApplyResources(this.OKbutton, "OKbutton");
			this.OKbutton.Name = "OKbutton";
			this.OKbutton.UseVisualStyleBackColor = true;
			this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
			// 
			// CancelButton
			// 
			resources.ApplyResources(this.CancelButton, "CancelButton");
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// LoadForecastingController
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.OKbutton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.HelpButton);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.OKbutton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoadForecastingController";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.LoadForecastingController_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void ForecastNowButton_Click(object sender, System.EventArgs e)
		{
            // Any nonzero result is reported as the job not being scheduled because a forecast is
            // already running.
            if (DoForecastNowInternal() != 0)
            {
                System.Windows.Forms.MessageBox.Show("STLF already running - job not scheduled");
            }

		}

		private void WeatherButton_Click(object sender, System.EventArgs e)
		{
			unsafe
			{
				// The dialog gets a fresh LoadForecastingInputs plus the current meter array and
				// count, so an empty or unread meter list reaches it as null and zero.
				Weather weather = new Weather(new LoadForecastingInputs(), m_metersList, m_metersCount, m_lfInterface);
				weather.HelpInterface(helpInterface);
				weather.ShowDialog(this);
			}
		}

		private void OptionsButton_Click(object sender, System.EventArgs e)
		{
			unsafe
			{
				OnDemandLoadForecasting onDemand = new OnDemandLoadForecasting(m_lfInterface);
				onDemand.HelpInterface(helpInterface);
				// Options are reloaded only when the dialog returns OK; a cancelled dialog leaves
				// the current options in place.
				if (onDemand.ShowDialog() == DialogResult.OK)
					LoadOptions();
	
			}
		}

		/// <summary>
		/// OKbutton is also the AcceptButton, so pressing Enter closes the form the same way.
		/// </summary>
		private void OKbutton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Returns true only when the file exists, is non-empty and parses; a missing or empty file
		/// shows a message and returns false, and malformed XML makes doc.Load throw. Name,
		/// DateTrained, PatternRecognition, WxCorrelation, MeterType and pTagID are read without
		/// null checks, so a Meter element that lacks any of them throws.
		/// </summary>
		private bool readTrainedMetersInfo(string inFileName)
		{
		
			bool readSuccess;
		
			readSuccess = false;

			//only if file exists and has a length > 0
			if (File.Exists(inFileName))
			{
				FileInfo metersFile = new FileInfo(inFileName);

				if (metersFile.Length > 0)
				{
					TrainingData trainData;

					XmlNodeList meterList;
					XmlDocument doc = new XmlDocument();
					// With no resolver, loading resolves no external resources such as DTDs or
					// entities.
					doc.XmlResolver = null;

					//now lets read the entire file into the document
					doc.Load(inFileName);

					//lets now get all the meter nodes
					meterList = doc.GetElementsByTagName("Meter");
					// GetElementsByTagName finds Meter elements at any depth, so nested Meter
					// elements also count toward the array length.
					m_metersList = new TrainingData[meterList.Count];

					//now lest cycle thru all the meters and get the data into structure
					foreach (XmlNode meter in meterList)
					{
						trainData = new TrainingData();

						// A Meter element with no child nodes is skipped, and no slot is filled
						// for it.
						if (meter.HasChildNodes)
						{
							XmlNode node, tempData, humData, numMonth, mtEx;

							mtEx = meter.SelectSingleNode("MeterTypeEx");
							if (mtEx != null)
							{
								trainData.meterTypeEx = mtEx.InnerText;
							}

							node = meter.SelectSingleNode("UserDefinedSector");
							//user defined sector was indicated
							//inputs either from meter or manually by user
							if (node != null && node.HasChildNodes)
							{
								string dataType;
								dataType = node.SelectSingleNode("ProfileName").InnerText;
								trainData.dataType = dataType;
								trainData.sectorName = dataType;

								XmlNode OnlineTempMeterID;
								XmlNode OnlineTempMeterTagID, OnlineTempMeterTagIDUnits, OnlineHumMeterID, OnlineHumMeterTagID;

								// NodeList.Count = 0 means element not found
								// XmlNode.InnerText = "" if element found but has no text

								OnlineTempMeterID = node.SelectSingleNode("OnlineTempMeterID");
								if (null != OnlineTempMeterID)
									trainData.userDefinedOnlineTempId = OnlineTempMeterID.InnerText;
								OnlineTempMeterTagID = node.SelectSingleNode("OnlineTempMeterTagID");
								if (null != OnlineTempMeterTagID)
									trainData.onlineTempTagID = OnlineTempMeterTagID.InnerText;
								OnlineTempMeterTagIDUnits = node.SelectSingleNode("OnlineTempMeterTagIDUnits");
								if (null != OnlineTempMeterTagIDUnits)
									trainData.onlineTempTagIDUnits = OnlineTempMeterTagIDUnits.InnerText;
								OnlineHumMeterID = node.SelectSingleNode("OnlineHumMeterID");
								if (null != OnlineHumMeterID)
									trainData.userDefinedOnlineHumId = OnlineHumMeterID.InnerText;
								OnlineHumMeterTagID = node.SelectSingleNode("OnlineHumMeterTagID");
								if (null != OnlineHumMeterTagID)
									trainData.onlineHumTagID = OnlineHumMeterTagID.InnerText;

							}

							//now read the historical settings - either from meter or manually from user
							//check if historical data was specified
							if ((humData = meter.SelectSingleNode("HistoricalData")) != null && humData.HasChildNodes)
							{
								XmlNode OnlineTempMeterID, OnlineTempMeterTagID, OnlineTempMeterTagIDUnits;
								XmlNode OnlineHumMeterID, OnlineHumMeterTagID;

								// This overwrites any dataType from UserDefinedSector; a meter
								// that has both blocks ends with dataType "HistoricalData".
								trainData.dataType = humData.Name;
								trainData.numWeeksData = humData.SelectSingleNode("NumWeeks").InnerText;
								tempData = humData.SelectSingleNode("TempData");
								if (null != tempData)  // this should always be true
								{
									// Whether TempMeterID is present decides between a meter
									// source and a user-defined source; the user-defined branch
									// requires a PatternID child.
									if (null != tempData.SelectSingleNode("TempMeterID")) // found TempMeterID means not user defined
									{
										trainData.tempId = tempData.SelectSingleNode("TempMeterID").InnerText;
										trainData.historicalTempUserDefined = false;
										// A tag ID found here replaces one read earlier from
										// UserDefinedSector, because the later assignment wins.
										OnlineTempMeterTagID = tempData.SelectSingleNode("TempMeterTagID");
										if (null != OnlineTempMeterTagID)
											trainData.onlineTempTagID = OnlineTempMeterTagID.InnerText;
										OnlineTempMeterTagIDUnits = tempData.SelectSingleNode("TempMeterTagIDUnits");
										if (null != OnlineTempMeterTagIDUnits)
											trainData.onlineTempTagIDUnits = OnlineTempMeterTagIDUnits.InnerText;
									}
									else
									{
										trainData.tempId = tempData.SelectSingleNode("PatternID").InnerText; //not used, but keep it 
										trainData.historicalTempUserDefined = true;
										OnlineTempMeterID = tempData.SelectSingleNode("OnlineTempMeterID");
										if (null != OnlineTempMeterID)
											trainData.historicalOnlineTempId = OnlineTempMeterID.InnerText;
										OnlineTempMeterTagID = tempData.SelectSingleNode("OnlineTempMeterTagID");
										if (null != OnlineTempMeterTagID)
											trainData.onlineTempTagID = OnlineTempMeterTagID.InnerText;
										OnlineTempMeterTagIDUnits = tempData.SelectSingleNode("OnlineTempMeterTagIDUnits");
										if (null != OnlineTempMeterTagIDUnits)
											trainData.onlineTempTagIDUnits = OnlineTempMeterTagIDUnits.InnerText;
									}
								}
								XmlNode humTD;

								humTD = humData.SelectSingleNode("HumidityData");
								// HumidityData is optional; when it is missing, humId and the
								// humidity flags keep their TrainingData defaults.
								if (null != humTD) //this may or may not exist
								{
									if (null != humTD.SelectSingleNode("HumMeterID")) // found HumMeterID means not user defined
									{
										trainData.humId = humTD.SelectSingleNode("HumMeterID").InnerText;
										trainData.historicalHumUserDefined = false;
										OnlineHumMeterTagID = humTD.SelectSingleNode("HumMeterTagID");
										if (null != OnlineHumMeterTagID)
											trainData.onlineHumTagID = OnlineHumMeterTagID.InnerText;
									}
									else
									{
										trainData.humId = humTD.SelectSingleNode("PatternID").InnerText; //not used, but keep it
										trainData.historicalHumUserDefined = true;
										OnlineHumMeterID = humTD.SelectSingleNode("OnlineHumMeterID");
										if (null != OnlineHumMeterID)
											trainData.historicalOnlineHumId = OnlineHumMeterID.InnerText;
										OnlineHumMeterTagID = humTD.SelectSingleNode("OnlineHumMeterTagID");
										if (null != OnlineHumMeterTagID)
											trainData.onlineHumTagID = OnlineHumMeterTagID.InnerText;
									}
								}
							}

							trainData.meterName = meter.SelectSingleNode("Name").InnerText;
							trainData.date = meter.SelectSingleNode("DateTrained").InnerText;

							trainData.patternRec = Module1.ParseBool(meter.SelectSingleNode("PatternRecognition").InnerText);

							// for those meters not trained to pattern rec, though DB set defaults of 2 months regression and 4 months averaging to both methods,
							// MetersDet does not include "NumMonths", 	Clear Drawing and Plot currently get 0 from this.patternRec
							// before they were using the current schedule options directly, override now
							numMonth = meter.SelectSingleNode("NumMonths");	
							// NumMonths is taken from the file only if present, and the next block
							// overrides it when pattern recognition is off.
							if (null != numMonth) trainData.numMonthsData = numMonth.InnerText;

							// For example, a meter with PatternRecognition false and NumMonths 2
							// ends with numMonthsData "4".
							if (!trainData.patternRec)
							{
								const int numMonths = 4; // Number of sampling months
								trainData.numMonthsData = numMonths.ToString();
							}
							trainData.LoadWx = Module1.ParseBool(meter.SelectSingleNode("WxCorrelation").InnerText);
							trainData.meterType = meter.SelectSingleNode("MeterType").InnerText;

							XmlNode method = meter.SelectSingleNode("Method");
							if (null != method)
								trainData.method = method.InnerText;

							trainData.pTagID = meter.SelectSingleNode("pTagID").InnerText;
							XmlNode qTagID = meter.SelectSingleNode("qTagID");
							if (null != qTagID)
								trainData.qTagID = qTagID.InnerText;

							XmlNode forecastTemperatureFile = meter.SelectSingleNode("ForecastTemperatureFile");
							if (null != forecastTemperatureFile)
								trainData.forecastTemperatureFileName = forecastTemperatureFile.InnerText;

							XmlNode forecastHumidityFile = meter.SelectSingleNode("ForecastHumidityFile");
							if (null != forecastHumidityFile)
								trainData.forecastHumidityFileName = forecastHumidityFile.InnerText;

							XmlNode wx;
							wx = meter.SelectSingleNode("WeatherDialog");
							// All four children are required once WeatherDialog has children, and
							// they replace the tempId and humId values set from HistoricalData.
							if (null != wx && wx.HasChildNodes)
							{
								trainData.weatherTemperatureName = wx.SelectSingleNode("TemperatureName").InnerText;
								trainData.tempId = wx.SelectSingleNode("TemperatureName").InnerText;
								trainData.weatherTemperatureType = wx.SelectSingleNode("TemperatureType").InnerText;
								trainData.weatherHumidityName = wx.SelectSingleNode("HumidityName").InnerText;
								trainData.humId = wx.SelectSingleNode("HumidityName").InnerText;
								trainData.weatherHumidityType = wx.SelectSingleNode("HumidityType").InnerText;
							}
						
							XmlNode isForecasted, DBID;
						
							isForecasted = meter.SelectSingleNode("IsForecasted");
							if (isForecasted != null)
								trainData.isForecasted = isForecasted.InnerText;

							DBID = meter.SelectSingleNode("DBID");
							if (null != DBID)
								trainData.DBID = DBID.InnerText;

							//now lets enter it into the structure
							m_metersList[m_metersCount++] = trainData;
						}
					}

					// Success is reported even when no Meter element was stored.
					readSuccess = true;

				}
				else
				{
					MessageBox.Show(inFileName.ToString() + "is empty!");
				}
			}
			else
			{
				MessageBox.Show(inFileName.ToString() + " not found, None of meters have been trained yet!");
			}
			return readSuccess;
		}

		/// <summary>
		/// Passes the shared interface pointer to Module1.LoadHolidays, which does the loading.
		/// </summary>
		unsafe private void GetHolidays()
		{
            Module1.LoadHolidays(m_lfInterface);
        }
	
		/// <summary>
		/// Only dialogs opened after this call receive the new pointer; dialogs already open keep
		/// the value they were given.
		/// </summary>
		public unsafe void HelpInterface(IOTIHelpInterface * hi)
		{
			helpInterface = hi;
		}
	}
}
