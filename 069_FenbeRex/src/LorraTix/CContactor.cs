/*
 * Models a contactor as a horizontal line whose Y is the dropout time, spanning X from the
 * continuous current up to the interrupting rating converted to amps. Element properties come from
 * a statically cached default set or from saved graph properties, and clones get new properties
 * with a default DBID. ApplyOLElementData checks the ratings, and ApplyDataUpdates derives the
 * reference voltage from base kV values set elsewhere. Unlike the base line, the contactor cannot
 * be dragged; only its label moves.
 */
using RenvaRex;
using FenbeRex;

namespace LorraTix
{
	public class CContactor : FenbeRex.ConstantCurrentLine

	{
		public const string Alias = "CONTACTOR";
		internal static readonly string TypeName = "Contactor";

		internal static readonly string DisplayName = ResourceText.GetText("Contactor");
		internal static CGraphElementColorsTableEntry DefaultColorsTable = null;
		protected static CGraphElementProperties s_DefaultProperty = null;
        #region 'memeber variable
        /// <summary>
        /// Fields start as UnknownValue in the constructor and are copied as a group by
        /// CopyValuesFrom.
        /// </summary>
        protected CoordinationFaultEnum m_FaultType;
		protected float m_Continuous_Current;
		protected float m_InterruptingkA;
		protected float m_kV;
		protected float m_BasekV;
        protected float m_UDBasekV;
        #endregion

		public CContactor()
			: this(CGraphProperties.DefaultGraphElementProperty(TypeName))
		{
		}

		public CContactor(CGraphProperties GraphProps)
			: this(GraphProps.GetDefaultGraphElementProperty(TypeName))
		{
		}

		public CContactor(CGraphElementProperties Properties)
			: base(Properties)
		{
			// Set up member default values
			m_FaultType = CoordinationFaultEnum.Undefined;
			m_Continuous_Current = UnknownValue;
			m_InterruptingkA = UnknownValue;
			m_kV = UnknownValue;
			m_BasekV = UnknownValue;
            m_UDBasekV = UnknownValue;
			
			InitializeComponent();
			
			m_SelectPath = new System.Drawing.Drawing2D.GraphicsPath();
			
			
			m_Properties.m_ElementType = this.GetType();
			
			Label = new CContactorLabel(this);
            LinePen = Properties.GetPen();

            // Set AutoStar Options for Source.
            m_AutoStarPdType = ProtectionDeviceType.Contactor;
		}

		#region Internal Methods

		/// <summary>
		/// The cloned properties get DefaultDBID, so the copy is not tied to this contactor's
		/// database record.
		/// </summary>
		internal override object Clone()
		{
			// Create New Properties.
			CGraphElementProperties Props = (CGraphElementProperties)this.Properties.Clone();
			Props.m_DBID = DefaultDBID;
			CContactor Other = new CContactor(Props);
			Other.CopyValuesFrom(this);
			return Other;
		}

		internal void CopyValuesFrom(CContactor Other)
		{
			// The member copy runs between StartSettingValues and EndSettingValues, so the whole
			// copy sits inside that bracket.
			StartSettingValues();
			// Invoke parent class Copy method.
			base.CopyFrom(Other);

			m_FaultType = Other.m_FaultType;
			m_Continuous_Current = Other.m_Continuous_Current;
			m_InterruptingkA = Other.m_InterruptingkA;
			m_kV = Other.m_kV;
			m_BasekV = Other.m_BasekV;
            m_UDBasekV = Other.m_UDBasekV;

			EndSettingValues();
		}

		internal override void Copy(CGraphElement Other)
		{
			if(Other is CContactor)
				this.CopyValuesFrom((CContactor) Other);
			else
				base.Copy(Other);
		}

		internal override AutoShiftUsageKind AutoShiftUsage
		{
			get
			{
				return AutoShiftUsageKind.AutoShiftOnly;
			}
		}

