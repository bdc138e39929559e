/*
 * Tests FormTableSync, which compares the current database's tables and field settings with those
 * of a chosen destination and copies the differences across. NewSource builds a source with one
 * event table and one other table, plus their settings. Each test opens the form on that source,
 * picks a destination in the combo box and inspects the private _syncPairs list of per-table
 * differences. Sync checks every table and answers the two dialogs that follow, with or without
 * the risky options, and the tests then read the destination's fields and confirm that the source
 * connection is still current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace City.CaseManager.Tests
{
    public class TableSyncTests
    {
        /// <summary>
        /// 源库: 事件表 工单甲 (名称、备注 已配置, 数量 未配置) 与 其他表 工单乙
        /// </summary>
        static string NewSource()
        {
            string src = TestDb.NewDatabase();
            TestDb.Execute("create table [工单甲] ([ID] bigint IDENTITY(1,1) NOT NULL, [名称] varchar(50) NULL, [备注] varchar(200) NULL, [数量] int NULL, CONSTRAINT [PK_工单甲] PRIMARY KEY CLUSTERED ([ID] ASC))");
            TestDb.Execute("create table [工单乙] ([ID] bigint IDENTITY(1,1) NOT NULL, [地址] varchar(100) NULL, CONSTRAINT [PK_工单乙] PRIMARY KEY CLUSTERED ([ID] ASC))");
            // Registering 工单甲 as the main table of an event is what puts it in the event-table
            // group that the grouping test expects.
            TestDb.Execute("insert into 工单事件配置表 (事件名称, 事件主表) values ('巡检', '工单甲')");
            // WebTmpl is saved through UpdateTable so that the sync can be shown to copy it.
            Table t = Access.AddTable("工单甲", "甲表");
            t.WebTmpl = "甲.html";
            Access.UpdateTable(t);
            Access.AddTable("工单乙", "乙表");
            // 数量 gets no field settings, so it is the only column of 工单甲 left unconfigured.
            Access.AddField("工单甲", new Field { Name = "名称", Alias = "事件名称", Group = "基本", StoreType = "varchar(50)", Order = 1, ReadOnly = true });
            Access.AddField("工单甲", new Field { Name = "备注", Alias = "备注", StoreType = "varchar(200)", Order = 2, ExceptionValue = "异常" });
            Access.AddField("工单乙", new Field { Name = "地址", Alias = "地址", StoreType = "varchar(100)", Order = 1 });
            return src;
        }

        static FormTableSync OpenSync(string src)
        {
            // Access is pointed at the source before the form is built, so the form treats the
            // source as the current database.
            Access.ConnectionString = TestDb.ConnectionString(src);
            return new FormTableSync();
        }

        static List<SyncPair> Pairs(FormTableSync form)
        {
            return Ui.Get<List<SyncPair>>(form, "_syncPairs");
        }

        /// <summary>
        /// 勾选全部表并确认同步, 返回确认窗口中的变更报告
        /// </summary>
        static string Sync(FormTableSync form, bool risky)
        {
            string report = null;
            // Every listed table is checked, so the sync covers them all.
            foreach (ListViewItem item in Ui.Get<ListView>(form, "listViewTables").Items) item.Checked = true;
            // The first dialog sets the three risky options to risky and captures its report text
            // before confirming. The dialog after it is answered with OK.
            Ui.Modal(() => Ui.Call(form, "iOK_Click", form, EventArgs.Empty),
                confirm =>
                {
                    foreach (string name in new[] { "checkBoxRemoveExtraFields", "checkBoxChangeFieldType", "checkBoxReduceFieldLength" })
                        Ui.Get<CheckBox>(confirm, name).Checked = risky;
                    report = Ui.Get<RichTextBox>(confirm, "richTextBox").Text;
                    Ui.Call(confirm, "iOK_Click", confirm, EventArgs.Empty);
                    return DialogResult.OK;
                },
                done => DialogResult.OK);
            return report;
        }

        [Fact]
        public void SyncToAnotherDatabaseCreatesAndCopiesTablesAndFields()
        {
            string src = NewSource();
            string dest = TestDb.NewDatabase();
            // The destination's 工单甲 has 名称 as int, 备注 as varchar(50), an extra 旧字段 and no 数量. The
            // settings added next give 名称 a different alias, type and order, and add settings for
            // 旧字段.
            TestDb.Execute("create table [工单甲] ([ID] bigint IDENTITY(1,1) NOT NULL, [名称] int NULL, [备注] varchar(50) NULL, [旧字段] varchar(50) NULL, CONSTRAINT [PK_工单甲] PRIMARY KEY CLUSTERED ([ID] ASC))");
            Access.AddField("工单甲", new Field { Name = "名称", Alias = "旧名称", StoreType = "int", Order = 5 });
            Access.AddField("工单甲", new Field { Name = "旧字段", Alias = "旧字段", StoreType = "varchar(50)", Order = 3 });

            using (FormTableSync form = OpenSync(src))
            {
                ComboBox destination = Ui.Get<ComboBox>(form, "comboBoxDestination");
                string port = TestDb.ConnectionString(dest).Split(',')[1].Split(';')[0];
                // Choosing "<其他数据库>" opens a connect dialog, which is filled in as at login.
                // Access stays on the source, and the combo box then holds a ConnectionContent for
                // the destination.
                Ui.Modal(() => destination.SelectedItem = "<其他数据库>", connect =>
                {
                    Ui.Get<TextBox>(connect, "textBoxHost").Text = "127.0.0.1," + port;
                    Ui.Get<TextBox>(connect, "textBoxUser").Text = "sa";
                    Ui.Get<TextBox>(connect, "textBoxPassword").Text = "sa";
                    Ui.Call(connect, "iConnect_Click", connect, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    Ui.Get<ComboBox>(connect, "comboBoxDatabase").SelectedItem = dest;
                    Ui.Call(connect, "iOK_Click", connect, EventArgs.Empty);
                    return connect.DialogResult;
                });
                Assert.Equal(src, Access.Connection.Database);
                Assert.Equal(dest, ((ConnectionContent)destination.SelectedItem).InitialCatalog);

                SyncPair a = Pairs(form).Single(p => p.TableName == "工单甲");
                SyncPair b = Pairs(form).Single(p => p.TableName == "工单乙");
                // The flags for 工单甲 stem from the missing 数量 column, the int 名称, the shorter 备注,
                // the missing settings for 备注, the differing ones for 名称 and the extra 旧字段. 工单乙 is
                // absent from the destination, so it only has missing-table and missing-info
                // flags.
                Assert.Equal(SyncDiffType.MissDbColumn | SyncDiffType.DiffDbColumn | SyncDiffType.DiffDbColumnLength | SyncDiffType.MissTableInfo |
                    SyncDiffType.MissFieldInfo | SyncDiffType.DiffFieldInfo | SyncDiffType.ExtraFieldInfo | SyncDiffType.DiffFieldOrder, a.DiffType);
                Assert.Equal(new[] { "备注" }, a.MissFields.Select(f => f.Name));
                Assert.Equal(new[] { "旧字段" }, a.ExtraFields.Select(f => f.Name));
                Assert.Equal(SyncDiffType.MissDbTable | SyncDiffType.MissTableInfo | SyncDiffType.MissFieldInfo, b.DiffType);
                Assert.Equal(2, Ui.Get<ListView>(form, "listViewTables").Items.Count);

                // With the risky options on, the report lists the added column, the widened length
                // and the changed type. Afterwards no pair has any difference left and the table
                // list is empty.
                string report = Sync(form, true);
                Assert.Contains("补充物理字段：[数量]", report);
                Assert.Contains("[备注] 长度：varchar(50) 扩大至 varchar(200)", report);
                Assert.Contains("[名称] 类型：int 变更为 varchar(50)", report);
                Assert.All(Pairs(form), p => Assert.Equal(SyncDiffType.None, p.DiffType));
                Assert.Empty(Ui.Get<ListView>(form, "listViewTables").Items);
            }

            // The source is still the current database, so Access is repointed at the destination
            // to read the result.
            Assert.Equal(src, Access.Connection.Database);
            Access.ConnectionString = TestDb.ConnectionString(dest);
            Assert.Equal("varchar(100)", Access.QueryAllFields("工单乙").Single(f => f.Name == "地址").StoreType);
            Assert.Equal("甲.html", Access.QueryTables().Single(t => t.Name == "工单甲").WebTmpl);
            List<Field> fields = Access.QueryAllFields("工单甲");
            // The two copied settings come first, followed by ID, 旧字段 and 数量 with an empty alias
            // and order 0.
            Assert.Equal(new[] { "名称|事件名称|varchar(50)|1", "备注|备注|varchar(200)|2", "ID||bigint|0", "旧字段||varchar(50)|0", "数量||int|0" },
                fields.Select(f => f.Name + "|" + f.Alias + "|" + f.StoreType + "|" + f.Order));
            // ReadOnly and ExceptionValue are copied along with the other settings.
            Assert.True(fields[0].ReadOnly);
            Assert.Equal("异常", fields[1].ExceptionValue);
        }

        [Fact]
        public void WithoutTheRiskyOptionsExtrasTypesAndLongerColumnsStay()
        {
            string src = NewSource();
            string dest = TestDb.NewDatabase();
            // 备注 is varchar(max), longer than the source's varchar(200), and 旧字段 has settings with
            // store type 缺少字段.
            TestDb.Execute("create table [工单甲] ([ID] bigint IDENTITY(1,1) NOT NULL, [名称] int NULL, [备注] varchar(max) NULL, CONSTRAINT [PK_工单甲] PRIMARY KEY CLUSTERED ([ID] ASC))");
            Access.AddField("工单甲", new Field { Name = "旧字段", Alias = "旧字段", StoreType = "缺少字段", Order = 3 });

            using (FormTableSync form = OpenSync(src))
            {
                ComboBox destination = Ui.Get<ComboBox>(form, "comboBoxDestination");
                // A destination on port 1 is inserted and selected. The failed connection shows a
                // message, the combo box falls back to "<请选择>", and Access stays on the source.
                destination.Items.Insert(1, new ConnectionContent { DataSource = "127.0.0.1,1", UserID = "sa", Password = "sa", InitialCatalog = dest });
                string shown = null;
                Ui.Modal(() => destination.SelectedIndex = 1, box => { shown = Ui.MessageText(box); return DialogResult.OK; });
                Assert.NotEmpty(shown);
                Assert.Equal("<请选择>", destination.SelectedItem);
                Assert.Equal(src, Access.Connection.Database);

                ConnectionContent target = new ConnectionContent { DataSource = TestDb.ConnectionString(dest).Split(';')[0].Split('=')[1], UserID = "sa", Password = "sa", InitialCatalog = dest };
                destination.Items.Insert(2, target);
                destination.SelectedItem = target;
                // Without the risky options, 名称 and 备注 keep their destination types and the extra
                // settings remain, so those two flags survive the sync.
                Sync(form, false);
                SyncPair a = Pairs(form).Single(p => p.TableName == "工单甲");
                Assert.Equal(SyncDiffType.DiffDbColumn | SyncDiffType.ExtraFieldInfo, a.DiffType);
                Assert.Equal(new[] { "名称", "备注" }, a.DiffDbColumns.Select(c => c.Name));
            }

            Access.ConnectionString = TestDb.ConnectionString(dest);
            // Only rows with a positive ID, plus 数量, are compared. 名称 stays int, 备注 stays
            // varchar(max), 旧字段 keeps its settings, and 数量 has been added as int.
            Assert.Equal(new[] { "名称|int", "备注|varchar(max)", "旧字段|缺少字段", "数量|int" },
                Access.QueryAllFields("工单甲").Where(f => f.ID > 0 || f.Name == "数量").Select(f => f.Name + "|" + f.StoreType));
        }

        [Fact]
        public void TablesAreListedInTheGroupOfTheirUse()
        {
            string src = NewSource();
            // Each table is referenced from a different configuration table. The feedback row
            // without a table adds nothing, and any table not referenced this way lands in the
            // other-tables group.
            foreach (string t in new[] { "节点表", "台账表A", "台账表B", "任务表", "反馈表" }) Access.AddTable(t, t);
            TestDb.Execute("insert into 工单流程节点配置表 (流程名称, 节点名称, 表名) values ('流程', '节点', '节点表')");
            TestDb.Execute("insert into 设备关系配置表 (设备名称, 设备台账表) values ('阀门', '台账表A')");
            TestDb.Execute("insert into 设备养护配置表 (业务名称, 设备台账表, 设备任务表) values ('巡检', '台账表B', '任务表')");
            TestDb.Execute("insert into 设备养护反馈配置表 (业务名称, 设备反馈表) values ('巡检', '反馈表')");
            TestDb.Execute("insert into 设备养护反馈配置表 (业务名称) values ('无表')");

            using (FormTableSync form = OpenSync(src))
            {
                Assert.Equal(new[] { "事件表:工单甲", "工单表:节点表", "台账表:台账表A", "台账表:台账表B", "任务表:任务表", "反馈表:反馈表", "其他表:工单乙" },
                    Ui.Get<ListView>(form, "listViewTables").Items.Cast<ListViewItem>().Select(i => i.Group.Header + ":" + i.Text));
            }
        }
    }
}
