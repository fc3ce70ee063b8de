using System.Collections;
using System.Collections.Generic;
using TormeLia;

namespace IxnoVex
{
    /// <summary>
    /// A component read from EZP.d: its record table, address and name, its connection strings and layout.
    /// </summary>
    public interface IDevice
    {
        int nTable { get; set; }
        string nAddress { get; set; }
        string nName { get; set; }
        bool nParent { get; set; }
        List<string> GetXMLConnStr();
        void RemoveXMLConnStr(int devTo);
        void AddXMlConnStr(string xmlConnString);
        void UpdateXY(int x, int y);
        void GetXY(out string x, out string y);
        int GetPins();
        string GetETXml();
    }

    /// <summary>A protective device between two components.</summary>
    public interface IProtDev : IDevice
    {
        int GetFromDev();
        int GetToDev();
    }

    public interface IOnePinDev
    {
        int GetOnePinDev();
    }

    public interface ITwoPinDev
    {
        int GetFromPinDev();
        int GetToPinDev();
    }

    public interface IThreePinDev
    {
        int GetPrimPinDev();
        int GetSecPinDev();
        int GetTerPinDev();
    }

    /// <summary>Primary grounding of a winding, set by EZFunctions.SetPrimGrounding.</summary>
    public interface IGroundingProp
    {
        int CFromConnCodePrim { get; }
        float RGndRConn1Prim { get; }
        float RGndJXConn1Prim { get; }
        string PrimConnectionButton { get; set; }
        string PrimGroundingType { get; set; }
    }

    public interface IConnection
    {
        string GetString();
        void CreateConnection(DictionaryEntry entryDict, ETConnect conn, EZPowerReader m_EZPReader);
    }

    /// <summary>Marks the protective-device auto-mappings.</summary>
    public interface IAutoMapping
    {
    }
}
