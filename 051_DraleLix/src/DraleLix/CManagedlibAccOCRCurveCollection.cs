/*
 * Typed list of CManagedLibAccOCRCurve objects built on CollectionBase, whose List wrapper runs
 * the overridden hooks around each change. Type checking happens in OnValidate, which
 * CollectionBase calls before insert, set and remove. Its direct cast turns any non-null object of
 * another type into an ArgumentException, while null passes because the cast accepts it.
 */
#pragma warning disable 1591

namespace DraleLix
{
    using System;
    
    
    public class CManagedlibAccOCRCurveCollection : System.Collections.CollectionBase
    {
        
        public CManagedlibAccOCRCurveCollection() : 
                base()
        {
        }
        
        /// <summary>
        /// The indexer is typed as object, so any value can be assigned and OnValidate is what
        /// rejects wrong types. The getter's as-cast returns null rather than throwing.
        /// </summary>
        public object this[int index] {
            get {
                return this.List[index] as CManagedLibAccOCRCurve;
            }
            set {
                this.List[index] = value;
            }
        }
        
        public CManagedLibAccOCRCurve GetItem(int index) {
            return this.List[index] as CManagedLibAccOCRCurve;
        }
        
        public void SetItem(int index, CManagedLibAccOCRCurve @object) {
            this.List[index] = @object;
        }
        
        /// <summary>
        /// Returns the index of the appended curve, for example 0 for the first Add on an empty
        /// collection.
        /// </summary>
        public int Add(CManagedLibAccOCRCurve @object) {
            return this.List.Add(@object);
        }
        
        /// <summary>
        /// Returns -1 when the curve is not in the list.
        /// </summary>
        public int IndexOf(CManagedLibAccOCRCurve @object) {
            return this.List.IndexOf(@object);
        }
        
        public void Insert(int index, CManagedLibAccOCRCurve @object) {
            this.List.Insert(index, @object);
        }
        
        /// <summary>
        /// CollectionBase throws ArgumentException when the object is not in the list.
        /// </summary>
        public void Remove(CManagedLibAccOCRCurve @object) {
            this.List.Remove(@object);
        }
        
        public System.Boolean Contains(CManagedLibAccOCRCurve @object) {
            return this.List.Contains(@object);
        }
        
        protected override void OnInsert(int index, Object @object) {
            try {
                CManagedLibAccOCRCurve tmp = @object as CManagedLibAccOCRCurve;
            }
            catch (System.InvalidCastException) {
                throw new System.ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
            }
        }
        
        protected override void OnRemove(int index, Object @object) {
            try {
                CManagedLibAccOCRCurve tmp = @object as CManagedLibAccOCRCurve;
            }
            catch (System.InvalidCastException) {
                throw new System.ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
            }
        }
        
        protected override void OnSet(int index, Object oldObject, Object gcnewObject) {
            try {
                CManagedLibAccOCRCurve tmp = gcnewObject as CManagedLibAccOCRCurve;
            }
            catch (System.InvalidCastException) {
                throw new System.ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
            }
        }
        
        protected override void OnValidate(Object @object) {
            try {
                CManagedLibAccOCRCurve tmp = (CManagedLibAccOCRCurve)@object;
            }
            catch (System.InvalidCastException) {
                throw new System.ArgumentException("object must implement interface DraleLix.IRelayPickupInfo", "object");
            }
        }
    }
}

#pragma warning restore 1591
