namespace City.CaseManager
{
    partial class FormFlowNodePages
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
            this.listViewPages = new System.Windows.Forms.ListView();
            this.columnIndex = new System.Windows.Forms.ColumnHeader();
            this.columnWebLabel = new System.Windows.Forms.ColumnHeader();
            this.columnWebPage = new System.Windows.Forms.ColumnHeader();
            this.columnWebParam = new System.Windows.Forms.ColumnHeader();
            this.columnMobileLabel = new System.Windows.Forms.ColumnHeader();
            this.columnMobilePage = new System.Windows.Forms.ColumnHeader();
            this.columnMobileParam = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.上移ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下移ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.iAdd = new System.Windows.Forms.ToolStripButton();
            this.iEdit = new System.Windows.Forms.ToolStripButton();
            this.iRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.iMoveUp = new System.Windows.Forms.ToolStripButton();
            this.iMoveDown = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewPages
            // 
            this.listViewPages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex,
            this.columnWebLabel,
            this.columnWebPage,
            this.columnWebParam,
            this.columnMobileLabel,
            this.columnMobilePage,
            this.columnMobileParam});
            this.listViewPages.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPages.FullRowSelect = true;
            this.listViewPages.Location = new System.Drawing.Point(0, 25);
            this.listViewPages.MultiSelect = false;
            this.listViewPages.Name = "listViewPages";
            this.listViewPages.Size = new System.Drawing.Size(770, 344);
            this.listViewPages.TabIndex = 1;
            this.listViewPages.UseCompatibleStateImageBehavior = false;
            this.listViewPages.View = System.Windows.Forms.View.Details;
            this.listViewPages.DoubleClick += new System.EventHandler(this.iEdit_Click);
            // 
            // columnIndex
            // 
            this.columnIndex.Text = "#";
            this.columnIndex.Width = 35;
            // 
            // columnWebLabel
            // 
            this.columnWebLabel.Text = "前端标签";
            this.columnWebLabel.Width = 100;
            // 
            // columnWebPage
            // 
            this.columnWebPage.Text = "前端视图";
            this.columnWebPage.Width = 170;
            // 
            // columnWebParam
            // 
            this.columnWebParam.Text = "前端参数";
            this.columnWebParam.Width = 100;
            // 
            // columnMobileLabel
            // 
            this.columnMobileLabel.Text = "手持标签";
            this.columnMobileLabel.Width = 70;
            // 
            // columnMobilePage
            // 
            this.columnMobilePage.Text = "手持视图";
            this.columnMobilePage.Width = 170;
            // 
            // columnMobileParam
            // 
            this.columnMobileParam.Text = "手持参数";
            this.columnMobileParam.Width = 100;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加ToolStripMenuItem,
            this.修改ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.toolStripSeparator2,
            this.上移ToolStripMenuItem,
            this.下移ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(76, 120);
            // 
            // 添加ToolStripMenuItem
            // 
            this.添加ToolStripMenuItem.Name = "添加ToolStripMenuItem";
            this.添加ToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.添加ToolStripMenuItem.Text = "添加";
            this.添加ToolStripMenuItem.Click += new System.EventHandler(this.iAdd_Click);
            // 
            // 修改ToolStripMenuItem
            // 
            this.修改ToolStripMenuItem.Name = "修改ToolStripMenuItem";
            this.修改ToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.修改ToolStripMenuItem.Text = "修改";
            this.修改ToolStripMenuItem.Click += new System.EventHandler(this.iEdit_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.iRemove_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(72, 6);
            // 
            // 上移ToolStripMenuItem
            // 
            this.上移ToolStripMenuItem.Name = "上移ToolStripMenuItem";
            this.上移ToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.上移ToolStripMenuItem.Text = "上移";
            this.上移ToolStripMenuItem.Click += new System.EventHandler(this.iMoveUp_Click);
            // 
            // 下移ToolStripMenuItem
            // 
            this.下移ToolStripMenuItem.Name = "下移ToolStripMenuItem";
            this.下移ToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.下移ToolStripMenuItem.Text = "下移";
            this.下移ToolStripMenuItem.Click += new System.EventHandler(this.iMoveDown_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iAdd,
            this.iEdit,
            this.iRemove,
            this.toolStripSeparator1,
            this.iMoveUp,
            this.iMoveDown});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(770, 25);
            this.toolStrip1.TabIndex = 0;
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // iMoveUp
            // 
            this.iMoveUp.Image = global::City.CaseManager.Properties.Resources.Up;
            this.iMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iMoveUp.Name = "iMoveUp";
            this.iMoveUp.Size = new System.Drawing.Size(52, 22);
            this.iMoveUp.Text = "上移";
            this.iMoveUp.Click += new System.EventHandler(this.iMoveUp_Click);
            // 
            // iMoveDown
            // 
            this.iMoveDown.Image = global::City.CaseManager.Properties.Resources.Down;
            this.iMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iMoveDown.Name = "iMoveDown";
            this.iMoveDown.Size = new System.Drawing.Size(52, 22);
            this.iMoveDown.Text = "下移";
            this.iMoveDown.Click += new System.EventHandler(this.iMoveDown_Click);
            // 
            // FormFlowNodePages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 369);
            this.Controls.Add(this.listViewPages);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormFlowNodePages";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "流程节点辅助视图配置";
            this.Load += new System.EventHandler(this.FormFlowNodePages_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listViewPages;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton iAdd;
        private System.Windows.Forms.ToolStripButton iEdit;
        private System.Windows.Forms.ToolStripButton iRemove;
        private System.Windows.Forms.ColumnHeader columnIndex;
        private System.Windows.Forms.ColumnHeader columnWebLabel;
        private System.Windows.Forms.ColumnHeader columnWebPage;
        private System.Windows.Forms.ColumnHeader columnWebParam;
        private System.Windows.Forms.ColumnHeader columnMobileLabel;
        private System.Windows.Forms.ColumnHeader columnMobilePage;
        private System.Windows.Forms.ColumnHeader columnMobileParam;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton iMoveUp;
        private System.Windows.Forms.ToolStripButton iMoveDown;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 添加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 上移ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下移ToolStripMenuItem;
    }
}
