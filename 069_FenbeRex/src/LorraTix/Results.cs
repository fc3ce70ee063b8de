/*
 * Rule-check results are kept as records that can be written to report database tables and read
 * back. BaseResult holds the element ID, status and condition text, and builds a parameterized
 * INSERT from a column list and a placeholder list. Subclasses extend SqlColumns, SqlParams and
 * GetParamters in the same order, so each column matches its "@m" placeholder. Write gets its SQL
 * from the virtual CreateInsertStatement, which GeneralResult points at the General table.
 * GeneralTable loads GeneralResult rows, raises the stored table version, and turns its sorted,
 * de-duplicated contents into a DataTable for a viewer; ProtectionResult adds protective-device
 * data and an optional location column switched by the virtual HasLocation.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;
using LorraTix;

namespace LorraTix
{
	
	
	#region BaseResult
	
	public class BaseResult:FenbeRex.IReportItem
	{
		/// <summary>
		/// Filled from Element.VeryTop.ID, so a result for a sub-part is recorded against its top
		/// element; written as a fixed-length 28 character parameter.
		/// </summary>
		protected string			m_ElementID;
		protected RuleResultStatus	m_Status;
		protected string			m_Condition;
		
		public BaseResult(CGraphElement Element, RuleResultStatus Status, string Condition)
		{
			m_ElementID = Element.VeryTop.ID;
			m_Status = Status;
			m_Condition = Condition;
		}
		
		/// <summary>
		/// Used by subclasses that fill the fields themselves; Unknown status makes Log false until
		/// a status is assigned.
		/// </summary>
		protected BaseResult()
		{
			m_ElementID = string.Empty;
			m_Status = RuleResultStatus.Unknown;
			m_Condition = string.Empty;
		}
		
		/// <summary>
		/// Columns are located by name, so column order in the select does not matter. A NULL
		/// ElementID or Status leaves that field at its default, while a NULL Condition always
		/// becomes an empty string.
		/// </summary>
		protected BaseResult(DbDataReader Reader)
		{
			int pos = 0;
			
			pos = Reader.GetOrdinal(AutoStarReportColumns.ElementID.ToString());
			if (ValidData(Reader, pos))
			{
				m_ElementID = Reader.GetString(pos);
			}
			
			pos = Reader.GetOrdinal(AutoStarReportColumns.Status.ToString());
			if (ValidData(Reader, pos))
			{
				string temp = Reader.GetString(pos);
				// The status is stored as its enum member name; Enum.Parse throws
				// ArgumentException on text that is not a member name.
				m_Status = (RuleResultStatus)Enum.Parse(typeof(RuleResultStatus), temp);
			}
			
			pos = Reader.GetOrdinal(AutoStarReportColumns.Condition.ToString());
			if (!Reader.IsDBNull(pos))
			{
				m_Condition = Reader.GetString(pos);
			}
			else
			{
				m_Condition = string.Empty;
			}
		}
		
		protected bool ValidData(DbDataReader Reader, int column)
		{
			return !Reader.IsDBNull(column);
		}
		
		
		/// <summary>
		/// Parameter names come from FieldArg, so they match the placeholders produced by
		/// SqlParams. ElementID and Status are fixed-length parameters of 28 and 10 characters;
		/// Condition has no size.
		/// </summary>
		public virtual List<DbParameter> GetParamters(AutoStarReportDB reportDb)
		{
			List<DbParameter> param = new List<DbParameter>();
			DbParameter p1 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.ElementID), System.Data.DbType.StringFixedLength, 28);
			p1.Value = m_ElementID;
			param.Add(p1);
			
			DbParameter p2 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.Status), System.Data.DbType.StringFixedLength, 10);
			p2.Value = m_Status;
			param.Add(p2);
			
			DbParameter p3 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.Condition), System.Data.DbType.String);
			p3.Value = m_Condition;
			param.Add(p3);
			return param;
		}
		
		/// <summary>
		/// Enum names become column names, giving "ElementID,Status,Condition"; subclasses append
		/// to this string in the same order as their parameters.
		/// </summary>
		public virtual string SqlColumns()
		{
			StringBuilder cols = new StringBuilder();
			cols.AppendFormat("{0},{1},{2}", AutoStarReportColumns.ElementID,
			                  				 AutoStarReportColumns.Status,
			                  				 AutoStarReportColumns.Condition);
			return cols.ToString();
		}
		
		public virtual string SqlParams()
		{
			StringBuilder param = new StringBuilder();
			param.AppendFormat("{0},{1},{2}", FieldArg(AutoStarReportColumns.ElementID),
			                                   FieldArg(AutoStarReportColumns.Status),
			                                   FieldArg(AutoStarReportColumns.Condition));
			return param.ToString();
		}
		
		protected static string FieldArg(AutoStarReportColumns id)
		{
			return string.Format("@m{0}",id);
		}
		#region properties
		public string ElementID
		{
			get {return m_ElementID;}
		}
		public RuleResultStatus Status
		{
			get {return m_Status;}
		}
		public string Condition
		{
			get {return m_Condition;}
		}
		
		/// <summary>
		/// ProtectionResult overrides this to prefix the device and protection type.
		/// </summary>
		public virtual string Message
		{
			get {return m_Condition;}
		}
		public bool Alert
		{
			get	{ return RuleResultStatus.Alert == m_Status;}
		}
		/// <summary>
		/// True for every status except Unknown.
		/// </summary>
		public bool Log
		{
			get	{ return RuleResultStatus.Unknown != m_Status;}
		}
		#endregion
		
		/// <summary>
		/// Returns the row count from ExecuteNonQuery, or -1 when the database is null or not open,
		/// when GetCommand returns null, or when any exception is thrown. The command is disposed
		/// on both the success and the exception path.
		/// </summary>
		public virtual int Write(AutoStarReportDB ReportDB)
		{
			int retVal = -1;
			if(ReportDB != null && ReportDB.IsOpen)
			{
				DbCommand cmd = ReportDB.GetCommand();
				try
				{
					if(cmd != null)
					{
						// CreateInsertStatement is virtual, so the subclass decides which table
						// receives the row.
						cmd.CommandText = CreateInsertStatement();
						List<DbParameter> param = GetParamters(ReportDB);
						foreach (DbParameter p in param)
						{
							cmd.Parameters.Add(p);
						}
						retVal = cmd.ExecuteNonQuery();
						cmd.Dispose();
					}
				}
				catch
				{
					if(cmd != null)
					{
						cmd.Dispose();
					}
					return -1;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Returns no SQL here; subclasses override it, usually by calling BaseInsertStatement with
		/// their table.
		/// </summary>
		public virtual string CreateInsertStatement()
		{
			return string.Empty;
		}
		
		public string BaseInsertStatement(AutoStarReportTableNames table)
		{
			StringBuilder insert = new StringBuilder();
			insert.AppendFormat("INSERT INTO [AutoStar{0}] ({1}) VALUES ({2})",
			                    					table.ToString(),
			                    					SqlColumns(),
			                    					SqlParams());
			return insert.ToString();
		}
	}//end BaseResult
	
	#endregion BaseResult
	
	
	#region General Result
	
	/// <summary>
	/// A list of GeneralResult that can load itself from the General report table and render viewer
	/// rows.
	/// </summary>
	public class GeneralTable:List<GeneralResult>,IResultTable
	{
		/// <summary>
		/// Table version this code works with; DoConversion compares the version stored in the
		/// database against it.
		/// </summary>
		protected static float s_CurrentVersion = 1.00004f;
		
		public GeneralTable()
		{
		}
		
		/// <summary>
		/// Clears first, so repeated calls replace the contents instead of appending. If GetCommand
		/// returns null the list stays empty.
		/// </summary>
		public void PopulateTable(AutoStarReportDB db)
		{
			Clear();
			DbCommand cmd = db.GetCommand();
			if(cmd != null)
			{
				
				cmd.CommandText = AutoStarReportDB.CreateSelectStatement(AutoStarReportTableNames.General);
				DbDataReader	reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					GeneralResult result = new GeneralResult(reader);
					this.Add(result);
				}
				reader.Close();
				cmd.Dispose();
			}
		}
		
		
		/// <summary>
		/// Only raises the stored version and never lowers it; no rows are changed. Always returns
		/// true.
		/// </summary>
		public bool DoConversion(AutoStarReportDB db)
		{
			float currentVersion = db.GetTableVersion(AutoStarReportTableNames.General);
			if(currentVersion < s_CurrentVersion)
			{
				db.UpdateTableVersion(AutoStarReportTableNames.General, s_CurrentVersion);
			}
			return true;
		}
		
		/// <summary>
		/// Sort reorders this list in place using GeneralResult.CompareTo, which puts equal results
		/// next to each other so the loop can drop repeats.
		/// </summary>
		public DataTable GetViewerRows( bool AsStrings, bool ShowPassMsgs)
		{
			Sort();
			DataTable Data = new DataTable();
			
			// AsStrings picks a text status from ResultsStrings; otherwise the raw status goes
			// into an int column.
			if(AsStrings)
			{
				Data.Columns.Add(new DataColumn("Status",typeof(string)));
			}
			else
			{
				Data.Columns.Add(new DataColumn("Status",typeof(int)));
			}
			Data.Columns.Add(new DataColumn("ZoneID",typeof(string)));
			Data.Columns.Add(new DataColumn("ZoneType",typeof(string)));
			Data.Columns.Add(new DataColumn("ID",typeof(string)));
			Data.Columns.Add(new DataColumn("Type",typeof(string)));
			Data.Columns.Add(new DataColumn("Condition",typeof(string)));
			
			for(int rowNdx = 0; rowNdx < Count; rowNdx++)
			{
				GeneralResult result = (GeneralResult)this[rowNdx];
				// The first row is always kept; each later row is kept only if it differs from the
				// one before it in zone ID, element ID, element type, status or condition.
				if(rowNdx <= 0 || (this[rowNdx].CompareTo(this[rowNdx-1]) != 0))
				{
					object status = null;
					
					if(AsStrings)
					{
						status = AutoStarReportDB.ResultsStrings[result.Status];
					}
					else
					{
						status = result.Status;
					}
					string ztype = result.ZoneType.ToString();
					// A zone-less result (empty zone ID and Unknown type, as set by the null-zone
					// constructor) shows a blank zone type rather than "Unknown".
					if(string.Empty == result.ZoneID && ZoneType.Unknown == result.ZoneType)
					{
						ztype = string.Empty;
					}
					string message = string.Empty;
					// The condition is hidden only for a Passed result when ShowPassMsgs is false
					// and the condition is not the NotApplicable alert text; every other result
					// shows it.
					if( result.Condition == ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.NotApplicable] ||
						 result.Status != RuleResultStatus.Passed ||
						(result.Status == RuleResultStatus.Passed && ShowPassMsgs != false))
					{
						message = result.Condition;
					}
					
					Data.Rows.Add(new object[]{status,
					              result.ZoneID,
					              ztype,
					              result.ElementID,
					              result.ElementType,
					              message});
				}
			}
			return Data;
		}
	}//end general table 
	
	/// <summary>
	/// A general rule result tied to a zone, adding the element type name and the zone's name and
	/// type.
	/// </summary>
	public class GeneralResult:BaseResult, IComparable
	{
		protected string		m_ElementType;
		protected string		m_ZoneID;
		protected ZoneType		m_ZoneType;
		
		
		/// <summary>
		/// A damage element gets its name from DamageElementNames; any element with
		/// DamageElementType.None is named by its protective device type instead. Zone ID and type
		/// come from the zone's parent.
		/// </summary>
		public GeneralResult(AutoStarGroupZone Zone,
		                     CGraphElement Element, 
		                     RuleResultStatus Status, 
		                     string Condition):base(Element,Status,Condition)
		{
			if(Element.AutoStarDamageElementType != DamageElementType.None)
			{
				m_ElementType = AutoStarDefaultData.DamageElementNames[Element.AutoStarDamageElementType];
			}
			else
			{
				m_ElementType = AutoStarDefaultData.ProtectiveDeviceNames[Element.AutoStarPdType];
			}
			m_ZoneID = Zone.Parent.Name;
			m_ZoneType = Zone.Parent.ZoneType;
		}
		
		/// <summary>
		/// Records a result against the zone's own element. A null zone gives empty IDs and an
		/// Unknown zone type, which GetViewerRows shows as a blank zone type.
		/// </summary>
		public GeneralResult(AutoStarGroupZone Zone,
		                     RuleResultStatus Status, 
		                     string Condition)
		{
			if(Zone == null)
			{
				m_ElementID = string.Empty;
				m_ElementType = string.Empty;
				m_Status = Status;
				m_Condition = Condition;
				m_ZoneID = string.Empty;
				m_ZoneType = ZoneType.Unknown;
			}
			else
			{
				m_ElementID = Zone.ZoneElement.Name;
				m_ElementType = Zone.ZoneElement.ElementType.ToString();
				m_Status = Status;
				m_Condition = Condition;
				m_ZoneID = Zone.Parent.Name;
				m_ZoneType = Zone.Parent.ZoneType;
			}
		}
		
		/// <summary>
		/// Reads the three extra columns after the base constructor; a NULL column leaves its field
		/// unset.
		/// </summary>
		public GeneralResult(DbDataReader Reader)
			:base(Reader)
		{
			int pos = 0;
			pos = Reader.GetOrdinal(AutoStarReportColumns.ElementType.ToString());
			if (ValidData(Reader, pos))
			{
				m_ElementType = Reader.GetString(pos);
			}
			pos = Reader.GetOrdinal(AutoStarReportColumns.ZoneID.ToString());
			if (ValidData(Reader, pos))
			{
				m_ZoneID = Reader.GetString(pos);
			}
			
			pos = Reader.GetOrdinal(AutoStarReportColumns.ZoneType.ToString());
			if (ValidData(Reader, pos))
			{
				string temp = Reader.GetString(pos);
				m_ZoneType = (ZoneType)Enum.Parse(typeof(ZoneType), temp);
			}
		}
		
		public override string ToString()
		{
			return string.Format("{0}, {1}, {2}, {3}, {4} - {5}",
			                     m_ElementID,
			                     m_ElementType,
			                     m_ZoneID,
			                     m_ZoneType,
			                     m_Status, 
			                     m_Condition);
		}
		
		#region AutoStarDB overrides
		
		/// <summary>
		/// Appends three parameters after the base three; the zone type is stored as its name,
		/// which the reader parses back with Enum.Parse.
		/// </summary>
		public override List<DbParameter> GetParamters(AutoStarReportDB reportDb)
		{
			List<DbParameter> param = base.GetParamters(reportDb);
			DbParameter p1 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.ElementType), System.Data.DbType.String, 35);
			p1.Value = m_ElementType;
			param.Add(p1);

			DbParameter p2 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.ZoneID), System.Data.DbType.String, 28);
			p2.Value = m_ZoneID;
			param.Add(p2);

			DbParameter p3 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.ZoneType), System.Data.DbType.String, 20);
			p3.Value = m_ZoneType.ToString();
			param.Add(p3);
			
			return param;
		}
		
		public string ElementType
		{
			get {return m_ElementType;}
			set { m_ElementType = value;}
		}
		
		public string ZoneID
		{
			get {return m_ZoneID;}
		}
		
		public ZoneType ZoneType
		{
			get {return m_ZoneType;}
		}
		
		/// <summary>
		/// Appends the three columns in the same order as the parameters in GetParamters.
		/// </summary>
		public override string SqlColumns()
		{
			StringBuilder cols = new StringBuilder();
			cols.Append(base.SqlColumns());
			cols.AppendFormat(",{0},{1},{2}",
			                 AutoStarReportColumns.ElementType,
			                 AutoStarReportColumns.ZoneID,
			                 AutoStarReportColumns.ZoneType);
			return cols.ToString();
		}
		
		/// <summary>
		/// Placeholders are appended in the same order as the columns in SqlColumns.
		/// </summary>
		public override string SqlParams()
		{
			StringBuilder param = new StringBuilder();
			param.Append(base.SqlParams());
			param.AppendFormat(",{0},{1},{2}",
			                    FieldArg(AutoStarReportColumns.ElementType),
			                    FieldArg(AutoStarReportColumns.ZoneID),
			                    FieldArg(AutoStarReportColumns.ZoneType));
			return param.ToString();
		}

		public override string CreateInsertStatement()
		{
			return BaseInsertStatement(AutoStarReportTableNames.General);
		}
		
		#endregion AutoStarDB overrides
		
		/// <summary>
		/// Orders by zone ID, then element ID, element type, status and condition; any object that
		/// is not a GeneralResult compares as greater (1). Sort and the duplicate check in
		/// GetViewerRows both depend on this order.
		/// </summary>
		public int CompareTo(object obj)
		{
			GeneralResult other = obj as GeneralResult;
			int result = 1;
			if(other != null)
			{
				result = this.ZoneID.CompareTo(other.ZoneID);
				if(result == 0)
				{
					result = this.ElementID.CompareTo(other.ElementID);
					if(result == 0)
					{
						result = this.ElementType.CompareTo(other.ElementType);
						if(result == 0)
						{
							result = this.Status.CompareTo(other.Status);
							if(result == 0)
							{
								result = this.Condition.CompareTo(other.Condition);
							}
						}
					}
				}
			}
			return result;
		}
		
	}//end general result
	#endregion General Result
	#region Protection
	
	/// <summary>
	/// A protection rule result that adds the protective device's ID, type abbreviation, location,
	/// protection type, maximum through-fault current and reference kV.
	/// </summary>
	public class ProtectionResult:BaseResult, IComparable
	{
		protected string		m_ProtectiveDeviceID;
		protected string		m_ProtectiveDeviceType;
		protected string		m_Location;
		protected string		m_ProtectionType;
		protected float			m_MaximumFault;
		protected float			m_ReferencekV;
		
		
		/// <summary>
		/// A null Pd gives empty device fields and zero fault values, but ProtectionType is still
		/// set. For ground relay and recloser types, "-GND" in the abbreviation is replaced by the
		/// relay's ID suffix with spaces removed; an empty or "-N" suffix becomes "-G", so a suffix
		/// " -N" turns "...-GND" into "...-G".
		/// </summary>
		public ProtectionResult(CGraphElement Element, 
		                     CGraphElement Pd,
		                     string Location,
		                     string ProtectionType,
		                     RuleResultStatus Status, 
		                     string Condition):base(Element,Status,Condition)
		{
			if (Pd != null)
			{
				m_ProtectiveDeviceID = Pd.VeryTop.ID;
				string pdAbbrev = AutoStarDefaultData.DeviceAbbr[Pd.AutoStarPdType];
				switch (Pd.AutoStarPdType)
				{
					case ProtectionDeviceType.G_OCRTOC:
					case ProtectionDeviceType.G_OCRIOC:
					case ProtectionDeviceType.G_OLR:
					case ProtectionDeviceType.G_RecloserHyd:
					case ProtectionDeviceType.G_RecloserETOC:
					case ProtectionDeviceType.G_RecloserEHC:
						// we have to test if owner element is a relay because
						// of some recloser evaluation stuff.
						// the owner element can be a recloser
						FenbeRex.RelayElement owner = null;
						// The relay is looked up first as a CRelay50's owner, then as a CRelay51's
						// owner, and last as Pd itself if it is a RelayElement.
						if (Pd is CRelay50)
						{
							owner = (Pd as CRelay50).OwnerElement as FenbeRex.RelayElement;
						}
						if (owner == null && Pd is CRelay51)
						{
							owner = (Pd as CRelay51).OwnerElement as FenbeRex.RelayElement;
						}
						if (owner == null)
						{
							owner = Pd as FenbeRex.RelayElement;
						}
						if (owner != null && pdAbbrev.Contains("-GND"))
						{
							string suffix = owner.RelayIDSuffix.Replace(" ", "");
							if(suffix == "" || suffix == "-N")
								suffix = "-G";
							pdAbbrev = pdAbbrev.Replace("-GND",suffix);
						}
						break;
					// A trip or overload unit whose parent is a FixedTripParent is labelled
					// TMFixed, any other such unit TMAdjusted; any other TM device keeps the plain
					// TM abbreviation.
					case ProtectionDeviceType.TM:
						if (Pd is FenbeRex.AdjustableTripUnit)
						{
							if (((FenbeRex.AdjustableTripUnit)Pd).ParentElement is FenbeRex.FixedTripParent)
							{
								pdAbbrev = AutoStarDefaultData.DeviceAbbr[ProtectionDeviceType.TMFixed];
							}
							else
							{
								pdAbbrev = AutoStarDefaultData.DeviceAbbr[ProtectionDeviceType.TMAdjusted];
							}
						}
						else if (Pd is FenbeRex.AdjustableOverloadUnit)
						{
							if (((FenbeRex.AdjustableOverloadUnit)Pd).ParentElement is FenbeRex.FixedTripParent)
							{
								pdAbbrev = AutoStarDefaultData.DeviceAbbr[ProtectionDeviceType.TMFixed];
							}
							else
							{
								pdAbbrev = AutoStarDefaultData.DeviceAbbr[ProtectionDeviceType.TMAdjusted];
							}
						}
						break;
					default:
						break;
				}
				m_ProtectiveDeviceType = pdAbbrev;
				m_Location = Location;
				// The graph's fault type picks ground-fault or other through-fault amps as the
				// maximum fault.
				if (Element.Graph.FaultType == CoordinationFaultEnum.Ground)
				{
					m_MaximumFault = Pd.MaxThroughFaultAmpsGrd;
				}
				else
				{
					m_MaximumFault = Pd.MaxThroughFaultAmps;
				}
				m_ReferencekV = Pd.ThroughFaultReferencekV;
			}
			else
			{
				m_ProtectiveDeviceID = "";
				m_ProtectiveDeviceType = "";
				m_Location = "";
				m_MaximumFault = m_ReferencekV = 0;
			}
			m_ProtectionType = ProtectionType;
		}

		/// <summary>
		/// Same as the CGraphElement form for curve devices, but Pd must not be null and there is
		/// no TM handling. Only an empty suffix becomes "-G" here, so a "-N" suffix stays "-N".
		/// </summary>
		public ProtectionResult(CGraphElement Element, 
		                     IAutoStarPdCurve Pd,
		                     string Location,
		                     string ProtectionType,
		                     RuleResultStatus Status, 
		                     string Condition):base(Element,Status,Condition)
		{
			m_ProtectiveDeviceID = Pd.VeryTop.ID;
			string pdAbbrev = AutoStarDefaultData.DeviceAbbr[Pd.AutoStarPdType];
			switch (Pd.AutoStarPdType)
			{
				case ProtectionDeviceType.G_OCRTOC:
				case ProtectionDeviceType.G_OCRIOC:
				case ProtectionDeviceType.G_OLR:
				case ProtectionDeviceType.G_RecloserHyd:
				case ProtectionDeviceType.G_RecloserETOC:
				case ProtectionDeviceType.G_RecloserEHC:
					// we have to test if owner element is a relay because
					// of some recloser evaluation stuff.
					// the owner element can be a recloser
					FenbeRex.RelayElement owner = null;
					if (Pd is CRelay50)
					{
						owner = (Pd as CRelay50).OwnerElement as FenbeRex.RelayElement;
					}
					if (owner == null && Pd is CRelay51)
					{
						owner = (Pd as CRelay51).OwnerElement as FenbeRex.RelayElement;
					}
					if (owner == null)
					{
						owner = Pd as FenbeRex.RelayElement;
					}
					if (owner != null && pdAbbrev.Contains("-GND"))
					{
						string suffix = owner.RelayIDSuffix.Replace(" ", "");
						if(suffix == "")
							suffix = "-G";
						pdAbbrev = pdAbbrev.Replace("-GND",suffix);
					}
					break;
				default:
					break;
			}
			m_ProtectiveDeviceType = pdAbbrev;
			m_Location = Location;
			m_ProtectionType = ProtectionType;
			if (Element.Graph.FaultType == CoordinationFaultEnum.Ground)
			{
				m_MaximumFault = Pd.MaxThroughFaultAmpsGrd;
			}
			else
			{
				m_MaximumFault = Pd.MaxThroughFaultAmps;
			}
			m_ReferencekV = Pd.ThroughFaultReferencekV;
		}
		
		/// <summary>
		/// A path element supplies only its name; the device type is a single space and both fault
		/// values are zero.
		/// </summary>
		public ProtectionResult(CGraphElement Element, 
		                     AutoStarPathElement Pd,
		                     string Location,
		                     string ProtectionType,
		                     RuleResultStatus Status, 
		                     string Condition):base(Element,Status,Condition)
		{
			m_ProtectiveDeviceID = Pd.Name;
			m_ProtectiveDeviceType = " ";
			m_Location = Location;
			m_ProtectionType = ProtectionType;
			m_MaximumFault = m_ReferencekV = 0;
		}
		
		/// <summary>
		/// A result with no device: ID and type are single spaces and both fault values are zero.
		/// </summary>
		public ProtectionResult(CGraphElement Element, 
		                     string Location,
		                     string ProtectionType,
		                     RuleResultStatus Status, 
		                     string Condition):base(Element,Status,Condition)
		{
			m_ProtectiveDeviceID = " ";
			m_ProtectiveDeviceType = " ";
			m_Location = Location;
			m_ProtectionType = ProtectionType;
			m_MaximumFault = m_ReferencekV = 0;
		}
		
		/// <summary>
		/// The base protected constructor leaves the status Unknown, so Log is false for this
		/// object.
		/// </summary>
		internal ProtectionResult()
		{
			m_ProtectiveDeviceID = string.Empty;
			m_ProtectiveDeviceType = string.Empty;
			m_Location = string.Empty;
			m_ProtectionType = string.Empty;
			m_MaximumFault = m_ReferencekV = 0;
		}
		
		/// <summary>
		/// Fault values are read with GetValue and Convert.ToSingle, so any numeric column type is
		/// accepted. HasLocation is virtual and already answers for the derived type here, so
		/// PDLocation is read only by subclasses that override it.
		/// </summary>
		protected ProtectionResult(DbDataReader Reader)
			:base(Reader)
		{
			int pos = 0;
			pos = Reader.GetOrdinal(AutoStarReportColumns.PDElementID.ToString());
			if (ValidData(Reader, pos))
			{
				m_ProtectiveDeviceID = Reader.GetString(pos);
			}
			pos = Reader.GetOrdinal(AutoStarReportColumns.PDElementType.ToString());
			if (ValidData(Reader, pos))
			{
				m_ProtectiveDeviceType = Reader.GetString(pos);
			}
			pos = Reader.GetOrdinal(AutoStarReportColumns.ProtectionType.ToString());
			if (ValidData(Reader, pos))
			{
				m_ProtectionType = Reader.GetString(pos);
			}
			pos = Reader.GetOrdinal(AutoStarReportColumns.MaximumFault.ToString());
			if (ValidData(Reader, pos))
			{
				object temp = Reader.GetValue(pos);
				m_MaximumFault = Convert.ToSingle(temp);
			}
			pos = Reader.GetOrdinal(AutoStarReportColumns.ReferencekV.ToString());
			if (ValidData(Reader, pos))
			{
				object temp = Reader.GetValue(pos);
				m_ReferencekV = Convert.ToSingle(temp);
			}
			if (HasLocation)
			{
				pos = Reader.GetOrdinal(AutoStarReportColumns.PDLocation.ToString());
				if (ValidData(Reader, pos))
				{
					m_Location = Reader.GetString(pos);
				}
			}
		}
		
		#region AutoStarDB overrides
		
		/// <summary>
		/// Five device parameters follow the base three. PDLocation is added only when HasLocation
		/// is true, keeping the parameter count equal to the columns in SqlColumns. Its size is 255
		/// characters for a TransformerResult and 20 for any other class.
		/// </summary>
		public override List<DbParameter> GetParamters(AutoStarReportDB reportDb)
		{
			List<DbParameter> param = base.GetParamters(reportDb);
			DbParameter p1 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.PDElementID), 
			                                        System.Data.DbType.StringFixedLength, 28);
			p1.Value = m_ProtectiveDeviceID;
			param.Add(p1);
			
			DbParameter p2 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.PDElementType), 
			                                         System.Data.DbType.StringFixedLength, 35);
			p2.Value = m_ProtectiveDeviceType;
			param.Add(p2);
			
			DbParameter p3 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.ProtectionType), 
			                                         System.Data.DbType.StringFixedLength, 20);
			p3.Value = m_ProtectionType;
			param.Add(p3);
			
			DbParameter p4 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.MaximumFault), System.Data.DbType.Single);
			p4.Value = m_MaximumFault;
			param.Add(p4);
			
			DbParameter p5 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.ReferencekV), System.Data.DbType.Single);
			p5.Value = m_ReferencekV;
			param.Add(p5);
			
			if(HasLocation == true)
			{
				if(this is TransformerResult)
				{
					DbParameter p6 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.PDLocation), 
					                                         System.Data.DbType.StringFixedLength, 255);
					p6.Value = m_Location;
					param.Add(p6);
				}
				else
				{
					DbParameter p6 = reportDb.MakeParamenter(FieldArg(AutoStarReportColumns.PDLocation), 
					                                         System.Data.DbType.StringFixedLength, 20);
					p6.Value = m_Location;
					param.Add(p6);
				}
			}
			
			return param;
		}
		
		
		/// <summary>
		/// Five device columns follow the base columns, plus PDLocation when HasLocation is true,
		/// in the same order as GetParamters.
		/// </summary>
		public override string SqlColumns()
		{
			StringBuilder cols = new StringBuilder();
			cols.Append(base.SqlColumns());
			cols.AppendFormat(",{0},{1},{2},{3},{4}",AutoStarReportColumns.PDElementID,
			                  AutoStarReportColumns.PDElementType,
			                  AutoStarReportColumns.ProtectionType,
			                  AutoStarReportColumns.MaximumFault,
			                  AutoStarReportColumns.ReferencekV);
			if(HasLocation == true)
			{
				cols.AppendFormat(",{0}",AutoStarReportColumns.PDLocation);
			}
			return cols.ToString();
		}
		
		public override string SqlParams()
		{
			StringBuilder param = new StringBuilder();
			param.Append(base.SqlParams());
			param.AppendFormat(",{0},{1},{2},{3},{4}",
			                    FieldArg(AutoStarReportColumns.PDElementID),
			                    FieldArg(AutoStarReportColumns.PDElementType),
			                    FieldArg(AutoStarReportColumns.ProtectionType),
			                    FieldArg(AutoStarReportColumns.MaximumFault),
			                    FieldArg(AutoStarReportColumns.ReferencekV));

			if(HasLocation == true)
			{
				param.AppendFormat(",{0}",FieldArg(AutoStarReportColumns.PDLocation));
			}
			return param.ToString();
		}

		#endregion AutoStarDB overrides
		
		#region properties
		public string ProtectiveDeviceID
		{
			get {return m_ProtectiveDeviceID;}
		}
		public string ProtectiveDeviceType
		{
			get {return m_ProtectiveDeviceType;}
		}
		public string Location
		{
			get {return m_Location;}
			set { m_Location = value;}
		}
		public string ProtectionType
		{
			get {return m_ProtectionType;}
		}
		public float MaximumFault
		{
			get {return m_MaximumFault;}
		}
		public float ReferencekV
		{
			get {return m_ReferencekV;}
		}
		/// <summary>
		/// False here; a subclass that returns true gains the PDLocation column, its parameter, its
		/// read, a comparison step and a ToString field.
		/// </summary>
		public virtual bool HasLocation
		{
			get {return false;}
		}
		/// <summary>
		/// The device ID and protection type are joined by CGraphElement.GlueNames with " - ", then
		/// followed by " : " and the condition.
		/// </summary>
		public override string Message
		{
			get
			{
				return string.Format(" - {0} : {1}",  
				                     CGraphElement.GlueNames(m_ProtectiveDeviceID, " - ", m_ProtectionType),
				                     m_Condition);
			}
		}
		#endregion
		
		/// <summary>
		/// This function make the default implementation of IComparable appropriate for 
		/// this class. If this.CompareTo(other) == -1, then this less alphabetically than other.
		/// 
		/// Call this from the Compareto() method of derived classes
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			// Order is element ID, then location (only when HasLocation), device ID, device type,
			// condition and status; condition is compared before status here, the reverse of
			// GeneralResult. An object that is not a ProtectionResult compares as greater (1).
			ProtectionResult other = obj as ProtectionResult;
			int result = 1;
			if(other != null)
			{
				result = this.ElementID.CompareTo(other.ElementID);
				
				if(result == 0 && this.HasLocation == true)
				{
					result = this.Location.CompareTo(other.Location);
				}
				
				if(result == 0)
				{
					result = this.ProtectiveDeviceID.CompareTo(other.ProtectiveDeviceID);
				}
				
				if(result == 0)
				{
					result = this.ProtectiveDeviceType.CompareTo(other.ProtectiveDeviceType);
				}
				
				if(result == 0)
				{
					result = this.Condition.CompareTo(other.Condition);
				}
				
				if(result == 0)
				{
					result = this.Status.CompareTo(other.Status);
				}
			}
			return result;
		}
		
		/// <summary>
		/// The location is inserted after the reference kV only when HasLocation is true.
		/// </summary>
		public override string ToString()
		{
			StringBuilder retVal = new StringBuilder();
			retVal.AppendFormat("{0}, {1}, {2}, {3}, {4}",
			                    ElementID,
			                    ProtectiveDeviceID,
			                    ProtectiveDeviceType,
			                    MaximumFault,
			                    ReferencekV);
			if(HasLocation == true)
			{
				retVal.AppendFormat(", {0}",Location);
			}
			retVal.AppendFormat(" - {0}, {1} - {2}",
			                    ProtectionType,
			                    Status.ToString(),
			                    Condition);
			return retVal.ToString();
		}
	}//end Protection Result
	

	#endregion Protection
}
