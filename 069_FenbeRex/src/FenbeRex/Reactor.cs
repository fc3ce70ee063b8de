/*
 * Builds and caches the graph properties for a reactor element and creates the element with one
 * labelled branch. AnyChildPresentAndEnabled prefers a global property registered under
 * ElementKey; otherwise AnyChildPresentAndEnabledFlag builds the properties on first use. Those
 * properties hold a shared ten-color table, the reactor properties and one branch sub-property.
 * The element's constructor reads sub-property 0, so the properties it receives must carry the
 * branch first. The branch keeps two bus points that ExtendToAxisBounds replaces before rebuilding
 * its data points.
 */
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
    internal class ReactorElement : ElementBase
    {
        protected ReactorBranch Branch = null;

        public ReactorElement(CGraphElementProperties Properties) : base(Properties)
        {
            // Index 0 matches the single sub-property added in AnyChildPresentAndEnabledFlag; the
            // branch is given this element as its parent.
            Branch = new ReactorBranch(Properties.GetSubProperties(0),this);
            Add(Branch);		
        }

        internal static CGraphElementProperties AnyChildPresentAndEnabled()
        {
            CGraphElementProperties rProperties = CGraphProperties.FindGlobalElementProperty(ElementKey);

            if (rProperties != null)
            {
                return rProperties;
            }

            // Reached only when no global property is registered under ElementKey.
            return AnyChildPresentAndEnabledFlag();
        }

        internal static CGraphElementProperties AnyChildPresentAndEnabledFlag()
        {
            // ReactorProperties is static, so the tables are built on the first call and every
            // later call returns that same instance.
            if(ReactorProperties == null)
            {
                // The element and branch properties share this one ten-entry color table.
                ColorsEntry = new CGraphElementColorsTableEntry(ElementKey,new CGraphElementColorFillProperty[]{
                    new CGraphElementColorFillProperty(Color.Black),
                    new CGraphElementColorFillProperty(Color.Green),
                    new CGraphElementColorFillProperty(Color.Blue),
                    new CGraphElementColorFillProperty(Color.Cyan),
                    new CGraphElementColorFillProperty(Color.Goldenrod),
                    new CGraphElementColorFillProperty(Color.DarkOliveGreen),
                    new CGraphElementColorFillProperty(Color.Magenta),
                    new CGraphElementColorFillProperty(Color.Teal),
                    new CGraphElementColorFillProperty(Color.OrangeRed),
                    new CGraphElementColorFillProperty(Color.Purple)});

                ReactorProperties = new CGraphElementProperties(ElementKey,ElementName,ColorsEntry,LabelElement.NoStrings,typeof(ReactorElement));

                // The branch's label format strings come from BranchLabel.LayoutMode.
                CGraphElementProperties RXPropertiesBranch = new CGraphElementProperties(ReactorBranch.RXReactorKey,ReactorBranch.RXReactorName,ColorsEntry,BranchLabel.LayoutMode(),typeof(ReactorBranch));
                ReactorProperties.AddSubProperties(RXPropertiesBranch);
            }
            return ReactorProperties;
        }

        internal static CGraphElementColorsTableEntry ColorsEntry = null;
        protected static CGraphElementProperties ReactorProperties = null;

        internal static readonly string ElementKey = "Reactor";
        internal static readonly string ElementName = "Reactor";
    }

    internal class ReactorBranch : CRXBranch
    {
        private ReactorElement ReactorParent;		
        private PointF m_PhysicalDownBus = PointF.Empty;
        private PointF m_PhysicalUpBus = PointF.Empty;

        public ReactorBranch(CGraphElementProperties Properties,ReactorElement Parent) : base(Properties,Parent )
        {
            ReactorParent = Parent;
            // Default bus positions, kept until ExtendToAxisBounds supplies new ones.
            this.m_PhysicalDownBus = new PointF(100,900);
            this.m_PhysicalUpBus = new PointF(100,600);
            Label = new BranchLabel(Properties.m_LabelProperties,this);
        }

        public void ExtendToAxisBounds(PointF DownBus,PointF UpBus)
        {
            this.m_PhysicalDownBus = DownBus;
            this.m_PhysicalUpBus = UpBus;
            // The buses are stored before DataPoints is rebuilt as a two-point array from
            // FirstDataPoint and LastDataPoint.
            DataPoints = new PointF[]{FirstDataPoint,LastDataPoint};
        }
    
        #region Static Members
        internal static readonly string RXReactorKey = "RXReactor";
        internal static readonly string RXReactorName = "RXReactor";
        #endregion
    }

    internal class BranchLabel : ForcedTextLabel
    {
        internal static string[] LayoutMode()
        {
            // Returns a new array on each call: the description placeholder followed by a
            // localized text.
            return new string[] { DescriptionFormat, FID_LENGTH };
        }

        public BranchLabel(CLabelProperties Properties, ReactorBranch Owner) : base(Properties)
        {
            m_Owner = Owner;
        }

        internal static readonly string DescriptionFormat = "@{Description}";
        /// <summary>
        /// Looked up once, when the class's static fields are initialized.
        /// </summary>
        static private string FID_LENGTH = ResourceText.GetText("OtiGr_Length_Length");

        private ReactorBranch m_Owner;
    }
}