        // Sets the AutoGraph BaseKv, request by OTD-2339
        public override float BasekV
        {
            get
            {
                return base.BasekV;
            }
            set
            {
                // The setter only stores m_BasekV, which UpdateVoltage reads; the getter still
                // returns the base value.
                m_BasekV = value;
            }
        }
		internal override void CalculateDataPoints(System.Drawing.Size ptOffset, bool bUpdateChainLimits)
		{
			// While a blocker exists, the recalculation is only recorded as blocked and no points
			// are computed.
			ElementBlocker Blkmgr = Blocker;
			if(null == Blkmgr)
			{
				// Invoke Parent Class Method
				base.CalculateDataPoints(StdOffset, true);
				if(AllowLabelUpdate())
				{
					// The shift-factor label line is shown only when ShiftFactor differs from 1.
					this.m_Label.EnableStrings("ShiftFactor", !CMathLib.FloatEqual(this.ShiftFactor, 1f));
					EnableAutoShiftStrings();
					this.m_Label.UpdateStrings();
				}
			}	
			else
				Blkmgr.SetBlocked(true);
		}

		internal override CGraphElementProperties DefaultProperties()
		{
			// Without a graph or a load key, the global defaults are used; otherwise saved
			// properties are looked up for this contactor's DBID, falling back to the defaults.
			if(null == this.Graph || string.IsNullOrEmpty(this.Graph.GetGraphPropertiesLoadKey()))
				return GetDefaultProperties();
			return CContactor.GetSavedProperties(this.Graph.GetSavedGraphProperties(), this);
		}

		internal static CGraphElementProperties GetSavedProperties(CGraphProperties Props, CContactor Contactor)
		{
			if(null != Props && null != Props.m_GraphElementProps && Props.m_GraphElementProps.emg(Contactor.DBID))
				return Props.m_GraphElementProps.a(Contactor.DBID);
			return CContactor.GetDefaultProperties();
		}

        internal override string DeviceName()
        {
            return TypeName;
        }

		internal static CGraphElementProperties GetDefaultProperties()
		{
			// A global property registered under TypeName takes precedence over the built-in
			// defaults.
			CGraphElementProperties myProp = CGraphProperties.FindGlobalElementProperty(TypeName);
			if (myProp != null )
				return myProp;

			return CreateDefaultProperties();
		}

