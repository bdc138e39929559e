/*
 * Runs a SQL query into a DataTable and shows its rows in a read-only grid dialog titled with the
 * row count. The query finishes under a wait cursor before the form is built, so a query error
 * reaches the caller and no window opens.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace City.CaseManager
{
	/// <summary>
	/// 报表视图预览窗口。
	/// </summary>
	public class FormReportViewPreview : Form
	{
		/// <summary>
		/// 执行视图的查询语句并显示其返回的记录；执行出错时异常交给调用者。
		/// </summary>
		/// <param name="owner">窗口的拥有者。</param>
		/// <param name="sql">不含子句的查询语句。</param>
		static public void ShowPreview(IWin32Window owner, string sql)
		{
			DataTable table = new DataTable();
			using (new WaitCursor())
			using (SqlDataAdapter adapter = new SqlDataAdapter(sql, Access.Connection))
			{
				adapter.Fill(table);
			}
			using (FormReportViewPreview form = new FormReportViewPreview(table))
				form.ShowDialog(owner);
		}

		public FormReportViewPreview(DataTable table)
		{
			InitializeComponent();
			dataGridView.DataSource = table;
			Text = string.Format("预览 - 共 {0} 条记录", table.Rows.Count);
		}

		#region Windows Form Designer generated code

		private DataGridView dataGridView;
		private Button iClose;

		private void InitializeComponent()
		{
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.iClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView.Location = new System.Drawing.Point(12, 12);
			this.dataGridView.Size = new System.Drawing.Size(776, 397);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.ReadOnly = true;
			this.dataGridView.TabIndex = 0;
			// 
			// iClose
			// 
			this.iClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.iClose.Location = new System.Drawing.Point(713, 415);
			this.iClose.Name = "iClose";
			this.iClose.Size = new System.Drawing.Size(75, 23);
			this.iClose.TabIndex = 1;
			this.iClose.Text = "关闭";
			this.iClose.UseVisualStyleBackColor = true;
			// 
			// FormReportViewPreview
			// 
			this.CancelButton = this.iClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.iClose);
			this.MinimizeBox = false;
			this.Name = "FormReportViewPreview";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "预览";
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
