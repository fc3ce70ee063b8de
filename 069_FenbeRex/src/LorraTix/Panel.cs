/*
 * Groups per-circuit protective device curves (fuses and breakers) as children of one plot
 * element, with circuit 0 as the main device. m_CurvesByCircuit maps each circuit number to its
 * child element, to true (no device should be loaded), to false (loading failed), or to nothing
 * (not yet loaded); GetTripElements uses the "nothing" case to load a circuit lazily through the
 * host. AddCircuit reuses or builds a fuse or breaker from a pipe-separated library accessor,
 * places it at the circuit's child slot and applies library data. ApplyPropertyChanges collects
 * saved per-circuit property sections into m_ReloadPropertyMap, and newly created devices take
 * their properties from there. Voltage, selection and draw state set on the panel are pushed down
 * to the children, and the thermal-magnetic properties forward to the circuit 0 breaker.
 */
using RenvaRex;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using FenbeRex;


namespace LorraTix
{
	/// <summary>
	/// The Panel device for 5.0.  This device oversees fuse and interrupter curves on the same plot device, creating custom names.
	/// </summary>
	public class Panel : GraphElementGroup2
	{
		/// <summary>
		/// Key for the global default property record; DeviceName also returns it.
		/// </summary>
		internal static readonly string PanelDeviceName = "Panel (Arc-flash)";
		internal static readonly string PanelArcFlashLabel = ResourceText.GetText("LordelinGr_Panel_Arc_flash");
		internal static readonly string s_Circuit = "Circuit";
		/// <summary>
		/// Positions of the fuse and breaker templates among the panel's user-adjustable sections.
		/// BuildDefaultProperties adds the fuse section first and the breaker section second, so
		/// these values depend on that order.
		/// </summary>
		internal static readonly int FuseDefaultIndex = 0;
		internal static readonly int BreakerDefaultIndex = 1;
		internal static readonly string LabelFormat = "{ID} - {Level}";

		/// <summary>
		/// Built once, on first use, by BuildDefaultProperties and then cached for every later
		/// call.
		/// </summary>
		internal static CGraphElementColorsTableEntry DefaultColorsEntry = null;
		internal static CGraphElementProperties DefaultElementProperties = null;

		public const string Alias = "PANEL";

		protected float m_Amp = UnknownValue;
		protected int m_Standard = -1;
		protected int m_Circuits;
		protected float m_kV = UnknownValue;
		protected string m_Main_PD_Accessor = string.Empty;
		protected string m_Main_PD_MFR = string.Empty;
		protected string m_Main_PD_Model = string.Empty;
		/// <summary>
		/// Kind of main (circuit 0) device; ApplyRequiredAttributes resets it to None before
		/// reading the stored value.
		/// </summary>
		protected PanelPDType m_Main;
		/// <summary>
		/// Keyed by circuit number; a value is a child element, a bool marker, or absent. GetIndex,
		/// GetTripElements and CheckForWarnings each treat these three cases differently.
		/// </summary>
		protected Hashtable m_CurvesByCircuit = new Hashtable();

		protected string m_TripDeviceMFR = string.Empty;
		protected string m_TripDeviceModel = string.Empty;
		protected string m_TripDeviceSizeID = string.Empty;
		protected long m_StarTemporaryProp = 0;
		protected long m_StarTempBreakerProp = 0;

		protected CGraphElementProperties m_FuseDefaultProp;
		protected CGraphElementProperties m_CBDefaultProp;

		/// <summary>
		/// Saved per-circuit property sections, keyed by the value stored under s_Circuit in each
		/// section's extra props; rebuilt on every ApplyPropertyChanges.
		/// </summary>
		protected Hashtable m_ReloadPropertyMap = new Hashtable();

		#region Initializaton
		/// <summary>
		/// The breaker section is removed before the fuse section so that index 0 still names the
		/// fuse section when the second removal runs. The chained constructor has already stored
		/// both sections in m_FuseDefaultProp and m_CBDefaultProp before they are removed.
		/// </summary>
		public Panel() : this(CGraphProperties.DefaultGraphElementProperty(PanelDeviceName))
		{
			m_Properties.RemoveUserAdjustableSection(BreakerDefaultIndex);
			m_Properties.RemoveUserAdjustableSection(FuseDefaultIndex);
		}

		public Panel(CGraphProperties GraphProps) : this(GraphProps.GetDefaultGraphElementProperty(PanelDeviceName))
		{
			m_Properties.RemoveUserAdjustableSection(BreakerDefaultIndex);
			m_Properties.RemoveUserAdjustableSection(FuseDefaultIndex);
		}

		/// <summary>
		/// The voltage is set before the base update so that the base step and the children already
		/// see the new RawVoltage.
		/// </summary>
		internal override void ApplyDataUpdates()
		{
			UpdateVoltage();
			base.ApplyDataUpdates();
		}

		protected void UpdateVoltage()
		{
            // Reference kV comes from the device record, but a valid AutoShiftkV wins in auto
            // mode. A positive value is converted to volts, for example 0.48 kV gives 480; zero or
            // a negative value leaves RawVoltage as it is and only logs a message.
            float potentialReferente = GetDeviceReferencekV(DBID);
            if (AutoStarGraphMode && CMathLib.ValidLogFloat(AutoShiftkV))
            {
                potentialReferente = AutoShiftkV;
            }
            if (0f < potentialReferente)
            {
                float raw = potentialReferente * 1000f;
                RawVoltage = raw;
            }
            else
            {
                LogTemporaryMessage(ResourceText.GetText("LordelinGr_Device_using_Plot_kV_as_Reference_kV"));
            }
		}

