/*
 * Holds the IRelayPickupOC51Info pickup entries that CManagedLibAccOCRCurve exposes as
 * PickUpOCCurve51, on top of CollectionBase. Typed members and the object indexer both go through
 * the base List, so OnValidate screens each add, insert, set and remove.
 */
using System;
using System.Collections;

namespace DraleLix
{
	public class IRelayPickupOC51InfoCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Setting a value that is not IRelayPickupOC51Info fails in OnValidate with
		/// ArgumentException and leaves the slot unchanged.
		/// </summary>
		public object this[int index]
		{
			get
			{
				return this.List[index] as IRelayPickupOC51Info;
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Index must be within 0..Count-1, or the base list throws ArgumentOutOfRangeException.
		/// </summary>
		public IRelayPickupOC51Info GetItem(int index)
		{
			return this.List[index] as IRelayPickupOC51Info;
		}

		public void SetItem(int index, IRelayPickupOC51Info @object)
		{
			this.List[index] = @object;
		}

		public int Add(IRelayPickupOC51Info @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(IRelayPickupOC51Info @object)
		{
			return this.List.IndexOf(@object);
		}

		public void Insert(int index, IRelayPickupOC51Info @object)
		{
			this.List.Insert(index, @object);
		}

		public void Remove(IRelayPickupOC51Info @object)
		{
			// Validates first, then throws ArgumentException if the item is absent; when
			// duplicates exist, only the first equal entry is removed.
			this.List.Remove(@object);
		}

		public bool Contains(IRelayPickupOC51Info @object)
		{
			return this.List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				IRelayPickupOC51Info relayPickupOC51Info = @object as IRelayPickupOC51Info;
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
				IRelayPickupOC51Info relayPickupOC51Info = @object as IRelayPickupOC51Info;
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
				IRelayPickupOC51Info relayPickupOC51Info = gcnewObject as IRelayPickupOC51Info;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}

		/// <summary>
		/// Rejects non-matching types with ArgumentException; a null item passes the cast and is
		/// stored.
		/// </summary>
		protected override void OnValidate(object @object)
		{
			try
			{
				IRelayPickupOC51Info relayPickupOC51Info = (IRelayPickupOC51Info)@object;
			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}
	}
}
