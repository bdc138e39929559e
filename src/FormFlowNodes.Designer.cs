namespace City.CaseManager
{
    partial class FormFlowNodes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewNodes = new System.Windows.Forms.ListView();
            this.columnIndex = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnHandover = new System.Windows.Forms.ColumnHeader();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnTable = new System.Windows.Forms.ColumnHeader();
            this.columnFields = new System.Windows.Forms.ColumnHeader();
            this.columnWebPage = new System.Windows.Forms.ColumnHeader();
            this.columnMobilePage = new System.Windows.Forms.ColumnHeader();
            this.columnExtendPage = new System.Windows.Forms.ColumnHeader();
            this.columnEditLater = new System.Windows.Forms.ColumnHeader();
            this.columnRollback = new System.Windows.Forms.ColumnHeader();
            this.columnBackToNode = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.iMenuEditNode = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.iEdit = new System.Windows.Forms.ToolStripButton();
            this.iRemove = new System.Windows.Forms.ToolStripButton();
            this.iExtendPage = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewNodes
            // 
            this.listViewNodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex,
            this.columnName,
            this.columnHandover,
            this.columnType,
            this.columnTable,
            this.columnFields,
            this.columnWebPage,
            this.columnMobilePage,
            this.columnExtendPage,
            this.columnEditLater,
            this.columnRollback,
            this.columnBackToNode});
            this.listViewNodes.ContextMenuStrip = this.contextMenuStrip;
            this.listViewNodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewNodes.FullRowSelect = true;
            this.listViewNodes.Location = new System.Drawing.Point(0, 25);
            this.listViewNodes.MultiSelect = false;
            this.listViewNodes.Name = "listViewNodes";
            this.listViewNodes.Size = new System.Drawing.Size(909, 425);
            this.listViewNodes.TabIndex = 0;
            this.listViewNodes.UseCompatibleStateImageBehavior = false;
            this.listViewNodes.View = System.Windows.Forms.View.Details;
            this.listViewNodes.DoubleClick += new System.EventHandler(this.listViewNodes_DoubleClick);
            // 
            // columnIndex
            // 
            this.columnIndex.Text = "序号";
            this.columnIndex.Width = 40;
            // 
            // columnName
            // 
            this.columnName.Text = "节点名称";
            this.columnName.Width = 100;
            // 
            // columnHandover
            // 
            this.columnHandover.Text = "移交方式";
            this.columnHandover.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHandover.Width = 80;
            // 
            // columnType
            // 
            this.columnType.Text = "节点类型";
            this.columnType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnTable
            // 
            this.columnTable.Text = "工单主表";
            this.columnTable.Width = 150;
            // 
            // columnFields
            // 
            this.columnFields.Text = "字段";
            this.columnFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnFields.Width = 50;
            // 
            // columnWebPage
            // 
            this.columnWebPage.Text = "前端视图";
            this.columnWebPage.Width = 80;
            // 
            // columnMobilePage
            // 
            this.columnMobilePage.Text = "手持视图";
            this.columnMobilePage.Width = 80;
            // 
            // columnExtendPage
            // 
            this.columnExtendPage.Text = "辅助视图";
            this.columnExtendPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnEditLater
            // 
            this.columnEditLater.Text = "补正";
            this.columnEditLater.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnEditLater.Width = 40;
            // 
            // columnRollback
            // 
            this.columnRollback.Text = "可退";
            this.columnRollback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnRollback.Width = 40;
            // 
            // columnBackToNode
            // 
            this.columnBackToNode.Text = "退至";
            this.columnBackToNode.Width = 100;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iMenuEditNode,
            this.iMenuRemove});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(149, 48);
            // 
            // iMenuEditNode
            // 
            this.iMenuEditNode.Name = "iMenuEditNode";
            this.iMenuEditNode.Size = new System.Drawing.Size(148, 22);
            this.iMenuEditNode.Text = "修改节点配置";
            this.iMenuEditNode.Click += new System.EventHandler(this.iMenuEditNode_Click);
            // 
            // iMenuRemove
            // 
            this.iMenuRemove.Name = "iMenuRemove";
            this.iMenuRemove.Size = new System.Drawing.Size(148, 22);
            this.iMenuRemove.Text = "清除节点配置";
            this.iMenuRemove.Click += new System.EventHandler(this.iMenuRemove_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iEdit,
            this.iRemove,
            this.toolStripSeparator1,
            this.iExtendPage});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(909, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            this.iRemove.Image = global::City.CaseManager.Properties.Resources.Bin;
            this.iRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iRemove.Name = "iRemove";
            this.iRemove.Size = new System.Drawing.Size(52, 22);
            this.iRemove.Text = "清除";
            this.iRemove.Click += new System.EventHandler(this.iMenuRemove_Click);
            // 
            // iExtendPage
            // 
            this.iExtendPage.Image = global::City.CaseManager.Properties.Resources.Tab;
            this.iExtendPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iExtendPage.Name = "iExtendPage";
            this.iExtendPage.Size = new System.Drawing.Size(100, 22);
            this.iExtendPage.Text = "节点辅助视图";
            this.iExtendPage.Click += new System.EventHandler(this.iExtendPage_Click);
            // 
            // FormFlowNodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 450);
            this.Controls.Add(this.listViewNodes);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormFlowNodes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "流程节点配置";
            this.contextMenuStrip.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listViewNodes;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnHandover;
        private System.Windows.Forms.ColumnHeader columnType;
        private System.Windows.Forms.ColumnHeader columnTable;
        private System.Windows.Forms.ColumnHeader columnFields;
        private System.Windows.Forms.ColumnHeader columnWebPage;
        private System.Windows.Forms.ColumnHeader columnMobilePage;
        private System.Windows.Forms.ColumnHeader columnEditLater;
        private System.Windows.Forms.ColumnHeader columnRollback;
        private System.Windows.Forms.ColumnHeader columnBackToNode;
        private System.Windows.Forms.ColumnHeader columnIndex;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem iMenuEditNode;
        private System.Windows.Forms.ToolStripMenuItem iMenuRemove;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton iEdit;
        private System.Windows.Forms.ToolStripButton iRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton iExtendPage;
        private System.Windows.Forms.ColumnHeader columnExtendPage;
    }
}
