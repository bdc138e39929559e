using System;
using System.Collections.Generic;

namespace City.CaseManager
{
    public static partial class Access
    {
        #region 数据表与字段 (附加、建表)

        /// <summary>
        /// 数据库中尚未配置到工单表配置表的数据表
        /// </summary>
        public static IEnumerable<Table> QueryUnattchedTables()
        {
            return Query("select name from sys.tables where name not in (select 表名 from 工单表配置表 where 表名 is not null) order by name",
                r => new Table { Name = Str(r, "name"), Alias = "" });
        }

        /// <summary>
        /// 按事件表模板建表并登记
        /// </summary>
        public static Table CreateEventTable(string name, string alias)
        {
            return CreateTable(new DbTable { Name = name, Columns = Initialization.EventTableTmpl.Columns, Primary = "ID" }, alias);
        }

        /// <summary>
        /// 建立工单表 (ID 与工单编号) 并登记
        /// </summary>
        public static Table CreateCaseTable(string name, string alias)
        {
            return CreateTable(new DbTable
            {
                Name = name,
                Columns = new DbColumn[]
                {
                    new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                    new DbColumn("工单编号", "varchar(50)", "", "NULL")
                },
                Primary = "ID"
            }, alias);
        }

        static Table CreateTable(DbTable table, string alias)
        {
            string message = "";
            Initialization.FixTableAndColumns(table, ref message);
            if (!string.IsNullOrEmpty(message)) throw new Exception(message);
            return AddTable(table.Name, alias);
        }

        public static Field GetField(int id)
        {
            return QueryFirst("select * from 工单表字段配置表 where ID = @id", ReadField, "@id", id);
        }

        public static Table GetTableByField(int fieldId)
        {
            return QueryFirst("select t.* from 工单表配置表 t, 工单表字段配置表 f where f.表名 = t.表名 and f.ID = @id", ReadTable, "@id", fieldId);
        }

        #endregion
    }
}
