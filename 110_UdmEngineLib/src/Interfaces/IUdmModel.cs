using System;
using System.Collections.Generic;
using UdmScriptEditor;

namespace UdmEngineLib.Interfaces
{
    /// <summary>
    /// Interface for UDM
    /// </summary>
    public interface IUdmModel
    {
        /// <summary>
        /// Source file for the model
        /// </summary>
        String SourceFile { get; set; }
        /// <summary>
        /// Lookup table file
        /// </summary>
        String LookupTableFile { get; set; }
        /// <summary>
        /// TypeID
        /// </summary>
        int TypeID { get; set; }
        /// <summary>
        /// A map of block ids to BlockInfos (UID,Serialized UserData). UID refers to PowerSystem.GenIDs or PowerSystem.LoadIDs
        /// </summary>
        SortedDictionary<int, Tuple<String, String>> BlockInfos { get; set; }
        /// <summary>
        /// Update the global vector with our new variables
        /// </summary>
        /// <param name="tsini">Initial TS</param>
        void UpdateGV(int tsini);

        /// <summary>
        /// BlockID to UserCode
        /// </summary>
        Dictionary<int, IUserCode> ScriptBlocks { get; set; }
        /// <summary>
        /// Contains all constant blocks
        /// </summary>
        List<UdmConstBlockCs> ConstantBlocks { get; set; }
        /// <summary>
        /// Read the UserData of every constant block and pass it to the main UDM engine lib to use
        /// </summary>
        void ReadConstBlockInputs();

        /// <summary>
        /// Scope list
        /// </summary>
        System.Collections.Generic.List<Scope> Scopes { get; set; }
        /// <summary>
        /// Get a scope by it's name
        /// </summary>
        Scope FindScopeByName(String name);
        /// <summary>
        /// Get a double array of the data for all scopes/signals
        /// </summary>
        double[] GetScopeData();
        /// <summary>
        /// Get a double of the data for a specific scope, i
        /// </summary>
        /// <param name="i">i = index</param>
        double GetScopeData(int i);
        
    }
}
