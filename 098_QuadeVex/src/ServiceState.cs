/*
 * Stores per-state settings (index, apply flag, transparency and print flag) as XML attributes,
 * with a list type for them. The list's copy constructor builds a new ServiceState from each
 * element, so edits to the copy do not reach the source. The indexer's setter, by contrast, copies
 * into the stored object rather than swapping it. FillByDefault and Validate both produce entries
 * indexed 0 to 9 by position.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

namespace QuadeVex
{
	public class ServiceState
	{
		[XmlAttribute("Index")]
		public ServiceStateIndexEnum Index { get; set; }
		[XmlAttribute("Apply")]
		public bool Apply { get; set; }
		[XmlAttribute("Transparency")]
		public float Transparency { get; set; }
		[XmlAttribute("Print")]
		public bool Print { get; set; }

		public ServiceState()
		{
			Apply		= true;
			Transparency	= 0.0f;
			Print		= true;
		}
		public ServiceState(ServiceStateIndexEnum index) : this()
		{
			Index = index;
		}
		public ServiceState(ServiceState other)
		{
			assign(other);
		}
		internal void assign(ServiceState other)
		{
			Index		= other.Index;
			Apply		= other.Apply;
			Transparency	= other.Transparency;
			Print		= other.Print;
		}
		internal bool EqualsTo(ServiceState other)
		{
			if (Index != other.Index) return false;
			if (Apply != other.Apply) return false;
			// Transparency is a float compared exactly, with no tolerance.
			if (Transparency != other.Transparency) return false;
			if (Print != other.Print) return false;
			return true;
		}
		internal ServiceState Clone()
		{
			ServiceState serviceState = new ServiceState(this);
			return serviceState;
		}
	}
	public class ServiceStateList : System.Collections.CollectionBase
	{
		public ServiceStateList()
		{
		}
		public ServiceStateList(ServiceStateList other)
		{
			foreach (object o in other)
				Add(new ServiceState(o as ServiceState));
		}
		public int Add(ServiceState value)
		{
			return (List.Add(value));
		}
		public ServiceState this[int index]
		{
			get { return (ServiceState)(List[index]);}
			set { ((ServiceState)List[index]).assign(value); }
		}
		internal bool EqualsTo(ServiceStateList other)
		{
			if (Count != other.Count)
				return false;
			for (int i = 0; i < Count; i++)
			{
				ServiceState otherState = other[i];
				ServiceState myState = this[i];
				if (!otherState.EqualsTo(myState))
					return false;
			}
			return true;
		}
		internal void FillByDefault()
		{
			for (int i = 0; i < 10; i ++)
			{
				ServiceState serviceState	= new ServiceState((ServiceStateIndexEnum)i);
				Add(serviceState);
			}
		}
		internal void Validate()
		{
			// Starts at the current count, so an existing list keeps its entries and gains only
			// the missing positions up to 9; with 10 or more entries nothing is added.
			for (int i = Count; i < 10; i ++)
			{
				ServiceState serviceState	= new ServiceState((ServiceStateIndexEnum)i);
				Add(serviceState);
			}
		}
	}
}
