using Microsoft.Win32;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Windows;
using System.ServiceModel;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Windows.Controls;
using System.Net.Sockets;
using System.Windows.Documents;
using System.Security.Cryptography;
using Syncfusion.Grouping;
namespace DALVIVAN {
    /// <summary>Defines a strongly typed collection that contains SCDAStudyReport objects.</summary>

    public class SCDAStudyReportCollection : System.Collections.CollectionBase
    {


        #region Public Methods

        /// <summary>Gets or sets the element at the specified . In C#, this property is the indexer for the   class.</summary>
        /// <paramref name="index">Index is the zero-based index of the element to get or set</paramref>

        public SCDAStudyReport this[int index]
        {
            // Casts without a check because every stored element has passed OnValidate; an index
            // outside 0..Count-1 throws ArgumentOutOfRangeException.
            get { return ((SCDAStudyReport)(this.List[index])); }
            // Setting goes through OnValidate and OnSet, so a value that is not an SCDAStudyReport
            // is refused.
            set { this.List[index] = value; }
        }


        /// <summary>Adds a SCDAStudyReport to the  at the end.</summary>
        /// <paramref name="value">The type SCDAStudyReport to be added to the end of the .</paramref>
        /// <returns>The zero-based index at which the value has been added. </returns>

        public int Add(SCDAStudyReport value)
        {
            // The value passes OnValidate and OnInsert before it is stored; the returned index
            // equals the count before the add.
            return this.List.Add(value);
        }


        /// <summary>Returns the index in the collection of the first occurrence of a value.</summary>
        /// <summary>Search for the first occurrence of an SCDAStudyReport with the Name property equal to the provided value.</summary>
        /// <paramref name="rptName">SCDAStudyReport Name to locate in the </paramref>
        /// <returns>The zero-based index of the first occurrence of the rptName in the entire , if found; otherwise, -1.</returns>

        public int IndexOf(string rptName)
        {
            
            // A null or empty name never matches anything, so the search is skipped and -1 is
            // returned.
            if ((rptName != null) && (rptName.Length > 0))
            {
                int cnt;
                int ndx = -1;
                for (cnt = 0; (cnt < this.Count); cnt = (cnt + 1))
                {
                    // Reports whose own name is null or empty are skipped. The comparison ignores
                    // case, so "Fault1" and "FAULT1" match.
                    if (((this[cnt].rptName != null) && (this[cnt].rptName.Length > 0) && (String.Compare(this[cnt].rptName, rptName, true) == 0)))
                    {
                        ndx = cnt;
                        // Stops at the first match, so when names are duplicated the lowest index
                        // wins.
                        break;
                    }
                    
                }
                return ndx;
            }
            
            return -1;
        }


        /// <summary>Returns the index in the collection of the first occurrence of a value.</summary>
        /// <paramref name="value">The type SCDAStudyReport object that is to be found in the .</paramref>
        /// <returns>The zero-based index of the first occurrence of the value in the entire , if found; otherwise, -1.</returns>

        public int IndexOf(SCDAStudyReport value)
        {
            // Finds by the object's Equals, not by name, so a separate report with the same name
            // is not found unless its type overrides Equals.
            return this.List.IndexOf(value);
        }


        /// <summary>Inserts a SCDAStudyReport into the  at the specified index.</summary>
        /// <paramref name="value">The SCDAStudyReport to be inserted.</paramref>
        /// <paramref name="index">The exact zero-based location in the collection where the element is to be inserted </paramref>

        public void Insert(int index, SCDAStudyReport value)
        {
            // An index equal to Count appends; a larger or negative index throws.
            this.List.Insert(index, value);
        }




        /// <summary>Removes the first occurrence of a specific SCDAStudyReport from the .</summary>
        /// <paramref name="value">The SCDAStudyReport object to be remove from the .</paramref>

        public void Remove(SCDAStudyReport value)
        {
            // Removing a report that is not in the list does nothing and raises no exception.
            this.List.Remove(value);
        }


        /// <summary>Determines if the  contains a specific SCDAStudyReport.</summary>
        /// <paramref name="value">The SCDAStudyReport object to be located in .</paramref>
        /// <returns>true if the  value is found, otherwise false.</returns>

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(SCDAStudyReport value)
        {
            return this.List.Contains(value);
        }


        #endregion



        #region Protected Methods

        /// <summary>Performs additional custom processes before inserting a new element into the CollectionBase instance.</summary>
        /// <paramref name="index">The  zero-based index at which to insert value.</paramref>
        /// <param name="value">The new value of the element at index. It can be set to null for reference types.</param>

        protected override void OnInsert(int index, object value)
        {
            // Perform object type checking before inserting...
            try
            {
                // CollectionBase calls OnValidate before OnInsert, so a value of another type is
                // already rejected there; this cast only repeats that check.
                SCDAStudyReport item = ((SCDAStudyReport)(value));
            }
            catch (InvalidCastException)
            {
                // A failed cast is reported as an ArgumentException, so callers see one exception
                // type for a wrong element type.
                throw new System.ArgumentException("object must be type SCDAStudyReport", "object");
            }
        }


        /// <summary>Performs additional custom processes when removing an element from the CollectionBase instance.</summary>
        /// <paramref name="index">The zero-based index at which value can be found.</paramref>
        /// <param name="value">The value of the element to remove from index.</param>

        protected override void OnRemove(int index, object value)
        {
        }



        /// <summary>Performs additional custom processes when setting a value in the CollectionBase instance.</summary>
        /// <paramref name="index">The zero-based index at which oldValue can be found.</paramref>
        /// <param name="oldValue">The value to replace with newValue.</param>
        /// <param name="newValue">The new value of the element at index.</param>

        protected override void OnSet(int index, object oldValue, object newValue)
        {
            // Perform object type checking before inserting...
            try
            {
                // A null newValue casts without error, so this check alone never rejects null; the
                // rejection comes from OnValidate.
                SCDAStudyReport item = ((SCDAStudyReport)(newValue));
            }
            catch (InvalidCastException)
            {
                throw new System.ArgumentException("object must be type SCDAStudyReport", "object");
            }
        }


        /// <summary>Performs additional custom processes when validating a value.</summary>
        /// <param name="value">The object to validate.</param>

        protected override void OnValidate(object value)
        {
            // Only an exact runtime type match passes; an instance of a class derived from
            // SCDAStudyReport is rejected, and a null value throws a NullReferenceException here
            // before the type comparison runs.
            if ((value.GetType() != System.Type.GetType("DALVIVAN.SCDAStudyReport")))
            {
                throw new System.ArgumentException("value must be of type SCDAStudyReport.", "value");
            }
        }


        #endregion
    }
}
