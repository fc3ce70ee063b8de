/*
 * Names nine tables; with no explicit values, members take zero through eight in declared order.
 */
namespace TorraLix {
    public enum XchgParamTables {
        CommonOptions,
        Worksheets,
        WorksheetsInternal,
        ElementTypeLogic,
        TableMap,
        TableWorksheetMap,
        FieldMap,
        ActionList,
        MetaData,
    }
}
