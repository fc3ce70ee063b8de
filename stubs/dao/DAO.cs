// Plain stand-in of the DAO object library: the engine, workspaces, table and field
// definitions hold what callers give them; opening a database needs the Jet engine, which is
// not here, so OpenDatabase throws as Mono's OleDb does.
using System;
using System.Collections.Generic;

namespace dao
{
    public enum DataTypeEnum { dbBoolean = 1, dbByte = 2, dbInteger = 3, dbLong = 4, dbCurrency = 5, dbSingle = 6, dbDouble = 7, dbDate = 8, dbText = 10, dbLongBinary = 11, dbMemo = 12 }

    public interface DBEngine
    {
        Workspaces Workspaces { get; }
    }

    public class DBEngineClass : DBEngine
    {
        private readonly Workspaces m_Workspaces = new Workspaces();
        public Workspaces Workspaces { get { return m_Workspaces; } }
    }

    public class Workspaces
    {
        private readonly List<Workspace> m_List = new List<Workspace> { new Workspace() };
        public Workspace this[object Item] { get { return m_List[Convert.ToInt32(Item)]; } }
        public int Count { get { return m_List.Count; } }
    }

    public class Workspace
    {
        public Database OpenDatabase(string Name, object Options = null, object ReadOnly = null, object Connect = null)
        {
            throw new NotImplementedException("DAO needs the Jet database engine, which is not available: " + Name);
        }
    }

    public class Database
    {
        private readonly TableDefs m_TableDefs = new TableDefs();
        public TableDefs TableDefs { get { return m_TableDefs; } }

        public object CreateTableDef(object Name = null, object Attributes = null, object SourceTableName = null, object Connect = null)
        {
            return new TableDef { Name = Convert.ToString(Name) };
        }
    }

    public class TableDefs : List<TableDef>
    {
        public void Append(object Object) { Add((TableDef)Object); }
    }

    public class TableDef
    {
        private readonly Fields m_Fields = new Fields();
        public string Name { get; set; }
        public Fields Fields { get { return m_Fields; } }

        public Field CreateField(object Name = null, object Type = null, object Size = null)
        {
            return new Field { Name = Convert.ToString(Name), Type = (DataTypeEnum)Convert.ToInt32(Type), Size = Convert.ToInt32(Size) };
        }
    }

    public class Fields : List<Field>
    {
        public void Append(object Object) { Add((Field)Object); }
    }

    public class Field
    {
        public string Name { get; set; }
        public DataTypeEnum Type { get; set; }
        public int Size { get; set; }
        public bool AllowZeroLength { get; set; }
    }
}
