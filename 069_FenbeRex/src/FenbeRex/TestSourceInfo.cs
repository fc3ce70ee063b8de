/*
 * Holds the four strings of one relay group list entry, set once in the constructor and exposed
 * through read-only properties.
 */
namespace FenbeRex
{
    /// <summary>
    /// Relay Group list item object.
    /// </summary>
    public class TestSourceInfo
    {
        /// <summary>
        /// The constructor overwrites all four defaults, so a null argument gives a null property.
        /// </summary>
        private string relayId = string.Empty;
        private string testName = string.Empty;
        private string elements = string.Empty;
        private string location = string.Empty;
        public TestSourceInfo(string _RelayID, string _TestName, string _Elements, string _Location)
        {
            relayId = _RelayID;
            testName = _TestName;
            elements = _Elements;
            location = _Location;
        }

        public string RelayId
        {
            get { return relayId; }
        }

        public string TestName
        {
            get { return testName; }
        }

        public string Elements
        {
            get { return elements; }
        }

        public string Location
        {
            get { return location; }
        }
    }
}
