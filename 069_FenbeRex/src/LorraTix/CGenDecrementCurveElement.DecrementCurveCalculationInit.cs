using System;
using FenbeRex;

namespace LorraTix
{
	public partial class CGenDecrementCurveElement
	{
		/// <summary>
		/// Sets the constants CalculateDecrement reads from the machine data the generator hands in
		/// (per unit on the machine base, open-circuit time constants in seconds): m_dxdu X"d,
		/// SubtransientReactance X'd, TransientReactance Xd, QuadratureReactanceDelta Xq,
		/// GroundReactance T"d0, ResistanceValue T'd0, ImpedanceValue X2 (negative on the AC-only
		/// curve, which then has no DC time constant), XrRatio X/R, InertiaConstant the power-factor
		/// angle in degrees, m_iOpCo 0 no load / 1 full load, eT the terminal voltage.
		/// </summary>
		private void DecrementCurveCalculationInit()
		{
			angleTheta = (float)(InertiaConstant * Math.PI / 180.0);
			// Full load carries 1 pu current at the power-factor angle; no load carries none.
			double load = (1 == m_iOpCo) ? 1.0 : 0.0;
			// Load angle from the quadrature reactance; the internal voltages lie on the q axis.
			double delta = Math.Atan2(load * QuadratureReactanceDelta * Math.Cos(angleTheta), eT + load * QuadratureReactanceDelta * Math.Sin(angleTheta));
			double id = load * Math.Sin(angleTheta + delta);
			double eq = eT * Math.Cos(delta);
			eDoublePrime = (float)(eq + m_dxdu * id);
			ePrime = (float)(eq + SubtransientReactance * id);
			float e = (float)(eq + TransientReactance * id);

			iDDoublePrime = eDoublePrime / m_dxdu;
			iDPrime = (0 != SubtransientReactance) ? ePrime / SubtransientReactance : iDDoublePrime;
			// The Ikp curve holds the field-forcing steady-state current instead of E/Xd.
			iD = IsIkpCurve ? IkpValue : ((0 != TransientReactance) ? e / TransientReactance : 0f);

			// Short-circuit time constants from the open-circuit ones.
			tDDoublePrime = (0 != SubtransientReactance) ? GroundReactance * m_dxdu / SubtransientReactance : GroundReactance;
			tDPrime = (0 != TransientReactance) ? ResistanceValue * SubtransientReactance / TransientReactance : ResistanceValue;
			// Armature (DC) time constant X2 / (2 pi f Ra) with Ra = X"d / (X/R).
			float f = (null == Graph || 0f >= Graph.SystemFrequency) ? 60f : Graph.SystemFrequency;
			tA = (0 < ImpedanceValue && 0 != XrRatio) ? (float)(ImpedanceValue * XrRatio / (2.0 * Math.PI * f * m_dxdu)) : -1f;
		}
	}
}
