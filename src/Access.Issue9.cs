using System.Collections.Generic;

namespace City.CaseManager
{
    public static partial class Access
    {
        #region 表同步

        const string EventTablesSql = "select 事件主表 from 工单事件配置表 where 事件主表 is not null";
        const string CaseTablesSql = "select 表名 from 工单流程节点配置表 where 表名 is not null";
        const string LedgerTablesSql = "select 设备台账表 from 设备关系配置表 where 设备台账表 is not null " +
            "union select 设备台账表 from 设备养护配置表 where 设备台账表 is not null";
        const string CuringTaskTablesSql = "select 设备任务表 from 设备养护配置表 where 设备任务表 is not null";
        const string CuringFeedbackTablesSql = "select 设备反馈表 from 设备养护反馈配置表 where 设备反馈表 is not null";

        static List<Table> QueryTablesWhere(string where)
        {
            return Query("select * from 工单表配置表 where " + where + " order by 表名", ReadTable);
        }

        /// <summary>
        /// 用作事件主表的已配置数据表
        /// </summary>
        public static List<Table> QueryConfiguredEventTables()
        {
            return QueryTablesWhere("表名 in (" + EventTablesSql + ")");
        }

        /// <summary>
        /// 用作流程节点工单表的已配置数据表
        /// </summary>
        public static List<Table> QueryConfiguredCaseTables()
        {
            return QueryTablesWhere("表名 in (" + CaseTablesSql + ")");
        }

        /// <summary>
        /// 用作设备台账表的已配置数据表
        /// </summary>
        public static List<Table> QueryConfiguredLedgerTables()
        {
            return QueryTablesWhere("表名 in (" + LedgerTablesSql + ")");
        }

        /// <summary>
        /// 用作养护任务表的已配置数据表
        /// </summary>
        public static List<Table> QueryConfiguredCuringTaskTables()
        {
            return QueryTablesWhere("表名 in (" + CuringTaskTablesSql + ")");
        }

        /// <summary>
        /// 用作养护反馈表的已配置数据表
        /// </summary>
        public static List<Table> QueryConfiguredCuringFeedbackTables()
        {
            return QueryTablesWhere("表名 in (" + CuringFeedbackTablesSql + ")");
        }

        /// <summary>
        /// 不属于以上任何用途的已配置数据表
        /// </summary>
        public static List<Table> QueryUnconfiguredTables()
        {
            return QueryTablesWhere(string.Format("表名 not in ({0}) and 表名 not in ({1}) and 表名 not in ({2}) and 表名 not in ({3}) and 表名 not in ({4})",
                EventTablesSql, CaseTablesSql, LedgerTablesSql, CuringTaskTablesSql, CuringFeedbackTablesSql));
        }

        /// <summary>
        /// 数据表的已配置字段, 以及 ID 为 0 的未配置物理字段; 数据表不存在时为空
        /// </summary>
        public static List<Field> QueryAllFields(string table)
        {
            List<Field> fields = QueryFields(table);
            fields.AddRange(QueryUnattachedFields(table));
            return fields;
        }

        #endregion
    }
}
