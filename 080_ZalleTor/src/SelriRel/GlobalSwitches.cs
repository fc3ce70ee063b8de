using System;
using System.Collections.Generic;
#pragma warning disable CS0618


namespace SelriRel
{
    public class GlobalSwitches
    {
        /// <summary>
        /// Any code that adds to or removes from these lists changes them for every later reader.
        /// </summary>
        public static List<String> AddedPropertyNames = new List<string>(new[] { "SpecBlockGuid" });
        /// <summary>
        /// These five names are the same strings as the constants SpecBlockOnLevelBox through
        /// SpecBlockNamePrefix further down, so a rename must be made in both places.
        /// </summary>
        public static List<String> RemovedPropertyNames = new List<string>(new[] { "SpecBlockOnLevelBox", "SpecBlockDimension", "SpecBlockInstanceVertexBox", "Representation", "SpecBlockNamePrefix" });
        /// <summary>
        /// "elements" here matches the value of the elements constant below.
        /// </summary>
        public static List<String> related_field_names = new List<string>(new[] { "elements", "related_elements", "connectors" });

        /// <summary>
        /// Each constant's value is its own name, apart from the two underscore-prefixed names.
        /// </summary>
        public static readonly String RepDescriptionMainPostIndexCollection = "RepDescriptionMainPostIndexCollection";
        public static readonly String InsideRepDescriptionListString = "InsideRepDescriptionListString";
        public static readonly String NamedRepDescriptionListString = "NamedRepDescriptionListString";
        public static readonly String NamedRepDescriptionHashCode = "NamedRepDescriptionHashCode";
        public static readonly String ElementsRedundancies = "_redundancies";
        public static readonly String ElementsCheckSum = "_checksum";
        public static readonly String elements = "elements";

        public static readonly String SpecBlockGuid = "SpecBlockGuid";
        public static readonly String MainSpecBlockGuid = "MainSpecBlockGuid";
        public static readonly String RefSpecBlockGuid = "RefSpecBlockGuid";
        public static readonly String SpecBlockOnLevelBox = "SpecBlockOnLevelBox";
        public static readonly String SpecBlockDimension = "SpecBlockDimension";
        public static readonly String SpecBlockInstanceVertexBox = "SpecBlockInstanceVertexBox";
        public static readonly String Representation = "Representation";
        public static readonly String SpecBlockNamePrefix = "SpecBlockNamePrefix";
        public static readonly String REGASYNCSOURCE = "REGASYNCSOURCE";
    }
}
