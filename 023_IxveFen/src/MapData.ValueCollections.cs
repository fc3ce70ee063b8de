/*
 * Builds the pick-lists that the MapData form uses to match GIS attribute values to NORRITIX or
 * ETAP values. Each attribute gets a pair of collections: line configuration, conductor type,
 * size, insulation, source, class, installation, material, frequency and transformer ground
 * configuration. The GIS-side collection is a list of strings taken from the keys of a Hashtable
 * passed in by the caller. The NORRITIX/ETAP-side collection holds wrapper objects from a fixed
 * list that starts with a single-space entry, and its Find method turns a wrapper back into a list
 * position by comparing text. The ArcGIS*Data classes wrap one string each, PhasesStruct groups
 * three phase codes, and every Fill call returns a new list with no shared state.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;

using System.Xml.Serialization;

namespace IxveFen{
	public partial class MapData:System.Windows.Forms.Form{
		
		#region Gis Line Config structs
		
		/// <summary>
		/// Serializable ArrayList whose string-typed indexer hides the object indexer of the base
		/// class; its contents are the keys of the Hashtable given to FillDistributionLineConfigs.
		/// </summary>
		[System.Serializable]
		public class GISLineConfigCollection: System.Collections.ArrayList 
		{
			/// <summary>
			/// The getter casts each stored object to string, so a non-string key copied in by the
			/// Fill method throws InvalidCastException here rather than when it was added.
			/// </summary>
			public string this[int index]
			{
				get { return (string)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Copies only the keys and ignores the values. Order follows Hashtable enumeration,
			/// which comes from hash buckets, not insertion order, so list indices need not match
			/// the order the table was filled in. An empty table gives an empty list, and a null
			/// table makes the foreach throw NullReferenceException. Hashtable keys are unique, so
			/// the result has no duplicates.
			/// </summary>
			public static GISLineConfigCollection FillDistributionLineConfigs(System.Collections.Hashtable ht)
			{
				GISLineConfigCollection GISLineConfig = new GISLineConfigCollection();
				
				// Each DictionaryEntry is one key/value pair; only entry.Key is kept.
				foreach(System.Collections.DictionaryEntry entry in ht)
				{
					GISLineConfig.Add(entry.Key);
				}
				return GISLineConfig;					
			}
			
			/// <summary>
			/// Callers that check the IList flags see the list as read-only; the base ArrayList.Add
			/// called by the Fill method does not check this flag.
			/// </summary>
			public override bool IsReadOnly
			{
				get { return true; }
			}
			/// <summary>
			/// Paired with IsReadOnly so callers that honour the flags also refuse inserts and
			/// removals.
			/// </summary>
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
		}
		
		/// <summary>
		/// Typed list of NORRITIXLineConfigData wrappers; unlike the GIS-side list, its contents
		/// come from the hard-coded values in FillDistributionLineConfigs rather than from a table.
		/// </summary>
		public class NORRITIXLineConfigCollection: System.Collections.ArrayList 
		{ 
			/// <summary>
			/// Casts on read, so any element that is not a NORRITIXLineConfigData, for example one
			/// added through the base IList, throws InvalidCastException here.
			/// </summary>
			public NORRITIXLineConfigData this[int index]
			{
				get { return (NORRITIXLineConfigData)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Takes no input and always yields the same 8 entries at indices 0 to 7, each call
			/// creating new wrapper instances.
			/// </summary>
			public static NORRITIXLineConfigCollection FillDistributionLineConfigs()
			{
				NORRITIXLineConfigCollection norritixLineConfig = new NORRITIXLineConfigCollection();
				
				// The single-space entry occupies index 0, so the first named configuration,
				// "Horizontal", lands at index 1 and "N/A" at index 7.
				norritixLineConfig.Add(new NORRITIXLineConfigData(" "));				
				norritixLineConfig.Add(new NORRITIXLineConfigData("Horizontal"));				
				norritixLineConfig.Add(new NORRITIXLineConfigData("Vertical"));
				norritixLineConfig.Add(new NORRITIXLineConfigData("Triangle"));				
				norritixLineConfig.Add(new NORRITIXLineConfigData("General"));				
				norritixLineConfig.Add(new NORRITIXLineConfigData("Parallel Horizontal"));				
				norritixLineConfig.Add(new NORRITIXLineConfigData("Parallel Vertical"));
				norritixLineConfig.Add(new NORRITIXLineConfigData("N/A"));
				
				return norritixLineConfig;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
			
			/// <summary>
			/// Walks the list in order and compares the wrapped strings with ==, which is an
			/// ordinal, case-sensitive value comparison. For example, "Vertical" returns 2 while
			/// "vertical" returns -1. A null obj throws NullReferenceException, and the first
			/// matching element wins.
			/// </summary>
			public int FindLineConfig(NORRITIXLineConfigData obj)
			{
				foreach(NORRITIXLineConfigData dObj in this)
				{
					if(dObj.NORRITIXLineConfig == obj.NORRITIXLineConfig)
					{
						// IndexOf uses Equals, which the wrapper does not override, so it finds
						// this same instance by reference and returns its own position.
						return IndexOf(dObj);
					}
				}
				// Reached only when no element's text matched.
				return -1;
			}
		}
		
		/// <summary>
		/// Mutable holder for one ArcGIS line configuration string. It has no Equals override, so
		/// two instances with the same text count as different objects in IndexOf or Contains.
		/// </summary>
		public class ArcGISLineConfigData{
			
			string _arcGisLineConfig;
						
			public ArcGISLineConfigData(string val){
				_arcGisLineConfig = val;
			}

			/// <summary>
			/// Browsable(true) lets property grids and designers list the property.
			/// </summary>
			[Browsable(true)]
			public string ArcGISLineConfig
			{
				get{return _arcGisLineConfig;}
				set{_arcGisLineConfig = value;}
			}
			
		}

		/// <summary>
		/// Element type of NORRITIXLineConfigCollection. Its text can be changed after the list is
		/// built through the setter, which changes what FindLineConfig will match.
		/// </summary>
		public class NORRITIXLineConfigData{
			string _norritixLineConfig;
			
			public NORRITIXLineConfigData(string val){
				_norritixLineConfig = val;
			}

			[Browsable(true)]
			public string NORRITIXLineConfig
			{
				get{return _norritixLineConfig;}
				set{_norritixLineConfig = value;}
			}
		}
		#endregion Gis Line Config structs
		
		#region Gis Cond Type structs
		
		/// <summary>
		/// Same pattern as GISLineConfigCollection, applied to conductor type keys.
		/// </summary>
		[System.Serializable]
		public class GISCondTypeCollection: System.Collections.ArrayList 
		{
			public string this[int index]
			{
				get { return (string)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// For example, a table holding keys "ACSR" and "AAC" yields a 2-element list whose
			/// order is whatever the Hashtable enumerates, not necessarily "ACSR" first.
			/// </summary>
			public static GISCondTypeCollection FillDistributionCondTypes(System.Collections.Hashtable ht)
			{
				GISCondTypeCollection GISCondType = new GISCondTypeCollection();
				
				foreach(System.Collections.DictionaryEntry entry in ht)
				{
					GISCondType.Add(entry.Key);
				}

				return GISCondType;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
		}
		
		public class NORRITIXCondTypeCollection: System.Collections.ArrayList 
		{ 
			public NORRITIXCondTypeData this[int index]
			{
				get { return (NORRITIXCondTypeData)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Fixed list of 8 entries with the blank at index 0; "ACSR" ends up at index 3 and
			/// "CWC" at 7.
			/// </summary>
			public static NORRITIXCondTypeCollection FillDistributionCondTypes()
			{
				NORRITIXCondTypeCollection norritixCondType = new NORRITIXCondTypeCollection();
				
				norritixCondType.Add(new NORRITIXCondTypeData(" "));				
				norritixCondType.Add(new NORRITIXCondTypeData("AAC"));				
				norritixCondType.Add(new NORRITIXCondTypeData("AAAC"));
				norritixCondType.Add(new NORRITIXCondTypeData("ACSR"));				
				norritixCondType.Add(new NORRITIXCondTypeData("ACAR"));				
				norritixCondType.Add(new NORRITIXCondTypeData("AL"));				
				norritixCondType.Add(new NORRITIXCondTypeData("CW"));
				norritixCondType.Add(new NORRITIXCondTypeData("CWC"));

				return norritixCondType;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
			
			/// <summary>
			/// Linear text match. A wrapper holding "AAAC" returns 2, and any spelling not among
			/// the 8 entries returns -1.
			/// </summary>
			public int FindCondType(NORRITIXCondTypeData obj)
			{
				foreach(NORRITIXCondTypeData dObj in this)
				{
					if(dObj.NORRITIXCondType == obj.NORRITIXCondType)
					{
						return IndexOf(dObj);
					}
				}
				return -1;
			}
		}
		
		/// <summary>
		/// Single mutable string for an ArcGIS conductor type, with no constructor checks, so null
		/// is accepted.
		/// </summary>
		public class ArcGISCondTypeData{
			
			string _arcGisCondType;
						
			public ArcGISCondTypeData(string val){
				_arcGisCondType = val;
			}

			[Browsable(true)]
			public string ArcGISCondType
			{
				get{return _arcGisCondType;}
				set{_arcGisCondType = value;}
			}
			
		}

		/// <summary>
		/// Wrapper compared by FindCondType through its NORRITIXCondType text.
		/// </summary>
		public class NORRITIXCondTypeData{
			string _norritixCondType;
			
			public NORRITIXCondTypeData(string val){
				_norritixCondType = val;
			}

			[Browsable(true)]
			public string NORRITIXCondType
			{
				get{return _norritixCondType;}
				set{_norritixCondType = value;}
			}

		}
		#endregion Gis Cond Type structs
		
		#region Gis Cond Size structs
		
		/// <summary>
		/// String list of conductor size keys taken from a Hashtable; read access casts each key to
		/// string.
		/// </summary>
		[System.Serializable]
		public class GISCondSizeCollection: System.Collections.ArrayList 
		{
			public string this[int index]
			{
				get { return (string)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Keys only, in Hashtable enumeration order; a null table throws when enumerated.
			/// </summary>
			public static GISCondSizeCollection FillDistributionCondSizes(System.Collections.Hashtable ht)
			{
				GISCondSizeCollection GISCondSize = new GISCondSizeCollection();
				
				foreach(System.Collections.DictionaryEntry entry in ht)
				{
					GISCondSize.Add(entry.Key);
				}
				
				return GISCondSize;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
		}
		
		public class NORRITIXCondSizeCollection: System.Collections.ArrayList 
		{ 
			public NORRITIXCondSizeData this[int index]
			{
				get { return (NORRITIXCondSizeData)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Builds 40 entries whose indices follow the add order, not numeric size. After "1000"
			/// come "262" through "777", then "18", "16" and "14", then "1250" up to "2000" at
			/// index 39.
			/// </summary>
			public static NORRITIXCondSizeCollection FillDistributionCondSizes()
			{
				NORRITIXCondSizeCollection norritixCondSize = new NORRITIXCondSizeCollection();
				
				norritixCondSize.Add(new NORRITIXCondSizeData(" "));				
				norritixCondSize.Add(new NORRITIXCondSizeData("12"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("10"));
				norritixCondSize.Add(new NORRITIXCondSizeData("8"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("6"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("4"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("2"));
				norritixCondSize.Add(new NORRITIXCondSizeData("1"));
				// Sizes such as "1/0" are stored as text, so lookups must use exactly this
				// spelling.
				norritixCondSize.Add(new NORRITIXCondSizeData("1/0"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("2/0"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("3/0"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("4/0"));
				norritixCondSize.Add(new NORRITIXCondSizeData("250"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("300"));				
				// Matching is on text, not value: "336.4" is found at index 14 while "336.40"
				// returns -1.
				norritixCondSize.Add(new NORRITIXCondSizeData("336.4"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("350"));
				norritixCondSize.Add(new NORRITIXCondSizeData("397.5"));
				norritixCondSize.Add(new NORRITIXCondSizeData("400"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("477"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("500"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("600"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("700"));
				norritixCondSize.Add(new NORRITIXCondSizeData("750"));
				norritixCondSize.Add(new NORRITIXCondSizeData("795"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("954"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("1000"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("262"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("313"));
				norritixCondSize.Add(new NORRITIXCondSizeData("373"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("444"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("535"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("646"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("777"));
				norritixCondSize.Add(new NORRITIXCondSizeData("18"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("16"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("14"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("1250"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("1500"));				
				norritixCondSize.Add(new NORRITIXCondSizeData("1750"));
				norritixCondSize.Add(new NORRITIXCondSizeData("2000"));

				return norritixCondSize;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
			
			/// <summary>
			/// Returns the first position whose text equals obj's. For "1/0": the blank at 0 and
			/// "12", "10", "8", "6", "4", "2", "1" at 1 to 7 are skipped, so the result is 8.
			/// </summary>
			public int FindCondSize(NORRITIXCondSizeData obj)
			{
				foreach(NORRITIXCondSizeData dObj in this)
				{
					if(dObj.NORRITIXCondSize == obj.NORRITIXCondSize)
					{
						return IndexOf(dObj);
					}
				}
				return -1;
			}
		}
		
		/// <summary>
		/// Holds one ArcGIS conductor size string; nothing parses or validates it.
		/// </summary>
		public class ArcGISCondSizeData{
			
			string _arcGisCondSize;

			public ArcGISCondSizeData(string val){
				_arcGisCondSize = val;
			}

			[Browsable(true)]
			public string ArcGISCondSize
			{
				get{return _arcGisCondSize;}
				set{_arcGisCondSize = value;}
			}

		}

		/// <summary>
		/// Element type of NORRITIXCondSizeCollection; its text is what FindCondSize compares.
		/// </summary>
		public class NORRITIXCondSizeData{
			string _norritixCondSize;
				
			public NORRITIXCondSizeData(string val){
				_norritixCondSize = val;
			}
			
			[Browsable(true)]
			public string NORRITIXCondSize
			{
				get{return _norritixCondSize;}
				set{_norritixCondSize = value;}
			}
			
		}
		#endregion Gis Cond Size structs
		
		#region Gis Cond Insulation structs
		
		/// <summary>
		/// String list of conductor insulation keys, built the same way as the other GIS-side
		/// collections.
		/// </summary>
		[System.Serializable]
		public class GISCondInsulationCollection: System.Collections.ArrayList 
		{
			public string this[int index]
			{
				get { return (string)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Copies keys only; the values of the Hashtable never reach the list.
			/// </summary>
			public static GISCondInsulationCollection FillDistributionCondInsulations(System.Collections.Hashtable ht)
			{
				GISCondInsulationCollection GISCondInsulation = new GISCondInsulationCollection();
				
				foreach(System.Collections.DictionaryEntry entry in ht)
				{
					GISCondInsulation.Add(entry.Key);
				}

				return GISCondInsulation;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
		}
		
		public class NORRITIXCondInsulationCollection: System.Collections.ArrayList 
		{ 
			public NORRITIXCondInsulationData this[int index]
			{
				get { return (NORRITIXCondInsulationData)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Fixed list of 19 entries; with the blank at 0, "Rubber" sits at 1, "XLPE" at 4 and
			/// "TW" at 18.
			/// </summary>
			public static NORRITIXCondInsulationCollection FillDistributionCondInsulations()
			{
				NORRITIXCondInsulationCollection eCondInsulation = new NORRITIXCondInsulationCollection();
				
				eCondInsulation.Add(new NORRITIXCondInsulationData(" "));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("Rubber"));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("Rubber 1"));
				eCondInsulation.Add(new NORRITIXCondInsulationData("Rubber 2"));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("XLPE"));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("XLTR"));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("EPR"));
				eCondInsulation.Add(new NORRITIXCondInsulationData("SBR"));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("PVC"));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("FEB"));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("FEPB"));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("RH"));
				eCondInsulation.Add(new NORRITIXCondInsulationData("RHH"));
				eCondInsulation.Add(new NORRITIXCondInsulationData("RHW"));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("THHN"));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("THHW"));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("THW"));
				eCondInsulation.Add(new NORRITIXCondInsulationData("THWN"));				
				eCondInsulation.Add(new NORRITIXCondInsulationData("TW"));

				return eCondInsulation;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
			
			/// <summary>
			/// Ordinal, case-sensitive text match: "XLPE" returns 4 and "xlpe" returns -1.
			/// </summary>
			public int FindCondInsulation(NORRITIXCondInsulationData obj)
			{
				foreach(NORRITIXCondInsulationData dObj in this)
				{
					if(dObj.NORRITIXCondInsulation == obj.NORRITIXCondInsulation)
					{
						return IndexOf(dObj);
					}
				}
				return -1;
			}
		}
		
		/// <summary>
		/// Mutable single-string holder for an ArcGIS insulation value.
		/// </summary>
		public class ArcGISCondInsulationData{
			
			string _arcGisCondInsulation;
			
			public ArcGISCondInsulationData(string val){
				_arcGisCondInsulation = val;
			}

			[Browsable(true)]
			public string ArcGISCondInsulation
			{
				get{return _arcGisCondInsulation;}
				set{_arcGisCondInsulation = value;}
			}

		}

		/// <summary>
		/// Wrapper whose NORRITIXCondInsulation text is the key FindCondInsulation compares.
		/// </summary>
		public class NORRITIXCondInsulationData{
			string _norritixCondInsulation;
						
			public NORRITIXCondInsulationData(string val){
				_norritixCondInsulation = val;
			}

			[Browsable(true)]
			public string NORRITIXCondInsulation
			{
				get{return _norritixCondInsulation;}
				set{_norritixCondInsulation = value;}
			}
			
		}
		#endregion Gis Cond Insulation structs
		
		#region Gis Cond Source structs
		
		/// <summary>
		/// String list of conductor source keys from a Hashtable, in its enumeration order.
		/// </summary>
		[System.Serializable]
		public class GISCondSourceCollection: System.Collections.ArrayList 
		{
			public string this[int index]
			{
				get { return (string)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// A Hashtable with no entries yields an empty, not null, collection.
			/// </summary>
			public static GISCondSourceCollection FillDistributionCondSources(System.Collections.Hashtable ht)
			{
				GISCondSourceCollection GISCondSource = new GISCondSourceCollection();
				
				foreach(System.Collections.DictionaryEntry entry in ht)
				{
					GISCondSource.Add(entry.Key);
				}

				return GISCondSource;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
		}
		
		public class NORRITIXCondSourceCollection: System.Collections.ArrayList 
		{ 
			public NORRITIXCondSourceData this[int index]
			{
				get { return (NORRITIXCondSourceData)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Fixed list of 23 entries; with the blank at 0, "NEC" is 1, "Other" is 21 and
			/// "Unknown" is 22.
			/// </summary>
			public static NORRITIXCondSourceCollection FillDistributionCondSources()
			{
				NORRITIXCondSourceCollection eCondSource = new NORRITIXCondSourceCollection();
				
				eCondSource.Add(new NORRITIXCondSourceData(" "));				
				eCondSource.Add(new NORRITIXCondSourceData("NEC"));				
				eCondSource.Add(new NORRITIXCondSourceData("ICEA"));
				eCondSource.Add(new NORRITIXCondSourceData("GexMarTypeP"));				
				eCondSource.Add(new NORRITIXCondSourceData("GexolMarine"));				
				eCondSource.Add(new NORRITIXCondSourceData("Rome"));				
				eCondSource.Add(new NORRITIXCondSourceData("Kerite"));
				eCondSource.Add(new NORRITIXCondSourceData("Pirelli"));				
				eCondSource.Add(new NORRITIXCondSourceData("Okonite"));				
				eCondSource.Add(new NORRITIXCondSourceData("AmrCblMar"));				
				eCondSource.Add(new NORRITIXCondSourceData("HVTECH"));				
				eCondSource.Add(new NORRITIXCondSourceData("MPRXCX"));
				eCondSource.Add(new NORRITIXCondSourceData("Heesung"));
				eCondSource.Add(new NORRITIXCondSourceData("PrysBS6622"));				
				eCondSource.Add(new NORRITIXCondSourceData("CaledBS6622"));				
				eCondSource.Add(new NORRITIXCondSourceData("BS6622"));				
				eCondSource.Add(new NORRITIXCondSourceData("BS5467"));				
				eCondSource.Add(new NORRITIXCondSourceData("OLEX"));
				eCondSource.Add(new NORRITIXCondSourceData("EPRI"));				
				eCondSource.Add(new NORRITIXCondSourceData("Southwire"));				
				eCondSource.Add(new NORRITIXCondSourceData("T&DBook"));				
				eCondSource.Add(new NORRITIXCondSourceData("Other"));				
				eCondSource.Add(new NORRITIXCondSourceData("Unknown"));				

				return eCondSource;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
			
			/// <summary>
			/// Same linear search; a wrapper holding "BS6622" matches index 15 only and not
			/// "PrysBS6622" or "CaledBS6622", since the comparison is whole-string equality.
			/// </summary>
			public int FindCondSource(NORRITIXCondSourceData obj)
			{
				foreach(NORRITIXCondSourceData dObj in this)
				{
					if(dObj.NORRITIXCondSource == obj.NORRITIXCondSource)
					{
						return IndexOf(dObj);
					}
				}
				return -1;
			}
		}
		
		/// <summary>
		/// Single mutable string for an ArcGIS conductor source.
		/// </summary>
		public class ArcGISCondSourceData{
			
			string _arcGisCondSource;
			
			public ArcGISCondSourceData(string val){
				_arcGisCondSource = val;
			}

			[Browsable(true)]
			public string ArcGISCondSource
			{
				get{return _arcGisCondSource;}
				set{_arcGisCondSource = value;}
			}

		}

		/// <summary>
		/// Element type searched by FindCondSource.
		/// </summary>
		public class NORRITIXCondSourceData{
			string _norritixCondSource;
						
			public NORRITIXCondSourceData(string val){
				_norritixCondSource = val;
			}

			[Browsable(true)]
			public string NORRITIXCondSource
			{
				get{return _norritixCondSource;}
				set{_norritixCondSource = value;}
			}
			
		}
		#endregion Gis Cond Source structs
		
		#region Gis Cond Class structs
		
		/// <summary>
		/// String list of conductor class keys; the getter casts to string, so non-string keys fail
		/// on read.
		/// </summary>
		[System.Serializable]
		public class GISCondClassCollection: System.Collections.ArrayList 
		{
			public string this[int index]
			{
				get { return (string)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Keys only, copied in Hashtable order.
			/// </summary>
			public static GISCondClassCollection FillDistributionCondClasses(System.Collections.Hashtable ht)
			{
				GISCondClassCollection GISCondClass = new GISCondClassCollection();
				
				foreach(System.Collections.DictionaryEntry entry in ht)
				{
					GISCondClass.Add(entry.Key);
				}

				return GISCondClass;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
		}
		
		public class NORRITIXCondClassCollection: System.Collections.ArrayList 
		{ 
			public NORRITIXCondClassData this[int index]
			{
				get { return (NORRITIXCondClassData)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Only 3 entries: the blank at 0, then "100" at 1 and "133" at 2, held as strings, not
			/// numbers.
			/// </summary>
			public static NORRITIXCondClassCollection FillDistributionCondClasses()
			{
				NORRITIXCondClassCollection eCondClass = new NORRITIXCondClassCollection();
				
				eCondClass.Add(new NORRITIXCondClassData(" "));				
				eCondClass.Add(new NORRITIXCondClassData("100"));				
				eCondClass.Add(new NORRITIXCondClassData("133"));

				return eCondClass;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
			
			/// <summary>
			/// A wrapper holding "100.0" or " 100" returns -1 because only exact text matches.
			/// </summary>
			public int FindCondClass(NORRITIXCondClassData obj)
			{
				foreach(NORRITIXCondClassData dObj in this)
				{
					if(dObj.NORRITIXCondClass == obj.NORRITIXCondClass)
					{
						return IndexOf(dObj);
					}
				}
				return -1;
			}
		}
		
		/// <summary>
		/// Holds one ArcGIS conductor class string.
		/// </summary>
		public class ArcGISCondClassData{
			
			string _arcGisCondClass;
			
			public ArcGISCondClassData(string val){
				_arcGisCondClass = val;
			}

			[Browsable(true)]
			public string ArcGISCondClass
			{
				get{return _arcGisCondClass;}
				set{_arcGisCondClass = value;}
			}

		}

		/// <summary>
		/// Wrapper whose text FindCondClass compares.
		/// </summary>
		public class NORRITIXCondClassData{
			string _norritixCondClass;
						
			public NORRITIXCondClassData(string val){
				_norritixCondClass = val;
			}

			[Browsable(true)]
			public string NORRITIXCondClass
			{
				get{return _norritixCondClass;}
				set{_norritixCondClass = value;}
			}

		}
		#endregion Gis Cond Class structs
		
		#region Gis Cond Installation structs
		
		/// <summary>
		/// String list of conductor installation keys built from a Hashtable.
		/// </summary>
		[System.Serializable]
		public class GISCondInstallationCollection: System.Collections.ArrayList 
		{
			public string this[int index]
			{
				get { return (string)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Result order follows Hashtable enumeration, so callers should not rely on positions
			/// matching the source.
			/// </summary>
			public static GISCondInstallationCollection FillDistributionCondInstallations(System.Collections.Hashtable ht)
			{
				GISCondInstallationCollection GISCondInstallation = new GISCondInstallationCollection();
				
				foreach(System.Collections.DictionaryEntry entry in ht)
				{
					GISCondInstallation.Add(entry.Key);
				}

				return GISCondInstallation;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
		}
		
		public class NORRITIXCondInstallationCollection: System.Collections.ArrayList 
		{ 
			public NORRITIXCondInstallationData this[int index]
			{
				get { return (NORRITIXCondInstallationData)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Four entries: the blank, "Magnetic", "Non-Magnetic" and "Overhead" at indices 0 to
			/// 3.
			/// </summary>
			public static NORRITIXCondInstallationCollection FillDistributionCondInstallations()
			{
				NORRITIXCondInstallationCollection eCondInstallation = new NORRITIXCondInstallationCollection();
				
				eCondInstallation.Add(new NORRITIXCondInstallationData(" "));				
				eCondInstallation.Add(new NORRITIXCondInstallationData("Magnetic"));				
				eCondInstallation.Add(new NORRITIXCondInstallationData("Non-Magnetic"));
				eCondInstallation.Add(new NORRITIXCondInstallationData("Overhead"));				
				
				return eCondInstallation;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
			
			/// <summary>
			/// "Non-Magnetic" returns 2; the hyphen and capitals must match exactly.
			/// </summary>
			public int FindCondInstallation(NORRITIXCondInstallationData obj)
			{
				foreach(NORRITIXCondInstallationData dObj in this)
				{
					if(dObj.NORRITIXCondInstallation == obj.NORRITIXCondInstallation)
					{
						return IndexOf(dObj);
					}
				}
				return -1;
			}
		}
		
		/// <summary>
		/// Mutable string holder for an ArcGIS installation value.
		/// </summary>
		public class ArcGISCondInstallationData{
			
			string _arcGisCondInstallation;

			public ArcGISCondInstallationData(string val){
				_arcGisCondInstallation = val;
			}

			[Browsable(true)]
			public string ArcGISCondInstallation
			{
				get{return _arcGisCondInstallation;}
				set{_arcGisCondInstallation = value;}
			}

		}

		/// <summary>
		/// Element type searched by FindCondInstallation.
		/// </summary>
		public class NORRITIXCondInstallationData{
			string _norritixCondInstallation;
				
			public NORRITIXCondInstallationData(string val){
				_norritixCondInstallation = val;
			}

			[Browsable(true)]
			public string NORRITIXCondInstallation
			{
				get{return _norritixCondInstallation;}
				set{_norritixCondInstallation = value;}
			}

		}
		#endregion Gis Cond Installation structs
		
		#region Gis Cond Material structs
		
		/// <summary>
		/// String list of conductor material keys from a Hashtable.
		/// </summary>
		[System.Serializable]
		public class GISCondMaterialCollection: System.Collections.ArrayList 
		{
			public string this[int index]
			{
				get { return (string)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Copies only the keys of the given table; values are dropped.
			/// </summary>
			public static GISCondMaterialCollection FillDistributionCondMaterials(System.Collections.Hashtable ht)
			{
				GISCondMaterialCollection GISCondMaterial = new GISCondMaterialCollection();
				
				foreach(System.Collections.DictionaryEntry entry in ht)
				{
					GISCondMaterial.Add(entry.Key);
				}
				
				return GISCondMaterial;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
		}
		
		public class NORRITIXCondMaterialCollection: System.Collections.ArrayList 
		{ 
			public NORRITIXCondMaterialData this[int index]
			{
				get { return (NORRITIXCondMaterialData)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Three entries: the blank at 0, "CU" at 1, "AL" at 2. "AL" also appears in the
			/// conductor type list, but as a separate instance of a different type, so each list is
			/// searched only through its own Find method.
			/// </summary>
			public static NORRITIXCondMaterialCollection FillDistributionCondMaterials()
			{
				NORRITIXCondMaterialCollection eCondMaterial = new NORRITIXCondMaterialCollection();
				
				eCondMaterial.Add(new NORRITIXCondMaterialData(" "));				
				eCondMaterial.Add(new NORRITIXCondMaterialData("CU"));				
				eCondMaterial.Add(new NORRITIXCondMaterialData("AL"));
				
				return eCondMaterial;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
			
			/// <summary>
			/// "CU" returns 1, and "Cu" returns -1 because the comparison is case-sensitive.
			/// </summary>
			public int FindCondMaterial(NORRITIXCondMaterialData obj)
			{
				foreach(NORRITIXCondMaterialData dObj in this)
				{
					if(dObj.NORRITIXCondMaterial == obj.NORRITIXCondMaterial)
					{
						return IndexOf(dObj);
					}
				}
				return -1;
			}
		}
		
		/// <summary>
		/// Single mutable string for an ArcGIS conductor material.
		/// </summary>
		public class ArcGISCondMaterialData{
			
			string _arcGisCondMaterial;

			public ArcGISCondMaterialData(string val){
				_arcGisCondMaterial = val;
			}

			[Browsable(true)]
			public string ArcGISCondMaterial
			{
				get{return _arcGisCondMaterial;}
				set{_arcGisCondMaterial = value;}
			}

		}

		/// <summary>
		/// Wrapper whose text FindCondMaterial compares.
		/// </summary>
		public class NORRITIXCondMaterialData{
			string _norritixCondMaterial;
						
			public NORRITIXCondMaterialData(string val){
				_norritixCondMaterial = val;
			}

			[Browsable(true)]
			public string NORRITIXCondMaterial
			{
				get{return _norritixCondMaterial;}
				set{_norritixCondMaterial = value;}
			}

		}
		#endregion Gis Cond Material structs
		
		#region Gis Cond Frequency structs
		
		/// <summary>
		/// String list of frequency keys from a Hashtable.
		/// </summary>
		[System.Serializable]
		public class GISCondFrequencyCollection: System.Collections.ArrayList 
		{
			public string this[int index]
			{
				get { return (string)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Keys are cast to string only when read back through the indexer, not when added
			/// here.
			/// </summary>
			public static GISCondFrequencyCollection FillDistributionCondFrequencies(System.Collections.Hashtable ht)
			{
				GISCondFrequencyCollection GISCondFrequency = new GISCondFrequencyCollection();
				
				foreach(System.Collections.DictionaryEntry entry in ht)
				{
					GISCondFrequency.Add(entry.Key);
				}

				return GISCondFrequency;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
		}
		
		public class NORRITIXCondFrequencyCollection: System.Collections.ArrayList 
		{ 
			public NORRITIXCondFrequencyData this[int index]
			{
				get { return (NORRITIXCondFrequencyData)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Three entries: the blank at 0, "50" at 1, "60" at 2, held as text.
			/// </summary>
			public static NORRITIXCondFrequencyCollection FillDistributionCondFrequencies()
			{
				NORRITIXCondFrequencyCollection eCondFrequency = new NORRITIXCondFrequencyCollection();
				
				eCondFrequency.Add(new NORRITIXCondFrequencyData(" "));				
				eCondFrequency.Add(new NORRITIXCondFrequencyData("50"));				
				eCondFrequency.Add(new NORRITIXCondFrequencyData("60"));

				return eCondFrequency;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
			
			/// <summary>
			/// A wrapper holding "60" returns 2, while "60.0" or "60Hz" returns -1.
			/// </summary>
			public int FindCondFrequency(NORRITIXCondFrequencyData obj)
			{
				foreach(NORRITIXCondFrequencyData dObj in this)
				{
					if(dObj.NORRITIXCondFrequency == obj.NORRITIXCondFrequency)
					{
						return IndexOf(dObj);
					}
				}
				return -1;
			}
		}
		
		/// <summary>
		/// Holds one ArcGIS frequency string without parsing it.
		/// </summary>
		public class ArcGISCondFrequencyData{

			string _arcGisCondFrequency;
			
			public ArcGISCondFrequencyData(string val){
				_arcGisCondFrequency = val;
			}

			[Browsable(true)]
			public string ArcGISCondFrequency
			{
				get{return _arcGisCondFrequency;}
				set{_arcGisCondFrequency = value;}
			}

		}

		/// <summary>
		/// Element type searched by FindCondFrequency.
		/// </summary>
		public class NORRITIXCondFrequencyData{
			string _norritixCondFrequency;
			
			public NORRITIXCondFrequencyData(string val){
				_norritixCondFrequency = val;
			}

			[Browsable(true)]
			public string NORRITIXCondFrequency
			{
				get{return _norritixCondFrequency;}
				set{_norritixCondFrequency = value;}
			}

		}
		#endregion Gis Cond Frequency structs
		
		#region Gis XFMR Ground Config structs
		
		/// <summary>
		/// String list of transformer ground configuration keys from a Hashtable.
		/// </summary>
		[System.Serializable]
		public class GISXFMRGroundConfigCollection: System.Collections.ArrayList 
		{
			public string this[int index]
			{
				get { return (string)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Keys only, in Hashtable enumeration order; a null table throws on enumeration.
			/// </summary>
			public static GISXFMRGroundConfigCollection FillDistributionXFMRGroundConfigs(System.Collections.Hashtable ht)
			{
				GISXFMRGroundConfigCollection GISXFMRGroundConfig = new GISXFMRGroundConfigCollection();

				foreach(System.Collections.DictionaryEntry entry in ht)
				{
					GISXFMRGroundConfig.Add(entry.Key);
				}

				return GISXFMRGroundConfig;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
		}
		
		/// <summary>
		/// Uses the ETAP prefix instead of NORRITIX but follows the same fixed-list and text-lookup
		/// pattern as the other typed collections.
		/// </summary>
		public class ETAPXFMRGroundConfigCollection: System.Collections.ArrayList 
		{ 
			public ETAPXFMRGroundConfigData this[int index]
			{
				get { return (ETAPXFMRGroundConfigData)base[index]; }
				set { base[index] = value; }
			}
			
			/// <summary>
			/// Ten entries. Here "N/A" comes right after the blank, at index 1, unlike the line
			/// configuration list where it is last, and "SINGLE PHASE" is at 9.
			/// </summary>
			public static ETAPXFMRGroundConfigCollection FillDistributionXFMRGroundConfigs()
			{
				ETAPXFMRGroundConfigCollection eXFMRGroundConfig = new ETAPXFMRGroundConfigCollection();
				
				eXFMRGroundConfig.Add(new ETAPXFMRGroundConfigData(" "));				
				eXFMRGroundConfig.Add(new ETAPXFMRGroundConfigData("N/A"));				
				eXFMRGroundConfig.Add(new ETAPXFMRGroundConfigData("DELTA"));
				eXFMRGroundConfig.Add(new ETAPXFMRGroundConfigData("WYE OPEN"));				
				eXFMRGroundConfig.Add(new ETAPXFMRGroundConfigData("WYE SOLID"));				
				eXFMRGroundConfig.Add(new ETAPXFMRGroundConfigData("WYE RESISTOR"));				
				eXFMRGroundConfig.Add(new ETAPXFMRGroundConfigData("WYE REACTOR"));
				eXFMRGroundConfig.Add(new ETAPXFMRGroundConfigData("WYE XFMR RESISTOR"));				
				eXFMRGroundConfig.Add(new ETAPXFMRGroundConfigData("WYE XFMR REACTOR"));				
				eXFMRGroundConfig.Add(new ETAPXFMRGroundConfigData("SINGLE PHASE"));				
				
				return eXFMRGroundConfig;					
			}
			
			public override bool IsReadOnly
			{
				get { return true; }
			}
			public override bool IsFixedSize
			{
				get{ return true;}
			}	
			
			/// <summary>
			/// Upper-case text must match exactly: "WYE SOLID" returns 4 and "Wye Solid" returns
			/// -1.
			/// </summary>
			public int FindXFMRGroundConfig(ETAPXFMRGroundConfigData obj)
			{
				foreach(ETAPXFMRGroundConfigData dObj in this)
				{
					if(dObj.ETAPXFMRGroundConfig == obj.ETAPXFMRGroundConfig)
					{
						return IndexOf(dObj);
					}
				}
				return -1;
			}
		}
		
		/// <summary>
		/// Single mutable string for an ArcGIS transformer ground configuration.
		/// </summary>
		public class ArcGISXFMRGroundConfigData{
			
			string _arcGisXFMRGroundConfig;
			
			public ArcGISXFMRGroundConfigData(string val){
				_arcGisXFMRGroundConfig = val;
			}

			[Browsable(true)]
			public string ArcGISXFMRGroundConfig
			{
				get{return _arcGisXFMRGroundConfig;}
				set{_arcGisXFMRGroundConfig = value;}
			}

		}

		/// <summary>
		/// Element type of ETAPXFMRGroundConfigCollection; the field _norritixXFMRGroundConfig
		/// backs the ETAPXFMRGroundConfig property.
		/// </summary>
		public class ETAPXFMRGroundConfigData{
			string _norritixXFMRGroundConfig;
						
			public ETAPXFMRGroundConfigData(string val){
				_norritixXFMRGroundConfig = val;
			}

			[Browsable(true)]
			public string ETAPXFMRGroundConfig
			{
				get{return _norritixXFMRGroundConfig;}
				set{_norritixXFMRGroundConfig = value;}
			}

		}
	
		#endregion Gis XFMR Ground Config structs	

		#region Gis Phases Structs

		/// <summary>
		/// Private class, so it is usable only inside MapData; despite the name it is a reference
		/// type. It has no constructor that sets values, so all three codes stay null until
		/// assigned.
		/// </summary>
		private class PhasesStruct
		{
			/// <summary>
			/// grc, gpc and epc are the plain backing fields of GISRawCode, GISPhaseCode and
			/// NORRITIXPhaseCode, with no validation in the setters.
			/// </summary>
			string grc;
			string gpc;
			string epc;
			
			public string GISRawCode
			{
				get{return grc;}
				set{grc = value;}
			}
			
			public string GISPhaseCode
			{
				get{return gpc;}
				set{gpc = value;}
			}
			
			public string NORRITIXPhaseCode
			{
				get{return epc;}
				set{epc = value;}
			}
		}
		#endregion Gis Phases Structs
	}
}
