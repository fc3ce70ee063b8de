/*
 * Supplies label text for a graph element: fixed placeholder templates in braces,
 * resource-looked-up captions, and static methods that each return an array of format strings
 * ending with LabelElement.ShiftFactorLabel. The adaptor constructor binds the label to its owner
 * element's label properties and, in standard calculation mode only, builds its strings at once.
 */
namespace FenbeRex
{
	public class ElementLabel : ForcedTextLabel
	{
		#region Static String definitions
		/// <summary>
		/// Brace-delimited text kept literal here, unlike the captions below that come from
		/// ResourceText.
		/// </summary>
		internal static readonly string LoadConditionTemplate = "{LoadConditionString}";
		internal static readonly string FieldTemplate = "{FieldString}";
		internal static readonly string FlaText = ResourceText.GetText("FLA_FLA");

		internal static readonly string RatingTemplate = "{Rating} {RatingUnit}";
		internal static readonly string ThermalCapKFactorText = ResourceText.GetText("I_t_ThermalCapKFactor");
		internal static readonly string IkpText = ResourceText.GetText("LordelinGr_Compound_Excitation_IkpString");
		internal static readonly string ConstantExcitationTemplate = "{ConstantExcitation}";
		internal static readonly string DecrementTypeText = ResourceText.GetText("LordelinGr_DecrementType_Fault_Current");
		internal static readonly string StatorThermalIdText = ResourceText.GetText("LordelinGr_StatorThermalID");
		internal static readonly string EmptyText = ResourceText.GetText("");
		#endregion Static String definitions

		#region Construction

		/// <summary>
		/// Parameterless constructor
		/// </summary>
		public ElementLabel()
		{
		}

		/// <summary>
		/// Adaptor constructor
		/// </summary>
		public ElementLabel(LorraTix.CGraphElement Owner)
			: base(Owner.Properties.m_LabelProperties)
		{
			// Owner is already dereferenced in the base-constructor call, so a null owner throws
			// before this line runs.
			base.Owner = Owner;
			// Outside standard calculation mode the strings are left unbuilt until UpdateStrings
			// is called later.
			if (IsStandardCalculationMode())
			{
				UpdateStrings();
			}
		}
		#endregion Construction

		/// <summary>
		/// Places the label by the given position relative to its element, as a PositionedLabel does.
		/// </summary>
		internal void SetDefaultLabelPosition(LorraTix.LabelPositionEnum Position)
		{
			LabelPlacer = PositionedLabel.GetPlacement(Position);
		}

		#region Basic
		/// <summary>
		/// Returns a new array on each call, so callers may change it without affecting other
		/// callers.
		/// </summary>
		internal static string[] LayoutMode()
		{
			return new string[3]
            {
                RatingTemplate,
                ThermalCapKFactorText,
                LabelElement.ShiftFactorLabel
            };
		}

		internal static string[] AutoLocation()
		{
			return new string[5]
			{
				LoadConditionTemplate,
				IkpText,
				ConstantExcitationTemplate,
				DecrementTypeText,
				LabelElement.ShiftFactorLabel
			};
		}

		internal static string[] ArrowEnabled()
		{
			// Unlike the cached fields above, this caption is looked up from ResourceText on every
			// call.
			return new string[3]
			{
				"{ID}",
				ResourceText.GetText("LordelinGr_FLA_FullLoadAmps"),
				LabelElement.ShiftFactorLabel
			};
		}

		internal static string[] GetCategoryOnlyFormats()
		{
			return new string[2]
			{
				StatorThermalIdText,
				LabelElement.ShiftFactorLabel
			};
		}

		internal static string[] IsSelectedFlag()
		{
			return new string[2]
			{
				EmptyText,
				LabelElement.ShiftFactorLabel
			};
		}
		#endregion Basic
    }
}
