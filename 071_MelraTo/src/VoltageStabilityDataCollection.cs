/*
 * Keeps an ordered list of VoltageStabilityData items on top of CollectionBase. The typed members
 * forward to the inner List. CollectionBase then runs OnValidate and, after it, OnInsert, OnSet or
 * OnRemove before it changes the list. Each of these hooks casts the item and turns a failed cast
 * into an ArgumentException, so items of any other type never get in.
 */
using System;
namespace MelraTo
{
	public class VoltageStabilityDataCollection : System.Collections.CollectionBase

	{
		public VoltageStabilityData this[int index] 
		{
			get
			{
				// The hooks block foreign items, so `as` only yields null for a stored null.
				return List[index] as VoltageStabilityData; 
			}
			set
			{
				List[index] = value; 
			}
		}

		/// <summary>
		/// Returns the zero-based slot of the appended item, for example 0 for the first item in an
		/// empty collection.
		/// </summary>
		public int Add(VoltageStabilityData @object) 
		{
			return List.Add(@object); 
		}

		public int IndexOf(VoltageStabilityData @object) 
		{
			return List.IndexOf(@object); 
		}

		public void Insert(int index, VoltageStabilityData @object) 
		{
			List.Insert(index, @object); 
		}

		public void Remove(VoltageStabilityData @object) 
		{
			List.Remove(@object); 
		}

		public bool Contains(VoltageStabilityData @object) 
		{
			return List.Contains(@object); 
		}

		protected override void OnInsert(int index, Object @object) 
		{
			try 
			{
				VoltageStabilityData p = (VoltageStabilityData) @object; 
			}
			catch (System.InvalidCastException) 
			{
				throw new ArgumentException(
					"object must be DALVIVAN.VoltageStabilityData", "object"); 
			}
		}

		protected override void OnRemove(int index, Object @object) 
		{
			try 
			{
				VoltageStabilityData p = (VoltageStabilityData) @object; 
			}
			catch (System.InvalidCastException) 
			{
				throw new ArgumentException(
					"object must be DALVIVAN.VoltageStabilityData", "object"); 
			}
		}

		protected override void OnSet(int index, Object oldObject, Object newObject) 
		{
			try 
			{
				VoltageStabilityData p = (VoltageStabilityData) newObject; 
			}
			catch (System.InvalidCastException) 
			{
				throw new ArgumentException(
					"object must be DALVIVAN.VoltageStabilityData", "object"); 
			}
		}

		/// <summary>
		/// The base check for null is replaced and not called. Casting null does not throw, so null
		/// items are accepted.
		/// </summary>
		protected override void OnValidate(Object @object) 
		{
			try 
			{
				VoltageStabilityData p = (VoltageStabilityData) @object; 
			}
			catch (System.InvalidCastException) 
			{
				throw new ArgumentException(
					"object must be DALVIVAN.VoltageStabilityData", "object"); 
			}
		}


} // End of class
}
