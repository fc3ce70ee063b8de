/*
 * Lists eleven numeric value kinds by declaration order, INT_TYPE at zero through BOOLEAN_TYPE at
 * ten.
 */
namespace GarneBex
{
    public enum NumericType
    {
        INT_TYPE,
        OCTET_TYPE,
        UNSIGNED_TYPE,
        FLOAT_TYPE,
        COMPLEX_TYPE,
        DATE_TIME_TYPE,
        ULONG_LONG_TYPE,
        SHORT_TYPE,
        LONG_LONG_TYPE,
        LONG_DOUBLE_TYPE,
        BOOLEAN_TYPE
    }
}
