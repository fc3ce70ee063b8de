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

		/// <summary>The graph's default properties of the universal relay, else its programmed defaults.</summary>
		internal static CGraphElementProperties GetDefaultProperties()
		{
			CGraphElementProperties props = CGraphProperties.FindGlobalElementProperty(DefaultPropertiesKey);
			return null != props ? props : GetProgrammedDefaultProperties();
		}

		protected static CGraphElementProperties s_DefaultProperty = null;

		/// <summary>
		/// Builds the shared programmed defaults once, children in the slots the constructor reads:
		/// 0-4 the overcurrent sub-functions (one relay child a level), 5 overload, 6 jam,
		/// 7 overload ground, 8 acceleration, 9-16 the fault arrows (3P, LG phase, LG ground,
		/// LG sensitive ground, then the same four minimum arrows), 17 the distance relay.
		/// </summary>
		internal static CGraphElementProperties GetProgrammedDefaultProperties()
		{
			if (null == s_DefaultProperty)
			{
				RelayElement.BuildRelayColors();
				s_DefaultProperty = new CGraphElementProperties(DefaultPropertiesKey, DefaultPropertiesKey, RelayElement.s_RelayColors, new string[0], typeof(CUniversalRelay));
				for (int i = 0; i < (int)URSubFunctionEnum.OverloadPhase; i++)
				{
					CGraphElementProperties sub = new CGraphElementProperties(RelayElement.s_Identifier[i], RelayElement.s_Identifier[i], RelayElement.s_RelayColors, new string[0], typeof(CCompositeRelay));
					for (int level = 0; level < MaxOCLevels; level++)
						sub.AddChild(CRelay.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties);
					s_DefaultProperty.AddChild(sub);
				}
				s_DefaultProperty.AddChild(COverloadRelay.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties);
				s_DefaultProperty.AddChild(COverloadRelay50.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties);
				s_DefaultProperty.AddChild(COverloadRelay50.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties);
				s_DefaultProperty.AddChild(COverloadRelay50.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties);
				for (int i = (int)URSubFunctionEnum.OverloadPhase; i <= (int)URSubFunctionEnum.OverloadAcceleration; i++)
				{
					s_DefaultProperty.GetChild(i).m_DisplayName = RelayElement.s_Identifier[i];
					s_DefaultProperty.GetChild(i).m_ShortName = RelayElement.s_ShortIdentifier[i];
				}
				string[] arrows = new string[] { "Fault_Arrow_Phase", "Fault_Arrow_LG", "Fault_Arrow_LG", "Fault_Arrow_LG",
					"Fault_Arrow_Phase_Min", "Fault_Arrow_LG_Min", "Fault_Arrow_LG_Min", "Fault_Arrow_LG_Min" };
				foreach (string arrow in arrows)
				{
					CGraphElementProperties arrowProps = CFaultArrow.BuildDefaultProperties().Clone() as CGraphElementProperties;
					arrowProps.m_ShortName = ResourceText.GetText(arrow);
					s_DefaultProperty.AddChild(arrowProps);
				}
				s_DefaultProperty.AddChild(DistanceRelay.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties);
			}
			return s_DefaultProperty;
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
