/*
 * Holds a trend chart's display settings on a Windows Forms form and moves them to and from a
 * per-trend XML file whose name is the trend name plus ".trd". The constructor builds the path and
 * calls SetOptionsValues. That method first builds one Y-axis entry per tag node from the tag
 * list. Then, when the file exists, it reads the root attributes and the GridOptions,
 * GeneralOptions, AxisOptions, TrendsOptions and CrossHairValues elements into the option objects
 * and tables. SaveTrend goes the other way: it joins the Get...Values fragments into one Trend
 * element and overwrites the file. The tag list and the Y-axis array stay matched by position, so
 * reading and writing walk the tags in the same order and build the same per-alias element names.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using System.Xml;

namespace ETTrend
{
	/// <summary>
	/// Summary description for Classic Trending (Main view of Fast Trend)
	/// </summary>
	public class LFTrendView : System.Windows.Forms.Form
	{
		#region Private Variables
		/// <summary>
		/// When true, a failed load also writes the error text to ETTrend7Errors.xml in the current
		/// working directory, as well as showing the message box.
		/// </summary>
		private bool logging;
        /// <summary>
        /// Full path of the .trd file, set once in the constructor; both loading and SaveTrend use
        /// it.
        /// </summary>
        private string trendsFilePath = "";
        /// <summary>
        /// Tag nodes; each is read for its Alias and Name attributes and a Units element with Unit
        /// children, and its position links it to the matching yAxisCollection entry.
        /// </summary>
        private XmlNodeList tagsNodeList;
        /// <summary>
        /// One entry per tag node, in the same order as tagsNodeList; entry i is filled from tag i
        /// and written back under that tag's alias.
        /// </summary>
        private YAxis[] yAxisCollection;
        private GridOptions gridOptions = new GridOptions();
        private GeneralOptions generalOptions = new GeneralOptions();
        private AxisOptions axisOptions = new AxisOptions();
        /// <summary>
        /// Maps a trend's Name attribute to its TrendsOptions (colour, dash style, line width).
        /// </summary>
        private Hashtable trendOptions = new Hashtable();
        /// <summary>
        /// Maps an int key to a CrossHair; loading uses keys 0, 1, 2 and so on in document order.
        /// </summary>
        private Hashtable crossHairTable = new Hashtable();
        /// <summary>
        /// Kept at 3 unless the file's root element carries a DataModel attribute.
        /// </summary>
        private int dataModel = 3;
        /// <summary>
        /// Replaced by the root DisplayPointMarkers attribute when present; otherwise point markers
        /// stay on.
        /// </summary>
        private bool m_DisplayPointMarkers = true;

        /// <summary>
        /// Replaced by the root MultiAxesOn attribute when present.
        /// </summary>
        private bool m_isMultiAxesOn = false;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
		#endregion

        #region Public Constructor
        public LFTrendView(string trendName, string trendFilePath, XmlNodeList tagsList)
		{
			// Runs the form setup before any options are read.
			InitializeComponent();
			// Builds the path from the folder and trend name, for example folder "Trends" and name
			// "Pump" give "Trends\Pump.trd".
			this.trendsFilePath = trendFilePath+"\\"+trendName+".trd";
            // The tag list must be stored before SetOptionsValues runs, because building the Y
            // axes and matching the per-tag axis elements both walk it.
            this.tagsNodeList = tagsList;

            // Loads settings right away; if the file does not exist, the field defaults and the
            // freshly built Y axes remain.
            this.SetOptionsValues();
		}
		#endregion

        #region Public Methods
        /// <summary>
        /// Applies defaults and then the saved file in a fixed order. It needs to be called again
        /// after TagsNodeList changes to rebuild the Y-axis array.
        /// </summary>
        public void SetOptionsValues()
        {
            // Any exception from loading or from the Set...Values helpers lands in the catch
            // below. Options already applied before the failure are kept, and the rest stay at
            // their previous values.
            try
            {
                // Setting YAxis values first
                this.SetYAxisOptionsValues();

                // Read XML file
                if (File.Exists(this.trendsFilePath))
                {
                    // The file is parsed as a whole document, so a malformed file throws here and
                    // none of the options in it are applied.
                    XmlDocument xmlDDom = new XmlDocument();
                    // With no resolver, external DTDs or entities referenced by the file are not
                    // fetched during Load.
                    xmlDDom.XmlResolver = null;

                    // The root element's attributes are the ones SaveTrend writes on the Trend
                    // element.
                    xmlDDom.Load(this.trendsFilePath);

                    // Each root attribute is optional and is checked for null before use, unlike
                    // the child elements read by the helpers.
                    if (xmlDDom.DocumentElement.Attributes["DataModel"] != null)
                    {
                        // Parsed with the invariant culture; a non-numeric value throws
                        // FormatException and goes to the catch.
                        this.dataModel = Convert.ToInt32(xmlDDom.DocumentElement.Attributes["DataModel"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    if (xmlDDom.DocumentElement.Attributes["MultiAxesOn"] != null)
                    {
                        // Convert.ToBoolean accepts "True" or "False" in any letter case, which
                        // matches the bool.ToString output SaveTrend writes.
                        m_isMultiAxesOn = Convert.ToBoolean(xmlDDom.DocumentElement.Attributes["MultiAxesOn"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    }


                    if (xmlDDom.DocumentElement.Attributes["DisplayPointMarkers"] != null)
                    {
                        m_DisplayPointMarkers = Convert.ToBoolean(xmlDDom.DocumentElement.Attributes["DisplayPointMarkers"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    // Each section element is optional. A missing one leaves that group of options
                    // untouched, but inside a present section the helpers expect every attribute
                    // they read.
                    if (xmlDDom.ChildNodes.Count > 0)
                    {
                        // Grid Options
                        XmlElement gridOptionsElement = xmlDDom.DocumentElement["GridOptions"];
                        if (gridOptionsElement != null)
                        {
                            // Section order matters only in that AxisOptions needs
                            // yAxisCollection, which was built before the file was opened.
                            this.SetGridOptionsValues(gridOptionsElement);
                        }
                        
                        // General Options
                        XmlElement genOptionsElement = xmlDDom.DocumentElement["GeneralOptions"];
                        if (genOptionsElement != null)
                        {
                            this.SetGeneralOptionsValues(genOptionsElement);
                        }
                        
                        // Axis Options
                        XmlElement axisOptionsElement = xmlDDom.DocumentElement["AxisOptions"];
                        if (axisOptionsElement != null)
                        {
                            // Fills the shared X and Y axis settings and the per-tag entries of
                            // yAxisCollection.
                            this.SetAxisOptionsValues(axisOptionsElement);
                        }
                        
                        // Tends Options
                        XmlElement trendOptionsElement = xmlDDom.DocumentElement["TrendsOptions"];
                        if (trendOptionsElement != null)
                        {
                            // Clears TrendsOptions and rebuilds it from the file.
                            this.SetTrendsOptionsValues(trendOptionsElement);
                        }

                        // Tends Cross Hair points
                        XmlElement crossHairValuesElement = xmlDDom.DocumentElement["CrossHairValues"];
                        if (crossHairValuesElement != null)
                        {
                            // Clears CrossHairTable and rebuilds it from the file.
                            this.SetCrossHairValues(crossHairValuesElement);
                        }
                    }
                }
            }
            catch (Exception E)
            {
                // Only the exception message is shown, not its type or stack.
                string ErrorString = "Failed to set Trend Charts options when loading... \n\nError message: " + E.Message;

                MessageBox.Show(ErrorString);
                if (logging)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // The message goes into the element text unescaped, so a message containing
                    // '<' or '&' makes LoadXml throw inside the catch.
                    string docMsg = "<Root><Error>GetForecastedTags - " + E.Message + "</Error></Root>";
                    xmlDoc.LoadXml(docMsg);
                    // Save overwrites any earlier error file, so only the most recent failure is
                    // kept.
                    xmlDoc.Save("ETTrend7Errors.xml");
                }
            }
        }

        /// <summary>
        /// Reads the ConfidenceRange child; if it or either attribute is missing, a
        /// NullReferenceException goes to SetOptionsValues' catch.
        /// </summary>
        protected void SetGeneralOptionsValues(XmlElement genOptionsElement)
        {
            XmlNode myNode;

            //confidence range
            myNode = genOptionsElement.SelectSingleNode("ConfidenceRange");
            GenOptions.ShowConfidenceRange = Convert.ToBoolean(myNode.Attributes["Show"].Value, System.Globalization.CultureInfo.InvariantCulture);
            // The confidence value is stored as text, just as it is written back by
            // GetGeneralOptionsValues.
            GenOptions.ConfidenceRangeValue = myNode.Attributes["Value"].Value;
        }

        protected void SetTrendsOptionsValues(XmlElement trendOptionsElement)
        {
            // Clearing first means the table holds only the trends listed in the file, not entries
            // from an earlier load.
            TrendsOptions.Clear();

            // Only direct TrendOptions children are selected; SelectNodes returns an empty list
            // rather than null when none match.
            XmlNodeList tendOptionList = trendOptionsElement.SelectNodes("TrendOptions");   
            if (tendOptionList != null)
            {
                foreach (XmlNode tendOption in tendOptionList)
                {
                    TrendsOptions options = new TrendsOptions();
                    // The colour is the signed ARGB integer written by Color.ToArgb, for example
                    // -16777216 gives opaque black.
                    options.TrendColor = Color.FromArgb(Convert.ToInt32(tendOption.Attributes["TrendColor"].Value, System.Globalization.CultureInfo.InvariantCulture));
                    // Unknown style names fall back to Solid in GetChartDashStyle.
                    options.TrendGridStyle = GetChartDashStyle(tendOption.Attributes["LineStyle"].Value);
                    options.TrendLineWidth = Convert.ToSingle(tendOption.Attributes["LineWidth"].Value, System.Globalization.CultureInfo.InvariantCulture);

                    // Hashtable.Add throws ArgumentException on a duplicate Name, which stops the
                    // load with the earlier trends already added.
                    this.TrendsOptions.Add(tendOption.Attributes["Name"].Value, options);
                }
            }
        }

        /// <summary>
        /// The parameter is the CrossHairValues element, whose CrossHair children are read in
        /// document order.
        /// </summary>
        protected void SetCrossHairValues(XmlElement trendOptionsElement)
        {
            // Cleared so stale cross-hair points from a previous load do not survive.
            this.CrossHairTable.Clear();
            XmlNodeList crossHairPoints = trendOptionsElement.SelectNodes("CrossHair");
            if (crossHairPoints != null)
            {
                // The counter becomes the table key, so three CrossHair nodes give keys 0, 1 and
                // 2.
                int counter = 0;
                foreach (XmlNode crossHairPoint in crossHairPoints)
                {
                    CrossHair tempCrossHair = new CrossHair();
                    // The time is read back as the chart's local time that GetCrossHairValues wrote.
                    tempCrossHair.CrossHairChartPoint = new ChartPoint(Convert.ToDateTime(crossHairPoint.Attributes["XPoint"].Value, System.Globalization.CultureInfo.InvariantCulture), Convert.ToSingle(crossHairPoint.Attributes["YPoint"].Value, System.Globalization.CultureInfo.InvariantCulture));
                    // The series name is stored as text and is not checked against the loaded
                    // trends.
                    tempCrossHair.SeriesName = crossHairPoint.Attributes["SeriesName"].Value;
                    this.CrossHairTable.Add(counter, tempCrossHair);
                    counter++;
                }
            }
        }

        /// <summary>
        /// All three root attributes and the MajorGrid, MinorGrid and Background children are
        /// required; a missing one throws a NullReferenceException, leaving the values already set
        /// in place.
        /// </summary>
        protected void SetGridOptionsValues(XmlElement gridOptionsElement)
        {
            //general
            this.gridOptions.Display = Convert.ToBoolean(gridOptionsElement.Attributes["Display"].Value, System.Globalization.CultureInfo.InvariantCulture);
            this.gridOptions.DrawGridonTop = Convert.ToBoolean(gridOptionsElement.Attributes["DrawGridonTop"].Value, System.Globalization.CultureInfo.InvariantCulture);
            this.gridOptions.KeepGridSquare = Convert.ToBoolean(gridOptionsElement.Attributes["KeepGridSquare"].Value, System.Globalization.CultureInfo.InvariantCulture);
            
            //major grid
            XmlNode gridNode;
            // SelectSingleNode returns null when the child is absent, which makes the next
            // attribute read throw.
            gridNode = gridOptionsElement.SelectSingleNode("MajorGrid");
            
            this.gridOptions.MajorGridColor = Color.FromArgb(Convert.ToInt32(gridNode.Attributes["LineColor"].Value, System.Globalization.CultureInfo.InvariantCulture));
            // Dash-style names must match the DashStyle names written by GetGridOptionsValues;
            // others become Solid.
            this.gridOptions.MajorGridStyle = GetChartDashStyle(gridNode.Attributes["LineStyle"].Value);

            //minor grid
            gridNode = gridOptionsElement.SelectSingleNode("MinorGrid");
            
            this.gridOptions.MinorGridColor = Color.FromArgb(Convert.ToInt32(gridNode.Attributes["LineColor"].Value, System.Globalization.CultureInfo.InvariantCulture));
            this.gridOptions.MinorGridStyle = GetChartDashStyle(gridNode.Attributes["LineStyle"].Value);
            // Tick is parsed as a 16-bit integer, so values outside -32768 to 32767 throw
            // OverflowException.
            this.gridOptions.Ticks = Convert.ToInt16(gridNode.Attributes["Tick"].Value, System.Globalization.CultureInfo.InvariantCulture);
            
            //background options
            gridNode = gridOptionsElement.SelectSingleNode("Background");

            // Background colours use the same signed ARGB integers that ToArgb writes.
            this.gridOptions.BackgroundColor = Color.FromArgb(Convert.ToInt32(gridNode.Attributes["BackColor"].Value, System.Globalization.CultureInfo.InvariantCulture));
            this.gridOptions.BlendingColor = Color.FromArgb(Convert.ToInt32(gridNode.Attributes["BlendColor"].Value, System.Globalization.CultureInfo.InvariantCulture));
            this.gridOptions.IsColorBlended = Convert.ToBoolean(gridNode.Attributes["IsColorBlended"].Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the shared YAxis and XAxis elements, which are required, and the per-tag
        /// YAxis&lt;alias&gt; elements, which are optional.
        /// </summary>
        protected void SetAxisOptionsValues(XmlElement axisOptionsElement)
        {
            //Y Axis
            XmlNode yAxisNode = axisOptionsElement.SelectSingleNode("YAxis");   
        
            // The shared Y-axis limits, step and unit stay as text and are not parsed here.
            AxesOptions.YAxisAutoScale = Convert.ToBoolean(yAxisNode.Attributes["AutoScale"].Value, System.Globalization.CultureInfo.InvariantCulture);
            AxesOptions.YAxisManualMaxLimit = yAxisNode.Attributes["ManualMaxLimit"].Value;
            AxesOptions.YAxisManualMinLimit = yAxisNode.Attributes["ManualMinLimit"].Value;
            AxesOptions.YAxisManualStep = yAxisNode.Attributes["ManualStep"].Value;
            AxesOptions.YAxisManualUnit = yAxisNode.Attributes["ManualUnit"].Value;
            AxesOptions.YAxisColor = Color.FromArgb(Convert.ToInt32(yAxisNode.Attributes["Color"].Value, System.Globalization.CultureInfo.InvariantCulture));
            // Font name, size and style are rebuilt through GetFont; a size that is not a positive
            // finite number makes the Font constructor throw.
            AxesOptions.YAxisFont = GetFont(yAxisNode.Attributes["Font"].Value, Convert.ToSingle(yAxisNode.Attributes["FontSize"].Value, System.Globalization.CultureInfo.InvariantCulture), yAxisNode.Attributes["FontStyle"].Value);
            AxesOptions.YAxisLabel = yAxisNode.Attributes["Label"].Value;
            AxesOptions.YAxisTickAuto = Convert.ToBoolean(yAxisNode.Attributes["TickAuto"].Value, System.Globalization.CultureInfo.InvariantCulture);
            AxesOptions.YAxisTickStepByText = yAxisNode.Attributes["Stepby"].Value;
            AxesOptions.YAxisTickStyle = yAxisNode.Attributes["TickStyle"].Value;

            // Yaxis Units

            if (this.yAxisCollection != null)
            {
                // i walks yAxisCollection in step with tagsNodeList, so both must have the same
                // order and count as when SetYAxisOptionsValues built the array.
                int i = 0;

                // Yaxis trend values
                foreach (XmlNode myTagNode in this.tagsNodeList)
                {
                    string alias = (myTagNode).Attributes["Alias"].Value;
                    // The alias becomes part of an XML element name; "%PF" is rewritten to "PF"
                    // here and in GetAxisOptionsValues so both sides build the same name.
                    if (alias == "%PF")
                    {
                        alias = "PF";
                    }
                    else if (alias.Contains("%PF"))
                    {
                        alias = alias.Replace("%PF", "PF");
                    }

                    if (alias.Contains(" "))
                    {
                        // Spaces are replaced too, for example alias "Flow %PF 1" becomes "Flow PF
                        // 1" and then "Flow_PF_1", giving element name "YAxisFlow_PF_1".
                        alias = alias.Replace(" ", "_");
                    }

                    string yAxisNodeName = "YAxis" + alias;

                    // A tag whose element is missing keeps the defaults from
                    // SetYAxisOptionsValues.
                    yAxisNode = axisOptionsElement.SelectSingleNode(yAxisNodeName);
                    
                    if (yAxisNode != null)
                    {
                        // Per-tag elements carry the same attributes as the shared YAxis except
                        // ManualUnit, which is not read here.
                        this.yAxisCollection[i].YAxisAutoScale = Convert.ToBoolean(yAxisNode.Attributes["AutoScale"].Value, System.Globalization.CultureInfo.InvariantCulture);
                        this.yAxisCollection[i].YAxisManualMaxLimit = yAxisNode.Attributes["ManualMaxLimit"].Value;
                        this.yAxisCollection[i].YAxisManualMinLimit = yAxisNode.Attributes["ManualMinLimit"].Value;
                        this.yAxisCollection[i].YAxisManualStep = yAxisNode.Attributes["ManualStep"].Value;
                        this.yAxisCollection[i].YAxisColor = Color.FromArgb(Convert.ToInt32(yAxisNode.Attributes["Color"].Value, System.Globalization.CultureInfo.InvariantCulture));
                        this.yAxisCollection[i].YAxisFont = GetFont(yAxisNode.Attributes["Font"].Value, Convert.ToSingle(yAxisNode.Attributes["FontSize"].Value, System.Globalization.CultureInfo.InvariantCulture), yAxisNode.Attributes["FontStyle"].Value);
                        this.yAxisCollection[i].YAxisLabel = yAxisNode.Attributes["Label"].Value;
                        this.yAxisCollection[i].YAxisTickAuto = Convert.ToBoolean(yAxisNode.Attributes["TickAuto"].Value, System.Globalization.CultureInfo.InvariantCulture);
                        this.yAxisCollection[i].YAxisTickStepByText = yAxisNode.Attributes["Stepby"].Value;
                        this.yAxisCollection[i].YAxisTickStyle = yAxisNode.Attributes["TickStyle"].Value;
                    }
                    
                    // The index advances even when no element matched, keeping later tags aligned
                    // with their entries.
                    i++;
                }
            }

            // X Axis
            XmlNode xAxisNode = axisOptionsElement.SelectSingleNode("XAxis");   
            
            // The XAxis element has no scale or limit attributes, only appearance and tick
            // settings.
            AxesOptions.XAxisColor = Color.FromArgb(Convert.ToInt32(xAxisNode.Attributes["Color"].Value, System.Globalization.CultureInfo.InvariantCulture));
            AxesOptions.XAxisFont = GetFont(xAxisNode.Attributes["Font"].Value,Convert.ToSingle(xAxisNode.Attributes["FontSize"].Value, System.Globalization.CultureInfo.InvariantCulture), xAxisNode.Attributes["FontStyle"].Value);
            AxesOptions.XAxisLabel = xAxisNode.Attributes["Label"].Value;
            AxesOptions.XAxisTickAuto = Convert.ToBoolean(xAxisNode.Attributes["TickAuto"].Value, System.Globalization.CultureInfo.InvariantCulture);
            AxesOptions.XAxisTickStepByText = xAxisNode.Attributes["Stepby"].Value;
            AxesOptions.XAxisTickStyle = xAxisNode.Attributes["TickStyle"].Value;
        }

        /// <summary>
        /// Builds yAxisCollection from the tag list with auto-scale on, empty manual limits, black
        /// colour, and the first unit of each tag as the axis label and multiplier.
        /// </summary>
        protected void SetYAxisOptionsValues()
        {
            try
            {
                // With a null or empty tag list the array is not created and keeps its old value,
                // which is null for a new form.
                if (this.tagsNodeList != null && this.tagsNodeList.Count > 0)
                {
                    // Sized to the tag count so index i lines up with the tag's position.
                    this.yAxisCollection = new YAxis[this.tagsNodeList.Count];
                    int i = 0;

                    foreach (XmlNode myTagNode in this.tagsNodeList)
                    {
                        this.yAxisCollection[i] = new YAxis();
                        this.yAxisCollection[i].YAxisAutoScale = true;
                        this.yAxisCollection[i].YAxisManualMaxLimit = "";
                        this.yAxisCollection[i].YAxisManualMinLimit = "";
                        this.yAxisCollection[i].YAxisManualStep = "";
                        // Alias is the key that GetYAxisCollectionIndex searches and the source of
                        // the YAxis<alias> element names.
                        this.yAxisCollection[i].Alias = myTagNode.Attributes["Alias"].Value;
                        this.yAxisCollection[i].Name = myTagNode.Attributes["Name"].Value;

                        // Each tag needs a Units element; without it this line throws and the
                        // empty catch below ends the loop, leaving the remaining entries null.
                        XmlNodeList unitsNodeList = myTagNode.SelectSingleNode("Units").SelectNodes("Unit");
                        // A tag with no Unit children gets an empty unit array and no label or
                        // multiplier.
                        YAxisUnits[] unitCollection = new YAxisUnits[unitsNodeList.Count];
                        int j = 0;

                        foreach (XmlNode myUnitNode in unitsNodeList)
                        {
                            unitCollection[j] = new YAxisUnits();
                            unitCollection[j].YAxisUnitLabel = myUnitNode.Attributes["Label"].Value;
                            // Multipliers are whole numbers; a fractional value throws
                            // FormatException and, through the empty catch, stops the build.
                            unitCollection[j].YAxisUnitMultiplier = Convert.ToInt32(myUnitNode.Attributes["Multiplier"].Value, System.Globalization.CultureInfo.InvariantCulture);
                            unitCollection[j].YAxisUnitName = myUnitNode.Attributes["Name"].Value;
                    
                            // Only the first unit is marked selected, and it supplies the axis
                            // label and multiplier.
                            if (j == 0)
                            {
                                unitCollection[j].IsSelected = true;
                                this.yAxisCollection[i].YAxisLabel = myUnitNode.Attributes["Label"].Value;
                                this.yAxisCollection[i].YAxisMultiplier = Convert.ToInt32(myUnitNode.Attributes["Multiplier"].Value, System.Globalization.CultureInfo.InvariantCulture);
                            }

                            j++;
                        }

                        this.yAxisCollection[i].YAxisUnits = unitCollection;
                        // Every entry starts black; the file can later replace this through its
                        // YAxis<alias> element.
                        this.yAxisCollection[i].YAxisColor = Color.Black;
                    
                        i++;
                    }
                }
            }
            catch(Exception)
            {
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Produces the GeneralOptions element that SetGeneralOptionsValues reads back.
        /// </summary>
        protected string GetGeneralOptionsValues()
        {
            string genOptionXML = "";
                        
            genOptionXML += "<GeneralOptions>";

            // bool.ToString writes "True" or "False", which Convert.ToBoolean accepts on load. The
            // value text is inserted without escaping.
            genOptionXML += "<ConfidenceRange Show='" + this.GenOptions.ShowConfidenceRange.ToString() + "' Value='" + this.GenOptions.ConfidenceRangeValue + "'/>";

            genOptionXML += " </GeneralOptions>";

            return genOptionXML; 
        }

        /// <summary>
        /// Produces the AxisOptions element, with the shared YAxis first, one YAxis&lt;alias&gt;
        /// element per tag, then XAxis, matching what SetAxisOptionsValues reads.
        /// </summary>
        protected string GetAxisOptionsValues()
        {
            string axisOptionXML = "";
            
            axisOptionXML += "<AxisOptions>";
            
            // The shared Y-axis font must be non-null, since its Name, SizeInPoints and Style are
            // read. The font size is written in invariant culture so it parses back with
            // Convert.ToSingle.
            axisOptionXML += "<YAxis AutoScale='" + this.AxesOptions.YAxisAutoScale.ToString() + "' ManualMaxLimit='" + this.AxesOptions.YAxisManualMaxLimit + "' ManualMinLimit='" + this.AxesOptions.YAxisManualMinLimit + "' ManualStep='" + this.AxesOptions.YAxisManualStep + "' ManualUnit='" + this.AxesOptions.YAxisManualUnit + "' Color='" + this.AxesOptions.YAxisColor.ToArgb() + "' Font='" + this.AxesOptions.YAxisFont.Name + "' FontSize='" + this.AxesOptions.YAxisFont.SizeInPoints.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' FontStyle='" + this.AxesOptions.YAxisFont.Style.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' Label='" + this.AxesOptions.YAxisLabel + "' TickAuto='" + this.AxesOptions.YAxisTickAuto.ToString() + "' Stepby='" + this.AxesOptions.YAxisTickStepByText + "' TickStyle='" + this.AxesOptions.YAxisTickStyle + "' />";

            // Yaxis Units
            int i = 0;

            // Yaxis trend values
            foreach (XmlNode myTagNode in this.tagsNodeList)
            {
                // Walks tagsNodeList and indexes yAxisCollection by position, so the array must
                // have at least as many entries as there are tags, and each must hold a font.
                string alias = (myTagNode).Attributes["Alias"].Value;
                if (alias == "%PF")
                {
                    // Same alias rewrite as SetAxisOptionsValues, so the element name written here
                    // is the one looked up when loading.
                    alias = "PF";
                }
                else if (alias.Contains("%PF"))
                {
                    alias = alias.Replace("%PF", "PF");
                }

                if (alias.Contains(" "))
                {
                    alias = alias.Replace(" ", "_");
                }


                // Opens the element without closing it; the attribute text below is appended
                // directly after the name.
                string yAxisNodeName = "<YAxis" + alias;

                axisOptionXML += yAxisNodeName;
               
                // The per-tag element leaves out ManualUnit, matching the reading side.
                axisOptionXML += " AutoScale='" + this.yAxisCollection[i].YAxisAutoScale.ToString() + "' ManualMaxLimit='" + this.yAxisCollection[i].YAxisManualMaxLimit + "' ManualMinLimit='" + this.yAxisCollection[i].YAxisManualMinLimit + "' ManualStep='" + this.yAxisCollection[i].YAxisManualStep + "' Color='" + this.yAxisCollection[i].YAxisColor.ToArgb() + "' Font='" + this.yAxisCollection[i].YAxisFont.Name + "' FontSize='" + this.yAxisCollection[i].YAxisFont.SizeInPoints.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' FontStyle='" + this.yAxisCollection[i].YAxisFont.Style.ToString() + "' Label='" + this.yAxisCollection[i].YAxisLabel + "' TickAuto='" + this.yAxisCollection[i].YAxisTickAuto.ToString() + "' Stepby='" + this.yAxisCollection[i].YAxisTickStepByText + "' TickStyle='" + this.yAxisCollection[i].YAxisTickStyle + "' />";

                // Keeps the array index in step with the tag loop.
                i++;
            }

            // X Axis
            axisOptionXML += "<XAxis Color='" + this.AxesOptions.XAxisColor.ToArgb() + "' Font='" + this.AxesOptions.XAxisFont.Name + "' FontSize='" + this.AxesOptions.XAxisFont.SizeInPoints.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' FontStyle='" + this.AxesOptions.XAxisFont.Style.ToString() + "' Label='" + this.AxesOptions.XAxisLabel + "' TickAuto='" + this.AxesOptions.XAxisTickAuto.ToString() + "' Stepby='" + this.AxesOptions.XAxisTickStepByText + "' TickStyle='" + this.AxesOptions.XAxisTickStyle + "' />";

            // The leading space before the closing tag is whitespace between elements and does not
            // affect parsing.
            axisOptionXML += " </AxisOptions>";
            
            return axisOptionXML;
        }
        
        /// <summary>
        /// Produces the GridOptions element with MajorGrid, MinorGrid and Background children, in
        /// the shape SetGridOptionsValues expects.
        /// </summary>
        protected string GetGridOptionsValues()
        {
            string gridOptionXML = "";
            
            gridOptionXML = "";
            gridOptionXML += "<GridOptions Display='" + this.GridsOptions.Display.ToString() + "' DrawGridonTop='" + this.GridsOptions.DrawGridonTop.ToString() + "' KeepGridSquare='" + this.GridsOptions.KeepGridSquare.ToString() + "' >";
            // DashStyle.ToString gives names such as "Dash" or "DashDot", which GetChartDashStyle
            // maps back; a Custom style reloads as Solid.
            gridOptionXML += "<MajorGrid LineColor='" + this.GridsOptions.MajorGridColor.ToArgb() + "' LineStyle='" + this.GridsOptions.MajorGridStyle.ToString() + "' />";
            // Tick is the short value that loading reads with Convert.ToInt16.
            gridOptionXML += "<MinorGrid LineColor='" + this.GridsOptions.MinorGridColor.ToArgb() + "' LineStyle='" + this.GridsOptions.MinorGridStyle.ToString() + "' Tick='" + this.GridsOptions.Ticks.ToString() + "' />";
            // Colours are written as signed ARGB integers for Color.FromArgb on load.
            gridOptionXML += "<Background BackColor='" + this.GridsOptions.BackgroundColor.ToArgb() + "' BlendColor='" + this.GridsOptions.BlendingColor.ToArgb() + "' IsColorBlended='" + this.GridsOptions.IsColorBlended.ToString() + "' />";
            gridOptionXML += "</GridOptions>";
            
            return gridOptionXML;
        }

        /// <summary>
        /// Writes one TrendOptions element per TrendsOptions entry, in Hashtable enumeration order,
        /// which is not necessarily the order the entries were added.
        /// </summary>
        protected string GetTrendsOptionsValues()
        {

            string trendOptionXML = "<TrendsOptions>";

            foreach (string key in this.trendOptions.Keys)
            {
                // The key becomes the Name attribute, which is the key again when loading.
                trendOptionXML += "<TrendOptions Name='" + key + "' ";
                trendOptionXML += "TrendColor='" + ((TrendsOptions)this.trendOptions[key]).TrendColor.ToArgb() + "' ";
                // The trend's dash style is written under LineStyle, the attribute name
                // SetTrendsOptionsValues reads.
                trendOptionXML += "LineStyle='" + ((TrendsOptions)this.trendOptions[key]).TrendGridStyle.ToString() + "' ";
                trendOptionXML += "LineWidth='" + ((TrendsOptions)this.trendOptions[key]).TrendLineWidth.ToString() + "' />";
            }
            
            trendOptionXML += "</TrendsOptions>";
            
            return trendOptionXML;
        }

        /// <summary>
        /// Writes one CrossHair element per CrossHairTable entry. Every key must be an int, because
        /// the loop casts each key.
        /// </summary>
        protected string GetCrossHairValues()
        {

            string trendOptionXML = "<CrossHairValues>";

            foreach (int key in this.CrossHairTable.Keys)
            {
                trendOptionXML += "<CrossHair ";
              
                // The X value is the point's DateX written in invariant culture, so
                // Convert.ToDateTime with the invariant culture can parse it back.
                trendOptionXML += "XPoint='" + ((CrossHair)this.CrossHairTable[key]).CrossHairChartPoint.DateX.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' ";
                // Only the first Y value of the point is saved.
                trendOptionXML += "YPoint='" + ((CrossHair)this.CrossHairTable[key]).CrossHairChartPoint.YValues[0].ToString(System.Globalization.CultureInfo.InvariantCulture) + "' ";
                // The series name is written as-is inside a quoted attribute.
                trendOptionXML += "SeriesName='" + ((CrossHair)this.CrossHairTable[key]).SeriesName + "' />";
            }

            trendOptionXML += "</CrossHairValues>";

            return trendOptionXML;
        }

        /// <summary>
        /// Returns an empty string, so SaveTrend writes no legend element.
        /// </summary>
        protected string GetLegendOptionsValues()
        {
            string legendOptionXML = "";
            
            return legendOptionXML;
        }
        
        /// <summary>
        /// Writes the whole settings document, replacing the file; the root attributes come from
        /// the parameters, not from the form's own fields.
        /// </summary>
        public void SaveTrend(string trendName, int trendDataModel, bool isMultiAxesOn, bool isDisplayPointMarkers)
        {
            string trendOptionsXML = "";
            
            // The root element carries DataModel, MultiAxesOn and DisplayPointMarkers, which
            // SetOptionsValues reads as optional attributes.
            trendOptionsXML = "<Trend Name='" + trendName + "' DataModel='" + trendDataModel.ToString() + "' MultiAxesOn='" + isMultiAxesOn.ToString() + "' DisplayPointMarkers='" + isDisplayPointMarkers.ToString() + "'>";
            trendOptionsXML += this.GetGeneralOptionsValues();
            // The per-tag part of this call needs yAxisCollection to match tagsNodeList; otherwise
            // it throws before anything is written.
            trendOptionsXML += this.GetAxisOptionsValues();
            trendOptionsXML += this.GetGridOptionsValues();
            trendOptionsXML += this.GetLegendOptionsValues();
            // Section order differs from the read order, which does not matter because loading
            // finds each section by name.
            trendOptionsXML += this.GetTrendsOptionsValues();
            trendOptionsXML += this.GetCrossHairValues();
            trendOptionsXML += "</Trend>";

            // The string is fully built before the file is opened, so a failure while building
            // leaves the old file untouched.
            StreamWriter sw = new StreamWriter(this.trendsFilePath);
            sw.Write(trendOptionsXML);
            // If Write throws, Close is skipped and the writer stays open until it is collected.
            sw.Close();
        }

        /// <summary>
        /// Turns the text of a FontStyle value back into flags by substring search, for example
        /// "Bold, Italic" sets both Bold and Italic.
        /// </summary>
        protected Font GetFont(string fontString, float fontEmSize, string fontStyle)
        {
            // Text naming none of the four styles, such as "Regular", gives a plain font.
            FontStyle styleOfFont = FontStyle.Regular;

            if (fontStyle.Contains("Bold"))
            {
                styleOfFont = styleOfFont | FontStyle.Bold;
            }
            
            if (fontStyle.Contains("Italic"))
            {
                styleOfFont = styleOfFont | FontStyle.Italic;
            }

            if (fontStyle.Contains("Underline"))
            {
                styleOfFont = styleOfFont | FontStyle.Underline;
            }

            if (fontStyle.Contains("Strikeout"))
            {
                styleOfFont = styleOfFont | FontStyle.Strikeout;
            }
            
            
            // The font name is passed as-is; if the family is not installed, GDI+ substitutes
            // another family rather than failing.
            Font myFont = new Font(fontString, fontEmSize, styleOfFont);

            return myFont;
        }

        /// <summary>
        /// Maps the five DashStyle names written by the Get...Values methods; any other text,
        /// including "Custom" or a different letter case, gives Solid.
        /// </summary>
        protected DashStyle GetChartDashStyle(string dashStyle)
        {
            DashStyle myDashStyle = DashStyle.Solid;

            switch (dashStyle)
            {
                case "Solid":
                    myDashStyle = DashStyle.Solid;
                    break;
                case "Dot":
                    myDashStyle = DashStyle.Dot;
                    break;
                case "DashDotDot":
                    myDashStyle = DashStyle.DashDotDot;
                    break;
                case "DashDot":
                    myDashStyle = DashStyle.DashDot;
                    break;
                case "Dash":
                    myDashStyle = DashStyle.Dash;
                    break;
            }

            return myDashStyle;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Replacing the list does not rebuild yAxisCollection; SetOptionsValues needs to run again
        /// to keep the two aligned.
        /// </summary>
        public XmlNodeList TagsNodeList
        {
            get
            {
                return this.tagsNodeList;
            }
            set
            {
                this.tagsNodeList = value;
            }
        }

        /// <summary>
        /// Setting a new array breaks the position link with the tags unless it is built in the
        /// same order and length.
        /// </summary>
        public YAxis[] YAxisCollection
        {
            get
            {
                return this.yAxisCollection;
            }
            set
            {
                this.yAxisCollection = value;
            }
        }
        
        /// <summary>
        /// Returned by reference, so changes made through it are what SaveTrend writes.
        /// </summary>
        public GridOptions GridsOptions
        {
            get
            {
                return this.gridOptions;
            }
            set
            {
                this.gridOptions = value;
            }
        }

        public AxisOptions AxesOptions
        {
            get
            {
                return this.axisOptions;
            }
            set
            {
                this.axisOptions = value;
            }
        }

        public GeneralOptions GenOptions
        {
            get
            {
                return this.generalOptions;
            }
            set
            {
                this.generalOptions = value;
            }
        }

        /// <summary>
        /// The live table is returned; callers that add entries must use string keys and
        /// TrendsOptions values, which GetTrendsOptionsValues casts.
        /// </summary>
        public Hashtable TrendsOptions
        {
            get
            {
                return this.trendOptions;
            }
            set
            {
                this.trendOptions = value;
            }
        }

        /// <summary>
        /// Keys added by callers must be ints and values CrossHair objects, because
        /// GetCrossHairValues casts both.
        /// </summary>
        public Hashtable CrossHairTable
        {
            get
            {
                return this.crossHairTable;
            }
            set
            {
                this.crossHairTable = value;
            }
        }

        /// <summary>
        /// Reflects the file's DataModel attribute after loading, or 3 by default; SaveTrend takes
        /// its own data-model argument.
        /// </summary>
        public int DataModel
        {
            get
            {
                return this.dataModel;
            }
            set
            {
                this.dataModel = value;
            }
        }
        
        /// <summary>
        /// Finds the first entry whose Alias equals the argument, by exact case-sensitive
        /// comparison, and returns -1 when none matches. It throws if the Y-axis array was never
        /// built.
        /// </summary>
        public int GetYAxisCollectionIndex(string AxisLabel)
        {
            int yAxisCollectionIndex = -1;

            int yAxisCollectionCount = this.yAxisCollection.Length;
            
            // The loop stops at the first match, so a duplicated alias always resolves to its
            // lowest index.
            for (int i = 0; i < yAxisCollectionCount && yAxisCollectionIndex == -1; i++)
            {
                if (AxisLabel == this.yAxisCollection[i].Alias)
                {
                    yAxisCollectionIndex = i;
                }
            }
            // An empty array also gives -1.
            return yAxisCollectionIndex;
        }

        public bool IsMultiAxesOn
        {
            get
            {
                // Loaded from the root MultiAxesOn attribute or left false.
                return m_isMultiAxesOn;
            }
            set
            {
                m_isMultiAxesOn = value;
            }
        }

        public bool IsDisplayPointMarkers
        {
            get
            {
                // Loaded from the root DisplayPointMarkers attribute or left true.
                return m_DisplayPointMarkers;
            }
            set
            {
                m_DisplayPointMarkers = value;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {		
            // Managed components are released only on an explicit Dispose, not during
            // finalisation.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base Form releases its own window and resources after the components.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LFTrendView));
          this.SuspendLayout();

          resources.ApplyResources(this, "$this");

          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

          this.Name = "LFTrendView";
          this.ResumeLayout(false);
        }
        #endregion

    }
}
