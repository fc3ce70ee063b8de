namespace LorraTix
{
	public partial class COverloadRelay50
	{
		/// <summary>The overload function this relay draws (short name of its sub-function).</summary>
		internal URSubFunctionEnum cni
		{
			get { return SubFunction; }
		}

		/// <summary>
		/// The prefix of the function's host attributes: Jam, Ground (the overload ground
		/// function) or Acceleration; other functions use their sub-function text.
		/// </summary>
		internal string HostAttributePrefix()
		{
			switch (cni)
			{
				case URSubFunctionEnum.Jam:
					return "Jam";
				case URSubFunctionEnum.OverloadGround:
					return "Ground";
				case URSubFunctionEnum.OverloadAcceleration:
					return "Acceleration";
				default:
					return FenbeRex.RelayElement.GetSubFunctionText(cni);
			}
		}

		/// <summary>The function's name in messages.</summary>
		internal string FunctionMessageName()
		{
			int i = (int)cni;
			return (0 <= i && i < FenbeRex.RelayElement.s_ElementNames.Length) ? FenbeRex.RelayElement.s_ElementNames[i] : string.Empty;
		}
	}
}