		public override float RawVoltage
		{
			get
			{
				return base.RawVoltage;
			}
			set
			{
				// Every child gets the same voltage, and so does the phase trip device of any
				// CLVCB child, so all curves in the panel are scaled alike.
				base.RawVoltage = value;
				foreach( CGraphElement ge in Children )
				{
					ge.RawVoltage = value;
					if( ge is CLVCB )
					{
						CLVCB alvenex = (CLVCB)ge;
						if(alvenex.PhTripDevice != null)
							alvenex.PhTripDevice.RawVoltage = value;
					}
				}
			}
		}


		public Panel(CGraphElementProperties Properties) : base(Properties)
		{
			InitializeComponent();
			m_Properties.m_ElementType = this.GetType();

			m_SelectPath = new GraphicsPath();

			LinePen = Properties.NewDefaultPen();

			// GetDefaultFuseProperties and GetDefaultCBProperties write the circuit number into
			// m_ExtraProps of clones made from these sections. Each template therefore gets a
			// table here if it has none.
			m_FuseDefaultProp = m_Properties.GetUserAdjustableSectionByName(FuseDefaultIndex);
			if(m_FuseDefaultProp.m_ExtraProps == null)
			{
				m_FuseDefaultProp.m_ExtraProps = new Hashtable();
			}
			m_CBDefaultProp = m_Properties.GetUserAdjustableSectionByName(BreakerDefaultIndex);
			if(m_CBDefaultProp.m_ExtraProps == null)
			{
				m_CBDefaultProp.m_ExtraProps = new Hashtable();
			}
		}
		#endregion

		#region Cloning
		internal override object Clone()
		{
			CGraphElementProperties cl = Properties.Clone() as CGraphElementProperties;
			cl.m_DBID = DefaultDBID; // clones don't have the same DBID as the original, don't be tempted to set .m_DBID directly
			// The new panel is built from the cloned properties, so its fuse and breaker templates
			// come from the clone and not from this panel.
			Panel panel = new Panel(cl);
			panel.CopyFrom(this);
			return panel;
		}

		/// <summary>
		/// Copies the panel's own fields, lets the base copy the children, and then rebuilds the
		/// circuit map from the copied children. A fuse is keyed by GetPrimarySizeHandle and a
		/// breaker by GetCircuit.
		/// </summary>
		internal void CopyFrom(Panel panel)
		{
			m_Amp = panel.m_Amp;
			m_Circuits = panel.m_Circuits;
			m_kV = panel.m_kV;
			m_Main_PD_Accessor = panel.m_Main_PD_Accessor;
			m_Main_PD_MFR = panel.m_Main_PD_MFR;
			m_Main_PD_Model = panel.m_Main_PD_Model;
			m_Main = panel.m_Main;
		
			m_TripDeviceMFR = panel.m_TripDeviceMFR;
			m_TripDeviceModel = panel.m_TripDeviceModel;
			m_TripDeviceSizeID = panel.m_TripDeviceSizeID;

			base.CopyFrom(panel);
			m_CurvesByCircuit.Clear();
			PanelFuse fuse;
			PanelCB cb;
			for(int i=0 ; i < Children.Count ; i++)
			{
				fuse = Children[i] as PanelFuse;
				if (fuse != null)
				{
					m_CurvesByCircuit[fuse.GetPrimarySizeHandle()] = fuse;
				}
				else
				{
					cb = Children[i] as PanelCB;
					if (cb != null)
					{
						m_CurvesByCircuit[cb.GetCircuit()] = cb;
					}
				}
			}
			// From the source map only the true "no device" markers are carried over. False
			// failure markers and unloaded circuits are left out, so those circuits are attempted
			// again.
			object o;
			foreach(int circ in panel.m_CurvesByCircuit.Keys)
			{
				o = panel.m_CurvesByCircuit[circ];
				if(o is bool)
				{
					if((bool)o == true)
					{
						m_CurvesByCircuit[circ] = o;
					}
				}
			}
		}

		/// <summary>
		/// A panel source goes through CopyFrom so that the circuit map is rebuilt; any other
		/// source falls back to the base copy.
		/// </summary>
		internal override void Copy(CGraphElement Other)
		{
			if (Other is Panel)
			{
				CopyFrom( (Panel)Other );
				return;
			}
			base.Copy(Other);
		}
		#endregion

		/// <summary>
		/// GetIndex gives the current slot of an element already mapped for this circuit, or
		/// Children.Count to append one for a new circuit. The level label is "Main" for circuit 0
		/// and the number otherwise, and the map entry is written last.
		/// </summary>
		internal void AttachCircuitBreaker(PanelCB trip, int Circuit)
		{
			base.SetChildAt(trip, GetIndex(Circuit));
			trip.SetCircuit(Circuit);
			trip.Level = GetLevel(Circuit);
			trip.FaultType = CurrentFaultType;
			m_CurvesByCircuit[Circuit] = trip;
		}
		internal void AttachFuse(PanelFuse fuse, int Circuit)
		{
			base.SetChildAt(fuse, GetIndex(Circuit));
			fuse.SetCircuit(Circuit);
			fuse.Level = GetLevel(Circuit);
			fuse.FaultType = CurrentFaultType;
			m_CurvesByCircuit[Circuit] = fuse;
		}

