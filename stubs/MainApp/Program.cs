// Stand-in of the main application (the host program is not part of this code base).
// Each hosted part adds a file holding a "partial class Verbs" with one public static
// method per verb: int verb(string[] args). "MainApp <verb> args..." calls it.
using System;
using System.Linq;
using System.Reflection;

namespace MainApp
{
    public static partial class Verbs
    {
    }

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            MethodInfo verb = args.Length == 0 ? null : typeof(Verbs).GetMethod(args[0], BindingFlags.Public | BindingFlags.Static);
            if (verb == null)
            {
                Console.WriteLine("usage: MainApp <verb> [args]; verbs: " +
                    string.Join(", ", typeof(Verbs).GetMethods(BindingFlags.Public | BindingFlags.Static).Select(m => m.Name).OrderBy(n => n)));
                return 1;
            }
            return (int)verb.Invoke(null, new object[] { args.Skip(1).ToArray() });
        }
    }
}
