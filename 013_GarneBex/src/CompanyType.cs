/*
 * Lists three company kinds, pool, municipal and isPrivate, numbered from zero.
 */
namespace GarneBex
{
    public enum CompanyType
    {
        pool,
        municipal,
        isPrivate
    }
}
