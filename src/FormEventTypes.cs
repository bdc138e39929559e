/*
 * Shows every event type in a details list, grouped by business type, and lets the user add, edit,
 * remove and reorder them and edit their flows. Each change is made through another dialog or
 * through Access. After it, ReloadEvents rebuilds the whole list from Access.QueryEventTypes and
 * keeps the selection and focus by event ID. Each row carries its EventType in Tag, which the
 * toolbar handlers read back; the context menu items only forward to those handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace City.CaseManager
{
    public class FormEventTypes : Form
    {
        /// <summary>
        /// Each item's Tag holds the EventType it shows, and the handlers below cast it back to get
        /// the ID.
        /// </summary>
        private ListView listViewEvents;
        private ColumnHeader columnIndex;
        private ColumnHeader columnName;
        private ColumnHeader columnTable;
        private ColumnHeader columnSummary;
        private ColumnHeader columnReportable;
        private ColumnHeader columnCreateCase;
        private ColumnHeader columnEditable;
        private ColumnHeader columnReportFields;
        private ColumnHeader columnDisplayFields;
        private ColumnHeader columnEditFields;
        private ColumnHeader columnRoles;
        private ColumnHeader columnCode;
        private ColumnHeader columnFlows;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem iMenuEdit;
        private ToolStripMenuItem iMenuEditFlow;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem iMenuRemove;
        private ToolStripMenuItem iMenuAdd;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem iMenuReorder;
        private ColumnHeader columnTopWhere;
        private ToolStrip toolStrip1;
        private ToolStripButton iAdd;
        private ToolStripButton iRemove;
        private ToolStripButton iEdit;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton iEditFlow;
        private ToolStripButton iReorder;
        /// <summary>
        /// Owns the context menu, so Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ColumnHeader columnWebPage;
        private ColumnHeader columnRelatedEvent;
        private ColumnHeader columnRelatedEventFields;
        private ColumnHeader columnInterfaceConfig;
        private ColumnHeader columnTransitFields;
        private ColumnHeader columnReportPage;

        /// <summary>
        /// 事件类型配置
        /// </summary>
        public FormEventTypes()
        {
            // Must run first, because the next calls and ReloadEvents all use listViewEvents,
            // which is created here.
            InitializeComponent();
            VistaUI.SetDoubleBuffered(this.listViewEvents);
            VistaUI.SetVistaTheme(this.listViewEvents);
            ReloadEvents();
        }

        /// <summary>
        /// 重新加载事件类型
        /// </summary>
        private void ReloadEvents()
        {
            // Selection is remembered by event ID rather than by item, because Items.Clear below
            // discards every ListViewItem and new ones are built.
            List<int> selectedIds = new List<int>();
            foreach (ListViewItem item in listViewEvents.SelectedItems)
            {
                EventType etype = item.Tag as EventType;
                selectedIds.Add(etype.ID);
            }

            int focused = 0;
            if (listViewEvents.FocusedItem != null) focused = (listViewEvents.FocusedItem.Tag as EventType).ID;

            // BeginUpdate/EndUpdate wrap the rebuild so the list repaints once instead of once per
            // added row.
            listViewEvents.BeginUpdate();
            listViewEvents.Items.Clear();
            listViewEvents.Groups.Clear();

            // 加载事件类型
            foreach (EventType etype in Access.QueryEventTypes(null, null, null))
            {
                // The sub-items must be added in exactly the column order set in
                // InitializeComponent, because the list places them by position, not by name.
                ListViewItem item = listViewEvents.Items.Add(etype.Order.ToString());
                item.SubItems.Add(etype.Name);
                item.SubItems.Add(etype.TableName);
                item.SubItems.Add(etype.Code);
                item.SubItems.Add(etype.SummaryFields);
                // FormatFieldset turns a comma list into a count, so "a,b,c" shows as "3 个" and an
                // empty value shows the fallback text.
                item.SubItems.Add(FormatFieldset(etype.Roles, "(无)"));
                if (etype.FlowCount > 0)
                    item.SubItems.Add(string.Format("{0} 个", etype.FlowCount));
                else
                    item.SubItems.Add("(无)");
                if (string.IsNullOrEmpty(etype.ReportPage))
                    item.SubItems.Add("(默认)").ForeColor = SystemColors.GrayText;
                else
                    item.SubItems.Add("(定制)");
                if (string.IsNullOrEmpty(etype.DealPage))
                    item.SubItems.Add("(默认)").ForeColor = SystemColors.GrayText;
                else
                    item.SubItems.Add("(定制)");
                if (string.IsNullOrEmpty(etype.DisplayFields))
                    item.SubItems.Add("(全部)").ForeColor = SystemColors.GrayText;
                else
                    item.SubItems.Add(FormatFieldset(etype.DisplayFields, "(全部)"));
                if (string.IsNullOrEmpty(etype.TransitFields))
                    item.SubItems.Add("(无)").ForeColor = SystemColors.GrayText;
                else
                    item.SubItems.Add(FormatFieldset(etype.TransitFields, "(无)"));
                if (!etype.Reportable)
                {
                    item.SubItems.Add("否");
                }
                else
                {
                    // Reporting channels collapse into one cell: both flags give 均可, only mobile
                    // 手持, only web 前端, and Reportable with neither flag just 是.
                    if (etype.ReportFromMobile && etype.ReportFromWeb)
                        item.SubItems.Add("均可");
                    else if (etype.ReportFromMobile)
                        item.SubItems.Add("手持");
                    else if (etype.ReportFromWeb)
                        item.SubItems.Add("前端");
                    else
                        item.SubItems.Add("是");
                }
                if (string.IsNullOrEmpty(etype.ReportFields))
                    item.SubItems.Add("(全部)").ForeColor = SystemColors.GrayText;
                else
                    item.SubItems.Add(FormatFieldset(etype.ReportFields, "(全部)"));
                item.SubItems.Add(etype.Editable ? "是" : "否");
                item.SubItems.Add(FormatFieldset(etype.EditableFields, "-"));
                // CreateMode 1 shows 是 and 2 shows 选; 0 and any other value both show 否.
                switch (etype.CreateMode)
                {
                    case 0:
                        item.SubItems.Add("否");
                        break;
                    case 1:
                        item.SubItems.Add("是");
                        break;
                    case 2:
                        item.SubItems.Add("选");
                        break;
                    default:
                        item.SubItems.Add("否");
                        break;
                }

                // 计算缺省属性
                if (!etype.Reportable)
                    item.SubItems[columnReportFields.Index].ForeColor = SystemColors.GrayText;
                if (!etype.Editable)
                    item.SubItems[columnEditFields.Index].ForeColor = SystemColors.GrayText;

                // 置顶条件
                if (!string.IsNullOrEmpty(etype.TopWhere))
                    item.SubItems.Add("(有)");
                else
                    item.SubItems.Add("-").ForeColor = SystemColors.GrayText;

                // 关联事件
                item.SubItems.Add(FormatFieldset(etype.RelatedEvents, "-"));

                // 关联事件=>拷贝字段
                item.SubItems.Add(FormatFieldset(etype.RelatedEventFields, "-"));

                // 接口配置
                if (!string.IsNullOrEmpty(etype.InterfaceConfig))
                {
                    item.SubItems.Add("(有)");
                }
                else
                {
                    item.SubItems.Add("-").ForeColor = SystemColors.GrayText;
                }

                // 分组
                if (listViewEvents.Groups[etype.BusinessType] == null)
                   listViewEvents.Groups.Add(etype.BusinessType, etype.BusinessType);
                item.Group = listViewEvents.Groups[etype.BusinessType];

                // 其他
                item.UseItemStyleForSubItems = false;
                // UseItemStyleForSubItems is set false just above; without it the grey ForeColor
                // set on individual cells would be ignored.
                item.Tag = etype;
                if (selectedIds.Contains(etype.ID)) item.Selected = true;
                if (etype.ID == focused) item.Focused = true;
            }

            listViewEvents.EndUpdate();
        }

        /// <summary>
        /// 格式化权限设定
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        private string FormatFieldset(string fields, string nullText)
        {
            // Null or empty input returns nullText unchanged, so callers choose what an unset
            // value looks like.
            if (string.IsNullOrEmpty(fields)) return nullText;
            // RemoveEmptyEntries drops blanks from doubled or trailing commas: "a,,b," counts 2.
            // Entries of spaces alone are not empty and still count.
            string[] fs = fields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int count = 0;
            foreach (string f in fs)
            {
                if (string.IsNullOrEmpty(f)) continue;
                count++;
            }
            return string.Format("{0} 个", count);
        }

        /// <summary>
        /// 添加事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iAdd_Click(object sender, EventArgs e)
        {
            // Only a result of at least 1 triggers a reload; anything lower leaves the list as it
            // is.
            if (FormEventType.AddEventType(this) < 1) return;
            ReloadEvents();
        }

        /// <summary>
        /// 删除事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iRemove_Click(object sender, EventArgs e)
        {
            // Works on the whole selection, unlike edit, which uses only the focused item.
            if (listViewEvents.SelectedItems.Count < 1) return;
            if (MessageBox.Show(this, string.Format("是否删除选择的 {0} 个事件类型么？", listViewEvents.SelectedItems.Count), "确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;
            // The rows stay in place while Access deletes each event type by ID; the list is
            // rebuilt only once, after all deletions.
            foreach (ListViewItem item in listViewEvents.SelectedItems)
            {
                EventType etype = item.Tag as EventType;
                Access.RemoveEventType(etype.ID);
            }
            ReloadEvents();
        }

        /// <summary>
        /// 编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iEdit_Click(object sender, EventArgs e)
        {
            // Editing acts on the focused row, which can differ from the selected rows when
            // several are selected.
            if (listViewEvents.FocusedItem == null) return;
            EventType etype = listViewEvents.FocusedItem.Tag as EventType;
            if (FormEventType.EditEventType(this, etype.ID) < 1) return;
            ReloadEvents();

        }

        /// <summary>
        /// 编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewEvents_DoubleClick(object sender, EventArgs e)
        {
            iEdit_Click(sender, e);
        }

        /// <summary>
        /// 事件调序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iReorder_Click(object sender, EventArgs e)
        {
            // The order dialog is disposed before the reload, and the list is rebuilt only when it
            // returns OK.
            using (FormEventTypeOrder form = new FormEventTypeOrder())
            {
                if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
            }
            ReloadEvents();
        }

        /// <summary>
        /// The context menu handlers forward to the toolbar handlers so both paths share one
        /// behaviour.
        /// </summary>
        private void iMenuEdit_Click(object sender, EventArgs e)
        {
            iEdit_Click(sender, e);
        }

        private void iMenuEditFlow_Click(object sender, EventArgs e)
        {
            iEditFlow_Click(sender, e);
        }

        /// <summary>
        /// Unlike add and edit, this reloads whatever the dialog returns, so the flow count column
        /// is refreshed even after Cancel.
        /// </summary>
        private void iEditFlow_Click(object sender, EventArgs e)
        {
            if (listViewEvents.FocusedItem == null) return;
            EventType etype = listViewEvents.FocusedItem.Tag as EventType;
            using (FormEventFlows fm = new FormEventFlows(etype.ID))
            {
                fm.ShowDialog();
            }
            this.ReloadEvents();
        }

        private void iMenuRemove_Click(object sender, EventArgs e)
        {
            iRemove_Click(sender, e);
        }

        private void iMenuAdd_Click(object sender, EventArgs e)
        {
            this.iAdd_Click(sender, e);
        }

        private void iMenuReorder_Click(object sender, EventArgs e)
        {
            iReorder_Click(sender, e);
        }
        

        /// <summary>
        /// Standard designer disposal: the components container is released only on an explicit
        /// Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the columns in the order ReloadEvents fills them. The list is added before the
        /// toolbar, so the toolbar docks at the top first and the list fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewEvents = new System.Windows.Forms.ListView();
            this.columnIndex = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnTable = new System.Windows.Forms.ColumnHeader();
            this.columnCode = new System.Windows.Forms.ColumnHeader();
            this.columnSummary = new System.Windows.Forms.ColumnHeader();
            this.columnRoles = new System.Windows.Forms.ColumnHeader();
            this.columnFlows = new System.Windows.Forms.ColumnHeader();
            this.columnReportPage = new System.Windows.Forms.ColumnHeader();
            this.columnWebPage = new System.Windows.Forms.ColumnHeader();
            this.columnDisplayFields = new System.Windows.Forms.ColumnHeader();
            this.columnTransitFields = new System.Windows.Forms.ColumnHeader();
            this.columnReportable = new System.Windows.Forms.ColumnHeader();
            this.columnReportFields = new System.Windows.Forms.ColumnHeader();
            this.columnEditable = new System.Windows.Forms.ColumnHeader();
            this.columnEditFields = new System.Windows.Forms.ColumnHeader();
            this.columnCreateCase = new System.Windows.Forms.ColumnHeader();
            this.columnTopWhere = new System.Windows.Forms.ColumnHeader();
            this.columnRelatedEvent = new System.Windows.Forms.ColumnHeader();
            this.columnRelatedEventFields = new System.Windows.Forms.ColumnHeader();
            this.columnInterfaceConfig = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.iMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuEditFlow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.iMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuReorder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.iMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.iAdd = new System.Windows.Forms.ToolStripButton();
            this.iEdit = new System.Windows.Forms.ToolStripButton();
            this.iRemove = new System.Windows.Forms.ToolStripButton();
            this.iReorder = new System.Windows.Forms.ToolStripButton();
            this.iEditFlow = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewEvents
            // 
            this.listViewEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex,
            this.columnName,
            this.columnTable,
            this.columnCode,
            this.columnSummary,
            this.columnRoles,
            this.columnFlows,
            this.columnReportPage,
            this.columnWebPage,
            this.columnDisplayFields,
            this.columnTransitFields,
            this.columnReportable,
            this.columnReportFields,
            this.columnEditable,
            this.columnEditFields,
            this.columnCreateCase,
            this.columnTopWhere,
            this.columnRelatedEvent,
            this.columnRelatedEventFields,
            this.columnInterfaceConfig});
            this.listViewEvents.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEvents.FullRowSelect = true;
            this.listViewEvents.Location = new System.Drawing.Point(0, 25);
            this.listViewEvents.Name = "listViewEvents";
            this.listViewEvents.Size = new System.Drawing.Size(1288, 428);
            this.listViewEvents.TabIndex = 0;
            this.listViewEvents.UseCompatibleStateImageBehavior = false;
            this.listViewEvents.View = System.Windows.Forms.View.Details;
            this.listViewEvents.DoubleClick += new System.EventHandler(this.listViewEvents_DoubleClick);
            // 
            // columnIndex
            // 
            this.columnIndex.Text = "#";
            this.columnIndex.Width = 30;
            // 
            // columnName
            // 
            this.columnName.Text = "事件名称";
            this.columnName.Width = 120;
            // 
            // columnTable
            // 
            this.columnTable.Text = "事件主表";
            this.columnTable.Width = 110;
            // 
            // columnCode
            // 
            this.columnCode.Text = "编码";
            this.columnCode.Width = 50;
            // 
            // columnSummary
            // 
            this.columnSummary.Text = "摘要字段";
            this.columnSummary.Width = 200;
            // 
            // columnRoles
            // 
            this.columnRoles.Text = "权限";
            this.columnRoles.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnRoles.Width = 50;
            // 
            // columnFlows
            // 
            this.columnFlows.Text = "流程";
            this.columnFlows.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnFlows.Width = 50;
            // 
            // columnReportPage
            // 
            this.columnReportPage.Text = "上报视图";
            this.columnReportPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnWebPage
            // 
            this.columnWebPage.Text = "处理视图";
            this.columnWebPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnDisplayFields
            // 
            this.columnDisplayFields.Text = "显示字段";
            this.columnDisplayFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnDisplayFields.Width = 65;
            // 
            // columnTransitFields
            // 
            this.columnTransitFields.Text = "转单字段";
            this.columnTransitFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnTransitFields.Width = 65;
            // 
            // columnReportable
            // 
            this.columnReportable.Text = "上报";
            this.columnReportable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnReportable.Width = 40;
            // 
            // columnReportFields
            // 
            this.columnReportFields.Text = "上报字段";
            this.columnReportFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnReportFields.Width = 65;
            // 
            // columnEditable
            // 
            this.columnEditable.Text = "编辑";
            this.columnEditable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnEditable.Width = 40;
            // 
            // columnEditFields
            // 
            this.columnEditFields.Text = "编辑字段";
            this.columnEditFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnEditFields.Width = 65;
            // 
            // columnCreateCase
            // 
            this.columnCreateCase.Text = "自派";
            this.columnCreateCase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnCreateCase.Width = 40;
            // 
            // columnTopWhere
            // 
            this.columnTopWhere.Text = "置顶条件";
            this.columnTopWhere.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnRelatedEvent
            // 
            this.columnRelatedEvent.Text = "关联事件";
            this.columnRelatedEvent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnRelatedEventFields
            // 
            this.columnRelatedEventFields.Text = "关联字段";
            this.columnRelatedEventFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnInterfaceConfig
            // 
            this.columnInterfaceConfig.Text = "接口配置";
            this.columnInterfaceConfig.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iMenuEdit,
            this.iMenuEditFlow,
            this.toolStripSeparator2,
            this.iMenuAdd,
            this.iMenuReorder,
            this.toolStripSeparator1,
            this.iMenuRemove});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(124, 126);
            // 
            // iMenuEdit
            // 
            this.iMenuEdit.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.iMenuEdit.Name = "iMenuEdit";
            this.iMenuEdit.Size = new System.Drawing.Size(123, 22);
            this.iMenuEdit.Text = "修改";
            this.iMenuEdit.Click += new System.EventHandler(this.iMenuEdit_Click);
            // 
            // iMenuEditFlow
            // 
            this.iMenuEditFlow.Name = "iMenuEditFlow";
            this.iMenuEditFlow.Size = new System.Drawing.Size(123, 22);
            this.iMenuEditFlow.Text = "修改受理流程";
            this.iMenuEditFlow.Click += new System.EventHandler(this.iMenuEditFlow_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(120, 6);
            // 
            // iMenuAdd
            // 
            this.iMenuAdd.Name = "iMenuAdd";
            this.iMenuAdd.Size = new System.Drawing.Size(123, 22);
            this.iMenuAdd.Text = "添加";
            this.iMenuAdd.Click += new System.EventHandler(this.iMenuAdd_Click);
            // 
            // iMenuReorder
            // 
            this.iMenuReorder.Name = "iMenuReorder";
            this.iMenuReorder.Size = new System.Drawing.Size(123, 22);
            this.iMenuReorder.Text = "调序";
            this.iMenuReorder.Click += new System.EventHandler(this.iMenuReorder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(120, 6);
            // 
            // iMenuRemove
            // 
            this.iMenuRemove.Name = "iMenuRemove";
            this.iMenuRemove.Size = new System.Drawing.Size(123, 22);
            this.iMenuRemove.Text = "删除";
            this.iMenuRemove.Click += new System.EventHandler(this.iMenuRemove_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iAdd,
            this.iEdit,
            this.iRemove,
            this.iReorder,
            this.toolStripSeparator3,
            this.iEditFlow});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1288, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // iAdd
            // 
            this.iAdd.Image = global::City.CaseManager.Properties.Resources.Plus;
            this.iAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iAdd.Name = "iAdd";
            this.iAdd.Size = new System.Drawing.Size(52, 22);
            this.iAdd.Text = "添加";
            this.iAdd.Click += new System.EventHandler(this.iAdd_Click);
            // 
            // iEdit
            // 
            this.iEdit.Image = global::City.CaseManager.Properties.Resources.Wrench;
            this.iEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iEdit.Name = "iEdit";
            this.iEdit.Size = new System.Drawing.Size(52, 22);
            this.iEdit.Text = "修改";
            this.iEdit.Click += new System.EventHandler(this.iEdit_Click);
            // 
            // iRemove
            // 
            this.iRemove.Image = global::City.CaseManager.Properties.Resources.Cross;
            this.iRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iRemove.Name = "iRemove";
            this.iRemove.Size = new System.Drawing.Size(52, 22);
            this.iRemove.Text = "删除";
            this.iRemove.Click += new System.EventHandler(this.iRemove_Click);
            // 
            // iReorder
            // 
            this.iReorder.Image = global::City.CaseManager.Properties.Resources.Order;
            this.iReorder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iReorder.Name = "iReorder";
            this.iReorder.Size = new System.Drawing.Size(52, 22);
            this.iReorder.Text = "调序";
            this.iReorder.Click += new System.EventHandler(this.iReorder_Click);
            // 
            // iEditFlow
            // 
            this.iEditFlow.Image = global::City.CaseManager.Properties.Resources.NodeRed;
            this.iEditFlow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iEditFlow.Name = "iEditFlow";
            this.iEditFlow.Size = new System.Drawing.Size(76, 22);
            this.iEditFlow.Text = "受理流程";
            this.iEditFlow.Click += new System.EventHandler(this.iEditFlow_Click);
            // 
            // FormEventTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1288, 453);
            this.Controls.Add(this.listViewEvents);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormEventTypes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "事件类型配置";
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
