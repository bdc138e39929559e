/*
 * Lists the configured tables on the left and the fields of the selected table on the right, with
 * a toolbar that opens each configuration dialog modally. Both lists are rebuilt from Access:
 * ReloadTables refreshes the tables, keeps the selection by ID and then refreshes the fields, and
 * a selection change in the table list refreshes the fields. Dialogs that change tables or fields
 * trigger a reload only when they return OK. Dialogs for flows, reports, ledgers and the like are
 * only shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 主窗口: 各配置界面的入口, 以及已配置的数据表和它们的字段
    /// </summary>
    public class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
            VistaUI.SetDoubleBuffered(listViewTables);
            VistaUI.SetVistaTheme(listViewTables);
            VistaUI.SetDoubleBuffered(listViewFields);
            VistaUI.SetVistaTheme(listViewFields);
            // When a connection exists, its data source and database are appended to the title,
            // joined by a backslash.
            if (Access.Connection != null)
                Text += " - " + Access.Connection.DataSource + "\\" + Access.Connection.Database;
            ReloadTables();
        }

        Table SelectedTable
        {
            // The table list is single-select, so the first selected item is the selection; its
            // Tag holds the Table set in ReloadTables, and null means nothing is selected.
            get { return listViewTables.SelectedItems.Count > 0 ? listViewTables.SelectedItems[0].Tag as Table : null; }
        }

        void ReloadTables()
        {
            // The ID is read before the list is cleared so the same table can be selected again
            // after the reload; with no selection it is 0.
            int selectedId = SelectedTable == null ? 0 : SelectedTable.ID;
            listViewTables.BeginUpdate();
            listViewTables.Items.Clear();
            foreach (Table t in Access.QueryTables())
            {
                ListViewItem item = listViewTables.Items.Add(t.ID.ToString());
                item.SubItems.Add(t.Name);
                item.SubItems.Add(t.Alias);
                item.Tag = t;
                item.Selected = t.ID == selectedId;
            }
            listViewTables.EndUpdate();
            // Fields are refreshed last because the selected table may differ after the table list
            // is rebuilt.
            ReloadFields();
        }

        void ReloadFields()
        {
            listViewFields.BeginUpdate();
            listViewFields.Items.Clear();
            if (SelectedTable != null)
            {
                // Fields are queried by the table's name, not its ID; each row keeps its Field in
                // Tag for the edit and exception-value handlers.
                foreach (Field f in Access.QueryFields(SelectedTable.Name))
                {
                    ListViewItem item = listViewFields.Items.Add(f.Order.ToString());
                    item.SubItems.Add(f.Name);
                    item.SubItems.Add(f.Alias);
                    item.SubItems.Add(f.Group);
                    item.SubItems.Add(f.StoreType);
                    item.SubItems.Add(f.Shape);
                    item.SubItems.Add(f.ExceptionValue);
                    item.Tag = f;
                }
            }
            listViewFields.EndUpdate();
        }

        void listViewTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReloadFields();
        }

        void SelectTable(Table table)
        {
            foreach (ListViewItem item in listViewTables.Items)
            {
                // Items are matched by ID rather than by reference, so a Table returned by a
                // dialog finds its row among those rebuilt by ReloadTables; the matching row is
                // also scrolled into view.
                if (((Table)item.Tag).ID != table.ID) continue;
                item.Selected = true;
                item.EnsureVisible();
            }
        }

        void iAttachTable_Click(object sender, EventArgs e)
        {
            using (FormAttachTable form = new FormAttachTable())
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
                ReloadTables();
                SelectTable(form.AttachedTable);
            }
        }

        void iCreateTable_Click(object sender, EventArgs e)
        {
            using (FormCreateTable form = new FormCreateTable())
            {
                // The list is reloaded before selecting so the new table already has a row; a null
                // CreatedTable skips both steps even when the dialog returned OK.
                if (form.ShowDialog(this) != DialogResult.OK || form.CreatedTable == null) return;
                ReloadTables();
                SelectTable(form.CreatedTable);
            }
        }

        void iAttachFields_Click(object sender, EventArgs e)
        {
            if (SelectedTable == null) return;
            using (FormAttachFields form = new FormAttachFields(SelectedTable))
            {
                if (form.ShowDialog(this) == DialogResult.OK) ReloadFields();
            }
        }

        void iEditField_Click(object sender, EventArgs e)
        {
            // Also wired to double-clicks on the field list; only the first selected field is
            // edited.
            if (listViewFields.SelectedItems.Count < 1) return;
            using (FormField form = new FormField(listViewFields.SelectedItems[0].Tag as Field))
            {
                if (form.ShowDialog(this) == DialogResult.OK) ReloadFields();
            }
        }

        void iExceptionValue_Click(object sender, EventArgs e)
        {
            // The field list allows multiple selection, so every selected field goes to the batch
            // dialog at once; with none selected nothing opens.
            List<Field> fields = new List<Field>();
            foreach (ListViewItem item in listViewFields.SelectedItems)
                fields.Add(item.Tag as Field);
            if (fields.Count < 1) return;
            if (FormExceptionValue.EditExceptionValue(this, fields.ToArray())) ReloadFields();
        }

        void iCheckTables_Click(object sender, EventArgs e)
        {
            // The table list is reloaded after the check regardless of its result.
            Program.CheckTables(this);
            ReloadTables();
        }

        void iTableSync_Click(object sender, EventArgs e)
        {
            using (FormTableSync form = new FormTableSync()) form.ShowDialog(this);
        }

        void iLedgers_Click(object sender, EventArgs e)
        {
            using (FormLedgers form = new FormLedgers()) form.ShowDialog(this);
        }

        void iCurings_Click(object sender, EventArgs e)
        {
            using (FormCurings form = new FormCurings()) form.ShowDialog(this);
        }

        void iTransform_Click(object sender, EventArgs e)
        {
            using (FormTransform form = new FormTransform()) form.ShowDialog(this);
        }

        void iFlows_Click(object sender, EventArgs e)
        {
            using (FormFlows form = new FormFlows()) form.ShowDialog(this);
        }

        void iReports_Click(object sender, EventArgs e)
        {
            using (FormReports form = new FormReports()) form.ShowDialog(this);
        }

        void iEventTypes_Click(object sender, EventArgs e)
        {
            using (FormEventTypes form = new FormEventTypes()) form.ShowDialog(this);
        }

        private ToolStrip toolStrip;
        private ToolStripButton iCheckTables;
        private ToolStripButton iTableSync;
        private ToolStripButton iLedgers;
        private ToolStripButton iCurings;
        private ToolStripButton iAttachTable;
        private ToolStripButton iCreateTable;
        private ToolStripButton iAttachFields;
        private ToolStripButton iEditField;
        private ToolStripButton iExceptionValue;
        private ToolStripButton iTransform;
        private ToolStripButton iFlows;
        private ToolStripButton iReports;
        private ToolStripButton iEventTypes;
        private SplitContainer splitContainer;
        private ListView listViewTables;
        private ColumnHeader columnTableID;
        private ColumnHeader columnTableName;
        private ColumnHeader columnTableAlias;
        private ListView listViewFields;
        private ColumnHeader columnFieldOrder;
        private ColumnHeader columnFieldName;
        private ColumnHeader columnFieldAlias;
        private ColumnHeader columnFieldGroup;
        private ColumnHeader columnFieldType;
        private ColumnHeader columnFieldShape;
        private ColumnHeader columnFieldException;

        /// <summary>
        /// Toolbar buttons appear in the order of the AddRange list, not the declaration order; the
        /// table list is single-select while the field list keeps the multi-select default, which
        /// SelectedTable and iExceptionValue_Click rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.iCheckTables = new System.Windows.Forms.ToolStripButton();
            this.iTableSync = new System.Windows.Forms.ToolStripButton();
            this.iLedgers = new System.Windows.Forms.ToolStripButton();
            this.iCurings = new System.Windows.Forms.ToolStripButton();
            this.iAttachTable = new System.Windows.Forms.ToolStripButton();
            this.iCreateTable = new System.Windows.Forms.ToolStripButton();
            this.iAttachFields = new System.Windows.Forms.ToolStripButton();
            this.iEditField = new System.Windows.Forms.ToolStripButton();
            this.iExceptionValue = new System.Windows.Forms.ToolStripButton();
            this.iTransform = new System.Windows.Forms.ToolStripButton();
            this.iFlows = new System.Windows.Forms.ToolStripButton();
            this.iReports = new System.Windows.Forms.ToolStripButton();
            this.iEventTypes = new System.Windows.Forms.ToolStripButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.listViewTables = new System.Windows.Forms.ListView();
            this.columnTableID = new System.Windows.Forms.ColumnHeader();
            this.columnTableName = new System.Windows.Forms.ColumnHeader();
            this.columnTableAlias = new System.Windows.Forms.ColumnHeader();
            this.listViewFields = new System.Windows.Forms.ListView();
            this.columnFieldOrder = new System.Windows.Forms.ColumnHeader();
            this.columnFieldName = new System.Windows.Forms.ColumnHeader();
            this.columnFieldAlias = new System.Windows.Forms.ColumnHeader();
            this.columnFieldGroup = new System.Windows.Forms.ColumnHeader();
            this.columnFieldType = new System.Windows.Forms.ColumnHeader();
            this.columnFieldShape = new System.Windows.Forms.ColumnHeader();
            this.columnFieldException = new System.Windows.Forms.ColumnHeader();
            this.toolStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iAttachTable,
            this.iCreateTable,
            this.iAttachFields,
            this.iEditField,
            this.iExceptionValue,
            this.iEventTypes,
            this.iFlows,
            this.iReports,
            this.iLedgers,
            this.iCurings,
            this.iTableSync,
            this.iTransform,
            this.iCheckTables});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(884, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // iCheckTables
            // 
            this.iCheckTables.Image = global::City.CaseManager.Properties.Resources.Wrench;
            this.iCheckTables.Name = "iCheckTables";
            this.iCheckTables.Text = "检查数据表";
            this.iCheckTables.Click += new System.EventHandler(this.iCheckTables_Click);
            // 
            // iTableSync
            // 
            this.iTableSync.Name = "iTableSync";
            this.iTableSync.Text = "同步";
            this.iTableSync.Click += new System.EventHandler(this.iTableSync_Click);
            // 
            // iLedgers
            // 
            this.iLedgers.Image = global::City.CaseManager.Properties.Resources.Note;
            this.iLedgers.Name = "iLedgers";
            this.iLedgers.Text = "台账";
            this.iLedgers.Click += new System.EventHandler(this.iLedgers_Click);
            // 
            // iCurings
            // 
            this.iCurings.Image = global::City.CaseManager.Properties.Resources.Clock;
            this.iCurings.Name = "iCurings";
            this.iCurings.Text = "养护";
            this.iCurings.Click += new System.EventHandler(this.iCurings_Click);
            // 
            // iAttachTable
            // 
            this.iAttachTable.Image = global::City.CaseManager.Properties.Resources.Plus;
            this.iAttachTable.Name = "iAttachTable";
            this.iAttachTable.Text = "附加表";
            this.iAttachTable.Click += new System.EventHandler(this.iAttachTable_Click);
            // 
            // iCreateTable
            // 
            this.iCreateTable.Image = global::City.CaseManager.Properties.Resources.Plus;
            this.iCreateTable.Name = "iCreateTable";
            this.iCreateTable.Text = "建表";
            this.iCreateTable.Click += new System.EventHandler(this.iCreateTable_Click);
            // 
            // iAttachFields
            // 
            this.iAttachFields.Image = global::City.CaseManager.Properties.Resources.Plus;
            this.iAttachFields.Name = "iAttachFields";
            this.iAttachFields.Text = "附加字段";
            this.iAttachFields.Click += new System.EventHandler(this.iAttachFields_Click);
            // 
            // iEditField
            // 
            this.iEditField.Image = global::City.CaseManager.Properties.Resources.Note;
            this.iEditField.Name = "iEditField";
            this.iEditField.Text = "修改字段";
            this.iEditField.Click += new System.EventHandler(this.iEditField_Click);
            // 
            // iExceptionValue
            // 
            this.iExceptionValue.Image = global::City.CaseManager.Properties.Resources.NodeRed;
            this.iExceptionValue.Name = "iExceptionValue";
            this.iExceptionValue.Text = "批量异常值";
            this.iExceptionValue.Click += new System.EventHandler(this.iExceptionValue_Click);
            // 
            // iTransform
            // 
            this.iTransform.Image = global::City.CaseManager.Properties.Resources.Note;
            this.iTransform.Name = "iTransform";
            this.iTransform.Text = "坐标转换";
            this.iTransform.Click += new System.EventHandler(this.iTransform_Click);
            // 
            // iFlows
            // 
            this.iFlows.Image = global::City.CaseManager.Properties.Resources.Node;
            this.iFlows.Name = "iFlows";
            this.iFlows.Text = "流程";
            this.iFlows.Click += new System.EventHandler(this.iFlows_Click);
            // 
            // iReports
            // 
            this.iReports.Name = "iReports";
            this.iReports.Text = "报表";
            this.iReports.Click += new System.EventHandler(this.iReports_Click);
            // 
            // iEventTypes
            // 
            this.iEventTypes.Image = global::City.CaseManager.Properties.Resources.NodeRed;
            this.iEventTypes.Name = "iEventTypes";
            this.iEventTypes.Text = "事件类型";
            this.iEventTypes.Click += new System.EventHandler(this.iEventTypes_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 25);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.listViewTables);
            this.splitContainer.Panel2.Controls.Add(this.listViewFields);
            this.splitContainer.Size = new System.Drawing.Size(884, 536);
            this.splitContainer.SplitterDistance = 300;
            this.splitContainer.TabIndex = 1;
            // 
            // listViewTables
            // 
            this.listViewTables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTableID,
            this.columnTableName,
            this.columnTableAlias});
            this.listViewTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTables.FullRowSelect = true;
            this.listViewTables.HideSelection = false;
            this.listViewTables.MultiSelect = false;
            this.listViewTables.Name = "listViewTables";
            this.listViewTables.TabIndex = 0;
            this.listViewTables.UseCompatibleStateImageBehavior = false;
            this.listViewTables.View = System.Windows.Forms.View.Details;
            this.listViewTables.SelectedIndexChanged += new System.EventHandler(this.listViewTables_SelectedIndexChanged);
            // 
            // columnTableID
            // 
            this.columnTableID.Text = "#";
            this.columnTableID.Width = 40;
            // 
            // columnTableName
            // 
            this.columnTableName.Text = "表名";
            this.columnTableName.Width = 130;
            // 
            // columnTableAlias
            // 
            this.columnTableAlias.Text = "别名";
            this.columnTableAlias.Width = 120;
            // 
            // listViewFields
            // 
            this.listViewFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFieldOrder,
            this.columnFieldName,
            this.columnFieldAlias,
            this.columnFieldGroup,
            this.columnFieldType,
            this.columnFieldShape,
            this.columnFieldException});
            this.listViewFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFields.FullRowSelect = true;
            this.listViewFields.HideSelection = false;
            this.listViewFields.Name = "listViewFields";
            this.listViewFields.TabIndex = 0;
            this.listViewFields.UseCompatibleStateImageBehavior = false;
            this.listViewFields.View = System.Windows.Forms.View.Details;
            this.listViewFields.DoubleClick += new System.EventHandler(this.iEditField_Click);
            // 
            // columnFieldOrder
            // 
            this.columnFieldOrder.Text = "#";
            this.columnFieldOrder.Width = 40;
            // 
            // columnFieldName
            // 
            this.columnFieldName.Text = "字段名";
            this.columnFieldName.Width = 110;
            // 
            // columnFieldAlias
            // 
            this.columnFieldAlias.Text = "别名";
            this.columnFieldAlias.Width = 100;
            // 
            // columnFieldGroup
            // 
            this.columnFieldGroup.Text = "界面分组";
            this.columnFieldGroup.Width = 80;
            // 
            // columnFieldType
            // 
            this.columnFieldType.Text = "类型";
            this.columnFieldType.Width = 90;
            // 
            // columnFieldShape
            // 
            this.columnFieldShape.Text = "形态";
            this.columnFieldShape.Width = 80;
            // 
            // columnFieldException
            // 
            this.columnFieldException.Text = "触发异常值";
            this.columnFieldException.Width = 80;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolStrip);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工单流程中心配置工具";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
