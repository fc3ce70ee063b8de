/*
 * Passes its zone visitor and rule unchanged to the composite base class.
 */
namespace LorraTix
{
    public class BusPdClassificationVisitor : CompositePdClassificationVisitor
    {
        public BusPdClassificationVisitor(ZoneClassificationVisitor Other, AutoStarRuleBase ZoneRule) :
            base(Other, ZoneRule) {}
    }
}
