using System;
using System.Windows.Forms;

namespace LIBSDLL
{
	/// <summary>
	/// Entering a value box of a WTG dialog: while the host's library is read-only (its utility flag, the one the
	/// Leave and KeyPress handlers test) the box takes no input.
	/// </summary>
	internal static class WTGEditBox
	{
		internal static unsafe void Enter(CLibDialog* host, object sender)
		{
			if (sender is TextBox box)
				box.ReadOnly = Module1.csbf((CLibUtility*)((byte*)host + 584));
		}
	}

	public partial class WTGDynCKT
	{
		private unsafe void EditBox_Enter(object sender, EventArgs e) { WTGEditBox.Enter(m_pHost, sender); }
	}

	public partial class WTGOtherType1
	{
		private unsafe void EditBox_Enter(object sender, EventArgs e) { WTGEditBox.Enter(m_pHost, sender); }
	}

	public partial class WTGPitchType12
	{
		private unsafe void EditBox_Enter(object sender, EventArgs e) { WTGEditBox.Enter(m_pHost, sender); }
	}
}
