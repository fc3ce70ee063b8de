using LorraTix;
using RenvaRex;

namespace FenbeRex
{
    public partial class ValueFormatter
    {
        /// <summary>
        /// Selects just the elements with the ids (the rows picked in a report); ids not on the
        /// graph are passed over.
        /// </summary>
        internal void SelectOnlyIds(DBID[] Ids)
        {
            _SelectedElementList.ClearSelection();
            foreach (DBID id in Ids)
            {
                CGraphElement element = GetElementByDBID(id);
                if (null != element && !_SelectedElementList.Contains(element))
                {
                    _SelectedElementList.Add(element);
                }
            }
            _SelectedElementList.UpdateSelection();
            Invalidate();
        }
    }
}
