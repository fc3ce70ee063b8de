using System;
using System.Collections;
using System.Collections.Generic;

// 021's copies of DistData, XFMRPrimSecList and StructurePointsClass, moved out of DataEx.DomainsAndGeometry.cs:
// the exchange builds the fuller copies of TDUpdate (108) instead, which TDUpdate.exe reads back.
namespace PrideNo
{

	/// <summary>
	/// One exported network element. It holds its table, identifiers, feeder, the from/to
	/// connections by id and by both guid kinds, coordinates and drawing attributes.
	/// </summary>
	public class DistData 
	{
		private string _tableName;
		private string _id;
		private string _guid;
		private string _featureClass;
		private string _guid_gis;
		private string _type;
		private string _root;
		private string _gisDistType;
		private string _etapDistType;
		private string _shared;
		private string _feederID;
		private string _fmID;
		private string _fmLordelinGuid;
		private string _fmGisGuid;
		private string _toID;
		private string _toLordelinGuid;
		private string _toGisGuid;
		private string _x;
		private string _y;
		private bool   _writtenToFile;
		private bool   _reversePoints;
		private string _pdeRowExchange;
		private string _warehouseID;
        private System.Text.StringBuilder _TOS;
        private System.Text.StringBuilder _FROMS;
        private System.Text.StringBuilder _OWNS;
		private string _layer;
		private string _elementType;
		private string _figureEnd;
		private string _drawColor;
		private string _fillColor;

			private System.Collections.Generic.List<StructurePointsClass> _substationPointsList;
			public System.Collections.Generic.List<StructurePointsClass> SubStationPoints
			{
				get { return _substationPointsList; }
				set { _substationPointsList = value; }
			}

		public string FigureEnd
		{
			get 
			{
				return _figureEnd;
			}
			set 
			{
				_figureEnd = value;
			}

		}

		public string DrawColor
		{
			get 
			{
				return _drawColor;
			}
			set 
			{
				_drawColor = value;
			}
		}

		public string FillColor
		{
			get 
			{
				return _fillColor;
			}
			set 
			{
				_fillColor = value;
			}
		}

		public string Layer
		{
			get 
			{
				return _layer;
			}
			set 
			{
				_layer = value;
			}
		}

		public string ElementType
		{
			get 
			{
				return _elementType;
			}
			set 
			{
				_elementType = value;
			}
		}

		public DistData()
		{
           _TOS = new System.Text.StringBuilder();
           _FROMS = new System.Text.StringBuilder();
            _OWNS = new System.Text.StringBuilder();
				SubStationPoints = new System.Collections.Generic.List<StructurePointsClass>();
            Subtype = string.Empty;
		}

		/// <summary>
		/// Copy constructor. The three StringBuilders are new instances filled with the source's
		/// text, so appending to the copy leaves the source unchanged. The substation points list
		/// is not copied and stays null here.
		/// </summary>
		public DistData(DistData dat)
		{
			// In a new instance these builders are always null at this point, so each one is
			// created before it is appended to.
			if (_TOS == null)
			{
				_TOS = new System.Text.StringBuilder();
			}
            _TOS.Append(dat._TOS);

			if (_FROMS == null)
			{
				_FROMS = new System.Text.StringBuilder();
			}
            _FROMS.Append(dat._FROMS);

			if (_OWNS == null)
			{
				_OWNS = new System.Text.StringBuilder();
			}
            _OWNS.Append(dat._OWNS);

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
			_fmLordelinGuid = dat._fmLordelinGuid;
			_fmGisGuid = dat._fmGisGuid;
			_toID = dat._toID;
			_toLordelinGuid = dat._toLordelinGuid;
			_toGisGuid = dat._toGisGuid;
			_x = dat._x;
			_y = dat._y;
			_writtenToFile = dat._writtenToFile;
			_reversePoints = dat._reversePoints;
            this.Subtype = dat.Subtype;
		}

        public string Subtype { get; set; }

		/// <summary>
		/// Setting TOS, FROMS or OWNS appends to the existing text rather than replacing it.
		/// Assigning "A" and then "B" reads back as "AB".
		/// </summary>
		public string TOS
		{
			get
			{
				return _TOS.ToString();
			}
			set
			{
				if (_TOS == null)
				{
					_TOS = new System.Text.StringBuilder();
				}
				_TOS.Append(value);
			}
		}

		public string FROMS
		{
			get
			{
				return _FROMS.ToString();
			}
			set
			{
				if (_FROMS == null)
				{
					_FROMS = new System.Text.StringBuilder();
				}
				_FROMS.Append(value);
			}
		}

