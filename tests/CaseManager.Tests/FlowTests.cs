/*
 * Tests for the flow configuration forms: the flow settings, the per-node settings, the extra
 * views of a node and the time-limit rules. NewFlow builds a database holding the demo flow and an
 * extra 维修单 table. The Dialog helper turns a setup action into a callback that fills a modal
 * dialog and presses OK. Each test opens a form, drives it through its click handlers, and then
 * checks both the list the form shows and the rows stored through TestDb.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace City.CaseManager.Tests
{
    public class FlowTests
    {
        /// <summary>
        /// 新数据库中的演示流程 事件处理流程 (上报, 派单, 处理, 审核); 另建工单表 维修单 (事件主表 事件表 不在可选之列)
        /// </summary>
        static Flow NewFlow()
        {
            TestDb.NewDatabase();
            // 维修单 supplies the node table and the 维修时限 field used by the time-limit rules.
            TestDb.Execute("create table 维修单 (ID bigint IDENTITY(1,1) NOT NULL, 工单编号 varchar(50), 维修时限 int, 维修超期 int)");
            TestDb.Execute("insert into 工单表配置表 (表名, 别名) values ('维修单', '维修单')");
            TestDb.Execute("insert into 工单表配置表 (表名, 别名) values ('事件表', '事件表')");
            // Making 事件表 the main table of an event removes it from the node table choices, as the
            // node test asserts.
            TestDb.Execute("insert into 工单事件配置表 (事件名称, 事件主表) values ('事件', '事件表')");
            TestDb.Execute("insert into 工单表字段配置表 (表名, 字段名, 别名, 显示顺序) values ('维修单', '维修时限', '时限', 1)");
            TestDb.Execute("insert into 工单表字段配置表 (表名, 字段名, 别名, 显示顺序) values ('维修单', '维修超期', '超期', 2)");
            return Access.GetFlow("事件处理流程");
        }

        /// <summary>
        /// Marks the first item whose tag matches as selected and focused. First throws when
        /// nothing matches.
        /// </summary>
        static void Focus(ListView list, Func<object, bool> match)
        {
            ListViewItem item = list.Items.Cast<ListViewItem>().First(i => match(i.Tag));
            item.Selected = true;
            item.Focused = true;
        }

        /// <summary>
        /// Wraps the field-setting action so that each Ui.Modal callback also clicks OK and returns
        /// the resulting DialogResult.
        /// </summary>
        static Func<Form, DialogResult> Dialog(Action<Form> set)
        {
            return f => { set(f); Ui.Call(f, "iOK_Click", f, EventArgs.Empty); return f.DialogResult; };
        }

        [Fact]
        public void FlowConfigurationIsSavedShownAndCleared()
        {
            Flow flow = NewFlow();
            using (FormFlows form = new FormFlows())
            {
                ListView list = Ui.Get<ListView>(form, "listViewFlows");
                Focus(list, t => ((Flow)t).ID == flow.ID);
                Ui.Modal(() => Ui.Call(form, "iEdit_Click", form, EventArgs.Empty), Dialog(f =>
                {
                    Ui.Get<TextBox>(f, "textBoxWebPage").Text = "Deal.aspx";
                    // Index 1 of the end behaviour is shown as 关闭 and stored as 1.
                    Ui.Get<ComboBox>(f, "comboBoxEndBehavior").SelectedIndex = 1;
                    Ui.Get<CheckBox>(f, "checkBoxFixedCoding").Checked = true;
                }));
                DataRow row = TestDb.Rows("select * from 工单流程配置表").Rows.Cast<DataRow>().Single();
                Assert.Equal(flow.Name, row["流程名称"]);
                Assert.Equal("Deal.aspx", row["办理页面"]);
                Assert.Equal(1, Convert.ToInt32(row["关闭事件"]));
                Assert.Equal(1, Convert.ToInt32(row["自定义前缀"]));
                ListViewItem item = list.FocusedItem;
                // Columns 2, 5 and 6 show the page, the end behaviour and the fixed-coding flag.
                Assert.Equal(new[] { "Deal.aspx", "关闭", "是" }, new[] { 2, 5, 6 }.Select(i => item.SubItems[i].Text));

                // 再次修改时更新同一行
                Ui.Modal(() => Ui.Call(form, "iEdit_Click", form, EventArgs.Empty), Dialog(f =>
                {
                    // The saved index 1 is reloaded into the dialog before it is changed to 3.
                    Assert.Equal(1, Ui.Get<ComboBox>(f, "comboBoxEndBehavior").SelectedIndex);
                    Ui.Get<ComboBox>(f, "comboBoxEndBehavior").SelectedIndex = 3;
                }));
                Assert.Equal(3, Convert.ToInt32(TestDb.Scalar("select 关闭事件 from 工单流程配置表")));
                // The second save updates the existing row, so the count stays at 1.
                Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("select count(*) from 工单流程配置表")));

                Ui.Modal(() => Ui.Call(form, "iMenuRemove_Click", form, EventArgs.Empty), box => DialogResult.Yes);
                Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("select count(*) from 工单流程配置表")));
                // With no configuration row left, the page column falls back to "-".
                Assert.Equal("-", list.FocusedItem.SubItems[2].Text);
            }
        }

        [Fact]
        public void NodeConfigurationIsSavedShownAndCleared()
        {
            Flow flow = NewFlow();
            var nodes = Access.QueryFlowNodes(flow.ID);
            using (FormFlowNodes form = new FormFlowNodes(flow.ID))
            {
                ListView list = Ui.Get<ListView>(form, "listViewNodes");
                // nodes[1] is configured first, so its row gets the lower ID and is read back as
                // rows[0].
                Focus(list, t => ((FlowNode)t).ID == nodes[1].ID);
                Ui.Modal(() => Ui.Call(form, "iEdit_Click", form, EventArgs.Empty), Dialog(f =>
                {
                    ComboBox tables = Ui.Get<ComboBox>(f, "comboBoxTable");
                    // Only 维修单 of the two tables is offered, because 事件表 is an event main table.
                    Assert.Equal(new[] { "维修单" }, tables.Items.Cast<Table>().Select(t => t.Name).Where(n => n == "维修单" || n == "事件表"));
                    Assert.Equal("维修单", tables.Text); // 自动选中尚无节点使用的工单表
                    Ui.Get<TextBox>(f, "textBoxFields").Text = "维修时限,维修超期";
                    Ui.Get<ComboBox>(f, "comboBoxHandover").Text = "自处理";
                    Ui.Get<CheckBox>(f, "checkBoxRollback").Checked = true;
                    ComboBox rollback = Ui.Get<ComboBox>(f, "comboBoxRollback");
                    // The rollback target is taken from the combo items by the ID of nodes[0].
                    rollback.SelectedItem = rollback.Items.OfType<FlowNode>().First(n => n.ID == nodes[0].ID);
                }));
                Focus(list, t => ((FlowNode)t).ID == nodes[0].ID);
                Ui.Modal(() => Ui.Call(form, "iEdit_Click", form, EventArgs.Empty), Dialog(f =>
                {
                    // Once nodes[1] uses 维修单, no table is preselected for nodes[0]. Index 0 is
                    // then chosen by hand.
                    Assert.Equal("", Ui.Get<ComboBox>(f, "comboBoxTable").Text); // 维修单 已被使用
                    Ui.Get<ComboBox>(f, "comboBoxTable").SelectedIndex = 0;
                    Ui.Get<CheckBox>(f, "checkBoxRollback").Checked = false;
                }));

                DataTable rows = TestDb.Rows("select * from 工单流程节点配置表 order by ID");
                Assert.Equal(2, rows.Rows.Count);
                DataRow row = rows.Rows[0];
                // The fields are stored wrapped in commas. The rollback node is stored by name.
                Assert.Equal(new object[] { flow.Name, nodes[1].Name, "维修单", ",维修时限,维修超期,", "自处理", nodes[0].Name },
                    new[] { "流程名称", "节点名称", "表名", "字段集", "移交方式", "回退至节点" }.Select(c => row[c]));
                Assert.Equal(1, Convert.ToInt32(row["可否回退"]));
                Assert.Equal(0, Convert.ToInt32(rows.Rows[1]["可否回退"]));

                // 重新打开时显示已保存的配置
                Focus(list, t => ((FlowNode)t).ID == nodes[1].ID);
                // Columns 2, 4, 5 and 11 show the handover mode, the table, the field count (2
                // fields give "2 个") and the rollback node.
                Assert.Equal(new[] { "自处理", "维修单", "2 个", nodes[0].Name }, new[] { 2, 4, 5, 11 }.Select(i => list.FocusedItem.SubItems[i].Text));
                Ui.Modal(() => Ui.Call(form, "iEdit_Click", form, EventArgs.Empty), f =>
                {
                    Assert.Equal("维修时限,维修超期", Ui.Get<TextBox>(f, "textBoxFields").Text);
                    Assert.Equal(nodes[0].ID, ((FlowNode)Ui.Get<ComboBox>(f, "comboBoxRollback").SelectedItem).ID);
                    return DialogResult.Cancel;
                });

                Ui.Modal(() => Ui.Call(form, "iMenuRemove_Click", form, EventArgs.Empty), box => DialogResult.Yes);
                Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("select count(*) from 工单流程节点配置表")));
                // Removing the configuration of nodes[1] leaves only the row for nodes[0].
                Assert.Equal(nodes[0].Name, TestDb.Scalar("select 节点名称 from 工单流程节点配置表"));
                Assert.Equal("-", list.FocusedItem.SubItems[2].Text);
            }
        }

        [Fact]
        public void ExtraViewsAreAddedReorderedAndDeleted()
        {
            Flow flow = NewFlow();
            FlowNode node = Access.QueryFlowNodes(flow.ID)[0];
            // The node needs an extend row before pages are added to it.
            Access.AddFlowNodeExtend(new FlowNodeExtend { FlowName = flow.Name, NodeName = node.Name });
            using (FormFlowNodePages form = new FormFlowNodePages(node.ID))
            {
                // The load handler is called directly because the form is never shown.
                Ui.Call(form, "FormFlowNodePages_Load", form, EventArgs.Empty);
                foreach (string label in new[] { "A", "B", "C" })
                {
                    Ui.Modal(() => Ui.Call(form, "iAdd_Click", form, EventArgs.Empty), Dialog(f =>
                    {
                        Ui.Get<TextBox>(f, "textBoxWebLabel").Text = label;
                        Ui.Get<ComboBox>(f, "comboBoxWebPage").Text = label + ".aspx";
                    }));
                }
                ListView list = Ui.Get<ListView>(form, "listViewPages");
                Assert.Equal("C", list.FocusedItem.SubItems[1].Text); // 新增的项被选中
                Ui.Call(form, "iMoveUp_Click", form, EventArgs.Empty);
                Ui.Call(form, "iMoveUp_Click", form, EventArgs.Empty);
                // After two moves C is already first, so the order is C, A, B and the third move
                // does nothing.
                Ui.Call(form, "iMoveUp_Click", form, EventArgs.Empty); // 已在最前, 不变
                Focus(list, t => ((FlowNodeExtendPage)t).WebLabel == "B");
                Ui.Modal(() => Ui.Call(form, "iEdit_Click", form, EventArgs.Empty), Dialog(f => Ui.Get<TextBox>(f, "textBoxMobileLabel").Text = "手持B"));
                Focus(list, t => ((FlowNodeExtendPage)t).WebLabel == "A");
                // Removing A leaves C and B in their existing order.
                Ui.Modal(() => Ui.Call(form, "iRemove_Click", form, EventArgs.Empty), box => DialogResult.Yes);
                Assert.Equal(new[] { "C", "B" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
            DataTable rows = TestDb.Rows("select 视图标签, 视图模块, 手持视图标签, 显示顺序 from 工单流程辅助视图配置表 order by 显示顺序");
            // C took order 1, A order 2 and B order 3 during the moves. Removing A leaves a gap,
            // so B stays at 3 instead of being renumbered.
            Assert.Equal(new[] { "C|C.aspx||1", "B|B.aspx|手持B|3" }, rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            // ExtendPageCount counts the two remaining pages.
            Assert.Equal(2, Access.QueryFlowNodes(flow.ID)[0].ExtendPageCount);
        }

        [Fact]
        public void TimeLimitRulesAreAddedEditedAndDeleted()
        {
            Flow flow = NewFlow();
            var nodes = Access.QueryFlowNodes(flow.ID);
            // Gives nodes[0] the 维修单 table, whose field 维修时限 the rule dialog then selects.
            Access.AddFlowNodeExtend(new FlowNodeExtend { FlowName = flow.Name, NodeName = nodes[0].Name, TableName = "维修单" });
            using (FormFlowTimers form = new FormFlowTimers(flow.ID))
            {
                form.Show();
                foreach (string name in new[] { "派遣时限", "处理时限" })
                {
                    Ui.Modal(() => Ui.Call(form, "iMenuAdd_Click", form, EventArgs.Empty), Dialog(f =>
                    {
                        Ui.Get<TextBox>(f, "textBoxName").Text = name;
                        Ui.Get<ComboBox>(f, "comboBoxStartNode").SelectedIndex = 0;
                        Ui.Get<ComboBox>(f, "comboBoxEndNode").SelectedIndex = 1;
                        Ui.Get<NumericUpDown>(f, "textTimeLimit").Value = 24;
                        // Both rules run from node index 0 to node index 1, with 24 hours and the
                        // same field.
                        Ui.Get<ComboBox>(f, "comboBoxTimeLimitField").SelectedItem = "维修时限";
                    }));
                }
                ListView list = Ui.Get<ListView>(form, "listViewFlowTimers");
                Focus(list, t => ((FlowTimer)t).Name == "派遣时限");
                Ui.Modal(() => Ui.Call(form, "iMenuEdit_Click", form, EventArgs.Empty), Dialog(f =>
                {
                    Assert.Equal("维修时限", Ui.Get<ComboBox>(f, "comboBoxTimeLimitField").Text);
                    Ui.Get<NumericUpDown>(f, "textTimeLimit").Value = 48;
                    // Index 0 clears the field, and it is stored as DBNull.
                    Ui.Get<ComboBox>(f, "comboBoxTimeLimitField").SelectedIndex = 0; // (未配置)
                }));
                Focus(list, t => ((FlowTimer)t).Name == "处理时限");
                Ui.Modal(() => Ui.Call(form, "iMenuRemove_Click", form, EventArgs.Empty), box => DialogResult.Yes);
                // Column 4 shows the limit in hours. Only the edited rule remains.
                Assert.Equal(new[] { "48 小时" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text));
            }
            DataRow row = TestDb.Rows("select * from 工单时限规则配置表").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { flow.Name, "派遣时限", nodes[0].Name, nodes[1].Name, 48, DBNull.Value },
                new[] { "流程名称", "规则名称", "开始节点", "结束节点", "默认时限", "时限对应字段" }.Select(c => row[c] is long ? Convert.ToInt32(row[c]) : row[c]));
        }

        [Fact]
        public void TimeLimitRuleOverHundredHoursIsEdited()
        {
            Flow flow = NewFlow();
            var nodes = Access.QueryFlowNodes(flow.ID);
            // 720 hours is above the default NumericUpDown maximum of 100, and setting a Value
            // above Maximum throws. The rule therefore can only load if the dialog raises the
            // maximum.
            Access.AddFlowTimer(new FlowTimer { FlowName = flow.Name, Name = "维修时限", StartNode = nodes[0].Name, EndNode = nodes[1].Name, TimeLimit = 720 });
            using (FormFlowTimers form = new FormFlowTimers(flow.ID))
            {
                form.Show();
                Focus(Ui.Get<ListView>(form, "listViewFlowTimers"), t => true);
                Ui.Modal(() => Ui.Call(form, "iMenuEdit_Click", form, EventArgs.Empty), Dialog(f =>
                {
                    Assert.Equal(720, Ui.Get<NumericUpDown>(f, "textTimeLimit").Value); // 30 天
                    Ui.Get<NumericUpDown>(f, "textTimeLimit").Value = 2160;
                }));
            }
            // The new value of 2160 hours is saved unchanged.
            Assert.Equal(2160, Convert.ToInt32(TestDb.Scalar("select 默认时限 from 工单时限规则配置表")));
        }

        [Fact]
        public void TimeLimitRuleWithoutNameOrNodesIsNotSaved()
        {
            Flow flow = NewFlow();
            using (FormFlowTimers form = new FormFlowTimers(flow.ID))
            {
                form.Show();
                Ui.Modal(() => Ui.Call(form, "iMenuAdd_Click", form, EventArgs.Empty), f =>
                {
                    // 0 is within the control's range but below the 1-hour rule enforced on OK.
                    Ui.Get<NumericUpDown>(f, "textTimeLimit").Value = 0;
                    Ui.Call(f, "iOK_Click", f, EventArgs.Empty);
                    ErrorProvider errors = Ui.Get<ErrorProvider>(f, "errorProvider");
                    Assert.Equal("请填写规则名称。", errors.GetError(Ui.Get<TextBox>(f, "textBoxName")));
                    Assert.Equal("请选择起始节点。", errors.GetError(Ui.Get<ComboBox>(f, "comboBoxStartNode")));
                    Assert.Equal("默认时限须大于或等于 1 小时。", errors.GetError(Ui.Get<NumericUpDown>(f, "textTimeLimit")));
                    // All three errors are reported together, and the dialog stays open without
                    // OK.
                    Assert.NotEqual(DialogResult.OK, f.DialogResult);
                    return DialogResult.Cancel;
                });
            }
            // The refused dialog stores no rule.
            Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("select count(*) from 工单时限规则配置表")));
        }
    }
}
