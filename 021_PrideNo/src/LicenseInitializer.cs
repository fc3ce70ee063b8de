using System;
using System.Collections.Generic;
using ESRI.ArcGIS.esriSystem;

namespace PrideNo
{
    /// <summary>
    /// Checks out the first ArcGIS product licence that is available, in the order given, with the
    /// extensions; ShutdownApplication gives them back and ends the run.
    /// </summary>
    internal class LicenseInitializer
    {
        private readonly IAoInitialize m_AoInit = new AoInitializeClass();
        private readonly List<string> m_messages = new List<string>();

        public int EsriLicenseCode { get; private set; }
        public esriLicenseStatus ESRILicenseStatus { get; private set; }

        public bool InitializeApplication(esriLicenseProductCode[] productCodes, esriLicenseExtensionCode[] extensionLics)
        {
            ESRILicenseStatus = esriLicenseStatus.esriLicenseUnavailable;
            foreach (esriLicenseProductCode code in productCodes)
            {
                esriLicenseStatus status = m_AoInit.IsProductCodeAvailable(code);
                if (status == esriLicenseStatus.esriLicenseAvailable)
                    status = m_AoInit.Initialize(code);
                m_messages.Add(string.Format("Product {0}: {1}", code, status));
                if (status == esriLicenseStatus.esriLicenseCheckedOut)
                {
                    EsriLicenseCode = (int)code;
                    ESRILicenseStatus = status;
                    break;
                }
            }
            if (ESRILicenseStatus != esriLicenseStatus.esriLicenseCheckedOut)
                return false;
            foreach (esriLicenseExtensionCode ext in extensionLics)
            {
                esriLicenseStatus status = m_AoInit.CheckOutExtension(ext);
                m_messages.Add(string.Format("Extension {0}: {1}", ext, status));
                if (status != esriLicenseStatus.esriLicenseCheckedOut)
                    return false;
            }
            return true;
        }

        public string LicenseMessage()
        {
            return string.Join(Environment.NewLine, m_messages.ToArray());
        }

        /// <summary>Gives the licences back and ends the application.</summary>
        public void ShutdownApplication()
        {
            m_AoInit.Shutdown();
            Environment.Exit(Environment.ExitCode);
        }
    }
}