		public string OWNS
		{
			get
			{
				return _OWNS.ToString();
			}
			set
			{
				if (_OWNS == null)
				{
					_OWNS = new System.Text.StringBuilder();
				}
				_OWNS.Append(value);
			}
		}

		public string WarehouseID
		{
			get 
			{
				return _warehouseID;
			}
			set 
			{
				_warehouseID = value;
			}
		}

		public string PdeRowExchange
		{
			get 
			{
				return _pdeRowExchange;
			}
			set 
			{
				_pdeRowExchange = value;
			}
		}

		public bool ReversePoints
		{
			get 
			{
				return _reversePoints;
			}
			set 
			{
				_reversePoints = value;
			}
		}

		public bool WrittenToFile
		{
			get 
			{
				return _writtenToFile;
			}
			set 
			{
				_writtenToFile = value;
			}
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

		public string ID
		{
			get 
			{
				return _id;
			}
			set 
			{
				_id = value;
			}
		}

		public string GUID
		{
			get 
			{
				return _guid;
			}
			set 
			{
				_guid = value;
			}
		}
		
		public string FeatureClass
		{
			get 
			{
				return _featureClass;
			}
			set 
			{
				_featureClass = value;
			}
		}
		
		public string GuidGis
		{
			get 
			{
				return _guid_gis;
			}
			set 
			{
				_guid_gis = value;
			}
		}
		
		public string Type
		{
			get 
			{
				return _type;
			}
			set 
			{
				_type = value;
			}
		}
		
		public string Root
		{
			get 
			{
				return _root;
			}
			set 
			{
				_root = value;
			}
		}
		
		public string GISDistType
		{
			get 
			{
				return _gisDistType;
			}
			set 
			{
				_gisDistType = value;
			}
		}
		
		public string ETAPDistType
		{
			get 
			{
				return _etapDistType;
			}
			set 
			{
				_etapDistType = value;
			}
		}
		
		public string Shared
		{
			get 
			{
				return _shared;
			}
			set 
			{
				_shared = value;
			}
		}
		
		public string FeederID
		{
			get 
			{
				return _feederID;
			}
			set 
			{
				_feederID = value;
			}
		}
		
		public string FmID
		{
			get 
			{
				return _fmID;
			}
			set 
			{
				_fmID = value;
            }
        }

		public string FmLORDELINGuid
		{
			get 
			{
				return _fmLordelinGuid;
			}
			set 
			{
				_fmLordelinGuid = value;
			}
		}
		
		public string FmGISGuid
		{
			get 
			{
				return _fmGisGuid;
			}
			set 
			{
				_fmGisGuid = value;
			}
		}
		
		public string ToID
		{
			get 
			{
				return _toID;
			}
			set 
			{
				_toID = value;
			}
		}
		
		public string ToLORDELINGuid
		{
			get 
			{
				return _toLordelinGuid;
			}
			set 
			{
				_toLordelinGuid = value;
			}
		}
		
		public string ToGISGuid
		{
			get 
			{
				return _toGisGuid;
			}
			set 
			{
				_toGisGuid = value;
			}
		}
		
		public string X
		{
			get 
			{
				return _x;
			}
			set 
			{
				_x = value;
			}
		}
		
		public string Y
		{
			get 
			{
				return _y;
			}
			set 
			{
				_y = value;
			}
		}
		
	}


	/// <summary>
	/// Links an edge to a transformer. Prim_sec tells which side of the transformer the edge
	/// attaches to.
	/// </summary>
	public class XFMRPrimSecList
	{
		private string _EdgeUID;
		private bool _prim_sec;
		private string _XfmrUID;

		public XFMRPrimSecList(string EdgeUID, bool prim_sec, string XfmrUID)
		{
			_EdgeUID = EdgeUID;
			_prim_sec = prim_sec;
			_XfmrUID = XfmrUID;
		}

		public string EdgeUID
		{
			get 
			{
				return _EdgeUID;
			}
			set 
			{
				_EdgeUID = value;
			}

		}

		public bool Prim_sec
		{
			get 
			{
				return _prim_sec;
			}
			set 
			{
				_prim_sec = value;
			}

		}

		public string XfmrUID
		{
			get 
			{
				return _XfmrUID;
			}
			set 
			{
				_XfmrUID = value;
			}

		}
	}


    /// <summary>
    /// A coordinate pair kept as text. Both values start as empty strings rather than null.
    /// </summary>
    public class StructurePointsClass
    {
        private string x;
        public string X
        {
            get{ return x; }
            set{ x = value; }
        }

        private string y;
        public string Y
        {
            get { return y; }
            set { y = value; }
        }

        public StructurePointsClass()
        {
            x = string.Empty;
            y = string.Empty;
        }
    }
}
