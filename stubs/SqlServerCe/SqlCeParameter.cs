// Stand-in of SQL Server Compact's SqlCeParameter: a parameter typed by SqlDbType, handed on to a
// Mono.Data.Sqlite parameter that SqlCeParameterCollection.Add puts in the command.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeParameter : DbParameter
    {
        internal readonly SqliteParameter Inner = new SqliteParameter();
        SqlDbType sqlDbType;

        public SqlCeParameter() { }
        public SqlCeParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }
        public SqlCeParameter(string parameterName, SqlDbType dbType) { ParameterName = parameterName; SqlDbType = dbType; }
        public SqlCeParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType) { Size = size; }

        public SqlDbType SqlDbType
        {
            get { return sqlDbType; }
            set { sqlDbType = value; Inner.DbType = ToDbType(value); }
        }

        static DbType ToDbType(SqlDbType type)
        {
            switch (type)
            {
                case SqlDbType.Int: return DbType.Int32;
                case SqlDbType.BigInt: return DbType.Int64;
                case SqlDbType.SmallInt: return DbType.Int16;
                case SqlDbType.TinyInt: return DbType.Byte;
                case SqlDbType.Bit: return DbType.Boolean;
                case SqlDbType.Float: return DbType.Double;
                case SqlDbType.Real: return DbType.Single;
                case SqlDbType.Money: case SqlDbType.Decimal: return DbType.Decimal;
                case SqlDbType.DateTime: return DbType.DateTime;
                case SqlDbType.UniqueIdentifier: return DbType.Guid;
                case SqlDbType.Image: case SqlDbType.VarBinary: case SqlDbType.Binary: return DbType.Binary;
                default: return DbType.String;
            }
        }

        public override DbType DbType { get { return Inner.DbType; } set { Inner.DbType = value; } }
        public override ParameterDirection Direction { get { return Inner.Direction; } set { Inner.Direction = value; } }
        public override bool IsNullable { get { return Inner.IsNullable; } set { Inner.IsNullable = value; } }
        public override string ParameterName { get { return Inner.ParameterName; } set { Inner.ParameterName = value; } }
        public override int Size { get { return Inner.Size; } set { Inner.Size = value; } }
        public override string SourceColumn { get { return Inner.SourceColumn; } set { Inner.SourceColumn = value; } }
        public override bool SourceColumnNullMapping { get { return Inner.SourceColumnNullMapping; } set { Inner.SourceColumnNullMapping = value; } }
        public override DataRowVersion SourceVersion { get { return Inner.SourceVersion; } set { Inner.SourceVersion = value; } }
        public override object Value { get { return Inner.Value; } set { Inner.Value = value; } }
        public override void ResetDbType() { Inner.ResetDbType(); }
    }

    public sealed partial class SqlCeParameterCollection
    {
        public SqlCeParameter Add(SqlCeParameter value)
        {
            inner.Add(value.Inner);
            return value;
        }
    }
}
