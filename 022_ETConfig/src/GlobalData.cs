using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;


namespace ETConfig
{
	#region Set of multiple configurations
	/// <summary>
	/// Class representing the full set of configurations.  One of them (named "Demo")
	/// is special in that it represents the demo configuration.
	/// </summary>
	[Serializable, XmlRoot("ConfigSet")]
	public class ConfigSet
	{
		private ArrayList configList;
		public OPCUACertificateConfig OPCUAConfig;
		public ConfigSet()
		{
			configList = new ArrayList();
			this.OPCUAConfig = new OPCUACertificateConfig();
		}

		/// <summary>
		/// Number of the data format used to store ConfigSet data.
		/// Increment this number and adjust UpdateConfigFile() below
		/// any time a change is made to the ConfigSet data structure
		/// that needs any reading/reading logic (changing from Elements
		/// to Attributes would count, but adding a new element/attribute
		/// with a default value would not).
		/// </summary>
		[XmlAttribute("fileVersion")]   // Changed from element to make it written first
		public int fileVersion = 1;

		/// <summary>
		/// Contents of the configuration list
		/// </summary>
		[XmlElement("ConfigState")]
		public ConfigState[] Items
		{
			// Returns a copy, so changing the returned array does not change the list; this is
			// also what XML serialization reads.
			get
			{
				ConfigState[] items = new ConfigState[this.configList.Count];
				this.configList.CopyTo(items);
				return items;
			}

			set
			{
				// A null assignment keeps the current list instead of clearing it.
				if (value == null) return;
				ConfigState[] items = (ConfigState[])value;
				this.configList.Clear();
				foreach (ConfigState item in items)
				    this.configList.Add(item);
			}
		}

		/// <summary>
		/// Full name of the directory containing master config files to replace local config files
		/// </summary>
		[XmlAttribute("masterConfigFileDir")]   // Changed from element to make it written first
		public string masterConfigFileDir = string.Empty;

		/// <summary>
		/// true to copy master versions of configuration data files to their local directories.  This
		/// affects "Apply", "Start" and "Restart" actions but not "Save".
		/// </summary>
		[XmlAttribute("copyMasterConfigFiles")]   // Changed from element to make it written first
		public bool copyMasterConfigFiles = false;

		/// <summary>
		/// Name of the last selected configuration
		/// </summary>
		[XmlAttribute("lastSelectedConfig")]   // Changed from element to make it written first
		public string lastSelectedConfig = string.Empty;

		/// <summary>
		/// Return list of all configuration names
		/// </summary>
		public string[] GetItemNames()
		{
			string[] items = new string[this.configList.Count];
			for (int i = 0; i < this.configList.Count; ++i)
			{
				ConfigState cs = (ConfigState)this.configList[i];
				items[i] = cs.configName;
			}
			return items;
		}

		/// <summary>
		/// Create unique list of identities in use by this set of configurations plus
		/// those that are built-in (current user, interactive user)
		/// </summary>
		public string[] GetDcomIdentityNames()
		{
			StringSet stringSet = new StringSet();
			// Built-in identities are added first so they always head the returned list.
			stringSet.AddString(DCOMSettings.LaunchingUserString);
			stringSet.AddString(DCOMSettings.InteractiveUserString);
			for (int i = 0; i < this.configList.Count; ++i)
			{
				ConfigState cs = (ConfigState)this.configList[i];
				stringSet.AddString(cs.dcom.IdentityString);
			}
			return stringSet.Array;
		}

		/// <summary>
		/// Get (and optionally create) the special Demo configuration
		/// </summary>
		public ConfigState GetDemoState(bool createIfMissing)
		{
			// An existing Demo entry has its demo settings reapplied on every call, not only when
			// it is created.
			ConfigState cs = FindByName("Demo");
			if (cs != null)
				cs.SetDemoSettings();
			else if (createIfMissing)
			{
				// Add create a demo one
				cs = new ConfigState();
				cs.configName = "Demo";
				cs.SetDemoSettings();
				// Add replaces by name, so this cannot create a second Demo.
				Add(cs);
			}
			return cs;
		}

		/// <summary>
		/// Find configuration by name
		/// </summary>
		public ConfigState FindByName(string name)
		{
			foreach (ConfigState cs in this.configList)
			{
				// Throws if name is null. Matching ignores case, so "demo" finds "Demo".
				if(name.Equals(cs.configName, StringComparison.InvariantCultureIgnoreCase))
					return cs;
			}
			return null;
		}

