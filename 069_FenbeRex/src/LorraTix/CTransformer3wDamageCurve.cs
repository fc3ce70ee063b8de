using System.Windows.Forms;
using System.Data.SqlServerCe;

using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// Transformer damege curve with two winding inside. Used for three winding transformers
    /// </summary>
    public class CTransformer3wDamageCurve : CTransformerDamageCurve
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Properties">All the necessary properties in a struct</param>
        /// <param name="Parent">Reference to the device for which the protective device curve is drawn</param>
        public CTransformer3wDamageCurve(CGraphElementProperties Properties, CTransformer Parent)
            : base(Properties, Parent, false) 
        {
            
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Properties">All the necessary properties in a struct</param>
        /// <param name="Parent">Reference to the device for which the protective device curve is drawn</param>
        /// <param name="Shifted">If true, curve is shifted with respect to the nominal kV of the system bus for rated secondary 
        /// voltages near the lower tolerance limit</param>
        public CTransformer3wDamageCurve(CGraphElementProperties Properties, CTransformer Parent, bool Shifted)
            : base(Properties, Parent, Shifted) 
        {
            
        }

        /// <summary>
        /// Value equals UnknownValue
        /// </summary>
        [PropertyFlag]
        public override float PosXoverR
        {
            get
            {
                // Always the UnknownValue marker; no X/R ratio is derived for this curve.
                return CGraphElement.UnknownValue;
            }
        }

        ///<summary>
        /// Returns empty value
        /// </summary>
        [PropertyFlag]
        public override string XFMRType
        {
            get
            {
                // Always empty, never null.
                return string.Empty;
            }
        }

        /// <summary>
        /// MVA of the parent transformer
        /// </summary>
        [PropertyFlag]
        public override float ZBaseMVA
        {
            get
            {
                // Reads the same source as ZBasekVA, so the two always differ by a factor of 1000:
                // a 15000 kVA parent gives 15 MVA.
                return m_ParentTransformer.kVA / 1000.0F;
            }
        }

        /// <summary>
        /// kVA of the parent transformer
        /// </summary>
        [PropertyFlag]
        public override float ZBasekVA
        {
            get
            {
                // Base power always comes from the parent transformer's rating, whichever winding
                // is faulted.
                return m_ParentTransformer.kVA;
            }
        }
    }
}
