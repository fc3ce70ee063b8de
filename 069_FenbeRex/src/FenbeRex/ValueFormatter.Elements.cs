using System.Collections.Generic;
using LorraTix;
using RenvaRex;

namespace FenbeRex
{
    /// <summary>
    /// The graph base: finding, adding and removing the elements by id and name, and the voltages
    /// the host gives for the reference buses.
    /// </summary>
    public partial class ValueFormatter
    {
        internal void AddElement(CGraphElement Element)
        {
            AddGraphElement(Element);
        }

        internal void RemoveElement(CGraphElement Element, bool Refresh)
        {
            RemoveGraphElement(Element, Refresh);
        }

        /// <summary>
        /// The element with the id, or null.
        /// </summary>
        public CGraphElement GetElementByDBID(DBID Id)
        {
            if (null == Id)
            {
                return null;
            }
            foreach (CGraphElement element in _AllElements)
            {
                if (Id.Equals(element.DBID))
                {
                    return element;
                }
            }
            return null;
        }

        internal CGraphElement GetElement(DBID Id)
        {
            return GetElementByDBID(Id);
        }

        internal CGraphElement FindElement(DBID Id)
        {
            return GetElementByDBID(Id);
        }

        /// <summary>
        /// The device (element on the graph) with the name, or null.
        /// </summary>
        internal CGraphElement GetElementByDevice(string Name)
        {
            foreach (CGraphElement element in _AllElements)
            {
                if (element.Name == Name)
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// The element with the name, on the graph or among the parts of a device, or null.
        /// </summary>
        internal CGraphElement GetElementByName(string Name)
        {
            CGraphElement device = GetElementByDevice(Name);
            if (null != device)
            {
                return device;
            }
            foreach (CGraphElement element in _AllElements)
            {
                foreach (IGraphElement part in element.GetSubElements())
                {
                    CGraphElement child = part as CGraphElement;
                    if (null != child && (child.Name == Name || child.GetElementName() == Name))
                    {
                        return child;
                    }
                }
            }
            return null;
        }

        internal DBID GetNextDBID()
        {
            return NewDBID();
        }

        /// <summary>
        /// Gives every element the graph again (after elements were added or shown) and lays
        /// them out.
        /// </summary>
        internal void ConnectElements()
        {
            foreach (CGraphElement element in _AllElements)
            {
                if (element.Owner != this)
                {
                    element.Owner = this;
                }
            }
            RefreshGraph();
        }

        /// <summary>
        /// true for a graph of one device edge (plain amps, no reference bus); a plot of the
        /// project's devices is none.
        /// </summary>
        internal virtual bool IsEdge()
        {
            return false;
        }

        /// <summary>
        /// Base kV of a bus as the host gives it, or UnknownValue without a host.
        /// </summary>
        internal float GetReferenceVoltage(DBID BusId)
        {
            return null == etap || null == BusId ? CGraphElement.UnknownValue : etap.GetBasekV(BusId);
        }
    }
}
