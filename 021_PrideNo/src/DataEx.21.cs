using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace PrideNo
{
	public partial class DataEx
	{
		/// <summary>
		/// Loads each coded-value domain into its lookup table once. A table that already holds
		/// entries is never reloaded, so the first feature passed in for an element type decides
		/// the codes. Phase codes load for any element; the conductor and grounding tables load
		/// only when the element matches.
		/// </summary>
		private void GetEsriDomainsValsAndNames( IFeature feat, string etapElement )
		{
			if (m_htPHASEDESCODES.Count == 0)
			{
				GetEsriDomainsValsAndNames(feat, etapElement, "PHASEDESIGNATION", ref m_htPHASEDESCODES);
			}

			// Line and cable conductor tables are kept apart because overhead lines and
			// underground cables read the same field names from different feature classes, whose
			// domains may differ.
			if ( m_htLINECONDCONFIGCODES.Count == 0 && etapElement == "DISTLINE")
			{
				GetEsriDomainsValsAndNames(feat, etapElement, "CONDUCTORCONFIGURATION", ref m_htLINECONDCONFIGCODES);
			}

            // Conductor type goes through the Dictionary overload, while every other table here is
            // a Hashtable.
            if (m_htLINECONDTYPECODES.Count == 0 && etapElement == "DISTLINE")
			{
                GetEsriDomainsValsAndNamesEx(feat, etapElement, "CONDUCTORTYPE", ref m_htLINECONDTYPECODES);
			}

            if (m_htCABLECONDTYPECODES.Count == 0 && etapElement == "DISTCABLE")
			{
                GetEsriDomainsValsAndNamesEx(feat, etapElement, "CONDUCTORTYPE", ref m_htCABLECONDTYPECODES);
			}

			if ( m_htLINECONDSRCCODES.Count == 0 && etapElement == "DISTLINE" )
			{
				GetEsriDomainsValsAndNames(feat, etapElement, "CONDUCTORSOURCE", ref m_htLINECONDSRCCODES);
			}

            if (m_htCABLECONDSRCCODES.Count == 0 && etapElement == "DISTCABLE")
			{
				GetEsriDomainsValsAndNames(feat, etapElement, "CONDUCTORSOURCE", ref m_htCABLECONDSRCCODES);
			}

			if ( m_htLINECONDSIZECODES.Count == 0 && etapElement == "DISTLINE" )
			{
				GetEsriDomainsValsAndNames(feat, etapElement, "CONDUCTORSIZE", ref m_htLINECONDSIZECODES);
			}
            
			if ( m_htCABLECONDSIZECODES.Count == 0 && etapElement == "DISTCABLE" )	
			{
				GetEsriDomainsValsAndNames(feat, etapElement, "CONDUCTORSIZE", ref m_htCABLECONDSIZECODES);
			}
			
			// High-side and low-side grounding each have their own domain and table, so a
			// transformer's primary and secondary winding codes are resolved independently.
			if ( m_htPRIMXFMRGRDCONFIGCODES.Count == 0 && etapElement == "DISTXFMR")
			{
				GetEsriDomainsValsAndNames(feat, etapElement, "HIGHSIDECONFIGURATION", ref m_htPRIMXFMRGRDCONFIGCODES);
			}
			
			if ( m_htSECXFMRGRDCONFIGCODES.Count == 0 && etapElement == "DISTXFMR")
			{
				GetEsriDomainsValsAndNames(feat, etapElement, "LOWSIDECONFIGURATION", ref m_htSECXFMRGRDCONFIGCODES );
			}
		}

        /// <summary>
        /// Copies one field's coded-value domain into a string dictionary, keyed by code with the
        /// description as value. Both are upper-cased and trimmed, so a code of " oh " and a name
        /// of "Overhead" are stored as "OH" -&gt; "OVERHEAD". A duplicate code keeps its first
        /// description.
        /// </summary>
        private void GetEsriDomainsValsAndNamesEx(IFeature feat, string etapElement, string esriField, ref Dictionary<string, string> htDomain)
        {
            string domNm = "";
            string val, nm;
            IDomain dom = null;

            int fldIndex = feat.Fields.FindField(esriField);

            // A missing field leaves domNm empty, so the coded-value test below is skipped and the
            // table stays unchanged.
            if (fldIndex != -1)
            {
                dom = feat.Fields.get_Field(fldIndex).Domain;

                // A field with no domain adds nothing. Returning here also keeps dom.Type from
                // being read on a null domain.
                if (dom == null)
                {
                    return;
                }

                domNm = feat.Fields.get_Field(fldIndex).Domain.Name.ToString();
            }

            // Only coded-value domains are read. Range domains have no code list and are ignored.
            if (domNm != "" && dom.Type == esriDomainType.esriDTCodedValue)
            {
                ICodedValueDomain cvd = (ICodedValueDomain)dom;

                for (int i = 0; i < cvd.CodeCount; ++i)
                {
                    val = cvd.get_Value(i).ToString();
                    val = val.ToUpper().Trim();
                    nm = cvd.get_Name(i);
                    nm = nm.ToUpper().Trim();

                    // The check is needed because Add throws on a key that is already present.
                    // Codes that differ only in case or surrounding spaces collapse to one key.
                    if (!htDomain.ContainsKey(val))
                    {
                        htDomain.Add(val, nm);
                    }
                }
            }
        }

		/// <summary>
		/// Hashtable counterpart of the method above, with the same normalisation and the same
		/// first-wins rule for duplicate codes.
		/// </summary>
		private void GetEsriDomainsValsAndNames( IFeature feat, string etapElement, string esriField, ref Hashtable htDomain )
		{
			string domNm = "";
			string val, nm;
			IDomain dom = null;

			int fldIndex = feat.Fields.FindField(esriField);

			if (fldIndex != -1)
			{
                dom = feat.Fields.get_Field(fldIndex).Domain;

                if (dom == null)
                {
                    return;
                }

				domNm = feat.Fields.get_Field(fldIndex).Domain.Name.ToString();
			}

			if (domNm != "" && dom.Type == esriDomainType.esriDTCodedValue)	// Coded Domain
			{
				ICodedValueDomain cvd = (ICodedValueDomain) dom;

                for (int i = 0; i < cvd.CodeCount; ++i)
				{
					val = cvd.get_Value(i).ToString();
					val = val.ToUpper().Trim();
					nm = cvd.get_Name(i);
					nm = nm.ToUpper().Trim();

					if (!htDomain.Contains(val))
					{
						htDomain.Add(val, nm);
					}
				}
			}
		}

		/// <summary>
		/// Returns the map's distance unit name and a decimal precision as strings. Element 0 is
		/// the unit and element 1 is the number of decimals. Only miles (1), centimeters (2),
		/// meters (2) and kilometers (3) get a precision other than 0.
		/// </summary>
		private string[] GetMapDistanceUnit()
		{
			string[] MapDistPrecision = new string[2];

			// The numbers checked follow the esriUnits order named in the comments on each branch.
			if ( m_MapUnits == 0 )			// esriUnknownUnits
			{
				MapDistPrecision[0] = "UNKNOWN";
				MapDistPrecision[1] = "0";
			}
			else if (m_MapUnits == 1)		// Inches
			{
				MapDistPrecision[0] = "INCHES";
				MapDistPrecision[1] = "0";
			}
			else if ( m_MapUnits == 2 )		// Points
			{
				MapDistPrecision[0] = "POINTS";
				MapDistPrecision[1] = "0";
			}
			else if ( m_MapUnits == 3 )		// Feet
			{
				MapDistPrecision[0] = "FEET";
				MapDistPrecision[1] = "0";
			}
			else if ( m_MapUnits == 4 )		// Yards
			{
				MapDistPrecision[0] = "YARDS";
				MapDistPrecision[1] = "0";
			}
			else if ( m_MapUnits == 5 ) 	// Miles
			{
				MapDistPrecision[0] = "MILES";
				MapDistPrecision[1] = "1";
			}
			else if ( m_MapUnits == 6 )		// Nautical Miles
			{
				MapDistPrecision[0] = "NAUTICALMILES";
				MapDistPrecision[1] = "0";
			}
			else if ( m_MapUnits == 7 )		// Millimeters
			{
				MapDistPrecision[0] = "MILLIMETERS";
				MapDistPrecision[1] = "0";
			}
			else if ( m_MapUnits == 8 ) 	// Centimeters
			{
				MapDistPrecision[0] = "CENTIMETERS";
				MapDistPrecision[1] = "2";
			}
			else if ( m_MapUnits == 9 )		// Meters
			{
				MapDistPrecision[0] = "METERS";
				MapDistPrecision[1] = "2";
			}
			else if ( m_MapUnits == 10 ) 	// Kilometers
			{
				MapDistPrecision[0] = "KILOMETERS";
				MapDistPrecision[1] = "3";
			}
			else if ( m_MapUnits == 11 )	// Decimal Degrees
			{
				MapDistPrecision[0] = "DECIMALDEGREES";
				MapDistPrecision[1] = "0";
			}
			else if ( m_MapUnits == 12 )	// Decimeters
			{
				MapDistPrecision[0] = "DECIMETERS";
				MapDistPrecision[1] = "0";
			}
			else if ( m_MapUnits == 13 )	// esriUnknownInternal_UseOnly
			{
				MapDistPrecision[0] = "INTERNALUSEONLY";
				MapDistPrecision[1] = "0";
			}
			else							// Set to Feet by Default
			{
				MapDistPrecision[0] = "FEET";
				MapDistPrecision[1] = "0";
			}

			return MapDistPrecision;
		}

        /// <summary>
        /// Holds a type and an id as a pair of strings.
        /// </summary>
        private struct nMissingFeederID
        {
            string type1;
            string id;
            
            public string Type
            { get { return type1; }
                set { type1 = value; }
            }
            public string ID
            {
                get { return id; }
                set { id = value; }
            }

        }
		/// <summary>
		/// Represents a polyline. Wraps IGeometry, so it has all of the functionality of
		/// the underlying IGeometry/IPolyline object(s).
		/// </summary>
		public class PolylineGeometry
		{
			private IGeometry _geometry;

			#region Constructors

			public PolylineGeometry(ISpatialReference spatialReference)
			{
				_geometry = GetGeometry(spatialReference);
			}

            public PolylineGeometry(IGeometry baseGeometry)
			{
				_geometry = GetGeometry(baseGeometry);
			}

			#endregion

			#region Private methods

			/// <summary>
			/// Builds an empty polyline in the given spatial reference and makes it Z-aware before
			/// any point is added.
			/// </summary>
			private IGeometry GetGeometry(ISpatialReference spatialReference)
			{
				IGeometry resultGeometry;
				IPolyline polyline = new PolylineClass();
				polyline.SpatialReference = spatialReference;
				resultGeometry = polyline;
				
				// Must make polyline Z-Aware.
				MakeZAware(resultGeometry);
				return resultGeometry;
			}

            /// <summary>
            /// Rebuilds the base geometry's points as a new polyline that shares its spatial
            /// reference. The base geometry itself is left unchanged. It must expose
            /// IPointCollection, or basePoints is null and the loop throws.
            /// </summary>
            private IGeometry GetGeometry(IGeometry baseGeometry)
			{
				IGeometry resultGeometry;
				IPolyline polyline = new PolylineClass();
				polyline.SpatialReference = baseGeometry.SpatialReference;
				resultGeometry = polyline;

				IPointCollection thisPoints = resultGeometry as IPointCollection;
				IPointCollection basePoints = baseGeometry as IPointCollection;

				// Type.Missing for both the before and after arguments appends each point at the
				// end, which keeps the base order.
				object missingType = Type.Missing;
				// Add the points to the polyline.
				// Must use AddPoint method for this so that polyline knows that the points are z-aware.
				for (int index = 0; index < basePoints.PointCount; index++)
				{
					thisPoints.AddPoint(basePoints.get_Point(index), ref missingType, ref missingType);
				}
				
				// Must make both geometries z-aware.
				MakeZAware(resultGeometry);
				return resultGeometry;
			}

			/// <summary>
			/// Makes the specified geometry Z-Aware. All base geometries must be Z-Aware.
			/// To be Z-Aware, a geometry must have had z values set (even if they are all
			/// 0) or created by calling AddPoint with points that are Z-Aware.
			/// </summary>
			/// <param name="geometry"></param>
			private void MakeZAware(IGeometry geometry)				
			{
				IZAware zAware = geometry as IZAware;
				zAware.ZAware = true;
			}
			#endregion

			#region Public methods and properties
			/// <summary>
			/// Appends the point after the existing ones.
			/// </summary>
			public void AddPoint(IPoint point)
			{
				IPointCollection thisPoints = _geometry as IPointCollection;
				object missingType = Type.Missing;

				thisPoints.AddPoint(point, ref missingType, ref missingType);
			}

			public IGeometry Geometry
			{
				get
				{
					return _geometry;
				}
			}

			public int PointCount
			{
				get
				{
					int pointCount;
					IPointCollection thisPoints = _geometry as IPointCollection;
					pointCount = thisPoints.PointCount;
					return pointCount;
				}
			}
			#endregion

		}

	}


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
