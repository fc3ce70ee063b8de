/*
 * An arrow element for cable electric shock that reads and writes its protection-device data
 * through a parent CCable. Before points are computed, the one-line host refreshes the device
 * name. Many properties only forward to the base class, while carrying the Editable or
 * PropertyFlag attributes that label and property code look for. ShockType selects the calculated
 * or permissible display name.
 */
using RenvaRex;
using System.Drawing;
using FenbeRex;

namespace LorraTix
{
	public class CCableShockArrow : CFaultArrow
	{
		private CCable m_ParentCable = null;
		private CableShockType m_ShockType = CableShockType.Calculated;
		private string m_ElectricShockPD = string.Empty; // For Cable Electric Shock, the name of the associated protection device, this can be the Fault Arrow

		public CCableShockArrow()
		{
		}

		#region Internal Methods
		/// <summary>
		/// The host refresh runs before the base computation; with no host, the name is not
		/// refreshed.
		/// </summary>
		internal override void CalculateDataPoints(System.Drawing.Size ptOffset, bool bUpdateChainLimits)
		{
			#region Setup

			//re-aquire/update the ShockDeviceName
			//this kluge method is to stop the update of the ShockDeviceName from happening when
			//ever we SQL Overlay a project.
			if(Graph.OneLineHost != null)
				Graph.OneLineHost.UpdateShockPdName(this);

			// Invoke parent-class method.
			base.CalculateDataPoints(ptOffset, bUpdateChainLimits);

			#endregion

		} // end CalculateDataPoints();		 

		#endregion

		#region Public Properties

		[Editable]
		public string LoopCurrent
		{
			// Divides CurrentValue by 1000 before formatting, matching the kA unit in the label
			// template.
			get { return ValueFormatter.b(CurrentValue / 1000f); }
		}

		[PropertyFlag]
		public float LoopCurrentValue
		{
			get { return CurrentValue; }
			set { CurrentValue = value; }
		}

		[Editable]
		public string ElectricShockPD
		{
			// Reads and writes go to the parent cable's SCProtectionName, so the cable owns the
			// name and this arrow only exposes it.
			get { return m_ParentCable.SCProtectionName; }
			set { m_ParentCable.SCProtectionName = value; }
		}
		[PropertyFlag]
		public string SCProtectionOpt
		{
			get {
				return m_ParentCable.SCProtectionOpt;
			}
		}
		[PropertyFlag]
			public bool DeviceBritishStandard
		{
			get {
				return m_ParentCable.DeviceBritishStandard;
			}
		}
		[PropertyFlag]
		public DBID SCProtectionDBID
		{
			get { return m_ParentCable.SCProtectionDBID; }
			set { m_ParentCable.SCProtectionDBID = value;}
		}
		[PropertyFlag]
		public CableShockType ShockType	{ get { return m_ShockType; } }


		/// <summary>
		/// These overrides add the PropertyFlag attribute and otherwise return the base values.
		/// </summary>
		[PropertyFlag]
		public override string FaultCalculationType{
			get
			{
				return base.FaultCalculationType;
			}
		}
		[PropertyFlag]
		public override string FaultValueTypeString{
			get
			{
				return base.FaultValueTypeString;
			}
		}
		[PropertyFlag]
		public override string FDRTag{
			get
			{
				return base.FDRTag;
			}
			set
			{
				base.FDRTag = value;
			}
		}
		[PropertyFlag]
		public override float CurrentKiloAmps{
			get
			{
				return base.CurrentKiloAmps;
			}
		}
		[PropertyFlag]
		public override string MaxTripTime{
			get
			{
				return base.MaxTripTime;
			}
		}
		[PropertyFlag]
		public override string MinTripTime{
			get
			{
				return base.MinTripTime;
			}
		}
		[PropertyFlag]
		public override string NoMaxTripTime{
			get
			{
				return base.NoMaxTripTime;
			}
		}
		[PropertyFlag]
		public override string NoMinTripTime{
			get
			{
				return base.NoMinTripTime;
			}
		}
		
		#endregion

		#region Overridden Functions

		internal override bool IsDependentCurve()
		{
			return false;
		}

		internal override string GetIndex()
		{
			return base.GetIndex();
		}

		public override string ID
		{
			get
			{
				// The ID is the name of the topmost element in the chain, not this arrow's own
				// name.
				return VeryTop.Name;
			}
		}

		public override string GetElementName()
		{
			string strName;
			if (m_ShockType == CableShockType.Calculated)
				strName = CCableShockArrow.s_DeviceDisplayNameCalculated;
			else
				strName = CCableShockArrow.s_DeviceDisplayNamePermissible;
			return strName;
		}


		/// <summary>
		/// True only when a host is supplied, after the host has applied its data to this arrow.
		/// </summary>
		internal override bool ApplyOLElementData(IOneLineHost StarOwner)
		{
			#region Setup

			bool bDataOK = false;

			if(StarOwner != null)
			{
				bDataOK = true;
				StarOwner.ApplyOLElementData(this);
			}

			#endregion
			return bDataOK;
		} // end ApplyOLElementData()

		#endregion

		#region Protected Methods
		protected override void InitializeLabel()
		{
			Label = new CCableShockArrowLabel(this);
		}
		#endregion

		#region Valriables
		internal static readonly string s_DeviceDisplayNameCalculated = "Calculated Electric Shock";
		internal static readonly string s_DeviceDisplayNamePermissible = "Permissible Electric Shock";
		#endregion
	}
}
