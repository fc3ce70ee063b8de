/*
 * Starts the import: it stops at once when Utils.PrevInstance() returns true, and otherwise gives
 * the arguments to a new AvevaXMLParser and then calls Process.
 */
using CalneTor;

namespace AvevaXMLImport
{
    class Program
    {
        static void Main(string[] args)
        {
            if (Utils.PrevInstance())
            {
                return;
            }
            AvevaXMLParser ltsa = new AvevaXMLParser();

            ltsa.ProcessArgs(args);
            ltsa.Process();

        }
    }
}
