/*
 * Supplies a trip-condition graph element whose enabled state depends on its parent as well as
 * itself, and whose trip condition is a label built from its owner's sub-name and resource text.
 */
using LorraTix;
using System.Xml.Serialization;
using BrivoLor;

namespace FenbeRex
{
    public class TripConditionElement : LinkedGraphElement
    {
        public TripConditionElement(TripCurvePair ParentElement, CurveElement2 Prev, CurveElement2 Next, CGraphElementProperties Properties) 
            : base(ParentElement, Prev, Next, Properties)
        {
        }
        public override bool Enabled
        {
            get
            {
                // Disabling the parent disables this element whatever its own state; assignments
                // through the setter are ignored.
                return (parentElement.Enabled && base.Enabled);
            }
            set
            { ;}//set
        }//Enabled

        internal override object Clone()
        {
            return null;
        }

        internal override string GetTripCondition()
        {
            // The label combines the owner element's sub-name and the localized resource text,
            // joined by a dash separator.
            var condition = CGraphElement.GlueNames(m_OwnerElement.GetElementSubName(), " - ", ResourceText.GetText("CLVCBOverride"));
            return condition;
        }
    }
}
