/*
 * Models a project exchange document as XML: root attributes, a PROJECTINFO element, and sections
 * for components, layout, connections, dumpsters and devices. XmlSerializer reads and writes it,
 * and several short attributes are written only after they have been assigned. A written file
 * reaches another window by sending its quoted path through WM_COPYDATA to the handle stored in
 * WinHandle. The usual order is CreateNorritixXml, then set WinHandle, then call
 * SendDataToNorritix with the .xml path that was actually written. MapData fills device properties
 * by reflection from parallel column-name and value lists, PDETest builds a sample document in
 * memory, and ProjectInfo holds the project attributes.
 */
using System;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace TalviRix
{


	/// <summary>
	/// The empty namespace makes the root element a plain &lt;PDE&gt; with no namespace.
	/// </summary>
	[XmlRoot("PDE", Namespace = "")]
	public class PDE
	{

		//FLAT
		private short flat;
		/// <summary>
		/// Becomes true on any assignment through Flat, including the one XmlSerializer makes when
		/// it reads the attribute, and is never reset. So an attribute read from a file is written
		/// back out. partialExportedSet, mergeSet and layoutFlagSet work the same way.
		/// </summary>
		private bool flatSet;
		//PROJECT NAME
		private string projectName;

		//PARTIAL
		private short partialExported;
		private bool partialExportedSet;
		//MERGE

		private short merge;
		private bool mergeSet;
		//PROJECT GUID
		private Guid projectGUID;
		//SPEL GUID
		private string SPELGUID;
		//PLANT NAME
		private string plantName;

		private string honorSpelGuid;
		private string thirdPartyGuid;
		private string honorThirdPartyGuid;
		/// <summary>
		/// Has no companion flag, so IgnoreMoves is always written, as "0" when it was never
		/// assigned.
		/// </summary>
		private short ignoreMoves;
		
		private ProjectInfo projectInfo;
		/// <summary>
		/// After a load with Flat == 1, layOut and components refer to the same object.
		/// </summary>
		private LayOut components;
		private LayOut layOut;
		private LayOut dumpSter;
		private Connections connections;
		private LibLayOut devices;

		//LAYOUT
		private short layoutFlag;
		private bool layoutFlagSet;

		private string pdeClient;
		private string pdeDisplayLog;
		private string pdeDumpster;
		private string pdeLog;
		private string pdeLogAppend;
		private string pdeLogFooter1;
		private string pdeLogFooter2;
		private string pdeLogFooter3;
		private string pdeLogFooter4;
		private string pdeLogHeader1;
		private string pdeLogHeader2;
		private string pdeLogHeader3;
		private string pdeLogHeader4;
		private string pdeVersion;

		/// <summary>
		/// Because Xmlns carries XmlNamespaceDeclarations, the serializer fills it with the
		/// namespace declarations found on the root element when reading, and emits them when
		/// writing.
		/// </summary>
		private XmlSerializerNamespaces xmlns;

		/// <summary>
		/// Target window for SendDataToNorritix. It is zero until WinHandle is assigned.
		/// </summary>
		private IntPtr m_WinHandle;
		/// <summary>
		/// The standard Win32 message that hands a block of bytes to another process's window
		/// through a COPYDATASTRUCT.
		/// </summary>
		private const int WM_COPYDATA = 74;
		/// <summary>
		/// Sent in the dwData field of the copy-data block as a tag for the receiver, not as the
		/// message id itself.
		/// </summary>
		private const int WM_OTI_PDEIMPORT = 0x0C5E; //3166;

        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces Xmlns
        {
            get
            {
                return xmlns;
            }
            set
            {
                xmlns = value;
            }
        }
        #region Public Properties

		[XmlAttribute("Flat")]
		public short Flat
		{
			get
			{
				return flat;
			}
			set
			{
				flatSet = true;
				flat = value;
			}
		}

		/// <summary>
		/// XmlSerializer looks up ShouldSerialize plus the property name and drops the attribute
		/// when this returns false. A fresh PDE writes no Flat attribute, but after Flat = 0 it
		/// writes Flat="0".
		/// </summary>
		public bool ShouldSerializeFlat()
		{
			return flatSet;
		}

		[XmlAttribute("Layout")]
		public short Layout
		{
			get
			{
				return layoutFlag;
			}
			set
			{
				layoutFlagSet = true;
				layoutFlag = value;
			}
		}

		public bool ShouldSerializeLayout()
		{
			return layoutFlagSet;
		}

		[XmlAttribute("ProjectName")]
		public string ProjectName
		{
			get
			{
				return projectName;
			}
			set
			{
				projectName = value;
			}
		}

		[XmlAttribute("PartialExported")]
		public short PartialExported
		{
			get
			{
				return partialExported;
			}
			set
			{
				partialExportedSet = true;
				partialExported = value;
			}
		}

		public bool ShouldSerializePartialExported()
		{
			return partialExportedSet;
		}

		[XmlAttribute("Merge")]
		public short Merge
		{
			get
			{
				return merge;
			}
			set
			{
				mergeSet = true;
				merge = value;
			}
		}

		[XmlAttribute("IgnoreMoves")]
		public short IgnoreMoves
		{
			get
			{
				return ignoreMoves;
			}
			set
			{
				ignoreMoves = value;
			}
		}

		public bool ShouldSerializeMerge()
		{
			return mergeSet;
		}

		[XmlIgnore]
		public Guid ProjectGUID
		{
			get
			{
				return projectGUID;
			}
			set
			{
				projectGUID = value;
			}
		}

		/// <summary>
		/// Only this property carries the ProjectGUID attribute, because ProjectGUID is XmlIgnore.
		/// Both properties read and write the same projectGUID field.
		/// </summary>
		[XmlAttribute(AttributeName = "ProjectGUID")]
		public Guid CheckGuid
		{
			get
			{
				return projectGUID;
			}
			set
			{
				// A Guid read from XML passes through ValidateGUIDValue as its string form before
				// it is stored.
				projectGUID = ValidateGUIDValue(value.ToString());
			}
		}


        /// <summary>
        /// Accepts any text Guid.TryParse accepts, with or without braces or hyphens. Null, empty
        /// and unparsable input, such as "not-a-guid", all return the same fallback Guid instead of
        /// throwing.
        /// </summary>
        public Guid ValidateGUIDValue(String guid)
        {
            if (String.IsNullOrEmpty(guid))
            {
                return new Guid("{00000000-0000-0000-0000-000000000000}");
            }

            Guid gg;
            bool result = Guid.TryParse(guid, out gg);

            if (result)
            {
                return gg;
            }
            else
            {
                return new Guid("{00000000-0000-0000-0000-000000000000}");
            }
        }
		[XmlAttribute("SpelGUID")]
		public string SpelGuid
		{
			get
			{
				return SPELGUID;
			}
			set
			{
				SPELGUID = value;
			}
		}

		[XmlAttribute("PlantName")]
		public string PlantName
		{
			get
			{
				return plantName;
			}
			set
			{
				plantName = value;
			}
		}

		[XmlElement("PROJECTINFO")]
		public ProjectInfo ProjectInfo
		{
			get
			{
				return projectInfo;
			}
			set
			{
				projectInfo = value;
			}
		}

		[XmlElement("COMPONENTS")]
		public LayOut Components
		{
			get
			{
				return components;
			}
			set
			{
				components = value;
			}
		}

		[XmlElement("LAYOUT")]
		public LayOut LayOut
		{
			get
			{
				return layOut;
			}
			set
			{
				layOut = value;
			}
		}

		[XmlElement("CONNECTIONS")]
		public Connections Connections
		{
			get
			{
				return connections;
			}
			set
			{
				connections = value;
			}
		}

		[XmlElement("DUMPSTERS")]
		public LayOut DumpSter
		{
			get
			{
				return dumpSter;
			}
			set
			{
				dumpSter = value;
			}
		}

		[XmlElement("Devices")]
		public LibLayOut Devices
		{
			get
			{
				return devices;
			}
			set
			{
				devices = value;
			}
		}

		[XmlAttribute("HonorSpelGUID")]
		public string HonorSpelGuid
		{
			set
			{
				honorSpelGuid = value;
			}
			get
			{
				return honorSpelGuid;
			}
		}

		[XmlAttribute("HonorThirdPartyGUID")]
		public string HonorThirdPartyGuid
		{
			set
			{
				honorThirdPartyGuid = value;
			}
			get
			{
				return honorThirdPartyGuid;
			}
		}

		[XmlAttribute("ThirdPartyGUID")]
		public string ThirdPartyGUID
		{
			set
			{
				thirdPartyGuid = value;
			}
			get
			{
				return thirdPartyGuid;
			}
		}


		#endregion

		#region Pde debug properties for debugging from the NORRITIX Start GUI
		/// <summary>
		/// With DefaultValue(null), the serializer skips this attribute while it holds null. The
		/// Pde* strings below are stored and returned without any checks.
		/// </summary>
		[XmlAttribute("PdeClient"), DefaultValue(null)]
		public string PdeClient
		{
			set
			{
				pdeClient = value;
			}
			get
			{
				return pdeClient;
			}
		}
		[XmlAttribute("PdeDisplayLog"), DefaultValue(null)]
		public string PdeDisplayLog
		{
			set
			{
				pdeDisplayLog = value;
			}
			get
			{
				return pdeDisplayLog;
			}
		}
		[XmlAttribute("PdeDumpster"), DefaultValue(null)]
		public string PdeDumpster
		{
			set
			{
				pdeDumpster = value;
			}
			get
			{
				return pdeDumpster;
			}
		}
		[XmlAttribute("PdeLog"), DefaultValue(null)]
		public string PdeLog
		{
			set
			{
				pdeLog = value;
			}
			get
			{
				return pdeLog;
			}
		}
		[XmlAttribute("PdeLogAppend"), DefaultValue(null)]
		public string PdeLogAppend
		{
			set
			{
				pdeLogAppend = value;
			}
			get
			{
				return pdeLogAppend;
			}
		}
		[XmlAttribute("PdeLogFooter1"), DefaultValue(null)]
		public string PdeLogFooter1
		{
			set
			{
				pdeLogFooter1 = value;
			}
			get
			{
				return pdeLogFooter1;
			}
		}
		[XmlAttribute("PdeLogFooter2"), DefaultValue(null)]
		public string PdeLogFooter2
		{
			set
			{
				pdeLogFooter2 = value;
			}
			get
			{
				return pdeLogFooter2;
			}
		}
		[XmlAttribute("PdeLogFooter3"), DefaultValue(null)]
		public string PdeLogFooter3
		{
			set
			{
				pdeLogFooter3 = value;
			}
			get
			{
				return pdeLogFooter3;
			}
		}
		[XmlAttribute("PdeLogFooter4"), DefaultValue(null)]
		public string PdeLogFooter4
		{
			set
			{
				pdeLogFooter4 = value;
			}
			get
			{
				return pdeLogFooter4;
			}
		}
		[XmlAttribute("PdeLogHeader1"), DefaultValue(null)]
		public string PdeLogHeader1
		{
			set
			{
				pdeLogHeader1 = value;
			}
			get
			{
				return pdeLogHeader1;
			}
		}
		[XmlAttribute("PdeLogHeader2"), DefaultValue(null)]
		public string PdeLogHeader2
		{
			set
			{
				pdeLogHeader2 = value;
			}
			get
			{
				return pdeLogHeader2;
			}
		}
		[XmlAttribute("PdeLogHeader3"), DefaultValue(null)]
		public string PdeLogHeader3
		{
			set
			{
				pdeLogHeader3 = value;
			}
			get
			{
				return pdeLogHeader3;
			}
		}
		[XmlAttribute("PdeLogHeader4"), DefaultValue(null)]
		public string PdeLogHeader4
		{
			set
			{
				pdeLogHeader4 = value;
			}
			get
			{
				return pdeLogHeader4;
			}
		}
		[XmlAttribute("PdeVersion"), DefaultValue(null)]
		public string PdeVersion
		{
			set
			{
				pdeVersion = value;
			}
			get
			{
				return pdeVersion;
			}
		}
		#endregion

        /// <summary>
        /// Creates LayOut, Components, Connections and ProjectInfo but not DumpSter or Devices,
        /// which stay null unless assigned or read. XmlSerializer uses this constructor, so when a
        /// file lacks one of the first four elements, the empty object created here remains.
        /// </summary>
        public PDE()
		{
			layOut = new LayOut();
			components = new LayOut();
			connections = new Connections();
			projectInfo = new ProjectInfo();
		}

        private void Test()
        {

        }
		/// <summary>
		/// Returns a newly read PDE and leaves this instance unchanged. Any failure, such as a
		/// missing file or malformed XML, shows a message box and returns null.
		/// </summary>
		public PDE LoadNorritixXml(string path)
		{
			PDE pde = null;
			var xserial = new XmlSerializer(typeof(PDE));
            StreamReader streamReader = null;
			try
			{
				streamReader = new StreamReader(path);
				pde = (PDE)xserial.Deserialize(streamReader);

				// Handle Flat type
				if (pde.Flat == 1)
				{
					// Fills LayOut from COMPONENTS, so both properties then reference one object.
					// Edits made through LayOut appear in Components, and saving writes the same
					// content under both elements.
					pde.LayOut = pde.Components;
				}

			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Read PDE XML file fails");
			}
			finally
			{
				xserial = null;
				// streamReader is still null when the StreamReader constructor threw, for example
				// on a missing file.
				if (streamReader != null)
				{
					streamReader.Close();
				}
				
			}

			return pde;
		}

		/// <summary>
		/// Forces the extension to .xml, so "plant.pde" and "plant" both become "plant.xml", and
		/// overwrites any existing file. Returns false on any exception, so a caller passing the
		/// path on to SendDataToNorritix must use the changed name.
		/// </summary>
		public bool CreateNorritixXml(string path)
		{
			try
			{
				path = System.IO.Path.ChangeExtension(path, ".xml");
				var xserial = new XmlSerializer(typeof(PDE));
				StreamWriter streamWriter = new StreamWriter(path);

				// Create an XmlSerializerNamespaces object.
				XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
				// Add an empty namespace to remove defaults
				ns.Add(string.Empty, string.Empty);

				// Passing ns keeps XmlSerializer from adding the xsi and xsd declarations it
				// otherwise writes on the root element.
				xserial.Serialize(streamWriter, this, ns);
				streamWriter.Close();

				xserial = null;
				ns = null;
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// SendMessage is synchronous: it returns only after the receiving window has handled the
		/// message, while the unmanaged blocks it points to are still allocated.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

		[XmlIgnore]
		public int WinHandle
		{
			get
			{
				// IntPtr.ToInt32 throws OverflowException in a 64-bit process when the handle does
				// not fit in an int.
				return m_WinHandle.ToInt32();
			}
			set
			{
				m_WinHandle = new IntPtr(value);
			}
		}

		/// <summary>
		/// Mirrors the Win32 COPYDATASTRUCT fields in the same order. A C# struct uses sequential
		/// layout by default, so StructureToPtr writes them in that order with platform padding.
		/// </summary>
		public struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			public int cbData;
			public IntPtr lpData;
		}

		/// <summary>
		/// Sends only the file's path, not its contents. WinHandle must already name the receiving
		/// window, and the file must exist or nothing is sent.
		/// </summary>
		public void SendDataToNorritix(bool showMsg, string dataPath)
		{


			if (System.IO.File.Exists(dataPath) == false)
			{
				System.Windows.Forms.MessageBox.Show("Exchange Failed. XML File Not Found", "NORRITIX Data Exchange", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return;
			}
			string exchangeCommand = string.Empty;
			// Wraps the path in quotes and ends it with a NUL. For p.xml that gives 8 characters:
			// two quotes, five for the name, and the NUL, which cbData also counts.
			exchangeCommand = "\"" + dataPath + "\"" + "\0";

			// cbData uses the byte count rather than the string length, because a multibyte
			// encoding can need more than one byte per character.
			byte[] arrBytes = System.Text.Encoding.Default.GetBytes(exchangeCommand);
			IntPtr data1 = Marshal.AllocHGlobal(arrBytes.Length);
			Marshal.Copy(arrBytes, 0, data1, arrBytes.Length);

			COPYDATASTRUCT cds = new COPYDATASTRUCT();
			// The receiver reads this tag to tell an import request apart from other WM_COPYDATA
			// traffic.
			cds.dwData = new IntPtr(WM_OTI_PDEIMPORT);
			cds.cbData = arrBytes.Length;
			// The pointer is passed at its full width, so it holds in both 32-bit and 64-bit processes.
			cds.lpData = data1;

			// WM_COPYDATA's lParam must point to a COPYDATASTRUCT, so the struct is also copied
			// into unmanaged memory.
			IntPtr data2cds = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
			Marshal.StructureToPtr(cds, data2cds, false);

			// wParam is zero, so no sender window handle is supplied.
			SendMessage(m_WinHandle, WM_COPYDATA, IntPtr.Zero, data2cds);
			// The success box depends only on showMsg and appears once SendMessage has returned.
			if (showMsg)
				System.Windows.Forms.MessageBox.Show("Exchange successful.", "NORRITIX Data Exchange", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Copies row values onto a device by matching column names to public property names of the
		/// type named "TalviRix." + type. When savedAsAlias is true, a property's Alias name is
		/// tried first and its own name second. Columns that match no property, and values that
		/// fail to convert, are skipped silently. The element passed in is updated in place and
		/// also returned.
		/// </summary>
		public Device MapData(Device element, ArrayList ColNames, ArrayList ColVals, string type, bool savedAsAlias = false)
		{
			// Any exception not caught per property shows its stack trace. The element is then
			// returned as far as it was updated.
			try
			{
				Dictionary<string, object> propertyMap = new Dictionary<string, object>();
				int count = 0;
				// Pairs ColNames[i] with ColVals[i], and a duplicate name keeps its first value.
				// Names [A, B, A] with values [1, 2, 3] give A=1, B=2. A ColVals list shorter than
				// ColNames throws and reaches the outer catch.
				foreach (string att in ColNames)
				{
					if (!propertyMap.ContainsKey(att))
						propertyMap.Add(att, ColVals[count]);

					count++;
				}

				// Resolves the type by full name in PDE's assembly, so "Relay" becomes
				// "TalviRix.Relay". An unknown name leaves the element untouched without an error.
				// Properties come from this type but are set on element, so it must be element's
				// type or one of its bases.
				Type myType = this.GetType().Assembly.GetType("TalviRix." + type);
				
				if (myType != null)
				{
					System.Reflection.PropertyInfo[] properties = myType.GetProperties();
					Alias alias = null;

					foreach (var pro in properties)
					{
						var name = pro.Name; // property name
						alias = null;
						var attribs = pro.GetCustomAttributes(false);
						
						if (savedAsAlias)
						{
							// Only the first Alias attribute declared directly on the property
							// counts; GetCustomAttributes(false) ignores inherited ones.
							foreach(var attr in attribs)
							{
								if (attr is Alias)
								{
									alias = attr as Alias;
									break;
								} 
							}
						}

                        if (savedAsAlias && alias != null)
						{
							object val;

							// A column named by the alias wins. If its conversion fails, continue
							// skips the property's own name, which is tried only when the alias
							// name is absent from the columns.
							if (propertyMap.TryGetValue(alias.Name, out val))
							{
								try
								{
									pro.SetValue(element, GetValueConvertedToCorrectType(pro, val), null);
									continue;
								}
								catch (Exception ex) { continue; }
							}
							else if (propertyMap.TryGetValue(pro.Name, out val))
							{
								try
								{
									pro.SetValue(element, GetValueConvertedToCorrectType(pro, val), null);
								}
								catch (Exception ex) { }
							}

							alias = null;
						}
						else if (propertyMap.TryGetValue(pro.Name, out object val))
						{
							try
							{
								// Errors are swallowed per property, such as a read-only setter or
								// a FormatException, so one bad column does not stop the others.
								pro.SetValue(element, GetValueConvertedToCorrectType(pro, val), null);
							}
							catch(Exception ex) { }
							
						}
					}
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.StackTrace);
			}
			return element;
		}

		/// <summary>
		/// Converts bool and string targets directly. For bool, "True" or "false" parse but "1"
		/// throws, and the caller catches that.
		/// </summary>
		private object GetValueConvertedToCorrectType(PropertyInfo property, object value)
		{
			if (property.PropertyType == typeof(bool))
			{
				return System.Convert.ChangeType(value, property.PropertyType);
			}
			else if (property.PropertyType == typeof(string))
			{
				return System.Convert.ChangeType(value, property.PropertyType);
			}
			else
			{
				// Non-string values such as numbers reach the checks below in their string form.
				// The original object is converted unless the V branch replaces it.
				string s = System.Convert.ToString(value);

				// Strips a unit suffix such as "13.8 kV" down to "13.8" before numeric conversion.
				// Without a space, the value is cut at its first letter instead.
				if (s.ToUpper().Contains("V"))
				{
					// The V check ignores case. "13.8 kV" is cut at its space to "13.8". "480V"
					// has no space, so it is cut at index 3, its first letter, giving "480".
					int indx = s.IndexOf(' ');
					if (indx < 0)
						indx = Array.FindIndex(s.ToCharArray(), char.IsLetter);
					s = s.Substring(0, indx);
					value = s;
				}

				// A blank cell, or a cut that leaves nothing such as " kV", becomes int 0, which
				// ChangeType turns into the target type, for example 0.0 for double.
				if (value.Equals(""))
				{
					value = 0;
				}

				// Strings are parsed with the current culture's number format. A target type that
				// does not implement IConvertible throws, and the caller catches that.
				return System.Convert.ChangeType(value, property.PropertyType);
			}
		}
	}

	/// <summary>
	/// Builds a sample PDE in memory; Main is its entry point.
	/// </summary>
	public class PDETest
	{
		private PDE pde;
		public PDE PDE
		{
			set
			{
				pde = value;
			}
			get
			{
				return pde;
			}
		}
		/// <summary>
		/// The fixed seed 13 gives the same IID sequence on every run. Random.Next never returns a
		/// negative value, so the uint cast keeps it unchanged.
		/// </summary>
		private Random random = new Random(13);

		public PDETest()
		{
			pde = new PDE();
		}



		/// <summary>
		/// InitLayoutDev adds to the LayOut object created by the PDE constructor.
		/// </summary>
		public void CreateSampleData()
		{
			InitPDEAttribs();
			InitProjInfo();
			InitLayoutDev();
		}


		private void InitPDEAttribs()
		{
			// Assigning 0 still sets the flags, so Flat, PartialExported and Merge are written as
			// "0". ProjectGUID sets the same field that serializes as ProjectGUID through
			// CheckGuid.
			pde.ProjectName = "Test Project";
			pde.ProjectGUID = new Guid();
			pde.Flat = 0;
			pde.PartialExported = 0;
			pde.Merge = 0;

		}

		private void InitProjInfo()
		{
			// Replaces the constructor's ProjectInfo. The later Standard and UnitSystem
			// assignments set their flags, so both attributes are written.
			pde.ProjectInfo = new ProjectInfo();
			pde.ProjectInfo.ProjectTitle = "Example";
			pde.ProjectInfo.Location = string.Empty;
			// The date text follows the current culture's short date pattern.
			pde.ProjectInfo.Date = DateTime.Today.ToShortDateString();
			pde.ProjectInfo.Engineer = string.Empty;
			pde.ProjectInfo.Revision = "Base";
			pde.ProjectInfo.Standard = 0;
			pde.ProjectInfo.Frequency = "60.0";
			pde.ProjectInfo.UnitSystem = 1;
			pde.ProjectInfo.Config = "Normal";
		}

		private void InitLayoutDev()
		{
			// Adds one relay, one current transformer and one potential transformer to the layout
			// lists.
			pde.LayOut.RelayList.Add(CreateRELAYDevs());
			pde.LayOut.CurrentTransformerList.Add(CreateCTDevs());
			pde.LayOut.PotentialTransformerList.Add(CreatePTDevs());
		}

		/// <summary>
		/// Each Create helper returns one device with a fixed ID and the next IID from the shared
		/// seeded generator.
		/// </summary>
		private PotentialTransformer CreatePTDevs()
		{
			PotentialTransformer pt = new PotentialTransformer();
			pt.ID = "Potential Transformer 1";
			pt.IID = (uint)random.Next();

			return pt;
		}

		private CurrentTransformer CreateCTDevs()
		{
			CurrentTransformer ct = new CurrentTransformer();
			ct.ID = "Current Transformer 1";
			ct.IID = (uint)random.Next();

			return ct;
		}

		private Relay CreateRELAYDevs()
		{
			Relay ptr = new Relay();
			ptr.ID = "Relay 1";
			ptr.IID = (uint)random.Next();

			return ptr;
		}

		private Cable CreateCABLEDevs()
		{
			Cable cbl = new Cable();
			cbl.ID = "Cable 1";
			cbl.IID = (uint)random.Next();

			return cbl;
		}
		private Utility CreateUtilityDevs()
		{
			Utility util = new Utility();
			util.ID = "Utility 1";
			util.IID = (uint)random.Next();

			return util;
		}

		private SynchronousGenerator CreateSynchronousGeneratorDevs()
		{
			SynchronousGenerator synGen = new SynchronousGenerator();
			synGen.ID = "SynchronousGenerator 1";
			synGen.IID = (uint)random.Next();

			return synGen;
		}

		private Battery CreateBatteryDevs()
		{
			Battery bat = new Battery();
			bat.ID = "Battery 1";
			bat.IID = (uint)random.Next();

			return bat;
		}

		private Recloser CreateRecloserDevs()
		{
			Recloser rcl = new Recloser();
			rcl.ID = "LowVoltageCircuitBreaker 1";
			rcl.IID = (uint)random.Next();

			return rcl;
		}

		private LowVoltageCircuitBreaker CreateLVCBDevs()
		{
			LowVoltageCircuitBreaker lvcbr = new LowVoltageCircuitBreaker();
			lvcbr.ID = "LowVoltageCircuitBreaker 1";
			lvcbr.IID = (uint)random.Next();

			return lvcbr;
		}

		private HighVoltageCircuitBreaker CreateHVCBDevs()
		{
			HighVoltageCircuitBreaker hvcbr = new HighVoltageCircuitBreaker();
			hvcbr.ID = "HighVoltageCircuitBreaker 1";

			hvcbr.IID = (uint)random.Next();

			return hvcbr;
		}

		private Fuse CreateFuseDevs()
		{
			Fuse fus = new Fuse();
			fus.ID = "Charger 1";
			fus.IID = (uint)random.Next();

			return fus;
		}

		private BusDuct CreateBusDuctDevs()
		{
			BusDuct bsd = new BusDuct();
			bsd.ID = "BusDuct 1";
			bsd.IID = (uint)random.Next();

			return bsd;
		}


		private Charger CreateChargerDevs()
		{
			Charger chrgr = new Charger();
			chrgr.ID = "Charger 1";
			chrgr.IID = (uint)random.Next();

			return chrgr;
		}

		private DCConverter CreateDCConverterDevs()
		{
			DCConverter dcc = new DCConverter();
			dcc.ID = "DCConverter 1";
			dcc.IID = (uint)random.Next();

			return dcc;
		}

		private Impedance CreateImpedanceDevs()
		{
			Impedance ict = new Impedance();
			ict.ID = "Impedance 1";
			ict.IID = (uint)random.Next();

			return ict;
		}

		private Inverter CreateInverterDevs()
		{
			Inverter inv = new Inverter();
			inv.ID = "Inverter 1";
			inv.IID = (uint)random.Next();

			return inv;
		}

		private Reactor CreateReactorDevs()
		{
			Reactor rct = new Reactor();
			rct.ID = "Reactor 1";
			rct.IID = (uint)random.Next();


			return rct;
		}

		private Transformer3W CreateTrans3wDevs()
		{
			Transformer3W t3w = new Transformer3W();
			t3w.ID = "Transformer3W 1";
			t3w.IID = (uint)random.Next();

			return t3w;
		}

		private Transformer2W CreateTrans2wDevs()
		{
			Transformer2W t2w = new Transformer2W();
			t2w.ID = "Transformer2W 1";
			t2w.IID = (uint)random.Next();

			return t2w;
		}

		private Bus CreateBusDevs()
		{
			Bus bus = new Bus();
			bus.ID = "Bus1";
			bus.IID = (uint)random.Next();

			return bus;
		}

		private UPS CreateUPSDevs()
		{
			UPS ups = new UPS();
			ups.ID = "UPS1";
			ups.IID = (uint)random.Next();
			// Only the UPS sample also gets a CommentText.
			ups.CommentText = "This is UPS1";

			return ups;
		}


		/// <summary>
		/// Builds the sample data and stops; nothing is saved or sent.
		/// </summary>
		public static void Main()
		{
			PDETest pde = new PDETest();
			pde.CreateSampleData();
		}


	}






	/// <summary>
	/// Maps to the attributes of the PROJECTINFO element. Standard and UnitSystem follow the same
	/// assigned-flag rule as PDE's short attributes.
	/// </summary>
	public class ProjectInfo
	{
		private string projectTitle;
		private string location;
		private string date;
		private string engineer;
		private string revision;
		private short standard;
		private bool standardSet;
		private string frequency;
		private short unitSystem;
		private bool unitSystemSet;
		private string config;

		[XmlAttribute("ProjectTitle"), DefaultValue(null)]
		public string ProjectTitle
		{
			get
			{
				return projectTitle;
			}
			set
			{
				projectTitle = value;
			}
		}

		[XmlAttribute("Location"), DefaultValue(null)]
		public string Location
		{
			get
			{
				return location;
			}
			set
			{
				location = value;
			}
		}
		[XmlAttribute("Date"), DefaultValue(null)]
		public string Date
		{
			get
			{
				return date;
			}
			set
			{
				date = value;
			}
		}
		[XmlAttribute("Engineer"), DefaultValue(null)]
		public string Engineer
		{
			get
			{
				return engineer;
			}
			set
			{
				engineer = value;
			}
		}
		[XmlAttribute("Revision"), DefaultValue(null)]
		public string Revision
		{
			get
			{
				return revision;
			}
			set
			{
				revision = value;
			}
		}
		/// <summary>
		/// A short never equals null, so whether Standard is written depends on
		/// ShouldSerializeStandard.
		/// </summary>
		[XmlAttribute("Standard"), DefaultValue(null)]
		public short Standard
		{
			get
			{
				return standard;
			}
			set
			{
				standardSet = true;
				standard = value;
			}
		}

		public bool ShouldSerializeStandard()
		{
			return standardSet;
		}

		[XmlAttribute("Frequency"), DefaultValue(null)]
		public string Frequency
		{
			get
			{
				return frequency;
			}
			set
			{
				frequency = value;
			}
		}

		[XmlAttribute("UnitSystem")]
		public short UnitSystem
		{
			get
			{
				return unitSystem;
			}
			set
			{
				unitSystemSet = true;
				unitSystem = value;
			}
		}

		public bool ShouldSerializeUnitSystem()
		{
			return unitSystemSet;
		}

		[XmlAttribute("Config"), DefaultValue(null)]
		public string Config
		{
			get
			{
				return config;
			}
			set
			{
				config = value;
			}
		}


		public ProjectInfo()
		{
			// Starting from an empty string means a ProjectInfo never given a Date still writes
			// Date="", because DefaultValue(null) skips only null.
			date = string.Empty;
		}
	}
}
