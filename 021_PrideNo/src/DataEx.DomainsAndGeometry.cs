/*
 * Loads coded-value domain tables from a feature's fields into shared DataEx lookup tables, turns
 * the map unit code into a unit name and a digit string, and wraps ArcObjects polylines so that
 * they are Z-aware. The two-argument GetEsriDomainsValsAndNames works out which tables are still
 * empty for the given element name. It hands each such table, with a field name, to a loader
 * overload: the Hashtable loader for most tables and the Dictionary loader for the conductor type
 * tables. Both loaders read the field's domain and add upper-cased, trimmed code-to-name pairs.
 * Because the tables are DataEx fields, the first feature that reaches an empty table fills it and
 * later calls leave it alone.
 */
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
		/// Fills each lookup table at most once while it is empty. The phase table is tried for
		/// every element name, and the others only for a matching element name. If a feature lacks
		/// the field, or the field has no coded domain, the table stays empty and the next call
		/// tries again with the next feature.
		/// </summary>
		private void GetEsriDomainsValsAndNames( IFeature feat, string etapElement )
		{
			if (m_htPHASEDESCODES.Count == 0)
			{
				GetEsriDomainsValsAndNames(feat, etapElement, "PHASEDESIGNATION", ref m_htPHASEDESCODES);
			}

			if ( m_htLINECONDCONFIGCODES.Count == 0 && etapElement == "DISTLINE")
			{
				GetEsriDomainsValsAndNames(feat, etapElement, "CONDUCTORCONFIGURATION", ref m_htLINECONDCONFIGCODES);
			}

            if (m_htLINECONDTYPECODES.Count == 0 && etapElement == "DISTLINE")
			{
                // The overload is picked by the table's type: these two conductor type tables are
                // Dictionary<string, string>. The same field name feeds the line table or the
                // cable table depending on the element name.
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
        /// Reads the domain of esriField and maps each code, as upper-cased trimmed text, to its
        /// upper-cased trimmed name. A missing field, a field without a domain, or a domain that is
        /// not coded-value adds nothing. Entries already in htDomain are never overwritten.
        /// </summary>
        private void GetEsriDomainsValsAndNamesEx(IFeature feat, string etapElement, string esriField, ref Dictionary<string, string> htDomain)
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

            // A missing field leaves domNm empty and dom null, and the empty-name test
            // short-circuits so dom.Type is never read on null.
            if (domNm != "" && dom.Type == esriDomainType.esriDTCodedValue)
            {
                ICodedValueDomain cvd = (ICodedValueDomain)dom;

                for (int i = 0; i < cvd.CodeCount; ++i)
                {
                    // ToString turns numeric and text codes alike into keys, so integer code 3
                    // becomes key "3".
                    val = cvd.get_Value(i).ToString();
                    val = val.ToUpper().Trim();
                    nm = cvd.get_Name(i);
                    nm = nm.ToUpper().Trim();

                    // Codes that collide after normalising keep the first name: "a" and "A " both
                    // become key "A", and the second is skipped instead of making Add throw.
                    if (!htDomain.ContainsKey(val))
                    {
                        htDomain.Add(val, nm);
                    }
                }
            }
        }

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

			// A domain whose name is empty is treated like no domain and adds nothing.
			if (domNm != "" && dom.Type == esriDomainType.esriDTCodedValue)	// Coded Domain
			{
				ICodedValueDomain cvd = (ICodedValueDomain) dom;

                for (int i = 0; i < cvd.CodeCount; ++i)
				{
					val = cvd.get_Value(i).ToString();
					val = val.ToUpper().Trim();
					nm = cvd.get_Name(i);
					nm = nm.ToUpper().Trim();

					// Hashtable.Contains tests keys, so a code already present keeps the name it
					// was first given.
					if (!htDomain.Contains(val))
					{
						htDomain.Add(val, nm);
					}
				}
			}
		}

		/// <summary>
		/// Returns a two-element array: the unit name, then a digit string set per unit. Codes 0 to
		/// 13 follow the order in the comments below; for example, code 9 gives {"METERS", "2"} and
		/// code 5 gives {"MILES", "1"}. Any other code, negatives included, falls back to {"FEET",
		/// "0"}. A new array is built on each call.
		/// </summary>
		private string[] GetMapDistanceUnit()
		{
			string[] MapDistPrecision = new string[2];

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
        /// Value type pairing a type string with an ID string; both start null, and as a struct it
        /// is copied on assignment.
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
			/// <summary>
			/// Always the IPolyline made by a constructor; every public member reads it through
			/// IPointCollection.
			/// </summary>
			private IGeometry _geometry;

			#region Constructors

			/// <summary>
			/// Starts empty, with only the spatial reference set; vertices come later through
			/// AddPoint.
			/// </summary>
			public PolylineGeometry(ISpatialReference spatialReference)
			{
				_geometry = GetGeometry(spatialReference);
			}

            /// <summary>
            /// Builds a new polyline from the vertices of baseGeometry, which must implement
            /// IPointCollection because its points are read through that interface.
            /// </summary>
            public PolylineGeometry(IGeometry baseGeometry)
			{
				_geometry = GetGeometry(baseGeometry);
			}

			#endregion

			#region Private methods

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

            private IGeometry GetGeometry(IGeometry baseGeometry)
			{
				IGeometry resultGeometry;
				IPolyline polyline = new PolylineClass();
				polyline.SpatialReference = baseGeometry.SpatialReference;
				resultGeometry = polyline;

				IPointCollection thisPoints = resultGeometry as IPointCollection;
				IPointCollection basePoints = baseGeometry as IPointCollection;

				object missingType = Type.Missing;
				// Add the points to the polyline.
				// Must use AddPoint method for this so that polyline knows that the points are z-aware.
				for (int index = 0; index < basePoints.PointCount; index++)
				{
					// Type.Missing for both the before and after arguments appends each point at
					// the end, so vertex order matches the base.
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
				// The cast uses as, so the geometry must implement IZAware; the polylines built
				// here do.
				IZAware zAware = geometry as IZAware;
				zAware.ZAware = true;
			}
			#endregion

			#region Public methods and properties
			public void AddPoint(IPoint point)
			{
				IPointCollection thisPoints = _geometry as IPointCollection;
				object missingType = Type.Missing;

				// Appends at the end, so repeated calls build the line in call order.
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
					// Read from the geometry on each access, so it reflects every AddPoint made so
					// far.
					IPointCollection thisPoints = _geometry as IPointCollection;
					pointCount = thisPoints.PointCount;
					return pointCount;
				}
			}
			#endregion

		}

	}

}
