/*
 * Provides static read and write access to the case-configuration database over one shared
 * SqlConnection, which is opened when ConnectionString is set and temporarily swapped by Scope.
 * Public methods build SQL text and an argument array of alternating parameter names and values.
 * They pass both through CreateCommand into Query, QueryFirst, Scalar, Execute or Insert, then map
 * rows with the Read* methods, which turn DBNull into "" or a default number. Every entity group
 * follows the same Read/Args/Add/Update/Remove pattern, and each Add method writes the new
 * identity back into the object it returns. ConnectionString must be set before any query runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace City.CaseManager
{
    /// <summary>
    /// 数据访问层: 所有界面通过它读写工单配置数据库
    /// </summary>
    public static class Access
    {
        /// <summary>
        /// Last connection string assigned through ConnectionString or Scope; OpenConnection builds
        /// independent connections from it.
        /// </summary>
        static string _connectionString;
        /// <summary>
        /// Open connection that CreateCommand uses for every helper query; null until
        /// ConnectionString succeeds, and null again after a failed assignment.
        /// </summary>
        static SqlConnection _connection;

        /// <summary>
        /// 设置连接字符串时打开共享连接
        /// </summary>
        public static string ConnectionString
        {
            // Set-only property, so callers cannot read the string back through it.
            set
            {
                // Clearing the field before opening means a failed Open leaves the shared
                // connection null instead of still pointing at the previous one. The previous
                // connection is not disposed here; Scope.Dispose handles that for scoped swaps.
                _connection = null;
                _connectionString = value;
                SqlConnection conn = new SqlConnection(value);
                // Open throws if the server or database cannot be reached; by then
                // _connectionString already holds the new value while _connection stays null.
                conn.Open();
                _connection = conn;
            }
        }

        /// <summary>
        /// Null before ConnectionString is set or after it failed, in which case CreateCommand
        /// throws NullReferenceException.
        /// </summary>
        public static SqlConnection Connection
        {
            get { return _connection; }
        }

        /// <summary>
        /// 在同一数据库上打开新的连接
        /// </summary>
        public static SqlConnection OpenConnection()
        {
            // Gives the caller its own connection to the same database, which the caller must
            // dispose, as CheckSql does. Session settings changed on it do not reach the shared
            // connection.
            SqlConnection conn = new SqlConnection(_connectionString);
            conn.Open();
            return conn;
        }

        public static void AddSqlParameter(SqlCommand cmd, string name, object value)
        {
            // A C# null becomes DBNull.Value because ADO.NET treats a parameter whose value is
            // null as not supplied. The "@x is null" filters in the queries below rely on this to
            // switch themselves off.
            cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// 在 using 块内临时切换到另一个数据库, 结束时恢复原连接
        /// </summary>
        public class Scope : IDisposable
        {
            /// <summary>
            /// Connection string in force when the scope began; Dispose writes it back.
            /// </summary>
            readonly string _oldConnectionString;
            /// <summary>
            /// Connection in force when the scope began; Dispose compares against it so that the
            /// outer connection is never closed.
            /// </summary>
            readonly SqlConnection _oldConnection;

            /// <summary>
            /// A null connectionString leaves the current connection in place, so the scope only
            /// snapshots and later restores the state.
            /// </summary>
            public Scope(string connectionString)
            {
                _oldConnectionString = _connectionString;
                _oldConnection = _connection;
                // The setter has already overwritten _connectionString when Open fails, so Dispose
                // runs before the rethrow to put both fields back.
                if (connectionString != null)
                    try { ConnectionString = connectionString; }
                    catch { Dispose(); throw; }
            }

            public void Dispose()
            {
                // Only a connection opened for this scope is disposed. With a null argument, or on
                // a second Dispose call, _connection equals the saved one and nothing is closed.
                if (_connection != null && _connection != _oldConnection)
                    _connection.Dispose();
                _connectionString = _oldConnectionString;
                _connection = _oldConnection;
            }
        }

        #region 通用查询
        static SqlCommand CreateCommand(string sql, object[] args)
        {
            // Every command runs on the shared connection, so this needs ConnectionString set
            // beforehand.
            SqlCommand cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            // Arguments are consumed in name/value pairs, and a trailing odd element is ignored.
            // With 5 elements, pairs (0,1) and (2,3) are added and index 4 is skipped. A name that
            // is not a string throws InvalidCastException.
            for (int i = 0; i + 1 < args.Length; i += 2)
                AddSqlParameter(cmd, (string)args[i], args[i + 1]);
            return cmd;
        }

        /// <summary>
        /// 执行查询, args 为参数名与参数值交替排列
        /// </summary>
        static List<T> Query<T>(string sql, Func<IDataRecord, T> read, params object[] args)
        {
            // All rows are read and the reader is disposed before returning. Callers such as
            // QueryFields can then issue further commands on the same shared connection, because
            // an open SqlDataReader blocks other commands on its connection unless MARS is
            // enabled.
            List<T> list = new List<T>();
            using (SqlCommand cmd = CreateCommand(sql, args))
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                    list.Add(read(reader));
            }
            return list;
        }

        /// <summary>
        /// The class constraint lets null stand for "no row". All matching rows are still read, and
        /// only the first is returned.
        /// </summary>
        static T QueryFirst<T>(string sql, Func<IDataRecord, T> read, params object[] args) where T : class
        {
            List<T> list = Query(sql, read, args);
            return list.Count > 0 ? list[0] : null;
        }

        static object Scalar(string sql, params object[] args)
        {
            // ExecuteScalar returns null when the query yields no row and DBNull when the first
            // column is NULL. IsColumnExist and QueryUnconfiguredCuringTaskTables test for null to
            // mean "not found".
            using (SqlCommand cmd = CreateCommand(sql, args))
                return cmd.ExecuteScalar();
        }

        static int Execute(string sql, params object[] args)
        {
            // Returns the affected row count, which the bool-returning Update/Remove methods
            // compare with 0.
            using (SqlCommand cmd = CreateCommand(sql, args))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 插入记录并返回新记录的 ID
        /// </summary>
        static int Insert(string sql, params object[] args)
        {
            // The identity select is appended to the same batch so that SCOPE_IDENTITY sees the
            // insert in its scope, and ExecuteScalar returns its value as the first result. A null
            // scalar converts to 0, while a DBNull result (no identity column) makes
            // Convert.ToInt32 throw InvalidCastException. SQL errors surface as SqlException.
            return Convert.ToInt32(Scalar(sql + ";\nselect CAST(SCOPE_IDENTITY() AS int)", args));
        }

        static string Str(IDataRecord r, string name)
        {
            // Reading a column the result set lacks throws IndexOutOfRangeException, so select
            // lists must contain every name the Read* methods ask for.
            object v = r[name];
            return v == DBNull.Value ? "" : Convert.ToString(v);
        }

        /// <summary>
        /// defaultValue applies only to DBNull; ReadField passes 1 for the span columns and
        /// ReadFilter-style code passes 6. Convert.ToInt32 accepts bit, int, bigint and numeric
        /// values, but throws OverflowException beyond the int range.
        /// </summary>
        static int Int(IDataRecord r, string name, int defaultValue = 0)
        {
            object v = r[name];
            return v == DBNull.Value ? defaultValue : Convert.ToInt32(v);
        }

        static bool Bool(IDataRecord r, string name)
        {
            // NULL reads as 0 and so as false; any non-zero number, or a bit true (converted to
            // 1), reads as true.
            return Int(r, name) != 0;
        }

        #endregion

        #region 数据表与字段
        static Table ReadTable(IDataRecord r)
        {
            return new Table
            {
                ID = Int(r, "ID"),
                Name = Str(r, "表名"),
                Alias = Str(r, "别名"),
                OfficeTmpl = Str(r, "导出模板"),
                WebTmpl = Str(r, "显示模板"),
                Interface = Str(r, "接口配置"),
            };
        }

        public static List<Table> QueryTables()
        {
            // Lists every registered table alphabetically; ReadTable needs the 表名, 别名, 导出模板, 显示模板
            // and 接口配置 columns from select *.
            return Query("select * from 工单表配置表 order by 表名", ReadTable);
        }

        public static Table AddTable(string name, string alias)
        {
            // Only name and alias are written; the template and interface columns are left to
            // their database defaults.
            Table t = new Table { Name = name, Alias = alias };
            t.ID = Insert("insert into 工单表配置表 (表名, 别名) values (@name, @alias)", "@name", name, "@alias", alias);
            return t;
        }

        public static void UpdateTable(Table t)
        {
            // Only this row changes. Field rows in 工单表字段配置表 keep the 表名 value they were saved
            // with, and the physical table is not renamed.
            Execute("update 工单表配置表 set 表名 = @name, 别名 = @alias, 导出模板 = @office, 显示模板 = @web, 接口配置 = @interface where ID = @id",
                "@name", t.Name, "@alias", t.Alias, "@office", t.OfficeTmpl, "@web", t.WebTmpl, "@interface", t.Interface, "@id", t.ID);
        }

        public static bool IsColumnExist(string table, string column)
        {
            // Null or empty table answers false without a round trip.
            if (string.IsNullOrEmpty(table)) return false;
            // Matches on TABLE_NAME only, so a same-named table in any schema counts. Letter case
            // follows the database collation.
            return Scalar("select COLUMN_NAME from information_schema.columns where TABLE_NAME = @table and COLUMN_NAME = @column",
                "@table", table, "@column", column) != null;
        }

        /// <summary>
        /// 数据表各字段的物理类型, 如 varchar(50)、int、varchar(max)
        /// </summary>
        static Dictionary<string, string> QueryColumnTypes(string table)
        {
            // Case-insensitive keys let QueryFields and QueryUnattachedFields match configured
            // names against physical column names regardless of letter case.
            Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, string> c in Query(
                "select COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH from information_schema.columns where TABLE_NAME = @table order by ORDINAL_POSITION",
                r =>
                {
                    string type = Str(r, "DATA_TYPE");
                    // CHARACTER_MAXIMUM_LENGTH is NULL for non-character types, which Int turns
                    // into 0 so the bare type is kept. For example, int stays "int", varchar of 50
                    // becomes "varchar(50)", and a max type (-1) becomes "nvarchar(max)".
                    int len = Int(r, "CHARACTER_MAXIMUM_LENGTH");
                    if (len == -1) type += "(max)";
                    else if (len > 0) type += "(" + len + ")";
                    return new KeyValuePair<string, string>(Str(r, "COLUMN_NAME"), type);
                }, "@table", table))
                types[c.Key] = c.Value;
            return types;
        }

        static Field ReadField(IDataRecord r)
        {
            // The 类型 column is read here but QueryFields overwrites StoreType with the physical
            // type; spans default to 1 when NULL.
            return new Field
            {
                ID = Int(r, "ID"),
                Name = Str(r, "字段名"),
                Alias = Str(r, "别名"),
                Group = Str(r, "界面分组"),
                StoreType = Str(r, "类型"),
                Shape = Str(r, "形态"),
                Unit = Str(r, "单位"),
                Config = Str(r, "配置信息"),
                Preset = Str(r, "预设值"),
                ColSpan = Int(r, "横跨距", 1),
                RowSpan = Int(r, "纵跨距", 1),
                ReadOnly = Bool(r, "只读"),
                ValidationRule = Str(r, "验证规则"),
                EditableLater = Bool(r, "可否补正"),
                Order = Int(r, "显示顺序"),
                SyncEvent = Int(r, "同步到事件"),
                ExceptionValue = Str(r, "触发异常值"),
                ExceptionEvent = Str(r, "触发事件"),
                ExceptionEventFields = Str(r, "触发事件字段集"),
            };
        }

        /// <summary>
        /// 已配置的字段, 按显示顺序; 数据表中已不存在的字段类型为"缺少字段"
        /// </summary>
        public static List<Field> QueryFields(string table)
        {
            // Column types are fetched first; that reader is closed before the field query runs on
            // the shared connection.
            Dictionary<string, string> types = QueryColumnTypes(table);
            List<Field> fields = Query("select * from 工单表字段配置表 where 表名 = @table order by 显示顺序, ID", ReadField, "@table", table);
            foreach (Field f in fields)
            {
                string type;
                // Physical type replaces the stored 类型. A configured field named "Code" with a
                // column "CODE varchar(20)" gets "varchar(20)"; a field whose column was dropped
                // gets "缺少字段".
                f.StoreType = types.TryGetValue(f.Name, out type) ? type : "缺少字段";
            }
            return fields;
        }

        /// <summary>
        /// 数据表中尚未配置的字段
        /// </summary>
        public static List<Field> QueryUnattachedFields(string table)
        {
            List<Field> fields = new List<Field>();
            // Configured fields, including ones marked 缺少字段, serve as the exclusion list for the
            // loop below.
            List<Field> configured = QueryFields(table);
            foreach (KeyValuePair<string, string> c in QueryColumnTypes(table))
            {
                // string.Compare with ignoreCase true, so "code" and "CODE" count as already
                // configured.
                if (!configured.Exists(f => string.Compare(f.Name, c.Key, true) == 0))
                    fields.Add(new Field { Name = c.Key, Alias = "", StoreType = c.Value });
            }
            return fields;
        }

        static object[] FieldArgs(string table, Field f)
        {
            // Shared by AddField and UpdateField. The insert ignores @id and the update ignores
            // @table and @type; unused parameters are accepted by the server. Booleans are sent as
            // 1/0 to match the Bool reader.
            return new object[] {
                "@table", table, "@name", f.Name, "@alias", f.Alias, "@group", f.Group, "@type", f.StoreType,
                "@shape", f.Shape, "@unit", f.Unit, "@config", f.Config, "@preset", f.Preset,
                "@colspan", f.ColSpan, "@rowspan", f.RowSpan, "@readonly", f.ReadOnly ? 1 : 0,
                "@rule", f.ValidationRule, "@later", f.EditableLater ? 1 : 0, "@order", f.Order,
                "@sync", f.SyncEvent, "@exvalue", f.ExceptionValue, "@exevent", f.ExceptionEvent,
                "@exfields", f.ExceptionEventFields, "@id", f.ID };
        }

        public static Field AddField(string table, Field f)
        {
            // The new identity is written into the caller's Field, and that same object is
            // returned.
            f.ID = Insert("insert into 工单表字段配置表 (表名, 字段名, 别名, 界面分组, 类型, 形态, 单位, 配置信息, 预设值, 横跨距, 纵跨距, 只读, 验证规则, 可否补正, 显示顺序, 同步到事件, 触发异常值, 触发事件, 触发事件字段集)\n" +
                "values (@table, @name, @alias, @group, @type, @shape, @unit, @config, @preset, @colspan, @rowspan, @readonly, @rule, @later, @order, @sync, @exvalue, @exevent, @exfields)",
                FieldArgs(table, f));
            return f;
        }

        public static void UpdateField(Field f)
        {
            // 表名 and 类型 are not in the set list, so an update never moves a field to another table
            // or changes its stored type.
            Execute("update 工单表字段配置表 set 字段名 = @name, 别名 = @alias, 界面分组 = @group, 形态 = @shape, 单位 = @unit, 配置信息 = @config, 预设值 = @preset, " +
                "横跨距 = @colspan, 纵跨距 = @rowspan, 只读 = @readonly, 验证规则 = @rule, 可否补正 = @later, 显示顺序 = @order, 同步到事件 = @sync, " +
                "触发异常值 = @exvalue, 触发事件 = @exevent, 触发事件字段集 = @exfields where ID = @id",
                FieldArgs(null, f));
        }

        public static void RemoveField(int id)
        {
            // Removes only the configuration row; the physical column stays, and
            // QueryUnattachedFields will list it again.
            Execute("delete from 工单表字段配置表 where ID = @id", "@id", id);
        }

        /// <summary>
        /// 数据库中尚未配置到工单表配置表的数据表
        /// </summary>
        public static IEnumerable<Table> QueryUnattchedTables()
        {
            // The "is not null" guard matters because NOT IN against a list containing NULL
            // matches no rows, which would hide every table. sys.tables covers all schemas of the
            // current database.
            return Query("select name from sys.tables where name not in (select 表名 from 工单表配置表 where 表名 is not null) order by name",
                r => new Table { Name = Str(r, "name"), Alias = "" });
        }

        /// <summary>
        /// 按事件表模板建表并登记
        /// </summary>
        public static Table CreateEventTable(string name, string alias)
        {
            // Builds a DbTable from the event-table template columns with ID as primary key, then
            // creates and registers it through CreateTable.
            return CreateTable(new DbTable { Name = name, Columns = Initialization.EventTableTmpl.Columns, Primary = "ID" }, alias);
        }

        /// <summary>
        /// 建立工单表 (ID 与工单编号) 并登记
        /// </summary>
        public static Table CreateCaseTable(string name, string alias)
        {
            // A case table starts with a bigint identity ID as primary key and a nullable
            // varchar(50) 工单编号; further columns are added later.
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
            // FixTableAndColumns reports problems through message; any non-empty text aborts with
            // an Exception, so the table is registered only when no message came back.
            Initialization.FixTableAndColumns(table, ref message);
            if (!string.IsNullOrEmpty(message)) throw new Exception(message);
            return AddTable(table.Name, alias);
        }

        public static Field GetField(int id)
        {
            // Null when no field row has this ID.
            return QueryFirst("select * from 工单表字段配置表 where ID = @id", ReadField, "@id", id);
        }

        public static Table GetTableByField(int fieldId)
        {
            // Joins the field to its table by name. The result is null when the field is missing
            // or its 表名 is not registered; if several table rows share that name, the first is
            // returned.
            return QueryFirst("select t.* from 工单表配置表 t, 工单表字段配置表 f where f.表名 = t.表名 and f.ID = @id", ReadTable, "@id", fieldId);
        }

        #endregion

        #region 事件类型
        static EventType ReadEventType(IDataRecord r)
        {
            // FlowCount exists only in the EventTypeSelect result, so this reader works only with
            // queries built from that prefix; a plain select * would throw on that column.
            return new EventType
            {
                ID = Int(r, "ID"),
                Code = Str(r, "业务编码"),
                BusinessType = Str(r, "业务类型"),
                Name = Str(r, "事件名称"),
                TableName = Str(r, "事件主表"),
                ReportFields = Str(r, "字段集"),
                SummaryFields = Str(r, "摘要字段"),
                Roles = Str(r, "事件权限"),
                Editable = Bool(r, "是否编辑"),
                EditableFields = Str(r, "编辑字段集"),
                CreateMode = Int(r, "是否发起"),
                Reportable = Bool(r, "是否上报"),
                DisplayFields = Str(r, "显示字段集"),
                TransitFields = Str(r, "转单字段集"),
                Order = Int(r, "显示顺序"),
                ReportFromWeb = Bool(r, "前端权限"),
                ReportFromMobile = Bool(r, "手持权限"),
                TopWhere = Str(r, "置顶条件"),
                ReportPage = Str(r, "视图模块"),
                DealPage = Str(r, "前端处理视图"),
                RelatedEvents = Str(r, "关联事件"),
                RelatedEventFields = Str(r, "关联字段集"),
                InterfaceConfig = Str(r, "事件接口配置"),
                FlowCount = Int(r, "FlowCount"),
            };
        }

        /// <summary>
        /// Flows are linked to an event by 事件名称 plus 业务类型, not by ID. The trailing space lets
        /// callers append "where ..." directly.
        /// </summary>
        const string EventTypeSelect = "select e.*, (select count(*) from 工单事件流程配置表 f where f.事件名称 = e.事件名称 and f.业务类型 = e.业务类型) as FlowCount from 工单事件配置表 e ";

        /// <summary>
        /// 事件类型, 按显示顺序; 参数为 null 时不作筛选
        /// </summary>
        public static List<EventType> QueryEventTypes(string businessType, string name, string tableName)
        {
            // Each null argument becomes DBNull, making its "@x is null" test true and disabling
            // that filter. An empty string is not null, so "" matches only rows whose value is
            // empty.
            return Query(EventTypeSelect +
                "where (@type is null or e.业务类型 = @type) and (@name is null or e.事件名称 = @name) and (@table is null or e.事件主表 = @table) order by e.显示顺序, e.ID",
                ReadEventType, "@type", businessType, "@name", name, "@table", tableName);
        }

        public static EventType GetEventType(int id)
        {
            return QueryFirst(EventTypeSelect + "where e.ID = @id", ReadEventType, "@id", id);
        }

        static object[] EventTypeArgs(EventType et)
        {
            // @id is used only by the update; the insert statement ignores it.
            return new object[] {
                "@code", et.Code, "@type", et.BusinessType, "@name", et.Name, "@table", et.TableName,
                "@fields", et.ReportFields, "@summary", et.SummaryFields, "@roles", et.Roles,
                "@editable", et.Editable ? 1 : 0, "@editfields", et.EditableFields, "@create", et.CreateMode,
                "@reportable", et.Reportable ? 1 : 0, "@display", et.DisplayFields, "@transit", et.TransitFields,
                "@order", et.Order, "@web", et.ReportFromWeb ? 1 : 0, "@mobile", et.ReportFromMobile ? 1 : 0,
                "@top", et.TopWhere, "@reportpage", et.ReportPage, "@dealpage", et.DealPage,
                "@related", et.RelatedEvents, "@relatedfields", et.RelatedEventFields, "@interface", et.InterfaceConfig,
                "@id", et.ID };
        }

        /// <summary>
        /// 添加事件类型, 排在最后; 返回的 ID 小于 1 表示失败
        /// </summary>
        public static EventType AddEventType(EventType et)
        {
            // Order 0 or below means "append at the end". With a current maximum of 7 the new
            // order is 8; on an empty table max returns DBNull, giving 0 + 1 = 1.
            if (et.Order < 1)
            {
                object max = Scalar("select max(显示顺序) from 工单事件配置表");
                et.Order = (max == null || max == DBNull.Value ? 0 : Convert.ToInt32(max)) + 1;
            }
            et.ID = Insert("insert into 工单事件配置表 (业务编码, 业务类型, 事件名称, 事件主表, 字段集, 摘要字段, 事件权限, 是否编辑, 编辑字段集, 是否发起, 是否上报, " +
                "显示字段集, 转单字段集, 显示顺序, 前端权限, 手持权限, 置顶条件, 视图模块, 前端处理视图, 关联事件, 关联字段集, 事件接口配置)\n" +
                "values (@code, @type, @name, @table, @fields, @summary, @roles, @editable, @editfields, @create, @reportable, " +
                "@display, @transit, @order, @web, @mobile, @top, @reportpage, @dealpage, @related, @relatedfields, @interface)",
                EventTypeArgs(et));
            return et;
        }

        /// <summary>
        /// 修改事件类型; 改名或改业务类型时, 事件的受理流程随之更改
        /// </summary>
        public static bool UpdateEventType(EventType et)
        {
            // The stored row is loaded first so the old name and type are known for cascading
            // below; an unknown ID returns false with nothing written.
            EventType old = GetEventType(et.ID);
            if (old == null)
                return false;
            Execute("update 工单事件配置表 set 业务编码 = @code, 业务类型 = @type, 事件名称 = @name, 事件主表 = @table, 字段集 = @fields, 摘要字段 = @summary, " +
                "事件权限 = @roles, 是否编辑 = @editable, 编辑字段集 = @editfields, 是否发起 = @create, 是否上报 = @reportable, 显示字段集 = @display, " +
                "转单字段集 = @transit, 显示顺序 = @order, 前端权限 = @web, 手持权限 = @mobile, 置顶条件 = @top, 视图模块 = @reportpage, " +
                "前端处理视图 = @dealpage, 关联事件 = @related, 关联字段集 = @relatedfields, 事件接口配置 = @interface where ID = @id",
                EventTypeArgs(et));
            // Flow rows are keyed by event name and business type, so a rename must carry them
            // along. Otherwise they no longer match, QueryEventFlows misses them and FlowCount
            // drops to 0. The comparison is ordinal and case-sensitive.
            if (old.Name != et.Name || old.BusinessType != et.BusinessType)
                Execute("update 工单事件流程配置表 set 事件名称 = @name, 业务类型 = @type where 事件名称 = @oldname and 业务类型 = @oldtype",
                    "@name", et.Name, "@type", et.BusinessType, "@oldname", old.Name, "@oldtype", old.BusinessType);
            return true;
        }

        /// <summary>
        /// 删除事件类型及其受理流程
        /// </summary>
        public static void RemoveEventType(int id)
        {
            // Name and type are needed to find the event's flow rows; an unknown ID does nothing.
            EventType et = GetEventType(id);
            if (et == null)
                return;
            // Flow rows are deleted before the event row, because once the event row is gone its
            // name and type cannot be looked up again by ID.
            Execute("delete from 工单事件流程配置表 where 事件名称 = @name and 业务类型 = @type", "@name", et.Name, "@type", et.BusinessType);
            Execute("delete from 工单事件配置表 where ID = @id", "@id", id);
        }

        public static bool IsEventNameRepeat(EventType et)
        {
            // Excluding the record's own ID lets an edited record keep its own name; a new record
            // whose ID matches no row is compared with every row.
            return Convert.ToInt32(Scalar("select count(*) from 工单事件配置表 where 事件名称 = @name and ID <> @id", "@name", et.Name, "@id", et.ID)) > 0;
        }

        public static bool IsEventCodeRepeat(EventType et)
        {
            // Same self-exclusion as IsEventNameRepeat, applied to 业务编码.
            return Convert.ToInt32(Scalar("select count(*) from 工单事件配置表 where 业务编码 = @code and ID <> @id", "@code", et.Code, "@id", et.ID)) > 0;
        }

        /// <summary>
        /// 已配置的业务类型
        /// </summary>
        public static IEnumerable<string> QueryBusinessTypes()
        {
            // "<> ''" also drops NULL values, since comparing NULL yields unknown; the result is
            // distinct and sorted.
            return Query("select distinct 业务类型 from 工单事件配置表 where 业务类型 <> '' order by 业务类型", r => Str(r, "业务类型"));
        }

        /// <summary>
        /// 可作事件主表的已配置数据表
        /// </summary>
        public static IEnumerable<Table> QueryEventTables()
        {
            // Returns every registered table, exactly as QueryTables does.
            return QueryTables();
        }

        /// <summary>
        /// 尚未被事件类型用作主表的数据表
        /// </summary>
        public static IEnumerable<Table> QueryUnconfiguredEventTables()
        {
            // The "is not null" guard keeps NOT IN from matching nothing when an event type has no
            // main table.
            return Query("select * from 工单表配置表 where 表名 not in (select 事件主表 from 工单事件配置表 where 事件主表 is not null) order by 表名", ReadTable);
        }

        #endregion

        #region 工作流
        /// <summary>
        /// Engine flows from FLOWCTRLTBL are left-joined to their extension rows by flow name, so
        /// flows without an extension still appear with NULL x columns. PageCount counts auxiliary
        /// views for the flow across all of its nodes.
        /// </summary>
        const string FlowSelect = "select f.ID, f.FLOWNAME, f.FLOWCODE, f.PREFIX, f.SYSTEMNAME, x.ID as ExtendID, x.办理页面, x.手持办理页面, x.关闭事件, x.接口配置, x.自定义前缀, " +
            "(select count(*) from 工单流程辅助视图配置表 p where p.流程名称 = f.FLOWNAME) as PageCount " +
            "from FLOWCTRLTBL f left join 工单流程配置表 x on x.流程名称 = f.FLOWNAME ";

        static Flow ReadFlow(IDataRecord r)
        {
            Flow f = new Flow
            {
                ID = Int(r, "ID"),
                Name = Str(r, "FLOWNAME"),
                Code = Str(r, "FLOWCODE"),
                Prefix = Str(r, "PREFIX"),
                System = Str(r, "SYSTEMNAME"),
                ExtendPageCount = Int(r, "PageCount"),
            };
            // ExtendID is NULL when no extension row joined; Extend is then left unset.
            if (r["ExtendID"] != DBNull.Value)
            {
                f.Extend = new FlowExtend
                {
                    ID = Int(r, "ExtendID"),
                    FlowName = f.Name,
                    WebPage = Str(r, "办理页面"),
                    MobilePage = Str(r, "手持办理页面"),
                    FlowEndBehavior = (FlowEndBehavior)Int(r, "关闭事件"),
                    InterfaceConfig = Str(r, "接口配置"),
                    UseFixedCodingRule = Bool(r, "自定义前缀"),
                };
            }
            return f;
        }

        /// <summary>
        /// 工作流引擎中的流程; id 为 0、system 为 null 时不作筛选
        /// </summary>
        public static IEnumerable<Flow> QueryFlows(int id, string system)
        {
            // id 0 and system null each disable their filter; results are ordered by system, then
            // ID.
            return Query(FlowSelect + "where (@id = 0 or f.ID = @id) and (@system is null or f.SYSTEMNAME = @system) order by f.SYSTEMNAME, f.ID",
                ReadFlow, "@id", id, "@system", system);
        }

        public static Flow GetFlow(int id)
        {
            return QueryFirst(FlowSelect + "where f.ID = @id", ReadFlow, "@id", id);
        }

        public static Flow GetFlow(string name)
        {
            // Lookup by FLOWNAME; when several flows share the name, the first row returned is
            // used.
            return QueryFirst(FlowSelect + "where f.FLOWNAME = @name", ReadFlow, "@name", name);
        }

        static Group ReadGroup(IDataRecord r)
        {
            return new Group
            {
                ID = Int(r, "ID"),
                Name = Str(r, "GROUPNAME"),
                Code = Str(r, "GROUPCODE"),
                Type = Int(r, "GROUPTYPE"),
                Level = Int(r, "GROUPLEVEL"),
                Visible = Str(r, "VISIBLE"),
                Order = Int(r, "GROUPORDER"),
            };
        }

        public static List<Group> QueryGroups()
        {
            // Every group, ordered by GROUPORDER and then ID.
            return Query("select * from FLOW_GROUPS order by GROUPORDER, ID", ReadGroup);
        }

        #endregion

        #region 养护反馈
        static Feedback ReadFeedback(IDataRecord r)
        {
            return new Feedback
            {
                ID = Int(r, "ID"),
                Name = Str(r, "业务名称"),
                TypeCode = Str(r, "反馈类型"),
                EquipmentName = Str(r, "设备名称"),
                PartName = Str(r, "部件名称"),
                ContentText = Str(r, "养护内容"),
                FilterField = Str(r, "过滤条件字段"),
                FilterValue = Str(r, "过滤条件值"),
                TableName = Str(r, "设备反馈表"),
                IncludeFields = Str(r, "包含字段集"),
                ExcludeFields = Str(r, "排除字段集"),
                WebListFields = Str(r, "前端列表字段"),
                MobileListFields = Str(r, "手持列表字段"),
                Cycle = Str(r, "周期"),
                ExceptionValue = Str(r, "触发异常值"),
                EventName = Str(r, "触发事件"),
                EventFields = Str(r, "触发事件字段集"),
            };
        }

        /// <summary>
        /// 养护反馈项; id 为 0、curingName 为 null 时不作筛选;
        /// filterItems 取按过滤条件的项 (不按设备, 条件可空), equipmentItems 取按设备的项
        /// </summary>
        public static IEnumerable<Feedback> QueryFeedbacks(int id, string curingName, bool filterItems, bool equipmentItems)
        {
            // Both flags together select all rows, and both false select none. filterItems matches
            // rows whose 设备名称 is NULL or empty, while equipmentItems matches rows where it is
            // non-empty; ISNULL folds NULL into the empty case.
            return Query("select * from 设备养护反馈配置表 where (@id = 0 or ID = @id) and (@name is null or 业务名称 = @name) " +
                "and ((@filter = 1 and ISNULL(设备名称, '') = '') or (@equipment = 1 and ISNULL(设备名称, '') <> '')) order by ID",
                ReadFeedback, "@id", id, "@name", curingName, "@filter", filterItems ? 1 : 0, "@equipment", equipmentItems ? 1 : 0);
        }

        static object[] FeedbackArgs(Feedback f)
        {
            // @id serves the update only; the insert ignores it.
            return new object[] {
                "@name", f.Name, "@type", f.TypeCode, "@equipment", f.EquipmentName, "@part", f.PartName, "@content", f.ContentText,
                "@ffield", f.FilterField, "@fvalue", f.FilterValue, "@table", f.TableName, "@include", f.IncludeFields,
                "@exclude", f.ExcludeFields, "@web", f.WebListFields, "@mobile", f.MobileListFields, "@cycle", f.Cycle,
                "@exvalue", f.ExceptionValue, "@event", f.EventName, "@efields", f.EventFields, "@id", f.ID };
        }

        public static Feedback AddFeedback(Feedback f)
        {
            // The new identity is written back into f.
            f.ID = Insert("insert into 设备养护反馈配置表 (业务名称, 反馈类型, 设备名称, 部件名称, 养护内容, 过滤条件字段, 过滤条件值, 设备反馈表, " +
                "包含字段集, 排除字段集, 前端列表字段, 手持列表字段, 周期, 触发异常值, 触发事件, 触发事件字段集)\n" +
                "values (@name, @type, @equipment, @part, @content, @ffield, @fvalue, @table, @include, @exclude, @web, @mobile, @cycle, @exvalue, @event, @efields)",
                FeedbackArgs(f));
            return f;
        }

        public static void UpdateFeedback(Feedback f)
        {
            Execute("update 设备养护反馈配置表 set 业务名称 = @name, 反馈类型 = @type, 设备名称 = @equipment, 部件名称 = @part, 养护内容 = @content, " +
                "过滤条件字段 = @ffield, 过滤条件值 = @fvalue, 设备反馈表 = @table, 包含字段集 = @include, 排除字段集 = @exclude, " +
                "前端列表字段 = @web, 手持列表字段 = @mobile, 周期 = @cycle, 触发异常值 = @exvalue, 触发事件 = @event, 触发事件字段集 = @efields " +
                "where ID = @id", FeedbackArgs(f));
        }

        public static void RemoveFeedback(int id)
        {
            // Deletes only the feedback row; event types named in 触发事件 are untouched.
            Execute("delete from 设备养护反馈配置表 where ID = @id", "@id", id);
        }

        #endregion

        #region 受理流程
        static EventFlow ReadEventFlow(IDataRecord r)
        {
            return new EventFlow
            {
                ID = Int(r, "ID"),
                BusinessType = Str(r, "业务类型"),
                EventName = Str(r, "事件名称"),
                FlowName = Str(r, "流程名称"),
                FlowRoles = Str(r, "流程权限"),
                Order = Int(r, "显示顺序"),
            };
        }

        /// <summary>
        /// 事件类型的受理流程, 按显示顺序
        /// </summary>
        public static List<EventFlow> QueryEventFlows(int eventTypeId)
        {
            // Flows are linked through the event's name and business type, so the event is loaded
            // first; an unknown ID yields an empty list, not null.
            EventType et = GetEventType(eventTypeId);
            if (et == null)
                return new List<EventFlow>();
            return Query("select * from 工单事件流程配置表 where 事件名称 = @name and 业务类型 = @type order by 显示顺序, ID",
                ReadEventFlow, "@name", et.Name, "@type", et.BusinessType);
        }

        public static EventFlow GetEventFlow(int id)
        {
            return QueryFirst("select * from 工单事件流程配置表 where ID = @id", ReadEventFlow, "@id", id);
        }

        static object[] EventFlowArgs(EventFlow ef)
        {
            return new object[] { "@type", ef.BusinessType, "@name", ef.EventName, "@flow", ef.FlowName, "@roles", ef.FlowRoles, "@order", ef.Order, "@id", ef.ID };
        }

        /// <summary>
        /// 添加受理流程, 失败时返回 null
        /// </summary>
        public static EventFlow AddEventFlow(EventFlow ef)
        {
            ef.ID = Insert("insert into 工单事件流程配置表 (业务类型, 事件名称, 流程名称, 流程权限, 显示顺序) values (@type, @name, @flow, @roles, @order)",
                EventFlowArgs(ef));
            // Insert already throws on SQL errors, so null is returned only when the identity
            // comes back as 0 or less.
            return ef.ID > 0 ? ef : null;
        }

        public static bool UpdateEventFlow(EventFlow ef)
        {
            // False when no row has ef.ID.
            return Execute("update 工单事件流程配置表 set 业务类型 = @type, 事件名称 = @name, 流程名称 = @flow, 流程权限 = @roles, 显示顺序 = @order where ID = @id",
                EventFlowArgs(ef)) > 0;
        }

        public static void RemoveEventFlow(int id)
        {
            Execute("delete from 工单事件流程配置表 where ID = @id", "@id", id);
        }

        #endregion

        #region 流程配置
        public static FlowExtend AddFlowExtend(FlowExtend x)
        {
            // The extension is tied to its engine flow by 流程名称, which is how FlowSelect joins it
            // back.
            x.ID = Insert("insert into 工单流程配置表 (流程名称, 办理页面, 手持办理页面, 关闭事件, 接口配置, 自定义前缀) values (@flow, @web, @mobile, @end, @interface, @fixed)",
                FlowExtendArgs(x));
            return x;
        }

        public static void UpdateFlowExtend(FlowExtend x)
        {
            Execute("update 工单流程配置表 set 流程名称 = @flow, 办理页面 = @web, 手持办理页面 = @mobile, 关闭事件 = @end, 接口配置 = @interface, 自定义前缀 = @fixed where ID = @id",
                FlowExtendArgs(x));
        }

        static object[] FlowExtendArgs(FlowExtend x)
        {
            // The enum is stored as its integer value, matching the cast in ReadFlow.
            return new object[] { "@flow", x.FlowName, "@web", x.WebPage, "@mobile", x.MobilePage, "@end", (int)x.FlowEndBehavior,
                "@interface", x.InterfaceConfig, "@fixed", x.UseFixedCodingRule ? 1 : 0, "@id", x.ID };
        }

        public static void RemoveFlowExtend(int id)
        {
            // After deletion ReadFlow leaves Extend unset for that flow, because the left join
            // finds no row.
            Execute("delete from 工单流程配置表 where ID = @id", "@id", id);
        }

        #endregion

        #region 流程节点
        /// <summary>
        /// The inner join drops nodes whose FLOWID has no flow row. Extensions attach by flow name
        /// plus node name, and PageCount counts auxiliary views for that one node.
        /// </summary>
        const string FlowNodeSelect = "select n.ID, n.FLOWID, n.NODENAME, n.NODETYPE, n.NODEORDER, f.FLOWNAME, x.ID as ExtendID, x.移交方式, x.操作类型, x.表名, x.字段集, " +
            "x.视图模块, x.手持视图模块, x.视图参数, x.可否补正, x.可否回退, x.回退至节点, x.反馈名称, x.反馈显示到事件, " +
            "(select count(*) from 工单流程辅助视图配置表 p where p.流程名称 = f.FLOWNAME and p.节点名称 = n.NODENAME) as PageCount " +
            "from FLOWNODE n join FLOWCTRLTBL f on f.ID = n.FLOWID left join 工单流程节点配置表 x on x.流程名称 = f.FLOWNAME and x.节点名称 = n.NODENAME ";

        static FlowNode ReadFlowNode(IDataRecord r)
        {
            FlowNode n = new FlowNode
            {
                ID = Int(r, "ID"),
                FlowID = Int(r, "FLOWID"),
                FlowName = Str(r, "FLOWNAME"),
                Name = Str(r, "NODENAME"),
                Type = Int(r, "NODETYPE"),
                Order = Int(r, "NODEORDER"),
                ExtendPageCount = Int(r, "PageCount"),
            };
            // Same NULL test as ReadFlow: no joined extension row means Extend is left unset.
            if (r["ExtendID"] != DBNull.Value)
            {
                n.Extend = new FlowNodeExtend
                {
                    ID = Int(r, "ExtendID"),
                    FlowName = n.FlowName,
                    NodeName = n.Name,
                    Handover = Str(r, "移交方式"),
                    NodeType = Str(r, "操作类型"),
                    TableName = Str(r, "表名"),
                    Fields = Str(r, "字段集"),
                    WebPage = Str(r, "视图模块"),
                    MobilePage = Str(r, "手持视图模块"),
                    PageParam = Str(r, "视图参数"),
                    EditableLater = Bool(r, "可否补正"),
                    Rollbackable = Bool(r, "可否回退"),
                    RollbackNode = Str(r, "回退至节点"),
                    FeedbackName = Str(r, "反馈名称"),
                    FeedbackToEvent = Bool(r, "反馈显示到事件"),
                };
            }
            return n;
        }

        public static FlowNode GetFlowNode(int id)
        {
            // Null when no node has this ID.
            return QueryFirst(FlowNodeSelect + "where n.ID = @id", ReadFlowNode, "@id", id);
        }

        /// <summary>
        /// 流程的节点, 按节点顺序
        /// </summary>
        public static List<FlowNode> QueryFlowNodes(int flowId)
        {
            // Ordered by NODEORDER, with ID breaking ties.
            return Query(FlowNodeSelect + "where n.FLOWID = @flow order by n.NODEORDER, n.ID", ReadFlowNode, "@flow", flowId);
        }

        static object[] FlowNodeExtendArgs(FlowNodeExtend x)
        {
            // @flow and @node feed the insert; the update ignores them.
            return new object[] { "@flow", x.FlowName, "@node", x.NodeName, "@handover", x.Handover, "@type", x.NodeType,
                "@table", x.TableName, "@fields", x.Fields, "@web", x.WebPage, "@mobile", x.MobilePage, "@param", x.PageParam,
                "@later", x.EditableLater ? 1 : 0, "@rollback", x.Rollbackable ? 1 : 0, "@rollbacknode", x.RollbackNode,
                "@feedback", x.FeedbackName, "@toevent", x.FeedbackToEvent ? 1 : 0, "@id", x.ID };
        }

        public static FlowNodeExtend AddFlowNodeExtend(FlowNodeExtend x)
        {
            x.ID = Insert("insert into 工单流程节点配置表 (流程名称, 节点名称, 移交方式, 操作类型, 表名, 字段集, 视图模块, 手持视图模块, 视图参数, 可否补正, 可否回退, 回退至节点, 反馈名称, 反馈显示到事件)\n" +
                "values (@flow, @node, @handover, @type, @table, @fields, @web, @mobile, @param, @later, @rollback, @rollbacknode, @feedback, @toevent)",
                FlowNodeExtendArgs(x));
            return x;
        }

        public static void UpdateFlowNodeExtend(FlowNodeExtend x)
        {
            // 流程名称 and 节点名称 are not updated, so an extension always stays on the node it was
            // created for.
            Execute("update 工单流程节点配置表 set 移交方式 = @handover, 操作类型 = @type, 表名 = @table, 字段集 = @fields, 视图模块 = @web, 手持视图模块 = @mobile, " +
                "视图参数 = @param, 可否补正 = @later, 可否回退 = @rollback, 回退至节点 = @rollbacknode, 反馈名称 = @feedback, 反馈显示到事件 = @toevent where ID = @id",
                FlowNodeExtendArgs(x));
        }

        public static void RemoveFlowNodeExtend(int id)
        {
            Execute("delete from 工单流程节点配置表 where ID = @id", "@id", id);
        }

        /// <summary>
        /// 节点可用的工单表: 已配置且不是事件主表的数据表
        /// </summary>
        public static List<Table> QueryCaseTables()
        {
            // Candidate case tables are registered tables that no event type uses as its main
            // table; the null guard keeps NOT IN working.
            return Query("select * from 工单表配置表 where 表名 not in (select 事件主表 from 工单事件配置表 where 事件主表 is not null) order by 表名", ReadTable);
        }

        /// <summary>
        /// 尚无节点使用的工单表
        /// </summary>
        public static List<Table> QueryUnconfiguredCaseTables()
        {
            // Further excludes tables already named by any node extension, leaving case tables
            // that are free for a new node.
            return Query("select * from 工单表配置表 where 表名 not in (select 事件主表 from 工单事件配置表 where 事件主表 is not null) " +
                "and 表名 not in (select 表名 from 工单流程节点配置表 where 表名 is not null) order by 表名", ReadTable);
        }

        #endregion

        #region 节点辅助视图
        static FlowNodeExtendPage ReadFlowNodeExtendPage(IDataRecord r)
        {
            return new FlowNodeExtendPage
            {
                ID = Int(r, "ID"),
                FlowName = Str(r, "流程名称"),
                NodeName = Str(r, "节点名称"),
                WebLabel = Str(r, "视图标签"),
                WebPage = Str(r, "视图模块"),
                WebParam = Str(r, "视图参数"),
                MobileLabel = Str(r, "手持视图标签"),
                MobilePage = Str(r, "手持视图模块"),
                MobileParam = Str(r, "手持视图参数"),
                Order = Int(r, "显示顺序"),
            };
        }

        static object[] FlowNodeExtendPageArgs(FlowNodeExtendPage p)
        {
            return new object[] { "@flow", p.FlowName, "@node", p.NodeName, "@weblabel", p.WebLabel, "@web", p.WebPage, "@webparam", p.WebParam,
                "@mobilelabel", p.MobileLabel, "@mobile", p.MobilePage, "@mobileparam", p.MobileParam, "@order", p.Order, "@id", p.ID };
        }

        /// <summary>
        /// Both names must match exactly; with default ANSI_NULLS a null argument compares unknown
        /// and yields an empty list.
        /// </summary>
        public static List<FlowNodeExtendPage> QueryFlowNodeExtendPages(string flowName, string nodeName)
        {
            return Query("select * from 工单流程辅助视图配置表 where 流程名称 = @flow and 节点名称 = @node order by 显示顺序, ID",
                ReadFlowNodeExtendPage, "@flow", flowName, "@node", nodeName);
        }

        public static FlowNodeExtendPage AddFlowNodeExtendPage(FlowNodeExtendPage p)
        {
            // Returns p with the new identity.
            p.ID = Insert("insert into 工单流程辅助视图配置表 (流程名称, 节点名称, 视图标签, 视图模块, 视图参数, 手持视图标签, 手持视图模块, 手持视图参数, 显示顺序)\n" +
                "values (@flow, @node, @weblabel, @web, @webparam, @mobilelabel, @mobile, @mobileparam, @order)",
                FlowNodeExtendPageArgs(p));
            return p;
        }

        public static bool UpdateFlowNodeExtendPage(FlowNodeExtendPage p)
        {
            // Flow and node names are not updated, so a page stays on its node.
            return Execute("update 工单流程辅助视图配置表 set 视图标签 = @weblabel, 视图模块 = @web, 视图参数 = @webparam, 手持视图标签 = @mobilelabel, " +
                "手持视图模块 = @mobile, 手持视图参数 = @mobileparam, 显示顺序 = @order where ID = @id",
                FlowNodeExtendPageArgs(p)) > 0;
        }

        public static bool RemoveFlowNodeExtendPage(int id)
        {
            // True only when a row was actually deleted.
            return Execute("delete from 工单流程辅助视图配置表 where ID = @id", "@id", id) > 0;
        }

        #endregion

        #region 时限规则
        static FlowTimer ReadFlowTimer(IDataRecord r)
        {
            // 默认时限 reads as 0 when NULL.
            return new FlowTimer
            {
                ID = Int(r, "ID"),
                FlowName = Str(r, "流程名称"),
                Name = Str(r, "规则名称"),
                StartNode = Str(r, "开始节点"),
                EndNode = Str(r, "结束节点"),
                TimeLimit = Int(r, "默认时限"),
                TimeLimitField = Str(r, "时限对应字段"),
                TimeoutField = Str(r, "超期对应字段"),
            };
        }

        static object[] FlowTimerArgs(FlowTimer t)
        {
            return new object[] { "@flow", t.FlowName, "@name", t.Name, "@start", t.StartNode, "@end", t.EndNode, "@limit", t.TimeLimit,
                "@limitfield", t.TimeLimitField, "@timeoutfield", t.TimeoutField, "@id", t.ID };
        }

        /// <summary>
        /// 流程的时限规则; id 为 0 时取全部
        /// </summary>
        public static IEnumerable<FlowTimer> QueryFlowTimers(string flowName, int id)
        {
            // flowName is always required, and id 0 returns every rule of that flow.
            return Query("select * from 工单时限规则配置表 where 流程名称 = @flow and (@id = 0 or ID = @id) order by ID",
                ReadFlowTimer, "@flow", flowName, "@id", id);
        }

        public static FlowTimer AddFlowTimer(FlowTimer t)
        {
            t.ID = Insert("insert into 工单时限规则配置表 (流程名称, 规则名称, 开始节点, 结束节点, 默认时限, 时限对应字段, 超期对应字段)\n" +
                "values (@flow, @name, @start, @end, @limit, @limitfield, @timeoutfield)", FlowTimerArgs(t));
            // Null only when the identity comes back as 0 or less; SQL errors throw instead.
            return t.ID > 0 ? t : null;
        }

        public static bool UpdateFlowTimer(FlowTimer t)
        {
            // False when no row has t.ID; the flow name is not changed.
            return Execute("update 工单时限规则配置表 set 规则名称 = @name, 开始节点 = @start, 结束节点 = @end, 默认时限 = @limit, " +
                "时限对应字段 = @limitfield, 超期对应字段 = @timeoutfield where ID = @id", FlowTimerArgs(t)) > 0;
        }

        public static void RemoveFlowTimer(int id)
        {
            // Deletes the rule row only.
            Execute("delete from 工单时限规则配置表 where ID = @id", "@id", id);
        }

        #endregion

        #region 报表方案
        static Report ReadReport(IDataRecord r)
        {
            return new Report
            {
                ID = Int(r, "ID"),
                Name = Str(r, "方案名"),
                Group = Str(r, "方案分组"),
                ExportTmpl = Str(r, "导出模板"),
                WebTmpl = Str(r, "前端模板"),
                Order = Int(r, "显示顺序"),
            };
        }

        /// <summary>
        /// 读入报表方案的条件、视图与子句; 名为 Report.DefaultViewName 的视图作为属性视图
        /// </summary>
        static void LoadReportChildren(Report report)
        {
            // Conditions are appended to the report's existing Filters list in ID order, then
            // reordered by SortFilters; 跨距 defaults to 6 when NULL.
            report.Filters.AddRange(Query("select * from 报表条件配置表 where 方案名 = @name order by ID", r => new ReportFilter
            {
                ReportName = Str(r, "方案名"),
                Name = Str(r, "条件名"),
                Alias = Str(r, "别名"),
                Shape = Str(r, "形态"),
                Unit = Str(r, "单位"),
                Span = Int(r, "跨距", 6),
                Config = Str(r, "配置信息"),
                Preset = Str(r, "预设值"),
            }, "@name", report.Name));
            report.SortFilters();

            // All clauses of the report are fetched in one query and later shared out to views by
            // ViewName, instead of querying once per view.
            List<ReportViewClause> clauses = Query("select * from 报表视图子句配置表 where 方案名 = @name order by ID", r => new ReportViewClause
            {
                ReportName = Str(r, "方案名"),
                ViewName = Str(r, "视图名"),
                Name = Str(r, "子句名"),
                FilterName = Str(r, "条件名"),
                ParamIndex = Int(r, "参数序号"),
                Express = Str(r, "表达式"),
            }, "@name", report.Name);
            // Each view gets its clauses, and the view named Report.DefaultViewName goes to
            // DefaultView instead of Views; the name test is ordinal and case-sensitive.
            foreach (ReportView view in Query("select * from 报表视图配置表 where 方案名 = @name order by ID", r => new ReportView
            {
                ReportName = Str(r, "方案名"),
                Name = Str(r, "视图名"),
                Express = Str(r, "表达式"),
            }, "@name", report.Name))
            {
                // Clauses whose ViewName matches no loaded view are left out of the object.
                view.Clauses.AddRange(clauses.FindAll(c => c.ViewName == view.Name));
                view.SortClauses();
                if (view.Name == Report.DefaultViewName)
                    report.DefaultView = view;
                else
                    report.Views.Add(view);
            }
            report.SortViews();
        }

        /// <summary>
        /// 以方案与视图的当前名称重新写入报表方案的条件、视图与子句
        /// </summary>
        static void SaveReportChildren(Report report)
        {
            // Children are inserted only, never updated, so callers must delete old children first
            // as UpdateReport does; otherwise rows would be duplicated.
            foreach (ReportFilter f in report.Filters)
            {
                // Stamping the current name keeps in-memory children consistent after a rename.
                f.ReportName = report.Name;
                Execute("insert into 报表条件配置表 (方案名, 条件名, 别名, 形态, 单位, 跨距, 配置信息, 预设值) values (@report, @name, @alias, @shape, @unit, @span, @config, @preset)",
                    "@report", report.Name, "@name", f.Name, "@alias", f.Alias, "@shape", f.Shape, "@unit", f.Unit, "@span", f.Span, "@config", f.Config, "@preset", f.Preset);
            }
            // A copy, so inserting the default view for saving leaves report.Views unchanged.
            List<ReportView> views = new List<ReportView>(report.Views);
            ReportView dv = report.DefaultView;
            // The default view is saved only when it has an expression or a clause; an empty
            // default view produces no row.
            if (dv != null && (!string.IsNullOrEmpty(dv.Express) || dv.Clauses.Count > 0))
                views.Insert(0, dv);
            foreach (ReportView v in views)
            {
                v.ReportName = report.Name;
                Execute("insert into 报表视图配置表 (方案名, 视图名, 表达式) values (@report, @name, @express)",
                    "@report", report.Name, "@name", v.Name, "@express", v.Express);
                foreach (ReportViewClause c in v.Clauses)
                {
                    c.ReportName = report.Name;
                    // Clauses are rewritten under their owning view's current name, so renaming a
                    // view carries its clauses along.
                    c.ViewName = v.Name;
                    Execute("insert into 报表视图子句配置表 (方案名, 视图名, 子句名, 条件名, 参数序号, 表达式) values (@report, @view, @name, @filter, @index, @express)",
                        "@report", report.Name, "@view", v.Name, "@name", c.Name, "@filter", c.FilterName, "@index", c.ParamIndex, "@express", c.Express);
                }
            }
        }

        static void RemoveReportChildren(int id)
        {
            // Children are found through the name the parent row holds now. This must run before a
            // rename is written, otherwise the old name's rows would be left behind.
            Execute("delete from 报表条件配置表 where 方案名 in (select 方案名 from 报表方案配置表 where ID = @id);\n" +
                "delete from 报表视图子句配置表 where 方案名 in (select 方案名 from 报表方案配置表 where ID = @id);\n" +
                "delete from 报表视图配置表 where 方案名 in (select 方案名 from 报表方案配置表 where ID = @id)", "@id", id);
        }

        /// <summary>
        /// 报表方案及其条件与视图; id 为 0 时取全部
        /// </summary>
        public static List<Report> QueryReports(int id)
        {
            // All reports are read first, so that reader is closed before each LoadReportChildren
            // issues its own queries.
            List<Report> reports = Query("select * from 报表方案配置表 where (@id = 0 or ID = @id) order by 显示顺序, ID", ReadReport, "@id", id);
            foreach (Report report in reports)
                LoadReportChildren(report);
            return reports;
        }

        public static Report GetReport(int id)
        {
            // An id of 0 disables the filter, so GetReport(0) returns the first report in display
            // order.
            List<Report> reports = QueryReports(id);
            return reports.Count > 0 ? reports[0] : null;
        }

        public static Report AddReport(Report report)
        {
            // The parent row is written first; its children are then inserted keyed by
            // report.Name.
            report.ID = Insert("insert into 报表方案配置表 (方案名, 方案分组, 导出模板, 前端模板, 显示顺序) values (@name, @group, @export, @web, @order)",
                "@name", report.Name, "@group", report.Group, "@export", report.ExportTmpl, "@web", report.WebTmpl, "@order", report.Order);
            SaveReportChildren(report);
            return report;
        }

        public static void UpdateReport(Report report)
        {
            // Order matters when renaming from A to B: children of A are deleted while the row
            // still says A, the row becomes B, and the children are reinserted under B.
            RemoveReportChildren(report.ID);
            Execute("update 报表方案配置表 set 方案名 = @name, 方案分组 = @group, 导出模板 = @export, 前端模板 = @web, 显示顺序 = @order where ID = @id",
                "@name", report.Name, "@group", report.Group, "@export", report.ExportTmpl, "@web", report.WebTmpl, "@order", report.Order, "@id", report.ID);
            SaveReportChildren(report);
        }

        public static void RemoveReport(int id)
        {
            // Children go first because their deletion locates names through the parent row, which
            // must still exist.
            RemoveReportChildren(id);
            Execute("delete from 报表方案配置表 where ID = @id", "@id", id);
        }

        /// <summary>
        /// 只检查语法 (SET PARSEONLY), 不检查表与字段是否存在; 有语法错误时抛出服务器的错误信息
        /// </summary>
        public static void CheckSql(string sql)
        {
            // A private connection keeps the PARSEONLY setting off the shared connection and is
            // disposed at the end.
            using (SqlConnection conn = OpenConnection())
            using (SqlCommand cmd = conn.CreateCommand())
            {
                // With PARSEONLY on, the server checks syntax without compiling or running the
                // batch; a syntax error comes back as a SqlException from the next
                // ExecuteNonQuery.
                cmd.CommandText = "SET PARSEONLY ON";
                cmd.ExecuteNonQuery();
                try
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    // Runs even after a syntax error, switching parsing back off before the
                    // exception leaves and the connection is disposed.
                    cmd.CommandText = "SET PARSEONLY OFF";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region 设备台账
        static Ledger ReadLedger(IDataRecord r)
        {
            return new Ledger
            {
                ID = Int(r, "ID"),
                Name = Str(r, "设备名称"),
                Type = Str(r, "业务类型"),
                TableName = Str(r, "设备台账表"),
                Fields = Str(r, "台账字段集"),
                ListFields = Str(r, "台账显示字段集"),
                Parents = Str(r, "父设备名称"),
                GisLayer = Str(r, "GIS图层"),
                GisFilter = Str(r, "GIS条件"),
            };
        }

        /// <summary>
        /// 台账配置; id 为 0、name 与 tableName 为 null 时不作筛选
        /// </summary>
        public static List<Ledger> QueryLedgers(int id, string name, string tableName)
        {
            // id 0 and null name or table each disable their filter; results are ordered by
            // business type, then ID.
            return Query("select * from 设备关系配置表 where (@id = 0 or ID = @id) and (@name is null or 设备名称 = @name) " +
                "and (@table is null or 设备台账表 = @table) order by 业务类型, ID",
                ReadLedger, "@id", id, "@name", name, "@table", tableName);
        }

        public static Ledger GetLedger(int id)
        {
            // Null when no ledger row has this ID.
            return QueryFirst("select * from 设备关系配置表 where ID = @id", ReadLedger, "@id", id);
        }

        static object[] LedgerArgs(Ledger l)
        {
            // @id serves the update only.
            return new object[] {
                "@name", l.Name, "@type", l.Type, "@table", l.TableName, "@fields", l.Fields, "@list", l.ListFields,
                "@parents", l.Parents, "@layer", l.GisLayer, "@filter", l.GisFilter, "@id", l.ID };
        }

        public static Ledger AddLedger(Ledger l)
        {
            // The new identity is written back into l.
            l.ID = Insert("insert into 设备关系配置表 (设备名称, 业务类型, 设备台账表, 台账字段集, 台账显示字段集, 父设备名称, GIS图层, GIS条件)\n" +
                "values (@name, @type, @table, @fields, @list, @parents, @layer, @filter)", LedgerArgs(l));
            return l;
        }

        public static void UpdateLedger(Ledger l)
        {
            Execute("update 设备关系配置表 set 设备名称 = @name, 业务类型 = @type, 设备台账表 = @table, 台账字段集 = @fields, " +
                "台账显示字段集 = @list, 父设备名称 = @parents, GIS图层 = @layer, GIS条件 = @filter where ID = @id", LedgerArgs(l));
        }

        public static void RemoveLedger(int id)
        {
            // Deletes the ledger configuration row only.
            Execute("delete from 设备关系配置表 where ID = @id", "@id", id);
        }

        /// <summary>
        /// 尚未配置为台账的数据表
        /// </summary>
        public static IEnumerable<Table> QueryUnconfiguredLedgerTables()
        {
            // Only 设备关系配置表 is checked; tables used as ledgers by curing plans in 设备养护配置表 can still
            // appear.
            return Query("select * from 工单表配置表 where 表名 not in (select 设备台账表 from 设备关系配置表 where 设备台账表 is not null) order by 表名", ReadTable);
        }

        #endregion

        #region 养护计划
        static Curing ReadCuring(IDataRecord r)
        {
            // 是否自动派发 is read as an integer, not a bool, so values beyond 0/1 keep their meaning.
            return new Curing
            {
                ID = Int(r, "ID"),
                Name = Str(r, "业务名称"),
                Code = Str(r, "任务编码前缀"),
                Types = Str(r, "计划养护类型"),
                RelativeEvents = Str(r, "关联事件"),
                Roles = Str(r, "站点"),
                LedgerTable = Str(r, "设备台账表"),
                LedgerFields = Str(r, "台账字段集"),
                LedgerListFields = Str(r, "台账显示字段"),
                LedgerAddable = Bool(r, "能否添加台账"),
                LedgerEditable = Bool(r, "能否编辑台账"),
                LedgerEditableForMobile = Bool(r, "手持能否编辑台账"),
                LedgerGisPatitionable = Bool(r, "能否GIS分区"),
                LedgerFromGis = Bool(r, "能否同步数据"),
                LedgerGisLayer = Str(r, "GIS图层"),
                LedgerGisFilter = Str(r, "GIS条件"),
                TaskTable = Str(r, "设备任务表"),
                TaskFields = Str(r, "任务字段集"),
                TaskListFields = Str(r, "任务显示字段集"),
                TaskReviewFields = Str(r, "任务审核列表字段"),
                TaskMobileFields = Str(r, "手持任务列表字段"),
                TaskAutoDispatch = Int(r, "是否自动派发"),
                TaskRollbackable = Bool(r, "能否退单"),
                TaskDelayAllowed = Bool(r, "能否延期"),
                TaskDelayDays = Int(r, "容忍延期天数"),
                TaskCycle = Int(r, "任务生成时长"),
                TaskRoles = Str(r, "养护人员角色"),
                AddToGasStopList = Bool(r, "添加到停气列表"),
                AddToMaterialList = Bool(r, "能否添加材料"),
                AddToSupplyList = Bool(r, "能否添加耗材"),
                BaseTimeField = Str(r, "基准时间字段"),
            };
        }

        public static List<Curing> QueryCurings()
        {
            return Query("select * from 设备养护配置表 order by ID", ReadCuring);
        }

        public static Curing GetCuring(int id)
        {
            // Null when no plan has this ID.
            return QueryFirst("select * from 设备养护配置表 where ID = @id", ReadCuring, "@id", id);
        }

        static object[] CuringArgs(Curing c)
        {
            // Booleans go out as 1/0, matching Bool on read; @id serves the update only.
            return new object[] {
                "@name", c.Name, "@code", c.Code, "@types", c.Types, "@events", c.RelativeEvents, "@roles", c.Roles,
                "@ledger", c.LedgerTable, "@lfields", c.LedgerFields, "@llist", c.LedgerListFields,
                "@laddable", c.LedgerAddable ? 1 : 0, "@leditable", c.LedgerEditable ? 1 : 0,
                "@lmobile", c.LedgerEditableForMobile ? 1 : 0, "@lpatition", c.LedgerGisPatitionable ? 1 : 0,
                "@lgis", c.LedgerFromGis ? 1 : 0, "@layer", c.LedgerGisLayer, "@filter", c.LedgerGisFilter,
                "@task", c.TaskTable, "@tfields", c.TaskFields, "@tlist", c.TaskListFields, "@treview", c.TaskReviewFields,
                "@tmobile", c.TaskMobileFields, "@dispatch", c.TaskAutoDispatch, "@rollback", c.TaskRollbackable ? 1 : 0,
                "@delay", c.TaskDelayAllowed ? 1 : 0, "@delaydays", c.TaskDelayDays, "@cycle", c.TaskCycle,
                "@troles", c.TaskRoles, "@gasstop", c.AddToGasStopList ? 1 : 0, "@material", c.AddToMaterialList ? 1 : 0,
                "@supply", c.AddToSupplyList ? 1 : 0, "@basetime", c.BaseTimeField, "@id", c.ID };
        }

        public static Curing AddCuring(Curing c)
        {
            // The new identity is written back into c.
            c.ID = Insert("insert into 设备养护配置表 (业务名称, 任务编码前缀, 计划养护类型, 关联事件, 站点, 设备台账表, 台账字段集, 台账显示字段, " +
                "能否添加台账, 能否编辑台账, 手持能否编辑台账, 能否GIS分区, 能否同步数据, GIS图层, GIS条件, 设备任务表, 任务字段集, 任务显示字段集, " +
                "任务审核列表字段, 手持任务列表字段, 是否自动派发, 能否退单, 能否延期, 容忍延期天数, 任务生成时长, 养护人员角色, 添加到停气列表, " +
                "能否添加材料, 能否添加耗材, 基准时间字段)\n" +
                "values (@name, @code, @types, @events, @roles, @ledger, @lfields, @llist, @laddable, @leditable, @lmobile, @lpatition, @lgis, " +
                "@layer, @filter, @task, @tfields, @tlist, @treview, @tmobile, @dispatch, @rollback, @delay, @delaydays, @cycle, @troles, " +
                "@gasstop, @material, @supply, @basetime)", CuringArgs(c));
            return c;
        }

        public static void UpdateCuring(Curing c)
        {
            // Every column is overwritten from c, so c must be fully loaded before the update.
            Execute("update 设备养护配置表 set 业务名称 = @name, 任务编码前缀 = @code, 计划养护类型 = @types, 关联事件 = @events, 站点 = @roles, " +
                "设备台账表 = @ledger, 台账字段集 = @lfields, 台账显示字段 = @llist, 能否添加台账 = @laddable, 能否编辑台账 = @leditable, " +
                "手持能否编辑台账 = @lmobile, 能否GIS分区 = @lpatition, 能否同步数据 = @lgis, GIS图层 = @layer, GIS条件 = @filter, " +
                "设备任务表 = @task, 任务字段集 = @tfields, 任务显示字段集 = @tlist, 任务审核列表字段 = @treview, 手持任务列表字段 = @tmobile, " +
                "是否自动派发 = @dispatch, 能否退单 = @rollback, 能否延期 = @delay, 容忍延期天数 = @delaydays, 任务生成时长 = @cycle, " +
                "养护人员角色 = @troles, 添加到停气列表 = @gasstop, 能否添加材料 = @material, 能否添加耗材 = @supply, 基准时间字段 = @basetime " +
                "where ID = @id", CuringArgs(c));
        }

        public static void RemoveCuring(int id)
        {
            // Deletes the plan row only; its feedback rows in 设备养护反馈配置表 stay.
            Execute("delete from 设备养护配置表 where ID = @id", "@id", id);
        }

        /// <summary>
        /// 尚未被养护计划用作台账表或任务表的数据表
        /// </summary>
        public static IEnumerable<Table> QueryUnconfiguredCuringLedgerTables()
        {
            // A table is excluded if any plan uses it either as ledger table or as task table.
            return Query("select * from 工单表配置表 where 表名 not in (select 设备台账表 from 设备养护配置表 where 设备台账表 is not null) " +
                "and 表名 not in (select 设备任务表 from 设备养护配置表 where 设备任务表 is not null) order by 表名", ReadTable);
        }

        /// <summary>
        /// 可作养护任务表的数据表: 不是台账表的数据表
        /// </summary>
        public static IEnumerable<Table> QueryCuringTaskTables()
        {
            // Ledger tables from both curing plans and ledger relations are excluded; tables
            // already used as task tables stay eligible here.
            return Query("select * from 工单表配置表 where 表名 not in (select 设备台账表 from 设备养护配置表 where 设备台账表 is not null) " +
                "and 表名 not in (select 设备台账表 from 设备关系配置表 where 设备台账表 is not null) order by 表名", ReadTable);
        }

        /// <summary>
        /// 可作养护任务表且尚未被养护计划用作任务表的数据表
        /// </summary>
        public static IEnumerable<Table> QueryUnconfiguredCuringTaskTables()
        {
            // The candidate query has already finished, so the per-table lookups below can use the
            // shared connection.
            List<Table> tables = new List<Table>();
            foreach (Table t in QueryCuringTaskTables())
            {
                // Each candidate costs one query; a null scalar means no plan uses the table as
                // its task table.
                if (Scalar("select ID from 设备养护配置表 where 设备任务表 = @table", "@table", t.Name) == null)
                    tables.Add(t);
            }
            return tables;
        }

        /// <summary>
        /// 养护计划的反馈项所触发的事件
        /// </summary>
        public static IEnumerable<string> QueryCuringEvents(string curingName)
        {
            // Lists the distinct non-empty event names triggered by the plan's feedback items,
            // sorted.
            return Query("select distinct 触发事件 from 设备养护反馈配置表 where 业务名称 = @name and ISNULL(触发事件, '') <> '' order by 触发事件",
                r => Str(r, "触发事件"), "@name", curingName);
        }

        #endregion

        #region 表同步
        /// <summary>
        /// Each constant is a subquery listing table names for one use; its "is not null" guard
        /// keeps the "not in" form in QueryUnconfiguredTables from matching nothing.
        /// </summary>
        const string EventTablesSql = "select 事件主表 from 工单事件配置表 where 事件主表 is not null";
        const string CaseTablesSql = "select 表名 from 工单流程节点配置表 where 表名 is not null";
        /// <summary>
        /// UNION merges ledger tables from both ledger relations and curing plans and removes
        /// duplicates.
        /// </summary>
        const string LedgerTablesSql = "select 设备台账表 from 设备关系配置表 where 设备台账表 is not null " +
            "union select 设备台账表 from 设备养护配置表 where 设备台账表 is not null";
        const string CuringTaskTablesSql = "select 设备任务表 from 设备养护配置表 where 设备任务表 is not null";
        const string CuringFeedbackTablesSql = "select 设备反馈表 from 设备养护反馈配置表 where 设备反馈表 is not null";

        /// <summary>
        /// The where text is concatenated into the SQL without parameters; every caller here passes
        /// only the constant subqueries above.
        /// </summary>
        static List<Table> QueryTablesWhere(string where)
        {
            return Query("select * from 工单表配置表 where " + where + " order by 表名", ReadTable);
        }

        /// <summary>
        /// 用作事件主表的已配置数据表
        /// </summary>
        public static List<Table> QueryConfiguredEventTables()
        {
            // Registered tables that some event type names as its main table.
            return QueryTablesWhere("表名 in (" + EventTablesSql + ")");
        }

        /// <summary>
        /// 用作流程节点工单表的已配置数据表
        /// </summary>
        public static List<Table> QueryConfiguredCaseTables()
        {
            // Registered tables that some node extension names as its table.
            return QueryTablesWhere("表名 in (" + CaseTablesSql + ")");
        }

        /// <summary>
        /// 用作设备台账表的已配置数据表
        /// </summary>
        public static List<Table> QueryConfiguredLedgerTables()
        {
            // Registered tables used as a ledger by either ledger relations or curing plans.
            return QueryTablesWhere("表名 in (" + LedgerTablesSql + ")");
        }

        /// <summary>
        /// 用作养护任务表的已配置数据表
        /// </summary>
        public static List<Table> QueryConfiguredCuringTaskTables()
        {
            // Registered tables that some curing plan names as its task table.
            return QueryTablesWhere("表名 in (" + CuringTaskTablesSql + ")");
        }

        /// <summary>
        /// 用作养护反馈表的已配置数据表
        /// </summary>
        public static List<Table> QueryConfiguredCuringFeedbackTables()
        {
            // Registered tables that some feedback item names as its feedback table.
            return QueryTablesWhere("表名 in (" + CuringFeedbackTablesSql + ")");
        }

        /// <summary>
        /// 不属于以上任何用途的已配置数据表
        /// </summary>
        public static List<Table> QueryUnconfiguredTables()
        {
            // A table appears only if it is in none of the five lists; for example, a table used
            // only as a feedback table is excluded by the fifth condition.
            return QueryTablesWhere(string.Format("表名 not in ({0}) and 表名 not in ({1}) and 表名 not in ({2}) and 表名 not in ({3}) and 表名 not in ({4})",
                EventTablesSql, CaseTablesSql, LedgerTablesSql, CuringTaskTablesSql, CuringFeedbackTablesSql));
        }

        /// <summary>
        /// 数据表的已配置字段, 以及 ID 为 0 的未配置物理字段; 数据表不存在时为空
        /// </summary>
        public static List<Field> QueryAllFields(string table)
        {
            // Configured fields come first, with physical types or 缺少字段, followed by the
            // unconfigured physical columns. If the physical table is gone, configured fields
            // still appear marked 缺少字段 and no unattached fields are added.
            List<Field> fields = QueryFields(table);
            fields.AddRange(QueryUnattachedFields(table));
            return fields;
        }

        #endregion
    }
}
