using System;
using System.Drawing.Design;
using LorraTix;
using RenvaRex;
namespace LorraTix
{
    //	<summary>
    //	CoordinatedProtectionElement public class
    //	</summary>		
    //	<remarks>
    //	The CoordinatedProtectionElement Protection Device inherits from ProtectionElement.  
    //	</remarks>		
    public class CoordinatedProtectionElement : ProtectionElement
    {
        #region public CoordinatedProtectionElement()
        //	<summary>
        //	CoordinatedProtectionElement - Constructor
        //	</summary>		
        //	<remarks>
        //	public CoordinatedProtectionElement - Performs the following functions:
        //	    1.  Initializes class variables
        //	</remarks>
        //	<param name="void">none</param>		
        public CoordinatedProtectionElement() : base() { }
        #endregion
        #region public CoordinatedProtectionElement (CLVCB OwnerElement, CoordinationFaultEnum TripFaultType)
        //	<summary>
        //	CoordinatedProtectionElement - Constructor
        //	</summary>		
        //	<remarks>
        //	CoordinatedProtectionElement - Performs the following functions:
        //	    1.  Initializes class variables
        //	</remarks>
        //	<param name="CLVCB"> Owner element</param>
        //	<param name="CoordinationFaultEnum"> Trip Fault Type</param>        
        public CoordinatedProtectionElement(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType) : base(OwnerElement, TripFaultType) { }
        #endregion
        #region public CoordinatedProtectionElement (CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType)
        //	<summary>
        //	CoordinatedProtectionElement - Constructor
        //	</summary>		
        //	<remarks>
        //	CoordinatedProtectionElement - Performs the following functions:
        //	    1.  Initializes class variables
        //	</remarks>
        //	<param name="CGraphElementProperties"> Graph properties</param>       
        //	<param name="CLabelProperties">Label Properties</param> 
        //	<param name="CoordinationFaultEnum"> Trip Fault Type</param>        
        public CoordinatedProtectionElement(CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType)
            : base(Properties, LabelProperties, TripFaultType) { }
        #endregion
        #region internal override Object Clone ()
        //	<summary>
        //	CoordinatedProtectionElement - Clone
        //	</summary>		
        //	<remarks>
        //	CoordinatedProtectionElement - Clone this object performing the following functions:
        //	    1.  Clone the graph properties and reset their database id
        //	    2.  Create a new object and copy all class variables from the 'this' pointer to it.
        //	    3.  Return the cloned object
        //	</remarks>
        //	<param name="void">none</param>        
        internal override Object Clone()
        {
            CGraphElementProperties Properties;
            CoordinatedProtectionElement NewCMCP;
            // Work on the object returned by Clone, not on base.Properties itself, so resetting
            // the id below leaves the original element's properties untouched.
            Properties = (CGraphElementProperties)base.Properties.Clone();
            // Reset the database id so the clone is stored as a new record and does not overwrite
            // the original's row when saved.
            Properties.m_DBID = CGraphElement.DefaultDBID;
            // The label properties passed here come from the cloned properties, not from the
            // original element. TripFaultKind fills the trip fault type parameter.
            NewCMCP = new CoordinatedProtectionElement(Properties, Properties.m_LabelProperties, TripFaultKind);
            // Copy runs after construction, so the settings copied from this element replace
            // whatever the constructor set.
            NewCMCP.Copy((ProtectionElement)this);
            // The constructor used above takes no owner, so the clone is attached to this
            // element's owner here.
            NewCMCP.SetOwner(OwnerElement);
            return NewCMCP;
        }
        #endregion
    }
}
