/*
 * Stores IRelayPickupOC51VCRInfo entries, the collection behind
 * CManagedLibAccOCRCurve.PickUpOCCurve51VCR, using CollectionBase. Each change through the base
 * List calls OnValidate before the inner list is touched, so the object indexer and the typed
 * methods refuse other types in the same way.
 */
using System.Collections;

namespace DraleLix
{
	public class IRelayPickupOC51VCRInfoCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// The getter returns null for an item of another type. The setter refuses an object of
		/// another type (ArgumentException).
		/// </summary>
		public object this[int index]
		{
			get
			{
				return this.List[index] as IRelayPickupOC51VCRInfo;
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Returns null when the slot holds null; an index below 0, or at Count or beyond, throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public IRelayPickupOC51VCRInfo GetItem(int index)
		{
			return this.List[index] as IRelayPickupOC51VCRInfo;
		}

		public void SetItem(int index, IRelayPickupOC51VCRInfo @object)
		{
			this.List[index] = @object;
		}

		/// <summary>
		/// Duplicates are allowed: adding the same object twice stores two entries and returns two
		/// different indexes, e.g. 0 then 1 on an empty list.
		/// </summary>
		public int Add(IRelayPickupOC51VCRInfo @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(IRelayPickupOC51VCRInfo @object)
		{
			return this.List.IndexOf(@object);
		}

		public void Insert(int index, IRelayPickupOC51VCRInfo @object)
		{
			this.List.Insert(index, @object);
		}

		public void Remove(IRelayPickupOC51VCRInfo @object)
		{
			// Throws ArgumentException if the entry is absent; with duplicates, only the first
			// match is removed.
			this.List.Remove(@object);
		}

		public bool Contains(IRelayPickupOC51VCRInfo @object)
		{
			return this.List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				IRelayPickupOC51VCRInfo relayPickupOC51VCRInfo = @object as IRelayPickupOC51VCRInfo;
			}
			catch (System.InvalidCastException)
			{
				throw new System.ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}

		protected override void OnRemove(int index, object @object)
		{
			try
			{
				IRelayPickupOC51VCRInfo relayPickupOC51VCRInfo = @object as IRelayPickupOC51VCRInfo;
			}
			catch (System.InvalidCastException)
			{
				throw new System.ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}

		protected override void OnSet(int index, object oldObject, object gcnewObject)
		{
			try
			{
				IRelayPickupOC51VCRInfo relayPickupOC51VCRInfo = gcnewObject as IRelayPickupOC51VCRInfo;
			}
			catch (System.InvalidCastException)
			{
				throw new System.ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}

		/// <summary>
		/// The base null check is bypassed, so null entries can be stored; a wrong type becomes
		/// ArgumentException.
		/// </summary>
		protected override void OnValidate(object @object)
		{
			try
			{
				IRelayPickupOC51VCRInfo relayPickupOC51VCRInfo = (IRelayPickupOC51VCRInfo)@object;
			}
			catch (System.InvalidCastException)
			{
				throw new System.ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}
	}
}
