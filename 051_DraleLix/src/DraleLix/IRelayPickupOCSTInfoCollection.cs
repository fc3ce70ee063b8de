/*
 * Stores IRelayPickUpOCSTInfo entries, the list CManagedLibAccOCRCurve keeps as PickUpOCCurve51ST,
 * on top of CollectionBase. The typed helpers and the untyped indexer share the base List, so
 * OnValidate checks every value on add, insert, set and remove.
 */
using System;

namespace DraleLix
{
	public class IRelayPickupOCSTInfoCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// The getter returns null for an item that does not implement IRelayPickUpOCSTInfo. The
		/// setter refuses an object of another type (ArgumentException).
		/// </summary>
		public object this[int index]
		{
			get
			{
				return this.List[index] as IRelayPickUpOCSTInfo;
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Out-of-range indexes throw ArgumentOutOfRangeException; a stored null is returned as
		/// null.
		/// </summary>
		public IRelayPickUpOCSTInfo GetItem(int index)
		{
			return this.List[index] as IRelayPickUpOCSTInfo;
		}

		public void SetItem(int index, IRelayPickUpOCSTInfo @object)
		{
			this.List[index] = @object;
		}

		/// <summary>
		/// The returned index equals the previous Count, e.g. 3 when three items were already
		/// stored.
		/// </summary>
		public int Add(IRelayPickUpOCSTInfo @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(IRelayPickUpOCSTInfo @object)
		{
			return this.List.IndexOf(@object);
		}

		public void Insert(int index, IRelayPickUpOCSTInfo @object)
		{
			this.List.Insert(index, @object);
		}

		public void Remove(IRelayPickUpOCSTInfo @object)
		{
			// Runs OnValidate, then throws ArgumentException if no entry equals the argument.
			this.List.Remove(@object);
		}

		/// <summary>
		/// Skips OnValidate and compares with Equals, so it also returns true for an equal entry
		/// that is a different instance, when the item type overrides Equals.
		/// </summary>
		public bool Contains(IRelayPickUpOCSTInfo @object)
		{
			return this.List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				IRelayPickUpOCSTInfo relayPickUpOCSTInfo = @object as IRelayPickUpOCSTInfo;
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
				IRelayPickUpOCSTInfo relayPickUpOCSTInfo = @object as IRelayPickUpOCSTInfo;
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
				IRelayPickUpOCSTInfo relayPickUpOCSTInfo = gcnewObject as IRelayPickUpOCSTInfo;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}

		/// <summary>
		/// A cast failure becomes ArgumentException; null passes because the override does not call
		/// base.OnValidate.
		/// </summary>
		protected override void OnValidate(object @object)
		{
			try
			{
				IRelayPickUpOCSTInfo relayPickUpOCSTInfo = (IRelayPickUpOCSTInfo)@object;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}
	}
}
