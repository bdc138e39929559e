/*
 * Drives the report configuration forms through their private click handlers and checks the rows
 * they write into the report tables of a fresh test database. The helpers pick a list row by its
 * second column and fill in the filter, view and clause dialogs that those handlers open modally,
 * so each test reads as a sequence of user actions. The first test adds, renames and deletes
 * schemes through FormReports and then reloads the result through Access. The second builds a
 * report in code, opens it in FormReport, and runs the syntax check and preview on a valid view
 * and a broken one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace City.CaseManager.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Shared empty event arguments, passed to every handler this file invokes.
        /// </summary>
        static readonly EventArgs E = EventArgs.Empty;

        /// <summary>
        /// Clears the earlier selection so that only the matching item ends up selected and
        /// focused. First throws when no row's second column equals name, which fails the calling
        /// test.
        /// </summary>
        static void Focus(ListView list, string name)
        {
            list.SelectedItems.Clear();
            ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == name);
            item.Selected = true;
            item.Focused = true;
        }

        /// <summary>
        /// Opens the add-filter dialog from the report dialog, types the name and shape, confirms,
        /// and returns the result the dialog closed with.
        /// </summary>
        static void AddFilter(Form report, string name, string shape)
        {
            Ui.Modal(() => Ui.Call(report, "iAddFilter_Click", null, E), f =>
            {
                Ui.Get<TextBox>(f, "textBoxName").Text = name;
                Ui.Get<ComboBox>(f, "comboBoxShape").Text = shape;
                Ui.Call(f, "iOK_Click", null, E);
                return f.DialogResult;
            });
        }

        /// <summary>
        /// clauses is a flat list of triples: clause name, filter name, clause expression. Its
        /// length must be a multiple of three, or clauses[i + 1] throws. The expression is typed
        /// first, and each clause row is then looked up by the name used in its braces.
        /// </summary>
        static void AddView(Form report, string name, string express, params string[] clauses)
        {
            Ui.Modal(() => Ui.Call(report, "iAddView_Click", null, E), v =>
            {
                Ui.Get<TextBox>(v, "textBoxName").Text = name;
                Ui.Get<RichTextBox>(v, "richTextBoxExpress").Text = express;
                ListView list = Ui.Get<ListView>(v, "listViewClauses");
                for (int i = 0; i < clauses.Length; i += 3)
                {
                    string clause = clauses[i], filter = clauses[i + 1], expr = clauses[i + 2];
                    Focus(list, clause);
                    Ui.Modal(() => Ui.Call(v, "iEditClause_Click", null, E), c =>
                    {
                        ComboBox filters = Ui.Get<ComboBox>(c, "comboBoxFilter");
                        // The filter is matched by Name among the ReportFilter items, so it must
                        // already have been added to the same report dialog through AddFilter.
                        filters.SelectedItem = filters.Items.OfType<ReportFilter>().First(x => x.Name == filter);
                        // The parameter index is the triple's position: i = 0 gives 0, and i = 3
                        // gives 1. These are the 参数序号 values asserted after saving.
                        Ui.Get<NumericUpDown>(c, "numericParamIndex").Value = i / 3;
                        Ui.Get<TextBox>(c, "textBoxExpress").Text = expr;
                        Ui.Call(c, "iOK_Click", null, E);
                        return c.DialogResult;
                    });
                }
                Ui.Call(v, "iOK_Click", null, E);
                return v.DialogResult;
            });
        }

        [Fact]
        public void SchemeIsAddedEditedAndDeletedFromTheList()
        {
            // Seeds an existing scheme with one filter row and one view row, so that the delete
            // step at the end can check that its child rows go with it.
            TestDb.NewDatabase();
            TestDb.Execute("insert into 报表方案配置表 (方案名, 方案分组) values ('旧方案', '其他');" +
                "insert into 报表条件配置表 (方案名, 条件名) values ('旧方案', 'x');" +
                "insert into 报表视图配置表 (方案名, 视图名, 表达式) values ('旧方案', 'v', 'select 1')");
            using (FormReports reports = new FormReports())
            {
                reports.Show();
                // The new scheme gets a name, a group, an export template and two filters. Its
                // first view maps two clauses to those filters, and its second view has none.
                Ui.Modal(() => Ui.Call(reports, "iAdd_Click", null, E), r =>
                {
                    Ui.Get<TextBox>(r, "textBoxName").Text = "月报";
                    Ui.Get<ComboBox>(r, "comboBoxGroup").Text = "统计";
                    Ui.Get<TextBox>(r, "textBoxExportTmpl").Text = "month.xls";
                    AddFilter(r, "开始", "日期");
                    AddFilter(r, "区域", "文本");
                    AddView(r, "明细", "select * from 工单表配置表 where 1 = 1 {日期} {区域}",
                        "日期", "开始", "and 时间 >= {0}", "区域", "区域", "and 区域 = {0}");
                    AddView(r, "汇总", "select count(*) from 工单表配置表");
                    Ui.Call(r, "iOK_Click", null, E);
                    return r.DialogResult;
                });

                Assert.Equal("统计", TestDb.Scalar("select 方案分组 from 报表方案配置表 where 方案名 = '月报'"));
                Assert.Equal(2, TestDb.Rows("select * from 报表条件配置表 where 方案名 = '月报'").Rows.Count);
                Assert.Equal(2, TestDb.Rows("select * from 报表视图配置表 where 方案名 = '月报'").Rows.Count);
                // Each clause row is joined as name|filter|index|expression and sorted by clause
                // name. The 区域 row therefore comes first, with index 1 because it was the second
                // triple.
                var clauses = TestDb.Rows("select 子句名, 条件名, 参数序号, 表达式 from 报表视图子句配置表 where 方案名 = '月报' and 视图名 = '明细' order by 子句名")
                    .Rows.Cast<System.Data.DataRow>().Select(x => string.Join("|", x.ItemArray)).ToArray();
                Assert.Equal(new[] { "区域|区域|1|and 区域 = {0}", "日期|开始|0|and 时间 >= {0}" }, clauses);

                // 改名并删除一个条件: 子行随新名称重写
                ListView list = Ui.Get<ListView>(reports, "listViewReports");
                Focus(list, "月报");
                // The filter removal is confirmed with Yes. No view rows then remain under the old
                // name, and 明细 still has two clause rows under the new name, including the clause
                // whose filter was removed.
                Ui.Modal(() => Ui.Call(reports, "iEdit_Click", null, E), r =>
                {
                    Ui.Get<TextBox>(r, "textBoxName").Text = "季报";
                    Focus(Ui.Get<ListView>(r, "listViewFilters"), "区域");
                    Ui.Modal(() => Ui.Call(r, "iRemoveFilter_Click", null, E), box => DialogResult.Yes);
                    Ui.Call(r, "iOK_Click", null, E);
                    return r.DialogResult;
                });
                Assert.Equal(0, (int)TestDb.Scalar("select count(*) from 报表视图配置表 where 方案名 = '月报'"));
                Assert.Equal("开始", TestDb.Scalar("select 条件名 from 报表条件配置表 where 方案名 = '季报'"));
                Assert.Equal(2, (int)TestDb.Scalar("select count(*) from 报表视图子句配置表 where 方案名 = '季报' and 视图名 = '明细'"));

                // Confirming the delete removes the scheme together with its filter and view rows,
                // and the list then holds only the renamed scheme.
                Focus(list, "旧方案");
                Ui.Modal(() => Ui.Call(reports, "iRemove_Click", null, E), box => DialogResult.Yes);
                Assert.Equal(0, (int)TestDb.Scalar("select count(*) from 报表方案配置表 where 方案名 = '旧方案'"));
                Assert.Equal(0, (int)TestDb.Scalar("select count(*) from 报表条件配置表 where 方案名 = '旧方案'"));
                Assert.Equal(0, (int)TestDb.Scalar("select count(*) from 报表视图配置表 where 方案名 = '旧方案'"));
                Assert.Equal(new[] { "季报" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }

            // 再次打开: 条件、视图与子句都在
            Report report = Access.QueryReports(0).Single();
            // These reads come from the database rather than the form. OrderBy on a bool puts
            // false first, so 明细 sorts last and the comparison does not depend on load order.
            Assert.Equal(new[] { "开始" }, report.Filters.Select(f => f.Name));
            Assert.Equal(new[] { "汇总", "明细" }, report.Views.Select(v => v.Name).OrderBy(n => n == "明细"));
            // The clause whose filter was removed keeps its expression after the reload.
            Assert.Equal("and 区域 = {0}", report.GetView("明细").GetClause("区域").Express);
        }

        [Fact]
        public void ViewChecksSyntaxAndPreviewsRows()
        {
            TestDb.NewDatabase();
            // ArrangeClauses runs before GetClause("名称"), which the test relies on to get the
            // clause for the {名称} placeholder. The second view's SQL is invalid on purpose.
            Report report = new Report { Name = "r", Group = "g" };
            report.DefaultView.Express = "select 方案名 from 报表方案配置表 where 1 = 1 {名称}";
            report.DefaultView.ArrangeClauses();
            report.DefaultView.GetClause("名称").Express = "and 方案名 = {0}";
            report.AddView(new ReportView { Name = "坏", Express = "select from where" });
            int id = Access.AddReport(report).ID;

            using (Form form = new FormReport(id))
            {
                form.Show();
                ListView views = Ui.Get<ListView>(form, "listViewViews");
                // The default view is listed first, followed by the view added in code.
                Assert.Equal(new[] { Report.DefaultViewName, "坏" }, views.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

                Focus(views, Report.DefaultViewName);
                Ui.Modal(() => Ui.Call(form, "iEditView_Click", null, E), v =>
                {
                    // Column 4 of the first clause row shows the expression set in code.
                    Assert.Equal("and 方案名 = {0}", Ui.Get<ListView>(v, "listViewClauses").Items[0].SubItems[4].Text);
                    string shown = null;
                    // The check result arrives in a message box, whose text is captured before the
                    // box is closed with OK.
                    Ui.Modal(() => Ui.Call(v, "iCheck_Click", null, E), box => { shown = Ui.MessageText(box); return DialogResult.OK; });
                    Assert.Contains("没有语法错误", shown);
                    int rows = -1;
                    // AddReport left exactly one scheme row in the table that the view selects
                    // from, and the test expects one grid row.
                    Ui.Modal(() => Ui.Call(v, "iPreview_Click", null, E), p =>
                    {
                        rows = Ui.Get<DataGridView>(p, "dataGridView").Rows.Count;
                        return DialogResult.Cancel;
                    });
                    Assert.Equal(1, rows);
                    return DialogResult.Cancel;
                });

                // For the broken view, both the check and the preview answer with message boxes
                // instead of a result.
                Focus(views, "坏");
                Ui.Modal(() => Ui.Call(form, "iEditView_Click", null, E), v =>
                {
                    string check = null, preview = null;
                    Ui.Modal(() => Ui.Call(v, "iCheck_Click", null, E), box => { check = Ui.MessageText(box); return DialogResult.OK; });
                    Ui.Modal(() => Ui.Call(v, "iPreview_Click", null, E), box => { preview = Ui.MessageText(box); return DialogResult.OK; });
                    Assert.Contains("存在语法错误", check);
                    Assert.Contains("预览时发生错误", preview);
                    return DialogResult.Cancel;
                });
            }
            // 语法检查之后连接照常执行语句
            Assert.Equal(1, (int)TestDb.Scalar("select count(*) from 报表方案配置表"));
        }
    }
}
