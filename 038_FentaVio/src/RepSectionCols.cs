/*
 * Defines three named integer codes, 0 through 2, with explicit values.
 */
namespace FentaVio
{
    public enum RepSectionCols
    {
        WSName      = 0,
        FieldNames  = 1,
        WhereClause = 2
    }
}
