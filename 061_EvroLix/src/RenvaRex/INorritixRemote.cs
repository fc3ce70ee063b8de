namespace RenvaRex
{
    using System.ComponentModel;//for BackgroundWorker
    using System.Security;
    using System.ServiceModel;
    using System.Web;
    using RenvaRex;

    /// <summary>
    /// Operations exposed for controlling the application remotely.
    /// </summary>
    public interface INorritixRemote
    {
        /// <summary>
        /// Overloads let an element be named or given by DBID.
        /// </summary>
        bool SetConfig(string configName, string elementName, string condition);
        bool SetConfig(string configName, DBID elementDBID, string condition);
        string GetConfigInfo(string configName, string elementName);
        string GetConfigInfo(string configName, DBID elementDBID);
        bool ExecuteWizard( string norritixWizName );
        string ExecuteScenario(string scenarioName, bool getOnlineData, string whatIfCommands);
        string SetFMSRFaultElement(string edgeOrJunctionName);
        string GetEdgeInfoFromElementName(string elementName, out int phaseType);
        string ClearFaultElements();
        /// <summary>
        /// bResult reports success alongside the returned URL.
        /// </summary>
        string ResolveURL(string psAbsURL, out bool bResult );
        string[] GetScenarioNames();
    }
}
