/*
 * Shows a modal dialog for adding or editing one view of a report: its name, its query expression,
 * and the list of clauses the expression uses. The static entry points build the form, which works
 * on a clone of the edited view or on a new view from the report. They return that working copy
 * only when the user clicks OK. While the user types, the needed clause names are worked out again
 * and the list is rebuilt; a single changed name is carried over as a rename. On OK the name is
 * checked, then `_viewIndex` decides whether the copy becomes the default view, is appended, or
 * replaces its old slot, and the views are sorted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace City.CaseManager
{
	/// <summary>
	/// 报表视图窗口。
	/// </summary>
	public class FormReportView : Form
	{
		#region static AddReportView(), EditReportView()

		/// <summary>
		/// 显示添加视图对话框。
		/// </summary>
		/// <param name="owner">窗口的拥有者。</param>
		/// <param name="report">作为视图所属报表的对象。</param>
		/// <returns>系统成功添加视图时返回所添加的视图对象。如果用户取消则返回 null。</returns>
		static public ReportView AddReportView(IWin32Window owner, Report report)
		{
			// The form is disposed when the using block ends, but `_view` is a plain object
			// reference, so returning it afterwards is fine.
			using (FormReportView form = new FormReportView(report, null))
			{
				if (form.ShowDialog(owner) != DialogResult.OK) return null;
				return form._view;
			}
		}

		/// <summary>
		/// 显示编辑视图对话框。
		/// </summary>
		/// <param name="owner">窗口的拥有者。</param>
		/// <param name="report">作为视图所属报表的对象。</param>
		/// <param name="view">待编辑的视图。</param>
		/// <returns>用户点击“确定”返回编辑后的视图对象。默认视图的编辑修改也会反映到视图对象上。如果用户取消则返回 null。</returns>
		static public ReportView EditReportView(IWin32Window owner, Report report, ReportView view)
		{
			using (FormReportView form = new FormReportView(report, view))
			{
				if (form.ShowDialog(owner) != DialogResult.OK) return null;
				return form._view;
			}
		}

		#endregion
		#region 设计器源码

		/// <summary>
		/// A value of -1 means the view is appended on OK, -2 means it replaces the report's
		/// default view, and 0 or more is the slot in `Views` that it overwrites.
		/// </summary>
		private int _viewIndex = -1;
		private ReportView _view = null;
		private Report _report;
		/// <summary>
		/// This stays null until the first `ReloadClauses` call, and the expression's TextChanged
		/// handler uses that to ignore changes made during construction.
		/// </summary>
		private string[] _neededClauses = null;

		/// <summary>
		/// 构造函数。
		/// </summary>
		/// <param name="report">作为视图所属报表的对象。</param>
		/// <param name="view">待编辑的视图。如果该参数为 null 则用于添加视图使用。</param>
		public FormReportView(Report report, ReportView view)
		{
			InitializeComponent();

			VistaUI.SetDoubleBuffered(listViewClauses);
			VistaUI.SetVistaTheme(listViewClauses);

			_report = report;

			if (view != null)
			{
				_viewIndex = _report.Views.IndexOf(view);
				// The default view is not in `Views`, so `IndexOf` gives -1; the -2 marker keeps
				// it from being appended as an ordinary view.
				if (_viewIndex == -1 && view == report.DefaultView) _viewIndex = -2;
				// Edits go to a clone, so cancelling leaves the report's own view unchanged.
				_view = view.Clone();
			}
			else
			{
				_view = _report.CreateView();
			}
			// The default view's name is reserved and cannot be changed here.
			if (_view.Name == Report.DefaultViewName)
			{
				textBoxName.ReadOnly = true;
				labelDefaultView.Visible = true;
			}

			// Setting the text here raises TextChanged, but `_neededClauses` is still null, so the
			// handler returns before `ReloadClauses` has built the list.
			LoadView();
			ReloadClauses(false);
		}

		private void LoadView()
		{
			textBoxName.Text = _view.Name;
			richTextBoxExpress.Text = _view.Express;
		}

		private bool SaveView()
		{
			errorProvider.Clear();

			_view.Name = textBoxName.Text.Trim();
			_view.Express = richTextBoxExpress.Text.Trim();

			if (string.IsNullOrEmpty(_view.Name))
			{
				SetControlError(textBoxName, "必须填写。");
				return false;
			}
			// The reserved name is rejected for added views and for listed views; only the default
			// view itself (-2) may keep it.
			if (_viewIndex > -2 && _view.Name == Report.DefaultViewName)
			{
				SetControlError(textBoxName, "不可使用系统保留名称。");
				return false;
			}

			foreach (ReportView i in _report.Views)
			{
				// The view's own slot is skipped, so an edited view that keeps its name is not
				// reported as a duplicate. When adding (-1) or editing the default view (-2),
				// every listed view is compared.
				if (_viewIndex >= 0 && _report.Views.IndexOf(i) == _viewIndex)
				{
					continue;
				}

				if (string.Compare(i.Name, _view.Name) == 0)
				{
					SetControlError(textBoxName, "名称与现有视图重复。");
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 在指定控件上显示错误图标并提示错误文本。
		/// </summary>
		/// <param name="control">指定控件。</param>
		/// <param name="errorText">错误提示文本。</param>
		private void SetControlError(Control control, string errorText)
		{
			errorProvider.SetError(control, errorText);
			errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
		}

		/// <summary>
		/// 按视图表达式的需要整理子句列表。
		/// </summary>
		/// <param name="removeExtra">是否同时删除表达式没有用到的子句。</param>
		private void ReloadClauses(bool removeExtra = false)
		{
			// `ArrangeClauses` returns the clause names the expression needs, in order, and with
			// true it also drops clauses the expression does not use.
			_neededClauses = _view.ArrangeClauses(removeExtra);

			listViewClauses.BeginUpdate();
			listViewClauses.Items.Clear();

			// Needed clauses are listed first and numbered 1, 2, …; the Tag holds the clause
			// object so that Edit can find it.
			foreach (string i in _neededClauses)
			{
				ReportViewClause c = _view.GetClause(i);

				ListViewItem item = listViewClauses.Items.Add((listViewClauses.Items.Count + 1).ToString());
				item.SubItems.Add(c.Name);

				if (c.IsEmpty())
				{
					item.SubItems.Add("-");
					item.SubItems.Add("-");
					item.SubItems.Add("-");
				}
				else
				{
					item.SubItems.Add(c.FilterName);
					item.SubItems.Add(c.ParamIndex.ToString());
					item.SubItems.Add(c.Express);
				}

				item.Tag = c;
			}

			// Clauses that the view holds but the expression does not use are listed after the
			// needed ones, in gray, and are kept unless "remove extra" is clicked.
			foreach (ReportViewClause i in _view.Clauses)
			{
				bool skip = false;
				foreach (string j in _neededClauses)
				{
					if (string.Compare(j, i.Name) == 0)
					{
						skip = true;
						break;
					}
				}

				if (skip) continue;

				ListViewItem item = listViewClauses.Items.Add((listViewClauses.Items.Count + 1).ToString());
				item.ForeColor = Color.FromKnownColor(KnownColor.LightSlateGray);
				item.SubItems.Add(i.Name);
				if (i.IsEmpty())
				{
					item.SubItems.Add("-");
					item.SubItems.Add("-");
					item.SubItems.Add("-");
				}
				else
				{
					item.SubItems.Add(i.FilterName);
					item.SubItems.Add(i.ParamIndex.ToString());
					item.SubItems.Add(i.Express);
				}

				item.Tag = i;
			}

			listViewClauses.EndUpdate();
		}

		private void richTextBoxExpress_TextChanged(object sender, EventArgs e)
		{
			if (_neededClauses == null) return;
			_view.Express = richTextBoxExpress.Text.Trim();
			string[] clauses = _view.NeededClauses;

			// If the number of needed clauses has changed, the list is simply rebuilt and no
			// rename is attempted.
			if (clauses.Length != _neededClauses.Length)
			{
				ReloadClauses();
				return;
			}

			int renames = 0;
			for (int i = 0; i < clauses.Length; i++)
			{
				if (clauses[i] != _neededClauses[i]) renames++;
			}

			if (renames == 0) return;

			// Exactly one differing position is taken as a rename. For example, if the old list is
			// [A, B] and the new one is [A, C], clause B is renamed to C and keeps its settings.
			// Two or more differences only trigger a rebuild.
			if (renames == 1)
			{
				for (int i = 0; i < clauses.Length; i++)
				{
					if (clauses[i] != _neededClauses[i])
					{
						string oldName = _neededClauses[i];
						string newName = clauses[i];
						_view.RenameClause(oldName, newName);
					}
				}
			}

			ReloadClauses();
		}

		private void iCheck_Click(object sender, EventArgs e)
		{
			// With an empty expression, nothing is checked. Otherwise `CheckSql` reports errors by
			// throwing, and the message of that exception is shown.
			if (string.IsNullOrEmpty(_view.PureExpress)) return;

			try
			{
				Access.CheckSql(_view.PureExpress);
				MessageBox.Show(this, "√ 没有语法错误。\n   但未检查表或字段是否存在，请使用预览功能检查。", "语法检查");
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "存在语法错误：\n\n" + ex.Message, "语法检查");
			}
		}

		private void iPreview_Click(object sender, EventArgs e)
		{
			try
			{
				FormReportViewPreview.ShowPreview(this, _view.PureExpress);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "预览时发生错误：\n\n" + ex.Message, "预览");
			}
		}

		private void iEditClause_Click(object sender, EventArgs e)
		{
			if (listViewClauses.FocusedItem == null) return;

			// The list is rebuilt only if the clause dialog reports a change.
			if (!FormReportViewClause.EditClause(this, _report, _view, listViewClauses.FocusedItem.Tag as ReportViewClause)) return;
			ReloadClauses();
		}

		private void iOK_Click(object sender, EventArgs e)
		{
			// If validation fails, the dialog stays open with the error icon showing.
			if (!SaveView()) return;

			if (_viewIndex == -2)
			{
				_report.DefaultView = _view;
			}
			else if (_viewIndex == -1)
			{
				_report.Views.Add(_view);
			}
			else
			{
				_report.Views[_viewIndex] = _view;
			}
			_report.SortViews();

			// Setting `DialogResult` closes the modal dialog, and the static callers then return
			// `_view`.
			DialogResult = DialogResult.OK;
		}

		private void listViewClauses_DoubleClick(object sender, EventArgs e)
		{
			iEditClause_Click(sender, e);
		}

		private void richTextBoxExpress_Enter(Object sender, EventArgs e)
		{
			// While the expression box has focus, clearing `AcceptButton` lets Enter insert a new
			// line instead of pressing OK; `Leave` restores it.
			this.AcceptButton = null;
		}

		private void richTextBoxExpress_Leave(Object sender, EventArgs e)
		{
			this.AcceptButton = iOK;
		}

		private void iRemoveClauseExtra_Click(object sender, EventArgs e)
		{
			ReloadClauses(true);
		}

		#region Windows Form Designer generated code

		private System.Windows.Forms.RichTextBox richTextBoxExpress;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Button iCheck;
		private System.Windows.Forms.Button iPreview;
		private Button iCancel;
		private Button iOK;
		private Label label2;
		private Button iEditClause;
		private ListView listViewClauses;
		private ColumnHeader columnClauseIndex;
		private ColumnHeader columnClauseName;
		private ColumnHeader columnClauseFilter;
		private ColumnHeader columnClauseFilterParamIndex;
		private ColumnHeader columnClauseExpress;
		private ErrorProvider errorProvider;
		private Label label1;
		private TextBox textBoxName;
		private Panel panel1;
		private Button iRemoveClauseExtra;
		private Label labelDefaultView;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.richTextBoxExpress = new System.Windows.Forms.RichTextBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.iPreview = new System.Windows.Forms.Button();
			this.iCheck = new System.Windows.Forms.Button();
			this.iCancel = new System.Windows.Forms.Button();
			this.iOK = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.iRemoveClauseExtra = new System.Windows.Forms.Button();
			this.iEditClause = new System.Windows.Forms.Button();
			this.listViewClauses = new System.Windows.Forms.ListView();
			this.columnClauseIndex = new System.Windows.Forms.ColumnHeader();
			this.columnClauseName = new System.Windows.Forms.ColumnHeader();
			this.columnClauseFilter = new System.Windows.Forms.ColumnHeader();
			this.columnClauseFilterParamIndex = new System.Windows.Forms.ColumnHeader();
			this.columnClauseExpress = new System.Windows.Forms.ColumnHeader();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.labelDefaultView = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(0, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "视图名称：";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(71, 0);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(186, 21);
			this.textBoxName.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.richTextBoxExpress);
			this.panel1.Location = new System.Drawing.Point(0, 28);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(841, 191);
			this.panel1.TabIndex = 2;
			// 
			// richTextBoxExpress
			// 
			this.richTextBoxExpress.AcceptsTab = true;
			this.richTextBoxExpress.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBoxExpress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBoxExpress.Location = new System.Drawing.Point(0, 0);
			this.richTextBoxExpress.Name = "richTextBoxExpress";
			this.richTextBoxExpress.Size = new System.Drawing.Size(839, 189);
			this.richTextBoxExpress.TabIndex = 0;
			this.richTextBoxExpress.Text = "";
			this.richTextBoxExpress.WordWrap = false;
			this.richTextBoxExpress.TextChanged += new System.EventHandler(this.richTextBoxExpress_TextChanged);
			this.richTextBoxExpress.Enter += new System.EventHandler(this.richTextBoxExpress_Enter);
			this.richTextBoxExpress.Leave += new System.EventHandler(this.richTextBoxExpress_Leave);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(14, 12);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.labelDefaultView);
			this.splitContainer1.Panel1.Controls.Add(this.iPreview);
			this.splitContainer1.Panel1.Controls.Add(this.iCheck);
			this.splitContainer1.Panel1.Controls.Add(this.panel1);
			this.splitContainer1.Panel1.Controls.Add(this.textBoxName);
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.iCancel);
			this.splitContainer1.Panel2.Controls.Add(this.iOK);
			this.splitContainer1.Panel2.Controls.Add(this.label2);
			this.splitContainer1.Panel2.Controls.Add(this.iRemoveClauseExtra);
			this.splitContainer1.Panel2.Controls.Add(this.iEditClause);
			this.splitContainer1.Panel2.Controls.Add(this.listViewClauses);
			this.splitContainer1.Size = new System.Drawing.Size(841, 433);
			this.splitContainer1.SplitterDistance = 220;
			this.splitContainer1.SplitterWidth = 8;
			this.splitContainer1.TabIndex = 3;
			// 
			// iPreview
			// 
			this.iPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iPreview.Location = new System.Drawing.Point(766, -1);
			this.iPreview.Name = "iPreview";
			this.iPreview.Size = new System.Drawing.Size(75, 23);
			this.iPreview.TabIndex = 2;
			this.iPreview.Text = "预览";
			this.iPreview.UseVisualStyleBackColor = true;
			this.iPreview.Click += new System.EventHandler(this.iPreview_Click);
			// 
			// iCheck
			// 
			this.iCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iCheck.Location = new System.Drawing.Point(685, -1);
			this.iCheck.Name = "iCheck";
			this.iCheck.Size = new System.Drawing.Size(75, 23);
			this.iCheck.TabIndex = 1;
			this.iCheck.Text = "检查语法";
			this.iCheck.UseVisualStyleBackColor = true;
			this.iCheck.Click += new System.EventHandler(this.iCheck_Click);
			// 
			// iCancel
			// 
			this.iCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.iCancel.Location = new System.Drawing.Point(766, 182);
			this.iCancel.Name = "iCancel";
			this.iCancel.Size = new System.Drawing.Size(75, 23);
			this.iCancel.TabIndex = 4;
			this.iCancel.Text = "取消";
			this.iCancel.UseVisualStyleBackColor = true;
			// 
			// iOK
			// 
			this.iOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iOK.Location = new System.Drawing.Point(685, 182);
			this.iOK.Name = "iOK";
			this.iOK.Size = new System.Drawing.Size(75, 23);
			this.iOK.TabIndex = 3;
			this.iOK.Text = "确定";
			this.iOK.UseVisualStyleBackColor = true;
			this.iOK.Click += new System.EventHandler(this.iOK_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(-2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "子句列表：";
			// 
			// iRemoveClauseExtra
			// 
			this.iRemoveClauseExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.iRemoveClauseExtra.Location = new System.Drawing.Point(81, 182);
			this.iRemoveClauseExtra.Name = "iRemoveClauseExtra";
			this.iRemoveClauseExtra.Size = new System.Drawing.Size(130, 23);
			this.iRemoveClauseExtra.TabIndex = 2;
			this.iRemoveClauseExtra.Text = "清除未使用的子句";
			this.iRemoveClauseExtra.UseVisualStyleBackColor = true;
			this.iRemoveClauseExtra.Click += new System.EventHandler(this.iRemoveClauseExtra_Click);
			// 
			// iEditClause
			// 
			this.iEditClause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.iEditClause.Location = new System.Drawing.Point(0, 182);
			this.iEditClause.Name = "iEditClause";
			this.iEditClause.Size = new System.Drawing.Size(75, 23);
			this.iEditClause.TabIndex = 2;
			this.iEditClause.Text = "修改子句";
			this.iEditClause.UseVisualStyleBackColor = true;
			this.iEditClause.Click += new System.EventHandler(this.iEditClause_Click);
			// 
			// listViewClauses
			// 
			this.listViewClauses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewClauses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnClauseIndex,
            this.columnClauseName,
            this.columnClauseFilter,
            this.columnClauseFilterParamIndex,
            this.columnClauseExpress});
			this.listViewClauses.FullRowSelect = true;
			this.listViewClauses.Location = new System.Drawing.Point(0, 15);
			this.listViewClauses.Name = "listViewClauses";
			this.listViewClauses.Size = new System.Drawing.Size(841, 161);
			this.listViewClauses.TabIndex = 1;
			this.listViewClauses.UseCompatibleStateImageBehavior = false;
			this.listViewClauses.View = System.Windows.Forms.View.Details;
			this.listViewClauses.DoubleClick += new System.EventHandler(this.listViewClauses_DoubleClick);
			// 
			// columnClauseIndex
			// 
			this.columnClauseIndex.Text = "#";
			this.columnClauseIndex.Width = 30;
			// 
			// columnClauseName
			// 
			this.columnClauseName.Text = "名称";
			this.columnClauseName.Width = 113;
			// 
			// columnClauseFilter
			// 
			this.columnClauseFilter.Text = "绑定条件";
			this.columnClauseFilter.Width = 96;
			// 
			// columnClauseFilterParamIndex
			// 
			this.columnClauseFilterParamIndex.Text = "参数";
			this.columnClauseFilterParamIndex.Width = 43;
			// 
			// columnClauseExpress
			// 
			this.columnClauseExpress.Text = "表达式";
			this.columnClauseExpress.Width = 537;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// labelDefaultView
			// 
			this.labelDefaultView.AutoSize = true;
			this.labelDefaultView.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelDefaultView.Location = new System.Drawing.Point(263, 3);
			this.labelDefaultView.Name = "labelDefaultView";
			this.labelDefaultView.Size = new System.Drawing.Size(245, 12);
			this.labelDefaultView.TabIndex = 3;
			this.labelDefaultView.Text = "（模板中仅需要属性视图返回的第一条记录）";
			this.labelDefaultView.Visible = false;
			// 
			// FormReportView
			// 
			this.AcceptButton = this.iOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.iCancel;
			this.ClientSize = new System.Drawing.Size(867, 457);
			this.Controls.Add(this.splitContainer1);
			this.DoubleBuffered = true;
			this.Name = "FormReportView";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "查询语句设计";
			this.panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
