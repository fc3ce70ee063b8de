/*
 * Marks a string property as having an exclusive set of standard values, which a property grid
 * offers as a list.
 */
using System.Data.SqlServerCe;
using System.Data.OleDb;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Lordelin.ATL;

namespace LIBSDLL
{
    public class LineZSourceTypeConverter : StringConverter
    {
        /// <summary>
        /// U1 marshals each bool result as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return (true);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return (true);
        }
    }
}
