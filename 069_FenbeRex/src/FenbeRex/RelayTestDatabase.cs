// Relay test sets (ARTTS): what the master database, the test file writer and the reader share.
// The files are Access (Jet) databases: a new one is a copy of the default database found in the
// start folder, and every access goes through Jet OleDb with JetConnectionString.
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace FenbeRex
{
    public class RelayTestDatabase
    {
        /// <summary>Jet 4 provider; {0} is the .mdb path.</summary>
        public const string JetConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}";
        /// <summary>The ACE provider, tried when Jet 4 is not installed.</summary>
        public const string JetConnectionStringAlt = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0}";
        /// <summary>The text form of dates stored in the test files.</summary>
        public const string DateTimeMinutesFormat = "yyyy-MM-dd HH:mm";
        public const string DateTimeSecondsFormat = "yyyy-MM-dd HH:mm:ss";
        /// <summary>The default database every new master database and test file is copied from.</summary>
        public const string DefaultDatabaseName = "MasterDB.mdb";
        /// <summary>Passed to CreateRelayTestFile for a test of every level of a relay at once.</summary>
        public const bool IntegratedSecurityMode = true;

        /// <summary>The sub functions a test set knows (the fault loops of the test device).</summary>
        public enum SubFunctionMap
        {
            Unknown = -1,
            Phase = 0,
            Neutral,
            Ground,
            SensitiveGround,
            NegativeSequence,
            PositiveSequence,
        }

        static bool s_ShowErrorMessages = true;

        /// <summary>Errors are shown in a message box when set (the interactive program).</summary>
        public static bool ShowErrorMessages
        {
            get { return s_ShowErrorMessages; }
            set { s_ShowErrorMessages = value; }
        }

        /// <summary>Fault loop name of a test file → SubFunctionMap, filled by the master database.</summary>
        public static Hashtable TableCache;

        public static SubFunctionMap ToSubFunctionMap(LorraTix.URSubFunctionEnum SubFunction)
        {
            switch (SubFunction)
            {
                case LorraTix.URSubFunctionEnum.Phase:
                case LorraTix.URSubFunctionEnum.OverloadPhase:
                case LorraTix.URSubFunctionEnum.Jam:
                case LorraTix.URSubFunctionEnum.OverloadAcceleration:
                    return SubFunctionMap.Phase;
                case LorraTix.URSubFunctionEnum.Neutral:
                    return SubFunctionMap.Neutral;
                case LorraTix.URSubFunctionEnum.Ground:
                case LorraTix.URSubFunctionEnum.OverloadGround:
                    return SubFunctionMap.Ground;
                case LorraTix.URSubFunctionEnum.SensitiveGround:
                    return SubFunctionMap.SensitiveGround;
                case LorraTix.URSubFunctionEnum.NegativeSequence:
                    return SubFunctionMap.NegativeSequence;
                default:
                    return SubFunctionMap.Unknown;
            }
        }

        public static LorraTix.URSubFunctionEnum ToSubFunctionEnum(SubFunctionMap SubFunction)
        {
            switch (SubFunction)
            {
                case SubFunctionMap.Phase:
                case SubFunctionMap.PositiveSequence:
                    return LorraTix.URSubFunctionEnum.Phase;
                case SubFunctionMap.Neutral:
                    return LorraTix.URSubFunctionEnum.Neutral;
                case SubFunctionMap.Ground:
                    return LorraTix.URSubFunctionEnum.Ground;
                case SubFunctionMap.SensitiveGround:
                    return LorraTix.URSubFunctionEnum.SensitiveGround;
                case SubFunctionMap.NegativeSequence:
                    return LorraTix.URSubFunctionEnum.NegativeSequence;
                default:
                    return LorraTix.URSubFunctionEnum.Unknown;
            }
        }

        /// <summary>The default database in the start folder.</summary>
        public static string DefaultDatabasePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DefaultDatabaseName); }
        }

        /// <summary>Creates a database at Path as a copy of the default one; throws when that is missing.</summary>
        public static void CopyDefaultDatabase(string Path)
        {
            string source = DefaultDatabasePath;
            if (!File.Exists(source))
            {
                throw new FileNotFoundException(string.Format("{0} not found", source), source);
            }
            File.Copy(source, Path, true);
        }

        /// <summary>A reader of an existing test file, or null when the file is missing.</summary>
        public static RelayTestReader OpenRelayTestFile(string Path)
        {
            if (string.IsNullOrEmpty(Path) || !File.Exists(Path))
            {
                return null;
            }
            return new RelayTestReader(Path);
        }

        /// <summary>The test file of one level of a relay: "relay ID + level suffix".mdb in the
        /// project folder, created from the default database. Null without a project folder or
        /// when the copy fails.</summary>
        public static RelayTestWriter CreateRelayTestFile(ValueFormatter Owner, RelayElement Relay, string RelayLevel, string Description)
        {
            if (Owner == null || Relay == null)
            {
                return null;
            }
            string folder = Owner.GetProjectPath();
            if (string.IsNullOrEmpty(folder))
            {
                return null;
            }
            string testName = string.Format("{0}{1}", Relay.ID, RelayLevel == "-" ? string.Empty : RelayLevel);
            string fileName = Path.Combine(folder, SafeFileName(testName) + ".mdb");
            try
            {
                CopyDefaultDatabase(fileName);
            }
            catch (Exception ex)
            {
                if (ShowErrorMessages)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
                return null;
            }
            return new RelayTestWriter(fileName, testName, Relay, RelayLevel, Description);
        }

        /// <summary>One test file for every level of the relay (level "-").</summary>
        public static RelayTestWriter CreateRelayTestFile(ValueFormatter Owner, RelayElement Relay, string Description, bool AllLevels)
        {
            return CreateRelayTestFile(Owner, Relay, AllLevels ? "-" : string.Empty, Description);
        }

        static string SafeFileName(string Name)
        {
            StringBuilder sb = new StringBuilder(Name.Length);
            foreach (char c in Name)
            {
                sb.Append(Array.IndexOf(Path.GetInvalidFileNameChars(), c) >= 0 ? '_' : c);
            }
            return sb.ToString();
        }
    }
}
