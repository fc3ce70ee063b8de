/*
 * Holder pairing a displayed name with its tooltip text.
 */
namespace Universal_DataX_Mapping
{
	public class MappingItems
	{
		public string Name { get; set; }
		public string ToolTip { get; set; }
	}
}
