using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace City.CaseManager
{
    public static partial class Access
    {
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

            List<ReportViewClause> clauses = Query("select * from 报表视图子句配置表 where 方案名 = @name order by ID", r => new ReportViewClause
            {
                ReportName = Str(r, "方案名"),
                ViewName = Str(r, "视图名"),
                Name = Str(r, "子句名"),
                FilterName = Str(r, "条件名"),
                ParamIndex = Int(r, "参数序号"),
                Express = Str(r, "表达式"),
            }, "@name", report.Name);
            foreach (ReportView view in Query("select * from 报表视图配置表 where 方案名 = @name order by ID", r => new ReportView
            {
                ReportName = Str(r, "方案名"),
                Name = Str(r, "视图名"),
                Express = Str(r, "表达式"),
            }, "@name", report.Name))
            {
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
            foreach (ReportFilter f in report.Filters)
            {
                f.ReportName = report.Name;
                Execute("insert into 报表条件配置表 (方案名, 条件名, 别名, 形态, 单位, 跨距, 配置信息, 预设值) values (@report, @name, @alias, @shape, @unit, @span, @config, @preset)",
                    "@report", report.Name, "@name", f.Name, "@alias", f.Alias, "@shape", f.Shape, "@unit", f.Unit, "@span", f.Span, "@config", f.Config, "@preset", f.Preset);
            }
            List<ReportView> views = new List<ReportView>(report.Views);
            ReportView dv = report.DefaultView;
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
                    c.ViewName = v.Name;
                    Execute("insert into 报表视图子句配置表 (方案名, 视图名, 子句名, 条件名, 参数序号, 表达式) values (@report, @view, @name, @filter, @index, @express)",
                        "@report", report.Name, "@view", v.Name, "@name", c.Name, "@filter", c.FilterName, "@index", c.ParamIndex, "@express", c.Express);
                }
            }
        }

        static void RemoveReportChildren(int id)
        {
            Execute("delete from 报表条件配置表 where 方案名 in (select 方案名 from 报表方案配置表 where ID = @id);\n" +
                "delete from 报表视图子句配置表 where 方案名 in (select 方案名 from 报表方案配置表 where ID = @id);\n" +
                "delete from 报表视图配置表 where 方案名 in (select 方案名 from 报表方案配置表 where ID = @id)", "@id", id);
        }

        /// <summary>
        /// 报表方案及其条件与视图; id 为 0 时取全部
        /// </summary>
        public static List<Report> QueryReports(int id)
        {
            List<Report> reports = Query("select * from 报表方案配置表 where (@id = 0 or ID = @id) order by 显示顺序, ID", ReadReport, "@id", id);
            foreach (Report report in reports)
                LoadReportChildren(report);
            return reports;
        }

        public static Report GetReport(int id)
        {
            List<Report> reports = QueryReports(id);
            return reports.Count > 0 ? reports[0] : null;
        }

        public static Report AddReport(Report report)
        {
            report.ID = Insert("insert into 报表方案配置表 (方案名, 方案分组, 导出模板, 前端模板, 显示顺序) values (@name, @group, @export, @web, @order)",
                "@name", report.Name, "@group", report.Group, "@export", report.ExportTmpl, "@web", report.WebTmpl, "@order", report.Order);
            SaveReportChildren(report);
            return report;
        }

        public static void UpdateReport(Report report)
        {
            RemoveReportChildren(report.ID);
            Execute("update 报表方案配置表 set 方案名 = @name, 方案分组 = @group, 导出模板 = @export, 前端模板 = @web, 显示顺序 = @order where ID = @id",
                "@name", report.Name, "@group", report.Group, "@export", report.ExportTmpl, "@web", report.WebTmpl, "@order", report.Order, "@id", report.ID);
            SaveReportChildren(report);
        }

        public static void RemoveReport(int id)
        {
            RemoveReportChildren(id);
            Execute("delete from 报表方案配置表 where ID = @id", "@id", id);
        }

        /// <summary>
        /// 只检查语法 (SET PARSEONLY), 不检查表与字段是否存在; 有语法错误时抛出服务器的错误信息
        /// </summary>
        public static void CheckSql(string sql)
        {
            using (SqlConnection conn = OpenConnection())
            using (SqlCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SET PARSEONLY ON";
                cmd.ExecuteNonQuery();
                try
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.CommandText = "SET PARSEONLY OFF";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        #endregion
    }
}
