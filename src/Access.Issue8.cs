using System.Collections.Generic;
using System.Data;

namespace City.CaseManager
{
    public static partial class Access
    {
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
            return Query("select * from 设备关系配置表 where (@id = 0 or ID = @id) and (@name is null or 设备名称 = @name) " +
                "and (@table is null or 设备台账表 = @table) order by 业务类型, ID",
                ReadLedger, "@id", id, "@name", name, "@table", tableName);
        }

        public static Ledger GetLedger(int id)
        {
            return QueryFirst("select * from 设备关系配置表 where ID = @id", ReadLedger, "@id", id);
        }

        static object[] LedgerArgs(Ledger l)
        {
            return new object[] {
                "@name", l.Name, "@type", l.Type, "@table", l.TableName, "@fields", l.Fields, "@list", l.ListFields,
                "@parents", l.Parents, "@layer", l.GisLayer, "@filter", l.GisFilter, "@id", l.ID };
        }

        public static Ledger AddLedger(Ledger l)
        {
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
            Execute("delete from 设备关系配置表 where ID = @id", "@id", id);
        }

        /// <summary>
        /// 尚未配置为台账的数据表
        /// </summary>
        public static IEnumerable<Table> QueryUnconfiguredLedgerTables()
        {
            return Query("select * from 工单表配置表 where 表名 not in (select 设备台账表 from 设备关系配置表 where 设备台账表 is not null) order by 表名", ReadTable);
        }

        #endregion

        #region 养护计划

        static Curing ReadCuring(IDataRecord r)
        {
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
            return QueryFirst("select * from 设备养护配置表 where ID = @id", ReadCuring, "@id", id);
        }

        static object[] CuringArgs(Curing c)
        {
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
            Execute("delete from 设备养护配置表 where ID = @id", "@id", id);
        }

        /// <summary>
        /// 尚未被养护计划用作台账表或任务表的数据表
        /// </summary>
        public static IEnumerable<Table> QueryUnconfiguredCuringLedgerTables()
        {
            return Query("select * from 工单表配置表 where 表名 not in (select 设备台账表 from 设备养护配置表 where 设备台账表 is not null) " +
                "and 表名 not in (select 设备任务表 from 设备养护配置表 where 设备任务表 is not null) order by 表名", ReadTable);
        }

        /// <summary>
        /// 可作养护任务表的数据表: 不是台账表的数据表
        /// </summary>
        public static IEnumerable<Table> QueryCuringTaskTables()
        {
            return Query("select * from 工单表配置表 where 表名 not in (select 设备台账表 from 设备养护配置表 where 设备台账表 is not null) " +
                "and 表名 not in (select 设备台账表 from 设备关系配置表 where 设备台账表 is not null) order by 表名", ReadTable);
        }

        /// <summary>
        /// 可作养护任务表且尚未被养护计划用作任务表的数据表
        /// </summary>
        public static IEnumerable<Table> QueryUnconfiguredCuringTaskTables()
        {
            List<Table> tables = new List<Table>();
            foreach (Table t in QueryCuringTaskTables())
            {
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
            return Query("select distinct 触发事件 from 设备养护反馈配置表 where 业务名称 = @name and ISNULL(触发事件, '') <> '' order by 触发事件",
                r => Str(r, "触发事件"), "@name", curingName);
        }

        #endregion

        #region 养护反馈

        static object[] FeedbackArgs(Feedback f)
        {
            return new object[] {
                "@name", f.Name, "@type", f.TypeCode, "@equipment", f.EquipmentName, "@part", f.PartName, "@content", f.ContentText,
                "@ffield", f.FilterField, "@fvalue", f.FilterValue, "@table", f.TableName, "@include", f.IncludeFields,
                "@exclude", f.ExcludeFields, "@web", f.WebListFields, "@mobile", f.MobileListFields, "@cycle", f.Cycle,
                "@exvalue", f.ExceptionValue, "@event", f.EventName, "@efields", f.EventFields, "@id", f.ID };
        }

        public static Feedback AddFeedback(Feedback f)
        {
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
            Execute("delete from 设备养护反馈配置表 where ID = @id", "@id", id);
        }

        #endregion
    }
}
