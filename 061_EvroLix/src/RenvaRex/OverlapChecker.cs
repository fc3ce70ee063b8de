/*
 * Records which stretches of a line are already taken and answers whether a new stretch meets one
 * of them. Union merges each range into a list sorted by start, and IsVisible scans that list. The
 * horizontal and vertical checkers pass a rectangle's left/right or top/bottom edges into the same
 * list of doubles. DateTimeOverlapChecker does the same for time ranges and also keeps each
 * range's owner, so an overlap can be traced back to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using LorraTix;

namespace RenvaRex
{
	/// <summary>
	/// OverlapChecker is intended to be a single dimensional line
	/// with values that can be added to construct a selection area.
	/// 
	/// 	*** This class is not complete ***
	///   The values are only stored as doubles and the comparison is being handled in the base
	///   even though it is specific to the HorizontalOverlapChecker.
	/// </summary>
	public class OverlapChecker
	{
		protected class Section
		{
			public double Start;
			public double Stop;

			public Section( double Start, double Stop )
			{
				this.Start = Start;
				this.Stop = Stop;
			}
		}

		/// <summary>
		/// Kept sorted by Start with no two entries overlapping, because Union inserts or merges in
		/// place; IsVisible's early break depends on this order.
		/// </summary>
		private ArrayList m_UsedSections = new ArrayList();

		public OverlapChecker() { }

		public void MakeEmpty()
		{
			m_UsedSections.Clear();
		}

		/// <summary>
		/// Returns true when the range meets a stored section, touching endpoints included, and
		/// false on an empty list. Sections ending before Start are skipped, and the first section
		/// starting after Stop ends the scan.
		/// </summary>
		public bool IsVisible( double Start, double Stop )
		{
			Section Sect = new Section( Start, Stop );
			foreach ( Section Other in m_UsedSections )
			{
				if ( Other.Stop < Sect.Start )
					continue;
				if ( Other.Start > Sect.Stop )
					break;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Merges the range into the first section that does not end before Start, or inserts the
		/// range there when that section starts after Stop. Example: with [0,2] and [5,7],
		/// Union(1,6) widens [0,2] to [0,6], then absorbs [5,7], leaving [0,7].
		/// </summary>
		public void Union( double Start, double Stop )
		{
			Section Sect = new Section( Start, Stop );
			for ( int i = 0 ; i < m_UsedSections.Count ; ++i )
			{
				Section Other = m_UsedSections[ i ] as Section;
				if ( Other.Stop < Sect.Start )
					continue;
				if ( Other.Start > Sect.Stop )
				{
					m_UsedSections.Insert( i, Sect );
					return;
				}

				bool Changed = false;
				if ( Other.Start > Sect.Start )
				{
					Other.Start = Sect.Start;
					Changed = true;
				}
				if ( Other.Stop < Sect.Stop )
				{
					Other.Stop = Sect.Stop;
					Changed = true;
				}
				if ( Changed )
				{
					// Only later sections can now overlap the widened one; each absorbed section
					// is removed and j is stepped back so that the next entry is not skipped.
					for ( int j = i + 1 ; j < m_UsedSections.Count ; ++j )
					{
						Section Section2 = m_UsedSections[ j ] as Section;
						if ( !CMathLib.FloatLE( Section2.Start, Other.Stop ) )
							break;
						m_UsedSections.RemoveAt( j );
						--j;
						if ( Section2.Stop > Other.Stop )
							Other.Stop = Section2.Stop;
					}
				}
				return;
			}
			// No section ends at or after Start, so appending keeps the list sorted.
			m_UsedSections.Add( Sect );
		}
	}

	public abstract class LinearOverlapChecker : OverlapChecker
	{
		protected LinearOverlapChecker() { }

		public abstract bool IsVisible( RectangleF Area );
		public abstract void Union( RectangleF Area );
	}


	public class HorizontalOverlapChecker : LinearOverlapChecker
	{
		public override bool IsVisible( RectangleF Area )
		{
			return IsVisible( Area.Left, Area.Right );
		}

		// Adding a rectangle will record a strip of the
		// given horizontal with where that strip passes
		// through the area covered by the rectangle. 
		public override void Union( RectangleF Area )
		{
			Union( Area.Left, Area.Right );
		}
	}

	public class VerticalOverlapChecker : LinearOverlapChecker
	{
		public override bool IsVisible( RectangleF Area )
		{
			return IsVisible( Area.Top, Area.Bottom );
		}

		public override void Union( RectangleF Area )
		{
			Union( Area.Top, Area.Bottom );
		}
	}

	public class DateTimeOverlapChecker
	{
		/// <summary>
		/// A range and its owner. Once other sections are merged in, Owner becomes a
		/// List&lt;Section&gt; of the merged leaf sections.
		/// </summary>
		protected class Section
		{
			public DateTime	Start;
			public DateTime	Stop;
			public object	Owner;

			public Section( DateTime Start, DateTime Stop, object Owner )
			{
				this.Start	= Start;
				this.Stop	= Stop;
				this.Owner	= Owner;
			}

			/// <summary>
			/// The first merge copies this section's own range and owner into a new entry at the
			/// head of the list, so the original owner survives when Owner is replaced. The bounds
			/// then grow to cover Other.
			/// </summary>
			public void Add( Section Other )
			{
				List<Section> List = Owner as List<Section>;
				if ( List == null )
				{
					Section Sect = new Section( Start, Stop, Owner );
					List = new List<Section>();
					Owner = List;
					List.Add( Sect );
				}

				if ( List != null )
				{
					List<Section> List2 = Other.Owner as List<Section>;
					if ( List2 != null )
						List.AddRange( List2 );
					else
						List.Add( Other );

					if ( Start > Other.Start )
						Start = Other.Start;
					if ( Stop < Other.Stop )
						Stop = Other.Stop;
				}
			}

			/// <summary>
			/// Returns null when the range misses this section. For a merged section, the first
			/// leaf in list order that overlaps supplies the owner.
			/// </summary>
			public object GetOverlappedOwner( DateTime Start, DateTime Stop )
			{
				if ( IsVisible( Start, Stop ) )
				{
					List<Section> List = Owner as List<Section>;
					if ( List != null )
					{
						foreach ( Section Sect in List )
						{
							object Owner = Sect.GetOverlappedOwner( Start, Stop );
							if ( Owner != null )
								return Owner;
						}
						return null;
					}
					return Owner;
				}
				return null;
			}

			public bool IsVisibleOrAdjacent( DateTime Start, DateTime Stop )
			{
				return CMathLib.ValueInRange( Start, this.Start, this.Stop )
					   || CMathLib.ValueInRange( Stop, this.Start, this.Stop )
					   || CMathLib.ValueInRange( this.Start, Start, Stop )
					   || CMathLib.ValueInRange( this.Stop, Start, Stop );
			}

			/// <summary>
			/// The last clause counts a range identical to this one as overlapping.
			/// </summary>
			public bool IsVisible( DateTime Start, DateTime Stop )
			{
				return CMathLib.ValueInsideRange( Start,		this.Start, this.Stop ) 
					   || CMathLib.ValueInsideRange( Stop,		this.Start, this.Stop )
					   || CMathLib.ValueInsideRange( this.Start, Start, Stop )
					   || CMathLib.ValueInsideRange( this.Stop,  Start, Stop )
					   || (Start == this.Start && Stop == this.Stop);
			}
		}

		private ArrayList m_UsedSections = new ArrayList();

		public DateTimeOverlapChecker() { }

		public void Clear()
		{
			m_UsedSections.Clear();
		}

		/// <summary>
		/// Returns DateTime.MaxValue when nothing is stored; End likewise returns
		/// DateTime.MinValue.
		/// </summary>
		public DateTime Begin()
		{
			DateTime Earliest = DateTime.MaxValue;
			foreach ( Section Sect in m_UsedSections )
			{
				if ( Sect.Start < Earliest )
					Earliest = Sect.Start;
			}
			return Earliest;
		}

		public DateTime End()
		{
			DateTime Latest = DateTime.MinValue;
			foreach ( Section Sect in m_UsedSections )
			{
				if ( Sect.Stop > Latest )
					Latest = Sect.Stop;
			}
			return Latest;
		}

		public bool IsVisible( DateTime Start, DateTime Stop )
		{
			foreach ( Section Sect in m_UsedSections )
			{
				if ( Sect.IsVisible( Start, Stop ) )
					return true;
			}
			return false;
		}

		public object GetOverlappedOwner( DateTime Start, DateTime Stop )
		{
			object Owner = null;
			foreach ( Section Sect in m_UsedSections )
			{
				Owner = Sect.GetOverlappedOwner( Start, Stop );
				if ( Owner != null )
					break;
			}
			return Owner;
		}

		/// <summary>
		/// Uses the same placement as the double Union, but merging goes through Section.Add so
		/// that owners are kept. Later sections are absorbed while IsVisibleOrAdjacent accepts
		/// them. If the first candidate fails that test, the range is not stored.
		/// </summary>
		public void Union( DateTime Start, DateTime Stop, object Owner )
		{
			Section Sect = new Section( Start, Stop, Owner );
			for ( int i = 0 ; i < m_UsedSections.Count ; ++i )
			{
				Section Other = m_UsedSections[ i ] as Section;
				if ( Other.Stop < Sect.Start )
					continue;
				if ( Other.Start > Sect.Stop )
				{
					m_UsedSections.Insert( i, Sect );
					return;
				}

				if ( Other.IsVisibleOrAdjacent( Start, Stop ) )
				{
					Other.Add( Sect );
					for ( int j = i + 1 ; j < m_UsedSections.Count ; ++j )
					{
						Section Section2 = m_UsedSections[ j ] as Section;
						if ( !Other.IsVisibleOrAdjacent( Section2.Start, Section2.Stop ) )
							break;
						m_UsedSections.RemoveAt( j );
						--j;
						Other.Add( Section2 );
					}
				}
				return;
			}
			m_UsedSections.Add( Sect );
		}
	}
}