		/// <summary>
		/// This will note that the circuit protective device data should not be loaded.  If it fails to load data it seems to request this
		/// call then tries again.  Temporary structure presented by caller must be removed so load is attempted again later.
		/// </summary>
		public void AddNoPd(int Circuit)
		{
			// A true marker makes GetTripElements skip lazy loading for this circuit and return
			// nothing for it. CopyFrom keeps the marker, but a later failed AddCircuit replaces it
			// with false.
			m_CurvesByCircuit[Circuit] = true;
		}

		/// <summary>
		/// Result is true only when library data was applied. LibAcc must hold at least two '|'
		/// when it is non-empty, because its second field is read as the phase type; with fewer
		/// pipes, Substring throws. For example, "X|AC|..." gives "AC".
		/// </summary>
		public bool AddCircuit(IOneLineHost StarOwner, 
							   int Circuit, 
							   PanelPDType PdType, 
							   string LibAcc,
							   float ContinuousAmps,
							   float SCRating)
		{
			// Null when the circuit has no element yet or holds a bool marker; in both cases a new
			// device is built below.
			CGraphElement curve = m_CurvesByCircuit[Circuit] as CGraphElement;
			bool bRetVal = false;

			if (0 < LibAcc.Length)
			{
				bool bAcFlag = false;
				int index = LibAcc.IndexOf('|', 0);
				string sPhaseType = LibAcc.Substring(index+1, LibAcc.IndexOf('|', index+1) - (index+1));
				if(sPhaseType == "AC")
					bAcFlag = true;

				switch(PdType)
				{
					case PanelPDType.Fuse:
					{
						PanelFuse fuse = curve as PanelFuse;
						if (fuse == null)
						{
							// Properties come from the saved section for this circuit when there
							// is one, otherwise from a clone of the fuse template.
							CGraphElementProperties newProps = GetDefaultFuseProperties(Circuit);
							if (bAcFlag)
							{
								// Any phase type other than "AC" gives a DC fuse.
								fuse = new PanelACFuse(newProps);
							}
							else
							{
								fuse = new PanelDCFuse(newProps);
							}
						}	

						if (fuse != null)
						{
							AttachFuse(fuse, Circuit);
							fuse.Standard = Standard;
							fuse.LibHeaderData = LibAcc;
							fuse.ContinuousAmp = ContinuousAmps.ToString();
							fuse.SCRating = SCRating;
							if (0 < fuse.LibHeaderData.Length)
							{
								bRetVal = StarOwner.ApplyLibraryData((CFuse)fuse);
							}

							//set the amp value one last time to ensure it is up to date with schedule data
							fuse.ContinuousAmp = ContinuousAmps.ToString();
						}
						break;
					}
		
					case PanelPDType.CB:
					{
						PanelCB cb = curve as PanelCB;
						if (cb == null)
						{
							CGraphElementProperties newProps = GetDefaultCBProperties(Circuit);
							// Breakers are always created as AC, whatever the phase field says.
							cb = new PanelCB(newProps, LVCBVoltageEnum.AC);
						}
							
						if (cb != null)
						{
							AttachCircuitBreaker(cb, Circuit);
							cb.ElectricalStandard = Standard;

							// update CBs in programmed to manufacturer thermal mag for that Standard - like it's done in LineCB
							if( Circuit==0 && LibAcc.EndsWith("|||"))
							{
								// For the main breaker with empty last three fields, the accessor
								// is rewritten from the panel's Standard and trip device settings
								// before it is stored on the breaker.
								ConfigureThermalMagCircuitBreakerForMainStandardAndManufacturer(ref LibAcc);
							}
							
							cb.LibHeaderData = LibAcc;
							cb.ContinuousAmps = ContinuousAmps;
							cb.PanelSCRating = SCRating;
							if(0 < cb.LibHeaderData.Length)
							{
								bRetVal = cb.ApplyLibraryData(StarOwner);
							}	
						}
						break;
					}
				}
			}

			// This branch covers an empty accessor, a PdType other than Fuse or CB, and a failed
			// library load. The old element is kept as a child but marked unavailable, and the
			// false marker replaces it in the map so CheckForWarnings reports the circuit.
			if (!bRetVal)
			{
				if (curve != null)
				{
					curve.Available = false;
				}
				m_CurvesByCircuit[Circuit] = false;
			}
			return bRetVal;
		}

		/// <summary>
		/// Needs at least 13 '|'-separated fields, because index 12 is written. Field 0 becomes the
		/// name of Standard (null, and so empty, when Standard is not an enum value), field 9
		/// becomes "ThermalMagnetic" and fields 10–12 take the trip device settings. Example:
		/// "a|b|c|d|e|f|g|h|i|j|||" splits into 13 fields and is joined back with those fields
		/// replaced.
		/// </summary>
		private void ConfigureThermalMagCircuitBreakerForMainStandardAndManufacturer(ref string LibAccWith3Pipes)
		{
			string[] splittedUi = LibAccWith3Pipes.Split('|'); 
			splittedUi[0] = Enum.GetName(typeof(StandardEnum), Standard);
			splittedUi[10/* trip_mfr in library is Manufacturer */ ] = TripDeviceMFR;
			splittedUi[11/* trip_model in library is TripDeviceType */ ] = TripDeviceModel;
			splittedUi[12/* SizeEnum */ ] = TripDeviceSizeID;
			splittedUi[9/* Type is ThermalMagnetic */] = "ThermalMagnetic";
			LibAccWith3Pipes=string.Empty;
			for(int i=0;i<splittedUi.Length-1;++i) 
				LibAccWith3Pipes+=splittedUi[i]+"|";
			LibAccWith3Pipes+=splittedUi[splittedUi.Length-1];
		}
		
