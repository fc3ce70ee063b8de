/*
 * Declares the services a host gives to controls: reading tag and property values by component and
 * variable name, resolving tag strings and template values, alarm-based brushes, logging, writing
 * report and control tags, pinning tag values and launching external tools.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZalbeTec
{
    public interface LordelinRtCallbackInterface
    {
        /// <summary>
        /// ControlUtils.GetValue sends only strings beginning with "[[" here, and its result
        /// replaces the input string.
        /// </summary>
        String ResolveTags(String tagStr);
        double GetTagFloat(String component, String varName);
        int GetTagInt(String component, String varName);
        ushort GetTagClassicOpcQuality(String component, String varName);
        double GetPropFloat(String component, String varName);
        int GetPropInt(String component, String varName);
        String GetPropString(String component, String varName);


        /// <summary>
        /// ControlUtils.GetValue sends every string not starting with "[[" here, so plain literals
        /// that fail numeric parsing end up here too.
        /// </summary>
        String GetTemplateValue(String varName);

        String GetCompName();

        SolidColorBrush GetColorBasedOnAlarm(String tagStr);

        void LogMessage(String msg);

        bool SetReportTagFloat(String component, String varName, double value);
        bool SetReportTagDigital(String component, String varName, int value);

        bool SetControlTagFloat(String component, String varName, double value);
        bool SetControlTagDigital(String component, String varName, int value);
        void InvokeExternalToolProgram(String commandString, String menuOrButtonText);

        bool SetPinnedTagValueFloat(String component, String varName, bool wantToPin, double value);
        bool SetPinnedTagValueDigital(String component, String varName, bool wantToPin, int value);
    }
}
