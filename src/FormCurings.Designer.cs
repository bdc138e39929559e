namespace City.CaseManager {
    partial class FormCurings {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewCurings;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnCode;
        private System.Windows.Forms.ColumnHeader columnType;
        private System.Windows.Forms.ColumnHeader columnLedgerGisLayer;
        private System.Windows.Forms.ColumnHeader columnLedgerGisFilter;
        private System.Windows.Forms.ColumnHeader columnLedgerTable;
        private System.Windows.Forms.ColumnHeader columnRoles;
        private System.Windows.Forms.ColumnHeader columnLedgerFields;
        private System.Windows.Forms.ColumnHeader columnLedgerListFields;
        private System.Windows.Forms.ColumnHeader columnTaskTable;
        private System.Windows.Forms.ColumnHeader columnTaskFields;
        private System.Windows.Forms.ColumnHeader columnTaskReviewFields;
        private System.Windows.Forms.ColumnHeader columnTaskMobileFields;
        private System.Windows.Forms.ColumnHeader columnLedgerGisPatitionable;
        private System.Windows.Forms.ColumnHeader columnAutoDispatch;
        private System.Windows.Forms.ColumnHeader columnTaskDelayable;
        private System.Windows.Forms.ColumnHeader columnTaskDelayDays;
        private System.Windows.Forms.ColumnHeader columnTaskRollbackable;
        private System.Windows.Forms.ColumnHeader columnLedgerEdiable;
        private System.Windows.Forms.ColumnHeader columnLedgerAddable;
        private System.Windows.Forms.ColumnHeader columnLedgerFromGis;
        private System.Windows.Forms.ColumnHeader columnTaskCycle;
        private System.Windows.Forms.ColumnHeader columnTaskRoles;
        private System.Windows.Forms.ColumnHeader columnIndex;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton iAdd;
        private System.Windows.Forms.ToolStripButton iRemove;
        private System.Windows.Forms.ToolStripButton iEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton iEditFeedback;
        private System.Windows.Forms.ToolStripButton iEditAllFeedback;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem iMenuEditFeedback;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem iMenuAdd;
        private System.Windows.Forms.ToolStripMenuItem iMenuEdit;
        private System.Windows.Forms.ToolStripMenuItem iMenuRemove;
        private System.Windows.Forms.ColumnHeader columnTaskListFields;
        private System.Windows.Forms.ColumnHeader columnEvents;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.listViewCurings = new System.Windows.Forms.ListView();
            this.columnIndex = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnCode = new System.Windows.Forms.ColumnHeader();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnEvents = new System.Windows.Forms.ColumnHeader();
            this.columnLedgerTable = new System.Windows.Forms.ColumnHeader();
            this.columnLedgerFields = new System.Windows.Forms.ColumnHeader();
            this.columnLedgerListFields = new System.Windows.Forms.ColumnHeader();
            this.columnLedgerAddable = new System.Windows.Forms.ColumnHeader();
            this.columnLedgerEdiable = new System.Windows.Forms.ColumnHeader();
            this.columnLedgerFromGis = new System.Windows.Forms.ColumnHeader();
            this.columnLedgerGisLayer = new System.Windows.Forms.ColumnHeader();
            this.columnLedgerGisFilter = new System.Windows.Forms.ColumnHeader();
            this.columnLedgerGisPatitionable = new System.Windows.Forms.ColumnHeader();
            this.columnTaskTable = new System.Windows.Forms.ColumnHeader();
            this.columnTaskFields = new System.Windows.Forms.ColumnHeader();
            this.columnTaskListFields = new System.Windows.Forms.ColumnHeader();
            this.columnTaskReviewFields = new System.Windows.Forms.ColumnHeader();
            this.columnTaskMobileFields = new System.Windows.Forms.ColumnHeader();
            this.columnAutoDispatch = new System.Windows.Forms.ColumnHeader();
            this.columnTaskDelayable = new System.Windows.Forms.ColumnHeader();
            this.columnTaskDelayDays = new System.Windows.Forms.ColumnHeader();
            this.columnTaskRollbackable = new System.Windows.Forms.ColumnHeader();
            this.columnTaskCycle = new System.Windows.Forms.ColumnHeader();
            this.columnTaskRoles = new System.Windows.Forms.ColumnHeader();
            this.columnRoles = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.iMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuEditFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.iMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.iAdd = new System.Windows.Forms.ToolStripButton();
            this.iEdit = new System.Windows.Forms.ToolStripButton();
            this.iRemove = new System.Windows.Forms.ToolStripButton();
            this.iEditFeedback = new System.Windows.Forms.ToolStripButton();
            this.iEditAllFeedback = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewCurings
            // 
            this.listViewCurings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex,
            this.columnName,
            this.columnCode,
            this.columnType,
            this.columnEvents,
            this.columnLedgerTable,
            this.columnLedgerFields,
            this.columnLedgerListFields,
            this.columnLedgerAddable,
            this.columnLedgerEdiable,
            this.columnLedgerFromGis,
            this.columnLedgerGisLayer,
            this.columnLedgerGisFilter,
            this.columnLedgerGisPatitionable,
            this.columnTaskTable,
            this.columnTaskFields,
            this.columnTaskListFields,
            this.columnTaskReviewFields,
            this.columnTaskMobileFields,
            this.columnAutoDispatch,
            this.columnTaskDelayable,
            this.columnTaskDelayDays,
            this.columnTaskRollbackable,
            this.columnTaskCycle,
            this.columnTaskRoles,
            this.columnRoles});
            this.listViewCurings.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewCurings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCurings.FullRowSelect = true;
            this.listViewCurings.Location = new System.Drawing.Point(0, 25);
            this.listViewCurings.Name = "listViewCurings";
            this.listViewCurings.Size = new System.Drawing.Size(949, 404);
            this.listViewCurings.TabIndex = 0;
            this.listViewCurings.UseCompatibleStateImageBehavior = false;
            this.listViewCurings.View = System.Windows.Forms.View.Details;
            this.listViewCurings.DoubleClick += new System.EventHandler(this.listViewCurings_DoubleClick);
            // 
            // columnIndex
            // 
            this.columnIndex.Text = "#";
            this.columnIndex.Width = 30;
            // 
            // columnName
            // 
            this.columnName.Text = "业务名称";
            this.columnName.Width = 120;
            // 
            // columnCode
            // 
            this.columnCode.Text = "编码";
            this.columnCode.Width = 50;
            // 
            // columnType
            // 
            this.columnType.Text = "养护类型";
            this.columnType.Width = 80;
            // 
            // columnEvents
            // 
            this.columnEvents.Text = "关联事件";
            this.columnEvents.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnLedgerTable
            // 
            this.columnLedgerTable.Text = "台账表";
            this.columnLedgerTable.Width = 120;
            // 
            // columnLedgerFields
            // 
            this.columnLedgerFields.Text = "字段";
            this.columnLedgerFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnLedgerFields.Width = 50;
            // 
            // columnLedgerListFields
            // 
            this.columnLedgerListFields.Text = "显示字段";
            this.columnLedgerListFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnLedgerAddable
            // 
            this.columnLedgerAddable.Text = "添加";
            this.columnLedgerAddable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnLedgerAddable.Width = 50;
            // 
            // columnLedgerEdiable
            // 
            this.columnLedgerEdiable.Text = "编辑";
            this.columnLedgerEdiable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnLedgerEdiable.Width = 50;
            // 
            // columnLedgerFromGis
            // 
            this.columnLedgerFromGis.Text = "GIS同步";
            this.columnLedgerFromGis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnLedgerGisLayer
            // 
            this.columnLedgerGisLayer.Text = "GIS图层";
            // 
            // columnLedgerGisFilter
            // 
            this.columnLedgerGisFilter.Text = "GIS条件";
            this.columnLedgerGisFilter.Width = 100;
            // 
            // columnLedgerGisPatitionable
            // 
            this.columnLedgerGisPatitionable.Text = "GIS分区";
            this.columnLedgerGisPatitionable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnTaskTable
            // 
            this.columnTaskTable.Text = "任务表";
            this.columnTaskTable.Width = 120;
            // 
            // columnTaskFields
            // 
            this.columnTaskFields.Text = "字段";
            this.columnTaskFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnTaskFields.Width = 50;
            // 
            // columnTaskListFields
            // 
            this.columnTaskListFields.Text = "显示字段";
            this.columnTaskListFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnTaskReviewFields
            // 
            this.columnTaskReviewFields.Text = "审核字段";
            this.columnTaskReviewFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnTaskMobileFields
            // 
            this.columnTaskMobileFields.Text = "手持字段";
            this.columnTaskMobileFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnAutoDispatch
            // 
            this.columnAutoDispatch.Text = "自动派发";
            this.columnAutoDispatch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnTaskDelayable
            // 
            this.columnTaskDelayable.Text = "延期";
            this.columnTaskDelayable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnTaskDelayable.Width = 50;
            // 
            // columnTaskDelayDays
            // 
            this.columnTaskDelayDays.Text = "容忍天数";
            this.columnTaskDelayDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnTaskRollbackable
            // 
            this.columnTaskRollbackable.Text = "可退";
            this.columnTaskRollbackable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnTaskRollbackable.Width = 50;
            // 
            // columnTaskCycle
            // 
            this.columnTaskCycle.Text = "生成时长";
            this.columnTaskCycle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnTaskRoles
            // 
            this.columnTaskRoles.Text = "任务权限";
            this.columnTaskRoles.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnRoles
            // 
            this.columnRoles.Text = "站点";
            this.columnRoles.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnRoles.Width = 50;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iMenuEdit,
            this.iMenuEditFeedback,
            this.toolStripSeparator2,
            this.iMenuAdd,
            this.iMenuRemove});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 98);
            // 
            // iMenuEdit
            // 
            this.iMenuEdit.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.iMenuEdit.Name = "iMenuEdit";
            this.iMenuEdit.Size = new System.Drawing.Size(136, 22);
            this.iMenuEdit.Text = "修改";
            this.iMenuEdit.Click += new System.EventHandler(this.iEdit_Click);
            // 
            // iMenuEditFeedback
            // 
            this.iMenuEditFeedback.Name = "iMenuEditFeedback";
            this.iMenuEditFeedback.Size = new System.Drawing.Size(136, 22);
            this.iMenuEditFeedback.Text = "修改反馈项";
            this.iMenuEditFeedback.Click += new System.EventHandler(this.iEditFeedback_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            // 
            // iMenuAdd
            // 
            this.iMenuAdd.Name = "iMenuAdd";
            this.iMenuAdd.Size = new System.Drawing.Size(136, 22);
            this.iMenuAdd.Text = "添加";
            this.iMenuAdd.Click += new System.EventHandler(this.iAdd_Click);
            // 
            // iMenuRemove
            // 
            this.iMenuRemove.Name = "iMenuRemove";
            this.iMenuRemove.Size = new System.Drawing.Size(136, 22);
            this.iMenuRemove.Text = "删除";
            this.iMenuRemove.Click += new System.EventHandler(this.iRemove_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iAdd,
            this.iEdit,
            this.iRemove,
            this.toolStripSeparator1,
            this.iEditFeedback,
            this.iEditAllFeedback});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(949, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            // iEditFeedback
            // 
            this.iEditFeedback.Image = global::City.CaseManager.Properties.Resources.Note;
            this.iEditFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iEditFeedback.Name = "iEditFeedback";
            this.iEditFeedback.Size = new System.Drawing.Size(64, 22);
            this.iEditFeedback.Text = "反馈项";
            this.iEditFeedback.Click += new System.EventHandler(this.iEditFeedback_Click);
            // 
            // iEditAllFeedback
            // 
            this.iEditAllFeedback.Image = global::City.CaseManager.Properties.Resources.Note;
            this.iEditAllFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iEditAllFeedback.Name = "iEditAllFeedback";
            this.iEditAllFeedback.Size = new System.Drawing.Size(88, 22);
            this.iEditAllFeedback.Text = "全部反馈项";
            this.iEditAllFeedback.Click += new System.EventHandler(this.iEditAllFeedback_Click);
            // 
            // FormCurings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 429);
            this.Controls.Add(this.listViewCurings);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FormCurings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "巡检养护业务配置";
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
