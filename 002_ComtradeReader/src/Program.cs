namespace ComtradeReader
{
    class Program
    {
        /// <summary>
        /// Loads one recording: header, configuration and data paths come from the arguments (the
        /// fixed paths are the defaults); the header path and the configuration path need not share
        /// a base name. The revision is read from the configuration; a 1999 recording also reads the
        /// info file given as fourth argument, else the .inf beside the configuration.
        /// </summary>
        static void Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : @"C:\Users\sample.user\Desktop\COMTRADE\480_A.HDR";
            string c = args.Length > 1 ? args[1] : @"C:\Users\sample.user\Desktop\COMTRADE\RECORD1.CFG";
            string d = args.Length > 2 ? args[2] : @"C:\Users\sample.user\Desktop\COMTRADE\RECORD1.DAT";

            IEEEStandard standard = ComtradeHelper.GetIEEEStandard(c);
            if (standard == IEEEStandard.IEEE1999)
            {
                string info = args.Length > 3 ? args[3] : System.IO.Path.ChangeExtension(c, ".inf");
                IEEE1999Reader reader99 = new IEEE1999Reader(file, c, d, info);
                System.Console.WriteLine("{0}: {1}, {2} analog, {3} digital, {4} samples", standard, reader99.Config.stationName, reader99.Config.totalAnalog, reader99.Config.totalDigital, reader99.Data.timeValues.Count);
                return;
            }

            IEEE1991Reader reader = new IEEE1991Reader(file,c, d);
            System.Console.WriteLine("{0}: {1}, {2} analog, {3} digital, {4} samples", standard, reader.Config.stationName, reader.Config.totalAnalog, reader.Config.totalDigital, reader.Data.timeValues.Count);
        }
    }
}
