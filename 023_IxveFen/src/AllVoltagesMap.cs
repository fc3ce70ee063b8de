/*
 * Holds one row of a voltage mapping as seven strings. The constructor trims every value, while
 * the property setters store values exactly as given.
 */
using System;

namespace IxveFen
{
    public class AllVoltagesMap
    {
        private string _gisEquipment;
        private string _voltageCode;
        private string _actualGISVoltage;
        private string _norritixEditorValue;
        private string _voltageUnit;
        private string _subtype;
        private string _tableName;

        /// <summary>
        /// Each argument is trimmed, so none may be null, because calling Trim on null throws
        /// NullReferenceException. The parameter order puts tableName before subtype, unlike the
        /// field order, so callers passing arguments by position must keep that order.
        /// </summary>
        public AllVoltagesMap(string gisEquipment, string voltageCode, string actualGISVoltage, string norritixEditorValue, string voltageUnit, string tableName, string subtype)
        {
            _tableName = tableName.Trim();
            _gisEquipment = gisEquipment.Trim();
            _voltageCode = voltageCode.Trim();
            _actualGISVoltage = actualGISVoltage.Trim();
            _norritixEditorValue = norritixEditorValue.Trim();
            _voltageUnit = voltageUnit.Trim();
            _subtype = subtype.Trim();
        }

        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        public string GISEquipment
        {
            get { return _gisEquipment; }
            set { _gisEquipment = value; }
        }

        /// <summary>
        /// This is the only getter that trims again on read. VoltageCode therefore stays trimmed
        /// even after an untrimmed set, while the other properties return whatever was last
        /// assigned.
        /// </summary>
        public string VoltageCode
        {
            get { return _voltageCode.Trim(); }
            set { _voltageCode = value; }
        }

        public string ActualGISVoltage
        {
            get { return _actualGISVoltage; }
            set { _actualGISVoltage = value; }
        }

        public string NorritixEditorValue
        {
            get { return _norritixEditorValue; }
            set { _norritixEditorValue = value; }
        }

        public string VoltageUnit
        {
            get { return _voltageUnit; }
            set { _voltageUnit = value; }
        }

        public string Subtype
        {
            get { return _subtype; }
            set { _subtype = value; }
        }
    }
}
