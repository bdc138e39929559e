/*
 * Drives the ledger, maintenance-plan and feedback forms as a user would and checks the
 * configuration rows they write. Every test calls NewDatabase, adds rows or opens a form, and
 * passes handler names such as iAdd_Click to Ui.Call. Ui.Modal gets callbacks that receive a form,
 * fill it and return a DialogResult. Row then reads the single saved row, and its columns are
 * compared in a fixed order. Set, Focus and Save keep those callbacks short: they type into a
 * control, pick one list item for the Edit and Remove handlers, and call iOK_Click.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace City.CaseManager.Tests
{
    /// <summary>
    /// 台账、养护计划及其反馈项
    /// </summary>
    public class CuringTests
    {
        /// <summary>
        /// 阀门台账带设备类型、部件类型、反馈类型 (按设备反馈), 管线台账不带 (按条件反馈)
        /// </summary>
        static void NewDatabase()
        {
            // The 材质 column of 管线台账 is what the filter feedback tests pick as their condition
            // field, and 结果 of 养护任务 is what the tests pick for their field lists.
            TestDb.NewDatabase();
            TestDb.Execute("create table [阀门台账] ([ID] bigint IDENTITY(1,1) NOT NULL, [名称] varchar(50) NULL, [设备类型] varchar(50) NULL, " +
                "[部件类型] varchar(50) NULL, [反馈类型] varchar(50) NULL, CONSTRAINT [PK_阀门台账] PRIMARY KEY CLUSTERED ([ID] ASC))");
            TestDb.Execute("create table [管线台账] ([ID] bigint IDENTITY(1,1) NOT NULL, [名称] varchar(50) NULL, [材质] varchar(50) NULL, " +
                "CONSTRAINT [PK_管线台账] PRIMARY KEY CLUSTERED ([ID] ASC))");
            TestDb.Execute("create table [养护任务] ([ID] bigint IDENTITY(1,1) NOT NULL, [结果] varchar(50) NULL, " +
                "CONSTRAINT [PK_养护任务] PRIMARY KEY CLUSTERED ([ID] ASC))");
            // Each table is passed to Access.AddTable with the same text twice, before any form
            // lists tables.
            foreach (string table in new[] { "阀门台账", "管线台账", "养护任务" })
                Access.AddTable(table, table);
            // Two events in business type 养护, both on 养护任务 with display order 1 and 2. 阀门漏气 is
            // later linked through a feedback row and 管线破损 is checked by hand, giving 关联事件
            // "阀门漏气,管线破损".
            TestDb.Execute("insert into 工单事件配置表 (业务类型, 事件名称, 事件主表, 显示顺序) values ('养护', '阀门漏气', '养护任务', 1)");
            TestDb.Execute("insert into 工单事件配置表 (业务类型, 事件名称, 事件主表, 显示顺序) values ('养护', '管线破损', '养护任务', 2)");
        }

        /// <summary>
        /// Returns the DialogResult the OK handler left on the form, which the modal callbacks
        /// return in turn as their answer.
        /// </summary>
        static DialogResult Save(Form form)
        {
            Ui.Call(form, "iOK_Click", form, EventArgs.Empty);
            return form.DialogResult;
        }

        /// <summary>
        /// Text is set whatever the control type, so the same helper fills text boxes and combo
        /// boxes.
        /// </summary>
        static void Set(Form form, string control, string text)
        {
            Ui.Get<Control>(form, control).Text = text;
        }

        /// <summary>
        /// Clears the selection first so this is the only selected item. It sets both Selected and
        /// Focused, so a handler reading SelectedItems or FocusedItem finds the same item.
        /// </summary>
        static ListViewItem Focus(Form form, string listView, int index)
        {
            Ui.Get<ListView>(form, listView).SelectedItems.Clear();
            ListViewItem item = Ui.Get<ListView>(form, listView).Items[index];
            item.Selected = true;
            item.Focused = true;
            return item;
        }

        /// <summary>
        /// Asserts exactly one row, so a second saved row, or one left over from a removal, fails
        /// here before any column is compared.
        /// </summary>
        static DataRow Row(string sql)
        {
            DataTable rows = TestDb.Rows(sql);
            Assert.Equal(1, rows.Rows.Count);
            return rows.Rows[0];
        }

        [Fact]
        public void LedgersAddEditRemove()
        {
            NewDatabase();
            using (FormLedgers form = new FormLedgers())
            {
                form.Show();
                // Each array holds name, table and parent: 阀门 has no parent, and 管线 names 阀门 as
                // its parent.
                foreach (string[] l in new[] { new[] { "阀门", "阀门台账", "" }, new[] { "管线", "管线台账", "阀门" } })
                {
                    Ui.Modal(() => Ui.Call(form, "iAdd_Click", form, EventArgs.Empty), f =>
                    {
                        Set(f, "textBoxName", l[0]);
                        Set(f, "comboBoxType", "管网");
                        Set(f, "comboBoxTable", l[1]);
                        Set(f, "textBoxFields", "名称");
                        Set(f, "textBoxParents", l[2]);
                        Set(f, "textBoxGisLayer", "图层" + l[0]);
                        return Save(f);
                    });
                }
                // Both ledgers land in the list, and the list has a context menu.
                Assert.Equal(2, Ui.Get<ListView>(form, "listViewLedgers").Items.Count);
                Assert.NotNull(Ui.Get<ListView>(form, "listViewLedgers").ContextMenuStrip);

                // Index 1 is 管线, as the parent check shows; index 0, 阀门, is removed afterwards, so
                // the saved row must be the one for 管线.
                Focus(form, "listViewLedgers", 1);
                Ui.Modal(() => Ui.Call(form, "iEdit_Click", form, EventArgs.Empty), f =>
                {
                    Assert.Equal("阀门", Ui.Get<TextBox>(f, "textBoxParents").Text);
                    // Field lists are typed comma-separated and saved wrapped in commas: "名称,材质"
                    // becomes ",名称,材质,".
                    Set(f, "textBoxListFields", "名称,材质");
                    Set(f, "textBoxGisFilter", "材质 = 'PE'");
                    return Save(f);
                });
                Focus(form, "listViewLedgers", 0);
                // The callback answers the removal confirmation with Yes.
                Ui.Modal(() => Ui.Call(form, "iRemove_Click", form, EventArgs.Empty), box => DialogResult.Yes);
            }
            // The expected array follows the order of the column names. The parent 阀门 is stored as
            // ",阀门,", while the display fields and the GIS condition come from the edit.
            DataRow row = Row("select * from 设备关系配置表");
            Assert.Equal(new object[] { "管线", "管网", "管线台账", ",名称,", ",名称,材质,", ",阀门,", "图层管线", "材质 = 'PE'" },
                new[] { "设备名称", "业务类型", "设备台账表", "台账字段集", "台账显示字段集", "父设备名称", "GIS图层", "GIS条件" }.Select(c => row[c]));
            // A new form reads the saved ledger back: one item, with its name in SubItems[1] and
            // its group headed by the business type 管网.
            using (FormLedgers form = new FormLedgers())
            {
                form.Show();
                ListViewItem item = Ui.Get<ListView>(form, "listViewLedgers").Items.Cast<ListViewItem>().Single();
                Assert.Equal("管线", item.SubItems[1].Text);
                Assert.Equal("管网", item.Group.Header);
            }
        }

        [Fact]
        public void CuringsAddEditRemove()
        {
            NewDatabase();
            using (FormCurings form = new FormCurings())
            {
                form.Show();
                // Both plans share the code YH and differ in ledger table. Each is saved with GIS
                // ledger sync, the second auto-dispatch option and a cycle of 7.
                foreach (string[] c in new[] { new[] { "阀门养护", "阀门台账" }, new[] { "管线巡检", "管线台账" } })
                {
                    Ui.Modal(() => Ui.Call(form, "iAdd_Click", form, EventArgs.Empty), f =>
                    {
                        Set(f, "textBoxName", c[0]);
                        Set(f, "textBoxCode", "YH");
                        Set(f, "comboBoxLedgerTable", c[1]);
                        Set(f, "comboBoxTaskTable", "养护任务");
                        Set(f, "textBoxLedgerFields", "名称");
                        Ui.Get<CheckBox>(f, "checkBoxLedgerFromGis").Checked = true;
                        Ui.Get<RadioButton>(f, "radioTaskAutoDispatch2").Checked = true;
                        Ui.Get<NumericUpDown>(f, "textBoxTaskCycle").Value = 7;
                        return Save(f);
                    });
                }
                Assert.Equal(2, Ui.Get<ListView>(form, "listViewCurings").Items.Count);

                // 反馈项触发的事件可自动勾选为关联事件
                TestDb.Execute("insert into 设备养护反馈配置表 (业务名称, 设备名称, 触发事件) values ('阀门养护', '阀门', '阀门漏气')");
                Focus(form, "listViewCurings", 0);
                Ui.Modal(() => Ui.Call(form, "iEdit_Click", form, EventArgs.Empty), f =>
                {
                    // The callbacks answer a box with Yes. Then, in the events list, they check
                    // 管线破损 besides the pre-checked 阀门漏气 and confirm through the list's own OK
                    // handler.
                    Ui.Modal(() => Ui.Call(f, "iEvents_Click", f, EventArgs.Empty),
                        box => DialogResult.Yes,
                        events =>
                        {
                            ListView list = Ui.Get<ListView>(events, "listViewEvents");
                            Assert.True(list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "阀门漏气").Checked);
                            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "管线破损").Checked = true;
                            Ui.Call(events, "iOK_Click", events, EventArgs.Empty);
                            return DialogResult.OK;
                        });
                    // Items[0] must be the group that the FLOW_GROUPS query below returns first,
                    // ordered by GROUPORDER and then ID, for the 站点 check to hold.
                    Ui.Modal(() => Ui.Call(f, "iRoles_Click", f, EventArgs.Empty), groups =>
                    {
                        Ui.Get<ListView>(groups, "listViewGroups").Items[0].Checked = true;
                        return DialogResult.OK;
                    });
                    // A delay allowed for 3 days is stored as 能否延期 1 and 容忍延期天数 3.
                    Ui.Get<CheckBox>(f, "checkBoxTaskDelayAllowed").Checked = true;
                    Ui.Get<NumericUpDown>(f, "textBoxTaskDelayDays").Value = 3;
                    Set(f, "textBoxTaskRoles", "养护班");
                    Set(f, "textBoxTaskMobileFields", "结果");
                    Ui.Get<CheckBox>(f, "checkBoxAddToSupplyList").Checked = true;
                    return Save(f);
                });
                // Index 1 is 管线巡检; removing it leaves 阀门养护 as the only row.
                Focus(form, "listViewCurings", 1);
                Ui.Modal(() => Ui.Call(form, "iRemove_Click", form, EventArgs.Empty), box => DialogResult.Yes);
            }
            // Reads the same first group that the roles dialog checked, to build the expected 站点
            // value ",group,".
            string group = Convert.ToString(TestDb.Scalar("select GROUPNAME from FLOW_GROUPS order by GROUPORDER, ID"));
            DataRow row = Row("select * from 设备养护配置表");
            // Cells may come back as int, and a boxed int never equals the long literals here, so
            // int cells are widened to long before comparing. For example, auto-dispatch option 2
            // must read 2L, the supplies box 1L, and 能否添加材料, not set in this test, 0L.
            Assert.Equal(new object[] { "阀门养护", "YH", "阀门漏气,管线破损", "," + group + ",", "阀门台账", ",名称,", 1L, "养护任务",
                ",结果,", 2L, 1L, 3L, 7L, ",养护班,", 1L, 0L },
                new[] { "业务名称", "任务编码前缀", "关联事件", "站点", "设备台账表", "台账字段集", "能否同步数据", "设备任务表",
                    "手持任务列表字段", "是否自动派发", "能否延期", "容忍延期天数", "任务生成时长", "养护人员角色", "能否添加耗材", "能否添加材料" }
                .Select(c => row[c] is int ? Convert.ToInt64(row[c]) : row[c]));
            // Building FormCuring with the row ID loads the plan without Show, so the saved values
            // are already in the controls.
            using (FormCuring form = new FormCuring(Convert.ToInt32(row["ID"])))
            {
                Assert.True(Ui.Get<RadioButton>(form, "radioTaskAutoDispatch2").Checked);
                // The roles box shows the group name without the enclosing commas stored in 站点.
                Assert.Equal(group, Ui.Get<TextBox>(form, "textBoxRoles").Text);
                Assert.Equal(3, Ui.Get<NumericUpDown>(form, "textBoxTaskDelayDays").Value);
            }
        }

        /// <summary>
        /// 新建时预选尚未配置过的台账表和任务表
        /// </summary>
        [Fact]
        public void NewLedgerAndCuringPickUnconfiguredTables()
        {
            NewDatabase();
            // 阀门台账 is already used as a ledger and as a plan's ledger table, and 养护任务 as a task
            // table, so neither may be preselected.
            Access.AddLedger(new Ledger { Name = "阀门", TableName = "阀门台账" });
            Access.AddCuring(new Curing { Name = "阀门养护", LedgerTable = "阀门台账", TaskTable = "养护任务" });
            using (FormLedger form = new FormLedger())
            {
                // The form is never shown, so its Load handler is invoked by name to fill the
                // table combo.
                Ui.Call(form, "FormLedger_Load", form, EventArgs.Empty);
                Assert.NotEqual("阀门台账", Ui.Get<ComboBox>(form, "comboBoxTable").Text);
                // A preselection must exist and must not be the table that is already configured.
                Assert.NotEqual("", Ui.Get<ComboBox>(form, "comboBoxTable").Text);
            }
            using (FormCuring form = new FormCuring())
            {
                // The combos are filled without Show or a Load call.
                Assert.NotEqual("阀门台账", Ui.Get<ComboBox>(form, "comboBoxLedgerTable").Text);
                Assert.NotEqual("养护任务", Ui.Get<ComboBox>(form, "comboBoxLedgerTable").Text);
                ComboBox tasks = Ui.Get<ComboBox>(form, "comboBoxTaskTable");
                // The task table items are Table objects, and a table configured as a ledger is
                // left out of them.
                Assert.DoesNotContain("阀门台账", tasks.Items.Cast<Table>().Select(t => t.Name));
                Assert.NotEqual("养护任务", tasks.Text);
                Assert.NotEqual("", tasks.Text);
            }
        }

        [Fact]
        public void EquipmentFeedbacksAddEditRemove()
        {
            NewDatabase();
            // The plan's ledger 阀门台账 has the equipment columns, and the test expects
            // iEditFeedback_Click to open FormEquipmentFeedbacks for it.
            Access.AddCuring(new Curing { Name = "阀门养护", LedgerTable = "阀门台账" });
            using (FormCurings form = new FormCurings())
            {
                // FormCurings is not shown here; its list already holds the plan added through
                // Access.
                Focus(form, "listViewCurings", 0);
                Ui.Modal(() => Ui.Call(form, "iEditFeedback_Click", form, EventArgs.Empty), feedbacks =>
                {
                    Assert.IsType<FormEquipmentFeedbacks>(feedbacks);
                    foreach (string part in new[] { "阀体", "阀杆" })
                    {
                        Ui.Modal(() => Ui.Call(feedbacks, "iAdd_Click", feedbacks, EventArgs.Empty), f =>
                        {
                            // For equipment feedbacks, the equipment panel is shown and the filter
                            // panel hidden.
                            Assert.True(Ui.Get<Panel>(f, "panelEquipment").Visible);
                            Assert.False(Ui.Get<Panel>(f, "panelFilter").Visible);
                            Set(f, "textBoxEquipment", "阀门");
                            Set(f, "textBoxPart", part);
                            Set(f, "textBoxTypeCode", "A");
                            Set(f, "textBoxContent", "检查" + part);
                            Set(f, "comboBoxTable", "养护任务");
                            Set(f, "textBoxIncludeFields", "结果");
                            return Save(f);
                        });
                    }
                    // Index 0 is the 阀体 item, which the saved row keeps; index 1, 阀杆, is removed
                    // below.
                    Focus(feedbacks, "listViewCuringFeedbacks", 0);
                    Ui.Modal(() => Ui.Call(feedbacks, "iEdit_Click", feedbacks, EventArgs.Empty), f =>
                    {
                        Set(f, "textBoxCycle", "30");
                        Set(f, "textBoxExceptionValue", "漏气");
                        ComboBox events = Ui.Get<ComboBox>(f, "comboBoxEvents");
                        // The events combo holds EventType objects; 阀门漏气 is one of the two event
                        // rows that NewDatabase inserts.
                        events.SelectedItem = events.Items.OfType<EventType>().Single(et => et.Name == "阀门漏气");
                        Set(f, "textBoxEventFields", "结果");
                        return Save(f);
                    });
                    Focus(feedbacks, "listViewCuringFeedbacks", 1);
                    Ui.Modal(() => Ui.Call(feedbacks, "iRemove_Click", feedbacks, EventArgs.Empty), box => DialogResult.Yes);
                    // One feedback remains in the list after the removal.
                    Assert.Single(Ui.Get<ListView>(feedbacks, "listViewCuringFeedbacks").Items.Cast<ListViewItem>());
                    // Cancel closes only the feedback list; the inner saves and the removal have
                    // already reached the database, as the checks below show.
                    return DialogResult.Cancel;
                });
            }
            DataRow row = Row("select * from 设备养护反馈配置表");
            // Values come back as typed: the cycle is the text "30", and both field lists are
            // wrapped in commas.
            Assert.Equal(new object[] { "阀门养护", "阀门", "阀体", "A", "检查阀体", "养护任务", ",结果,", "30", "漏气", "阀门漏气", ",结果," },
                new[] { "业务名称", "设备名称", "部件名称", "反馈类型", "养护内容", "设备反馈表", "包含字段集", "周期", "触发异常值", "触发事件", "触发事件字段集" }
                .Select(c => row[c]));
            // After the 阀杆 removal, the plan's events come only from the 阀体 feedback.
            Assert.Equal(new[] { "阀门漏气" }, Access.QueryCuringEvents("阀门养护"));
        }

        [Fact]
        public void FilterFeedbacksAddEditRemove()
        {
            NewDatabase();
            // 管线台账 lacks the equipment columns, and the test expects the filter kind of feedback
            // list for it.
            Access.AddCuring(new Curing { Name = "管线巡检", LedgerTable = "管线台账" });
            using (FormCurings form = new FormCurings())
            {
                Focus(form, "listViewCurings", 0);
                Ui.Modal(() => Ui.Call(form, "iEditFeedback_Click", form, EventArgs.Empty), feedbacks =>
                {
                    Assert.IsType<FormFilterFeedbacks>(feedbacks);
                    // 条件可空: 无条件的反馈项对全部台账有效
                    foreach (string value in new[] { "PE", "" })
                    {
                        Ui.Modal(() => Ui.Call(feedbacks, "iAdd_Click", feedbacks, EventArgs.Empty), f =>
                        {
                            Assert.True(Ui.Get<Panel>(f, "panelFilter").Visible);
                            // The condition field choices include 材质, a column of the plan's
                            // ledger table.
                            Assert.Contains("材质", Ui.Get<ComboBox>(f, "comboBoxFilterField").Items.Cast<string>());
                            Set(f, "comboBoxFilterField", value == "" ? "" : "材质");
                            Set(f, "textBoxFilterValue", value);
                            Set(f, "comboBoxTable", "养护任务");
                            return Save(f);
                        });
                    }
                    ListView list = Ui.Get<ListView>(feedbacks, "listViewCuringFeedbacks");
                    // SubItems[1] shows the condition as field = 'value' text, or (无条件) when it is
                    // empty.
                    Assert.Equal(new[] { "材质 = 'PE'", "(无条件)" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

                    Focus(feedbacks, "listViewCuringFeedbacks", 0);
                    Ui.Modal(() => Ui.Call(feedbacks, "iEdit_Click", feedbacks, EventArgs.Empty), f =>
                    {
                        Set(f, "textBoxFilterValue", "钢");
                        Set(f, "textBoxMobileListFields", "结果");
                        return Save(f);
                    });
                    // Removes the unconditioned feedback, leaving the edited one with the value 钢.
                    Focus(feedbacks, "listViewCuringFeedbacks", 1);
                    Ui.Modal(() => Ui.Call(feedbacks, "iRemove_Click", feedbacks, EventArgs.Empty), box => DialogResult.Yes);
                    return DialogResult.Cancel;
                });
            }
            DataRow row = Row("select * from 设备养护反馈配置表");
            // DBNull cells are read as "" so that an empty stored text and a null both match; 设备名称
            // stays empty for condition feedbacks.
            Assert.Equal(new object[] { "管线巡检", "材质", "钢", "", ",结果," },
                new[] { "业务名称", "过滤条件字段", "过滤条件值", "设备名称", "手持列表字段" }.Select(c => row[c] is DBNull ? "" : row[c]));
        }

        [Fact]
        public void AllFilterFeedbacksGroupedByPlan()
        {
            NewDatabase();
            Access.AddCuring(new Curing { Name = "管线巡检", LedgerTable = "管线台账" });
            // A feedback saved under the name 管线养护, which has no plan, so the list must still show
            // it in a group of its own.
            Access.AddFeedback(new Feedback { Name = "管线养护", FilterField = "材质", FilterValue = "PE", TableName = "养护任务" });
            string refused = null;
            using (FormCurings form = new FormCurings())
            {
                // iEditAllFeedback is clicked through PerformClick, which raises its Click event.
                Ui.Modal(() => Ui.Get<ToolStripButton>(form, "iEditAllFeedback").PerformClick(), feedbacks =>
                {
                    Ui.Modal(() => Ui.Call(feedbacks, "iAdd_Click", feedbacks, EventArgs.Empty), f =>
                    {
                        // In this list the business name is typed in, not fixed.
                        Assert.False(Ui.Get<TextBox>(f, "textBoxName").ReadOnly);
                        // Saving with no name gives a message box. Its text is kept in refused and
                        // the box is answered OK; then the name is filled in and the save
                        // repeated.
                        Ui.Modal(() => Save(f), box => { refused = Ui.MessageText(box); return DialogResult.OK; });
                        Set(f, "textBoxName", "管线巡检");
                        Set(f, "comboBoxFilterField", "材质");
                        Set(f, "textBoxFilterValue", "PE");
                        return Save(f);
                    });
                    ListView list = Ui.Get<ListView>(feedbacks, "listViewCuringFeedbacks");
                    // Items are grouped by business name, with 管线养护 listed first.
                    Assert.Equal(new[] { "管线养护", "管线巡检" }, list.Items.Cast<ListViewItem>().Select(i => i.Group.Header));
                    // Index 1 is the new 管线巡检 feedback, edited to 钢; index 0, 管线养护, is removed
                    // afterwards.
                    Focus(feedbacks, "listViewCuringFeedbacks", 1);
                    Ui.Modal(() => Ui.Call(feedbacks, "iEdit_Click", feedbacks, EventArgs.Empty), f =>
                    {
                        Set(f, "textBoxFilterValue", "钢");
                        return Save(f);
                    });
                    Focus(feedbacks, "listViewCuringFeedbacks", 0);
                    Ui.Modal(() => Ui.Call(feedbacks, "iRemove_Click", feedbacks, EventArgs.Empty), box => DialogResult.Yes);
                    return DialogResult.Cancel;
                });
            }
            // The refusal names the missing field 业务名称.
            Assert.Equal("请填写 \"业务名称\"", refused);
            DataRow row = Row("select * from 设备养护反馈配置表");
            Assert.Equal(new object[] { "管线巡检", "材质", "钢" }, new[] { "业务名称", "过滤条件字段", "过滤条件值" }.Select(c => row[c]));
            // Access.QueryFeedbacks with these arguments must find exactly the one remaining 管线巡检
            // feedback.
            Assert.Single(Access.QueryFeedbacks(0, "管线巡检", true, false));
        }
    }
}
