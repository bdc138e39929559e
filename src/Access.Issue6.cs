using System;
using System.Collections.Generic;
using System.Data;

namespace City.CaseManager
{
    public static partial class Access
    {
        #region 流程配置

        public static FlowExtend AddFlowExtend(FlowExtend x)
        {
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
            return new object[] { "@flow", x.FlowName, "@web", x.WebPage, "@mobile", x.MobilePage, "@end", (int)x.FlowEndBehavior,
                "@interface", x.InterfaceConfig, "@fixed", x.UseFixedCodingRule ? 1 : 0, "@id", x.ID };
        }

        public static void RemoveFlowExtend(int id)
        {
            Execute("delete from 工单流程配置表 where ID = @id", "@id", id);
        }

        #endregion

        #region 流程节点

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
            return QueryFirst(FlowNodeSelect + "where n.ID = @id", ReadFlowNode, "@id", id);
        }

        /// <summary>
        /// 流程的节点, 按节点顺序
        /// </summary>
        public static List<FlowNode> QueryFlowNodes(int flowId)
        {
            return Query(FlowNodeSelect + "where n.FLOWID = @flow order by n.NODEORDER, n.ID", ReadFlowNode, "@flow", flowId);
        }

        static object[] FlowNodeExtendArgs(FlowNodeExtend x)
        {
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
            return Query("select * from 工单表配置表 where 表名 not in (select 事件主表 from 工单事件配置表 where 事件主表 is not null) order by 表名", ReadTable);
        }

        /// <summary>
        /// 尚无节点使用的工单表
        /// </summary>
        public static List<Table> QueryUnconfiguredCaseTables()
        {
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

        public static List<FlowNodeExtendPage> QueryFlowNodeExtendPages(string flowName, string nodeName)
        {
            return Query("select * from 工单流程辅助视图配置表 where 流程名称 = @flow and 节点名称 = @node order by 显示顺序, ID",
                ReadFlowNodeExtendPage, "@flow", flowName, "@node", nodeName);
        }

        public static FlowNodeExtendPage AddFlowNodeExtendPage(FlowNodeExtendPage p)
        {
            p.ID = Insert("insert into 工单流程辅助视图配置表 (流程名称, 节点名称, 视图标签, 视图模块, 视图参数, 手持视图标签, 手持视图模块, 手持视图参数, 显示顺序)\n" +
                "values (@flow, @node, @weblabel, @web, @webparam, @mobilelabel, @mobile, @mobileparam, @order)",
                FlowNodeExtendPageArgs(p));
            return p;
        }

        public static bool UpdateFlowNodeExtendPage(FlowNodeExtendPage p)
        {
            return Execute("update 工单流程辅助视图配置表 set 视图标签 = @weblabel, 视图模块 = @web, 视图参数 = @webparam, 手持视图标签 = @mobilelabel, " +
                "手持视图模块 = @mobile, 手持视图参数 = @mobileparam, 显示顺序 = @order where ID = @id",
                FlowNodeExtendPageArgs(p)) > 0;
        }

        public static bool RemoveFlowNodeExtendPage(int id)
        {
            return Execute("delete from 工单流程辅助视图配置表 where ID = @id", "@id", id) > 0;
        }

        #endregion

        #region 时限规则

        static FlowTimer ReadFlowTimer(IDataRecord r)
        {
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
            return Query("select * from 工单时限规则配置表 where 流程名称 = @flow and (@id = 0 or ID = @id) order by ID",
                ReadFlowTimer, "@flow", flowName, "@id", id);
        }

        public static FlowTimer AddFlowTimer(FlowTimer t)
        {
            t.ID = Insert("insert into 工单时限规则配置表 (流程名称, 规则名称, 开始节点, 结束节点, 默认时限, 时限对应字段, 超期对应字段)\n" +
                "values (@flow, @name, @start, @end, @limit, @limitfield, @timeoutfield)", FlowTimerArgs(t));
            return t.ID > 0 ? t : null;
        }

        public static bool UpdateFlowTimer(FlowTimer t)
        {
            return Execute("update 工单时限规则配置表 set 规则名称 = @name, 开始节点 = @start, 结束节点 = @end, 默认时限 = @limit, " +
                "时限对应字段 = @limitfield, 超期对应字段 = @timeoutfield where ID = @id", FlowTimerArgs(t)) > 0;
        }

        public static void RemoveFlowTimer(int id)
        {
            Execute("delete from 工单时限规则配置表 where ID = @id", "@id", id);
        }

        #endregion
    }
}
