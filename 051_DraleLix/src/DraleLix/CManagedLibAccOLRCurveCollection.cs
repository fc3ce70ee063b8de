/*
 * Keeps an ordered list of CManagedLibAccOLRCurve records on top of CollectionBase. The typed
 * methods and the object indexer all go through the base List. Its add, insert, set and remove
 * paths call OnValidate first, so a value of another type is refused with ArgumentException
 * whichever entry point is used.
 */
using System;
using System.Collections;

namespace DraleLix
{
	public class CManagedLibAccOLRCurveCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// The getter returns null for an item that is not a CManagedLibAccOLRCurve. The setter
		/// refuses an object of another type (ArgumentException).
		/// </summary>
		public object this[int index]
		{
			get
			{
				return this.List[index] as CManagedLibAccOLRCurve;
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException for an index outside 0..Count-1, and returns null for
		/// a slot that holds null.
		/// </summary>
		public CManagedLibAccOLRCurve GetItem(int index)
		{
			return this.List[index] as CManagedLibAccOLRCurve;
		}

		public void SetItem(int index, CManagedLibAccOLRCurve @object)
		{
			this.List[index] = @object;
		}

		public int Add(CManagedLibAccOLRCurve @object)
		{
			return this.List.Add(@object);
		}

		public int IndexOf(CManagedLibAccOLRCurve @object)
		{
			return this.List.IndexOf(@object);
		}

		/// <summary>
		/// Index may equal Count, which appends; a larger index throws ArgumentOutOfRangeException.
		/// </summary>
		public void Insert(int index, CManagedLibAccOLRCurve @object)
		{
			this.List.Insert(index, @object);
		}

		public void Remove(CManagedLibAccOLRCurve @object)
		{
			// After validation, the base list throws ArgumentException when the item is not
			// present; Contains and IndexOf, by contrast, skip OnValidate and compare with Equals.
			this.List.Remove(@object);
		}

		public bool Contains(CManagedLibAccOLRCurve @object)
		{
			return this.List.Contains(@object);
		}

		protected override void OnInsert(int index, object @object)
		{
			try
			{
				CManagedLibAccOLRCurve managedLibAccOLRCurve = @object as CManagedLibAccOLRCurve;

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
				CManagedLibAccOLRCurve managedLibAccOLRCurve = @object as CManagedLibAccOLRCurve;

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
				CManagedLibAccOLRCurve managedLibAccOLRCurve = gcnewObject as CManagedLibAccOLRCurve;

			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}

		/// <summary>
		/// base.OnValidate is not called and casting null succeeds, so null items are accepted.
		/// </summary>
		protected override void OnValidate(object @object)
		{
			try
			{
				CManagedLibAccOLRCurve managedLibAccOLRCurve = (CManagedLibAccOLRCurve)@object;

			}
			catch (InvalidCastException invalidCastException)
			{
				throw new ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
			}
		}
	}
}
