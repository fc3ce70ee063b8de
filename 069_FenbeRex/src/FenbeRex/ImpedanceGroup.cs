/*
 * Defines the impedance element group, which holds a single RX impedance branch, together with the
 * element properties that describe both. The properties come from the global registry when it has
 * an entry named Impedance. Otherwise a default set is built once and cached in static fields.
 */
using System.Drawing;

using LorraTix;

namespace FenbeRex
{
    internal class ImpedanceGroup : ElementBase
    {
        #region Member Variables

        protected RxImpedanceBranch rxBranch;

        internal static CGraphElementColorsTableEntry ImpedanceColorsEntry = null;
        protected static CGraphElementProperties ImpedanceProperties = null;

        internal static readonly string ImpedanceName = "Impedance";
        internal static readonly string ImpedanceDisplayName = "Impedance";

        #endregion Member Variables

        #region Constructor

        public ImpedanceGroup(CGraphElementProperties Properties) : base(Properties)
        {
            // Child 0 is the RX child that AnyChildPresentAndEnabledFlag adds, so the group's
            // properties must have at least that one child.
            rxBranch = new RxImpedanceBranch(Properties.GetChild(0), this);
            Add(rxBranch);
        }

        #endregion Constructor

        #region Properties

        internal static CGraphElementProperties AnyChildPresentAndEnabled()
        {
            // A registered global entry takes precedence over the built-in defaults.
            CGraphElementProperties properties = CGraphProperties.FindGlobalElementProperty(ImpedanceName);

            if (properties != null)
            {
                return properties;
            }

            return AnyChildPresentAndEnabledFlag();
        }

        internal static CGraphElementProperties AnyChildPresentAndEnabledFlag()
        {
            // The defaults are built only on the first call, and later calls return the same
            // cached object. The parent uses the ten-colour table and no label strings. Its one
            // child, the RX branch, shares the colour table and takes RxLengthLabel's layout
            // templates.
            if (ImpedanceProperties == null)
            {
                ImpedanceColorsEntry = new CGraphElementColorsTableEntry(ImpedanceName, new CGraphElementColorFillProperty[]
                {
                    new CGraphElementColorFillProperty(Color.Black),
                    new CGraphElementColorFillProperty(Color.Green),
                    new CGraphElementColorFillProperty(Color.Blue),
                    new CGraphElementColorFillProperty(Color.Cyan),
                    new CGraphElementColorFillProperty(Color.Goldenrod),
                    new CGraphElementColorFillProperty(Color.DarkOliveGreen),
                    new CGraphElementColorFillProperty(Color.Magenta),
                    new CGraphElementColorFillProperty(Color.Teal),
                    new CGraphElementColorFillProperty(Color.OrangeRed),
                    new CGraphElementColorFillProperty(Color.Purple)
                });

                ImpedanceProperties = new CGraphElementProperties(ImpedanceName, ImpedanceDisplayName, ImpedanceColorsEntry, LabelElement.NoStrings, typeof(ImpedanceGroup));

                CGraphElementProperties rxProperties = new CGraphElementProperties(RxImpedanceBranch.RxImpedanceName, RxImpedanceBranch.RxImpedanceDisplayName, ImpedanceColorsEntry, RxLengthLabel.LayoutMode(), typeof(RxImpedanceBranch));
                ImpedanceProperties.AddChildProperties(rxProperties);
            }

            return ImpedanceProperties;
        }

        #endregion Properties
    }
}
