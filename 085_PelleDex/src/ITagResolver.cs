using System;

namespace PelleDex
{
    /// <summary>
    /// What a real-time display asks of its host: tag and property values, template values,
    /// report/control/pinned tag writes, alarm colours and messages. RTDisplayTemplateEditor
    /// answers from its template library; OnlineForm hands each call on to its resolver.
    /// </summary>
    public interface ITagResolver
    {
        string ResolveTag(string tagType, string compName, string varName, string formatStr);
        double GetTagFloat(string component, string varName);
        int GetTagInt(string component, string varName);
        ushort GetTagClassicOpcQuality(string component, string varName);
        double GetPropFloat(string component, string varName);
        int GetPropInt(string component, string varName);
        string GetPropString(string component, string varName);
        string GetTemplateValue(string varName, string contextStr);
        string GetTemplateValue(string varName);
        void LogMessage(string message);
        bool SetReportTagFloat(string component, string varName, double value);
        bool SetReportTagDigital(string component, string varName, int value);
        bool SetControlTagFloat(string component, string varName, double value);
        bool SetControlTagDigital(string component, string varName, int value);
        bool SetPinnedTagValueFloat(string compName, string varName, bool wantToPin, double value);
        bool SetPinnedTagValueDigital(string compName, string varName, bool wantToPin, int value);
        string GetCompName();
        System.Windows.Media.SolidColorBrush GetColorBasedOnAlarm(string compName, string varName);
        void InvokeExternalToolProgram(string commandString, string menuOrButtonText);
        /// <summary>The online form tells its resolver that it has closed.</summary>
        void FormClosed(object obj);
    }
}

// The namespaces the files name for their host-side types; these types now live in PelleDex.
namespace CSDBAccess { }
namespace PelleDexInterface { }
namespace LORDELIN.Instrumentation.AdvancedDisplay { }
