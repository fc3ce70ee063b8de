using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// A medium-voltage solid-state trip unit as a top-level relay device.
	/// </summary>
	public partial class CMVSSTtop : RelayElement
	{
		internal static readonly string s_DeviceName = "MV Solid State Trip";

		public CMVSSTtop(CGraphElementProperties Properties)
			: base(Properties, URSubFunctionEnum.None)
		{
		}
	}
}
