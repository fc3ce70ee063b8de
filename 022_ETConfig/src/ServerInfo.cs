/*
 * Holds one server entry as XML attributes under a ServerInfo root; the constructor applies
 * defaults through Clear, CopyValuesFrom overwrites every field from another instance, and
 * CleanStrings passes each string field through StringUtils.CleanString.
 */
using System;
using System.Xml.Serialization;

namespace ETConfig
{
	[Serializable, XmlRoot("ServerInfo")]
	public class ServerInfo
	{
		[XmlAttribute("exists")]
		public bool exists;
		[XmlAttribute("pmServerMachine")]
		public string pmServerMachine;
		[XmlAttribute("snapshot")]
		public string snapshotDB;
		[XmlAttribute("interchange")]
		public string interchangeDB;

		public ServerInfo()
		{
			Clear();
		}

		/// <summary>
		/// src must not be null, since every field is read from it.
		/// </summary>
		public void CopyValuesFrom(ServerInfo src)
		{
			exists = src.exists;
			pmServerMachine = src.pmServerMachine;
			snapshotDB = src.snapshotDB;
			interchangeDB = src.interchangeDB;
		}

		public void Clear()
		{
			// A cleared entry still counts as existing; only the strings are emptied.
			exists = true;
			pmServerMachine = string.Empty;
			snapshotDB = string.Empty;
			interchangeDB = string.Empty;
		}

		public void CleanStrings()
		{
			pmServerMachine = StringUtils.CleanString(pmServerMachine);
			snapshotDB = StringUtils.CleanString(snapshotDB);
			interchangeDB = StringUtils.CleanString(interchangeDB);
		}
	}
}
