// 021's copy of AllVoltagesMap, moved out of FieldMap.cs: the exchange builds 023's (IxveFen),
// which its voltage map grid takes.
namespace PrideNo
{
	/// <summary>
	/// Same as VoltageMap but without grounding type. Here the subtype is trimmed in the
	/// constructor and must not be null.
	/// </summary>
	public class AllVoltagesMap 
	{
		private string _gisEquipment;
		private string _voltageCode;
		private string _actualGISVoltage;
		private string _etapEditorValue;
		private string _voltageUnit;
		private string _subType;
		private string _tableName;

		public AllVoltagesMap(string gisEquipment, string voltageCode, string actualGISVoltage, string etapEditorValue, string voltageUnit, string tableName, string subType)
		{
			_tableName = tableName.Trim();
			_gisEquipment = gisEquipment.Trim();
			_voltageCode = voltageCode.Trim();
			_actualGISVoltage = actualGISVoltage.Trim();
			_etapEditorValue = etapEditorValue.Trim();
			_voltageUnit = voltageUnit.Trim();
			_subType = subType.Trim();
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

		public string SubType
		{
			get 
			{
				return _subType;
			}
			set 
			{
				_subType = value;
			}
		}
	}
}
