using System;
using System.Collections.Generic;
using System.Data;

namespace City.CaseManager
{
    public static partial class Access
    {
        #region 事件类型

        static object[] EventTypeArgs(EventType et)
        {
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
            EventType old = GetEventType(et.ID);
            if (old == null)
                return false;
            Execute("update 工单事件配置表 set 业务编码 = @code, 业务类型 = @type, 事件名称 = @name, 事件主表 = @table, 字段集 = @fields, 摘要字段 = @summary, " +
                "事件权限 = @roles, 是否编辑 = @editable, 编辑字段集 = @editfields, 是否发起 = @create, 是否上报 = @reportable, 显示字段集 = @display, " +
                "转单字段集 = @transit, 显示顺序 = @order, 前端权限 = @web, 手持权限 = @mobile, 置顶条件 = @top, 视图模块 = @reportpage, " +
                "前端处理视图 = @dealpage, 关联事件 = @related, 关联字段集 = @relatedfields, 事件接口配置 = @interface where ID = @id",
                EventTypeArgs(et));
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
            EventType et = GetEventType(id);
            if (et == null)
                return;
            Execute("delete from 工单事件流程配置表 where 事件名称 = @name and 业务类型 = @type", "@name", et.Name, "@type", et.BusinessType);
            Execute("delete from 工单事件配置表 where ID = @id", "@id", id);
        }

        public static bool IsEventNameRepeat(EventType et)
        {
            return Convert.ToInt32(Scalar("select count(*) from 工单事件配置表 where 事件名称 = @name and ID <> @id", "@name", et.Name, "@id", et.ID)) > 0;
        }

        public static bool IsEventCodeRepeat(EventType et)
        {
            return Convert.ToInt32(Scalar("select count(*) from 工单事件配置表 where 业务编码 = @code and ID <> @id", "@code", et.Code, "@id", et.ID)) > 0;
        }

        /// <summary>
        /// 已配置的业务类型
        /// </summary>
        public static IEnumerable<string> QueryBusinessTypes()
        {
            return Query("select distinct 业务类型 from 工单事件配置表 where 业务类型 <> '' order by 业务类型", r => Str(r, "业务类型"));
        }

        /// <summary>
        /// 可作事件主表的已配置数据表
        /// </summary>
        public static IEnumerable<Table> QueryEventTables()
        {
            return QueryTables();
        }

        /// <summary>
        /// 尚未被事件类型用作主表的数据表
        /// </summary>
        public static IEnumerable<Table> QueryUnconfiguredEventTables()
        {
            return Query("select * from 工单表配置表 where 表名 not in (select 事件主表 from 工单事件配置表 where 事件主表 is not null) order by 表名", ReadTable);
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
            return ef.ID > 0 ? ef : null;
        }

        public static bool UpdateEventFlow(EventFlow ef)
        {
            return Execute("update 工单事件流程配置表 set 业务类型 = @type, 事件名称 = @name, 流程名称 = @flow, 流程权限 = @roles, 显示顺序 = @order where ID = @id",
                EventFlowArgs(ef)) > 0;
        }

        public static void RemoveEventFlow(int id)
        {
            Execute("delete from 工单事件流程配置表 where ID = @id", "@id", id);
        }

        #endregion
    }
}
