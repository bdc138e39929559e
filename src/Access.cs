using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace City.CaseManager
{
    /// <summary>
    /// 数据访问层: 所有界面通过它读写工单配置数据库
    /// </summary>
    public static partial class Access
    {
        static string _connectionString;
        static SqlConnection _connection;

        /// <summary>
        /// 设置连接字符串时打开共享连接
        /// </summary>
        public static string ConnectionString
        {
            set
            {
                _connection = null;
                _connectionString = value;
                SqlConnection conn = new SqlConnection(value);
                conn.Open();
                _connection = conn;
            }
        }

        public static SqlConnection Connection
        {
            get { return _connection; }
        }

        /// <summary>
        /// 在同一数据库上打开新的连接
        /// </summary>
        public static SqlConnection OpenConnection()
        {
            SqlConnection conn = new SqlConnection(_connectionString);
            conn.Open();
            return conn;
        }

        public static void AddSqlParameter(SqlCommand cmd, string name, object value)
        {
            cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// 在 using 块内临时切换到另一个数据库, 结束时恢复原连接
        /// </summary>
        public class Scope : IDisposable
        {
            readonly string _oldConnectionString;
            readonly SqlConnection _oldConnection;

            public Scope(string connectionString)
            {
                _oldConnectionString = _connectionString;
                _oldConnection = _connection;
                if (connectionString != null)
                    try { ConnectionString = connectionString; }
                    catch { Dispose(); throw; }
            }

            public void Dispose()
            {
                if (_connection != null && _connection != _oldConnection)
                    _connection.Dispose();
                _connectionString = _oldConnectionString;
                _connection = _oldConnection;
            }
        }

        #region 通用查询

        static SqlCommand CreateCommand(string sql, object[] args)
        {
            SqlCommand cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i + 1 < args.Length; i += 2)
                AddSqlParameter(cmd, (string)args[i], args[i + 1]);
            return cmd;
        }

        /// <summary>
        /// 执行查询, args 为参数名与参数值交替排列
        /// </summary>
        static List<T> Query<T>(string sql, Func<IDataRecord, T> read, params object[] args)
        {
            List<T> list = new List<T>();
            using (SqlCommand cmd = CreateCommand(sql, args))
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                    list.Add(read(reader));
            }
            return list;
        }

        static T QueryFirst<T>(string sql, Func<IDataRecord, T> read, params object[] args) where T : class
        {
            List<T> list = Query(sql, read, args);
            return list.Count > 0 ? list[0] : null;
        }

        static object Scalar(string sql, params object[] args)
        {
            using (SqlCommand cmd = CreateCommand(sql, args))
                return cmd.ExecuteScalar();
        }

        static int Execute(string sql, params object[] args)
        {
            using (SqlCommand cmd = CreateCommand(sql, args))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 插入记录并返回新记录的 ID
        /// </summary>
        static int Insert(string sql, params object[] args)
        {
            return Convert.ToInt32(Scalar(sql + ";\nselect CAST(SCOPE_IDENTITY() AS int)", args));
        }

        static string Str(IDataRecord r, string name)
        {
            object v = r[name];
            return v == DBNull.Value ? "" : Convert.ToString(v);
        }

        static int Int(IDataRecord r, string name, int defaultValue = 0)
        {
            object v = r[name];
            return v == DBNull.Value ? defaultValue : Convert.ToInt32(v);
        }

        static bool Bool(IDataRecord r, string name)
        {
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
            return Query("select * from 工单表配置表 order by 表名", ReadTable);
        }

        public static Table AddTable(string name, string alias)
        {
            Table t = new Table { Name = name, Alias = alias };
            t.ID = Insert("insert into 工单表配置表 (表名, 别名) values (@name, @alias)", "@name", name, "@alias", alias);
            return t;
        }

        public static void UpdateTable(Table t)
        {
            Execute("update 工单表配置表 set 表名 = @name, 别名 = @alias, 导出模板 = @office, 显示模板 = @web, 接口配置 = @interface where ID = @id",
                "@name", t.Name, "@alias", t.Alias, "@office", t.OfficeTmpl, "@web", t.WebTmpl, "@interface", t.Interface, "@id", t.ID);
        }

        public static bool IsColumnExist(string table, string column)
        {
            if (string.IsNullOrEmpty(table)) return false;
            return Scalar("select COLUMN_NAME from information_schema.columns where TABLE_NAME = @table and COLUMN_NAME = @column",
                "@table", table, "@column", column) != null;
        }

        /// <summary>
        /// 数据表各字段的物理类型, 如 varchar(50)、int、varchar(max)
        /// </summary>
        static Dictionary<string, string> QueryColumnTypes(string table)
        {
            Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, string> c in Query(
                "select COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH from information_schema.columns where TABLE_NAME = @table order by ORDINAL_POSITION",
                r =>
                {
                    string type = Str(r, "DATA_TYPE");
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
            Dictionary<string, string> types = QueryColumnTypes(table);
            List<Field> fields = Query("select * from 工单表字段配置表 where 表名 = @table order by 显示顺序, ID", ReadField, "@table", table);
            foreach (Field f in fields)
            {
                string type;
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
            List<Field> configured = QueryFields(table);
            foreach (KeyValuePair<string, string> c in QueryColumnTypes(table))
            {
                if (!configured.Exists(f => string.Compare(f.Name, c.Key, true) == 0))
                    fields.Add(new Field { Name = c.Key, Alias = "", StoreType = c.Value });
            }
            return fields;
        }

        static object[] FieldArgs(string table, Field f)
        {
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
            f.ID = Insert("insert into 工单表字段配置表 (表名, 字段名, 别名, 界面分组, 类型, 形态, 单位, 配置信息, 预设值, 横跨距, 纵跨距, 只读, 验证规则, 可否补正, 显示顺序, 同步到事件, 触发异常值, 触发事件, 触发事件字段集)\n" +
                "values (@table, @name, @alias, @group, @type, @shape, @unit, @config, @preset, @colspan, @rowspan, @readonly, @rule, @later, @order, @sync, @exvalue, @exevent, @exfields)",
                FieldArgs(table, f));
            return f;
        }

        public static void UpdateField(Field f)
        {
            Execute("update 工单表字段配置表 set 字段名 = @name, 别名 = @alias, 界面分组 = @group, 形态 = @shape, 单位 = @unit, 配置信息 = @config, 预设值 = @preset, " +
                "横跨距 = @colspan, 纵跨距 = @rowspan, 只读 = @readonly, 验证规则 = @rule, 可否补正 = @later, 显示顺序 = @order, 同步到事件 = @sync, " +
                "触发异常值 = @exvalue, 触发事件 = @exevent, 触发事件字段集 = @exfields where ID = @id",
                FieldArgs(null, f));
        }

        public static void RemoveField(int id)
        {
            Execute("delete from 工单表字段配置表 where ID = @id", "@id", id);
        }

        #endregion

        #region 事件类型

        static EventType ReadEventType(IDataRecord r)
        {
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

        const string EventTypeSelect = "select e.*, (select count(*) from 工单事件流程配置表 f where f.事件名称 = e.事件名称 and f.业务类型 = e.业务类型) as FlowCount from 工单事件配置表 e ";

        /// <summary>
        /// 事件类型, 按显示顺序; 参数为 null 时不作筛选
        /// </summary>
        public static List<EventType> QueryEventTypes(string businessType, string name, string tableName)
        {
            return Query(EventTypeSelect +
                "where (@type is null or e.业务类型 = @type) and (@name is null or e.事件名称 = @name) and (@table is null or e.事件主表 = @table) order by e.显示顺序, e.ID",
                ReadEventType, "@type", businessType, "@name", name, "@table", tableName);
        }

        public static EventType GetEventType(int id)
        {
            return QueryFirst(EventTypeSelect + "where e.ID = @id", ReadEventType, "@id", id);
        }

        #endregion

        #region 工作流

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
            return Query(FlowSelect + "where (@id = 0 or f.ID = @id) and (@system is null or f.SYSTEMNAME = @system) order by f.SYSTEMNAME, f.ID",
                ReadFlow, "@id", id, "@system", system);
        }

        public static Flow GetFlow(int id)
        {
            return QueryFirst(FlowSelect + "where f.ID = @id", ReadFlow, "@id", id);
        }

        public static Flow GetFlow(string name)
        {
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
            return Query("select * from 设备养护反馈配置表 where (@id = 0 or ID = @id) and (@name is null or 业务名称 = @name) " +
                "and ((@filter = 1 and ISNULL(设备名称, '') = '') or (@equipment = 1 and ISNULL(设备名称, '') <> '')) order by ID",
                ReadFeedback, "@id", id, "@name", curingName, "@filter", filterItems ? 1 : 0, "@equipment", equipmentItems ? 1 : 0);
        }

        #endregion
    }
}
