/*
 * Services the one-line diagram host gives to graph elements. Apply overloads push element or
 * library data for each device type and are chosen at compile time by the argument's static type.
 * A loose object overload takes user curve data. Other members read and write database values by
 * DBID and tag, and resolve buses, voltages, fault currents and operating times. Further members
 * log by level and category and drive the progress bar, toolbar, zoom and property editors. Most
 * lookups return a bool or int with their results in out or ref parameters.
 */
using RenvaRex;
using System.Drawing;

namespace FenbeRex
{
    public interface IOneLineHost
    {
        /// <summary>
        /// An argument typed as CGraphElement binds here whatever its runtime type, so a more
        /// specific overload is reached only through a variable of that specific type.
        /// </summary>
        bool ApplyOLElementData(LorraTix.CGraphElement GraphElement);
        bool ApplyOLElementData(MotorStartingElement GraphElement);
        bool ApplyOLElementData(LorraTix.CMotorCurveElement GraphElement);
        bool ApplyOLElementData(LorraTix.CBus GraphElement);
        bool ApplyOLElementData(LorraTix.CDCBus GraphElement);
        bool ApplyOLElementData(LorraTix.CCableShockArrow GraphElement);
        bool ApplyOLElementData(LorraTix.CUniversalRelay GraphElement);
        bool ApplyOLElementData(LorraTix.CTransformer2w CGraphElement);
        bool ApplyOLElementData(LorraTix.InlineOLR GraphElement);
        bool ApplyOLElementData(LorraTix.CLVCB GraphElement);
        bool ApplyLibraryData(LorraTix.CFuse GraphElement);
        bool ApplyLibraryData(LorraTix.CLVSST GraphElement);
        bool ApplyLibraryData(LorraTix.CCompositeRelay GraphElement);
        bool ApplyLibraryData(LorraTix.ThermalMagneticTripElement GraphElement);
        bool ApplyLibraryData(LorraTix.ElectroMechanicalTrip GraphElement);
        bool ApplyLibraryData(LorraTix.CMVSSTtop GraphElement);
        bool ApplyLibraryData(LorraTix.CMCP GraphElement);
        bool ApplyLibraryData(LorraTix.COverloadHeater GraphElement);
        bool ApplyLibraryData(LorraTix.COverloadRelay GraphElement);
        bool ApplyLibraryData(LorraTix.CTransmissionLine GraphElement);
        /// <summary>
        /// Takes object, so an argument with no more specific ApplyLibraryData overload binds here.
        /// </summary>
        bool ApplyLibraryData(object UserCurveData);
        bool ApplyLibraryData(LorraTix.CompositeRecloserRelay GraphElement);
        bool ApplyLibraryData(LorraTix.Panel GraphElement);
        bool ApplyLibraryData(LorraTix.Panel GraphElement, int Circuit);
        bool CheckProjectLibrary();
        bool NotifyPropertyChanges(string XMLCommand);
        void DisplayPropertyEditor(RenvaRex.DBID dbid, string EditPath);
        void Select(RenvaRex.DBID dbid, bool state);
        float GetSystemFrequency();
        /// <summary>
        /// The Get...Value lookups return a bool and deliver the text through an out parameter,
        /// which every implementation must assign on every return path, including when it returns
        /// false.
        /// </summary>
        bool GetAppLocalValue(string TagName, IProjectNode Owner, out string ReturnValue);
        bool GetAppDefaultValue(string TagName, out string ReturnValue);
        bool GetProjectLocalValue(string TagName, IProjectNode Owner, out string ReturnValue);
        bool GetProjectValue(string TagName, IProjectNode Owner, out string ReturnValue);
        bool GetDBValue(RenvaRex.DBID id, string TagName, IProjectNode Owner, out string ReturnValue);
        bool SetDBValue(RenvaRex.DBID id, string TagName, string NewValue);
        float GetBasekV(RenvaRex.DBID dbid);
        float GetNominalkV(RenvaRex.DBID dbid);
        float GetBusSCkV(RenvaRex.DBID dbid);
        float GetBusMinSCkV(RenvaRex.DBID dbid);
        int SCCurrentSign(RenvaRex.DBID dbid);
        double GetScaleFactor(bool bPrinting);
        void KeyPress(char Key);
        string GetPresentationName();
        string GetProjectPath();
        void CancelFunction(string FunctionName);
        void RemoveElement(RenvaRex.DBID dbid);
        void Reload();
        int OnContentsResized(Rectangle NewRectangle);
        int DevicesConnect(RenvaRex.DBID dbid1, RenvaRex.DBID dbid2);
        void Log(string Message, RenvaRex.DBID dbid, int nLevel);
        void LogInCategory(string Message, RenvaRex.DBID dbid, int nLevel, int nCategory);
        void RemoveLogCategoryEntries(RenvaRex.DBID dbid, int nCategory);
        /// <summary>
        /// Resolves a name to a DBID through a ref parameter and returns an int status, unlike
        /// IAppHost.GetDBID, which returns the DBID directly.
        /// </summary>
        int GetDBID(string Name, ref RenvaRex.DBID dbid);
        string GetSTARName();
        void SetSTARName(string Name);
        int GetGID(string PDEName, ref uint gid);
        string GetSerialNumber();
        void UpdateToolbar();
        string GetMenuHelpText(uint ID);
        int ForceZoomOut();
        void RemoveURLTokens(IProjectNode Owner);
        string[] GetAllUserCurveCategories();
        string[] GetAllUserCurveNames(string Category);
        void SaveLibraryData(object Data);
        /// <summary>
        /// Both out values must be assigned by every implementation, whatever int it returns.
        /// </summary>
        int GetSequenceFaultData(out string OutputName, out FaultStudy StudyData);
        int GetSequenceAutoShiftData(string TripName, out float Current, out float BasekV);
        /// <summary>
        /// The load DBID comes back through ref, so the caller's variable keeps its earlier value
        /// if the implementation leaves it untouched.
        /// </summary>
        void GetOLRLoad(RenvaRex.DBID CTDBID, ref RenvaRex.DBID LoadDBID);
        float GetFLA(RenvaRex.DBID LoadDBID);
        int RemoveUserCurve(string Category, string CurveName);
        /// <summary>
        /// The bus DBID for the given pin number comes back through ref, and the int is a status.
        /// </summary>
        int GetElementBusDBID(RenvaRex.DBID elementDbid, int PinNo, ref RenvaRex.DBID busDbid);
        RenvaRex.DBID[] GetBusDBIDs(RenvaRex.DBID elementDbid);
        string[] GetElementName(RenvaRex.DBID[] elementsDbids);
        string GetElementName(RenvaRex.DBID elementsDbid);
        bool IsAnyPropertyEditorOpen();
        RenvaRex.DBID GetCurrentDBID(RenvaRex.DBID ElementsDbid);
        bool IsSinglePhase(RenvaRex.DBID Dbid);
        bool IsStatusClosed(RenvaRex.DBID Dbid);
        bool IsInService(RenvaRex.DBID Dbid);
        int AddGraphElement(RenvaRex.DBID NewDBID);
        float GetOperatingTime(RenvaRex.DBID CBDBID, float SystemFrequency, int Action);
        int GetPhaseType(RenvaRex.DBID Dbid);
        void UpdateShockPdName(LorraTix.CCableShockArrow GraphElement);
        /// <summary>
        /// There are two overloads: one by upstream and faulted device DBIDs, one by a single
        /// device and pin ordinal. Both return a float current and pass the ground and ThreeI0
        /// values back through ref.
        /// </summary>
        float GetThroughFaultCurrent(RenvaRex.DBID UpstreamDeviceId, RenvaRex.DBID FaultDeviceId, ref float Grnd, ref float ThreeI0);
        float GetReferencekV(RenvaRex.DBID UpstreamDeviceId, RenvaRex.DBID FaultDeviceId, LorraTix.CoordinationFaultEnum CoordinationType);
        float GetThroughFaultCurrent(RenvaRex.DBID DeviceId, int PinOrd, ref float Grnd, ref float ThreeI0);
        float GetReferencekV(RenvaRex.DBID DeviceId, int PinOrd);
        bool IncrementProgressBar();
        void SetProgressBarRange(int rangeStart, int rangeStop, int rangeCount);
        /// <summary>
        /// Five ref parameters let the host overwrite the caller's device ID, FLA, LRC, SF and DBID
        /// in one call, and any it leaves alone keep their passed values.
        /// </summary>
        void UpdateSelectedDeviceParameter(RenvaRex.DBID theElementDBID, ref string devID, ref float devFLA, ref float devLRC, ref float devSF, ref RenvaRex.DBID devDBID);
        void UpdateIBaseAmps(LorraTix.CUniversalRelay relay, float deviceFLA);
    }
}
