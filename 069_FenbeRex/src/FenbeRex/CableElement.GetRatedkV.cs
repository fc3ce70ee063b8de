namespace FenbeRex
{
    public partial class CableElement
    {
        /// <summary>The cable's rated kV (its configured kV), as the evaluation rules read it.</summary>
        public float GetRatedkV()
        {
            return ConfiguredKv();
        }

        /// <summary>The cable's rated kV (as GetRatedkV).</summary>
        public float GetKv()
        {
            return ConfiguredKv();
        }
    }
}
