using System;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// Base of the relay curve equations: a named time-current equation with a time dial
	/// (GetTimeDial/SetTimeDial, TimeDialBracket), an x range (MinXValue..MaxXValue) and an optional
	/// alternate equation. Subclasses supply Evaluate.
	/// </summary>
	public abstract class CurveEquation : EquationBase
	{
		protected string equationName;				// Name.
		internal FloatProvider defaultDialProvider;		// Supplies the default time dial.
		private float timeDial = 1.0f;
		private float minXValue = 0.0f;
		private float maxXValue = float.MaxValue;
		private CurveEquation alternate;
		private string puBaseVar;

		protected CurveEquation() : this(string.Empty, null)
		{
		}

		protected CurveEquation(string Name) : this(Name, null)
		{
		}

		internal CurveEquation(string Name, FloatProvider DefaultValueDelegate)
		{
			equationName = Name;
			defaultDialProvider = DefaultValueDelegate;
			if (null != defaultDialProvider)
			{
				float dial = defaultDialProvider();
				if (CMathLib.ValidLogFloat(dial))
				{
					timeDial = dial;
				}
			}
		}

		internal FloatProvider DefaultValueDelegate
		{
			get { return defaultDialProvider; }
		}

		/// <summary>Time dial.</summary>
		internal float GetTimeDial()
		{
			return timeDial;
		}

		/// <summary>Sets the time dial and reselects the curves that bracket it.</summary>
		internal void SetTimeDial(float Value)
		{
			timeDial = Value;
			UpdateTimeDialBracketIndices();
		}

		internal float TimeDialBracket
		{
			get { return GetTimeDial(); }
			set { SetTimeDial(value); }
		}

		/// <summary>
		/// True when the curve never rises with x over its range (sampled at log steps).
		/// </summary>
		internal bool IsNonIncreasing()
		{
			float lower = Math.Max(MinXValue, 0.01f);
			float upper = Math.Min(MaxXValue, lower * 1000.0f);
			if (!CMathLib.ValidLogFloat(lower) || !(upper > lower))
			{
				return false;
			}
			float step = (float)Math.Pow(upper / lower, 0.1);
			float previous = Evaluate(lower);
			for (float x = lower * step; x <= upper * 1.0001f; x *= step)
			{
				float y = Evaluate(x);
				if (!CMathLib.FloatLE(y, previous))
				{
					return false;
				}
				previous = y;
			}
			return true;
		}

		/// <summary>Copies the identity of Other: name, default, dial, range and alternate.</summary>
		internal void CopyIdentity(CurveEquation Other)
		{
			if (null == Other)
			{
				return;
			}
			equationName = Other.equationName;
			defaultDialProvider = Other.defaultDialProvider;
			timeDial = Other.timeDial;
			minXValue = Other.minXValue;
			maxXValue = Other.maxXValue;
			alternate = Other.alternate;
			puBaseVar = Other.puBaseVar;
		}

		internal void FillIdentity(CurveEquation Other)
		{
			CopyIdentity(Other);
		}

		internal override void Copy(EquationBase Other)
		{
			CopyIdentity(Other as CurveEquation);
		}

		internal virtual void CopyAdjusted(CurveEquation Other)
		{
			CopyIdentity(Other);
		}

		internal virtual object DeepClone()
		{
			return Clone();
		}

		internal CurveEquation GetAlternate()
		{
			return alternate;
		}

		internal void SetAlternate(CurveEquation Value)
		{
			alternate = Value;
		}

		/// <summary>Name of the setting the per-unit x is based on.</summary>
		internal string PuBaseVar
		{
			get { return puBaseVar; }
			set { puBaseVar = value; }
		}

		internal virtual CurrentUnitsEnum BaseUnits()
		{
			return CurrentUnitsEnum.Multiples;
		}

		public virtual float MinXValue
		{
			get { return minXValue; }
			set { minXValue = value; }
		}

		public virtual float MaxXValue
		{
			get { return maxXValue; }
			set { maxXValue = value; }
		}

		/// <summary>The lower x bound as set, before any data narrows it.</summary>
		protected float MinimumX
		{
			get { return minXValue; }
		}

		internal virtual bool GetLimitFlag()
		{
			return false;
		}

		internal virtual float GetLimitXValue()
		{
			return MaxXValue;
		}

		/// <summary>Recomputes the x at which a y limit takes over; none here.</summary>
		internal virtual void UpdateLimitFlag(float MaxX)
		{
		}

		/// <summary>Sets a floor on y; equations without one ignore it.</summary>
		internal virtual void SetMinimumY(float MinimumY)
		{
		}

		/// <summary>True when points beyond the range are drawn as a definite-time line.</summary>
		internal virtual bool UseDefiniteExtrapolation()
		{
			return Definite();
		}

		protected virtual void UpdateTimeDialBracketIndices()
		{
		}

		internal virtual void ModifyY(float YFactor, float YOffset)
		{
		}

		internal virtual void OffsetY(float YOffset)
		{
		}

		internal virtual void ScaleY(float YFactor)
		{
		}
	}
}
