/*
 * Entry point that runs LordelinConvert.ConvertProject; the result comes back through
 * Environment.ExitCode.
 */
namespace BriraRel
{
	class Program
	{
		static void Main(string[] args)
		{
            var convert = new LordelinConvert();
            convert.ConvertProject(args);
		}
	}
}
