/*
 * Builds a WinForms graph control on FenbeRex.ValueFormatter. The constructor lays out left and
 * right Y axes, top, bottom and one extra X axis, a grid and a legend. The rest of the class
 * labels and scales the X axis from reference-bus voltages, picks auto-scale values from the
 * curves, opens property dialogs, and runs the zoom, crosshair and time-difference mouse modes. A
 * static defaultGraphProperties, shared by all instances, is read from or written to an XML file,
 * merged with the static graphTCC template, and copied into an instance's m_GraphProps by
 * ApplyDefaults. Mouse handlers are created once in the constructor, switched on or off through
 * HandleMouseEvents, and unhooked in Dispose.
 */
using RenvaRex;
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;




using FenbeRex;

namespace LorraTix
{
	#region CTCCGraph class
	public partial class CTCCGraph : FenbeRex.ValueFormatter
	{
        #region Constructor
        /// <summary>
        /// The parameterless form passes null for both host callbacks, so anything that later uses
        /// them must cope with null.
        /// </summary>
        public CTCCGraph()
            :
            this( null, null )
		{
		}

		// This graph contains the axis elements that will be used for all TCC graphs
		public CTCCGraph( IOneLineHost OwnerCallbacks, IAppHost StaticCallbacks )
            :
            base( OwnerCallbacks, StaticCallbacks )
		{
			// InitializeComponent runs first because it adds the zoom item to _ContextMenu and
			// hooks KeyDown before the graph elements exist.
			InitializeComponent();

			// Initialize members
			MinimumSize = new Size(300, 350);
			// The key-press handler is removed here because it does not support Lock Scale.
			MaximumSize	= new Size(2100,2500);
			// remove key handler as it does not support Lock Scale
			KeyPress -= keyPressUsed;
            // The handlers are kept in fields so the same delegate instances can later be added
            // and removed through HandleMouseEvents and Dispose.
            _ZoomWindowMenuItem = new MenuItem();
            ZoomWindowMouseDownEventHandler = new MouseEventHandler( CTCCGraph_MouseDown );
            ZoomWindowMouseMoveEventHandler = new MouseEventHandler( CTCCGraph_MouseMove );
            ZoomWindowMouseUpEventHandler = new MouseEventHandler( CTCCGraph_MouseUp );

            // ConstructGraph(true) here and ConstructGraph(false) at the end bracket all element
            // creation below.
            ConstructGraph(true);
			this.SuspendLayout();

			// allocate objects
			VerticalLeftAxis YAxis = new VerticalLeftAxis();
			// The layout is on a 40-pixel frame around a 360 by 360 grid: left axis at x 0 to 40,
			// grid 40 to 400, right axis 400 to 440; top axis at y 0 to 40, grid 40 to 400, bottom
			// axis 400 to 440, extra axis 440 to 480.
			VerticalRightAxis RightYAxis = new VerticalRightAxis();
			HorizontalNearLabelAxis TopXAxis = new HorizontalNearLabelAxis();
			HorizontalFarLabelAxis XAxis = new HorizontalFarLabelAxis();
			CGrid GridArea = new CGrid();
			HorizontalFarLabelAxis[] ExtraAxis = new HorizontalFarLabelAxis[1];
			ExtraAxis[0] = new HorizontalFarLabelAxis();
			Legend LegendBox = new Legend();

			// left Y Axis
			YAxis.Location = new Point( 0, 40 );
			YAxis.Size = new Size( 40, 360 );
            YAxis.TabIndex = 1;
			// Both Y axes are given the same m_YAxisProps object, and the right one is linked to
			// the left as a slave.
			YAxis.SetProperties( m_GraphProps.m_YAxisProps );

			// right Y Axis
			RightYAxis.Location = new Point( 400, 40 );
			RightYAxis.Size = new Size( 40, 360 );
			RightYAxis.TabIndex = 0;
			RightYAxis.SetProperties( m_GraphProps.m_YAxisProps );
			YAxis.LinkSlave( RightYAxis );
		
			// data area
			GridArea.Location = new Point( 40, 40 );
			GridArea.GridSize = new Size( 360, 360 );
			GridArea.TabIndex = 2;
			GridArea.GridProperties = m_GraphProps.m_GridProps;

			// bottom X Axis
			XAxis.Location = new Point( 40, 400 );
			XAxis.Size = new Size( 360, 40 );
            XAxis.TabIndex = 3;
			// The bottom and top X axes share m_XAxisProps; the bottom axis gets its base value
			// from GetXAxisBaseValue through this delegate.
			XAxis.SetProperties( m_GraphProps.m_XAxisProps );
			XAxis.BaseValueGetter = new FloatProvider( GetXAxisBaseValue );

			// top X Axis
			TopXAxis.Location = new Point( 40, 0 );
			TopXAxis.Size = new Size( 360, 40 );
            TopXAxis.TabIndex = 4;
			TopXAxis.SetProperties( m_GraphProps.m_XAxisProps );
			XAxis.LinkSlave( TopXAxis );

			// set up additional horizontal axis
			ExtraAxis[0].Location = new Point( 40, 440 );
			ExtraAxis[0].Size = new Size( 360, 40 );
            ExtraAxis[ 0 ].TabIndex = 5;
			// The extra axis is added as a slave of the bottom axis but keeps its own property
			// set, ExtraAxisProps(0), and its own base-value getter.
			XAxis.AddSlave( ExtraAxis[ 0 ] );
			ExtraAxis[ 0 ].SetProperties( m_GraphProps.ExtraAxisProps( 0 ) );
			ExtraAxis[0].BaseValueGetter = new FloatProvider( GetExtraAxisBaseValue );

			// set up legend
			LegendBox.SetProperties( m_GraphProps.m_LegendProps );
		
			// add axis to graph object
			AddGraphElement( YAxis );
			AddGraphElement( XAxis );
			AddGraphElement( GridArea );
			AddGraphElement( RightYAxis );
			AddGraphElement( TopXAxis );
			// The extra axes are passed as an array; this array holds one axis, which
			// InitializeBaseVoltage reads back as GetExtraAxes()[0].
			AddGraphElement( ExtraAxis );
			AddGraphElement( LegendBox );

			BackColor = Color.Transparent;
			// Resume layout logic.
			this.ResumeLayout( false );
            ConstructGraph(false);
		}

        /// <summary>
        /// Releases the three bus lookup tables and unhooks every event handler this class added.
        /// Each block nulls its field after clearing or unhooking, so a second Dispose(true) skips
        /// those blocks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(m_busNamesAndkVs != null)
                {
                    m_busNamesAndkVs.Clear();
                    m_busNamesAndkVs = null;
                }
                if(m_busNamesAndDbids != null)
                {
                    m_busNamesAndDbids.Clear();
                    m_busNamesAndDbids = null;
                }
                if(m_DbidsAndBusNames != null)
                {
                    m_DbidsAndBusNames.Clear();
                    m_DbidsAndBusNames = null;
                }
                
                if(ZoomWindowMouseDownEventHandler != null)
                {
                    MouseDown -= ZoomWindowMouseDownEventHandler;
                    ZoomWindowMouseDownEventHandler = null;
                }
                if(ZoomWindowMouseMoveEventHandler != null)
                {
                    MouseMove -= ZoomWindowMouseMoveEventHandler;
                    ZoomWindowMouseMoveEventHandler = null;
                }
                if(ZoomWindowMouseUpEventHandler != null)
                {
                    MouseUp -= ZoomWindowMouseUpEventHandler;
                    ZoomWindowMouseUpEventHandler = null;
                }

