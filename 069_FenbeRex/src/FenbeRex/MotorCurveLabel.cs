/*
 * Supplies the label used by motor curves and stator damage curves, along with the sets of format
 * templates such a label can show. Each static method builds a new string array from the keys
 * declared below. All of them except MotorIdFormats end with the shared shift-factor label from
 * LabelElement. CStatorDamageCurve creates one of these labels for itself and uses HotLabelFormats
 * or ColdLabelFormats for its default properties.
 */
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid;
using System.Runtime.CompilerServices;

namespace FenbeRex
{
	/// <summary>
	/// This is the label of the motor curves and the stator damage curves
	/// </summary>
	public class MotorCurveLabel : ForcedTextLabel
	{
		#region Definitions
		/// <summary>
		/// Localized texts are looked up once, when the type is loaded. The brace keys that follow
		/// name properties of the labelled element; for example, {HP} and {RatingUnits} match the
		/// HP and RatingUnits properties of CStatorDamageCurve.
		/// </summary>
		internal static readonly string StallSecondsText	= ResourceText.GetText("LordelinGr_Stall_SST_sec");
		internal static readonly string StatorText			= ResourceText.GetText("LordelinGr_Stator"); 
		/// <summary>
		/// The curve keys put {ID} in front of the curve label, while HotLabelKey and ColdLabelKey
		/// hold the curve label alone.
		/// </summary>
		internal static readonly string HotCurveKey			= "{ID}{HotThermalCurveLabel}";
		internal static readonly string ColdCurveKey		= "{ID}{ColdThermalCurveLabel}";
		internal static readonly string HotLabelKey			= "{HotThermalCurveLabel}";
		internal static readonly string ColdLabelKey		= "{ColdThermalCurveLabel}";
		internal static readonly string SummaryKey			= "{HP} {RatingUnits}";
		internal static readonly string VstKey				= "{VST}";
		internal static readonly string StartTypeKey		= "{StartTypeString}";
		internal static readonly string MotorIdKey			= "{ID}{MotorIDSuffix}";
		#endregion
		#region Constructors
		/// <summary>
		/// The parameterless constructor leaves Owner unset.
		/// </summary>
		public MotorCurveLabel()
		{			
		}
        /// <summary>
        /// The base label receives the owner's label properties, so Owner and its Properties must
        /// be non-null.
        /// </summary>
        public MotorCurveLabel(LorraTix.CGraphElement Owner)
            : base(Owner.Properties.m_LabelProperties)
        {
            this.Owner = Owner;            
        }
		#endregion
		#region Label Contents
		/// <summary>
		/// LayoutMode and AutoLocation return the same three entries; ArrowEnabled also has {VST},
		/// between the summary and the start type.
		/// </summary>
		internal static string[] LayoutMode()
		{
			return new string[]{SummaryKey, StartTypeKey, LabelElement.ShiftFactorLabel};
		}
		internal static string[] AutoLocation()
		{
			return new string[]{SummaryKey, StartTypeKey, LabelElement.ShiftFactorLabel};
		}
		internal static string[] ArrowEnabled()
		{
			return new string[]{SummaryKey, VstKey, StartTypeKey, LabelElement.ShiftFactorLabel};
		}
		/// <summary>
		/// The array starts with localized stall text rather than a property key.
		/// </summary>
		internal static string[] GetCategoryOnlyFormats()
		{
			return new string[]{StallSecondsText, LabelElement.ShiftFactorLabel};
		}
		internal static string[] IsSelectedFlag()
		{
			// CStatorDamageCurve.ApplyPropertyChanges writes this format into properties saved
			// under versions older than 5.57018.
			return new string[]{StatorText, LabelElement.ShiftFactorLabel};
		}
		internal static string[] IsFront()
		{
			return new string[]{HotCurveKey, LabelElement.ShiftFactorLabel};
		}
		internal static string[] ColdCurveFormats()
		{
			return new string[]{ColdCurveKey, LabelElement.ShiftFactorLabel};
		}
		internal static string[] HotLabelFormats()
		{
			return new string[]{HotLabelKey, LabelElement.ShiftFactorLabel};
		}
		internal static string[] ColdLabelFormats()
		{
			return new string[]{ColdLabelKey, LabelElement.ShiftFactorLabel};
		}
		/// <summary>
		/// This is the only set without the shift-factor label.
		/// </summary>
		internal static string[] MotorIdFormats()
		{
			return new string[]{MotorIdKey};
		}
		#endregion
	}
}
