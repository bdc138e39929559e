namespace City.CaseManager
{
    partial class FormEventFlows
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
            this.listViewEventFlows = new System.Windows.Forms.ListView();
            this.columnIndex = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnRoles = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.iAdd = new System.Windows.Forms.ToolStripButton();
            this.iRemove = new System.Windows.Forms.ToolStripButton();
            this.iEdit = new System.Windows.Forms.ToolStripButton();
            this.iEditNode = new System.Windows.Forms.ToolStripButton();
            this.iMoveUp = new System.Windows.Forms.ToolStripButton();
            this.iMoveDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewEventFlows
            // 
            this.listViewEventFlows.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex,
            this.columnName,
            this.columnRoles});
            this.listViewEventFlows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEventFlows.FullRowSelect = true;
            this.listViewEventFlows.Location = new System.Drawing.Point(0, 25);
            this.listViewEventFlows.Name = "listViewEventFlows";
            this.listViewEventFlows.Size = new System.Drawing.Size(557, 230);
            this.listViewEventFlows.TabIndex = 0;
            this.listViewEventFlows.UseCompatibleStateImageBehavior = false;
            this.listViewEventFlows.View = System.Windows.Forms.View.Details;
            this.listViewEventFlows.DoubleClick += new System.EventHandler(this.listViewEventFlows_DoubleClick);
            // 
            // columnIndex
            // 
            this.columnIndex.Text = "#";
            this.columnIndex.Width = 30;
            // 
            // columnName
            // 
            this.columnName.Text = "流程名称";
            this.columnName.Width = 100;
            // 
            // columnRoles
            // 
            this.columnRoles.Text = "受理权限";
            this.columnRoles.Width = 375;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iAdd,
            this.iRemove,
            this.iEdit,
            this.iEditNode,
            this.toolStripSeparator1,
            this.iMoveUp,
            this.iMoveDown});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(557, 25);
            this.toolStrip1.TabIndex = 6;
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
            // iRemove
            // 
            this.iRemove.Image = global::City.CaseManager.Properties.Resources.Cross;
            this.iRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iRemove.Name = "iRemove";
            this.iRemove.Size = new System.Drawing.Size(52, 22);
            this.iRemove.Text = "删除";
            this.iRemove.Click += new System.EventHandler(this.iRemove_Click);
            // 
            // iEdit
            // 
            this.iEdit.Image = global::City.CaseManager.Properties.Resources.Wrench;
            this.iEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iEdit.Name = "iEdit";
            this.iEdit.Size = new System.Drawing.Size(76, 22);
            this.iEdit.Text = "修改权限";
            this.iEdit.Click += new System.EventHandler(this.iEdit_Click);
            // 
            // iEditNode
            // 
            this.iEditNode.Image = global::City.CaseManager.Properties.Resources.Node;
            this.iEditNode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iEditNode.Name = "iEditNode";
            this.iEditNode.Size = new System.Drawing.Size(100, 22);
            this.iEditNode.Text = "修改节点配置";
            this.iEditNode.Click += new System.EventHandler(this.iEditNode_Click);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // FormEventFlows
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 255);
            this.Controls.Add(this.listViewEventFlows);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormEventFlows";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "事件受理流程与权限设置";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listViewEventFlows;
        private System.Windows.Forms.ColumnHeader columnIndex;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnRoles;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton iAdd;
        private System.Windows.Forms.ToolStripButton iRemove;
        private System.Windows.Forms.ToolStripButton iEdit;
        private System.Windows.Forms.ToolStripButton iEditNode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton iMoveUp;
        private System.Windows.Forms.ToolStripButton iMoveDown;
    }
}