                // Removing a newly created delegate works because delegate equality compares
                // target and method, not the delegate instance.
                _ZoomWindowMenuItem.Click -= new EventHandler(m_EventhandlerZoomWindow);
                // This is necessary to prevent memeory leaks
                KeyDown -= new KeyEventHandler(CTCCGraph_KeyDown);
            }
            base.Dispose(disposing);
        }
		#endregion
		/// <summary>
		/// Builds the axis caption and, for kV modes with a named reference bus, also sets the axis
		/// base value. Edge graphs always show amps. Star graphs show per unit, with the scale
		/// factor when it is not 1. Other graphs choose a format from the display mode and the
		/// scale factor.
		/// </summary>
		internal void UpdateAxisLabel(Axis axis)
		{
            System.Text.StringBuilder str = new System.Text.StringBuilder();
			if(IsEdge())
			{
				str.Append( amps );
			}
			else if(m_GraphProps.IsStarGraph())
			{
				//per unit
				if(!CMathLib.FloatEqual(axis.GetScaleFactor(), 1.0f))
				{
					str.AppendFormat( perUnitX, axis.GetScaleFactor());
				}
				else
				{
					str.Append( perUnitLabel );
				}
			}
			else
			{
                // The effective display mode may be changed below: UserDefined becomes DisplaykV
                // under auto-scale, and any mode becomes UserDefined when no bus name is found.
                DisplaykVEnum displayVoltageMode = axis.GetEffectiveProperties().DisplaykV();
                if (m_GraphProps.AutoScale)
                {
                    if (DisplaykVEnum.UserDefined == displayVoltageMode)
                    {
                        // Still using the ref voltage bus for display. 
                        displayVoltageMode = DisplaykVEnum.DisplaykV;
                    }
                }

                string bus = String.Empty;
                // A bus name is only looked up for non-UserDefined modes with an explicit
                // reference bus; otherwise bus stays empty and the UserDefined branch is used.
                if (DisplaykVEnum.UserDefined != displayVoltageMode && axis.GetEffectiveProperties().ReferenceBus().IsExplicit())
                {
                    bus = etap.GetElementName(axis.GetEffectiveProperties().ReferenceBus());
                }

                float busKV;
                if (0 < bus.Length)
                {
                    busKV = GetReferenceVoltage(axis.GetEffectiveProperties().ReferenceBus());
                    // A valid kV is turned into volts, which the label code later divides by 1000
                    // again. Example: 13.8 becomes a base value of 13800 and shows as 13.8. An
                    // invalid value is stored unscaled.
                    if (CMathLib.ValidLogFloat(busKV))
                    {
                        busKV *= 1000;
                    }

                    axis.SetBaseValue(busKV);
                }
                else
                {
                    // With no bus name there is nothing to show a bus kV for, so the plot kV
                    // already on the axis is shown as user-defined.
                    displayVoltageMode = DisplaykVEnum.UserDefined;
                }

				if(!CMathLib.FloatEqual(axis.GetScaleFactor(), 1.0f))
				{
                    // When the scale factor is not 1, each format takes the multiplier as its
                    // first argument.
                    switch (displayVoltageMode)
                    {
                        case DisplaykVEnum.DisplaykV:
                            str.AppendFormat(ampsX2, axis.GetScaleFactor(), bus);
                            // DisplaykV shows both the bus's nominal kV and the plot reference kV,
                            // which is the axis base value divided by 1000.
                            float nominalkV = etap.GetNominalkV(axis.GetEffectiveProperties().ReferenceBus());
                            str.AppendFormat(nom_kV_plot_kV, FenbeRex.ValueFormatter.TruncateReferencekV(nominalkV), FenbeRex.ValueFormatter.TruncateReferencekV(axis.GetBaseValue() / 1000.0f));
                            break;
				        case DisplaykVEnum.DisplyNokV:
					        str.AppendFormat(ampsX2, axis.GetScaleFactor(), bus);
					        break;
				        case DisplaykVEnum.UserDefined:
                            str.AppendFormat(ampsX1, axis.GetScaleFactor());
					        str.AppendFormat(plot_kV, FenbeRex.ValueFormatter.TruncateReferencekV(axis.GetBaseValue() / 1000.0f));
					        break;
                    }
				}
				else
				{
                    switch (displayVoltageMode)
                    {
                        case DisplaykVEnum.DisplaykV:
                            str.AppendFormat(ampsX3, bus);
                            float nominalkV = etap.GetNominalkV(axis.GetEffectiveProperties().ReferenceBus());
                            str.AppendFormat(nom_kV_plot_kV, FenbeRex.ValueFormatter.TruncateReferencekV(nominalkV), FenbeRex.ValueFormatter.TruncateReferencekV(axis.GetBaseValue() / 1000.0f));
                            break;
                        case DisplaykVEnum.DisplyNokV:
                            str.AppendFormat(ampsX3, bus);
                            break;
                        case DisplaykVEnum.UserDefined:
                            str.Append(amps);
					        str.AppendFormat(plot_kV, FenbeRex.ValueFormatter.TruncateReferencekV(axis.GetBaseValue() / 1000.0f));
					        break;
                    }
				}
			}
			// The label's text length may change here, so label positions are reset afterwards.
			axis.SetAxisLabel(str.ToString());

			// reset label position
			ResetLabelPositions();
		}

		/// <summary>
		/// Sets the scale factor and base value of the axis and updates its label.
		/// </summary>
		internal void ApplyAxisScale(float scaleFactor, float baseValue, Axis axis)
		{
			// The scale factor and base value must be set before UpdateAxisLabel, because the
			// label reads both back from the axis.
			axis.SetScaleFactor( scaleFactor );
			axis.SetBaseValue( baseValue );
			UpdateAxisLabel( axis );
		}

		/// <summary>
		/// Writes the same two values to a property set without touching any live axis or label.
		/// </summary>
		internal static void ApplyAxisScaleProperties(float scaleFactor, float baseValue, CAxisProperties props)
		{
			props.ScaleFactor(scaleFactor);
			props.BaseValue(baseValue);
		}

		/// <summary>
		/// Returning false makes the base class refuse negative values on this graph.
		/// </summary>
		public override bool AllowNegativeNumbers
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// General purpose defaults
		/// </summary>
		public override void ApplyDefaults()
		{
			// The shared defaults are loaded lazily on first use, from file or built fresh, using
			// this instance's et_object as host callbacks.
			if(null == defaultGraphProperties)
			{
				LoadDefaultTCCProperties( et_object);
			}
			m_GraphProps.CopyAllSettingsFrom(defaultGraphProperties);
			// The element-property updated flag is reset after the bulk copy, so the copy itself
			// is not flagged as an update.
			m_GraphProps.m_GraphElementProps.ClearUpdatedFlag();
		}

        internal static void ApplyGridDefaults(CGraphProperties props)
		{
			// Default grid: 10 ticks per decade, hidden, kept square, with an Ivory background at
			// zero alpha.
			props.m_GridProps.m_TicksPerDecade = 10;
			props.m_GridProps.m_Visible = false;
			props.m_GridProps.m_KeepSquare = true;
			props.m_GridProps.m_BackColor = new CTransparentColor(Color.FromArgb(0,Color.Ivory));
		}

		internal static void ApplyAxisDefaults(CGraphProperties props)
		{
			// Both X scale factor and base value start at -1 and are set again later when an axis
			// is labelled or auto-scaled.
			ApplyAxisScaleProperties(-1.0f, -1.0f, props.m_XAxisProps);
			props.m_XAxisProps.m_nTics = 4;
			props.m_XAxisProps.m_AxisMaxValue	= 10000;
			props.m_XAxisProps.m_AxisMinValue	= 0.5f;
			props.m_XAxisProps.m_nDigits = 4;
			props.m_XAxisProps.m_TicStyle = AxisTicStyleEnum.Inside;
			props.m_XAxisProps.BaseValue(-1.0f);
            // The extra axis properties are cloned from the X axis after its settings, so the
            // extra axis inherits 4 ticks, the 0.5 to 10000 range and 4 digits; then it is hidden
            // and given -1 scale and base.
            props.m_ExtraAxisProps.Add(props.m_XAxisProps.Clone());
			graphTCC.m_XAxisProps.m_TicStyle = AxisTicStyleEnum.Inside;
			ApplyAxisScaleProperties(-1.0f, -1.0f, props.ExtraAxisProps(0));
			props.ExtraAxisProps(0).m_Visible = false;

			// Default Y axis: a resource label, 5 ticks, a range from 0.01 to 1000, 4 digits and
			// inside ticks.
			props.m_YAxisProps.m_AxisLabel = ResourceText.GetText("DefaultYAxisLabel");
			props.m_YAxisProps.m_nTics = 5;
			props.m_YAxisProps.m_AxisMaxValue	= 1000;
			props.m_YAxisProps.m_AxisMinValue	= 0.01f;
			props.m_YAxisProps.m_nDigits = 4;
			props.m_YAxisProps.m_TicStyle = AxisTicStyleEnum.Inside;
		}

		internal static void ApplyLegendDefaults(CGraphProperties props)
		{
			// Default legend: four format blocks (project header, title, revision block, remarks),
			// all shown.
			props.m_LegendProps.SetLeftFormats(CLegendProperties.GetProjectHeaderFormats());
			props.m_LegendProps.SetTitleFormats(CLegendProperties.GetGraphTitleFormats());
			props.m_LegendProps.SetRightFormats(CLegendProperties.GetRevisionBlockFormats());
			props.m_LegendProps.SetBottomFormats(CLegendProperties.GetRemarksFormats());
			props.m_LegendProps.m_Visible = true;
		}

		internal static void ApplyAllDefaults(ref CGraphProperties props)
		{
			// props is passed by reference, so the grid, axis and legend defaults are applied to
			// whatever object this call leaves in props.
			FenbeRex.ValueFormatter.LoadNorritixGlobalSettings(ref props);
			ApplyGridDefaults(props);
			ApplyAxisDefaults(props);
			ApplyLegendDefaults(props);
		}

        /// <summary>
        /// Builds fresh defaults from the static graphTCC template; graphTCC is opened first if
        /// needed because its element properties and settings are copied into the new object.
        /// </summary>
        internal static void CreateDefaultProperties()
        {
            defaultGraphProperties = CGraphProperties.Create();
            if (graphTCC == null)
            {
                OpenGraphForTesting();
            }
            // The template's element property object is assigned before CopyAllFrom, and the grid,
            // axis and legend defaults are applied last so they override the copied values.
            defaultGraphProperties.m_GraphElementProps = graphTCC.m_GraphElementProps;
            defaultGraphProperties.CopyAllFrom(graphTCC);
            ApplyGridDefaults(defaultGraphProperties);
            ApplyAxisDefaults(defaultGraphProperties);
            ApplyLegendDefaults(defaultGraphProperties);
        }

		/// <summary>
		/// Fills the static defaultGraphProperties from the defaults file, or builds it when the
		/// file is missing or unusable, and writes the file back when the defaults were created or
		/// upgraded. ReadInValue keeps the time list of a file whose merge returned null, so it can
		/// seed the rebuilt defaults.
		/// </summary>
		public static void LoadDefaultTCCProperties( IAppHost cb )
		{
			float [] ReadInValue = null;
			bool graphPropertiesUpgraded = false;
		
			// The load key is cleared before anything is read.
			_LoadPropertiesKey = String.Empty;
			string LoadFrom = GetDefaultTCCPropertiesPath(cb);
			if(System.IO.File.Exists(LoadFrom))
			{
				// Open the file
				if(null == graphTCC)
				{
					// graphTCC must exist before reading, because the merge steps below fold its
					// color table and element properties into the loaded ones.
					OpenGraphForTesting();
				}
				System.IO.FileStream InFile = new System.IO.FileStream(LoadFrom, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				try
				{
					XmlSerializer s = new XmlSerializer(typeof(CGraphProperties));
					CGraphProperties newProps = (CGraphProperties)s.Deserialize( InFile );

                    // Outdated files are not used directly: fresh defaults are built and merged
                    // with the converted loaded ones, and the merge reports through the ref flag
                    // whether anything was upgraded.
                    if (newProps.IsOutdatedVersion())
					{
                        CreateDefaultProperties();
                        CGraphProperties createdProps = defaultGraphProperties;
						CGraphProperties loadedProps = TCCGmtWrapper(newProps);
						defaultGraphProperties = newProps.MergeProperties(loadedProps, createdProps, ref graphPropertiesUpgraded);
					}
					else
					{
						defaultGraphProperties = newProps;
					}

					// A null merge result discards the template and keeps only the file's times,
					// so the block at the end rebuilds the defaults with those times.
					if(defaultGraphProperties == null)
					{
                        graphTCC = null;
						ReadInValue = newProps.m_Times;
					}
					else
					{
						// The flag is also set when graphTCC's color table or element-property
						// version is newer than the file's, so the upgraded file is saved below.
						graphPropertiesUpgraded |= graphTCC.MergeColorTable(defaultGraphProperties.m_GraphElementColorProps);
						defaultGraphProperties.m_GraphElementColorProps = graphTCC.m_GraphElementColorProps;

						graphPropertiesUpgraded |= graphTCC.m_GraphElementProps.GetVersion() > defaultGraphProperties.m_GraphElementProps.GetVersion();
						graphTCC.m_GraphElementProps.MergeFrom(defaultGraphProperties.m_GraphElementProps);
						// After merging, the defaults take graphTCC's element properties, and the
						// color table rebuilt from them is copied back to graphTCC.
						defaultGraphProperties.m_GraphElementProps = graphTCC.m_GraphElementProps;
						defaultGraphProperties.RefreshGraphElementProperties();
						defaultGraphProperties.BuildColorTableFromProperties();

						graphTCC.m_GraphElementColorProps = defaultGraphProperties.m_GraphElementColorProps;
					}
				}
				catch(Exception exception)
				{
					if(null != cb)
					{
						cb.LogMessage(exception.Message);
					}
					graphTCC = null;
				}
				// Close runs after the catch, so the file is released whether or not deserialising
				// failed.
				InFile.Close();
			}
			
			// Missing file, failed merge or read error all end here. Fresh defaults are created,
			// given the times kept from a failed merge (otherwise null), and saved at once.
			if(null == defaultGraphProperties)
			{
                CreateDefaultProperties();

                // Init the times
                defaultGraphProperties.m_Times = ReadInValue;
                
				SaveDefaultTCCProperties(cb);
			}
			else if(graphPropertiesUpgraded)
			{
				SaveDefaultTCCProperties(cb);
			}
		}

		
		/// <summary>
		/// FileMode.Create truncates any existing defaults file before writing. Nothing is written
		/// when no defaults are loaded, and serialising errors are only logged.
		/// </summary>
		public static void SaveDefaultTCCProperties( IAppHost cb )
		{
			if(defaultGraphProperties != null)
			{
				System.IO.FileStream OutFile = new System.IO.FileStream(GetDefaultTCCPropertiesPath(cb), System.IO.FileMode.Create);
				try
				{
					// Open the file
					XmlSerializer s = new XmlSerializer(typeof(CGraphProperties));
					s.Serialize( OutFile, defaultGraphProperties );
				}
				catch(Exception exception)
				{
					if(null != cb)
					{
						cb.LogMessage(exception.Message);
					}
				}
				OutFile.Close();
			}
		}
		
		protected override bool NoHorizontalResize()
		{
			// Horizontal resizing is blocked except while resizes tied to painting are suppressed.
			return (!NoResizesAssociatedWithPaint);
		}

		/// <summary>
		/// Opens the combined properties dialog on the device or device-label tab for the element
		/// under the mouse. Any exception while building or showing the dialog is caught and the
		/// call returns without a message.
		/// </summary>
		public override void DisplayDeviceDisplayEditor( CGraphElement Element )
		{
			try
			{
				TCCGraphPropertiesDialog editor = new TCCGraphPropertiesDialog();
				editor.SetGraph(this);
				// This is expecting the user in the TCC editor to see the proper tabs.
				if(TrueMouseElement is LabelElement)
				{
					editor.ActiveTab = TCCGraphPropertiesDialog.TabsEnum.DeviceLabel;
				}
				else
				{
					editor.ActiveTab = TCCGraphPropertiesDialog.TabsEnum.Device;
				}
				// A label inside an integrated shape also selects the label tab, overriding the
				// Device tab set just above.
				if(TrueMouseElement is IntegratedShape)
				{
					IntegratedShape element = TrueMouseElement as IntegratedShape;
					if(element.TrueMouseElement is LabelElement)
					{
						editor.ActiveTab = TCCGraphPropertiesDialog.TabsEnum.DeviceLabel;
					}

				}

				// The dialog is shown modally, so ReleaseResources and Dispose run only after the
				// user closes it.
				editor.SelectedNodePath = Element.GetElementPath();
				editor.ShowDialog(this);
				editor.ReleaseResources();
				editor.Dispose();
			}
			catch
			{}
		}

		/// <summary>
		/// Edit the properties of the graph. 
		/// </summary>
		public override void Edit()
		{
			// The first selected element takes precedence over the element under the mouse.
			try
			{
				IGraphElement mouseTrackingElement = _SelectedElementList.Selected();
				if(null == mouseTrackingElement)
				{
					mouseTrackingElement = TrueMouseElement;
				}

                // CGraphElement instances open their own editor, but only when the editor manager
                // reports that no editor is already open. Anything else, including no element,
                // opens the combined dialog.
                if (mouseTrackingElement != null && mouseTrackingElement is CGraphElement)
                {
                    if (false == GetEditorManager().IsEditorOpen())
                    {
						mouseTrackingElement.OnEditProperties();
                    }
					else
					{
				     MessageBox.Show("An editor is already open. Please close the other editor before attempting to open a new one.", 
                        "Editor already open.",
					    MessageBoxButtons.OK,
					    MessageBoxIcon.Information);
					}
                }
				else
				{
					// open a combined editor.
					TCCGraphPropertiesDialog editor = new TCCGraphPropertiesDialog();
					editor.SetGraph(this);
					// This is expecting the user in the TCC editor to see the proper tabs.
					if(mouseTrackingElement != null)
					{
						// The tab follows the element type; any other type leaves the dialog's
						// default tab.
						if(mouseTrackingElement is Axis)
						{
							editor.ActiveTab = TCCGraphPropertiesDialog.TabsEnum.Axis;
						}
						else if(mouseTrackingElement is CGrid)
						{
							editor.ActiveTab = TCCGraphPropertiesDialog.TabsEnum.Grid;
						}
						else if(mouseTrackingElement is Legend)
						{
							editor.ActiveTab = TCCGraphPropertiesDialog.TabsEnum.Legend;
						}
					}
					editor.ShowDialog(this);
					editor.ReleaseResources();
					editor.Dispose();
				}
			}
			catch
			{}
		}
		
        /// <summary>
        /// Splits a record on space, '=', tab and '/', keeping the contents of a quoted token as
        /// one item. Example: "A/B/Device/C/path/D" gives A, B, Device, C, path and D. An empty
        /// input gives an empty array; so does input with no separator at all, since the trailing
        /// token is added only once startIndex has moved past zero.
        /// </summary>
        private static string[] ParseFilterRecord(string pathLine)
        {
            if (0 < pathLine.Length)
            {
                System.Collections.ArrayList rvalStrings = new System.Collections.ArrayList();

                int startIndex = 0;
                // An = does not count as end of element but it is a search location.
                // All of the splitters need to be accounted for the first and second search conditions
                int endIndex = pathLine.IndexOfAny(" =\t/".ToCharArray());
                while (-1 != endIndex)
                {
                    System.String enumString = pathLine.Substring(startIndex, endIndex - startIndex);
                    // Adjacent separators produce empty strings, which are kept as items.
                    if (enumString != " ")
                    {
                        rvalStrings.Add(enumString);
                    }
                    startIndex = endIndex + 1;
                    if (startIndex >= pathLine.Length) { break; }
                    // A quote right after a separator starts a quoted token. Its text without the
                    // quotes is added, and startIndex skips the closing quote and the character
                    // after it. An unclosed quote ends parsing.
                    if ('\"' == pathLine[startIndex])
                    {
                        endIndex = pathLine.IndexOf('\"', startIndex + 1);
                        if (0 > endIndex) { break; }
                        enumString = pathLine.Substring(startIndex + 1, endIndex - startIndex - 1);
                        rvalStrings.Add(enumString);
                        startIndex = endIndex + 2;
                        if (startIndex >= pathLine.Length) { break; }
                    }

                    endIndex = pathLine.IndexOfAny(" =\t/".ToCharArray(), startIndex);
                }
                // Text after the last separator is added as the final token.
                if (0 < startIndex && startIndex < pathLine.Length)
                {
                    rvalStrings.Add(pathLine.Substring(startIndex));
                }
                return (rvalStrings.ToArray(typeof(string)) as String[]);
            }
            else
            {
                return new string[0];
            }
        }
		#region ActiveElement handling
		/// <summary>
		/// Active elements have a special method to open the properties dialog to the appropriate screen.
		/// </summary>
		/// <param name="PlotOptionPath">Queue or '\' delimited path to the element as well as a tab requested.</param>
		public override void EditPlotOptions(String PlotOptionPath)
		{
			// Find the element in the graph.
			if(0 < PlotOptionPath.Length)
			{
				// Only a six-token record is treated as a device path: token 2 names the tab,
				// case-insensitively, and token 4 is the node path. Other counts fall back to the
				// general properties editor.
				String [] strRecordArr = ParseFilterRecord(PlotOptionPath);
				if(6 == strRecordArr.Length)
				{
					TCCGraphPropertiesDialog.TabsEnum tab = TCCGraphPropertiesDialog.TabsEnum.DevicePreferences;
					try
					{
						// A tab name that does not parse keeps the DevicePreferences tab.
						tab = (TCCGraphPropertiesDialog.TabsEnum)Enum.Parse(typeof(TCCGraphPropertiesDialog.TabsEnum),strRecordArr[2],true);
					}
					catch
					{}
					TCCGraphPropertiesDialog internalDialog = new TCCGraphPropertiesDialog();

					internalDialog.SetGraph(this);

					// set dialog to show the requested page
					internalDialog.ActiveTab = tab;

					// Set the device to show
					internalDialog.SelectedNodePath = strRecordArr[4];

					// show dialog
					internalDialog.ShowDialog(this);

					// clean up
					internalDialog.ReleaseResources();
					// The dialog is released, its reference dropped and a collection forced after
					// the modal dialog closes.
					internalDialog.Dispose();
					internalDialog = null;
					GC.Collect();
				}
				else
				{
					EditProperties();
				}
			}
			else
			{
				EditProperties();
			}
		}
		#endregion
		/// <summary>
		/// Edit the properties of the graph. 
		/// </summary>
		public override void EditProperties()
		{
			try
			{
				// Selection is resolved as in Edit: the selected element first, then the element
				// under the mouse.
				IGraphElement mouseTrackingElement = _SelectedElementList.Selected();
				if(null == mouseTrackingElement)
				{
					mouseTrackingElement = TrueMouseElement;
				}
				// open a combined editor.
				TCCGraphPropertiesDialog editor = new TCCGraphPropertiesDialog();
				editor.SetGraph(this);
				if(mouseTrackingElement != null)
				{
					// Show specific tab depending upon what the user selection was.
					if(mouseTrackingElement is Axis)
					{
						editor.ActiveTab = TCCGraphPropertiesDialog.TabsEnum.Axis;
					}
					else if(mouseTrackingElement is CGrid)
					{
						editor.ActiveTab = TCCGraphPropertiesDialog.TabsEnum.Grid;
					}
					else if(mouseTrackingElement is Legend)
					{
						editor.ActiveTab = TCCGraphPropertiesDialog.TabsEnum.Legend;
					}
					else if(mouseTrackingElement is CGraphElement)
					{
						editor.ActiveTab = TCCGraphPropertiesDialog.TabsEnum.Device;
						// Device elements also preselect their node in the dialog's tree by path.
						editor.SelectedNodePath = ((CGraphElement)mouseTrackingElement).GetElementPath();
					}
				}
				editor.ShowDialog(this);
				// Clean up any references so the garbage collector can clean up
				editor.ReleaseResources();
				editor.Dispose();
				editor = null;
				GC.Collect();
			}
			catch{}
		}

		/// <summary>
		/// Relabels the bottom X axis and the first extra axis, and through UpdateAxisLabel also
		/// resets their base values from the reference bus.
		/// </summary>
		public override void InitializeBaseVoltage()
		{
			UpdateAxisLabel( GetXAxis() );
			UpdateAxisLabel( GetExtraAxes()[ 0 ] );
		}

		// Use Mouse Events Handlers
		protected bool HandleMouseEvents
		{
			// Set-only switch for the zoom mouse handlers. += does not check for an existing
			// subscription, so setting true twice hooks each handler twice; each false removes one
			// subscription.
			set
			{
				if(value)
				{
					this.MouseDown += ZoomWindowMouseDownEventHandler;
					this.MouseMove += ZoomWindowMouseMoveEventHandler;
					this.MouseUp += ZoomWindowMouseUpEventHandler;
				}
				else
				{
					this.MouseDown -= ZoomWindowMouseDownEventHandler;
					this.MouseMove -= ZoomWindowMouseMoveEventHandler;
					this.MouseUp -= ZoomWindowMouseUpEventHandler;
				}
			}
		}

		private void m_EventhandlerZoomWindow(Object sender, System.EventArgs e)
		{
			StartZoomWindow();
		}

		
		/// <summary>
		/// A zoom window in progress is cancelled when the graph closes.
		/// </summary>
		public override void OnClosing()
		{
			CancelZoomWindow();
		}

		public override void OnPaint( Size ptOffset, Graphics g )
		{
			// Adjust painting to show zoom status.
			base.OnPaint( ptOffset, g );
			// The zoom element is painted after the base graph and clipped to the data area, and
			// the previous clip is restored so later painting is not limited.
			if(null != _ZoomElement)
			{
				Region oldRegion = g.Clip.Clone();
				Rectangle DataAreaBounds = DataArea.Bounds;
				// Need to limit the paint area of the curves to within the data area
				// so they don't extend into the axis.
				g.Clip = new Region(DataAreaBounds);
				_ZoomElement.OnPaint(ptOffset, g);
				g.Clip = oldRegion;
			}
		}
		/// <summary>
		/// The crosshair and its front labels are drawn after the base elements so they appear on
		/// top of them.
		/// </summary>
		internal override void PaintAdditionalElements(Size ptOffset, Graphics g)
		{
			base.PaintAdditionalElements (ptOffset, g);

			if(null != Crosser)
			{
				// draw cross hair on screen and all labels infront.
				Crosser.OnPaint( ptOffset, g );
				Crosser.OnPaintLabel(ptOffset, g, LabelDisplayOrder.Front);
			}

		}

		#region Initialize Component
		/// <summary>
		/// Adds the zoom item at index 1 of the context menu with resource text, sets the control
		/// name and a 400 by 500 size, and hooks KeyDown; layout is suspended around these changes.
		/// </summary>
		private void InitializeComponent()
		{
            // Suspend Layout logic so large changes don't get redrawn during initialization.
			this.SuspendLayout();
			// 
			// _ZoomWindowMenuItem
			// 
			_ZoomWindowMenuItem = new MenuItem();
			_ContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {_ZoomWindowMenuItem});
			//
			// ZoomWindow Menu Item
			//
			_ZoomWindowMenuItem.Index = 1;
			_ZoomWindowMenuItem.Text = ResourceText.GetText("Zoom_Graph");
			_ZoomWindowMenuItem.Click += new System.EventHandler(this.m_EventhandlerZoomWindow);
			
			// 
			// CTCCGraph
			// 
			this.Name = "CTCCGraph";
			this.Size = new System.Drawing.Size(400, 500);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(CTCCGraph_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion
		#region Object creation helpers.
		/// <summary>
		/// Adds the crosshair being placed as a permanent element. It needs a new DBID and an ID
		/// from the crosshair type's counter before AddGraphElement. After the refresh it becomes
		/// the only selected element.
		/// </summary>
		protected void AddCrosshair()
		{
			if(Crosser != null)
			{
				Crosser.DBID = NewDBID();
				Crosser.ID = m_GraphProps.GenerateNextCurveID(Crosshair.TypeKey);
				AddGraphElement(Crosser);

				// In star graphs new measurement elements are also added to _SelectedElements.
				if(m_GraphProps.IsStarGraph())
				{
					_SelectedElements.Add(Crosser);
				}

				RefreshGraph();
				_SelectedElementList.SelectOnly(Crosser);
				_SelectedElementList.UpdateSelection();
			}
		}
		
		/// <summary>
		/// Needs both a near and a far picked curve; otherwise nothing happens. The picked pixel X
		/// values, measured from the data area's left edge, become X axis user values.
		/// </summary>
		protected void AddTimeDifference()
		{
			if(_CloseTime != null && _FarTime != null)
			{
				CTimeMeasurement diffTime = new CTimeMeasurement();
				diffTime.DBID = NewDBID();
				AddGraphElement(diffTime);
				diffTime.ConfigureCurves(_CloseTime,_FarTime,
					GetXAxis().ConvertToUser(_CloseTimePoint.X - DataArea.Left),
					GetXAxis().ConvertToUser(_FarTimePoint.X - DataArea.Left));
				// The picking state is cancelled only after ConfigureCurves has read the picked
				// curves and points.
				CancelTimeDifference();
				if(m_GraphProps.IsStarGraph())
				{
					_SelectedElements.Add(diffTime);
				}
				RefreshGraph();
				// The new measurement is added to the existing selection instead of replacing it.
				_SelectedElementList.Add(diffTime);
				diffTime.Selected = true;
			}
		}
		#endregion
		#region Properties

		// the PlotKV explicitly set by AutoStar if it is not NaN
		internal virtual float AutoStarPlotkV
		{
			get
			{
				return m_AutoStarPlotkV;
			}
			set
			{
				// Auto-scale reruns only when the value really changes, using float-tolerant
				// comparison. CalculateAutoScale uses the value only in AutoStar mode and only
				// when it is a valid log value.
				if(CMathLib.FloatEqual(m_AutoStarPlotkV, value) == false)
				{
					this.m_AutoStarPlotkV = value;
					this.DoAutoScale();
				}
			}
		}
		/// <summary>
		/// These getters return the live tables, so callers see later rebuilds and clears.
		/// </summary>
		internal Hashtable GetBusNameDbidMap()
		{
			return m_busNamesAndDbids;
		}

		internal Hashtable GetDbidBusNameMap()
		{
			return m_DbidsAndBusNames;
		}
		internal Hashtable GetBusNameKVMap()
		{
			return m_busNamesAndkVs;
		}


		/// <summary>
		/// Fills the three bus tables from DBIDs, skipping null or empty input, non-explicit DBIDs
		/// and empty names. For a duplicate name or DBID the first entry wins, and the kV stored is
		/// the reference voltage read when the bus was first added.
		/// </summary>
		private void AddDbids(DBID[] dbids)
		{
			if(dbids != null && dbids.Length > 0)
			{
				for( int busIndex=0; busIndex<dbids.Length; busIndex++ )
				{
					DBID curBus = dbids[busIndex ];
					if(curBus.IsExplicit())
					{
						string busName = etap.GetElementName(curBus);
						if(busName.Length > 0)
						{
							if(!m_busNamesAndDbids.ContainsKey(busName))
							{
								m_busNamesAndDbids[busName] = curBus;
							}
							if(!m_DbidsAndBusNames.ContainsKey(curBus))
							{
								m_DbidsAndBusNames[curBus] = busName;
							}
							if(!m_busNamesAndkVs.ContainsKey(busName))
							{
								m_busNamesAndkVs[busName] = GetReferenceVoltage(curBus);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Rebuilds the bus tables from scratch. Edge graphs end with them empty. Otherwise the
		/// buses of data curves are added before all buses from etap, so a curve's DBID wins any
		/// name clash. An exception ends the rebuild with whatever was added so far.
		/// </summary>
		internal override void DoReferenceVoltageList()
		{
			try
			{
				m_busNamesAndkVs.Clear();
				m_busNamesAndDbids.Clear();
				m_DbidsAndBusNames.Clear();
				
				if(!IsEdge())
				{
					foreach(CGraphElement curve in _SelectableCurves)
					{
						if(curve.IsDataCurve())
						{
							DBID[] dbids = curve.GetBusDBIDs();
							AddDbids(dbids);
						}
					}
					AddDbids(etap.GetBusDBIDs(null));
				}
			}
			catch
			{
				// return no references.
				return;
			}
		}
		// Allow children to make changes as in TCCGraph for kV display
		public override void ApplyPropertyChanges()
		{
			try
			{
				// On non-star graphs a kV display mode without a usable reference bus falls back
				// to UserDefined.
				if(!IsStarGraph() && m_GraphProps.m_XAxisProps.DisplaykV() != DisplaykVEnum.UserDefined && !ReferenceVoltageBusCheck())
				{
					m_GraphProps.m_XAxisProps.DisplaykV(DisplaykVEnum.UserDefined);
				}
			}
			catch
			{}
		}
		
		/// <summary>
		/// Determines if the reference voltage setting is for a valid bus. If so the
		/// values are adjusted in XAxisProps.
		/// </summary>
		/// <returns></returns>
		protected bool ReferenceVoltageBusCheck()
		{
			// Returns true only for a non-UserDefined mode with an explicit bus whose reference
			// voltage is a valid log value. As a side effect it stores that voltage in volts as
			// the X base value, for example 0.48 kV as 480.
			bool rval = false;
			if(m_GraphProps.m_XAxisProps.DisplaykV() != DisplaykVEnum.UserDefined)
			{
				DBID busID = m_GraphProps.m_XAxisProps.ReferenceBus();
				if(busID.IsExplicit())
				{
					float busKV = GetReferenceVoltage(busID);
					if(CMathLib.ValidLogFloat(busKV))
					{
						m_GraphProps.m_XAxisProps.BaseValue(busKV*1000.0f);
						rval = true;
					}
				}
			}
			return rval;
		}
		protected static string s_AutoStarIntegratedCurveNamesKey = "AutoStarNames";
		/// <summary>
		/// Runs only for star graphs when auto-scale is not suppressed and resizes tied to painting
		/// are not blocked. The reference bus is always updated; relayout and the zoom window's
		/// time recalculation happen only when the scale factor or base value changed.
		/// </summary>
		public override void DoAutoScale()
		{
			if(!IsAutoScaleSuppressed() && IsStarGraph() && !NoResizesAssociatedWithPaint)
			{
				float Multiplier = -1.0f;
				float ReferenceVoltage = -1.0f;
				DBID AutoScaleBus = null;

				CalculateAutoScale(out Multiplier, out ReferenceVoltage, out AutoScaleBus);

				DoBusCombinationIssue = false;
				m_GraphProps.m_XAxisProps.ReferenceBus(AutoScaleBus);

				if( false == CMathLib.FloatEqual(m_GraphProps.m_XAxisProps.ScaleFactor(), Multiplier) ||
					false == CMathLib.FloatEqual(m_GraphProps.m_XAxisProps.BaseValue(), ReferenceVoltage))
				{
					m_GraphProps.m_XAxisProps.ScaleFactor(Multiplier);
					m_GraphProps.m_XAxisProps.BaseValue(ReferenceVoltage);
					OnLayoutChanged( true );

					if(null != m_ZoomPainter)
					{
						m_ZoomPainter.RecalculateTimes();
					}
				}
			}
			// The bus combination flag is cleared on every call, whether or not scaling ran.
			DoBusCombinationIssue = false;
		}

		
		// Get the PlotVoltage, in volts, from all plot properties
		// and use it to get New Autoscale Volts
		public override void  CalculateAutoScale(out float CurrentMultiplier, out float PlotVoltage, out DBID AutoScaleBusDbid)
		{
            // The base class supplies the defaults; edge graphs then use 1 for both. These values
            // are returned unchanged when there are no auto-scale curves.
            base.CalculateAutoScale(out CurrentMultiplier, out PlotVoltage, out AutoScaleBusDbid);
            if (IsEdge())
            {
                CurrentMultiplier = 1.0f;
                PlotVoltage = 1.0f;
            }
			
			ArrayList maximaCandidates = new ArrayList(_AutoScaleCurves);
			if ( maximaCandidates.Count == 0 )
			{
				return;
			}

			// Star graphs use a multiplier of 1 and the voltage of _FaultAtBus; AutoStar with a
			// valid plot kV uses that kV in volts.
			if(m_GraphProps.IsStarGraph())
			{
				CurrentMultiplier = 1.0f;
				PlotVoltage = _FaultAtBus.RawVoltage;
				return;
			}

			if( m_AutoScaleOption == CalculationMode.AutoStar && CMathLib.ValidLogFloat(m_AutoStarPlotkV) )
			{
				PlotVoltage = m_AutoStarPlotkV * 1000.0f;
				CurrentMultiplier = CalculateCurrentMultiplier(PlotVoltage);
				return;
			}
			
			Hashtable VoltageKeyedCurves;
			// Curves are grouped by plot kV; zero or negative kV values are left out.
			if(GetGraphProperties().m_DefaultNewKVAutoScaleLookup)
			{
				VoltageKeyedCurves = new Hashtable();
			}
			else
			{
				VoltageKeyedCurves = new Hashtable(5, .72f);
			}

			foreach(CGraphElement curve in maximaCandidates)
			{
				if(curve.IncludeVoltageForAutoScale())
				{
					float plotVoltage = curve.GetPlotkV();
					if(0.0f < plotVoltage)
					{
						ArrayList elements = null;
						if(VoltageKeyedCurves.Contains(plotVoltage))
						{
							elements = (ArrayList)VoltageKeyedCurves[plotVoltage];
						}
						else
						{
							elements = new ArrayList();
							VoltageKeyedCurves[plotVoltage] = elements;
						}
						elements.Add(curve);
					}
				}
			}

			// The kV shared by the most curves wins. With m_DefaultNewKVAutoScaleLookup set, a tie
			// goes to the higher kV: curves at 0.48, 0.48, 13.8 and 13.8 give 13.8 kV, or 13800 V.
			// Without it, the first group in the table's enumeration order keeps the tie.
			int maxListCount = 0;
			float maxPlotVoltage = -1.0f;
			
			// With all of the voltages listed grouped by key in the lists, the largest number of
			// items for any voltage list is where we want to go for. When there are more than
			// one list with the same number of items but different voltage then the largest of
			// those lists becomes the source for maximum auto scale.
			foreach(DictionaryEntry de in VoltageKeyedCurves)
			{
				float thisVoltage = (float)de.Key;
				int count = ((ArrayList)de.Value).Count;
				if((count > maxListCount)||
					((maxPlotVoltage < thisVoltage) && (count == maxListCount) && (GetGraphProperties().m_DefaultNewKVAutoScaleLookup == true)))
				{
					maxListCount = count;
					maxPlotVoltage = thisVoltage;
				}
			}

			// With no usable kV the fallback NoCurveAutoScaleVoltage is used and the reference bus
			// is not changed.
			PlotVoltage = NoCurveAutoScaleVoltage;
			if(0.0f < maxPlotVoltage)
			{
				PlotVoltage = maxPlotVoltage * 1000.0f;

				// Now find the first non-null DBID since the graph elements aren't neccessarily
				// in order of property addition.
				ArrayList subList = (ArrayList)VoltageKeyedCurves[maxPlotVoltage];
				// The bus is taken from the first curve in the winning group that reports a DBID
				// for its plot kV.
				foreach(CGraphElement element in subList)
				{
					DBID dbid = null;
					element.GetPlotkV(out dbid);
					if(dbid != null)
					{
						AutoScaleBusDbid = dbid;
						break;
					}
				}
			}
			CurrentMultiplier = CalculateCurrentMultiplier(PlotVoltage);
		}

		/// <summary>
		/// Picks a power-of-ten current multiplier from the auto-scale curves' X ranges, with an
		/// exponent between -2 and 4. Curves with no positive minimum are skipped, and with no
		/// usable range the unity setting is returned.
		/// </summary>
		protected float CalculateCurrentMultiplier(float PlotVoltage)
		{
			float CurrentMultiplier = AutoScaleUnitySetting;

			ArrayList maximaCandidates = new ArrayList(_AutoScaleCurves);
			if ( maximaCandidates.Count == 0 )
			{
				return CurrentMultiplier;
			}

			float minXValue = float.MaxValue;
			float maxXValue = float.MinValue;
			foreach(CGraphElement curve in maximaCandidates)
			{
				float minValue = curve.AutoScaleMinimumXValue;
				float maxValue = curve.AutoScaleMaximumXValue;
				if(0.0f < minValue)
				{
					float thisPlotVoltage = curve.RawVoltage;
					// A curve at another voltage has its range scaled by its voltage over the plot
					// voltage; the code comment says the range is given at the bus's kV level.
					if((0.0f < thisPlotVoltage) && (false == CMathLib.FloatEqual(thisPlotVoltage, PlotVoltage)))
					{
						// minValue and maxValue are defined for kV level of the bus.
						minValue *= (thisPlotVoltage/(PlotVoltage));
						maxValue *= (thisPlotVoltage/(PlotVoltage));
					}
					// Each curve's maximum is capped at 1000 times its own minimum, three decades,
					// before the overall minimum and maximum are combined.
					if(maxValue > (minValue * 1000))
					{
						maxValue = (minValue * 1000);
					}
					// Select based off of closest in so assign the minimum only.
					if( minXValue > minValue )
					{
						minXValue = minValue;
					}
					// Select based off of furtherest out in time so assign the maximum only.
					if( maxXValue < maxValue )
					{
						maxXValue = maxValue;
					}
				}
			}
			// This means that there was not a valid range found.
			if(minXValue == float.MaxValue || maxXValue == float.MinValue)
			{
				return CurrentMultiplier;
			}

			// The exponent is the rounded log of the geometric mean minus 2, then limited to -2 to
			// 4. If the minimum is 0.51 of that power or less, the floor of log10(minimum) is used
			// instead. Example: minimum 0.5, maximum 100000 gives round(2.35 - 2) = 0, 0.5/1 is at
			// most 0.51, so floor(log10 0.5) = -1 and the multiplier is 0.1.
			double axisBase = Math.Round((Math.Log10(minXValue * maxXValue)/2.0) - 2.0);
			// Round down the the next power of ten.
			double lw = Math.Floor(Math.Log10(minXValue));
			const double extrembounds = 4.0;
			const double extremeLowBounds = -2.0;
			axisBase = CMathLib.MakeValueInRange(axisBase, extremeLowBounds, extrembounds);
			double pow = Math.Pow(10.0,axisBase);

			// When the minimum value is close to the magnitude
			// then use the magnitude for the lowest point of the graph.
			if(0.51 >= minXValue / pow)
			{
				// This assigns the lower index
				axisBase = CMathLib.MakeValueInRange(lw, extremeLowBounds, extrembounds);
				pow = Math.Pow(10.0, axisBase);
			}

			CurrentMultiplier = (float)pow;
			return CurrentMultiplier;
		}
		// Connect any items in the property lists to the user curves 
		public override void ConnectUserCurves()
		{
			// Initialize list of elements to remove properties from due to not-unique IDs
			ArrayList ElementsToRemove = new ArrayList();
			// Recreates stored user curves that are not yet on the graph, from property entries
			// with a non-default DBID and the local gid.
			IDictionaryEnumerator it = m_GraphProps.m_GraphElementProps.GetEnumerator();
			while (it.MoveNext())
			{
				CGraphElementProperties GraphElementProp = (System.Object)it.Value as CGraphElementProperties;

				// Weed out old bugs
				if((GraphElementProp.m_DBID is DBID) && !CGraphElement.DefaultDBID.Equals(GraphElementProp.m_DBID) &&
					(CGraphElement.LocalGID == ((DBID)GraphElementProp.m_DBID).gid))
				{
					// this is necessary in a graph that loaded a device which was removed while this project was open elsewhere
					if(GetElementByDBID((DBID)GraphElementProp.m_DBID) == null)
					{
						// User curves are self contained.
						if(GraphElementProp.m_ElementType == typeof(CUserCurve))
						{
							// A user curve that cannot be created is queued, so entries are
							// removed only after the property enumeration has finished.
							CUserCurve newElement = CUserCurve.Create(GraphElementProp, this);
							if(null == newElement)
							{
								// queue for removal later
								ElementsToRemove.Add(GraphElementProp);
							}
						}
					}
				}
			}

			for(int count = 0; count < ElementsToRemove.Count; ++count)
			{
				CGraphElementProperties elementToRemove = ElementsToRemove[count] as CGraphElementProperties;
				if (null != elementToRemove)
				{
					// If the removed entry still has curve data, a warning with its ID is logged
					// through etap before the entry is deleted.
					CUserCurveData userData = CUserCurve.GetCurveData(elementToRemove);
					if(null != userData)
					{
						// Send warning to star
						etap.Log( 
							String.Format(ResourceText.GetText("Star_Message_Removed_empty_user_curve"), 
							userData.ID),
							CGraphElement.DefaultDBID, 0);
					}
					m_GraphProps.RemoveElementPropertiesEntry(elementToRemove);
				}
			}
		}
		internal override void Clear()
		{
			// Clearing the graph also cancels any zoom window in progress.
			base.Clear ();
			CancelZoomWindow();
		}
		internal override void ClearIntegratedData()
		{
			// Remove the integrated shape data.
			for(int loop = _AllElements.Count - 1; loop >= 0; --loop)
			{
				RemoveGraphElement((CGraphElement)_AllElements[loop], true);
			}
		}
		public override void ConnectMeasurementGraphElements()
		{
			// Recreates measurement elements from stored properties in two passes. Integrated
			// shapes come first; crosshairs and time measurements are collected and built only
			// after the layout is updated for any new shapes.
			IDictionaryEnumerator it = m_GraphProps.m_GraphElementProps.GetEnumerator();
			List<CGraphElementProperties> graphElementPropsList = new List<CGraphElementProperties>();
			bool addedIntegratedShape = false;

			while (it.MoveNext())
			{
				CGraphElementProperties GraphElementProp = (System.Object)it.Value as CGraphElementProperties;

				// Get valid DBID (or not-loaded GMTs)
				if((GraphElementProp.m_DBID is DBID) && !CGraphElement.DefaultDBID.Equals(GraphElementProp.m_DBID) &&
					(CGraphElement.LocalGID == ((DBID)GraphElementProp.m_DBID).gid))
				{
					// Weed out old bugs - this is necessary in a graph that loaded a device which was removed while this project was open elsewhere
					if(GetElementByDBID((DBID)GraphElementProp.m_DBID) == null)
					{
						if(GraphElementProp.m_ElementType == typeof(IntegratedShape))
						{
							IntegratedShape newGraph = IntegratedShape.Create(GraphElementProp, this);
							addedIntegratedShape = true;
							if(null != newGraph && m_GraphProps.IsStarGraph())
							{
								this._SelectedElements.Add(newGraph);
							}
						}
						else if(GraphElementProp.m_ElementType == typeof(Crosshair)
							|| GraphElementProp.m_ElementType == typeof(CTimeMeasurement))
						{
							graphElementPropsList.Add(GraphElementProp);
						}
					}
				}
			}

			if(addedIntegratedShape)
			{
				OnLayoutChanged();
			}
			foreach(CGraphElementProperties graphElrops in graphElementPropsList)
			{
				if(graphElrops.m_ElementType == typeof(CTimeMeasurement))
				{
					CTimeMeasurement newGraph = CTimeMeasurement.Create(graphElrops, this);
					// A time measurement is added to the star-graph selection only when it reports
					// itself available.
					if(null != newGraph && newGraph.Available && m_GraphProps.IsStarGraph())
					{
						this._SelectedElements.Add(newGraph);
					}
				}
				else if(graphElrops.m_ElementType == typeof(Crosshair))
				{
					Crosshair newGraph = Crosshair.Create(graphElrops, this);
					if(null != newGraph && m_GraphProps.IsStarGraph())
					{
						this._SelectedElements.Add(newGraph);
					}
				}
			}
			// Loading ends here, and the graph is refreshed once after all elements are created.
			m_LoadingProps = false;
			RefreshGraph();
		}
		
		#region Tools for use in TCCShell
		#region Cancel
		internal override void CancelState()
		{
			// All three mouse modes are cancelled so a new mode starts from a clear state.
			CancelTimeDifference( );
			CancelZoomWindow( );
			CancelCrosshairCursor();
		}
		#endregion

		/// <summary>
		/// Enters crosshair mode, state 3, with property auto-update off, the mouse handlers on and
		/// a cross cursor. The new crosshair follows the selected data curve, which may be null.
		/// </summary>
		public void StartCrosshairCursor()
		{
			// Cancel any other interactions with the mouse.
			CancelState();
			// Set state.
			_TimeDifferenceState = 3;
			// Turn off property list auto-update
			DoPropertyFormAutoUpdate (false);
			// Activate user-driven Mouse Events.
			HandleMouseEvents = true;
			// Set mouse cursor to cross hair
			this.Cursor = System.Windows.Forms.Cursors.Cross;
			// Allocate a cross hair.
			Crosser = new Crosshair(this);
			Crosser.Curve = _SelectedElementList.GetSelectedDataCurve() as CGraphElement;
		}

		public void StartTimeDifference()
		{
			// Cancel any other interactions with the mouse.
			CancelState();
			// State 2 starts time-difference picking; the current selection is cleared so curves
			// can be picked.
			_TimeDifferenceState = 2;
			// Turn off property list auto-update
			DoPropertyFormAutoUpdate (false);
			// Activate user-driven Mouse Events.
			HandleMouseEvents = true;
			CancelSelection();
		}

		public int TimeDifferenceState
		{
			// 1 or 2 while a time difference is being picked, else 0 (3 is the crosshair).
			get { return (1 == _TimeDifferenceState || 2 == _TimeDifferenceState) ? _TimeDifferenceState : 0; }
			// The setter ignores the value, so the state changes only through the Start and Cancel
			// methods.
			set
			{
			}
		}
		#endregion
		#region Zooming functions
		/// <summary>
		/// Creates the zoom window on first use and shows it; later calls only update its range.
		/// The corners are ordered with Min and Max, so the drag direction does not matter.
		/// </summary>
		public void OpenZoomGraph(float x1, float x2, float y1, float y2)
		{
            bool reallyNew = ( null == m_ZoomPainter );
            if (reallyNew)
            {
                m_ZoomPainter = new FenbeRex.ZoomPainter(this);
                _ZoomElement.SetAxesProperties((FenbeRex.IGraphicsElement)m_ZoomPainter.getExternalGraphProperties());
            }
            if (m_ZoomPainter != null)
            {
                m_ZoomPainter.setZoomProperties(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));

                // Show zoom dialog windows at the top right corner of TCC Plot
                if (reallyNew)
                {
                    // The new window is placed at the control's top right in screen coordinates
                    // and pushed left to fit the primary screen: with a 1920 wide screen, a 400
                    // wide window and x 1700, it goes to x 1520.
                    Point originalLocation = this.PointToScreen(new System.Drawing.Point(this.Right, this.Top));
                    m_ZoomPainter.Location = new System.Drawing.Point(
                        System.Math.Min(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - m_ZoomPainter.Width, originalLocation.X),
                        originalLocation.Y);
                    m_ZoomPainter.Show();
                }
            }
		}
		
		/// <summary>
		/// Hide the zoom panel
		/// </summary>
		/// <returns>always true</returns>
		public override bool CloseZoomWindow()
		{
			// The mouse handlers are turned off after the base class closes the zoom window; the
			// result is always true.
			base.CloseZoomWindow();
			// Turn off Mouse Events
			HandleMouseEvents = false;
			return true;
		}

		#endregion


		public override void StartZoomWindow()
		{
			// The mouse handlers are turned on only after the base class has entered zoom mode.
			base.StartZoomWindow();
			// Activate user-driven Mouse Events.
			HandleMouseEvents = true;
		}
		#region LordelinCopy+Paste Methods
		/// <summary>
		/// Copies a tab of times and selected curve points to the clipboard, with one row per time
		/// below a "Time" header row. Each selected curve appends its own text to every row.
		/// Example: times 0.1 and 1 give three rows. Nothing is copied when the shared defaults
		/// have no times.
		/// </summary>
		protected void DoLordelinCopy( )
		{
			// Assume a master time list.
            if (defaultGraphProperties != null && defaultGraphProperties.m_Times != null && 0 < defaultGraphProperties.m_Times.Length)
			{
                System.Text.StringBuilder[] strBuilders = new StringBuilder[defaultGraphProperties.m_Times.Length + 1];
				int Index;
				for(Index = 0;Index<strBuilders.Length;Index++)
				{
					strBuilders[Index] = new StringBuilder();
				}
				strBuilders[0].Append("Time");
				for(Index = 0;Index<defaultGraphProperties.m_Times.Length;Index++)
				{
					strBuilders[Index+1].Append(defaultGraphProperties.m_Times[Index].ToString());
				}
				// For each and every curve on the graph
				CGraphElement curve;
                foreach (IGraphElement visibleObject in _SelectedElementList)
				{
					curve = visibleObject as CGraphElement;
					if(curve != null)
					{
					    curve.AddPointText(String.Empty, defaultGraphProperties.m_Times, strBuilders);
					}
				}
				System.Text.StringBuilder clipBoardText = new System.Text.StringBuilder();
				for(Index=0; Index<strBuilders.Length; Index++)
				{
					clipBoardText.Append(strBuilders[Index].ToString());
					clipBoardText.Append("\r\n");
				}
				// Passing true keeps the data on the clipboard after the application exits.
				Clipboard.SetDataObject(clipBoardText.ToString(), true);
			}
		}

		protected void DoLordelinPaste( )
		{
			// Replaces the shared default time list with numbers pasted as text, one per line.
			// Lines that do not parse are skipped, and if none parse the list becomes empty.
			IDataObject iData = Clipboard.GetDataObject();
			if((null != iData)&&iData.GetDataPresent(DataFormats.Text))
			{
				string data = iData.GetData(DataFormats.Text) as string;
				if(null != data && 0 < data.Length)
				{
                    System.Collections.ArrayList timeData = new ArrayList();
					string [] lines = data.Split("\n".ToCharArray());

					for(int index = 0; index < lines.Length; ++index)
					{
						if(0 < lines[index].Length)
						{
							try
							{
								// float.Parse accepts trailing white space by default, so the
								// carriage return left by splitting CRLF text on newline alone
								// does not stop a line from parsing.
								float dataValue = float.Parse(lines[index]);
								timeData.Add(dataValue);
							}
							catch{}
						}
					}
					defaultGraphProperties.m_Times = timeData.ToArray(typeof(float)) as float [];
				}
			}
		}


		public int CanDoLordelinValidate()
		{
			// Returns 1 when the first selected element is a data curve and validation is
			// supported, otherwise 0.
			int rval = 0;
			CGraphElement curve = _SelectedElementList.FirstCurveElement as CGraphElement;
			if(null != curve && curve.IsDataCurve() && IsShowLordelinValidateSupported())
			{
				rval = 1;
			}
			return rval;
		}
		public void DoLordelinValidate()
		{
			// The form is shown modally for the first selected element and disposed once it
			// closes.
			CurveDataForm lordelinValidateForm = new CurveDataForm();
			lordelinValidateForm.SetCurve(_SelectedElementList[0] as CGraphElement);
			lordelinValidateForm.ShowDialog(this);
			lordelinValidateForm.Dispose();
		}
		#endregion

        #region ZoomWindow handling

        /// <summary>
        /// These only hide or show an existing zoom window and do nothing when none exists.
        /// </summary>
        public void DoZoomWindowHide()
        {
            if (m_ZoomPainter != null)
            {
                m_ZoomPainter.Visible = false;
            }
        }
        public void DoZoomWindowRestore()
        {
            if (m_ZoomPainter != null)
            {
				m_ZoomPainter.Visible = true;
            }
        }

        #endregion

		#region Graph scaling.
		public override void AdjustGraphScaleRatio(double Ratio)
		{
			// Fix the ratio for each visible element as well.
			m_GraphProps.m_LockedScaleFactor *= Ratio;
			for (int Index = 0; Index < _SelectableCurves.Count; Index ++)
			{
				CGraphElement element = _SelectableCurves[Index] as CGraphElement;
				if(element != null)
				{
					element.AdjustLabelPosition((float)Ratio);
				}
			}
		}

		#endregion

		#region Graph element property handling.
		public override string GetGraphPropertiesLoadKey()
		{
			return String.Empty;
		}
		public override CGraphProperties GetSavedGraphProperties()
		{
			return base.GetSavedGraphProperties();
		}
		protected void DeleteSelectedAnnotation()
		{
            System.Collections.ArrayList deleteThese = new ArrayList();
			// Annotations are collected first and deleted afterwards, so the selection list is not
			// changed while it is being enumerated.
			foreach(IGraphElement visibleElement in _SelectedElementList)
			{
				if(visibleElement.IsAnnotation())
				{
					deleteThese.Add(visibleElement);
				}
			}
			foreach(CGraphElement element in deleteThese)
			{
				DeleteSelectedGraphElement(element.DBID, true);
			}
		}

		#endregion

		#region Graph element dialog handling
		/// <summary>
		/// Edits the shared default properties, not any one graph's settings, loading them first if
		/// needed. ShowTab is cast straight to the dialog's tab enum, and any exception is caught
		/// without a message.
		/// </summary>
		public static void EditDefaultTCCProperties( int ShowTab, IAppHost cb )
		{
			try
			{
				if(defaultGraphProperties == null)
				{
					LoadDefaultTCCProperties( cb );
				}
				TCCGraphPropertiesDialog editor = new TCCGraphPropertiesDialog();
                editor.StaticCallbacks = cb;
                editor.SetProperties(defaultGraphProperties);

				editor.ActiveTab = (TCCGraphPropertiesDialog.TabsEnum)ShowTab;
				editor.ShowDialog();
				editor.ReleaseResources();
				editor.Dispose();
			}
			catch
			{}
		}
		#endregion

		#region SettingsTab 
		internal static SettingsTabSubtype CreateSettingsTab()
		{
			SettingsTabSubtype rval = new SettingsTabSubtype();
			rval.ContainsTable = false;
			// The tab name and class name are set but, per these notes, never displayed; the
			// settings table is built from this type.
			rval.TabName = "Project Info"; // This tab is not displayed.
			rval.ClassName = "CTCCGraph"; // The class name is not displayed.
			rval.DeviceSettingsTable = SettingsProperty.BuildFromType(typeof(CTCCGraph));
			return rval;
		}
		#endregion

    #endregion
		#region Class data
		private MenuItem _ZoomWindowMenuItem;
		private MouseEventHandler ZoomWindowMouseDownEventHandler;
		private MouseEventHandler ZoomWindowMouseMoveEventHandler;
		private MouseEventHandler ZoomWindowMouseUpEventHandler;

		/// <summary>
		/// Bus name to kV, bus name to DBID, and DBID to bus name, rebuilt by
		/// DoReferenceVoltageList.
		/// </summary>
		protected Hashtable m_busNamesAndkVs = new Hashtable();
		protected Hashtable m_busNamesAndDbids = new Hashtable();
		protected Hashtable m_DbidsAndBusNames = new Hashtable();
		protected float m_AutoStarPlotkV = CGraphElement.UnknownValue;

        internal static readonly string userDefinedLabel = "<User-Defined>";
        /// <summary>
        /// Static, so every graph instance reads and edits the same default property set.
        /// </summary>
        internal static CGraphProperties defaultGraphProperties = null;

        /// <summary>
        /// The label format strings are read from resources once, when the type is first used.
        /// </summary>
        private static readonly string ampsX1 = ResourceText.GetText("Amps_X");
        private static readonly string ampsX2 = ResourceText.GetText("Amps_X1");
        private static readonly string ampsX3 = ResourceText.GetText("Amps1");
        private static readonly string amps = ResourceText.GetText("Amps");
        private static readonly string nom_kV_plot_kV = ResourceText.GetText("Nom_kV_Plot_Ref_kV");
        private static readonly string plot_kV = ResourceText.GetText("Plot_Ref_kV");
        private static readonly string perUnitX = ResourceText.GetText("Per_Unit_X");
        private static readonly string perUnitLabel = ResourceText.GetText("Per_Unit");

        #endregion
	}

	#endregion
}
