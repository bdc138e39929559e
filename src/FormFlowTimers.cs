/*
 * Lists the time-limit rules of one flow and lets the user add, edit and remove them. The
 * constructor resolves the flow ID to a name, which every later query and every FormFlowTimer call
 * uses, and then fills the list. Adding and editing open FormFlowTimer modally, and removing
 * deletes through Access after a confirmation. Each completed action reloads the list from Access
 * and reselects the focused rule by its ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 编辑流程时限规则的窗体应用类。
    /// </summary>
    public class FormFlowTimers : Form
    {
        /// <summary>
        /// Set once in the constructor; rules are queried and added by flow name, not by ID.
        /// </summary>
        private string _flowName;
        private ListView listViewFlowTimers;
        private Button iEdit;
        private Button iClose;
        private ColumnHeader columnName;
        private ColumnHeader columnStartNode;
        private ColumnHeader columnEndNode;
        private ColumnHeader columnTimeLimit;
        private ColumnHeader columnTimeLimitField;
        private ColumnHeader columnTimeoutField;
        private ColumnHeader columnIndex;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem iMenuEdit;
        private ToolStripMenuItem iMenuRemove;
        private Button iAdd;
        private Button iRemove;
        private IContainer components = null;

        /// <summary>
        /// Throws when flowId matches no flow, so no form is built without a flow name.
        /// </summary>
        public FormFlowTimers(int flowId)
        {
            InitializeComponent();
            VistaUI.SetDoubleBuffered(listViewFlowTimers);
            VistaUI.SetVistaTheme(listViewFlowTimers);

            Flow flow = Access.GetFlow(flowId);
            if (flow == null)
                throw new Exception("流程不存在。");
            _flowName = flow.Name;
            this.Text = flow.Name + " - 流程时限配置";

            ReloadFlowTimers();
        }

        /// <summary>
        /// 重新加载当前流程的所有时限规则。
        /// </summary>
        private void ReloadFlowTimers()
        {
            // 记录当前选择的项。
            int selectedFlowTimerId = 0;
            // The focused rule's ID is saved before the items are cleared and used to reselect
            // that rule afterwards; 0 means nothing was focused.
            if (listViewFlowTimers.FocusedItem != null)
                selectedFlowTimerId = (listViewFlowTimers.FocusedItem.Tag as FlowTimer).ID;

            listViewFlowTimers.BeginUpdate();
            listViewFlowTimers.Items.Clear();

            foreach (FlowTimer flowTimer in Access.QueryFlowTimers(_flowName, 0))
            {
                // 增加索引序号列。
                ListViewItem item = listViewFlowTimers.Items.Add(flowTimer.ID.ToString());
                // Needed for the gray ForeColor on not-configured cells to show; otherwise the
                // item's own style applies to every cell.
                item.UseItemStyleForSubItems = false;

                // 增加工单节点列。
                item.SubItems.Add(flowTimer.Name);
                // Subitems follow the column order set in InitializeComponent: ID, name, start,
                // end, limit, limit field, timeout field.
                item.SubItems.Add(flowTimer.StartNode);
                item.SubItems.Add(flowTimer.EndNode);
                item.SubItems.Add(string.Format("{0} 小时", flowTimer.TimeLimit));

                // 增加时限指派字段列。
                if (!string.IsNullOrEmpty(flowTimer.TimeLimitField))
                    item.SubItems.Add(flowTimer.TimeLimitField);
                else
                    item.SubItems.Add("(未配置)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);

                // 增加超时记录字段列。
                if (!string.IsNullOrEmpty(flowTimer.TimeoutField))
                    item.SubItems.Add(flowTimer.TimeoutField);
                else
                    item.SubItems.Add("(未配置)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);

                // Edit and remove read the rule back from this Tag.
                item.Tag = flowTimer;

                // 恢复选择的项。
                if (flowTimer.ID == selectedFlowTimerId)
                {
                    item.Selected = true;
                    item.Focused = true;
                }
            }

            listViewFlowTimers.EndUpdate();
        }

        /// <summary>
        /// 当单击“添加”按钮或菜单时发生。
        /// 调用 FormFlowTimer 新增一个流程时限规则。
        /// </summary>
        private void iMenuAdd_Click(object sender, EventArgs e)
        {
            // 打开窗体编辑器。
            if (FormFlowTimer.Add(this, _flowName) == null)
                return;

            ReloadFlowTimers();
        }

        /// <summary>
        /// 当单击“修改”按钮或菜单时发生。
        /// 调用 FormFlowTimer 编辑现有流程时限规则。
        /// </summary>
        private void iMenuEdit_Click(object sender, EventArgs e)
        {
            // Shared by double-click, the context menu and the Edit button; it acts on the focused
            // item and does nothing when there is none.
            if (listViewFlowTimers.FocusedItem == null)
                return;

            // 获取当前节点。
            FlowTimer flowTimer = listViewFlowTimers.FocusedItem.Tag as FlowTimer;

            // 打开窗体编辑器。
            if (FormFlowTimer.Edit(this, flowTimer) == null)
                return;

            // The form does not change the Tag object, so only this reload shows the edited
            // values; null (cancel or failed update) skips it.
            ReloadFlowTimers();
        }

        /// <summary>
        /// 当单击“删除”按钮或菜单时发生。
        /// 删除当前流程的时限规则。
        /// </summary>
        private void iMenuRemove_Click(object sender, EventArgs e)
        {
            // MultiSelect is off in InitializeComponent, so the loop below removes at most one
            // rule.
            if (listViewFlowTimers.SelectedItems.Count < 1)
                return;

            if (MessageBox.Show(this, "是否删除选择的时限规则？", "确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                != DialogResult.Yes)
                return;

            foreach (ListViewItem item in listViewFlowTimers.SelectedItems)
            {
                Access.RemoveFlowTimer((item.Tag as FlowTimer).ID);
            }

            ReloadFlowTimers();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a details list whose seven columns match ReloadFlowTimers, a context
        /// menu offering only edit and remove, and Esc bound to Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.listViewFlowTimers = new ListView();
            this.columnIndex = new ColumnHeader();
            this.columnName = new ColumnHeader();
            this.columnStartNode = new ColumnHeader();
            this.columnEndNode = new ColumnHeader();
            this.columnTimeLimit = new ColumnHeader();
            this.columnTimeLimitField = new ColumnHeader();
            this.columnTimeoutField = new ColumnHeader();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.iMenuEdit = new ToolStripMenuItem();
            this.iMenuRemove = new ToolStripMenuItem();
            this.iEdit = new Button();
            this.iClose = new Button();
            this.iAdd = new Button();
            this.iRemove = new Button();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // listViewFlowTimers
            //
            this.listViewFlowTimers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listViewFlowTimers.Columns.AddRange(new ColumnHeader[] {
                this.columnIndex,
                this.columnName,
                this.columnStartNode,
                this.columnEndNode,
                this.columnTimeLimit,
                this.columnTimeLimitField,
                this.columnTimeoutField });
            this.listViewFlowTimers.ContextMenuStrip = this.contextMenuStrip;
            this.listViewFlowTimers.FullRowSelect = true;
            this.listViewFlowTimers.Location = new Point(12, 12);
            this.listViewFlowTimers.MultiSelect = false;
            this.listViewFlowTimers.Name = "listViewFlowTimers";
            this.listViewFlowTimers.Size = new Size(577, 297);
            this.listViewFlowTimers.TabIndex = 0;
            this.listViewFlowTimers.UseCompatibleStateImageBehavior = false;
            this.listViewFlowTimers.View = View.Details;
            this.listViewFlowTimers.DoubleClick += new EventHandler(this.iMenuEdit_Click);
            //
            // columnIndex
            //
            this.columnIndex.Text = "#";
            this.columnIndex.Width = 40;
            //
            // columnName
            //
            this.columnName.Text = "规则名称";
            this.columnName.Width = 100;
            //
            // columnStartNode
            //
            this.columnStartNode.Text = "开始节点";
            this.columnStartNode.TextAlign = HorizontalAlignment.Center;
            this.columnStartNode.Width = 80;
            //
            // columnEndNode
            //
            this.columnEndNode.Text = "结束节点";
            this.columnEndNode.TextAlign = HorizontalAlignment.Center;
            this.columnEndNode.Width = 80;
            //
            // columnTimeLimit
            //
            this.columnTimeLimit.Text = "默认时限";
            //
            // columnTimeLimitField
            //
            this.columnTimeLimitField.Text = "时限指派字段";
            this.columnTimeLimitField.TextAlign = HorizontalAlignment.Center;
            this.columnTimeLimitField.Width = 90;
            //
            // columnTimeoutField
            //
            this.columnTimeoutField.Text = "超时记录字段";
            this.columnTimeoutField.Width = 90;
            //
            // contextMenuStrip
            //
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.iMenuEdit,
                this.iMenuRemove });
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(125, 48);
            //
            // iMenuEdit
            //
            this.iMenuEdit.Name = "iMenuEdit";
            this.iMenuEdit.Size = new Size(124, 22);
            this.iMenuEdit.Text = "修改规则";
            this.iMenuEdit.Click += new EventHandler(this.iMenuEdit_Click);
            //
            // iMenuRemove
            //
            this.iMenuRemove.Name = "iMenuRemove";
            this.iMenuRemove.Size = new Size(124, 22);
            this.iMenuRemove.Text = "删除规则";
            this.iMenuRemove.Click += new EventHandler(this.iMenuRemove_Click);
            //
            // iEdit
            //
            this.iEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.iEdit.Location = new Point(93, 318);
            this.iEdit.Name = "iEdit";
            this.iEdit.Size = new Size(75, 23);
            this.iEdit.TabIndex = 2;
            this.iEdit.Text = "修改";
            this.iEdit.UseVisualStyleBackColor = true;
            this.iEdit.Click += new EventHandler(this.iMenuEdit_Click);
            //
            // iClose
            //
            this.iClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.iClose.DialogResult = DialogResult.Cancel;
            this.iClose.Location = new Point(514, 318);
            this.iClose.Name = "iClose";
            this.iClose.Size = new Size(75, 23);
            this.iClose.TabIndex = 4;
            this.iClose.Text = "关闭";
            this.iClose.UseVisualStyleBackColor = true;
            //
            // iAdd
            //
            this.iAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.iAdd.Location = new Point(12, 318);
            this.iAdd.Name = "iAdd";
            this.iAdd.Size = new Size(75, 23);
            this.iAdd.TabIndex = 1;
            this.iAdd.Text = "添加";
            this.iAdd.UseVisualStyleBackColor = true;
            this.iAdd.Click += new EventHandler(this.iMenuAdd_Click);
            //
            // iRemove
            //
            this.iRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.iRemove.Location = new Point(174, 318);
            this.iRemove.Name = "iRemove";
            this.iRemove.Size = new Size(75, 23);
            this.iRemove.TabIndex = 3;
            this.iRemove.Text = "删除";
            this.iRemove.UseVisualStyleBackColor = true;
            this.iRemove.Click += new EventHandler(this.iMenuRemove_Click);
            //
            // FormFlowTimers
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.iClose;
            this.ClientSize = new Size(601, 353);
            this.Controls.Add(this.iClose);
            this.Controls.Add(this.iAdd);
            this.Controls.Add(this.iRemove);
            this.Controls.Add(this.iEdit);
            this.Controls.Add(this.listViewFlowTimers);
            this.Name = "FormFlowTimers";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "流程时限配置";
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
