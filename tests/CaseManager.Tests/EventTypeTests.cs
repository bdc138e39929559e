/*
 * Tests for the event-type configuration forms, run against a fresh test database and driven by
 * calling the forms' click handlers directly. NewEventDatabase seeds one event type with one
 * attached flow and returns its ID. Focus puts that event first in focus in the list so that the
 * edit, remove and flow handlers act on it. Each test drives the forms through Ui.Modal and then
 * reads the stored rows back with TestDb to check what was written.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace City.CaseManager.Tests
{
    public class EventTypeTests
    {
        /// <summary>
        /// Shared empty argument passed to every handler invoked through Ui.Call.
        /// </summary>
        static readonly EventArgs No = EventArgs.Empty;

        /// <summary>
        /// 两张已配置的表, 一个事件类型 "管网巡检" (主表 事件表A) 及其一个受理流程
        /// </summary>
        static int NewEventDatabase()
        {
            // Each test starts from a new database, so rows left by earlier tests cannot change
            // the counts asserted below.
            TestDb.NewDatabase();
            TestDb.Execute("insert into 工单表配置表 (表名, 别名) values ('事件表A', 'A')");
            TestDb.Execute("insert into 工单表配置表 (表名, 别名) values ('事件表B', 'B')");
            TestDb.Execute("insert into 工单表字段配置表 (表名, 字段名, 别名, 显示顺序) values ('事件表A', '地址', '地址', 1)");
            TestDb.Execute("insert into 工单表字段配置表 (表名, 字段名, 别名, 显示顺序) values ('事件表A', '描述', '描述', 2)");
            // 是否发起 is stored as 2 here. The edit test expects that value to show as
            // radioCreateModeByUser, and the edit and reorder tests check that it is still 2
            // afterwards.
            TestDb.Execute("insert into 工单事件配置表 (业务编码, 业务类型, 事件名称, 事件主表, 摘要字段, 事件权限, 置顶条件, 显示顺序, 是否发起, 是否上报, 前端权限, 手持权限) " +
                "values ('XJ', '管网', '管网巡检', '事件表A', '地址', ',巡检员,', '紧急 = 1', 1, 2, 1, 1, 0)");
            // This one flow row belongs to 管网巡检. The rename, remove and flow tests check how it
            // follows its event.
            TestDb.Execute("insert into 工单事件流程配置表 (业务类型, 事件名称, 流程名称, 流程权限, 显示顺序) values ('管网', '管网巡检', 'F', ',巡检员,', 1)");
            // Returns the seeded event's ID so that tests can focus its list item and read back
            // its row.
            return Convert.ToInt32(TestDb.Scalar("select ID from 工单事件配置表 where 事件名称 = '管网巡检'"));
        }

        /// <summary>
        /// Find searches nested containers because searchAllChildren is true. Taking [0] makes a
        /// misspelled control name fail with an index error instead of returning null.
        /// </summary>
        static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Sets Selected, Focused and FocusedItem together, so a handler works whether it reads the
        /// selection or the focused item. First throws if no item's EventType tag has the given ID.
        /// </summary>
        static void Focus(FormEventTypes form, int id)
        {
            ListView list = Ui.Get<ListView>(form, "listViewEvents");
            ListViewItem item = list.Items.Cast<ListViewItem>().First(i => ((EventType)i.Tag).ID == id);
            item.Selected = true;
            item.Focused = true;
            list.FocusedItem = item;
        }

        [Fact]
        public void AddEventTypeRefusesARepeatedNameThenAdds()
        {
            NewEventDatabase();
            using (FormEventTypes form = new FormEventTypes())
            {
                // The first lambda opens the dialog through the add handler. The second lambda
                // drives the dialog and returns the result it ends with.
                Ui.Modal(() => Ui.Call(form, "iAdd_Click", form, No), dialog =>
                {
                    // 新事件默认选用尚未作事件主表的表
                    Assert.Equal("事件表B", Control<ComboBox>(dialog, "comboBoxTable").Text);
                    Control<TextBox>(dialog, "textBoxName").Text = "管网巡检";
                    Control<ComboBox>(dialog, "comboBoxBusinessType").Text = "管网";
                    Control<TextBox>(dialog, "textBoxSummaryFields").Text = "地址";
                    // The first OK uses the name of the seeded event, so it must be refused: the
                    // error is set on the name box and the dialog is not closed with OK.
                    Ui.Call(dialog, "iOK_Click", dialog, No);
                    ErrorProvider errors = Ui.Get<ErrorProvider>(dialog, "errorProvider");
                    Assert.Equal("与已有事件重复", errors.GetError(Control<TextBox>(dialog, "textBoxName")));
                    Assert.NotEqual(DialogResult.OK, dialog.DialogResult);

                    // 编码取名称的拼音首字母
                    Control<TextBox>(dialog, "textBoxName").Text = "管网漏水";
                    // Changing the name regenerates the code box, and the test expects GW for this
                    // name.
                    Assert.Equal("GW", Control<TextBox>(dialog, "textBoxCode").Text);
                    Ui.Call(dialog, "iOK_Click", dialog, No);
                    return dialog.DialogResult;
                });
                // Column 1 of the event list holds the event name.
                Assert.Contains(Ui.Get<ListView>(form, "listViewEvents").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "管网漏水");
            }
            DataRow row = TestDb.Rows("select * from 工单事件配置表 where 事件名称 = '管网漏水'").Rows[0];
            Assert.Equal("GW", row["业务编码"]);
            Assert.Equal("管网", row["业务类型"]);
            Assert.Equal("事件表B", row["事件主表"]);
            Assert.Equal("地址", row["摘要字段"]);
            // The seeded event has 显示顺序 1, so the new one is placed after it with 2.
            Assert.Equal(2, Convert.ToInt32(row["显示顺序"]));
        }

        [Fact]
        public void AddEventTypeRefusesARepeatedCodeAndMissingRolesWhenReportable()
        {
            NewEventDatabase();
            // The dialog is built directly, without the list form, and its OK handler is called
            // without showing it.
            using (FormEventType dialog = new FormEventType(0))
            {
                Control<TextBox>(dialog, "textBoxName").Text = "其它";
                Control<TextBox>(dialog, "textBoxCode").Text = "XJ";
                Control<ComboBox>(dialog, "comboBoxBusinessType").Text = "管网";
                Control<TextBox>(dialog, "textBoxSummaryFields").Text = "地址";
                // With reporting checked, an empty roles box becomes an error, so two errors are
                // raised in one OK click.
                Control<CheckBox>(dialog, "checkBoxReportable").Checked = true;
                Ui.Call(dialog, "iOK_Click", dialog, No);
                ErrorProvider errors = Ui.Get<ErrorProvider>(dialog, "errorProvider");
                Assert.Equal("与已有事件重复", errors.GetError(Control<TextBox>(dialog, "textBoxCode")));
                Assert.NotEqual("", errors.GetError(Control<TextBox>(dialog, "textBoxRoles")));
                // The name 其它 is new, so only the code and roles boxes carry errors.
                Assert.Equal("", errors.GetError(Control<TextBox>(dialog, "textBoxName")));
            }
            // The refused dialog writes nothing, and only the seeded event remains.
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("select count(*) from 工单事件配置表")));
        }

        [Fact]
        public void EditEventTypeStoresFieldsetsRolesAndTextsAndCarriesARenameToItsFlows()
        {
            int id = NewEventDatabase();
            // The first group by GROUPORDER then ID must exist in the new database. Its name is
            // later the only one checked in the roles dialog.
            string group = (string)TestDb.Scalar("select GROUPNAME from FLOW_GROUPS order by GROUPORDER, ID");
            using (FormEventTypes form = new FormEventTypes())
            {
                Focus(form, id);
                Ui.Modal(() => Ui.Call(form, "iEdit_Click", form, No), dialog =>
                {
                    Assert.Equal("管网巡检", Control<TextBox>(dialog, "textBoxName").Text);
                    // The seeded 是否发起 value 2 selects this radio button.
                    Assert.True(Control<RadioButton>(dialog, "radioCreateModeByUser").Checked);
                    // Roles are stored as ",巡检员," but shown without the outer commas.
                    Assert.Equal("巡检员", Control<TextBox>(dialog, "textBoxRoles").Text);
                    Control<TextBox>(dialog, "textBoxName").Text = "管网巡查";
                    Control<TextBox>(dialog, "textBoxCode").Text = "XC";
                    Ui.Modal(() => Ui.Call(dialog, "iDisplayFields_Click", dialog, No), fieldset =>
                    {
                        // The field picker returns "地址,描述", which is stored below wrapped in
                        // commas.
                        Ui.Get<FieldsView>(fieldset, "fieldsView").SelectedFieldNames = "地址,描述";
                        return DialogResult.OK;
                    });
                    Ui.Modal(() => Ui.Call(dialog, "iRoles_Click", dialog, No), groups =>
                    {
                        foreach (ListViewItem item in Ui.Get<ListView>(groups, "listViewGroups").Items)
                            item.Checked = item.SubItems[1].Text == group;
                        return DialogResult.OK;
                    });
                    Ui.Modal(() => Ui.Call(dialog, "iTopWhere_Click", dialog, No), editor =>
                    {
                        // The surrounding spaces are trimmed before saving, as the stored value
                        // "紧急 = 2" shows.
                        Control<TextBox>(editor, "textBox").Text = " 紧急 = 2 ";
                        return DialogResult.OK;
                    });
                    Ui.Call(dialog, "iOK_Click", dialog, No);
                    return dialog.DialogResult;
                });
                ListViewItem shown = Ui.Get<ListView>(form, "listViewEvents").Items.Cast<ListViewItem>().Single();
                Assert.Equal("管网巡查", shown.SubItems[1].Text);
                // Column 6 shows the number of attached flows, which is still the single seeded
                // flow.
                Assert.Equal("1 个", shown.SubItems[6].Text);
            }
            DataRow row = TestDb.Rows("select * from 工单事件配置表 where ID = " + id).Rows[0];
            Assert.Equal("管网巡查", row["事件名称"]);
            Assert.Equal("XC", row["业务编码"]);
            Assert.Equal(",地址,描述,", row["显示字段集"]);
            Assert.Equal("," + group + ",", row["事件权限"]);
            Assert.Equal("紧急 = 2", row["置顶条件"]);
            // Saving the dialog leaves 是否发起 at its seeded value 2.
            Assert.Equal(2, Convert.ToInt32(row["是否发起"]));
            // The rename is also written to the flow table, so the flow stays attached to the
            // renamed event.
            Assert.Equal("管网巡查", TestDb.Scalar("select 事件名称 from 工单事件流程配置表"));
        }

        [Fact]
        public void RemoveEventTypeRemovesItAndItsFlows()
        {
            int id = NewEventDatabase();
            using (FormEventTypes form = new FormEventTypes())
            {
                // Showing the form gives the confirmation box below a visible owner.
                form.Show();
                Focus(form, id);
                // The confirmation box is answered Yes, so the removal goes ahead.
                Ui.Modal(() => Ui.Call(form, "iRemove_Click", form, No), box => DialogResult.Yes);
                Assert.Empty(Ui.Get<ListView>(form, "listViewEvents").Items);
            }
            Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("select count(*) from 工单事件配置表")));
            // Removing the event also deletes its flow rows.
            Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("select count(*) from 工单事件流程配置表")));
        }

        [Fact]
        public void ReorderSavesTheNewOrderAndKeepsEveryColumn()
        {
            int id = NewEventDatabase();
            // The second event has no roles, top condition or permissions. This shows that
            // reordering rewrites only 显示顺序 and keeps the other columns of each row.
            TestDb.Execute("insert into 工单事件配置表 (业务编码, 业务类型, 事件名称, 事件主表, 显示顺序) values ('LS', '管网', '管网漏水', '事件表B', 2)");
            using (FormEventTypes form = new FormEventTypes())
            {
                form.Show();
                Ui.Modal(() => Ui.Call(form, "iReorder_Click", form, No), order =>
                {
                    ListBox list = Control<ListBox>(order, "listBoxEventTypes");
                    // Index 1 is 管网漏水. Moving it up swaps it with 管网巡检 in the list box.
                    list.SelectedIndex = 1;
                    Ui.Call(order, "iMoveUp_Click", order, No);
                    Assert.Equal("管网漏水", list.Items[0].ToString());
                    Ui.Call(order, "iOK_Click", order, No);
                    return order.DialogResult;
                });
                Assert.Equal("管网漏水", Ui.Get<ListView>(form, "listViewEvents").Items[0].SubItems[1].Text);
            }
            // After the swap 管网漏水 is stored with order 1 and the seeded event with order 2.
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("select 显示顺序 from 工单事件配置表 where 事件名称 = '管网漏水'")));
            DataRow row = TestDb.Rows("select * from 工单事件配置表 where ID = " + id).Rows[0];
            Assert.Equal(2, Convert.ToInt32(row["显示顺序"]));
            Assert.Equal(",巡检员,", row["事件权限"]);
            Assert.Equal("紧急 = 1", row["置顶条件"]);
            Assert.Equal(2, Convert.ToInt32(row["是否发起"]));
            Assert.Equal(0, Convert.ToInt32(row["手持权限"]));
        }

        /// <summary>
        /// Opens the add dialog of the flows form, selects the Flow whose Name matches and sets the
        /// roles text before pressing OK. Single throws if the name is not offered, for example
        /// when the flow is already attached.
        /// </summary>
        static void AddFlow(FormEventFlows flows, string flowName, string roles)
        {
            Ui.Modal(() => Ui.Call(flows, "iAdd_Click", flows, No), dialog =>
            {
                ComboBox combo = Control<ComboBox>(dialog, "comboBoxFlows");
                combo.SelectedItem = combo.Items.Cast<Flow>().Single(f => f.Name == flowName);
                Control<TextBox>(dialog, "textBoxRoles").Text = roles;
                Ui.Call(dialog, "iOK_Click", dialog, No);
                return dialog.DialogResult;
            });
        }

        /// <summary>
        /// Returns the flows of 管网巡检 as "flow:roles" strings in 显示顺序, so that both order and stored
        /// roles can be compared in one assertion.
        /// </summary>
        static string[] StoredFlows()
        {
            return TestDb.Rows("select 流程名称, 流程权限 from 工单事件流程配置表 where 事件名称 = '管网巡检' order by 显示顺序")
                .Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray();
        }

        [Fact]
        public void AttachFlowsWithRolesReorderAndRemoveOne()
        {
            int id = NewEventDatabase();
            // The seeded flow row is removed, so this test starts with no attached flows.
            TestDb.Execute("delete from 工单事件流程配置表");
            // Real flow names from FLOWCTRLTBL. At least two must exist in the new database.
            string[] names = TestDb.Rows("select FLOWNAME from FLOWCTRLTBL order by ID").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
            using (FormEventTypes types = new FormEventTypes())
            {
                Focus(types, id);
                Ui.Modal(() => Ui.Call(types, "iEditFlow_Click", types, No), form =>
                {
                    FormEventFlows flows = (FormEventFlows)form;
                    AddFlow(flows, names[0], "a,b");
                    AddFlow(flows, names[1], ",c,");
                    // "a,b" is stored as ",a,b,", and ",c," is kept as it is, so the roles always
                    // get exactly one comma at each end.
                    Assert.Equal(new[] { names[0] + ":,a,b,", names[1] + ":,c," }, StoredFlows());

                    ListView list = Ui.Get<ListView>(flows, "listViewEventFlows");
                    list.FocusedItem = list.Items[0];
                    // Moving the first flow down swaps the stored order at once, before the dialog
                    // closes.
                    Ui.Call(flows, "iMoveDown_Click", flows, No);
                    Assert.Equal(new[] { names[1] + ":,c,", names[0] + ":,a,b," }, StoredFlows());

                    foreach (ListViewItem item in list.Items)
                        item.Selected = item.Index == 0;
                    Ui.Modal(() => Ui.Call(flows, "iRemove_Click", flows, No), box => DialogResult.Yes);
                    Assert.Equal(names[0], list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                    // The flows form is closed with Cancel, but its changes are already saved, as
                    // the assertions after the dialog show.
                    return DialogResult.Cancel;
                });
                Assert.Equal("1 个", Ui.Get<ListView>(types, "listViewEvents").Items[0].SubItems[6].Text);
            }
            Assert.Equal(new[] { names[0] + ":,a,b," }, StoredFlows());
            // The attached flow row takes 业务类型 from its event.
            Assert.Equal("管网", TestDb.Scalar("select 业务类型 from 工单事件流程配置表"));
        }

        [Fact]
        public void EditFlowChangesItsRolesAndOffersOnlyUnattachedFlowsWhenAdding()
        {
            int id = NewEventDatabase();
            string name = (string)TestDb.Scalar("select FLOWNAME from FLOWCTRLTBL order by ID");
            // The seeded flow row is renamed to a real flow, so the add dialog can be checked for
            // leaving it out.
            TestDb.Execute("update 工单事件流程配置表 set 流程名称 = '" + name + "'");
            using (FormEventFlows flows = new FormEventFlows(id))
            {
                flows.Show();
                ListView list = Ui.Get<ListView>(flows, "listViewEventFlows");
                list.FocusedItem = list.Items[0];
                Ui.Modal(() => Ui.Call(flows, "iEdit_Click", flows, No), dialog =>
                {
                    // When editing, the flow cannot be changed and only its roles can.
                    Assert.False(Control<ComboBox>(dialog, "comboBoxFlows").Enabled);
                    Assert.Equal("巡检员", Control<TextBox>(dialog, "textBoxRoles").Text);
                    Control<TextBox>(dialog, "textBoxRoles").Text = "巡检员,班长";
                    Ui.Call(dialog, "iOK_Click", dialog, No);
                    return dialog.DialogResult;
                });
                // Column 2 of the flows list shows the roles without the outer commas.
                Assert.Equal("巡检员,班长", list.Items[0].SubItems[2].Text);
                Ui.Modal(() => Ui.Call(flows, "iAdd_Click", flows, No), dialog =>
                {
                    // A flow already attached to this event is not offered again when adding.
                    Assert.DoesNotContain(Control<ComboBox>(dialog, "comboBoxFlows").Items.Cast<Flow>(), f => f.Name == name);
                    return DialogResult.Cancel;
                });
            }
            // The edited roles are stored wrapped in commas.
            Assert.Equal(",巡检员,班长,", TestDb.Scalar("select 流程权限 from 工单事件流程配置表"));
        }
    }
}
