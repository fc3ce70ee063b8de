/*
 * Client-side helpers around the phone-home service. CallHome sends a message with the stored
 * account credentials to wsNorritixUtil, optionally at an overriding URL, and maps any failure to
 * -1. PingLicManager checks whether a configured host answers from an expected address.
 * EncryptData and DecryptString form a Triple DES pair whose key is derived from the static m_key.
 * MachineIdentity combines several per-machine identifiers into one hash. Each identifier class
 * yields a 16-byte MD5 hash of one machine property, computed once and cached.
 * MachineIdentifierProvider concatenates these hashes in list order so Match can compare them
 * block by block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.NetworkInformation;

using System.Security.Cryptography;
using System.Management;

namespace RenvaRex
{
    /// <summary>
    /// HomeService class used to call the phone-home service.
    /// </summary>
    public class HomeService
    {
        /// <summary>
        /// HomeService
        /// </summary>
        /// <param name="usr">server account</param>
        /// <param name="pwd">account password</param>
        /// <param name="url">phone-home service url</param>
        public HomeService(String usr, String pwd, String url)
        {
            m_usr = usr;
            m_pwd = pwd;
            m_testUrl = url;
        }

        /// <summary>
        /// HomeService
        /// </summary>
        /// <param name="usr">server account</param>
        /// <param name="pwd">account password</param>
        public HomeService(String usr, String pwd)
        {
            m_usr = usr;
            m_pwd = pwd;
            m_testUrl = null;
        }

        /// <summary>
        /// Clients will invoke this API to call home
        /// </summary>
        /// <param name="infoMsg">message</param>
        /// <param name="note">description of message</param>
        /// <returns>-1 error; 0 call succesfull</returns>
        public int CallHome(String infoMsg, String note)
        {
            int ret = -1;
            wsNorritixUtil homeService = null;

                // If the service client cannot be constructed, -1 is returned without contacting
                // the service.
                try
                {
                    //Create consumer for phone-home
                    homeService = new wsNorritixUtil();
                }
                catch (Exception)
                {
                    homeService = null;
                    return ret;
                }

                if (homeService == null)
                {
                    return ret;
                }

                // A null or empty override keeps the service client's default Url.
                if (String.IsNullOrEmpty(m_testUrl) == false)
                {
                    ///Test setting
                    homeService.Url = m_testUrl;
                }

                try
                { 
                   // The service's own return value is passed through unchanged, and any exception
                   // during the call yields -1.
                   ret = homeService.GetNorritixSetupInfo(m_usr, m_pwd, infoMsg, note);
                }
                catch (Exception)
                {
                    ret = -1;
                }

            return ret;
        }

        /// <summary>
        /// Checks whether the user is connected to the company network. Uses the fact that other parties
        /// cannot use same server.
        /// </summary>
        /// <returns>true - part of valid network; false </returns>
        public bool PingLicManager()
        {

            Ping ping = new Ping();

            PingOptions pingOptions = new PingOptions();
            pingOptions.DontFragment = true;

            // Create a buffer of 32 bytes of data to be transmitted.
            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            byte[] buffer = Encoding.ASCII.GetBytes(data);
            int timeout = 120;

            try
            {
                // The host is read from the LICMANAGER_HOST environment variable, with a built-in
                // name used when it is unset. The timeout of 120 is in milliseconds, and the
                // buffer is 32 ASCII bytes.
                PingReply reply = ping.Send(Environment.GetEnvironmentVariable("LICMANAGER_HOST") ?? "licensehost.example", timeout, buffer, pingOptions);

                // A successful reply is not enough: the replying address must be IPv4, with first
                // octet 10 and the second and third octets equal to it. Any exception from Send,
                // such as an unresolvable host, gives false.
                if (reply.Status == IPStatus.Success)
                {
                    System.Net.IPAddress ipAddr = reply.Address;
                    byte[] ipBytes = ipAddr.GetAddressBytes();

                    //10.10.10.x
                    if (ipBytes.Length == 4 && ipBytes[0] == 10 && ipBytes[0] == ipBytes[1] && ipBytes[1] == ipBytes[2])
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Encrypts passed in String using symmetric algorithm
        /// </summary>
        /// <param name="Message">String to encrypt</param>
        /// <returns>Encrypted String</returns>
        public static String EncryptData(String Message)
        {
            // The key text is m_key in the default Guid format, upper-cased. Its UTF-16 bytes are
            // MD5-hashed into the 16-byte Triple DES key, so EncryptData and DecryptString must
            // derive it identically to work together.
            String key = m_key.ToString().ToUpper();
            Byte[] Results;
            UnicodeEncoding UTF8 = new UnicodeEncoding();
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(key));

            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
            TDESAlgorithm.Key = TDESKey;
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            // The message is encoded as UTF-16 to match DecryptString's GetString. A null Message
            // throws here, before the try, instead of returning null.
            byte[] DataToEncrypt = UTF8.GetBytes(Message);
            try
            {
                ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
                Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
            }
            catch (Exception)
            {
                // Encryption failures return null; the finally block clears both providers in
                // either case.
                return null;
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }

            return Convert.ToBase64String(Results);
        }

        /// <summary>
        /// Decrypts passed in String using symmetric algorithm
        /// </summary>
        /// <param name="Message">String to decrypt</param>
        /// <returns>Decrypted string</returns>
        public static String DecryptString(String Message)
        {
            String key = m_key.ToString().ToUpper();
            Byte[] Results;
            UnicodeEncoding UTF8 = new UnicodeEncoding();
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(key));

            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
            TDESAlgorithm.Key = TDESKey;
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            // Decoding happens outside the try, so malformed Base64 throws FormatException instead
            // of returning null.
            byte[] DataToDecrypt = Convert.FromBase64String(Message);
            try
            {
                ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                // A wrong key or corrupted ciphertext normally fails the PKCS7 padding check, and
                // the catch then returns null.
                Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }

            return UTF8.GetString(Results);
        }

        /// <summary>
        /// Produces uniques machine identifier for the purpose of uniquely identifying
        /// computers that had the product installed.
        /// </summary>
        /// <returns>hashed string</returns>
        public static String MachineIdentity()
        {
            // The order of this array fixes the layout of MachineHash: machine name, then network
            // adapter, then volume, 16 bytes each and 48 bytes in all.
            var provider = new MachineIdentifierProvider(new IMachineIdentifier[]
            {
                new MachineNameIdentifier(),
                new NetworkAdapterIdentifier(),
                new VolumeInfoIdentifier()
            });

            var hashProvider = new MD5CryptoServiceProvider();
            // The 48 bytes are hashed again with MD5 and Base64-encoded, giving a 24-character
            // string.
            byte[] hashBytes = hashProvider.ComputeHash(provider.MachineHash);
            string id = Convert.ToBase64String(hashBytes);

            return id;
        }

        /// <summary>
        /// server account
        /// </summary>
        private String m_usr;

        /// <summary>
        /// account password
        /// </summary>
        private String m_pwd;

        /// <summary>
        /// optional service url override
        /// </summary>
        private String m_testUrl;

        /// <summary>
        /// Guid reprsentation of global key
        /// </summary>
        private static Guid m_key = new Guid(0x00000000, 0x0000, 0x0000, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00);
    }

    /// <summary>
    /// Provider class that can be used to uniquely identify a machine. It
    /// relies on <see cref="IMachineIdentifier"/> objects to provide identification. 
    /// Provider is extensible allowing external <see cref="IMachineIdentifier"/> engines 
    /// to be pliged in.
    /// </summary>
    class MachineIdentifierProvider : IMachineIdentifierProvider
    {
        public List<IMachineIdentifier> MachineIdentifiers { get; private set; }

        public MachineIdentifierProvider()
        {
            MachineIdentifiers = new List<IMachineIdentifier>();
        }

        public MachineIdentifierProvider(IMachineIdentifier[] machineIdentifiers)
            : this()
        {
            // Replaces the empty list from the chained constructor with a copy of the array, so
            // later changes to the array do not affect the provider.
            MachineIdentifiers = new List<IMachineIdentifier>(machineIdentifiers);
        }

        /// <summary>
        /// Reads the hash in 16-byte blocks and tests the i-th block against the i-th identifier,
        /// stopping at a short block. One matching identifier is enough, so a machine still matches
        /// if only its name, adapter or volume has changed.
        /// </summary>
        public bool Match(byte[] machineHash)
        {
            int match = 0;
            using (var stream = new System.IO.MemoryStream(machineHash))
            {
                var hash = new byte[16];
                for (int i = 0; i < this.MachineIdentifiers.Count; i++)
                {
                    if (stream.Read(hash, 0, 16) != 16)
                    {
                        break;
                    }
                    if (this.MachineIdentifiers[i].Match(hash))
                    {
                        match++;
                    }
                }
            }
            return match > 0;
        }

        public byte[] MachineHash
        {
            get
            {
                using (var stream = new System.IO.MemoryStream())
                {
                    for (int i = 0; i < this.MachineIdentifiers.Count; i++)
                    {
                        // Writes exactly 16 bytes per identifier and throws if an identifier
                        // supplies fewer; the MD5 hashes from ComputeHash are exactly 16 bytes.
                        stream.Write(this.MachineIdentifiers[i].IdentifierHash, 0, 16);
                    }
                    return stream.ToArray();
                }
            }
        }
    }

    /// <summary>
    /// Base class for <see cref="IMachineIdentifier"/>. Contains helper methods
    /// for other <see cref="IMachineIdentifier"/> implementations.
    /// </summary>
    abstract class MachineIdentifierBase : IMachineIdentifier
    {
        /// <summary>
        /// Must abstract this for derived classes. Used to lazy-load the machine identification hash.
        /// </summary>
        /// <returns></returns>
        protected abstract byte[] GetIdentifierHash();

        byte[] _IdentifierHash;

        /// <summary>
        /// Returns the IdentifierHash that is used to uniquely identify the machine from this
        /// engine's point of view
        /// </summary>
        public virtual byte[] IdentifierHash
        {
            get
            {
                // Computed on first access and cached per instance, so the machine data is read at
                // most once per identifier object; a null result would be recomputed on the next
                // access.
                if (this._IdentifierHash == null)
                {
                    this._IdentifierHash = this.GetIdentifierHash();
                }
                return this._IdentifierHash;
            }
        }

        /// <summary>
        /// Compares this engine's hash with another hash
        /// </summary>
        /// <param name="hash"></param>
        /// <returns>true if machine is a match, otherwise false</returns>
        public virtual bool Match(byte[] hash)
        {
            // The same array, including both being null, counts as a match before any null or
            // length check.
            if (ReferenceEquals(this.IdentifierHash, hash))
            {
                return true;
            }
            if (this.IdentifierHash == null || hash == null)
            {
                return false;
            }
            if (this.IdentifierHash.Length != hash.Length)
            {
                return false;
            }
            for (int i = 0; i < this.IdentifierHash.Length; i++)
            {
                if (this.IdentifierHash[i] != hash[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Convenience method used by this class and derived classes to compute
        /// MD5 hash of a string that was given.
        /// </summary>
        /// <param name="value">value to compute MD5 hash on</param>
        /// <returns>MD5 hash</returns>
        protected Byte[] ComputeHash(String value)
        {
            MD5 hash = new MD5CryptoServiceProvider();
            // ASCII encoding turns non-ASCII characters into '?', so values differing only in such
            // characters hash alike.
            Byte[] idBytes = hash.ComputeHash(Encoding.ASCII.GetBytes(value));

            return idBytes;
        }
    }

    /// <summary>
    /// Identifier based on machine's name
    /// </summary>
    class MachineNameIdentifier : MachineIdentifierBase, IMachineIdentifier
    {
        protected override byte[] GetIdentifierHash()
        {
            return this.ComputeHash(Environment.MachineName);
        }
    }
    

    /// <summary>
    /// Identifier based on information built into volume
    /// </summary>
    class VolumeInfoIdentifier : MachineIdentifierBase, IMachineIdentifier
    {
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer, UInt32 VolumeNameSize, ref UInt32 VolumeSerialNumber, ref UInt32 MaximumComponentLength, ref UInt32 FileSystemFlags, StringBuilder FileSystemNameBuffer, UInt32 FileSystemNameSize);

        protected override byte[] GetIdentifierHash()
        {
            // The fallback text is hashed when the call throws, for example when the native
            // function cannot be loaded, so every such machine gets the same hash.
            string volumeSerialNumber = "NOTFOUND";
            try
            {
                UInt32 serNum = 0;
                UInt32 maxCompLength = 0;
                StringBuilder volLabel = new StringBuilder(256); // Label
                UInt32 volFlags = 0;
                StringBuilder fsName = new StringBuilder(256); // File System Name

                // A null path selects the root of the current directory's volume. A call that
                // fails without throwing leaves serNum at 0, which is then hashed as "0".
                GetVolumeInformation(null, volLabel, (UInt32)volLabel.Capacity, ref serNum, ref maxCompLength, ref volFlags, fsName, (UInt32)fsName.Capacity);

                volumeSerialNumber = serNum.ToString();
            }
            catch
            {
            }

            return ComputeHash(volumeSerialNumber);
        }
    }

    /// <summary>
    /// Identifier based on the MAC address of the most active network adapter
    /// </summary>
    class NetworkAdapterIdentifier : MachineIdentifierBase, IMachineIdentifier
    {
        /// <summary>
        /// Filled on every hash computation; because IdentifierHash caches its result, that happens
        /// once per instance.
        /// </summary>
        System.Collections.Generic.List<String> macaddrs = new System.Collections.Generic.List<string>();

        private void GetMostActiveMacAddress()
        {

            String macAddresses = null;
            String name = null;

            foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                // Collects only adapters that are up and support IPv4, and whose upper-cased
                // description contains none of the three excluded words.
                if (nic.Supports(System.Net.NetworkInformation.NetworkInterfaceComponent.IPv4) && nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                {
                    var properties = nic.GetIPProperties();
                    var phy = nic.GetPhysicalAddress();

                    // PhysicalAddress.ToString is used only to skip adapters with no address. The
                    // stored form is rebuilt as colon-separated upper-case hex to match the WMI
                    // MacAddress format; e.g. bytes 00 1A 2B 3C 4D 5E give 00:1A:2B:3C:4D:5E.
                    macAddresses = phy.ToString();
                    if (String.IsNullOrEmpty(macAddresses) == false)
                    {
                        name = nic.Description.ToUpper();
                        if ((name.Contains("VIRTUAL") == false) && (name.Contains("VMWARE") == false) && (name.Contains("MICROSOFT") == false))
                        {
                            macAddresses = String.Empty;

                            byte[] bytes = phy.GetAddressBytes();
                            for (int i = 0; i < bytes.Length; i++)
                            {
                                macAddresses += bytes[i].ToString("X2");

                                if (i != (bytes.Length - 1))
                                {
                                    macAddresses += ":";
                                }
                            }

                            this.macaddrs.Add(macAddresses);
                        }
                    }
                }
            }
        }

        protected override byte[] GetIdentifierHash()
        {
            this.GetMostActiveMacAddress();

            String macAddress = "NOTFOUND";
            try
            {
                using (ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                using (ManagementObjectCollection moc = mc.GetInstances())
                {
                    bool foundMatch = false;
                    foreach (ManagementBaseObject mo in moc)
                    {
                        // Walks the IP-enabled WMI adapters. macAddress keeps the last one seen,
                        // and the first one found in macaddrs, compared case-insensitively, ends
                        // the search. With no collected addresses, the first IP-enabled adapter is
                        // taken at once.
                        if ((bool)mo["IPEnabled"])
                        {
                            macAddress = mo["MacAddress"].ToString();
                            if (this.macaddrs.Count <= 0)
                                break;

                            String found = String.Empty;
                            foreach (String address in this.macaddrs)
                            {
                                if (String.Compare(address, macAddress, true) == 0)
                                {
                                    found = address;
                                    break;
                                }
                            }

                            if (String.Compare(found, macAddress, true) == 0)
                            {
                                foundMatch = true;
                                break;
                            }
                        }
                    }

                    // Without a WMI match, the first collected address replaces the last WMI one.
                    // With nothing collected, the WMI address or the fallback text remains.
                    if (foundMatch == false && this.macaddrs.Count > 0)
                    {
                        macAddress = this.macaddrs[0];
                    }
                }
            }
            catch
            {
            }

            // A WMI failure leaves the fallback text, so every such machine hashes alike.
            return this.ComputeHash(macAddress);
        }
    }
}
