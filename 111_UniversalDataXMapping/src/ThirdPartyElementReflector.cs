using GarneBex;
using CalneTor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Schema;
using System.Xml.Serialization;
using SPELFieldMapDefaults;
using System.Windows.Forms;


namespace Universal_DataX_Mapping
{
	public class ThirdPartyElementReflector
	{
		public ThirdPartyElementReflector()
		{

		}

		/// <summary>
		/// Reads the field-map defaults XML into a list of distinct third-party element names
		/// (WSorTable3P) and, per element, its distinct Field3P names. Both outputs are created
		/// before any work, so callers get empty collections rather than null when reading fails.
		/// </summary>
		public void ReadFieldMapDefaultXML(string path, out List<string> spelElements, out Dictionary<string, List<string>> spelProps)
		{
			spelElements = new List<string>();
			spelProps = new Dictionary<string, List<string>>();
			StreamReader sr = null;
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(SPELFieldMapDefaults.dataroot));
				sr = new StreamReader(path);
				SPELFieldMapDefaults.dataroot item = (SPELFieldMapDefaults.dataroot)serializer.Deserialize(sr);
				foreach(SPELFieldMapDefaults.FieldMap_Defaults fd in item.FieldMap_Defaults)
				{
					string key = fd.WSorTable3P;
					// Rows repeat the same element once per field, so membership is checked to
					// keep each element name once, in first-seen order.
					if(!spelElements.Contains(fd.WSorTable3P))
					{
						spelElements.Add(key);
					}
					// A row with no Field3P still registers its element above, but adds no
					// property entry, so an element may appear in spelElements with no key in
					// spelProps.
					if(fd.Field3P != null)
					{
						if(!spelProps.ContainsKey(fd.WSorTable3P))
						{
							List<string> list = new List<string>();
							list.Add(fd.Field3P);
							spelProps.Add(key, list);
						}
						else
						{
							List<string> list = spelProps[key];
							if(!list.Contains(fd.Field3P)) list.Add(fd.Field3P);
						}
					}
				}
			}
			catch (Exception e)
			{
				CustomMessageBox custMsgBox = new CustomMessageBox();
				custMsgBox.ShowCustomDialog(CustomMsgEnum.Other, string.Empty, null);
			}
			finally
			{
				// Closing in finally releases the file handle on both the success and error paths.
				if(sr != null) sr.Close();
			}
		}

		/// <summary>
		/// Lists the element names declared on MultiSpeak.Items whose class resolves in the
		/// CalneTor assembly and is concrete.
		/// </summary>
		public List<string> MultiSpeak_GetElements()
		{
			List<string> msElements = new List<string>();
			MultiSpeak ms = new MultiSpeak();
			PropertyInfo items = typeof(MultiSpeak).GetProperty("Items");
			XmlElementAttribute[] xattrs = (XmlElementAttribute[]) Attribute.GetCustomAttributes(items, typeof(XmlElementAttribute));
			foreach(XmlElementAttribute f in xattrs)
			{
				if(f.ElementName.Length == 0)
				{
					continue;
				}
				// This lookup uses the bare element name as the full type name, so it only
				// succeeds for types declared with no namespace.
				if(typeof(MultiSpeak).Assembly.GetType(f.ElementName) == null)
				{
					continue;
				}
				// The assembly-qualified name is needed because Type.GetType with a bare name
				// searches only the calling assembly and mscorlib.
				string className = f.ElementName + ", CalneTor, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
				Type type = Type.GetType(className);
				if(type != null)
				{
					// Abstract types are skipped so the list matches what MultiSpeak_GetProps can
					// instantiate.
					if(type.IsAbstract)
					{
						continue;
					}
					msElements.Add(f.ElementName);
				}
			}
			return msElements;
		}

		/// <summary>
		/// Builds element name to property-name list for each concrete MultiSpeak item type, by
		/// creating an instance and reading its properties through Helper.PropList.
		/// </summary>
		public Dictionary<string, List<string>> MultiSpeak_GetProps()
		{
			Dictionary<string, List<string>> propElements = new Dictionary<string, List<string>>();
			List<string> propList = new List<string>();
			MultiSpeak ms = new MultiSpeak();
			PropertyInfo items = typeof(MultiSpeak).GetProperty("Items");
			XmlElementAttribute[] xattrs = (XmlElementAttribute[]) Attribute.GetCustomAttributes(items, typeof(XmlElementAttribute));
			foreach(XmlElementAttribute f in xattrs)
			{
				// Per-item try keeps one type whose constructor throws from aborting the whole
				// scan; the failure is only written to the console and that element is left out.
				try
				{
					string className = f.ElementName + ", CalneTor, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
					Type type = Type.GetType(className);
					if(type == null)
					{
						continue;
					}
					if(type.IsAbstract)
					{
						continue;
					}
					object obj = Activator.CreateInstance(type);
					if(obj != null)
					{
						PropertyInfo[] infos = type.GetProperties();
						Dictionary<string, string> kvp = Helper.PropList<object>(obj);
						List<string> props = new List<string>();
						foreach(KeyValuePair<string, string> k in kvp) props.Add(k.Key);
						// When two attributes share an element name, the first one kept wins.
						if(!propElements.ContainsKey(f.ElementName)) propElements.Add(f.ElementName, props);
					}
				}
				catch(Exception e)
				{
					Console.WriteLine(e.Message);
				}
			}
			return propElements;
		}

		public List<string> SmartPlant_GetElements()
		{
			List<string> spElements;
			try
			{
				Dictionary<string, List<string>> spProps;
				// ReadFieldMapDefaultXML handles its own errors, so this catch only matters if
				// something escapes it; either way the caller gets a list, never null.
				ReadFieldMapDefaultXML(Helper.ETAPDir + "\\FieldMap_Defaults.xml", out spElements, out spProps);
			}
			catch
			{
				return new List<string>();
			}
			
			return spElements;
		}

		public Dictionary<string, List<string>> SmartPlant_GetProps()
		{
			List<string> spElements;
			Dictionary<string, List<string>> spProps;
			try
			{
				// The file is parsed again here rather than shared with SmartPlant_GetElements, so
				// each call reads the file once.
				ReadFieldMapDefaultXML(Helper.ETAPDir + "\\FieldMap_Defaults.xml", out spElements, out spProps);
			}
			catch
			{
				return new Dictionary<string, List<string>>();
			}

			return spProps;
		}

		/// <summary>
		/// CIM element names come from the XmlElement attribute on each HashSet field of CIM, which
		/// assumes that attribute is the first custom attribute on the field.
		/// </summary>
		public List<string> CIM_GetElements()
		{
			List<string> cimElements = new List<string>();
			CIM cimmap = new CIM();
			Type type = cimmap.GetType();
			FieldInfo[] myFields = type.GetFields();
			foreach (FieldInfo fi in myFields)
			{
				if (fi.FieldType.Name.Equals("HashSet`1"))
				{
					object[] attrs = fi.GetCustomAttributes(false);
					cimElements.Add(((XmlElementAttribute)attrs[0]).ElementName);
				}
			}

			return cimElements;
		}

		/// <summary>
		/// For each HashSet field of CIM, instantiates the set's element type from the GarneBex
		/// assembly and maps its short name to its property names.
		/// </summary>
		public static Dictionary<string, List<string>> CIM_GetProps()
		{
			Dictionary<string,List<string>> cimProps = new Dictionary<string, List<string>>();
			CIM cimmap = new CIM();
			Type type = cimmap.GetType();
			FieldInfo[] myFields = type.GetFields();
			List<string> listNames = new List<string>();
			foreach (FieldInfo fi in myFields)
			{
				if (fi.FieldType.Name.Equals("HashSet`1"))
				{
					Type[] listType = fi.FieldType.GetGenericArguments();
					string listName = listType[0].FullName;
					listNames.Add(listName);
				}
			}
			foreach(string s in listNames)
			{
				string property = s + ", GarneBex, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
				Type elementType = Type.GetType(property);
				object objType = Activator.CreateInstance(elementType);
				Dictionary<string, string> kvp = Helper.PropList<object>(objType);

				// The short name is the text after the first "Lordelin"; for a type named
				// "X.LordelinBreaker" the key becomes "Breaker". If "Lordelin" is absent, IndexOf
				// gives -1 and the whole name from index 7 is used.
				int oti = s.IndexOf("Lordelin");
				string eName = s.Substring(oti+8);
				List<string> propList = new List<string>();
				foreach(KeyValuePair<string, string> k in kvp) propList.Add(k.Key);
				// Duplicate short names keep the first property list.
				if(!cimProps.ContainsKey(eName)) cimProps.Add(eName, propList);
			}
			return cimProps;
		}
	}
}