		internal override bool ApplyLibraryData(IOneLineHost StarOwner)
		{
			// You must succeed if you are a sub device.
			bool bRetVal = CalculationOnly;
			// In full mode, or for the Excel report, the host loads the whole panel and warnings
			// are logged. Otherwise only the main circuit is loaded, with -1 for amps and rating,
			// and the result stays CalculationOnly.
			if((!CalculationOnly) || (Graph.GetCalculationMode() == CalculationMode.ExcelReport))
			{
				bRetVal = StarOwner.ApplyLibraryData(this);
				CheckForWarnings();
			}
			else
			{
				AddCircuit(StarOwner, 0 , Main, Main_PD_Accessor, -1, -1);
			}
			return bRetVal;
		}

		internal override bool ApplyOLElementData(IOneLineHost StarOwner)
		{
			// The results are ORed, so one child that returns true makes the panel return true.
			bool bRetVal = CalculationOnly;
			for(int i=0; i < Children.Count; i++)
			{
				CGraphElement curve = Children[i] as CGraphElement;
				if(curve != null)
				{
					bRetVal |= curve.ApplyOLElementData(StarOwner);
				}
			}
			UpdateRatingLabelState();
			return bRetVal;
		}

		/// <summary>
		/// Applies the collection of property value changes.
		/// </summary>
		internal override void ApplyPropertyChanges()
		{
			if (m_Properties != null)
			{
				#region Create new property section for temporary devices
				// Sections saved before version 6.01008 get the current label format, and then the
				// stored version is raised so the upgrade runs only once.
				if(m_Properties.m_Version < 6.01008f)
				{
					for(int i = 0; i < m_Properties.GetUserAdjustableSectionCount(); i++)
					{
						UpgradeUserAdjustableSectionTo6_0_5_UpdateLabelsFromStravizVisio( m_Properties.GetUserAdjustableSectionByName(i) );
					}
					m_Properties.m_Version = m_Properties.Version;
				}

				m_ReloadPropertyMap.Clear();
				for(int j = 0; j < m_Properties.GetUserAdjustableSectionCount(); j++)
				{
					CGraphElementProperties cl = m_Properties.GetUserAdjustableSectionByName(j);
					if(cl.m_ExtraProps != null)
					{
						// The circuit value is stored boxed, and Hashtable compares keys with
						// Equals, so GetReloadCLForCircuit finds it with a plain int lookup.
						Object o = cl.m_ExtraProps[s_Circuit];
						if(o != null)
						{
							m_ReloadPropertyMap[o] = cl;
						}
					}
				}
				#endregion
			}
			BaseApplyPropertyChanges();
		}
		
