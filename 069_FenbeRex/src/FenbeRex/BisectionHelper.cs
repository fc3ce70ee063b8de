/*
 * Holds one sample of a root search: the trial input Start, two computed values, and their signed
 * Difference, where a sign change between samples marks a bracketed root. UpdateBracket is called
 * on each new sample and rewrites two caller-owned endpoints, ckLast and ckCurrent, in place. An
 * endpoint whose Difference is NaN counts as not yet filled. CompareTo orders samples by Start so
 * that a list of them can be sorted.
 */
using System;
using FenbeRex;
using System.Runtime.CompilerServices;

namespace FenbeRex
{
	internal class BisectionHelper : IComparable
	{
		internal static readonly int MaxIterations = 100;
		internal static readonly int Sentinel = 999;

		internal float Start;
		internal float Value;
		internal float OtherValue;
		internal float Difference;

		/// <summary>
		/// Difference is computed only here and copied by CopyFrom; assigning Value or OtherValue
		/// later leaves it stale.
		/// </summary>
		internal BisectionHelper(float Start, float myValue, float otherValue)
		{
			this.Start = Start;
			Value = myValue;
			OtherValue = otherValue;
			Difference = Value - OtherValue;
		}

		#region IComparable Members

		/// <summary>
		/// required for sorting in Bisection
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int CompareTo(Object obj)
		{
			// A null argument sorts before any sample.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				if (obj is BisectionHelper)
				{
					BisectionHelper other = (BisectionHelper)obj;
					return Start.CompareTo(other.Start);
				}
				else
				{
					throw new ArgumentException("object is not a BisectionHelper");
				}
			}
		}

		#endregion

		internal void CopyFrom(BisectionHelper other)
		{
			Start = other.Start;
			Value = other.Value;
			OtherValue = other.OtherValue;
			Difference = other.Difference;
		}

		/// <summary>
		/// True when this sample is closer to zero than other, and other is itself closer than
		/// comp, so other sits in the middle by absolute difference.
		/// </summary>
		internal bool IsBetterCandidate(BisectionHelper other, BisectionHelper comp)
		{
			bool bret = Math.Abs(other.Difference) > Math.Abs(Difference) && Math.Abs(other.Difference) < Math.Abs(comp.Difference);
			return bret;
		}

		internal bool IsConverged()
		{
			bool bret = LorraTix.CMathLib.FloatEqual(Value, OtherValue);
			return bret;
		}

		internal bool IsConvergedWithin(int Significant)
		{
			bool bret = LorraTix.CMathLib.FloatEqual(Value, OtherValue, Significant);
			return bret;
		}

		internal void UpdateBracket(BisectionHelper ckLast, BisectionHelper ckCurrent)
		{
			// Math.Sign throws on NaN, so this sample's own Difference must be a number once
			// either endpoint is filled.
			if (float.IsNaN(ckLast.Difference))
			{
				if (float.IsNaN(ckCurrent.Difference) || Math.Sign(ckCurrent.Difference) != Math.Sign(Difference))
				{
					ckLast.CopyFrom(this);
				}
				else
					ckCurrent.CopyFrom(this);
				return;
			}

			if (float.IsNaN(ckCurrent.Difference))
			{
				ckCurrent.CopyFrom(this);
			}
			else if (Math.Sign(ckLast.Difference) == Math.Sign(ckCurrent.Difference))
			{
				// Neither endpoint brackets yet, so the farthest one is dropped: with ckLast 3,
				// ckCurrent 5 and this 1, ckCurrent becomes 3 and ckLast becomes 1.
				if (IsBetterCandidate(ckLast, ckCurrent))
				{
					ckCurrent.CopyFrom(ckLast);
					ckLast.CopyFrom(this);
				}
				else if (IsBetterCandidate(ckCurrent, ckLast))
				{
					ckLast.CopyFrom(ckCurrent);
					ckCurrent.CopyFrom(this);
				}
				else if (Math.Sign(ckLast.Difference) != Math.Sign(Difference))
				{
					// A point across the root forms the bracket with the stored point of smaller difference.
					if (Math.Abs(ckLast.Difference) > Math.Abs(ckCurrent.Difference))
						ckLast.CopyFrom(this);
					else
						ckCurrent.CopyFrom(this);
				}
			}
			else
			{
				// The endpoints already straddle the root, so this sample replaces the one on its
				// own side; a zero Difference matches neither side and changes nothing.
				if (Math.Sign(ckCurrent.Difference) == Math.Sign(Difference))
				{
					ckCurrent.CopyFrom(this);
				}
				else if (Math.Sign(ckLast.Difference) == Math.Sign(Difference))
				{
					ckLast.CopyFrom(this);
				}
			}
		}
	}
}
