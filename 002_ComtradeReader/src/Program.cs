namespace ComtradeReader
{
    class Program
    {
        /// <summary>
        /// Loads one recording with fixed paths; the header path and the configuration path need
        /// not share a base name.
        /// </summary>
        static void Main(string[] args)
        {
            string file = @"C:\Users\sample.user\Desktop\COMTRADE\480_A.HDR";
            string c = @"C:\Users\sample.user\Desktop\COMTRADE\RECORD1.CFG";
            string d = @"C:\Users\sample.user\Desktop\COMTRADE\RECORD1.DAT";

            IEEE1991Reader reader = new IEEE1991Reader(file,c, d);
        }
    }
}
