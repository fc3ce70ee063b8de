namespace NorritixUtilService
{
    public sealed partial class RefusingHomeService
    {
        /// <summary>The body of the last call refused (the SOAP request as sent).</summary>
        public volatile string LastRequest;
    }
}
