/*
 * Keeps an ordered list of IRelayPickupInfo items over CollectionBase. The typed members and the
 * object indexer all use the base List, so each add, insert, set and remove passes OnValidate
 * before the inner list changes.
 */
using System;
using System.Collections;

namespace DraleLix
{
	public class IRelayPickupInfoCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Typed as object so any value can be offered, but OnValidate still refuses a
		/// non-IRelayPickupInfo on set; the getter casts back with as.
		/// </summary>
		public object this[int index]
		{
			get
			{
				return this.List[index] as IRelayPickupInfo;
			}
			set
			{
				this.List[index] = value;
			}
		}

		public IRelayPickupInfo GetItem(int index)
		{
			return this.List[index] as IRelayPickupInfo;
		}

		public void SetItem(int index, IRelayPickupInfo @object)
		{
			this.List[index] = @object;
		}

		public int Add(IRelayPickupInfo @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(IRelayPickupInfo @object)
		{
			return this.List.IndexOf(@object);
		}

		/// <summary>
		/// Accepts an index from 0 through Count, where Count appends; items at and after the index
		/// shift up by one.
		/// </summary>
		public void Insert(int index, IRelayPickupInfo @object)
		{
			this.List.Insert(index, @object);
		}

		public void Remove(IRelayPickupInfo @object)
		{
			this.List.Remove(@object);
		}

		/// <summary>
		/// Does not run OnValidate; it compares with Equals and returns false for an item never
		/// added.
		/// </summary>
		public bool Contains(IRelayPickupInfo @object)
		{
			return this.List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				IRelayPickupInfo relayPickupInfo = @object as IRelayPickupInfo;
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
				IRelayPickupInfo relayPickupInfo = @object as IRelayPickupInfo;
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
				IRelayPickupInfo relayPickupInfo = gcnewObject as IRelayPickupInfo;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}

		/// <summary>
		/// The cast throws for another type and is rethrown as ArgumentException; null passes
		/// because casting null succeeds and base.OnValidate is not called.
		/// </summary>
		protected override void OnValidate(object @object)
		{
			try
			{
				IRelayPickupInfo relayPickupInfo = (IRelayPickupInfo)@object;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}
	}
}
