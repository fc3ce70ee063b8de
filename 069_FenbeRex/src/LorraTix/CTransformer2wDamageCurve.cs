using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// Transformer damage curve class with only one transformer winding and one winding inside protective device
    /// curve. Usually it is for primary two windings transformer.
    /// It is for internal use
    /// </summary>
    public class CTransformer2wDamageCurve : CTransformerDamageCurve
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Properties">All the necessary properties in a struct</param>
        /// <param name="Parent">Reference to the device for which the protective device curve is drawn</param>
        public CTransformer2wDamageCurve(CGraphElementProperties Properties, CTransformer Parent)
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
        public CTransformer2wDamageCurve(CGraphElementProperties Properties, CTransformer Parent, bool Shifted)
            : base(Properties, Parent, Shifted) 
        {
            
        }

        /// <summary>
        /// Calculates transformer FLA for curve normalization
        /// </summary>
        internal override void CalculateFLA()
        {
            // Only PRIMARY takes the primary FLA; every other fault side uses the secondary FLA.
            if (FaultSide == TransformerDamageSide.Primary) //primary fault
            {
                FullLoadAmps = this.PrimaryFLA;
            }
            else //seconadry fault
            {
                FullLoadAmps = this.SecondaryFLA;

            }
            // Scales FLA from the rated voltage (RawkV) to the curve voltage (kV), so current
            // rises as voltage falls: 100 A at RawkV 13.8 and kV 13.2 gives about 104.5 A.
            FullLoadAmps = FullLoadAmps * RawkV / this.kV;

            // Three-phase base current divides by sqrt(3): 1000 kVA at 13.8 kV gives about 41.8 A;
            // single-phase gives 1000 / 13.8, about 72.5 A.
            if (0 == Phase) // three-phase (1 is single-phase)
            {
                ZBaseFLA = this.ZBasekVA / (this.kV * (float)Math.Sqrt(3));
            }
            else
            {
                ZBaseFLA = this.ZBasekVA / this.kV;
            }

        }

        /// <summary>
        /// Empty value for this device
        /// </summary>
        [PropertyFlag]
        public override string TerConnectionString
        {
            get
            {
                return string.Empty;
            }
            
        }

        /// <summary>
        /// Empty value for this device
        /// </summary>
        [PropertyFlag]
        public override string TypeName
        {
            get
            {
                return string.Empty;
            }
        }
    }
}
