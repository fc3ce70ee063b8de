using System;
using System.Collections;
using System.Collections.Generic;

namespace FenbeRex
{
	/// <summary>
    /// Used for a collation of string,object pairs
	/// </summary>
	public class OrderedValueStore
	{
        /// <summary>
        /// The hash set makes the "name already present" test constant time; m_Names keeps the
        /// insertion order that the set does not.
        /// </summary>
        private HashSet<string> m_KeepUnique = new HashSet<string>();
		private List<string> m_Names = new List<string>();
		private ArrayList m_Values = new ArrayList();

		public OrderedValueStore()
		{
		}

		/// <summary>
		/// Associates a value with a unique name, (which must be non-null).
        /// if the name is not found, add the object to the collection,
        /// if name is found, replace the value for that name
        /// Names are case sensitive
		/// </summary>
		public void Set( string name, object value )
		{
            // A null name throws here, because HashSet.Contains rejects a null key.
            if ( false == m_KeepUnique.Contains(name) )    // Unique name?
            {
                m_KeepUnique.Add(name);                     // add to duplicate checker
                m_Names.Add( name );
                m_Values.Add( value );
            }
            else      // found name, replace value associated with that name
            {
                // Names and values share indexes, so the position found in m_Names is also the
                // slot to replace in m_Values.
                int index = m_Names.IndexOf( name );  // find in m_Names
                // Object.Equals treats two nulls as equal, so a repeated null value leaves the
                // slot untouched.
                if ( false == Object.Equals( m_Values[index], value ) )  // change value?
                {
                    m_Values[index] = value;         // replace value
                }
            }
		}

        /// <summary>
        /// Returns the names and the values in the order they were added.
        /// </summary>
        public string[] Keys { get { return m_Names.ToArray(); } }
        /// <summary>
        /// Both arrays are fresh copies in insertion order, and index i in Keys pairs with index i
        /// in Values.
        /// </summary>
        public object[] Values { get { return m_Values.ToArray(); } }
	}
}
