/*
 * Keeps IRelayTimeDelayInfo entries in an ordered list on CollectionBase. Each add, insert, set
 * and remove through the base List first calls OnValidate, so the typed methods and the object
 * indexer reject other types alike. Reads and lookups such as Contains and IndexOf skip that
 * check.
 */
using System;
using System.Collections;

namespace DraleLix
{
	public class IRelayTimeDelayInfoCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// The getter returns null for an item of another type. The setter refuses an object of
		/// another type (ArgumentException).
		/// </summary>
		public object this[int index]
		{
			get
			{
				return this.List[index] as IRelayTimeDelayInfo;
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Yields null for a stored null; an index outside 0..Count-1 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public IRelayTimeDelayInfo GetItem(int index)
		{
			return this.List[index] as IRelayTimeDelayInfo;
		}

		public void SetItem(int index, IRelayTimeDelayInfo @object)
		{
			this.List[index] = @object;
		}

		public int Add(IRelayTimeDelayInfo @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(IRelayTimeDelayInfo @object)
		{
			return this.List.IndexOf(@object);
		}

		public void Insert(int index, IRelayTimeDelayInfo @object)
		{
			// An index of Count appends; e.g. Insert(0, x) on a list of two puts x first and moves
			// the others to 1 and 2.
			this.List.Insert(index, @object);
		}

		public void Remove(IRelayTimeDelayInfo @object)
		{
			// Throws ArgumentException when the item is missing; a removal shifts later items down
			// by one.
			this.List.Remove(@object);
		}

		public bool Contains(IRelayTimeDelayInfo @object)
		{
			return this.List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				IRelayTimeDelayInfo relayTimeDelayInfo = @object as IRelayTimeDelayInfo;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayTimeDelayInfo", "object");
			}
		}

		protected override void OnRemove(int index, object @object)
		{
			try
			{
				IRelayTimeDelayInfo relayTimeDelayInfo = @object as IRelayTimeDelayInfo;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayTimeDelayInfo", "object");
			}
		}

		protected override void OnSet(int index, object oldObject, object gcnewObject)
		{
			try
			{
				IRelayTimeDelayInfo relayTimeDelayInfo = gcnewObject as IRelayTimeDelayInfo;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayTimeDelayInfo", "object");
			}
		}

		/// <summary>
		/// Wrong types end in ArgumentException; null is let through because base.OnValidate is not
		/// called.
		/// </summary>
		protected override void OnValidate(object @object)
		{
			try
			{
				IRelayTimeDelayInfo relayTimeDelayInfo = (IRelayTimeDelayInfo)@object;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayTimeDelayInfo", "object");
			}
		}
	}
}