		/// <summary>
		/// Find configuration having the specified installation directory
		/// </summary>
		/// <param name="dir">The directory to look for</param>
		/// <param name="machine">Name of machine we're installing to.  If the
		/// matching config is active, it must be for the specified machine.</param>
		/// <returns>configuration state class for matching configuration,
		/// otherwise null if no configurations are set to this directory.</returns>
		public ConfigState FindByDir(string dir, string machine)
		{
			ConfigState foundCS = null;
			dir = StringUtils.CleanDir(dir);
			bool isUNC = dir.StartsWith(@"\\");
			foreach (ConfigState cs in this.configList)
			{
				if (cs.DirMatches(dir, machine, isUNC))
				{
					foundCS = cs;
					// The last matching entry wins unless an active one is found, which stops the
					// search; an active match is preferred over inactive ones.
					if (cs.active)
						break;
				}
			}
			return foundCS;
		}

		/// <summary>
		/// Find configuration assigned to the specified machine
		/// </summary>
		/// <param name="machine">one machine name</param>
		/// <returns>configuration state class for matching configuration,
		/// otherwise null if no configurations are set to this machine.</returns>
		public ConfigState FindByMachine(string machine)
		{
			ConfigState foundCS = null;
			foreach (ConfigState cs in this.configList)
			{
				// Throws if machine is null. Matching ignores case, and an active entry is
				// preferred as in FindByDir.
				if(machine.Equals(cs.machine, StringComparison.InvariantCultureIgnoreCase))
				{
					foundCS = cs;
					if (cs.active)
						break;
				}
			}
			return foundCS;
		}

		/// <summary>
		/// Add (or replace) a configuration in the configuration list.  Matching is done by name without regard
		/// to case.  Only one configuration can be defined with a given name.  If a configuration having
		/// the same name already exists it will be replaced.
		/// </summary>
		public bool Add(ConfigState newCs)
		{
			bool replaced = false;
			// Replacement keeps the list position of the old entry, so order in the saved file
			// does not change.
			for (int i = 0; !replaced && i < this.configList.Count; ++i)
			{
				ConfigState cs = (ConfigState)this.configList[i];
				// If name matches we just replace entry at existing index
				if (newCs.configName.Equals(cs.configName, StringComparison.InvariantCultureIgnoreCase))
				{
					this.configList[i] = newCs;
					replaced = true;
				}
			}
			if (!replaced)
				this.configList.Add(newCs);
			return replaced;
		}

		/// <summary>
		/// Remove specified configuration from the configuration list
		/// </summary>
		public bool Remove(ConfigState cs)
		{
			// Returns true even when the entry was not in the list.
			this.configList.Remove(cs);
			return true;
		}

		/// <summary>
		/// Verify the configuration set.  Returns a string which is empty if
		/// all entries are OK.  Otherwise it is an explanation of any errors found,
		/// and any non-fatal fixes applied to the set.
		/// </summary>
		public string Verify(bool checkPathForApply)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < this.configList.Count; ++i)
			{
				ConfigState cs = (ConfigState)this.configList[i];
				// Names are trimmed before the duplicate pass so " Demo" and "Demo" count as the
				// same name.
				if(cs.configName != null)
					cs.configName = cs.configName.Trim();  // In rare cases user could enter spaces and break name matching
				if (string.IsNullOrEmpty(cs.configName))
				{
					// Must have a name.  Usually a blank means a left over one from failed dialog
					cs.configName = UniqueName(null);
					sb.AppendFormat("Unnamed config now named '{0}'\r\n", cs.configName);
				}
				else
				{
					// Check that there are no other dups now or that were fixed below
					for(int j = i + 1; j < this.configList.Count; ++j)
					{
						ConfigState otherCS = (ConfigState)this.configList[j];
						// Can't have dup names with differing case
						if (cs.configName.Equals(otherCS.configName, StringComparison.InvariantCultureIgnoreCase))
						{
							// Renaming inside the outer loop means the new name is itself checked
							// when the loop reaches that entry.
							otherCS.configName = UniqueName(otherCS.configName);
							sb.AppendFormat("Duplicate config '{0}': renaming second to '{1}'\r\n", cs.configName, otherCS.configName);
						}
					}
				}
			}

