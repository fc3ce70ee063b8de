using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace BrivoLor
{
	/// <summary>
	/// Interface for callback passed in to the ConduitChanAddDlg and ConduitChanEditDlg constructors.
	/// </summary>
	public interface IRuleSelectCallback
	{
		/// <summary>
		/// OnCommandHelp
		/// </summary>
		void OnCommandHelp(uint helpID);
	}
} //end namespace BrivoLor
