// Stand-in of the ArcGIS host runtime (ArcObjects), which can't be had here: a plain in-memory
// geodatabase (feature classes, rows, fields, subtypes, coded-value domains), point/polyline
// geometry and a geometric network, with only the members that the callers use. The runtime
// binds, but no licence is ever granted.
using System;
using System.Collections.Generic;

namespace ESRI.ArcGIS
{
    public enum ProductCode { Engine, Desktop, Server, EngineOrDesktop }

    public static class RuntimeManager
    {
        public static bool Bind(ProductCode product)
        {
            return true;
        }
    }
}

namespace ESRI.ArcGIS.esriSystem
{
    public enum esriLicenseProductCode
    {
        esriLicenseProductCodeEngine = 10, esriLicenseProductCodeBasic = 40,
        esriLicenseProductCodeStandard = 50, esriLicenseProductCodeAdvanced = 60
    }

    public enum esriLicenseExtensionCode { esriLicenseExtensionCode3DAnalyst = 9, esriLicenseExtensionCodeSpatialAnalyst = 10 }

    public enum esriLicenseStatus
    {
        esriLicenseAvailable = 10, esriLicenseNotLicensed = 20, esriLicenseUnavailable = 30,
        esriLicenseFailure = 40, esriLicenseAlreadyInitialized = 50, esriLicenseNotInitialized = 60,
        esriLicenseCheckedOut = 70, esriLicenseCheckedIn = 80
    }

    public interface IAoInitialize
    {
        esriLicenseStatus IsProductCodeAvailable(esriLicenseProductCode productCode);
        esriLicenseStatus Initialize(esriLicenseProductCode productCode);
        esriLicenseStatus IsExtensionCodeAvailable(esriLicenseProductCode productCode, esriLicenseExtensionCode extensionCode);
        esriLicenseStatus CheckOutExtension(esriLicenseExtensionCode extensionCode);
        esriLicenseStatus CheckInExtension(esriLicenseExtensionCode extensionCode);
        esriLicenseProductCode InitializedProduct();
        void Shutdown();
    }

    /// <summary>No licence server here: every product and extension is refused.</summary>
    public class AoInitializeClass : IAoInitialize
    {
        public esriLicenseStatus IsProductCodeAvailable(esriLicenseProductCode productCode) { return esriLicenseStatus.esriLicenseNotLicensed; }
        public esriLicenseStatus Initialize(esriLicenseProductCode productCode) { return esriLicenseStatus.esriLicenseNotLicensed; }
        public esriLicenseStatus IsExtensionCodeAvailable(esriLicenseProductCode productCode, esriLicenseExtensionCode extensionCode) { return esriLicenseStatus.esriLicenseNotLicensed; }
        public esriLicenseStatus CheckOutExtension(esriLicenseExtensionCode extensionCode) { return esriLicenseStatus.esriLicenseNotLicensed; }
        public esriLicenseStatus CheckInExtension(esriLicenseExtensionCode extensionCode) { return esriLicenseStatus.esriLicenseNotInitialized; }
        public esriLicenseProductCode InitializedProduct() { return 0; }
        public void Shutdown() { }
    }

    public interface IUID { object Value { get; set; } }
    public interface UID : IUID { }
    public class UIDClass : UID { public object Value { get; set; } }

    public interface IArray
    {
        int Count { get; }
        object get_Element(int index);
        void Add(object unk);
    }

    public class ArrayClass : IArray
    {
        private readonly List<object> m_items = new List<object>();
        public int Count { get { return m_items.Count; } }
        public object get_Element(int index) { return m_items[index]; }
        public void Add(object unk) { m_items.Add(unk); }
    }
}