			// The name pass must finish first so clash messages below quote the final, unique
			// names.
			for (int i = 0; i < this.configList.Count; ++i)
			{
				ConfigState cs = (ConfigState)this.configList[i];
				cs.Cleanup();
				// Path checks for apply are done only for active entries; inactive ones get the
				// other checks.
				cs.Verify(sb, checkPathForApply && cs.active);
				// Look for duplicate fields in sets where each entry must be unique
				if (cs.active)
				{
					for (int j = i + 1; j < this.configList.Count; ++j)
					{
						ConfigState otherCS = (ConfigState)this.configList[j];
						if (otherCS.active)
						{
							// Two active entries on one machine are reported but neither is
							// changed. Console clashes are compared only across different
							// machines, and a console number of 0 or less means unset and never
							// clashes.
							if (cs.machine.Equals(otherCS.machine, StringComparison.InvariantCultureIgnoreCase))
								sb.AppendFormat("Configs '{0}' and '{1}' are both active for machine '{2}'\r\n", cs.configName, otherCS.configName, cs.machine);
							else
							{
								// Different machine... check for conflict with each other's console and playback
								// console number assignment
								if (cs.consoleNum > 0 && cs.consoleNum == otherCS.consoleNum)
									sb.AppendFormat("Configs '{0}' and '{1}' are both set to be console {2}\r\n", cs.configName, otherCS.configName, cs.consoleNum);
								if (cs.playback.ConsoleNum > 0 && cs.playback.ConsoleNum == otherCS.playback.ConsoleNum)
									sb.AppendFormat("Configs '{0}' and '{1}' are both set to be playback console {2}\r\n", cs.configName, otherCS.configName, cs.playback.ConsoleNum);
								// Both directions are tested because each entry's console can
								// clash with the other's playback console.
								if (cs.consoleNum > 0 && cs.consoleNum == otherCS.playback.ConsoleNum)
									sb.AppendFormat("Configs'{0}' console and '{1}' playback console are both set to {2}\r\n", cs.configName, otherCS.configName, cs.consoleNum);
								if (otherCS.consoleNum > 0 && otherCS.consoleNum == cs.playback.ConsoleNum)
									sb.AppendFormat("Configs'{0}' console and '{1}' playback console are both set to {2}\r\n", otherCS.configName, cs.configName, otherCS.consoleNum);
							}
							
						}
					}
				}
			}
			
