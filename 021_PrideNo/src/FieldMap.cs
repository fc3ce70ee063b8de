/*
 * Plain data holders that pair names and codes from the GIS side with their ETAP counterparts.
 * FieldMap covers one field, TableMap one table, PhaseMap phase codes, and VoltageMap a voltage
 * row with unit, grounding, subtype and table name. Every property can be reassigned after
 * construction.
 */
namespace PrideNo 
{
	public class FieldMap
	{
		private string _wsOrTable3;
		private string _field3P;
		private string _etapField;

		/// <summary>
		/// Leaves Table3PSubType null; only the four-argument constructor sets it.
		/// </summary>
		public FieldMap(string wsOrTable3, string field3P, string etapField)
		{
			_wsOrTable3 = wsOrTable3;
			_field3P = field3P;
			_etapField = etapField;
		}

		public FieldMap(string wsOrTable3, string field3P, string etapField, string subtype)
		{
			_wsOrTable3 = wsOrTable3;
			_field3P = field3P;
			_etapField = etapField;
            Table3PSubType = subtype;
		}

        public string Table3PSubType { get; set; }

		public string WSorTable3
		{
			get 
			{
				return _wsOrTable3;
			}
			set 
			{
				_wsOrTable3 = value;
			}
		}

		public string Field3P
		{
			get 
			{
				return _field3P;
			}
			set 
			{
				_field3P = value;
			}
		}

		public string ETAPField
		{
			get 
			{
				return _etapField;
			}
			set 
			{
				_etapField = value;
			}
		}
	}


	public class TableMap
	{
		private string _table3P;
		private string _etapTable;
		

		public TableMap(string table3P, string etapTable)
		{
			_table3P = table3P;
			_etapTable = etapTable;
		}

		public string Table3P
		{
			get 
			{
				return _table3P;
			}
			set 
			{
				_table3P = value;
			}
		}

		public string ETAPTable
		{
			get 
			{
				return _etapTable;
			}
			set 
			{
				_etapTable = value;
			}
		}
	}


	public class PhaseMap
	{
		private string _gisPhaseCode;
		private string _gisRawCode;
		private string _etapPhaseCode;

		public string GISPhaseCode
		{
			get 
			{
				return _gisPhaseCode;
			}
			set 
			{
				_gisPhaseCode = value;
			}
		}

		public string GISRawCode
		{
			get 
			{
				return _gisRawCode;
			}
			set 
			{
				_gisRawCode = value;
			}
		}

		public string ETAPPhaseCode
		{
			get 
			{
				return _etapPhaseCode;
			}
			set 
			{
				_etapPhaseCode = value;
			}
		}

		/// <summary>
		/// Stores the arguments as given, without trimming, in the order GIS phase code, GIS raw
		/// code, ETAP phase code.
		/// </summary>
		public PhaseMap(string gpc, string grc, string epc)
		{
			_gisPhaseCode = gpc;
			_gisRawCode = grc;
			_etapPhaseCode = epc;
		}
	}


	public class VoltageMap
	{
		private string _gisEquipment;
		private string _voltageCode;
		private string _actualGISVoltage;
		private string _etapEditorValue;
		private string _voltageUnit;
		private string _groundingType;
		private string _subType;
		private string _tableName;

		/// <summary>
		/// Trims every argument except subtype, so those arguments must not be null. subtype is
		/// stored untrimmed and is trimmed when it is read instead.
		/// </summary>
		public VoltageMap(string gisEquipment, string voltageCode, string actualGISVoltage, 
			string etapEditorValue, string voltageUnit, string groundingType, string subtype, string tableName)
		{
			_tableName = tableName.Trim();
			_gisEquipment = gisEquipment.Trim();
			_voltageCode = voltageCode.Trim();
			_actualGISVoltage = actualGISVoltage.Trim();
			_etapEditorValue = etapEditorValue.Trim();
			_voltageUnit = voltageUnit.Trim();
			_groundingType = groundingType.Trim();
            _subType = subtype;

		}

		public string TableName
		{
			get 
			{
				return _tableName;
			}
			set 
			{
				_tableName = value;
			}

		}
		public string GISEquipment
		{
			get 
			{
				return _gisEquipment;
			}
			set 
			{
				_gisEquipment = value;
			}

		}

		public string VoltageCode
		{
			get 
			{
				// Trims on each read, so a value set as " 12 " comes back as "12". Other setters
				// here keep whatever spaces they are given.
				return _voltageCode.Trim();
			}
			set 
			{
				_voltageCode = value;
			}
		}

		public string ActualGISVoltage
		{
			get 
			{
				return _actualGISVoltage;
			}
			set 
			{
				_actualGISVoltage = value;
			}
		}

		public string EtapEditorValue
		{
			get 
			{
				return _etapEditorValue;
			}
			set 
			{
				_etapEditorValue = value;
			}
		}

		public string VoltageUnit
		{
			get 
			{
				return _voltageUnit;
			}
			set 
			{
				_voltageUnit = value;
			}
		}

		public string GroundingType
		{
			get 
			{
				return _groundingType;
			}
			set 
			{
				_groundingType = value;
			}
		}

		public string SubType
		{
			get 
			{
				// Trims on read, so the stored subtype must be non-null whenever this getter runs.
				return _subType.Trim();
			}
			set 
			{
				_subType = value;
			}
		}
	}

}
