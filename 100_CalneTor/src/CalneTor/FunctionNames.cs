/*
 * Declares the SubType enum, whose seven members take the default values zero through six.
 */
namespace CalneTor
{
    public enum SubType { Bus, Source, Load, Branch, PD, Edge, Track };
    
}
