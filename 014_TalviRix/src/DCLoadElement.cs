/*
 * Declares DCLoadElement, a LoadElement subclass that adds no members or behavior.
 */
using System.Xml.Serialization;

namespace TalviRix
{
public class DCLoadElement : LoadElement
{
}
}
