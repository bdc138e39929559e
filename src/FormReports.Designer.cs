namespace City.CaseManager
{
	partial class FormReports
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listViewReports = new System.Windows.Forms.ListView();
			this.columnIndex = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnFilters = new System.Windows.Forms.ColumnHeader();
			this.columnViews = new System.Windows.Forms.ColumnHeader();
			this.columnExportTmpl = new System.Windows.Forms.ColumnHeader();
			this.columnWebTmpl = new System.Windows.Forms.ColumnHeader();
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
			// listViewReports
			// 
			this.listViewReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex,
            this.columnName,
            this.columnFilters,
            this.columnViews,
            this.columnExportTmpl,
            this.columnWebTmpl});
			this.listViewReports.ContextMenuStrip = this.contextMenuStrip1;
			this.listViewReports.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewReports.FullRowSelect = true;
			this.listViewReports.Location = new System.Drawing.Point(0, 25);
			this.listViewReports.Name = "listViewReports";
			this.listViewReports.Size = new System.Drawing.Size(684, 336);
			this.listViewReports.TabIndex = 0;
			this.listViewReports.UseCompatibleStateImageBehavior = false;
			this.listViewReports.View = System.Windows.Forms.View.Details;
			this.listViewReports.DoubleClick += new System.EventHandler(this.listViewReports_DoubleClick);
			// 
			// columnIndex
			// 
			this.columnIndex.Text = "#";
			this.columnIndex.Width = 30;
			// 
			// columnName
			// 
			this.columnName.Text = "方案名称";
			this.columnName.Width = 150;
			// 
			// columnFilters
			// 
			this.columnFilters.Text = "筛选条件";
			this.columnFilters.Width = 150;
			// 
			// columnViews
			// 
			this.columnViews.Text = "视图";
			this.columnViews.Width = 150;
			// 
			// columnExportTmpl
			// 
			this.columnExportTmpl.Text = "导出模板";
			this.columnExportTmpl.Width = 150;
			// 
			// columnWebTmpl
			// 
			this.columnWebTmpl.Text = "前端模板";
			this.columnWebTmpl.Width = 150;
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
			this.toolStrip1.Size = new System.Drawing.Size(684, 25);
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
			// FormReports
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 361);
			this.Controls.Add(this.listViewReports);
			this.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			this.Name = "FormReports";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "报表方案";
			this.contextMenuStrip1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ListView listViewReports;
		private System.Windows.Forms.ColumnHeader columnIndex;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnFilters;
		private System.Windows.Forms.ColumnHeader columnViews;
		private System.Windows.Forms.ColumnHeader columnExportTmpl;
		private System.Windows.Forms.ColumnHeader columnWebTmpl;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton iAdd;
		private System.Windows.Forms.ToolStripButton iEdit;
		private System.Windows.Forms.ToolStripButton iRemove;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem iMenuEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem iMenuAdd;
		private System.Windows.Forms.ToolStripMenuItem iMenuRemove;
	}
}
