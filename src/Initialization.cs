/*
 * Defines the expected SQL Server schema for the case-management database and checks or repairs a
 * live database against it. A static constructor fills EventTableTmpl, the shared column set for
 * event tables, and SystemTables, the fixed list of configuration tables. CheckTables and
 * FixTables each combine SystemTables with one table per event main table found by GetEventTables.
 * They then pass every table to CheckTableAndColumns, which only reports, or to
 * FixTableAndColumns, which creates, adds, retypes and resizes. Both per-table methods read the
 * real columns from information_schema, compare them through ParseColumnType, and append readable
 * lines to a message string passed by ref; all queries go through Access.Connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace City.CaseManager
{
    /// <summary>
    /// Holds only static schema definitions and routines with no instance state, so every caller
    /// shares the same table definitions.
    /// </summary>
    public class Initialization
    {
        // 工单事件通用数据表模板
        public static DbTable EventTableTmpl;

        // 系统所有非工单事件相关预设表的信息定义
        public static DbTable[] SystemTables;
        /// <summary>
        /// Runs once, before the first use of any static member. That ordering sets EventTableTmpl
        /// before SystemTables reads its Columns and before GetEventTables reuses them. In every
        /// table defined here, all columns other than ID are nullable, and ID is a bigint identity
        /// starting at 1 with step 1 that serves as the primary key.
        /// </summary>
        static Initialization()
        {
            // No Name is set here: the template only supplies Columns and Primary, which the
            // 工单事件模板表 entry and each table from GetEventTables reuse under their own names. They
            // all take this same Columns array instance, so changing an element of it changes the
            // expected schema of all of them at once.
            EventTableTmpl = new DbTable()
            {
                Columns = new DbColumn[]
                {
                    new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                    new DbColumn("事件编号", "varchar(50)", "", "NULL"),
                    new DbColumn("事件状态", "varchar(50)", "", "NULL"),
                    new DbColumn("事件名称", "varchar(50)", "", "NULL"),
                    new DbColumn("上报站点", "varchar(500)", "", "NULL"),
                    new DbColumn("处理站点", "varchar(50)", "", "NULL"),
                    new DbColumn("上报人名称", "varchar(50)", "", "NULL"),
                    new DbColumn("上报人部门", "varchar(50)", "", "NULL"),
                    new DbColumn("上报时间", "datetime", "", "NULL"),
                    new DbColumn("现场图片", "varchar(1000)", "", "NULL"),
                    new DbColumn("现场录音", "varchar(1000)", "", "NULL"),
                    new DbColumn("坐标位置", "varchar(50)", "", "NULL"),
                    new DbColumn("更新时间", "datetime", "", "NULL"),
                    new DbColumn("更新状态", "varchar(200)", "", "NULL"),
                    new DbColumn("是否置顶", "int", "", "NULL")
                },
                Primary = "ID"
            };
            // The first three entries have no Columns and set CanntFix, so check and fix only test
            // that they exist; when missing they are reported as unfixable and never created.
            // Every other entry has a full column list, so a missing table can be created and an
            // existing one can have missing columns added and types or lengths aligned. The order
            // of this array is the order in which tables are checked and fixed, ahead of the event
            // tables.
            SystemTables = new DbTable[]
                {
                    new DbTable { Name = "FLOWCTRLTBL", CanntFix = true },
                    new DbTable { Name = "FLOWNODE", CanntFix = true },
                    new DbTable { Name = "FLOW_GROUPS", CanntFix = true },
                    new DbTable
                    {
                        Name = "工单表配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("表名", "varchar(50)", "", "NULL"),
                            new DbColumn("别名", "varchar(50)", "", "NULL"),
                            new DbColumn("导出模板", "varchar(500)", "", "NULL"),
                            new DbColumn("显示模板", "varchar(500)", "", "NULL"),
                            new DbColumn("接口配置", "varchar(500)", "", "NULL")
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "工单表字段配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("表名", "varchar(100)", "", "NULL"),
                            new DbColumn("字段名", "varchar(100)", "", "NULL"),
                            new DbColumn("别名", "varchar(100)", "", "NULL"),
                            new DbColumn("界面分组", "varchar(50)", "", "NULL"),
                            new DbColumn("类型", "varchar(50)", "", "NULL"),
                            new DbColumn("形态", "varchar(50)", "", "NULL"),
                            new DbColumn("单位", "varchar(50)", "", "NULL"),
                            new DbColumn("配置信息", "varchar(500)", "", "NULL"),
                            new DbColumn("预设值", "varchar(50)", "", "NULL"),
                            new DbColumn("横跨距", "int", "", "NULL"),
                            new DbColumn("纵跨距", "int", "", "NULL"),
                            new DbColumn("只读", "int", "", "NULL"),
                            new DbColumn("验证规则", "varchar(100)", "", "NULL"),
                            new DbColumn("可否补正", "int", "", "NULL"),
                            new DbColumn("显示顺序", "int", "", "NULL"),
                            new DbColumn("同步到事件", "int", "", "NULL"),
                            new DbColumn("触发异常值", "varchar(100)", "", "NULL"),
                            new DbColumn("触发事件", "varchar(50)", "", "NULL"),
                            new DbColumn("触发事件字段集", "varchar(500)", "", "NULL")
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "工单表字段覆盖配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("流程名称", "varchar(100)", "", "NULL"),
                            new DbColumn("表名", "varchar(100)", "", "NULL"),
                            new DbColumn("字段名", "varchar(100)", "", "NULL"),
                            new DbColumn("别名", "varchar(100)", "", "NULL"),
                            new DbColumn("界面分组", "varchar(50)", "", "NULL"),
                            new DbColumn("类型", "varchar(50)", "", "NULL"),
                            new DbColumn("形态", "varchar(50)", "", "NULL"),
                            new DbColumn("单位", "varchar(50)", "", "NULL"),
                            new DbColumn("配置信息", "varchar(500)", "", "NULL"),
                            new DbColumn("预设值", "varchar(50)", "", "NULL"),
                            new DbColumn("横跨距", "int", "", "NULL"),
                            new DbColumn("纵跨距", "int", "", "NULL"),
                            new DbColumn("只读", "int", "", "NULL"),
                            new DbColumn("验证规则", "varchar(100)", "", "NULL"),
                            new DbColumn("可否补正", "int", "", "NULL")
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "工单事件配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("业务编码", "varchar(50)", "", "NULL"),
                            new DbColumn("业务类型", "varchar(50)", "", "NULL"),
                            new DbColumn("事件名称", "varchar(50)", "", "NULL"),
                            new DbColumn("事件主表", "varchar(50)", "", "NULL"),
                            new DbColumn("字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("摘要字段", "varchar(500)", "", "NULL"),
                            new DbColumn("事件权限", "varchar(500)", "", "NULL"),
                            new DbColumn("是否编辑", "int", "", "NULL"),
                            new DbColumn("编辑字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("是否发起", "int", "", "NULL"),
                            new DbColumn("是否上报", "int", "", "NULL"),
                            new DbColumn("显示字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("转单字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("显示顺序", "int", "", "NULL"),
                            new DbColumn("前端权限", "int", "", "NULL"),
                            new DbColumn("手持权限", "int", "", "NULL"),
                            new DbColumn("置顶条件", "varchar(500)", "", "NULL"),
                            new DbColumn("视图模块", "varchar(200)", "", "NULL"),
                            new DbColumn("前端处理视图", "varchar(200)", "", "NULL"),
                            new DbColumn("关联事件", "varchar(200)", "", "NULL"),
                            new DbColumn("关联字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("事件接口配置", "varchar(100)", "", "NULL")
                        },
                        Primary = "ID"
                    },
                    new DbTable { Name = "工单事件模板表", Columns = EventTableTmpl.Columns, Primary = "ID" },
                    new DbTable
                    {
                        Name = "工单事件工单关联表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("业务类型", "varchar(50)", "", "NULL"),
                            new DbColumn("任务编号", "varchar(50)", "", "NULL"),
                            new DbColumn("事件名称", "varchar(50)", "", "NULL"),
                            new DbColumn("事件编号", "varchar(50)", "", "NULL")
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "工单事件关联表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("父事件名称", "varchar(50)", "", "NULL"),
                            new DbColumn("父事件编号", "varchar(50)", "", "NULL"),
                            new DbColumn("父事件主表", "varchar(50)", "", "NULL"),
                            new DbColumn("子事件名称", "varchar(50)", "", "NULL"),
                            new DbColumn("子事件编号", "varchar(50)", "", "NULL"),
                            new DbColumn("子事件主表", "varchar(50)", "", "NULL"),
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "工单事件流程配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("业务类型", "varchar(50)", "", "NULL"),
                            new DbColumn("事件名称", "varchar(50)", "", "NULL"),
                            new DbColumn("流程名称", "varchar(50)", "", "NULL"),
                            new DbColumn("流程权限", "varchar(500)", "", "NULL"),
                            new DbColumn("显示顺序", "int", "", "NULL"),
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "工单流程配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("流程名称", "varchar(50)", "", "NULL"),
                            new DbColumn("办理页面", "varchar(500)", "", "NULL"),
                            new DbColumn("手持办理页面", "varchar(500)", "", "NULL"),
                            new DbColumn("关闭事件", "int", "", "NULL"),
                            new DbColumn("接口配置", "varchar(500)", "", "NULL"),
                            new DbColumn("自定义前缀", "int", "", "NULL")
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "工单流程节点配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("流程名称", "varchar(50)", "", "NULL"),
                            new DbColumn("节点名称", "varchar(50)", "", "NULL"),
                            new DbColumn("移交方式", "varchar(50)", "", "NULL"),
                            new DbColumn("操作类型", "varchar(50)", "", "NULL"),
                            new DbColumn("表名", "varchar(50)", "", "NULL"),
                            new DbColumn("字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("视图模块", "varchar(100)", "", "NULL"),
                            new DbColumn("手持视图模块", "varchar(100)", "", "NULL"),
                            new DbColumn("视图参数", "varchar(50)", "", "NULL"),
                            new DbColumn("可否补正", "int", "", "NULL"),
                            new DbColumn("可否回退", "int", "", "NULL"),
                            new DbColumn("回退至节点", "varchar(50)", "", "NULL"),
                            new DbColumn("反馈名称", "varchar(50)", "", "NULL"),
                            new DbColumn("反馈显示到事件", "int", "", "NULL"),
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "工单历史操作记录表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("工单编号", "varchar(50)", "", "NULL"),
                            new DbColumn("流程名称", "varchar(50)", "", "NULL"),
                            new DbColumn("节点名称", "varchar(50)", "", "NULL"),
                            new DbColumn("移交方向", "int", "", "NULL"),
                            new DbColumn("操作人名称", "varchar(50)", "", "NULL"),
                            new DbColumn("操作人部门", "varchar(50)", "", "NULL"),
                            new DbColumn("操作时间", "varchar(50)", "", "NULL"),
                            new DbColumn("图片", "varchar(1000)", "", "NULL"),
                            new DbColumn("录音", "varchar(1000)", "", "NULL"),
                            new DbColumn("附件", "varchar(1000)", "", "NULL"),
                            new DbColumn("描述", "varchar(500)", "", "NULL"),
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "工单流程辅助视图配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("流程名称", "varchar(50)", "", "NULL"),
                            new DbColumn("节点名称", "varchar(50)", "", "NULL"),
                            new DbColumn("视图标签", "varchar(50)", "", "NULL"),
                            new DbColumn("视图模块", "varchar(100)", "", "NULL"),
                            new DbColumn("视图参数", "varchar(50)", "", "NULL"),
                            new DbColumn("手持视图标签", "varchar(50)", "", "NULL"),
                            new DbColumn("手持视图模块", "varchar(100)", "", "NULL"),
                            new DbColumn("手持视图参数", "varchar(50)", "", "NULL"),
                            new DbColumn("显示顺序", "int", "", "NULL"),
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "工单流程状态表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("事件编号", "varchar(50)", "", "NULL"),
                            new DbColumn("工单编号", "varchar(50)", "", "NULL"),
                            new DbColumn("事件名称", "varchar(50)", "", "NULL"),
                            new DbColumn("流程名称", "varchar(50)", "", "NULL"),
                            new DbColumn("开始时间", "datetime", "", "NULL"),
                            new DbColumn("结束时间", "datetime", "", "NULL"),
                            new DbColumn("是否结束", "int", "", "NULL"),
                            new DbColumn("更新状态", "varchar(200)", "", "NULL"),
                            new DbColumn("更新时间", "datetime", "", "NULL"),
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "工单时限规则配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("流程名称", "varchar(50)", "", "NULL"),
                            new DbColumn("规则名称", "varchar(50)", "", "NULL"),
                            new DbColumn("开始节点", "varchar(50)", "", "NULL"),
                            new DbColumn("结束节点", "varchar(50)", "", "NULL"),
                            new DbColumn("默认时限", "int", "", "NULL"),
                            new DbColumn("时限对应字段", "varchar(100)", "", "NULL"),
                            new DbColumn("超期对应字段", "varchar(100)", "", "NULL"),

                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "工单时限记录表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("规则ID", "bigint", "", "NULL"),
                            new DbColumn("工单编号", "varchar(50)", "", "NULL"),
                            new DbColumn("开始时间", "datetime", "", "NULL"),
                            new DbColumn("预计完成时间", "datetime", "", "NULL"),
                            new DbColumn("实际完成时间", "datetime", "", "NULL"),
                            new DbColumn("现状标志", "int", "", "NULL"),
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "报表方案配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("方案名", "varchar(100)", "", "NULL"),
                            new DbColumn("方案分组", "varchar(100)", "", "NULL"),
                            new DbColumn("导出模板", "varchar(200)", "", "NULL"),
                            new DbColumn("前端模板", "varchar(200)", "", "NULL"),
                            new DbColumn("显示顺序", "int", "", "NULL"),
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "报表视图配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("方案名", "varchar(100)", "", "NULL"),
                            new DbColumn("视图名", "varchar(100)", "", "NULL"),
                            new DbColumn("表达式", "varchar(max)", "", "NULL"),
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "报表视图子句配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("方案名", "varchar(100)", "", "NULL"),
                            new DbColumn("视图名", "varchar(100)", "", "NULL"),
                            new DbColumn("子句名", "varchar(100)", "", "NULL"),
                            new DbColumn("条件名", "varchar(50)", "", "NULL"),
                            new DbColumn("参数序号", "int", "", "NULL"),
                            new DbColumn("表达式", "varchar(max)", "", "NULL"),
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "报表条件配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("方案名", "varchar(100)", "", "NULL"),
                            new DbColumn("条件名", "varchar(50)", "", "NULL"),
                            new DbColumn("别名", "varchar(100)", "", "NULL"),
                            new DbColumn("形态", "varchar(50)", "", "NULL"),
                            new DbColumn("单位", "varchar(50)", "", "NULL"),
                            new DbColumn("跨距", "int", "", "NULL"),
                            new DbColumn("配置信息", "varchar(500)", "", "NULL"),
                            new DbColumn("预设值", "varchar(50)", "", "NULL"),
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "设备养护配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("业务名称", "varchar(50)", "", "NULL"),
                            new DbColumn("任务编码前缀", "varchar(50)", "", "NULL"),
                            new DbColumn("计划养护类型", "varchar(100)", "", "NULL"),
                            new DbColumn("关联事件", "varchar(500)", "", "NULL"),
                            new DbColumn("站点", "varchar(500)", "", "NULL"),
                            new DbColumn("设备台账表", "varchar(100)", "", "NULL"),
                            new DbColumn("台账字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("台账显示字段", "varchar(8000)", "", "NULL"),
                            new DbColumn("能否添加台账", "int", "", "NULL"),
                            new DbColumn("能否编辑台账", "int", "", "NULL"),
                            new DbColumn("能否GIS分区", "int", "", "NULL"),
                            new DbColumn("能否同步数据", "int", "", "NULL"),
                            new DbColumn("GIS图层", "varchar(50)", "", "NULL"),
                            new DbColumn("GIS条件", "varchar(200)", "", "NULL"),
                            new DbColumn("设备任务表", "varchar(100)", "", "NULL"),
                            new DbColumn("任务字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("任务显示字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("任务审核列表字段", "varchar(8000)", "", "NULL"),
                            new DbColumn("手持任务列表字段", "varchar(8000)", "", "NULL"),
                            new DbColumn("手持任务列表字段描述", "varchar(8000)", "", "NULL"),
                            new DbColumn("是否自动派发", "int", "", "NULL"),
                            new DbColumn("能否退单", "int", "", "NULL"),
                            new DbColumn("能否延期", "int", "", "NULL"),
                            new DbColumn("容忍延期天数", "int", "", "NULL"),
                            new DbColumn("任务生成时长", "int", "", "NULL"),
                            new DbColumn("养护人员角色", "varchar(500)", "", "NULL"),
                            new DbColumn("添加到停气列表", "int", "", "NULL"),
                            new DbColumn("能否添加材料", "int", "", "NULL"),
                            new DbColumn("能否添加耗材", "int", "", "NULL"),
                            new DbColumn("基准时间字段", "varchar(30)", "", "NULL"),
                            new DbColumn("手持能否编辑台账", "int", "", "NULL"),
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "设备养护反馈配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("业务名称", "varchar(50)", "", "NULL"),
                            new DbColumn("反馈类型", "varchar(50)", "", "NULL"),
                            new DbColumn("设备名称", "varchar(50)", "", "NULL"),
                            new DbColumn("部件名称", "varchar(50)", "", "NULL"),
                            new DbColumn("养护内容", "varchar(100)", "", "NULL"),
                            new DbColumn("过滤条件字段", "varchar(100)", "", "NULL"),
                            new DbColumn("过滤条件值", "varchar(100)", "", "NULL"),
                            new DbColumn("设备反馈表", "varchar(50)", "", "NULL"),
                            new DbColumn("包含字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("排除字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("前端列表字段", "varchar(8000)", "", "NULL"),
                            new DbColumn("手持列表字段", "varchar(8000)", "", "NULL"),
                            new DbColumn("周期", "varchar(50)", "", "NULL"),
                            new DbColumn("触发异常值", "varchar(100)", "", "NULL"),
                            new DbColumn("触发事件", "varchar(50)", "", "NULL"),
                            new DbColumn("触发事件字段集", "varchar(500)", "", "NULL")
                        },
                        Primary = "ID"
                    },
                    new DbTable
                    {
                        Name = "设备关系配置表",
                        Columns = new DbColumn[]
                        {
                            new DbColumn("ID", "bigint", "IDENTITY(1,1)", "NOT NULL"),
                            new DbColumn("设备名称", "varchar(50)", "", "NULL"),
                            new DbColumn("设备台账表", "varchar(50)", "", "NULL"),
                            new DbColumn("台账字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("台账显示字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("手持台账显示字段集", "varchar(8000)", "", "NULL"),
                            new DbColumn("GIS图层", "varchar(50)", "", "NULL"),
                            new DbColumn("GIS条件", "varchar(50)", "", "NULL"),
                            new DbColumn("父设备名称", "varchar(200)", "", "NULL"),
                            new DbColumn("业务类型", "varchar(50)", "", "NULL"),
                            new DbColumn("级别", "int", "", "NULL")
                        },
                        Primary = "ID"
                    },
                };
        }

        /// <summary>
        /// 检验系统数据表的完整性
        /// </summary>
        /// <param name="message">错误信息</param>
        /// <returns>是否通过检查</returns>
        public static bool CheckTables(out string message)
        {
            // hasError only records that at least one table failed; the loop keeps going so
            // message collects findings for every table, not just the first failing one.
            bool hasError = false;
            List<DbTable> tables = new List<DbTable>();
            tables.AddRange(SystemTables);
            // Event tables are looked up in the live database on each call, so a table named in
            // 工单事件配置表 is checked only once it exists in sys.tables.
            tables.AddRange(GetEventTables());
            // The out parameter must be assigned before it can be passed by ref below; each table
            // then appends its own lines to it.
            message = "";
            foreach (DbTable t in tables)
            {
                // CheckTableAndColumns returns false only for a missing table marked CanntFix.
                // Column differences are written to message but still count as passing, so a true
                // result can come with a non-empty message.
                if (!Initialization.CheckTableAndColumns(t, ref message))
                    hasError = true;
            }

            return !hasError;
        }

        /// <summary>
        /// 修改系统数据表的
        /// </summary>
        /// <param name="message">错误信息</param>
        /// <returns>是否操作完成</returns>
        public static bool FixTables(out string message)
        {
            // Same sequence as CheckTables, but each table is changed in the database rather than
            // only reported, and one failing table does not stop the remaining ones.
            bool hasError = false;
            List<DbTable> tables = new List<DbTable>();
            tables.AddRange(SystemTables);
            tables.AddRange(GetEventTables());
            message = "";
            foreach (DbTable t in tables)
            {
                // Uses the default options of FixTableAndColumns: column types may be changed, and
                // varchar-style columns are only lengthened, never shortened.
                if (!Initialization.FixTableAndColumns(t, ref message))
                    hasError = true;
            }

            // True only when no table appended any error text; message holds error lines, not a
            // list of what was changed.
            return !hasError;
        }

        /// <summary>
        /// Builds one expected-table definition per event main table named in 工单事件配置表, each sharing
        /// the template columns and the ID primary key.
        /// </summary>
        public static DbTable[] GetEventTables()
        {
            List<DbTable> tables = new List<DbTable>();
            try
            {
                // The command is disposed after use; the connection itself is not disposed here.
                using (SqlCommand cmd = Access.Connection.CreateCommand())
                {
                    // The join with sys.tables drops configured names that have no real table, so
                    // such tables are neither reported nor created by CheckTables or FixTables. A
                    // name listed in several configuration rows comes back once per row, and that
                    // table is then processed once for each.
                    cmd.CommandText = "select 事件主表 from 工单事件配置表, sys.tables where 事件主表 = sys.tables.name";
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Columns is the template array itself, not a copy, so every event
                            // table compares against the same column list.
                            tables.Add(
                                new DbTable()
                                {
                                    Name = Convert.ToString(reader["事件主表"]),
                                    Columns = Initialization.EventTableTmpl.Columns,
                                    Primary = "ID"
                                }
                            );
                        }
                    }
                }
            }
            catch { }
            // Any exception from the command or reader is swallowed by the empty catch, so the
            // result holds whatever rows were read before the exception, possibly none.
            return tables.ToArray();
        }

        /// <summary>
        /// Brings one table in line with its definition and reports failures by appending to
        /// message. A missing table is created from table.ToString() unless CanntFix is set. For an
        /// existing table, absent columns are added in one statement, then columns with a different
        /// base type are altered, then varchar-style columns are resized. allowChangeColumnType
        /// gates only the base-type changes. allowReduceColumnLength lets any length mismatch be
        /// applied; by default only columns shorter in the database are lengthened.
        /// </summary>
        public static bool FixTableAndColumns(DbTable table, ref string message, bool allowChangeColumnType = true, bool allowReduceColumnLength = false)
        {
            // Snapshot of the incoming text; comparing against it at the end tells whether this
            // table added any error, whatever earlier tables left in message.
            string messageBefore = message;
            using (SqlCommand cmd = Access.Connection.CreateCommand())
            {
                // 数据表不存在时创建
                cmd.Parameters.AddWithValue("@name", table.Name);
                // The @name parameter stays attached to cmd and is reused by the
                // information_schema query below.
                cmd.CommandText = "select name from sys.tables where name = @name";
                // ExecuteScalar gives null when no row matches, which here means no table of that
                // name exists.
                if (cmd.ExecuteScalar() == null)
                {
                    // Tables marked CanntFix are never created here; an error line is appended and
                    // false is returned.
                    if(table.CanntFix)
                    {
                        message += "[" + table.Name + "] 不支持创建: 请先初始化工作流\n";
                        return false;
                    }
                    try
                    {
                        // After a successful create the method returns at once without the column
                        // comparison, so the new table's columns are whatever the creation text
                        // defines.
                        cmd.CommandText = table.ToString();
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // A failed create is recorded with the server's message and ends work on
                        // this table; no column step is tried.
                        message += "[" + table.Name + "] 创建时发生错误: " + ex.Message + "\n";
                        return false;
                    }
                    return true;
                }

                // 未定义字段时则结束检查
                if (table.Columns == null || table.Columns.Length < 1)
                    return true;

                // Builds a quoted, comma-separated list of expected names, e.g. 'ID','事件编号', so
                // the query returns only columns the definition knows about; extra columns in the
                // database are ignored.
                string where = "";
                foreach (DbColumn c in table.Columns)
                {
                    where += string.Format("'{0}',", c.Name);
                }
                where = where.TrimEnd(',');
                // DATA_TYPE holds only the base type name, so the length is reattached below
                // before the comparison.
                cmd.CommandText =
                    "select COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH from information_schema.columns\n";
                cmd.CommandText += "where TABLE_NAME = @name\n";
                cmd.CommandText += "\tand COLUMN_NAME in (" + where + ")\n";
                List<DbColumn> columns = new List<DbColumn>();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DbColumn c = new DbColumn(Convert.ToString(reader["COLUMN_NAME"]),
                                                  Convert.ToString(reader["DATA_TYPE"]), "", "NULL");
                        // For types containing var, the length is appended so the text matches the
                        // definition format. A length of 50 becomes varchar(50), and -1, which SQL
                        // Server reports for max types, becomes varchar(max). Types such as int,
                        // bigint and datetime stay bare.
                        if (c.Type.Contains("var") && reader["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value)
                            c.Type = string.Format("{0}({1})", c.Type, Convert.ToInt32(reader["CHARACTER_MAXIMUM_LENGTH"]) == -1 ? "max" : reader["CHARACTER_MAXIMUM_LENGTH"]);
                        columns.Add(c);
                    }
                }

                // 收集需要修正的字段
                List<DbColumn> addColumns = new List<DbColumn>();
                List<DbColumn> changeColumns = new List<DbColumn>();
                List<DbColumn> reduceColumns = new List<DbColumn>();
                // Each expected column lands in at most one of the three lists: missing ones are
                // added, base-type mismatches are retyped, and varchar-style length differences
                // are resized.
                foreach (DbColumn c in table.Columns)
                {
                    // 获取字段的最新信息
                    DbColumn nc = null;
                    foreach (DbColumn c1 in columns)
                    {
                        // Matching ignores case, so a database column named id satisfies the
                        // expected ID.
                        if (string.Compare(c.Name, c1.Name, true) == 0)
                        {
                            nc = c1;
                            break;
                        }
                    }
                    // A column absent from the query result is missing from the table and is
                    // queued for adding, with no type or length check.
                    if (nc == null)
                    {
                        addColumns.Add(c);
                        continue;
                    }

                    // 修改字段类型或加长字段
                    string type2, type;
                    int len2, len;
                    // type2 and len2 describe the definition, while type and len describe the
                    // database column; ParseColumnType splits varchar(500) into varchar and 500.
                    ParseColumnType(c.Type, out type2, out len2);
                    ParseColumnType(nc.Type, out type, out len);

                    // Types are compared without length, so varchar(50) against varchar(500) is
                    // not a type change, but int against varchar(50) is. Text that ParseColumnType
                    // cannot split, such as varchar(max), keeps its full text and so differs from
                    // any plain varchar(n).
                    if (type != type2)
                    {
                        changeColumns.Add(c);
                        continue;
                    }
                    else if (!type.Contains("var"))
                        continue;

                    // With reductions allowed, any length difference is applied. For example, a
                    // database length of 500 against a definition of 50 shrinks the column to
                    // varchar(50), which can fail when stored values are longer.
                    if (allowReduceColumnLength)
                    {
                        if (len != len2)
                        {
                            reduceColumns.Add(c);
                            continue;
                        }
                    }
                    else if (len < len2)
                    {
                        // Default path, which only widens: a database varchar(50) against a
                        // definition of varchar(500) gives 50 < 500, so the column is altered to
                        // varchar(500). A wider database column is left alone.
                        reduceColumns.Add(c);
                        continue;
                    }
                }

                // Square brackets quote the table name, and any ] inside the name is doubled so it
                // stays part of the identifier.
                string quotedName = "[" + table.Name.Replace("]", "]]") + "]";
                if (addColumns.Count > 0)
                {
                    try
                    {
                        // All missing columns go into one ALTER TABLE ... ADD statement built from
                        // each column's own text. If it fails, none of them is added and a single
                        // error line is recorded.
                        cmd.CommandText = "alter table " + quotedName + " add\n";
                        foreach (DbColumn c in addColumns)
                            cmd.CommandText += "\t" + c.ToString() + ",\n";
                        // Strips the trailing comma and newline left by the last column.
                        cmd.CommandText = cmd.CommandText.TrimEnd(new char[] { ',', '\n' });
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        message += "[" + table.Name + "] 补充字段时发生错误: " + ex.Message + "\n";
                    }
                }
                // Each type change is a separate statement, so one failure is recorded and the
                // others still run. The column is altered to the full definition type, including
                // its length, e.g. varchar(50).
                if (allowChangeColumnType && changeColumns.Count > 0)
                {
                    foreach (DbColumn c in changeColumns)
                    {
                        try
                        {
                            cmd.CommandText = "alter table " + quotedName + "\n";
                            cmd.CommandText += "alter column " + c.Name + " " + c.Type;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            message += "[" + table.Name + "] 修改字段类型时发生错误: " + ex.Message + "\n";
                        }
                    }
                }


                // Length changes run even when allowChangeColumnType is false;
                // allowReduceColumnLength governs only which differences are queued.
                if (reduceColumns.Count > 0)
                {
                    foreach (DbColumn c in reduceColumns)
                    {
                        try
                        {
                            cmd.CommandText = "alter table " + quotedName + "\n";
                            cmd.CommandText += "alter column " + c.Name + " " + c.Type;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            message += "[" + table.Name + "] 修改字段类型时发生错误: " + ex.Message + "\n";
                        }
                    }
                }
                // Errors from every step above are appended rather than returned, so all steps are
                // attempted before this comparison decides the result.
                return message == messageBefore;
            }
        }

        /// <summary>
        /// Splits a type text into its name and numeric length: varchar(50) yields varchar and 50,
        /// and int, which has no parentheses, yields int and 0. When the parentheses are missing or
        /// empty, or hold something other than a single integer, typeName stays the whole text and
        /// length is 0. Examples are varchar(max) and decimal(10,2); TryParse sets the length to 0
        /// on failure. Only the first ( and the first ) are used.
        /// </summary>
        public static void ParseColumnType(string columnType, out string typeName, out int length)
        {
            typeName = columnType;
            length = 0;
            int start = columnType.IndexOf('(');
            int end = columnType.IndexOf(')');
            // The end - start < 2 test also catches an empty pair such as varchar() and a ) that
            // comes before the (.
            if (!(start >= 0 && end >= 0) ||
                end - start < 2)
                return;

            string lb = columnType.Substring(start + 1, end - start - 1);
            if (!int.TryParse(lb, out length))
                return;

            // typeName is shortened only after the length parses, so a failed parse leaves the
            // original text intact.
            typeName = columnType.Substring(0, start);
        }

        /// <summary>
        /// 检验特定数据表的完整性
        /// </summary>
        static bool CheckTableAndColumns(DbTable table, ref string message)
        {
            // Reports, without changing anything, the differences that FixTableAndColumns acts on
            // with its default options. The result is false only for a missing table marked
            // CanntFix; a missing fixable table and any column differences are written to message
            // but still return true.
            using (SqlCommand cmd = Access.Connection.CreateCommand())
            {
                cmd.Parameters.AddWithValue("@name", table.Name);
                // Same existence test as in FixTableAndColumns; @name is reused for the column
                // query.
                cmd.CommandText = "select name from sys.tables where name = @name";
                
                // 工作表存在性检查
                if (cmd.ExecuteScalar() == null)
                {
                    // A missing table is reported with a trailing blank line and no column check,
                    // since there are no existing columns to compare.
                    if (table.CanntFix)
                    {
                        message += "缺少 [" + table.Name + "] (无法修复)\n";
                    }
                    else
                    {
                        message += "创建 [" + table.Name + "]\n";
                    }
                    message += "\n";
                    return !table.CanntFix;
                }

                // 未定义字段时则结束检查
                if (table.Columns == null)
                    return true;

                // Only expected columns are fetched, so columns present in the database but absent
                // from the definition are not reported.
                string where = "";
                foreach (DbColumn c in table.Columns)
                {
                    where += string.Format("'{0}',", c.Name);
                }
                where = where.TrimEnd(',');
                cmd.CommandText =
                    "select COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH from information_schema.columns\n";
                cmd.CommandText += "where TABLE_NAME = @name\n";
                cmd.CommandText += "\tand COLUMN_NAME in (" + where + ")\n";
               
                // 获取已存在的字段信息
                List<DbColumn> columns = new List<DbColumn>();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DbColumn c = new DbColumn(Convert.ToString(reader["COLUMN_NAME"]),
                                                  Convert.ToString(reader["DATA_TYPE"]), "", "NULL");
                        // Same length rebuilding as in FixTableAndColumns, e.g. 8000 gives
                        // varchar(8000) and -1 gives varchar(max).
                        if (c.Type.Contains("var") && reader["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value)
                        {
                            int len = Convert.ToInt32(reader["CHARACTER_MAXIMUM_LENGTH"]);
                            if (len == -1) c.Type = string.Format("{0}({1})", c.Type, "max");
                            else c.Type = string.Format("{0}({1})", c.Type, len);
                        }
                        columns.Add(c);
                    }
                }

                // 汇总数据表的错误信息
                List<string> errorAdd = new List<string>();
                List<string> errorReduceLength = new List<string>();
                List<string> errorType = new List<string>();
                // As in FixTableAndColumns, each expected column lands in at most one list, and
                // missing ones are listed by name only.
                foreach (DbColumn c in table.Columns)
                {
                    // 获取字段的最新信息
                    DbColumn nc = null;
                    foreach (DbColumn c1 in columns)
                    {
                        if (string.Compare(c.Name, c1.Name, true) == 0)
                        {
                            nc = c1;
                            break;
                        }
                    }
                    if (nc == null)
                    {
                        errorAdd.Add(c.Name);
                        continue;
                    }

                    // 检查字段属性的一致性
                    string type2, type;
                    int len2, len;
                    // Here type and len2 come from the definition, and type2 and len come from the
                    // database, the reverse of the naming in FixTableAndColumns.
                    ParseColumnType(c.Type, out type, out len2);
                    ParseColumnType(nc.Type, out type2, out len);

                    if (type != type2)
                    {
                        // Recorded as database type -> expected type, e.g. 事件名称 (int->varchar).
                        errorType.Add(string.Format("{0} ({1}->{2})", c.Name, type2, type));
                        continue;
                    }
                    else if (!type.Contains("var"))
                        continue;

                    // Only a database column shorter than the definition is reported, matching the
                    // default fix, e.g. 上报站点 (50->500); a longer one is not listed.
                    if (len < len2)
                    {
                        errorReduceLength.Add(string.Format("{0} ({1}->{2})", c.Name, len, len2));
                        continue;
                    }
                }

                // 未发现字段信息不一致时继续检查下个数据表
                if (errorAdd.Count < 1 && errorType.Count < 1 && errorReduceLength.Count < 1)
                    return true;

                // 编译错误信息
                message += "[" + table.Name + "]: \n";

                // Each category becomes one indented line listing its columns under a header with
                // the table name, and the block ends with a blank line.
                if (errorAdd.Count > 0)
                    message += "    补充字段: " + string.Join(", ", errorAdd.ToArray()) + "\n";

                if (errorType.Count > 0)
                    message += "    字段类型: " + string.Join(", ", errorType.ToArray()) + "\n";

                if (errorReduceLength.Count > 0)
                    message += "    字段长度: " + string.Join(", ", errorReduceLength.ToArray()) + "\n";
                message += "\n";
                return true;
            }
        }
    }
}
