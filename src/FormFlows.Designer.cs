namespace City.CaseManager
{
    partial class FormFlows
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
            this.listViewFlows = new System.Windows.Forms.ListView();
            this.columnIndex = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnWebStyle = new System.Windows.Forms.ColumnHeader();
            this.columnMobileStyle = new System.Windows.Forms.ColumnHeader();
            this.columnExtendPages = new System.Windows.Forms.ColumnHeader();
            this.columnCloseEvent = new System.Windows.Forms.ColumnHeader();
            this.columnFixCode = new System.Windows.Forms.ColumnHeader();
            this.columnInterface = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.iMenuEditNodes = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.iMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.iEdit = new System.Windows.Forms.ToolStripButton();
            this.iRemove = new System.Windows.Forms.ToolStripButton();
            this.iEditFlowNodes = new System.Windows.Forms.ToolStripButton();
            this.iEditFlowTimers = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewFlows
            // 
            this.listViewFlows.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex,
            this.columnName,
            this.columnWebStyle,
            this.columnMobileStyle,
            this.columnExtendPages,
            this.columnCloseEvent,
            this.columnFixCode,
            this.columnInterface});
            this.listViewFlows.ContextMenuStrip = this.contextMenuStrip;
            this.listViewFlows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFlows.FullRowSelect = true;
            this.listViewFlows.Location = new System.Drawing.Point(0, 25);
            this.listViewFlows.MultiSelect = false;
            this.listViewFlows.Name = "listViewFlows";
            this.listViewFlows.Size = new System.Drawing.Size(667, 325);
            this.listViewFlows.TabIndex = 0;
            this.listViewFlows.UseCompatibleStateImageBehavior = false;
            this.listViewFlows.View = System.Windows.Forms.View.Details;
            this.listViewFlows.DoubleClick += new System.EventHandler(this.listViewFlows_DoubleClick);
            // 
            // columnIndex
            // 
            this.columnIndex.Text = "#";
            this.columnIndex.Width = 30;
            // 
            // columnName
            // 
            this.columnName.Text = "名称";
            this.columnName.Width = 150;
            // 
            // columnWebStyle
            // 
            this.columnWebStyle.Text = "前端样式";
            this.columnWebStyle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnWebStyle.Width = 80;
            // 
            // columnMobileStyle
            // 
            this.columnMobileStyle.Text = "手持样式";
            this.columnMobileStyle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMobileStyle.Width = 80;
            // 
            // columnExtendPages
            // 
            this.columnExtendPages.Text = "辅助视图";
            this.columnExtendPages.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnCloseEvent
            // 
            this.columnCloseEvent.Text = "流程结束后";
            this.columnCloseEvent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnCloseEvent.Width = 80;
            // 
            // columnFixCode
            // 
            this.columnFixCode.Text = "12 位编码";
            this.columnFixCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnFixCode.Width = 70;
            // 
            // columnInterface
            // 
            this.columnInterface.Text = "接口配置";
            this.columnInterface.Width = 170;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iMenuEditNodes,
            this.iMenuEdit,
            this.toolStripSeparator1,
            this.iMenuRemove});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(149, 76);
            // 
            // iMenuEditNodes
            // 
            this.iMenuEditNodes.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.iMenuEditNodes.Name = "iMenuEditNodes";
            this.iMenuEditNodes.Size = new System.Drawing.Size(148, 22);
            this.iMenuEditNodes.Text = "修改节点配置";
            this.iMenuEditNodes.Click += new System.EventHandler(this.iMenuEditNodes_Click);
            // 
            // iMenuEdit
            // 
            this.iMenuEdit.Name = "iMenuEdit";
            this.iMenuEdit.Size = new System.Drawing.Size(148, 22);
            this.iMenuEdit.Text = "修改流程配置";
            this.iMenuEdit.Click += new System.EventHandler(this.iMenuEdit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // iMenuRemove
            // 
            this.iMenuRemove.Name = "iMenuRemove";
            this.iMenuRemove.Size = new System.Drawing.Size(148, 22);
            this.iMenuRemove.Text = "清除流程配置";
            this.iMenuRemove.Click += new System.EventHandler(this.iMenuRemove_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iEdit,
            this.iRemove,
            this.toolStripSeparator2,
            this.iEditFlowNodes,
            this.toolStripSeparator3,
            this.iEditFlowTimers});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(667, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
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
            // iEditFlowNodes
            // 
            this.iEditFlowNodes.Image = global::City.CaseManager.Properties.Resources.Node;
            this.iEditFlowNodes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iEditFlowNodes.Name = "iEditFlowNodes";
            this.iEditFlowNodes.Size = new System.Drawing.Size(76, 22);
            this.iEditFlowNodes.Text = "节点配置";
            this.iEditFlowNodes.Click += new System.EventHandler(this.iEditFlowNodes_Click);
            // 
            // iEditFlowTimers
            // 
            this.iEditFlowTimers.Image = global::City.CaseManager.Properties.Resources.Clock;
            this.iEditFlowTimers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iEditFlowTimers.Name = "iEditFlowTimers";
            this.iEditFlowTimers.Size = new System.Drawing.Size(76, 22);
            this.iEditFlowTimers.Text = "时限配置";
            this.iEditFlowTimers.Click += new System.EventHandler(this.iEditFlowTimers_Click);
            // 
            // FormFlows
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 350);
            this.Controls.Add(this.listViewFlows);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormFlows";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "流程配置";
            this.contextMenuStrip.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listViewFlows;
        private System.Windows.Forms.ColumnHeader columnIndex;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnWebStyle;
        private System.Windows.Forms.ColumnHeader columnMobileStyle;
        private System.Windows.Forms.ColumnHeader columnCloseEvent;
        private System.Windows.Forms.ColumnHeader columnInterface;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem iMenuEdit;
        private System.Windows.Forms.ToolStripMenuItem iMenuEditNodes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem iMenuRemove;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton iEdit;
        private System.Windows.Forms.ToolStripButton iEditFlowNodes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton iRemove;
        private System.Windows.Forms.ColumnHeader columnFixCode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton iEditFlowTimers;
        private System.Windows.Forms.ColumnHeader columnExtendPages;
    }
}
