namespace City.CaseManager
{
    partial class FormEquipmentFeedbacks
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewCuringFeedbacks = new System.Windows.Forms.ListView();
            this.columnIndex = new System.Windows.Forms.ColumnHeader();
            this.columnEquipment = new System.Windows.Forms.ColumnHeader();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnContent = new System.Windows.Forms.ColumnHeader();
            this.columnTable = new System.Windows.Forms.ColumnHeader();
            this.columnIncludeFields = new System.Windows.Forms.ColumnHeader();
            this.columnExcludeFields = new System.Windows.Forms.ColumnHeader();
            this.columnWebListFields = new System.Windows.Forms.ColumnHeader();
            this.columnMobileListFields = new System.Windows.Forms.ColumnHeader();
            this.columnExceptionValue = new System.Windows.Forms.ColumnHeader();
            this.columnEventName = new System.Windows.Forms.ColumnHeader();
            this.columnEventFields = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.iMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.iMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.iAdd = new System.Windows.Forms.ToolStripButton();
            this.iEdit = new System.Windows.Forms.ToolStripButton();
            this.iRemove = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewCuringFeedbacks
            // 
            this.listViewCuringFeedbacks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex,
            this.columnEquipment,
            this.columnType,
            this.columnContent,
            this.columnTable,
            this.columnIncludeFields,
            this.columnExcludeFields,
            this.columnWebListFields,
            this.columnMobileListFields,
            this.columnExceptionValue,
            this.columnEventName,
            this.columnEventFields});
            this.listViewCuringFeedbacks.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewCuringFeedbacks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCuringFeedbacks.FullRowSelect = true;
            this.listViewCuringFeedbacks.Location = new System.Drawing.Point(0, 25);
            this.listViewCuringFeedbacks.Name = "listViewCuringFeedbacks";
            this.listViewCuringFeedbacks.Size = new System.Drawing.Size(787, 308);
            this.listViewCuringFeedbacks.TabIndex = 0;
            this.listViewCuringFeedbacks.UseCompatibleStateImageBehavior = false;
            this.listViewCuringFeedbacks.View = System.Windows.Forms.View.Details;
            this.listViewCuringFeedbacks.DoubleClick += new System.EventHandler(this.listViewCuringFeedbacks_DoubleClick);
            // 
            // columnIndex
            // 
            this.columnIndex.Text = "#";
            this.columnIndex.Width = 30;
            // 
            // columnEquipment
            // 
            this.columnEquipment.Text = "设备类型";
            this.columnEquipment.Width = 100;
            // 
            // columnType
            // 
            this.columnType.Text = "反馈类型";
            this.columnType.Width = 61;
            // 
            // columnContent
            // 
            this.columnContent.Text = "反馈内容";
            this.columnContent.Width = 163;
            // 
            // columnTable
            // 
            this.columnTable.Text = "反馈表";
            this.columnTable.Width = 200;
            // 
            // columnIncludeFields
            // 
            this.columnIncludeFields.Text = "包含字段";
            this.columnIncludeFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnExcludeFields
            // 
            this.columnExcludeFields.Text = "排除字段";
            this.columnExcludeFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnWebListFields
            // 
            this.columnWebListFields.Text = "前端列表";
            // 
            // columnMobileListFields
            // 
            this.columnMobileListFields.Text = "手持列表";
            // 
            // columnExceptionValue
            // 
            this.columnExceptionValue.Text = "异常值";
            this.columnExceptionValue.Width = 70;
            // 
            // columnEventName
            // 
            this.columnEventName.Text = "触发事件";
            this.columnEventName.Width = 120;
            // 
            // columnEventFields
            // 
            this.columnEventFields.Text = "事件字段";
            this.columnEventFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iMenuEdit,
            this.toolStripSeparator1,
            this.iMenuAdd,
            this.iMenuRemove});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 76);
            // 
            // iMenuEdit
            // 
            this.iMenuEdit.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.iMenuEdit.Name = "iMenuEdit";
            this.iMenuEdit.Size = new System.Drawing.Size(100, 22);
            this.iMenuEdit.Text = "修改";
            this.iMenuEdit.Click += new System.EventHandler(this.iEdit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(97, 6);
            // 
            // iMenuAdd
            // 
            this.iMenuAdd.Name = "iMenuAdd";
            this.iMenuAdd.Size = new System.Drawing.Size(100, 22);
            this.iMenuAdd.Text = "添加";
            this.iMenuAdd.Click += new System.EventHandler(this.iAdd_Click);
            // 
            // iMenuRemove
            // 
            this.iMenuRemove.Name = "iMenuRemove";
            this.iMenuRemove.Size = new System.Drawing.Size(100, 22);
            this.iMenuRemove.Text = "删除";
            this.iMenuRemove.Click += new System.EventHandler(this.iRemove_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iAdd,
            this.iEdit,
            this.iRemove});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(787, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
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
            // FormEquipmentFeedbacks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 333);
            this.Controls.Add(this.listViewCuringFeedbacks);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FormEquipmentFeedbacks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "按设备反馈配置";
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView listViewCuringFeedbacks;
        private System.Windows.Forms.ColumnHeader columnIndex;
        private System.Windows.Forms.ColumnHeader columnTable;
        private System.Windows.Forms.ColumnHeader columnEquipment;
        private System.Windows.Forms.ColumnHeader columnType;
        private System.Windows.Forms.ColumnHeader columnIncludeFields;
        private System.Windows.Forms.ColumnHeader columnExcludeFields;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton iAdd;
        private System.Windows.Forms.ToolStripButton iEdit;
        private System.Windows.Forms.ToolStripButton iRemove;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem iMenuEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem iMenuAdd;
        private System.Windows.Forms.ToolStripMenuItem iMenuRemove;
        private System.Windows.Forms.ColumnHeader columnContent;
        private System.Windows.Forms.ColumnHeader columnWebListFields;
        private System.Windows.Forms.ColumnHeader columnMobileListFields;
        private System.Windows.Forms.ColumnHeader columnExceptionValue;
        private System.Windows.Forms.ColumnHeader columnEventName;
        private System.Windows.Forms.ColumnHeader columnEventFields;
    }
}
