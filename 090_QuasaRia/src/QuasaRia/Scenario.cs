/*
 * Holds one scenario's settings in the shape that XmlSerializer reads and writes. Each public
 * field maps to an XML attribute or element, and every value is a string, including the yes/no
 * flags. Fields missing from the file keep the defaults given here. The two path methods convert
 * the same five file path fields between relative and absolute form through StudyFileManager.
 */
using System;
using FenbeRex;
using System.Xml.Serialization; // For the Serialization and De-serialization functions
using System.IO; // For the Serialization and De-serialization functions

namespace QuasaRia
{
    /// <summary>
    /// XmlSerializer fills the public fields. Any field that has no XML attribute is serialized
    /// under its own name.
    /// </summary>
    [Serializable]
    [XmlRoot("Scenario")]
    public class Scenario
    {
        /// <summary>
        /// ScenarioSet matches this ID with case-sensitive invariant-culture comparison, so "Case1"
        /// and "case1" are different scenarios.
        /// </summary>
        [XmlAttribute("ID")]
        public string ID = string.Empty;
        /// <summary>
        /// The flags are stored as strings such as "Yes" and "No" rather than bools, so whatever
        /// text the file holds is read and written back unchanged.
        /// </summary>
        [XmlAttribute("Executable")]
        public string Executable = "Yes";
        [XmlAttribute("ForceSave")]
        public string ForceSave = "Yes";
        /* background for execution off*/ //R150123
        [XmlAttribute("background")]
        public string background = "No";

        /// <summary>
        /// The default is four literal characters, a backslash and n twice, not two newline
        /// characters.
        /// </summary>
        [XmlElement("ToolTip")]
        public string ToolTip = "\\n" + "\\n";    // For two lines

        [XmlElement("System")]
        public string System = string.Empty;

        [XmlElement("Presentation")]
        public string Presentation = string.Empty;

        [XmlElement("Mode")]
        public string Mode = string.Empty;

        [XmlElement("Config")]
        public string Config = string.Empty;

        [XmlElement("StudyCase")]
        public string StudyCase = string.Empty;

        [XmlElement("Revision")]
        public string Revision = string.Empty;

        [XmlElement("Output")]
        public string Output = string.Empty;

        [XmlElement("ActionTool")]
        public string ActionTool = string.Empty;

        [XmlElement("Comments")]
        public string Comments = string.Empty;

        [XmlElement("Compare")]
        public string Compare = string.Empty;

        [XmlElement("NewFilePath")]
        public string NewFilePath = string.Empty;

        [XmlElement("Compare_benchmark")]
        public string Compare_benchmark = string.Empty;             //C140916_02

        [XmlElement("InstructionFilePath")]
        public string InstructionFilePath = string.Empty;

        [XmlElement("UseETAPDefaultLibrary")]
        public string UseETAPDefaultLibrary = string.Empty;     // Will DB use the ETAP Installation Directory's library?

        [XmlElement("Compare_deviationReportFile")]
        public string Compare_deviationReportFile = string.Empty;

        [XmlElement("Compare_globalSummaryFile")]
        public string Compare_globalSummaryFile = string.Empty;

        [XmlElement("Compare_skipRecordsThatPass")]
        public string Compare_skipRecordsThatPass = string.Empty;

        [XmlElement("Compare_percentDev")]
        public string Compare_percentDev = string.Empty;

        [XmlElement("Compare_skipProjInfo")]
        public string Compare_skipProjInfo = string.Empty;

        [XmlElement("Compare_remarks")]
        public string Compare_remarks = string.Empty;

        [XmlElement("Compare_commandLine")]
        public string Compare_commandLine = string.Empty;

        [XmlElement("Compare_skipDates")]
        public string Compare_skipDates = string.Empty;

        [XmlElement("Compare_autoOpen")]
        public string Compare_autoOpen = string.Empty;

        [XmlElement("IniSettings")]
        public string IniSettings = string.Empty;

        [XmlElement("GetOnlineData")]
        public string GetOnlineData = string.Empty;

        [XmlElement("WhatIfCommands")]
        public string WhatIfCommands = string.Empty;

        /// <summary>
        /// The XML element name differs from the field name, so the file uses IsComparePlot.
        /// </summary>
        [XmlElement("IsComparePlot")]       // "Yes" or "No" indicate whether a plot Difference report out generated    [IsPlotCompare]
        public string Compare_IsPlot = string.Empty;

        [XmlElement("PlotCompareOutput")]   // Filename for the plot difference report output file    [PlotDiffOutput]
        public string Compare_PlotOutput = string.Empty;

        [XmlElement("MaxPlotDiff")]
        public string Compare_MaxPlotDiff = string.Empty;

        [XmlElement("TotalPlotDiff")]
        public string Compare_TotalPlotDiff = string.Empty;



        /// <summary>
        /// Only these five path fields are converted. Output, Compare_PlotOutput and the other
        /// fields keep whatever form they already have.
        /// </summary>
        public void MakePathsRelative(string projPath)
        {
            NewFilePath = FenbeRex.StudyFileManager.MakeRelativePath(NewFilePath, projPath);
            Compare_benchmark = FenbeRex.StudyFileManager.MakeRelativePath(Compare_benchmark, projPath);
            InstructionFilePath = FenbeRex.StudyFileManager.MakeRelativePath(InstructionFilePath, projPath);
            Compare_deviationReportFile = FenbeRex.StudyFileManager.MakeRelativePath(Compare_deviationReportFile, projPath);
            Compare_globalSummaryFile = FenbeRex.StudyFileManager.MakeRelativePath(Compare_globalSummaryFile, projPath);
        }

        public void MakePathsAbsolute(string projPath)
        {
            NewFilePath = FenbeRex.StudyFileManager.ResolvePath(NewFilePath, projPath);
            Compare_benchmark = FenbeRex.StudyFileManager.ResolvePath(Compare_benchmark, projPath);
            InstructionFilePath = FenbeRex.StudyFileManager.ResolvePath(InstructionFilePath, projPath);
            Compare_deviationReportFile = FenbeRex.StudyFileManager.ResolvePath(Compare_deviationReportFile, projPath);
            Compare_globalSummaryFile = FenbeRex.StudyFileManager.ResolvePath(Compare_globalSummaryFile, projPath);
        }
    }
}
