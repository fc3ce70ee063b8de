#region Module imports
using LorraTix;
#endregion

namespace LorraTix
{
	/// <summary>
	/// Standard function delegate
	/// </summary>
	public delegate float StdFunction (float x);
}
