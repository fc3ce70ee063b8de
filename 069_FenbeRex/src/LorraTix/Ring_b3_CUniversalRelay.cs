using RenvaRex;
using FenbeRex;

namespace LorraTix
{
	public partial class CUniversalRelay
	{
		/// <summary>A current input slot with no CT: connecting it clears the slot's CT and ratio.</summary>
		protected static readonly CurrentInput NullCurrentInput = new CurrentInput(DBID.Empty, 0f, 0f);

		/// <summary>A voltage input slot with no PT: connecting it clears the slot's PT and ratio.</summary>
		protected static readonly VoltageInput NullVoltageInput = new VoltageInput(DBID.Empty, 0f, 0f);

		/// <summary>
		/// The CT wired to a current input (CurrentInput.Phase, Ground or SensitiveGround); a relay
		/// with one CT input takes it for every input.
		/// </summary>
		internal DBID GetSubFunctionCTDBID(int Input)
		{
			if (1 == CTInputs)
				return m_CTInputDBID;
			switch (Input)
			{
				case CurrentInput.Ground:
					return m_CTGroundDBID;
				case CurrentInput.SensitiveGround:
					return m_CTSenGrdDBID;
				default:
					return m_CTPhaseDBID;
			}
		}

		/// <summary>The graph's default properties of the universal relay.</summary>
		internal static CGraphElementProperties GetDefaultProperties()
		{
			return CGraphProperties.DefaultGraphElementProperty(DefaultPropertiesKey);
		}

		/// <summary>The properties a saved relay's properties are upgraded from: the defaults.</summary>
		protected CGraphElementProperties GetBaseProps()
		{
			return GetDefaultProperties();
		}

		/// <summary>The properties of the child at a slot of the relay's property table (a default copy when unsaved).</summary>
		internal CGraphElementProperties a(int Slot)
		{
			return GetElementProperties((PropertySlot)Slot);
		}
	}
}
