/*
 * Keeps an ordered list of IRelayOLCurvePickupInfo items over CollectionBase;
 * CManagedLibAccOLRCurve holds one of these as PickUpOLCurve. Every add, insert, set and remove
 * through the base List runs OnValidate, so the typed methods and the untyped indexer refuse other
 * types in the same way.
 */
using System;

namespace DraleLix
{
	public class IRelayOLCurvePickupInfoCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// The getter returns null for an item that does not implement IRelayOLCurvePickupInfo. The
		/// setter refuses an object of another type (ArgumentException).
		/// </summary>
		public object this[int index]
		{
			get
			{
				return this.List[index] as IRelayOLCurvePickupInfo;
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Out-of-range indexes throw ArgumentOutOfRangeException from the base list; a stored null
		/// comes back as null.
		/// </summary>
		public IRelayOLCurvePickupInfo GetItem(int index)
		{
			return this.List[index] as IRelayOLCurvePickupInfo;
		}

		public void SetItem(int index, IRelayOLCurvePickupInfo @object)
		{
			this.List[index] = @object;
		}

		/// <summary>
		/// Returns the zero-based slot of the new item: with two items already stored, the third
		/// Add returns 2.
		/// </summary>
		public int Add(IRelayOLCurvePickupInfo @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(IRelayOLCurvePickupInfo @object)
		{
			return this.List.IndexOf(@object);
		}

		public void Insert(int index, IRelayOLCurvePickupInfo @object)
		{
			this.List.Insert(index, @object);
		}

		public void Remove(IRelayOLCurvePickupInfo @object)
		{
			// Throws ArgumentException when the item is not in the list; membership is decided by
			// Equals, which is reference equality unless the item type overrides it.
			this.List.Remove(@object);
		}

		public bool Contains(IRelayOLCurvePickupInfo @object)
		{
			return this.List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				IRelayOLCurvePickupInfo relayOLCurvePickupInfo = @object as IRelayOLCurvePickupInfo;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}

		protected override void OnRemove(int index, object @object)
		{
			try
			{
				IRelayOLCurvePickupInfo relayOLCurvePickupInfo = @object as IRelayOLCurvePickupInfo;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}

		protected override void OnSet(int index, object oldObject, object gcnewObject)
		{
			try
			{
				IRelayOLCurvePickupInfo relayOLCurvePickupInfo = gcnewObject as IRelayOLCurvePickupInfo;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}

		/// <summary>
		/// Null passes, since the cast of null succeeds and the base null check is skipped.
		/// </summary>
		protected override void OnValidate(object @object)
		{
			try
			{
				IRelayOLCurvePickupInfo relayOLCurvePickupInfo = (IRelayOLCurvePickupInfo)@object;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}
	}
}
