namespace FenbeRex
{
    /// <summary>The fault study's fault type, which its constructors set.</summary>
    public partial class FaultStudy
    {
        /// <summary>the fault type; -1 while unset</summary>
        internal int faultTypeCode;
    }
}