		internal override bool ApplyRequiredAttributes(Hashtable Attrs, out bool bNeedLibData)
		{
			bNeedLibData = false;

			// If the base rejects the attributes, nothing of the panel is read.
			if (!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
			{
				return false;
			}

			Main = PanelPDType.None;
			int type = 0;
			// An unknown numeric value leaves Main at None, and the main-device attributes below
			// are then skipped.
			if (ProcessXMLAttribute("Main", Attrs, ref type))
			{
				if (Enum.IsDefined(typeof(PanelPDType), type))
				{
					Main = (PanelPDType)type;
				}
			}

			// The variable type is reused for several attributes; it only takes effect inside each
			// branch whose attribute was found.
			if(ProcessXMLAttribute("Circuits", Attrs, ref type))
			{
				Circuits = type;
				bNeedLibData |= (0 < Circuits);
			}

			if(ProcessXMLAttribute("StarTemporaryProp", Attrs, ref type))
			{
                StarTemporaryProp = type;
				bNeedLibData |= (0 == type) ? false : true;
			}

			if(ProcessXMLAttribute("StarTempBreakerProp", Attrs, ref type))
			{
				SetStarTempBreaker(type);
				bNeedLibData |= (0 == type) ? false : true;
			}

			// The thermal-magnetic values are read only when a temporary breaker is recorded.
			// Their setters forward to the circuit 0 breaker, and a value is dropped when that
			// breaker does not exist yet.
			if(0 < GetStarTempBreaker())
			{
				float val = 0.0f;
				if(ProcessXMLAttribute("ThermalMagMagTrip", Attrs, ref val))
				{
					ThermalMagMagTrip = val;
				}
				string lab = string.Empty;
				if(ProcessXMLAttribute("ThermalMagMagTrip_Label", Attrs, ref lab))
				{
					ThermalMagMagTrip_Label = lab;
				}

				if(ProcessXMLAttribute("ThermalMagThermalTrip", Attrs, ref val))
				{
					ThermalMagThermalTrip = val;
				}
			}
			if(Main != PanelPDType.None)
			{
                if (ProcessXMLAttribute("Standard", Attrs, Standard, ref type))
				{
					Standard = type;
				}

				string str = string.Empty;
                // A non-empty main accessor means the library data must be loaded.
                if (ProcessXMLAttribute("Main_PD_Accessor", Attrs, Main_PD_Accessor, ref str))
				{
					Main_PD_Accessor = str;
					bNeedLibData |= (0 < str.Length);
				}
				if(ProcessXMLAttribute("Main_PD_MFR", Attrs, Main_PD_MFR, ref str))
				{
					Main_PD_MFR = str;
				}
                if (ProcessXMLAttribute("Main_PD_Model", Attrs, Main_PD_Model, ref str))
				{
					Main_PD_Model = str;
				}				
                if (ProcessXMLAttribute("TripDeviceMFR", Attrs, TripDeviceMFR, ref str))
				{
					TripDeviceMFR = str;				
				}
                if (ProcessXMLAttribute("TripDeviceModel", Attrs, TripDeviceModel, ref str))
				{
					TripDeviceModel = str;
				}
                if (ProcessXMLAttribute("TripDeviceSizeID", Attrs, TripDeviceSizeID, ref str))
				{
					TripDeviceSizeID = str;
				}
			}
			return true;
		}
		
		internal override void ApplyTemporaryProperties(CGraphElement Other)
		{
			// Null restores the children's own properties and skips the base step; a non-null
			// source goes only to the base.
			if (Other == null)
			{
				foreach (CGraphElement curve in Children)
				{
					// snap back application of temporary properties.
					curve.ApplyTemporaryProperties(null);
				}
				return;
			}
			base.ApplyTemporaryProperties(Other);
		}

		internal CGraphElement GetCircuitElement(int Circuit)
		{
			// Returns null for a bool marker or for a circuit that has never been loaded.
			return m_CurvesByCircuit[Circuit] as CGraphElement;
		}

		#region System.Windows.Forms.Control Members

		internal override string DeviceName()
		{
			return PanelDeviceName;
		}

		#endregion

		#region Static Default Graph Elements
		/// <summary>
		/// If the correct named GraphElementProperties <see cref="PanelDeviceName"/> are found, those are used.  Otherwise,
		/// the static property function is called to generate a new record built programmatically.
		/// </summary>
		internal static CGraphElementProperties LoadDefaultProperties()
		{
			// don't initialize default properties in a static class constructor, propert initialization occurs before CStarGDI.Initialize
			// and breaks initialization process for many properties.
			CGraphElementProperties cl = CGraphProperties.FindGlobalElementProperty(PanelDeviceName);
			if(cl != null)
			{
				return cl;
			}
			return BuildDefaultProperties();
		}

		/// <summary>
		/// Returns the child's current position for a mapped element, Children.Count (append) for
		/// an unmapped circuit, and -1 for a bool marker.
		/// </summary>
		protected int GetIndex(int Circuit)
		{
			object o = m_CurvesByCircuit[Circuit];
			if (o is CGraphElement)
			{
				return Children.IndexOf(o);
			}
			if (o == null)
			{
				return Children.Count;
			}
			return -1;
		}

		/// <summary>
		/// The static tree is built only on the first call. It holds the panel record (single
		/// instance, not user adjustable) with the fuse section at index 0, copied from the CFuse
		/// defaults, and the breaker section at index 1. The breaker section, typed PanelCB, holds
		/// one nested section cloned from the thermal-magnetic trip defaults, and all of them share
		/// the same ten-entry colour table.
		/// </summary>
		internal static CGraphElementProperties BuildDefaultProperties()
		{
			if(DefaultElementProperties == null)
			{
				DefaultColorsEntry = new CGraphElementColorsTableEntry(PanelDeviceName,
																   new CGraphElementColorFillProperty[]{
																	 new CGraphElementColorFillProperty(Color.Black, LORDELINLineStyleEnum.Solid, (float)1, Color.Black, Color.LightGray, HatchStyle.Percent20),
																	 new CGraphElementColorFillProperty(Color.Teal, LORDELINLineStyleEnum.Solid, (float)1, Color.Teal, Color.OldLace, HatchStyle.Percent20),
																	 new CGraphElementColorFillProperty(Color.DarkRed, LORDELINLineStyleEnum.Solid, (float)1, Color.Navy, Color.IndianRed, HatchStyle.Percent20),
																	 new CGraphElementColorFillProperty(Color.Gray, LORDELINLineStyleEnum.Solid, (float)1, Color.Maroon, Color.LightGray, HatchStyle.Percent20),
																	 new CGraphElementColorFillProperty(Color.Black, LORDELINLineStyleEnum.Solid, (float)1, Color.DarkGreen, Color.LightGreen, HatchStyle.ForwardDiagonal),
																	 new CGraphElementColorFillProperty(Color.Cyan, LORDELINLineStyleEnum.Solid, (float)1, Color.Navy, Color.Aqua, HatchStyle.Percent25),
																	 new CGraphElementColorFillProperty(Color.Blue, LORDELINLineStyleEnum.Solid, (float)1, Color.Blue, Color.White, HatchStyle.ForwardDiagonal),
																	 new CGraphElementColorFillProperty(Color.Fuchsia, LORDELINLineStyleEnum.Solid, (float)1, Color.Navy, Color.Fuchsia, HatchStyle.Percent25),
																	 new CGraphElementColorFillProperty(Color.OliveDrab, LORDELINLineStyleEnum.Solid, (float)1, Color.DarkSlateGray, Color.OliveDrab, HatchStyle.Percent20),
																	 new CGraphElementColorFillProperty(Color.OrangeRed, LORDELINLineStyleEnum.Solid, (float)1, Color.Navy, Color.OrangeRed, HatchStyle.Percent20)
																   });

				// to start we need the main Panel record, which derives it's values from the stated top level Panel device.
				DefaultElementProperties = new CGraphElementProperties(PanelDeviceName,
															 PanelArcFlashLabel, 
															 DefaultColorsEntry,
															 new string[0],
															 typeof(Panel));
				DefaultElementProperties.SetMultiInstance(false);
				DefaultElementProperties.m_UserAdjustable = false;

				// In 6.1.0, the Fuse into Panel support was added.  Can't see it being directly changed into a Panel, so default to own unique default entry
				CGraphElementProperties fusecl = new CGraphElementProperties();
				fusecl.CopyFrom(CFuse.CreateStaticDefaultProperties());
				fusecl.SetElementType(fusecl.GetElementType());
				fusecl.m_LabelProperties.SetLabelParameters(LabelFormat);
				DefaultElementProperties.AddUserAdjustableSection(fusecl);
				
				// Breakers are a bit trickier as they derive from a list of devices like that used in arc fault device
				CGraphElementProperties cb = new CGraphElementProperties(CLVCB.s_ElementType, CLVCB.s_ElementTypeDisplay, DefaultColorsEntry, typeof(PanelCB));
				DefaultElementProperties.AddUserAdjustableSection(cb);
				CGraphElementProperties props = ThermalMagneticTripElement.GetProgrammedDefaultProperties().GetUserAdjustableSectionByName(0).Clone() as CGraphElementProperties;
				props.m_LabelProperties.SetLabelParameters(LabelFormat);
				cb.AddUserAdjustableSection(props);

				DefaultElementProperties.SetColorsTable(DefaultColorsEntry);
			}
			return DefaultElementProperties;
		}
		#endregion

		/// <summary>
		/// Builds the level label for the voltage portion the device's tag.
		/// </summary>
		private static string GetLevel(int Circuit)
		{
			// For example, circuit 3 gives "3", while circuit 0 gives the localized main label.
			if (Circuit == 0)
			{
				return ResourceText.GetText("LordelinGr_Main");
			}
			return Circuit.ToString();
		}

		private CGraphElementProperties GetDefaultCBProperties(int Circuit)
		{
			// A saved section is reused as it is only when it already describes a PanelCB.
			// Otherwise the breaker template is cloned, tagged with the circuit and given the
			// panel's colours. A saved record of another type is copied into the clone's single
			// nested thermal-magnetic section.
			CGraphElementProperties rec = GetReloadCLForCircuit(Circuit);
			CGraphElementProperties retVal = rec;

			if (rec == null || rec.m_ElementType != typeof(PanelCB))
			{
				retVal = m_CBDefaultProp.Clone() as CGraphElementProperties;
				retVal.m_ExtraProps[s_Circuit] = Circuit;
				retVal.SetColorsTable(m_Properties.GetColorsTable());
				if (rec != null && 1 == retVal.GetUserAdjustableSectionCount())
				{
					retVal.GetUserAdjustableSectionByName(0).SetInnerProperties(rec);
				}
			}
			return retVal;
		}

		private CGraphElementProperties GetDefaultFuseProperties(int Circuit)
		{
			CGraphElementProperties rec = GetReloadCLForCircuit(Circuit);
			CGraphElementProperties retVal = rec;
			// Same as for breakers, but a mismatched saved record gives its own first nested
			// section, when it has exactly one, to the cloned fuse template itself.
			if (rec == null || rec.m_ElementType != typeof(PanelFuse))
			{
				retVal = m_FuseDefaultProp.Clone() as CGraphElementProperties;
				retVal.m_ExtraProps[s_Circuit] = Circuit;
				retVal.SetColorsTable(m_Properties.GetColorsTable());
				if(rec != null && 1 == rec.GetUserAdjustableSectionCount())
				{
					retVal.SetInnerProperties(rec.GetUserAdjustableSectionByName(0));
				}
			}
			return retVal;
		}

		private CGraphElementProperties GetReloadCLForCircuit(int Circuit)
		{
			CGraphElementProperties rec = null;
			if (m_ReloadPropertyMap.ContainsKey(Circuit))
			{
				rec = m_ReloadPropertyMap[Circuit] as CGraphElementProperties;
			}
			return rec;
		}

		internal override ArrayList GetTripElements(int Circuit, int Index2, DBID cdDBID)
		{
			ArrayList retval = new ArrayList();
			// -1 asks for every child, whatever state its circuit map entry is in.
			if (Circuit == -1)
			{ // all circuits
				retval.AddRange(Children);
			}
			else
			{
				object o = m_CurvesByCircuit[Circuit];
				// No protective device, not yet loaded, may not be defaulted.
				if(o == null)
				{
					// Lazy loading runs only for a circuit never attempted and greater than 0; the
					// main circuit is not loaded here. The map is read again after the host call
					// to pick up what it attached.
					if ((0 < Circuit) && Owner.star.ApplyLibraryData(this, Circuit))
					{
						CGraphElement curve = m_CurvesByCircuit[Circuit] as CGraphElement;
						if (curve != null)
						{
							o = curve;
							// see if custom properties need loading in the lazy load case
							if(curve.ApplyOLElementData(Owner.star))
							{
								// data updates need to be applied to the lazy loaded curve as well, otherwise there is no voltage update.
								curve.ApplyDataUpdates();
								// Without these steps the lazily loaded curve would keep no
								// voltage or final updates, and listeners would not be told.
								curve.ApplyFinalUpdates();
								curve.OnDataChanged();
							}
						}
					}
				}
				// Bool markers give an empty list.
				if (o is CGraphElement)
				{
					retval.Add((CGraphElement)o);
				}
			}
			return retval;
		}
		/// <summary>
		/// Give our own override instead of the typeof(CFuse) and typeof(CBreaker)
		/// </summary>
		public override string GetDefaultTabForMismatchedkVWarningMessage()
		{
			return ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA");
		}
		
		internal override bool HasMatchingDefaultPropertyTree
		{
			get
			{
				return false;
			}
		}

		public override IGraphElement HitTest(Point pt)
		{
			IGraphElement retVal = null;

			// Children are tried in order, and the first enabled child that reports a hit wins;
			// the panel itself is never returned.
			for(int i=0; i < Children.Count; i++)
			{
				CGraphElement curve = Children[i] as CGraphElement;
				if(PresentAndEnabled(curve))
				{
					retVal = curve.HitTest(pt);
					if(retVal != null)
					{
						return retVal;
					}
				}
			}
			
			return null;
		}

		// Since we don't have 1 object really... we have 7.  shouldn't matter, also requires instance specific updates
		// in edit panels :(
		internal override bool IrregularProperties
		{
			get
			{
				return true;
			}
		}

		#region Extra Xmlable Properties
		[Editable]
		public float Amp
		{
			get
			{
				return m_Amp;
			}
			set
			{
				m_Amp = value;
			}
		}

		[Editable]
		public int Circuits
		{
			get
			{
				return m_Circuits;
			}
			set
			{
				m_Circuits = value;
			}
		}

		[Editable]
		public float kV
		{
			get
			{
				return m_kV;
			}
			set
			{
				m_kV = value;
			}
		}

		void CheckForWarnings()
		{
			// The main device is reported as missing when nothing has been recorded at all or
			// circuit 0 failed.
			if((m_CurvesByCircuit.Count == 0) || ((m_CurvesByCircuit[0] is bool) && ((bool)m_CurvesByCircuit[0] == false)))
			{
				Log(ResourceText.GetText("LordelinGr_Panel_main_protective_device_has_not_been_selected"));
			}
			StringBuilder sb = new StringBuilder();
			// Only circuits 1 through Count-1 are checked. For example, with entries for 0, 1 and
			// 2 where 2 is false, the message lists "2"; two failures give "2, 4".
			for(int i=1 ; i < m_CurvesByCircuit.Count ; i++)
			{
				if((m_CurvesByCircuit[i] is bool) && ((bool)m_CurvesByCircuit[i] == false))
				{
					if (0 < sb.Length)
					{
						sb.Append(", ");
					}
					sb.Append(i.ToString());
				}
			}
			if (0 < sb.Length)
			{
				Log( string.Format(ResourceText.GetText("LordelinGr_Panel_circuit_protective_device_s_0_have_not_been"),
						    sb.ToString()),
						    string.Format(s_XmlFormatEditTabSubTab, ResourceText.GetText("LordelinGr_Edit_tab_Schedule"), ResourceText.GetText("LordelinGr_Protective_Device")));
			}
		}

		[Editable]
		public string MFRName
		{
			get
			{
				return m_Manufacturer;
			}
			set
			{
				m_Manufacturer = value;
			}
		}

		[Editable]
		public string Main_PD_Accessor
		{
			get
			{
				return m_Main_PD_Accessor;
			}
			set
			{
				// Tabs become pipes so that the accessor can be split on '|' by AddCircuit and
				// ConfigureThermalMagCircuitBreakerForMainStandardAndManufacturer.
				m_Main_PD_Accessor = value.Replace("\t", "|");
			}
		}

		[Editable]
		public string Main_PD_MFR
		{
			get
			{
				return m_Main_PD_MFR;
			}
			set
			{
				m_Main_PD_MFR = value;
			}
		}

		[Editable]
		public string Main_PD_Model
		{
			get
			{
				return m_Main_PD_Model;
			}
			set
			{
				m_Main_PD_Model = value;
			}
		}

		[Editable]
		public PanelPDType Main
		{
			get
			{
				return m_Main;
			}
			set
			{
				m_Main = value;
			}
		}

		public override bool Selected
		{
			set
			{
				// The panel's own state is set first, and then each present and enabled child
				// takes the same value.
				BaseSetSelected(value);
				// also changed when we unselect a subordinate device.
				for(int i=0; i < Children.Count; i++)
				{
					CGraphElement curve = Children[i] as CGraphElement;
					if(PresentAndEnabled(curve))
					{
						curve.Selected = value;
					}
				}
			}
			get
			{
				return m_Selected;
			}
		}
		
		/// <summary>
		/// Sets the draw state of the panel and of its enabled curves.
		/// </summary>
		internal override SelectionState SelectionDrawState
		{
			get
			{
				return base.SelectionDrawState;
			}
			set
			{
				base.SelectionDrawState = value;
				// also changed when we unselect a subordinate device.
				for(int i=0; i < Children.Count; i++)
				{
					CGraphElement curve = Children[i] as CGraphElement;
					if(PresentAndEnabled(curve))
					{
						curve.SelectionDrawState = value;
					}
				}
			}
		}

		/// <summary>
		/// This will bring up all fault arrow devices (fuses and interrupters) related to the panel so the user can drag all of them rather than
		/// each one individually.
		/// </summary>
		/// <param name="FaultArrowType"></param>
		/// <param name="Value"></param>
		internal override void SelectFaultArrowCurves(FaultArrowKind FaultArrowType, bool Value)
		{
			// for Panels we will not have any subordinate fuses or interrupters that are not intended to be used with the device.
			for (int i=0 ; i < Children.Count ; i++)
			{
				CGraphElement curve = Children[i] as CGraphElement;
				if (curve.Enabled)
				{
					curve.Selected = Value;
				}
			}
		}

		[Editable]
		public int Standard
		{
			get
			{
				return m_Standard;
			}
			set
			{
				m_Standard = value;
			}
		}

		[Editable]
		public long StarTemporaryProp
		{
			get
			{
				return m_StarTemporaryProp;
			}
			set
			{
				m_StarTemporaryProp = value;
			}
		}

		public long GetStarTempBreaker()
		{
			return m_StarTempBreakerProp;
		}

		public void SetStarTempBreaker(long value)
		{
			m_StarTempBreakerProp = value;
		}

		[Editable]
		public float ThermalMagMagTrip
		{
			get
			{
				// Reads give -1 when there is no present and enabled main breaker. Writes reach
				// the main breaker whenever it exists, even when it is disabled.
				PanelCB cb = this.GetCircuitElement(0) as PanelCB;
				
				if(PresentAndEnabled(cb))
				{
					return cb.ThermalMagMagTrip;
				}
				return -1.0f;
			}
			set
			{
				PanelCB cb = this.GetCircuitElement(0) as PanelCB;
				if(cb != null)
				{
					cb.ThermalMagMagTrip = value;
				}
			}
		}

		[Editable]
		public string ThermalMagMagTrip_Label
		{
			get
			{
				PanelCB cb = this.GetCircuitElement(0) as PanelCB;
				if(PresentAndEnabled(cb))
				{
					return cb.ThermalMagMagTrip_Label;
				}
				return string.Empty;
			}
			set
			{
				PanelCB cb = this.GetCircuitElement(0) as PanelCB;
				if(cb != null)
				{
					cb.ThermalMagMagTrip_Label = value;
				}
			}
		}

		[Editable]
		public float ThermalMagThermalTrip
		{
			get
			{
				PanelCB cb = this.GetCircuitElement(0) as PanelCB;
				if(PresentAndEnabled(cb))
				{
					return cb.ThermalMagThermalTrip;
				}
				return -1.0f;
			}
			set
			{
				PanelCB cb = this.GetCircuitElement(0) as PanelCB;
				if(cb != null)
				{
					cb.ThermalMagThermalTrip = value;
				}
			}
		}

		[Editable]
		public string TripDeviceMFR
		{
			get
			{
				return m_TripDeviceMFR;
			}
			set
			{
				m_TripDeviceMFR = value;
			}
		}

		[Editable]
		public string TripDeviceModel
		{
			get
			{
				return m_TripDeviceModel;
			}
			set
			{
				m_TripDeviceModel = value;
			}
		}

		[Editable]
		public string TripDeviceSizeID
		{
			get
			{
				return m_TripDeviceSizeID;
			}
			set
			{
				// The main breaker needs the same value;
				// ConfigureThermalMagCircuitBreakerForMainStandardAndManufacturer also reads it
				// when rewriting a main accessor.
				m_TripDeviceSizeID = value;
				// Main CB need it ...
				PanelCB cb = this.GetCircuitElement(0) as PanelCB;
				if(cb != null)
				{
					cb.TripDeviceSizeID = value;
				}				
			}
		}
		#endregion
		
		internal static void MigrateProperties(CGraphElementProperties PanelProps , ref bool Modified)
		{
			// Only records older than 6.01008 change: the fuse section gets the fuse device name
			// as its DBID, and both sections get the label upgrade. Modified is ORed and never
			// cleared.
			if( (null != PanelProps) && (6.01008f > PanelProps.m_Version) )
			{
				CGraphElementProperties cl = PanelProps.GetUserAdjustableSectionByName(FuseDefaultIndex);
				if(cl != null)
				{
					cl.m_DBID = CFuse.FuseDeviceName;
					Modified |= UpgradeUserAdjustableSectionTo6_0_5_UpdateLabelsFromStravizVisio(cl);
				}
				cl = PanelProps.GetUserAdjustableSectionByName(BreakerDefaultIndex);
				Modified |= UpgradeUserAdjustableSectionTo6_0_5_UpdateLabelsFromStravizVisio(cl);
			}
		}

		private static bool UpgradeUserAdjustableSectionTo6_0_5_UpdateLabelsFromStravizVisio(CGraphElementProperties cl)
		{
			bool localUpdate = false;
			// Only sections that accept parent changes get LabelFormat, applied recursively to
			// their nested sections. The return value reports this section only and ignores the
			// nested results.
			if((null != cl) && cl.m_AcceptParentChanges)
			{
				localUpdate = true;
				cl.m_LabelProperties.SetLabelParameters(LabelFormat);
				for(int i = 0; i < cl.GetUserAdjustableSectionCount(); i++)
				{
					UpgradeUserAdjustableSectionTo6_0_5_UpdateLabelsFromStravizVisio(cl.GetUserAdjustableSectionByName(i));
				}
			}
			return localUpdate;
		}

		protected void UpdateRatingLabelState()
		{
			// Only children that implement IRatingLabelHost update their rating labels; the others
			// are skipped.
			for(int i = 0; i < Children.Count; i++)
			{
				IRatingLabelHost curve = Children[i] as IRatingLabelHost;
				if(curve != null)
				{
					curve.UpdateRatingLabelState();
				}
			}
		}
	}
}
