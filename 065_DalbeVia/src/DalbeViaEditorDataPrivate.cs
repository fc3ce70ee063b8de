using System.Collections;
using System.Windows.Forms;

namespace DalbeVia
{
    // callback interface
    public interface IDalbeViaEditorCallback
    {
        /// <summary>
        /// parTag is the parent node's tag, and tag is the tag of the selected node.
        /// </summary>
        void OnSelectNode(DalbeViaEditorObjTreeNodeTag parTag, DalbeViaEditorObjTreeNodeTag tag);
        void OnBtnWarehouseClick();
        void OnBtnGrdWarehouseClick();
        void OnBtnConfigWarehouseClick();
        void OnBtnImpedanceWarehouseClick();
        void OnBtnPropertyEditorClick();

        void AddFeederChildren(Syncfusion.Windows.Forms.Tools.TreeNodeAdv fdrNode);
        /// <summary>
        /// propListDataType is expected to be one of the DalbeViaEditorPropListDataType values.
        /// </summary>
        ArrayList GetPropListDataItems(int propListDataType);
        void OnBtnUpdateLengthClick();
        int GetIDFieldLength();
    }

    // enums
    public enum DalbeViaEditorObjTreeNodeState
    {
        NODE_EXPAND,
        NODE_COLLAPSED
    }

    // children in right side window
    public enum DalbeViaEditorPropListDataType
    {
        LIST_DATA_TYPE_TDPHASE,             ///< TD Phase
        LIST_DATA_TYPE_INSERVICE,           ///< in service
        LIST_DATA_TYPE_INSERVICESTATE,      ///< in service state
        LIST_DATA_TYPE_DISTSTATUS,          ///< distribution status 
        LIST_DATA_TYPE_HVLVGRD,             ///< HVLVGRD
        LIST_DATA_TYPE_ZUNITOPTION,         ///< ZUnitOption
        LIST_DATA_TYPE_LENGTHUNIT,          ///< LengthUnit
        LIST_DATA_TYPE_SECONJPSIDE,          ///< SecOnJpSide
        /// <summary>
        /// LIST_DATA_TYPE_TOTAL is a count of the list types, not a list type. New types go above
        /// it.
        /// </summary>
        LIST_DATA_TYPE_TOTAL,
    }
    public enum DalbeViaEditorLineWarehouseGroupBarItems
    {
        ITEM_IMPEDANCE,
        ITEM_PHASE,
        ITEM_GROUND,
        ITEM_CONFIGURATION,
        /// <summary>
        /// ITEM_COUNT is the number of group bar items and must stay last.
        /// </summary>
        ITEM_COUNT,
    }


    /// <summary>
    /// prop data columns in CollectionList, make sure it aligned with DalbeViaEditorPropData
    /// </summary>
    public enum DalbeViaEditorPropDataColumns
    {
        /// <summary>
        /// The order here is the column index. Reordering or inserting a column shifts every index
        /// after it.
        /// </summary>
        COLUMN_PROP_NAME,
        COLUMN_PROP_VALUE,
        COLUMN_PROP_FLDTYPE,
        COLUMN_PROP_FLDDIRTY,
        COLUMN_PROP_DISP_NAME,      ///< for v1.1
        COLUMN_PROP_GROUP,          ///< for v1.1

        /// <summary>
        /// COLUMN_PROP_COUNT is the number of columns and must stay last.
        /// </summary>
        COLUMN_PROP_COUNT
    }
}
