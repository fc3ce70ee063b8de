using System.Collections.Generic;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// The elements selected on a graph, in the order they were picked; the last one is the one
    /// the editors open. UpdateSelection gives each listed element its selected state.
    /// </summary>
    public partial class SelectedElementList : List<IGraphElement>
    {
        /// <summary>
        /// The element picked last, or null.
        /// </summary>
        public IGraphElement Selected()
        {
            return 0 == Count ? null : this[Count - 1];
        }

        /// <summary>
        /// Makes Element the only selected element (the others are deselected).
        /// </summary>
        public void SelectOnly(IGraphElement Element)
        {
            foreach (IGraphElement element in this)
            {
                if (element != Element)
                {
                    element.Selected = false;
                }
            }
            Clear();
            if (null != Element)
            {
                Add(Element);
            }
        }

        /// <summary>
        /// Shows the listed elements as selected.
        /// </summary>
        public void UpdateSelection()
        {
            foreach (IGraphElement element in this)
            {
                element.Selected = true;
            }
        }

        /// <summary>
        /// Deselects and forgets every element.
        /// </summary>
        public void ClearSelection()
        {
            foreach (IGraphElement element in this)
            {
                element.Selected = false;
            }
            Clear();
        }

        /// <summary>
        /// The first selected curve (graph element), or null.
        /// </summary>
        public IGraphElement FirstCurveElement
        {
            get
            {
                foreach (IGraphElement element in this)
                {
                    if (element is CGraphElement)
                    {
                        return element;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The first selected element that is a data curve (the one a crosshair follows), or null.
        /// </summary>
        public IGraphElement GetSelectedDataCurve()
        {
            foreach (IGraphElement element in this)
            {
                CGraphElement curve = element as CGraphElement;
                if (null != curve && curve.IsDataCurve())
                {
                    return curve;
                }
            }
            return null;
        }
    }
}
