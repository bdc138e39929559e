/*
 * Exercises the table and field configuration forms against a fresh test database. Each test
 * builds a physical table with raw SQL, registers the table and some fields through Access, and
 * then drives a form. It does this by setting the form's private controls and invoking its private
 * handlers through Ui. Afterwards it checks what the form shows or what reached the configuration
 * tables. Building columns and configuration separately lets a test make them disagree, which
 * produces both unconfigured columns and configured fields with no column; modal dialogs are
 * answered through Ui.Modal callbacks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace City.CaseManager.Tests
{
    public class TablesTests
    {
        /// <summary>
        /// Creates a table with an identity ID primary key and four nullable columns. The name is
        /// spliced into the SQL inside brackets, including the constraint name, so each name can be
        /// created only once per fresh database.
        /// </summary>
        static void CreatePlainTable(string name)
        {
            TestDb.Execute("create table [" + name + "] ([ID] bigint IDENTITY(1,1) NOT NULL, [工单编号] varchar(50) NULL, [地址] varchar(200) NULL, " +
                "[状态] varchar(50) NULL, [数量] int NULL, CONSTRAINT [PK_" + name + "] PRIMARY KEY CLUSTERED ([ID] ASC))");
        }

        /// <summary>
        /// Registers the table with the alias name + "表", then each field name with an empty alias,
        /// in the order given. Field names need not exist as columns, so a name such as 已删除 yields
        /// a configured field with no physical column. The returned table is what the AttachFields
        /// tests pass to their form.
        /// </summary>
        static Table AttachedTable(string name, params string[] fields)
        {
            Table t = Access.AddTable(name, name + "表");
            foreach (string f in fields)
                Access.AddField(name, new Field { Name = f, Alias = "" });
            return t;
        }

        /// <summary>
        /// Convert.ToString turns a NULL or a missing row into an empty string, so results always
        /// compare as text.
        /// </summary>
        static string Column(string sql)
        {
            return Convert.ToString(TestDb.Scalar(sql));
        }

        [Fact]
        public void MainWindowListsTablesAndTheSelectedTablesFields()
        {
            TestDb.NewDatabase();
            CreatePlainTable("巡查工单");
            AttachedTable("巡查工单", "地址", "已删除");
            using (FormMain form = new FormMain())
            {
                form.Show();
                ListView tables = Ui.Get<ListView>(form, "listViewTables");
                // Subitem 1 of a table row holds the table name and subitem 2 holds the alias.
                ListViewItem item = tables.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "巡查工单");
                Assert.Equal("巡查工单表", item.SubItems[2].Text);
                item.Selected = true;
                // The selection handler is called explicitly so the field list is filled before it
                // is read.
                Ui.Call(form, "listViewTables_SelectedIndexChanged", form, EventArgs.Empty);
                ListView fields = Ui.Get<ListView>(form, "listViewFields");
                // Subitem 4 shows the store type for a field backed by a column, and 缺少字段 for 已删除,
                // which has no column in the table.
                Assert.Equal(new[] { "地址 varchar(200)", "已删除 缺少字段" },
                    fields.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[4].Text));
            }
        }

        [Fact]
        public void AttachTableRegistersItWithTheTickedColumns()
        {
            TestDb.NewDatabase();
            CreatePlainTable("巡查工单");
            // A second registered table, with no physical table behind it, checks that already
            // registered names are left out of the choices.
            AttachedTable("已附加", "x");
            using (FormAttachTable form = new FormAttachTable())
            {
                ComboBox tables = Ui.Get<ComboBox>(form, "comboBoxTables");
                Assert.DoesNotContain("已附加", tables.Items.Cast<object>().Select(o => o.ToString()));
                tables.SelectedItem = tables.Items.Cast<object>().Single(o => o.ToString() == "巡查工单");
                CheckedListBox columns = Ui.Get<CheckedListBox>(form, "listBoxFields");
                // Choosing a table ticks its non-identity columns; ID is not among the ticked
                // items.
                Assert.Equal(new[] { "地址", "状态", "数量" }, columns.CheckedItems.Cast<Field>().Select(f => f.Name));
                // SetItemChecked takes an index, so the 数量 item is located in Items first.
                columns.SetItemChecked(columns.Items.IndexOf(columns.CheckedItems.Cast<Field>().Single(f => f.Name == "数量")), false);
                Ui.Get<TextBox>(form, "textBoxAlias").Text = "巡查";
                Ui.Call(form, "iOK_Click", form, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // After OK the alias reaches the table configuration, and only the columns still
            // ticked reach the field configuration, in ID order.
            Assert.Equal("巡查", Column("select 别名 from 工单表配置表 where 表名 = '巡查工单'"));
            Assert.Equal(new[] { "地址", "状态" }, TestDb.Rows("select 字段名 from 工单表字段配置表 where 表名 = '巡查工单' order by ID")
                .Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]));
        }

        [Fact]
        public void CreateTableBuildsAnEventTableOrACaseTable()
        {
            TestDb.NewDatabase();
            // The first form keeps the default kind and builds an event table; the second ticks
            // radioCase and builds a case table.
            using (FormCreateTable form = new FormCreateTable())
            {
                Ui.Get<TextBox>(form, "textBoxName").Text = "占道事件";
                Ui.Get<TextBox>(form, "textBoxAlias").Text = "占道";
                Ui.Call(form, "iOK_Click", form, EventArgs.Empty);
                Assert.Equal("占道事件", form.CreatedTable.Name);
            }
            using (FormCreateTable form = new FormCreateTable())
            {
                Ui.Get<RadioButton>(form, "radioCase").Checked = true;
                Ui.Get<TextBox>(form, "textBoxName").Text = "占道工单";
                Ui.Get<TextBox>(form, "textBoxAlias").Text = "占道处理";
                Ui.Call(form, "iOK_Click", form, EventArgs.Empty);
            }
            // QueryUnattachedFields lists columns that have no field configuration, so it exposes
            // exactly the columns each kind created: the event template's columns, or ID and 工单编号.
            Assert.Equal(Initialization.EventTableTmpl.Columns.Select(c => c.Name),
                Access.QueryUnattachedFields("占道事件").Select(f => f.Name));
            Assert.Equal(new[] { "ID", "工单编号" }, Access.QueryUnattachedFields("占道工单").Select(f => f.Name));
            // Ordering by ID checks that both tables were registered, and in creation order.
            Assert.Equal("占道,占道处理", string.Join(",", Access.QueryTables().Where(t => t.Name.StartsWith("占道")).OrderBy(t => t.ID).Select(t => t.Alias)));

            // 建表失败时不登记
            using (FormCreateTable form = new FormCreateTable())
            {
                // The name contains a closing bracket, and the handler is expected to throw.
                Ui.Get<TextBox>(form, "textBoxName").Text = "占道]事件";
                Assert.ThrowsAny<Exception>(() => Ui.Call(form, "iOK_Click", form, EventArgs.Empty));
            }
            Assert.Equal(2, Access.QueryTables().Count(t => t.Name.StartsWith("占道")));
        }

        [Fact]
        public void AttachFieldsAddsTheUnconfiguredColumns()
        {
            TestDb.NewDatabase();
            CreatePlainTable("巡查工单");
            Table table = AttachedTable("巡查工单", "地址");
            using (FormAttachFields form = new FormAttachFields(table))
            {
                CheckedListBox columns = Ui.Get<CheckedListBox>(form, "listBoxFields");
                // Only unconfigured columns are offered, ID included; 地址 is absent because it is
                // already attached.
                Assert.Equal(new[] { "ID", "工单编号", "状态", "数量" }, columns.Items.Cast<Field>().Select(f => f.Name));
                Ui.Call(form, "iOK_Click", form, EventArgs.Empty);
            }
            // Confirming without changes added 状态 and 数量 after the existing 地址, but not ID.
            Assert.Equal(new[] { "地址", "状态", "数量" }, Access.QueryFields("巡查工单").Select(f => f.Name));
            // The last field, 数量, takes the int store type of its column.
            Assert.Equal("int", Access.QueryFields("巡查工单").Last().StoreType);

            // 载入失败时列出错误, 全选后确定不出错
            TestDb.Execute("drop table [工单表字段配置表]");
            using (FormAttachFields form = new FormAttachFields(table))
            {
                CheckedListBox columns = Ui.Get<CheckedListBox>(form, "listBoxFields");
                Assert.Contains("工单表字段配置表", Assert.IsType<string>(columns.Items.Cast<object>().Single()));
                Ui.Call(form, "iSelectAll_LinkClicked", form, null);
                Ui.Call(form, "iOK_Click", form, EventArgs.Empty);
            }
        }

        [Fact]
        public void FieldFormStepsThroughFieldsAndSavesEveryTouchedOne()
        {
            TestDb.NewDatabase();
            CreatePlainTable("巡查工单");
            AttachedTable("巡查工单", "地址", "状态", "数量");
            // QueryFields returns fields in attach order, so index 1 is 状态. Giving it a shape
            // makes the form show FieldControlOptions when it reaches that field.
            Field status = Access.QueryFields("巡查工单")[1];
            status.Shape = "值选择器";
            Access.UpdateField(status);

            // 从形态为空的字段开始
            using (FormField form = new FormField(Access.QueryFields("巡查工单")[0]))
            {
                form.Show();
                // A field with an empty shape is shown as 文本.
                Assert.Equal("文本", Ui.Get<ComboBox>(form, "comboBoxShape").Text);
                Ui.Get<TextBox>(form, "textBoxAlias").Text = "详细地址";
                // The validation box belongs to the current shape control, so it is fetched from
                // _fieldControl rather than from the form.
                Ui.Get<TextBox>(Ui.Get<FieldControlBase>(form, "_fieldControl"), "textBoxValidation").Text = "required";
                // Next keeps the edits of the current field and loads the following one in the
                // table, swapping in the control for its shape.
                Ui.Call(form, "iNext_Click", form, EventArgs.Empty);

                Assert.Equal("状态", Ui.Get<ComboBox>(form, "comboBoxName").Text);
                Ui.Get<TextBox>(form, "textBoxAlias").Text = "处理状态";
                FieldControlBase shape = Ui.Get<FieldControlBase>(form, "_fieldControl");
                Assert.IsType<FieldControlOptions>(shape);
                Ui.Get<TextBox>(shape, "textBoxConfig").Text = "待处理,已处理";
                Ui.Get<TextBox>(shape, "textBoxPreset").Text = "待处理";
                // OK saves as well. 数量 was never shown, so it keeps an empty alias, shape, config
                // and preset, as the third entry below shows.
                Ui.Call(form, "iOK_Click", form, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Field[] saved = Access.QueryFields("巡查工单").ToArray();
            Assert.Equal(new[] { "详细地址|文本||", "处理状态|值选择器|待处理,已处理|待处理", "|||" },
                saved.Select(f => f.Alias + "|" + f.Shape + "|" + f.Config + "|" + f.Preset));
            Assert.Equal("required", saved[0].ValidationRule);
        }

        [Fact]
        public void FieldFormKeepsUntouchedShapeSettingsAndRejectsADuplicateName()
        {
            TestDb.NewDatabase();
            CreatePlainTable("巡查工单");
            AttachedTable("巡查工单", "状态", "地址");
            // Attach order makes index 0 状态, which starts with config 是,否.
            Field status = Access.QueryFields("巡查工单")[0];
            status.Shape = "值选择器";
            status.Config = "是,否";
            Access.UpdateField(status);

            using (FormField form = new FormField(status))
            {
                form.Show();
                // 换成另一形态而未改其配置: 原配置保留
                ComboBox shape = Ui.Get<ComboBox>(form, "comboBoxShape");
                // Switching to 多行文本 replaces the shape control with FieldControlCommon, and the
                // rowspan box shows 5 for it. The earlier 是,否 config was not edited and is saved
                // unchanged.
                shape.SelectedItem = "多行文本";
                Assert.IsType<FieldControlCommon>(Ui.Get<FieldControlBase>(form, "_fieldControl"));
                Assert.Equal("5", Ui.Get<NumericUpDown>(form, "textBoxRowspan").Text);

                // 地址 is already the name of another field, so OK raises a message box; answering
                // it leaves the dialog without an OK result.
                Ui.Get<ComboBox>(form, "comboBoxName").Text = "地址";
                Ui.Modal(() => Ui.Call(form, "iOK_Click", form, EventArgs.Empty), box => DialogResult.OK);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);

                // Restoring the original name lets the same OK succeed.
                Ui.Get<ComboBox>(form, "comboBoxName").Text = "状态";
                Ui.Call(form, "iOK_Click", form, EventArgs.Empty);
            }
            Field saved = Access.GetField(status.ID);
            Assert.Equal("多行文本|是,否|5", saved.Shape + "|" + saved.Config + "|" + saved.RowSpan);

            // 形态不在列表中 (手填) 的字段也载入其配置
            saved.Shape = "仪表盘";
            saved.Preset = "正常";
            Access.UpdateField(saved);
            using (FormField form = new FormField(saved))
            {
                form.Show();
                Assert.Equal("仪表盘", Ui.Get<ComboBox>(form, "comboBoxShape").Text);
                Assert.Equal("正常", Ui.Get<TextBox>(Ui.Get<FieldControlBase>(form, "_fieldControl"), "textBoxPreset").Text);
                Ui.Call(form, "iOK_Click", form, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            saved = Access.GetField(status.ID);
            Assert.Equal("仪表盘|正常", saved.Shape + "|" + saved.Preset);
        }

        [Fact]
        public void ExceptionValueIsSetOnSeveralFieldsAtOnce()
        {
            TestDb.NewDatabase();
            CreatePlainTable("巡查工单");
            AttachedTable("巡查工单", "状态", "地址", "数量");
            // Registers an event whose main table is 巡查工单, giving the event combo an entry at
            // index 1.
            TestDb.Execute("insert into 工单事件配置表 (事件名称, 业务类型, 事件主表, 显示顺序) values ('设施损坏', '巡查', '巡查工单', 1)");
            // Only 状态 and 地址 are edited, so 数量 must stay empty.
            Field[] fields = Access.QueryFields("巡查工单").Take(2).ToArray();

            bool ok = false;
            // EditExceptionValue shows the dialog modally; the callback fills it in and returns
            // its result, and the method's bool goes into ok.
            Ui.Modal(() => ok = FormExceptionValue.EditExceptionValue(null, fields), form =>
            {
                Ui.Get<TextBox>(form, "textBoxExceptionValue").Text = "损坏";
                ComboBox events = Ui.Get<ComboBox>(form, "comboBoxEvents");
                events.SelectedIndex = 1;
                // The event fields box is enabled once an event is chosen.
                Assert.True(Ui.Get<TextBox>(form, "textBoxEventFields").Enabled);
                Ui.Get<TextBox>(form, "textBoxEventFields").Text = "地址,数量";
                Ui.Call(form, "iOK_Click", form, EventArgs.Empty);
                return form.DialogResult;
            });
            Assert.True(ok);
            // Event fields are stored wrapped in commas, as ",地址,数量,", and the same values are
            // written to every selected field.
            Assert.Equal(new[] { "损坏|设施损坏|,地址,数量,", "损坏|设施损坏|,地址,数量,", "||" },
                Access.QueryFields("巡查工单").Select(f => f.ExceptionValue + "|" + f.ExceptionEvent + "|" + f.ExceptionEventFields));
        }

        [Fact]
        public void FieldsetGroupsByPinyinInitials()
        {
            TestDb.NewDatabase();
            CreatePlainTable("巡查工单");
            AttachedTable("巡查工单", "状态", "地址", "数量");
            string picked = "地址";
            string[] groups = null;
            // EditFieldset takes the picked names by ref and writes the edited list back.
            Ui.Modal(() => FormFieldset.EditFieldset("巡查工单", ref picked), form =>
            {
                Ui.Get<CheckBox>(form, "checkBoxSpell").Checked = true;
                groups = Ui.Get<FieldsView>(form, "fieldsView").Controls.OfType<ListView>().Single()
                    .Groups.Cast<ListViewGroup>().Select(g => g.Header).ToArray();
                return DialogResult.OK;
            });
            // Ticking checkBoxSpell regroups the fields by first pinyin letter: 地址 under D, 数量
            // under S, 状态 under Z.
            Assert.Equal(new[] { "拼音：D", "拼音：S", "拼音：Z" }, groups);
            Assert.Equal("地址", picked);

            // 未给表名时, 已选字段作为外部字段列出并保留
            picked = "地址,数量";
            // An empty table name gives no table fields to list, yet the picked names come back
            // unchanged after OK.
            Ui.Modal(() => FormFieldset.EditFieldset("", ref picked), form => DialogResult.OK);
            Assert.Equal("地址,数量", picked);
        }
    }
}