		/// <summary>
        /// Updates the reference voltage of this contactor
		/// </summary>
		protected void UpdateVoltage()
		{
            // A positive reference kV becomes RawVoltage in volts, e.g. 0.48 kV gives 480.
            // Otherwise a message is logged that the plot kV serves as reference.
            float kV = this.GetDeviceReferencekV(DBID, m_BasekV, m_UDBasekV);
			if(kV > 0)
			{
				RawVoltage = kV * 1000;
				return;
			}

			this.LogTemporaryMessage(ResourceText.GetText("LordelinGr_Device_using_Plot_kV_as_Reference_kV"), 
				string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA")));
		}

		/// <summary>
		/// Builds the defaults once and caches them in s_DefaultProperty; every later call returns
		/// that same instance. It holds a ten-entry colour table, a purple dash-dot-dot line, black
		/// fill, and the element hidden from the tree.
		/// </summary>
		internal static CGraphElementProperties CreateDefaultProperties()
		{
			// Create New Temp Properties for this graph element.
			if(null == s_DefaultProperty)
			{
				DefaultColorsTable = new CGraphElementColorsTableEntry(TypeName, new CGraphElementColorFillProperty[]
																 {
																	 new CGraphElementColorFillProperty( System.Drawing.Color.Black, LORDELINLineStyleEnum.WideDashDotDot, 1f),
																	 new CGraphElementColorFillProperty( System.Drawing.Color.Green, LORDELINLineStyleEnum.WideDashDotDot, 1f),
																	 new CGraphElementColorFillProperty( System.Drawing.Color.Blue, LORDELINLineStyleEnum.WideDashDotDot, 1f),
																	 new CGraphElementColorFillProperty( System.Drawing.Color.Aqua, LORDELINLineStyleEnum.WideDashDotDot, 1f),
																	 new CGraphElementColorFillProperty( System.Drawing.Color.Goldenrod),
																	 new CGraphElementColorFillProperty( System.Drawing.Color.Khaki),
																	 new CGraphElementColorFillProperty( System.Drawing.Color.Magenta),
																	 new CGraphElementColorFillProperty( System.Drawing.Color.Olive),
																	 new CGraphElementColorFillProperty( System.Drawing.Color.Orange),
																	 new CGraphElementColorFillProperty( System.Drawing.Color.Turquoise)
																 });
				s_DefaultProperty = new CGraphElementProperties(TypeName, DisplayName, DefaultColorsTable, CContactorLabel.GetDefaultFormatStrings(), typeof(CContactor));
				s_DefaultProperty.SetShowInTree(false);
				s_DefaultProperty.CustomizedColor = true;
				s_DefaultProperty.AssignLineColor(System.Drawing.Color.Purple);
				s_DefaultProperty.a(LORDELINLineStyleEnum.WideDashDotDot);
				s_DefaultProperty.SetFillColor(System.Drawing.Color.Black);
			}
			return s_DefaultProperty;
		}

		internal override void ApplyDataUpdates()
		{
			// Update the TCC information.
			UpdateVoltage();
		}

		internal override bool ApplyOLElementData(IOneLineHost StarOwner)
		{
			#region Setup

			// Every check runs so each problem is logged, but any failure returns false.
			bool bDataOK = true;

			if(0 == m_Continuous_Current)
			{
				Log(ResourceText.GetText("Continuous_current_equals_zero"));
				bDataOK = false;
			}
			if(0 == this.m_InterruptingkA)
			{
				Log(ResourceText.GetText("Interrupting_current_equals_zero"));
				bDataOK = false;
			}
            // The interrupting rating, converted to amps, must exceed the continuous current; 5 kA
            // gives 5000, so a continuous current of 6000 fails.
            if (bDataOK && CMathLib.FloatLE(this.m_InterruptingkA * 1000, this.m_Continuous_Current))
			{
				Log(ResourceText.GetText("Interrupting_current_continuous_current"));
				bDataOK = false;
			}
			// A dropout time below the graph's minimum Y would plot off the axis, so it fails
			// validation.
			if (this.YAxisMinValue > this.DropoutTime)
			{
				this.Log(ResourceText.GetText("Dropout_time_minimum_time_on_the_graph"));
				bDataOK = false;
			}

			#endregion

			#region Apply Static Device Info

			// Short-circuit values are refreshed only when validation passed and a host was given.
			if(bDataOK && null != StarOwner)
			{
				this.UpdateShortCircuitValues();
			}

			#endregion

			return bDataOK;
		} // end ApplyOLElementData()

		internal override bool ApplyRequiredAttributes(System.Collections.Hashtable Attrs, out bool bNeedLibData)
		{
			#region Setup

			if(false == base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
				return false;

			#endregion

            if (Temporary)
                return true;

            // Non-temporary contactors drop BasekV from the attribute table; their base kV comes
            // from the project value in UpdateShortCircuitValues.
            Attrs.Remove("BasekV");
            return true;
		}   // end ApplyRequiredAttributes()

		#endregion

		#region Properties
		[Editable]
		public float ContinCurrent
		{
			get { return m_Continuous_Current; }
			set { m_Continuous_Current = value; }
		}

		internal override System.Drawing.PointF DefaultLabelPosition
		{
			get
			{
				// The label sits at half the shifted continuous current and at twice the dropout
				// time; 400 A, shift 1 and 0.05 s give (200, 0.1).
				return new System.Drawing.PointF(m_Continuous_Current / 2 * CalculatedShiftFactor, DropoutTime * 2);
			}
		}

		[Editable]
		public float DropoutTime
		{
			// The dropout time is stored as the line's CurrentValue, its Y.
			get { return CurrentValue; }
			set { CurrentValue = value; }
		}

		internal override CoordinationFaultEnum FaultType
		{
			get { return m_FaultType; }
			set { m_FaultType = value; }
		}

		internal override float GetOperatingTime(int Index1, int Index2)
		{
			return DropoutTime;
		}

		[Editable]
		public float Interrupting
		{
			get { return m_InterruptingkA; }
			set { m_InterruptingkA = value; }
		}
		[Editable]
		public float kV
		{
			get { return m_kV; }
		}

		internal override float LowerLimitX
		{
			get { return m_Continuous_Current; }
		}
		
		[PropertyFlag]
		public override string Manufacturer
		{
			get { return base.Manufacturer; }
			set { base.Manufacturer = value; }
		}

		[PropertyFlag]
		public override string Model
		{
			get { return base.Model; }
			set { base.Model = value; }
		}

		internal override float MaximumXValue
		{
            // Interrupting kA in amps times the shift factor; 5 kA with shift 2 gives 10000.
            get { return m_InterruptingkA * 1000 * CalculatedShiftFactor; }
		}

		internal override float MinimumXValue
		{
			get { return m_Continuous_Current * CalculatedShiftFactor; }
		}

		public override int OnMoving(System.Drawing.PointF pt)
		{
			if(null != this.m_Label && this.m_Label.Moving)
			{
				return this.m_Label.OnMoving(pt);
			}

			// Only a label drag moves anything; -1 is returned otherwise.
			return -1;
		}

        /// <summary>
        /// Gets or sets the Utility Defined Base kV property
        /// </summary>
        public override float UDBasekV
        {
            get
            {
                return m_UDBasekV;
            }
            set
            {
                m_UDBasekV = value;
            }
        }

		internal override float UpperLimitX
		{
            get { return m_InterruptingkA * 1000; }
		}
		#endregion

		// Called by the CGraphProperties to update loaded Props.
		internal static void UpgradeLegacyColors(CGraphElementProperties Props, ref bool SaveFile)
		{
			// Only property sets saved before version 5.5 that have no customized colour are
			// changed. They get the current default colours, and SaveFile is set so the caller
			// writes them back.
			if(null != Props && 5.5f > Props.m_Version)
			{
				if(!Props.CustomizedColor)
				{
					Props.CustomizedColor = true;
					Props.AssignLineColor(System.Drawing.Color.Purple);
					Props.a(LORDELINLineStyleEnum.WideDashDotDot);
					Props.SetFillColor(System.Drawing.Color.Black);
					SaveFile = true;
				}
			}
		}


		internal override void UpdatePath(System.Drawing.Size ptOffset, bool bDescend)
		{
			base.UpdatePath(ptOffset, bDescend);
			// The selection path is rebuilt after the base path so that it reflects the new
			// geometry.
			UpdateSelectPath();
		}

		internal override void UpdateShortCircuitValues()
		{
			if(Temporary)
				return;

			// -1 is the fallback passed when the project has no BasekV value.
			this.BasekV = this.GetProjectValue(this.DBID, "BasekV", -1);
		}

		public float Voltage
		{
			set{ m_kV = value;}
		}

		public override string GetDefaultTabForMismatchedkVWarningMessage()
		{
			return ResourceText.GetText("LordelinGr_Edit_tab_Info");
		}

		/// <summary>
		/// Set up flags for GraphElement to not appear in specific type of report or tables.
		/// </summary>
		/// <param name="tabName">Specifies the report tab names - e.g. "Full", "Phase", "Ground" etc.</param>
		internal override void HideNonEvaluationElements(AutoStarReportTableNames tabName)
		{
			// Hides the element from view and from the tree whatever tabName is given.
			this.m_Properties.SetVisibleFlag(false);
			this.m_Properties.SetShowInTree(false);
		} // end HideNonEvaluationElements()
	}
}
