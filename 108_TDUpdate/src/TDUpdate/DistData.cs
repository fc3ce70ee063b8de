/*
 * Holds one distribution element's record as mutable properties: table and IDs, GIS and OTI GUIDs
 * for the element and for its from and to ends, feeder, types, coordinates, drawing attributes and
 * a list of substation points. TOS, FROMS and OWNS accumulate rather than replace: each assignment
 * appends to a StringBuilder, and reading one returns everything appended so far. The copy
 * constructor carries over every field, including accumulated text and both flags. It also gives
 * the copy a new list holding the same point objects, so appending text or adding points on the
 * copy leaves the source unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TDUpdate
{
    public class DistData
    {
        /// <summary>
        /// Every string field starts null; the parameterless constructor only sets Subtype to
        /// empty, so any property not assigned reads as null.
        /// </summary>
        private string _tableName = null;
        private string _id = null;
        private string _guid = null;
        private string _featureClass = null;
        private string _guid_gis = null;
        private string _type = null;
        private string _root = null;
        private string _gisDistType = null;
        private string _etapDistType = null;
        private string _shared = null;
        private string _feederID = null;
        private string _fmID = null;
        private string _fmOtiGuid = null;
        private string _fmGisGuid = null;
        private string _toID = null;
        private string _toOtiGuid = null;
        private string _toGisGuid = null;
        private string _x = null;
        private string _y = null;
        /// <summary>
        /// Both flags start false in a new object and are carried over by the copy constructor;
        /// nothing in this class changes them.
        /// </summary>
        private bool _writtenToFile = false;
        private bool _reversePoints = false;
        
        public string EdgeXML { get; set; }
        private string _pdeRowExchange = null;
        private string _warehouseID = null;
        
        /// <summary>
        /// Backing buffers for TOS, FROMS and OWNS. Each holds every value assigned so far, in
        /// assignment order, with no separator inserted between them.
        /// </summary>
        private System.Text.StringBuilder _TOS = null;
        private System.Text.StringBuilder _FROMS = null;
        private System.Text.StringBuilder _OWNS = null;
        private string _layer;
        private string _elementType;
        private string _figureEnd;
        private string _drawColor;
        private string _fillColor;
        private List<StructurePointsClass> _substationPointsList;

        public List<StructurePointsClass> SubStationPoints
        {
            get { return _substationPointsList; }
            set { _substationPointsList = value; }
        }

        public string FigureEnd
        {
            get { return _figureEnd; }
            set { _figureEnd = value; }
        }

        public string DrawColor
        {
            get { return _drawColor; }
            set { _drawColor = value; }
        }

        public string FillColor
        {
            get { return _fillColor; }
            set { _fillColor = value; }
        }
        public string Layer
        {
            get { return _layer; }
            set { _layer = value; }
        }

        public string ElementType
        {
            get { return _elementType; }
            set { _elementType = value; }
        }

        /// <summary>
        /// Creates the three buffers and the point list up front, so the TOS, FROMS and OWNS
        /// getters and SubStationPoints.Add work on a fresh object; Subtype starts empty while the
        /// other strings stay null.
        /// </summary>
        public DistData()
        {
            _TOS = new System.Text.StringBuilder();
            _FROMS = new System.Text.StringBuilder();
            _OWNS = new System.Text.StringBuilder();
            SubStationPoints = new List<StructurePointsClass>();
            this.Subtype = String.Empty;
        }

        /// <summary>
        /// Copy constructor. The buffers are null when it starts, so each check creates a new
        /// builder and appends the source's text into it; later appends on either object stay
        /// separate. Throws if dat is null, or if dat's point list is null, since the List
        /// constructor rejects a null collection.
        /// </summary>
        public DistData(DistData dat)
        {
            if (_TOS == null)
                _TOS = new System.Text.StringBuilder();
            _TOS.Append(dat._TOS.ToString());

            if (_FROMS == null)
                _FROMS = new System.Text.StringBuilder();
            _FROMS.Append(dat._FROMS.ToString());

            if (_OWNS == null)
                _OWNS = new System.Text.StringBuilder();
            _OWNS.Append(dat._OWNS.ToString());

            // Copies the list, not its items: both objects reference the same StructurePointsClass
            // instances, so changing a point's X or Y shows in both.
            SubStationPoints = new List<StructurePointsClass>(dat._substationPointsList);
            _figureEnd = dat._figureEnd;
            _drawColor = dat._drawColor;
            _fillColor = dat._fillColor;
            _elementType = dat._elementType;
            _layer = dat._layer;
            _warehouseID = dat._warehouseID;
            _pdeRowExchange = dat._pdeRowExchange;
            _tableName = dat._tableName;
            _id = dat._id;
            _guid = dat._guid;
            _featureClass = dat._featureClass;
            _guid_gis = dat._guid_gis;
            _type = dat._type;
            _root = dat._root;
            _gisDistType = dat._gisDistType;
            _etapDistType = dat._etapDistType;
            _shared = dat._shared;
            _feederID = dat._feederID;
            _fmID = dat._fmID;
            _fmOtiGuid = dat._fmOtiGuid;
            _fmGisGuid = dat._fmGisGuid;
            _toID = dat._toID;
            _toOtiGuid = dat._toOtiGuid;
            _toGisGuid = dat._toGisGuid;
            _x = dat._x;
            _y = dat._y;
            _writtenToFile = dat._writtenToFile;
            _reversePoints = dat._reversePoints;
            EdgeXML = dat.EdgeXML;
            Subtype = dat.Subtype;
        }
        public string Subtype { get; set; }

        /// <summary>
        /// The setter appends: assigning "A" and then "B" makes the getter return "AB". Nothing in
        /// this property can clear or replace earlier text.
        /// </summary>
        public string TOS
        {
            set 
            {
                if(_TOS == null)
                    _TOS = new System.Text.StringBuilder();
                
                _TOS.Append(value); 
            }
            get { return _TOS.ToString(); }
        }

        /// <summary>
        /// Same append-only behaviour as TOS, kept in its own buffer.
        /// </summary>
        public string FROMS
        {
            set 
            {
                if (_FROMS == null)
                    _FROMS = new System.Text.StringBuilder();

                _FROMS.Append(value); 
            }
            get { return _FROMS.ToString(); }
        }

        /// <summary>
        /// As with TOS and FROMS, each assignment appends to this property's own buffer.
        /// </summary>
        public string OWNS
        {
            set 
            {
                if (_OWNS == null)
                    _OWNS = new System.Text.StringBuilder();

                _OWNS.Append(value); 
            }
            get { return _OWNS.ToString(); }
        }
        public string WarehouseID
        {
            get { return _warehouseID; }
            set { _warehouseID = value; }
        }

        public string PdeRowExchange
        {
            get { return _pdeRowExchange; }
            set { _pdeRowExchange = value; }
        }
        public bool ReversePoints
        {
            get { return _reversePoints; }
            set { _reversePoints = value; }
        }
        public bool WrittenToFile
        {
            get { return this._writtenToFile; }
            set { this._writtenToFile = value; }
        }
        public string TableName
        {
            get { return _tableName; }
            set { this._tableName = value; }
        }
        public string ID
        {
            get { return _id; }
            set { this._id = value; }
        }

        public string GUID
        {
            get { return _guid; }
            set { this._guid = value; }
        }

        public string FeatureClass
        {
            get { return _featureClass; }
            set { this._featureClass = value; }
        }

        public string GuidGis
        {
            get { return _guid_gis; }
            set { this._guid_gis = value; }
        }

        public string Type
        {
            get { return _type; }
            set { this._type = value; }
        }

        public string Root
        {
            get { return _root; }
            set { this._root = value; }
        }

        public string GISDistType
        {
            get { return _gisDistType; }
            set { this._gisDistType = value; }
        }

        public string ETAPDistType
        {
            get { return _etapDistType; }
            set { this._etapDistType = value; }
        }

        public string Shared
        {
            get { return _shared; }
            set { this._shared = value; }
        }

        /// <summary>
        /// Values longer than 25 characters are cut to their first 24: a 30-character ID is stored
        /// as 24 characters, while a 25-character one is kept whole. Assigning null throws, because
        /// Length is read before any check.
        /// </summary>
        public string FeederID
        {
            get { return _feederID; }
            set
            {
                if (value.Length > 25)
                    _feederID = value.Substring(0, 24);
                else
                    _feederID = value;
            }
        }

        public string FmID
        {
            get { return _fmID; }
            set { this._fmID = value; }
        }

        public string FmOTIGuid
        {
            get { return _fmOtiGuid; }
            set { this._fmOtiGuid = value; }
        }

        public string FmGISGuid
        {
            get { return _fmGisGuid; }
            set { this._fmGisGuid = value; }
        }

        public string ToID
        {
            get { return _toID; }
            set { this._toID = value; }
        }

        public string ToOTIGuid
        {
            get { return _toOtiGuid; }
            set { this._toOtiGuid = value; }
        }

        public string ToGISGuid
        {
            get { return _toGisGuid; }
            set { this._toGisGuid = value; }
        }

        public string X
        {
            get { return _x; }
            set { this._x = value; }
        }

        public string Y
        {
            get { return _y; }
            set { this._y = value; }
        }
    }

}