			return sb.ToString();
		}

		/// <summary>
		/// Generate a config name that is not already in use
		/// </summary>
		public string UniqueName(string baseName)
		{
			if (baseName == null) baseName = string.Empty;
			baseName = baseName.Trim();
			if (string.IsNullOrEmpty(baseName))
				baseName = "Config";
			string name = baseName;
			int number = 0;
			// If baseName had a number on the end remove it and continue numbering from it
			string bases = baseName.TrimEnd(digits);
			// A trailing number continues the count: "Station7" taken gives "Station8", and
			// "Station7" free is returned as is. TryParse fails on digit runs past Int32 range, so
			// the digits then stay in the base.
			if (baseName.Length > bases.Length && Int32.TryParse(baseName.Substring(bases.Length), out number))
				baseName = bases;
			// Lookup ignores case, so "config" taken makes "Config" try "Config1" next.
			while (null != FindByName(name))
			{
				++number;
				name = string.Format("{0}{1}", baseName, number);
			}
			return name;
		}

		private static char[] digits = "0123456789".ToCharArray();
		
		/// <summary>
		/// Examine the configuration file assocuated with the specified name and perform any changes
		/// required.  This should be called prior to loading the file (so that xml paths are the same)
		/// but we don't know if we are editing them or not.  If not, when someone attempts an operation,
		/// it will be warned and updated.  If we are editing, the file will be correctly updated when
		/// the user does either a "save" or an "apply"
		/// </summary>
		public static string UpdateConfigFile(string fileName)
		{
			string updates = string.Empty;
			try
			{
				if (File.Exists(fileName))
				{
					// Load the file to adjust for any errors
					XmlDocument doc = new XmlDocument();
					doc.Load(fileName);

					// If the config file is from an older version of ET make some adjustments
					// to remain compatible.
					XmlNode docRoot = doc.DocumentElement;
					int configFileVersion = 0;
					XmlAttribute fv = docRoot.Attributes["fileVersion"];
					// A missing or unparsable fileVersion attribute counts as version 0, so every
					// upgrade step runs on it.
					if (fv == null || !int.TryParse(fv.InnerText.Trim(), out configFileVersion))
						configFileVersion = 0;
					int origConfigFileVersion = configFileVersion;
					if (configFileVersion < 1)
					{
						// Version 1 added "false" for all Accept* values...
						string[] adrs = new string[] {
							"AcceptPrimary",
							"AcceptILS",
							"AcceptAGC",
							"AcceptITS",
							"AcceptSSM",
							"AcceptSTLF",
						};

						XmlNodeList acs = doc.GetElementsByTagName("AdvancedConsole");
						foreach (XmlNode ac in acs)
						{
							foreach (string adr in adrs)
							{
								// Version 0 files carry Accept* values as "true"/"false"; each
								// becomes "1" or "0". A missing attribute is added and set to "0".
								XmlAttribute attr = ac.Attributes[adr];
								if (attr == null)
									attr = ac.Attributes.Append(doc.CreateAttribute(adr));
								string oldString = attr.InnerText.Trim();
								string newString = "true" == oldString ? "1" : "0";
								attr.Value = newString;
							}
						}

						configFileVersion = 1;
					}

					// Update version number if it changed
					if (configFileVersion != origConfigFileVersion)
					{
						XmlAttribute version = doc.CreateAttribute("fileVersion");
						version.Value = configFileVersion.ToString();
						docRoot.Attributes.SetNamedItem(version);
						doc.Save(fileName);
						updates = string.Format("Updated '{0}' from version {1} to version {2}",
							fileName, origConfigFileVersion, configFileVersion);
					}
				}
			}
			catch (Exception ex)
			{
				updates = string.Format("Error updating config data file {0}: {1}", fileName, ex.Message);
			}
			return updates;
		}

	}
	#endregion

	#region StringUtils
	public class StringUtils
	{
		/// <summary>
		/// If a server is running on the passed directory, then return the machine.
		/// Return string.Empty otherwise.
		/// </summary>
		/// <param name="s">Directory path</param>
		/// <returns></returns>
		public static string GetMachineFromPath(string s)
		{
			string machine = string.Empty;
			if (!String.IsNullOrEmpty(s) && s.StartsWith(@"\\"))
			{
				// UNC paths will be in format \\machine\eng15\exectime\
				// We need machine name, so find the third backslash
				int index = s.IndexOf('\\', 2);
				if(index > 0)
					machine = s.Substring(2, index - 2);
			}
			return machine;
		}

		/// <summary>
		/// Make sure directory has a trailing backslash character
		/// </summary>
		public static string CleanDir(string s)
		{
			s = CleanString(s);
			if (!String.IsNullOrEmpty(s))
			{
				// Empty or null input stays empty rather than becoming a lone backslash.
				if(!s.EndsWith(@"\"))
					s += @"\";
			}
			return s;
		}

		/// <summary>
		/// Trim the passed string of whitespace.  Return an empty string
		/// if the argument is null
		/// </summary>
		public static string CleanString(string s)
		{
			if (s == null) s = string.Empty;
			else s = s.Trim();
			return s;
		}
	}

	/// <summary>
	/// Utility for creating a set of strings
	/// </summary>
	public class StringSet
	{
		ArrayList al = null;
		string[] s = null;
		static char[] splitChars = new char[]{';', ','};
		public StringSet() { }
		public string[] Array
		{
			get
			{
				// The array is cached and rebuilt only after AddString changes the list.
				if (s == null)
				{
					if (al == null)
						al = new ArrayList();
					s = (string[])al.ToArray(typeof(string));
				}
				return s;
			}
		}

		/// <summary>
		/// Assign a string that is semi-colon or comma delimited.  Blows away
		/// the current string array, if any.
		/// </summary>
		/// <param name="s"></param>
		public void AssignString(string s)
		{
			// Throws on null input. Empty pieces from adjacent delimiters are kept, and
			// AddString's duplicate check does not apply to them.
			this.s = s.Split(splitChars);
			al = new ArrayList(this.s);
		}

		/// <summary>
		/// Add a new string to the end of the set, unless it already exists
		/// </summary>
		public void AddString(string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				if (al == null)
					al = new ArrayList();
				// Matching is case-sensitive, unlike config names.
				if (!al.Contains(value))
				{
					al.Add(value);
					s = null;
				}
			}
		}
	}
	#endregion

}
