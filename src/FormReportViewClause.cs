/*
 * Edits one report view clause in a modal dialog. EditClause builds the form, and the constructor
 * copies the clause's name, bound filter, parameter index and expression into the controls.
 * iOK_Click writes the edited values back into the same clause object. Cancel leaves the clause
 * untouched because nothing is written until the OK handler runs.
 */
using System;
using System.Windows.Forms;

namespace City.CaseManager
{
	/// <summary>
	/// 报表视图子句窗口。
	/// </summary>
	public class FormReportViewClause : Form
	{
		/// <summary>
		/// 显示编辑子句对话框，确定时直接修改子句对象。
		/// </summary>
		/// <param name="owner">窗口的拥有者。</param>
		/// <param name="report">视图所属的报表，提供可绑定的条件。</param>
		/// <param name="view">子句所属的视图。</param>
		/// <param name="clause">待编辑的子句。</param>
		/// <returns>用户点击“确定”返回 true。</returns>
		static public bool EditClause(IWin32Window owner, Report report, ReportView view, ReportViewClause clause)
		{
			// The using block disposes the form after the modal loop returns, whichever button
			// closed it.
			using (FormReportViewClause form = new FormReportViewClause(report, view, clause))
				return form.ShowDialog(owner) == DialogResult.OK;
		}

		private const string NoFilter = "(不绑定条件)";
		private ReportViewClause _clause;

		public FormReportViewClause(Report report, ReportView view, ReportViewClause clause)
		{
			InitializeComponent();

			_clause = clause;
			textBoxName.Text = clause.Name;
			Text = string.Format("子句设计 - {0}", view.Name);

			// The placeholder is added and selected first, so a clause whose filter name matches
			// no report filter shows as unbound.
			comboBoxFilter.Items.Add(NoFilter);
			comboBoxFilter.SelectedIndex = 0;
			foreach (ReportFilter f in report.Filters)
			{
				comboBoxFilter.Items.Add(f);
				// A later match replaces the placeholder selection; if several filters share the
				// name, the last one wins.
				if (Utilties.CompareString(f.Name, clause.FilterName) == 0)
					comboBoxFilter.SelectedItem = f;
			}
			// Clamps the stored index into the spinner's range, 0 to 99 as designed, because an
			// out-of-range Value throws; 150 becomes 99 and -3 becomes 0.
			numericParamIndex.Value = Math.Max(numericParamIndex.Minimum, Math.Min(numericParamIndex.Maximum, clause.ParamIndex));
			textBoxExpress.Text = clause.Express;
		}

		private void iOK_Click(object sender, EventArgs e)
		{
			ReportFilter filter = comboBoxFilter.SelectedItem as ReportFilter;
			// The placeholder is a string, so the cast yields null and the clause gets an empty
			// filter name.
			_clause.FilterName = filter == null ? "" : filter.Name;
			_clause.ParamIndex = (int)numericParamIndex.Value;
			_clause.Express = textBoxExpress.Text.Trim();
			DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code

		private Label label1;
		private TextBox textBoxName;
		private Label label2;
		private ComboBox comboBoxFilter;
		private Label label3;
		private NumericUpDown numericParamIndex;
		private Label label4;
		private TextBox textBoxExpress;
		private Button iOK;
		private Button iCancel;

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxFilter = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numericParamIndex = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxExpress = new System.Windows.Forms.TextBox();
			this.iOK = new System.Windows.Forms.Button();
			this.iCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericParamIndex)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "子句名称：";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(83, 12);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.ReadOnly = true;
			this.textBoxName.Size = new System.Drawing.Size(200, 21);
			this.textBoxName.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "绑定条件：";
			// 
			// comboBoxFilter
			// 
			this.comboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFilter.Location = new System.Drawing.Point(83, 39);
			this.comboBoxFilter.Name = "comboBoxFilter";
			this.comboBoxFilter.Size = new System.Drawing.Size(200, 20);
			this.comboBoxFilter.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(300, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "参数序号：";
			// 
			// numericParamIndex
			// 
			this.numericParamIndex.Location = new System.Drawing.Point(371, 39);
			this.numericParamIndex.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.numericParamIndex.Name = "numericParamIndex";
			this.numericParamIndex.Size = new System.Drawing.Size(60, 21);
			this.numericParamIndex.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 69);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "表达式：";
			// 
			// textBoxExpress
			// 
			this.textBoxExpress.AcceptsReturn = true;
			this.textBoxExpress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxExpress.Location = new System.Drawing.Point(14, 84);
			this.textBoxExpress.Multiline = true;
			this.textBoxExpress.Name = "textBoxExpress";
			this.textBoxExpress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxExpress.Size = new System.Drawing.Size(496, 120);
			this.textBoxExpress.TabIndex = 7;
			// 
			// iOK
			// 
			this.iOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iOK.Location = new System.Drawing.Point(354, 214);
			this.iOK.Name = "iOK";
			this.iOK.Size = new System.Drawing.Size(75, 23);
			this.iOK.TabIndex = 8;
			this.iOK.Text = "确定";
			this.iOK.UseVisualStyleBackColor = true;
			this.iOK.Click += new System.EventHandler(this.iOK_Click);
			// 
			// iCancel
			// 
			this.iCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.iCancel.Location = new System.Drawing.Point(435, 214);
			this.iCancel.Name = "iCancel";
			this.iCancel.Size = new System.Drawing.Size(75, 23);
			this.iCancel.TabIndex = 9;
			this.iCancel.Text = "取消";
			this.iCancel.UseVisualStyleBackColor = true;
			// 
			// FormReportViewClause
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.iCancel;
			this.ClientSize = new System.Drawing.Size(524, 249);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBoxFilter);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericParamIndex);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.textBoxExpress);
			this.Controls.Add(this.iOK);
			this.Controls.Add(this.iCancel);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 220);
			this.Name = "FormReportViewClause";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "子句设计";
			((System.ComponentModel.ISupportInitialize)(this.numericParamIndex)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
