/*
 * Holds a pair of element names, both stored as strings.
 */
namespace MelteRix
{
    public class ContingencyDataForLF
    {
        public string n1Element;
        public string n2Element;
    }
}
