/*
 * Holds public fields only; new instances start with null strings and IsNew false.
 */
namespace TormeLia
{
	public class ETConnectAct
	{
		public string ID;
		public string Tag;
		public string XMLCommand;
		public string Mods;
		public bool IsNew;

		public ETConnectAct()
		{
		}
	}
}
