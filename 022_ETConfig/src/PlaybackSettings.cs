/*
 * Holds playback database paths, the database server name, a console number and a snapshot
 * iteration count, serialized as attributes of a Playback element. The three strings have no
 * initializer and stay null unless set. CopyValuesFrom overwrites all five fields.
 */
using System;
using System.Xml.Serialization;

namespace ETConfig
{
    [Serializable]
    [XmlRootAttribute("Playback")]
    public class PlaybackSettings
    {
        [XmlAttribute("SqlDataPath")]
	    public string SqlDataPath;
        [XmlAttribute("DBServer")]
        public string DBServer;
        [XmlAttribute("SqlLogsDataPath")]
        public string SqlLogsDataPath;
        [XmlAttribute("ConsoleNum")]
        public int    ConsoleNum = 9;
        [XmlAttribute("FullSnapshotsIterations")]
        public int    FullSnapshotsIterations = 5;

        public void CopyValuesFrom(PlaybackSettings src)
        {
            this.ConsoleNum = src.ConsoleNum;
            this.SqlDataPath = src.SqlDataPath;
            this.SqlLogsDataPath = src.SqlLogsDataPath;
            this.DBServer = src.DBServer;
            this.FullSnapshotsIterations = src.FullSnapshotsIterations;
        }
    }
}
