/*
 * Holds one study case's identifying strings, a diversity factor and an analysis-results validity
 * flag.
 */
namespace MelteRix
{
    public class StudyCaseData
    {
        public string id;
        public string revision;
        public string configuration;
        public string loadingCat;
        public string genCat;
        public int diversityFactor;
        public bool isAnalysisResultsValid;
    }
}
