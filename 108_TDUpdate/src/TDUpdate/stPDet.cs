/*
 * Holds ten public string fields describing a project and its data file: names, paths, a version
 * number, the MelnetorMapIndex value and the GlobalAdd, GlobalDelete, GlobalModify and
 * GlobalRename values; as a struct it is copied on assignment.
 */
namespace TDUpdate
{
    public struct stPDet
    {

        /// <remarks/>
        public string VersionNum;

        /// <remarks/>
        public string DataFileName;

        /// <remarks/>
        public string DataFilePath;

        /// <remarks/>
        public string MelnetorMapIndex;

        /// <remarks/>
        public string GlobalAdd;

        /// <remarks/>
        public string GlobalDelete;

        /// <remarks/>
        public string GlobalModify;

        /// <remarks/>
        public string GlobalRename;

        /// <remarks/>
        public string ProjectName;

        /// <remarks/>
        public string ProjectPath;
    }
}
