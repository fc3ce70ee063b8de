/*
 * Declares property-only contracts for protective devices: a base identity, rating fields, an SKM
 * device record, a PTW mapping record and a trip unit. INorritixTripDev inherits eight section
 * interfaces, so any trip-unit class must implement every long-time, short-time, instantaneous,
 * ground and MCP member alongside its own identity fields. Each section pairs a bool flag with
 * string settings, and every setting is held as text, so callers parse the values themselves.
 */
using System.Collections.Generic;
using DraleLix;
namespace VelneNia
{
    #region ProtDevInterfaces
    #region IETAPProtDevBase
    /// <summary>
    /// DeviceID here and in ISkmProtDevice has the same name and type, so one public property on a
    /// class that implements both interfaces satisfies both.
    /// </summary>
    public interface INorritixProtDevBase
    {
        string DeviceID { get; set; }
        string Mfr { get; set; }
        string Model { get; set; }
    }
    #endregion
    #region INorritixProtDev
    public interface INorritixProtDev
    {
        string Std { get; set; }
        string Acdc { get; set; }
        string size { get; set; }
        string KV { get; set; }
        string Interuptin { get; set; }
        string TccID { get; set; }
    }
    #endregion
    #region ISkmProtDevice
    /// <summary>
    /// Holds an SKM function name, a ProtFunction value and an int IndexID; nothing in the contract
    /// ties FunctionName to ProtFunction, so implementers keep the two consistent.
    /// </summary>
    public interface ISkmProtDevice
    {
        string FunctionName { get; set; }
        string DeviceID { get; set; }
        ProtFunction ProtFunction { get; set; }
        int IndexID { get; set; }
    }
    #endregion
    #region IPTWProtDevice
    public interface IPTWProtDevice
    {
        string PtwDevID { get; set; }
        string PtwDevName { get; set; }
        string PtwMfr { get; set; }
        string PtwModel { get; set; }
        string PtwFunction { get; set; }
    }
    #endregion
    #region INorritixTripDev
    /// <summary>
    /// The members of the eight inherited interfaces become members of this type, so code holding
    /// an INorritixTripDev reaches IsSSTLT or MCPTripDevTripMag directly, without a cast.
    /// </summary>
    public interface INorritixTripDev : ITripLTSST, ITripSTSST, ITripINSTNSST, ITripGrdSST,
                                   ITripLTEM, ITripSTEM, ITripINSTNEM, ITripMagMCP
    {
        string TripDevType { get; set; }
        string TripMfr { get; set; }
        string TripModel { get; set; }
        string TripID { get; set; }
        string TripRatingPlug { get; set; }
        string TripFunction { get; set; }
    }
    #endregion
    #region ITripLTSST
    public interface ITripLTSST
    {
        bool IsSSTLT { get; set; }
        string SSTLTPKup { get; set; }
        string SSTLTBand { get; set; }
    }
    #endregion
    #region ITripSTSST
    /// <summary>
    /// The short-time sections, here and in ITripSTEM, add an L2T string to the pickup and band
    /// strings the other sections carry.
    /// </summary>
    public interface ITripSTSST
    {
        bool IsSSTST { get; set; }
        string SSTSTPKup { get; set; }
        string SSTSTBand { get; set; }
        string SSTSTL2T { get; set; }
    }
    #endregion
    #region ITripINSTNSST
    public interface ITripINSTNSST
    {
        bool IsSSTINSTN { get; set; }
        string SSTINSTNPKup { get; set; }
        string SSTINSTNBand { get; set; }
    }
    #endregion
    #region ITripGrdSST
    public interface ITripGrdSST
    {
        bool IsSSTGrd { get; set; }
        string SSTGrdPKup { get; set; }
        string SSTGrdBand { get; set; }
    }
    #endregion
    #region ITripLTEM
    public interface ITripLTEM
    {
        bool IsEMLT { get; set; }
        string EMLTPKup { get; set; }
        string EMLTBand { get; set; }
    }
    #endregion
    #region ITripSTEM
    public interface ITripSTEM
    {
        bool IsEMST { get; set; }
        string EMSTPKup { get; set; }
        string EMSTBand { get; set; }
        string EMSTL2T { get; set; }
    }
    #endregion        
    #region ITripINSTNEM
    public interface ITripINSTNEM
    {
        bool IsEMINSTN { get; set; }
        string EMINSTNPKup { get; set; }
        string EMINSTNBand { get; set; }
    }
    #endregion
    #region ITripMagMCP
    /// <summary>
    /// Unlike the other sections, the MCP one holds a magnetic trip and its range instead of a
    /// pickup and a band.
    /// </summary>
    public interface ITripMagMCP
    {
        bool IsMCPMag { get; set; }
        string MCPTripDevTripMag { get; set; }
        string MCPTripDevTripRangeMag { get; set; }
    }
    #endregion
    #region ITripThermalTM
    /// <summary>
    /// Neither thermal-magnetic interface is inherited by INorritixTripDev.
    /// </summary>
    public interface ITripThermalTM
    {
        bool IsTMThermal { get; set; }
        string TMTripDevTripThermal { get; set; }
    }
    #endregion
    #region ITripMagTM
    public interface ITripMagTM
    {
        bool IsTMMag { get; set; }
        string TMTripDevTripMag { get; set; }
    }
    #endregion ITripMagTM
    #endregion ProtDevInterfaces
}
