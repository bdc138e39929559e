/*
 * Runs a modal dialog that creates or edits one report: its name, group, two template paths, a
 * list of filters and a list of views. The static AddReport and EditReport open the form with a
 * report id. The constructor loads that report through Access, or starts a new one when the id is
 * not positive, and then fills the controls. The filter and view buttons open FormReportFilter or
 * FormReportView with the shared _report, then rebuild the matching list from _report. This form
 * writes to Access only in iOK_Click, after SaveReport has copied the text boxes back into _report
 * and validated them.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace City.CaseManager
{
    public class FormReport : Form
    {
        private Label label1;
        private TextBox textBoxName;
        private Label label2;
        private ComboBox comboBoxGroup;
        private Label label3;
        private Label label4;
        private ListView listViewFilters;
        private TextBox textBoxExportTmpl;
        private TextBox textBoxWebTmpl;
        private SplitContainer splitContainer1;
        private ListView listViewViews;
        private Label label6;
        private Label label7;
        private Button iAddView;
        private Button iEditView;
        private Button iAddFilter;
        private Button iOK;
        private Button iCancel;
        private ColumnHeader columnViewIndex;
        private ColumnHeader columnViewName;
        private ColumnHeader columnViewExpress;
        private ColumnHeader columnConditionIndex;
        private ColumnHeader columnConditionName;
        private ColumnHeader columnConditionAlias;
        private ColumnHeader columnConditionShape;
        private ColumnHeader columnConditionUnit;
        private ColumnHeader columnConditionSpan;
        private ColumnHeader columnConditionConfig;
        private ColumnHeader columnConditionPreset;
        private Button iRemoveFilter;
        private Button iEditFilter;
        private Button iRemoveView;
        private ErrorProvider errorProvider;

        /// <summary>
        /// Returns the new report's ID when the user saves, otherwise 0. The ID is read from the
        /// Report that iOK_Click received from Access.AddReport, and it is read before the using
        /// block disposes the form.
        /// </summary>
        public static int AddReport(IWin32Window owner)
        {
            using (var form = new FormReport(0))
                return form.ShowDialog(owner) == DialogResult.OK ? form._report.ID : 0;
        }

        /// <summary>
        /// Returns true only when the dialog closed with OK, which only iOK_Click sets after a
        /// successful save.
        /// </summary>
        public static bool EditReport(IWin32Window owner, int reportId)
        {
            using (var form = new FormReport(reportId))
                return form.ShowDialog(owner) == DialogResult.OK ? true : false;
        }

        /// <summary>
        /// Working copy that all controls and child dialogs edit. iOK_Click treats an ID greater
        /// than 0 as an existing report to update, and any other ID as a new one to add.
        /// </summary>
        private Report _report = new Report();
        /// <summary>
        /// Set by SetControlError and cleared at the start of each SaveReport, so a single save
        /// attempt can collect several control errors.
        /// </summary>
        private bool _hasError = false;
        private IContainer components = null;

        public FormReport(int reportId)
        {
            InitializeComponent();

            VistaUI.SetDoubleBuffered(listViewFilters);
            VistaUI.SetVistaTheme(listViewFilters);
            VistaUI.SetDoubleBuffered(listViewViews);
            VistaUI.SetVistaTheme(listViewViews);

            // An id of 0 or less keeps the fresh Report from the field initializer. A positive id
            // whose lookup returns null throws, so the dialog is never shown.
            if (reportId > 0)
            {
                _report = Access.GetReport(reportId);
                if (_report == null) throw new Exception("该报表不存在。");
            }

            // Runs after the lookup so the controls show the stored values, or the new report's
            // defaults.
            LoadReport();
        }

        private void LoadReport()
        {
            textBoxName.Text = _report.Name;
            comboBoxGroup.Text = _report.Group;
            textBoxExportTmpl.Text = _report.ExportTmpl;
            textBoxWebTmpl.Text = _report.WebTmpl;

            ReloadFilters();
            ReloadViews();
        }

        /// <summary>
        /// Copies the trimmed values into _report before validating, so _report holds them even
        /// when this returns false. For example, a name of "   " trims to "", the name box is
        /// flagged, and the method returns false.
        /// </summary>
        private bool SaveReport()
        {
            _hasError = false;
            errorProvider.Clear();

            _report.Name = textBoxName.Text.Trim();
            _report.Group = comboBoxGroup.Text.Trim();
            _report.ExportTmpl = textBoxExportTmpl.Text.Trim();
            _report.WebTmpl = textBoxWebTmpl.Text.Trim();

            if (string.IsNullOrEmpty(_report.Name)) SetControlError(textBoxName, "必须填写名称。");

            return !_hasError;
        }

        /// <summary>
        /// Shows the icon to the left of the control and raises _hasError. Errors stay visible
        /// until the next SaveReport clears them.
        /// </summary>
        private void SetControlError(Control control, string errorText)
        {
            errorProvider.SetError(control, errorText);
            errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
            _hasError = true;
        }

        /// <summary>
        /// With no name given, it reselects the filter that had focus before the rebuild. Rows are
        /// matched by Name, so every filter with that name gets selected.
        /// </summary>
        private void ReloadFilters(string seletcedFilter = null)
        {
            if (string.IsNullOrEmpty(seletcedFilter) && listViewFilters.FocusedItem != null)
                seletcedFilter = (listViewFilters.FocusedItem.Tag as ReportFilter).Name;

            listViewFilters.BeginUpdate();
            listViewFilters.Items.Clear();
            foreach (var filter in _report.Filters)
            {
                // The index column is 1-based: Count is read before the row is added, so the first
                // row shows "1".
                var item = listViewFilters.Items.Add((listViewFilters.Items.Count + 1).ToString());
                item.SubItems.Add(filter.Name);
                item.SubItems.Add(filter.Alias);
                item.SubItems.Add(filter.Shape);
                item.SubItems.Add(filter.Unit);
                item.SubItems.Add(filter.Span.ToString());
                item.SubItems.Add(filter.Config);
                item.SubItems.Add(filter.Preset);
                item.Tag = filter;
                if (filter.Name == seletcedFilter)
                {
                    item.Selected = true;
                    item.Focused = true;
                }
            }
            listViewFilters.EndUpdate();
        }

        /// <summary>
        /// Rebuilds the view list from a copy of _report.Views with DefaultView placed first. The
        /// default view therefore shows as row 1 but is never added to _report.Views.
        /// </summary>
        private void ReloadViews(string seletcedView = null)
        {
            if (string.IsNullOrEmpty(seletcedView) && listViewViews.FocusedItem != null)
                seletcedView = (listViewViews.FocusedItem.Tag as ReportView).Name;

            listViewViews.BeginUpdate();
            listViewViews.Items.Clear();

            var views = new List<ReportView>(_report.Views);
            views.Insert(0, _report.DefaultView);
            foreach (var view in views)
            {
                var item = listViewViews.Items.Add((listViewViews.Items.Count + 1).ToString());
                // Must be false, or the per-subitem ForeColor set below would be ignored.
                item.UseItemStyleForSubItems = false;
                // Grey marks the default view's name. An empty expression is shown as grey
                // placeholder text instead of a blank cell.
                if (view.Name == Report.DefaultViewName)
                    item.SubItems.Add(view.Name).ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                else
                    item.SubItems.Add(view.Name);

                if (string.IsNullOrEmpty(view.Express))
                    item.SubItems.Add("(未配置)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                else
                    item.SubItems.Add(view.Express);

                item.Tag = view;

                if (view.Name == seletcedView)
                {
                    item.Selected = true;
                    item.Focused = true;
                }
            }

            listViewViews.EndUpdate();
        }

        private void iAddFilter_Click(object sender, EventArgs e)
        {
            // A null return means the dialog was cancelled. Otherwise the new filter's name is
            // used to select it after the reload.
            var newFilter = FormReportFilter.AddReportFilter(this, _report);
            if (newFilter == null) return;

            ReloadFilters(newFilter.Name);
        }

        private void iEditFilter_Click(object sender, EventArgs e)
        {
            // Acts on the focused row, not the whole selection. Double-clicking a row also lands
            // here.
            if (listViewFilters.FocusedItem == null) return;

            var filter = listViewFilters.FocusedItem.Tag as ReportFilter;
            var newFilter = FormReportFilter.EditReportFilter(this, _report, filter);
            if (newFilter == null) return;

            ReloadFilters(newFilter.Name);
        }

        private void iRemoveFilter_Click(object sender, EventArgs e)
        {
            if (listViewFilters.SelectedItems.Count < 1) return;
            if (MessageBox.Show(this, string.Format("是否删除选择的 {0} 项过滤条件？",
                                                    listViewFilters.SelectedItems.Count),
                                "确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Removes every selected filter. The count shown in the confirmation is the number of
            // selected rows.
            foreach (ListViewItem item in listViewFilters.SelectedItems)
            {
                var filter = item.Tag as ReportFilter;
                _report.Filters.Remove(filter);
            }
            ReloadFilters();
        }

        private void listViewFilters_DoubleClick(object sender, EventArgs e)
        {
            iEditFilter_Click(sender, e);
        }

        private void iAddView_Click(object sender, EventArgs e)
        {
            var newView = FormReportView.AddReportView(this, _report);
            if (newView == null) return;

            ReloadViews(newView.Name);
        }

        private void iEditView_Click(object sender, EventArgs e)
        {
            if (listViewViews.FocusedItem == null) return;

            var view = listViewViews.FocusedItem.Tag as ReportView;
            var newView = FormReportView.EditReportView(this, _report, view);
            if (newView == null) return;

            ReloadViews(newView.Name);
        }

        private void iRemoveView_Click(object sender, EventArgs e)
        {
            if (listViewViews.SelectedItems.Count < 1) return;

            // Rows whose view is not in _report.Views, such as the default view row, are
            // deselected and skipped, so that view cannot be deleted. If only such rows were
            // selected, the method returns without asking, and the count in the prompt leaves them
            // out.
            var views = new List<ListViewItem>();
            foreach (ListViewItem item in listViewViews.SelectedItems)
            {
                if (!_report.Views.Contains(item.Tag as ReportView))
                {
                    item.Selected = false;
                    item.Focused = false;
                }
                else
                {
                    views.Add(item);
                }
            }
            if (views.Count < 1) return;

            if (MessageBox.Show(this, string.Format("是否删除选择的 {0} 个视图？",
                                                    views.Count),
                                "确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            foreach (var item in views)
            {
                var view = item.Tag as ReportView;
                _report.Views.Remove(view);
            }

            ReloadViews();
        }

        private void iOK_Click(object sender, EventArgs e)
        {
            // A failed validation leaves the dialog open with the error icons showing.
            if (!SaveReport()) return;

            if (_report.ID > 0)
            {
                Access.UpdateReport(_report);
            }
            else
            {
                // The object Access returns replaces _report, so AddReport reads the ID from it.
                _report = Access.AddReport(_report);
            }

            // Setting DialogResult closes the modal form and ends ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private void listViewViews_DoubleClick(object sender, EventArgs e)
        {
            iEditView_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider, so disposing it releases the provider too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            label1 = new Label();
            textBoxName = new TextBox();
            label2 = new Label();
            comboBoxGroup = new ComboBox();
            label3 = new Label();
            label4 = new Label();
            listViewFilters = new ListView();
            columnConditionIndex = new ColumnHeader();
            columnConditionName = new ColumnHeader();
            columnConditionAlias = new ColumnHeader();
            columnConditionShape = new ColumnHeader();
            columnConditionUnit = new ColumnHeader();
            columnConditionSpan = new ColumnHeader();
            columnConditionConfig = new ColumnHeader();
            columnConditionPreset = new ColumnHeader();
            textBoxExportTmpl = new TextBox();
            textBoxWebTmpl = new TextBox();
            splitContainer1 = new SplitContainer();
            label7 = new Label();
            iRemoveFilter = new Button();
            iEditFilter = new Button();
            iAddFilter = new Button();
            listViewViews = new ListView();
            columnViewIndex = new ColumnHeader();
            columnViewName = new ColumnHeader();
            columnViewExpress = new ColumnHeader();
            iOK = new Button();
            iCancel = new Button();
            label6 = new Label();
            iRemoveView = new Button();
            iEditView = new Button();
            iAddView = new Button();
            errorProvider = new ErrorProvider(components);
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(65, 12);
            label1.TabIndex = 0;
            label1.Text = "方案名称：";
            //
            // textBoxName
            //
            textBoxName.Location = new Point(83, 12);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new Size(184, 21);
            textBoxName.TabIndex = 1;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point(12, 42);
            label2.Name = "label2";
            label2.Size = new Size(65, 12);
            label2.TabIndex = 2;
            label2.Text = "方案分组：";
            //
            // comboBoxGroup
            //
            comboBoxGroup.FormattingEnabled = true;
            comboBoxGroup.Location = new Point(83, 39);
            comboBoxGroup.Name = "comboBoxGroup";
            comboBoxGroup.Size = new Size(184, 20);
            comboBoxGroup.TabIndex = 3;
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(284, 15);
            label3.Name = "label3";
            label3.Size = new Size(83, 12);
            label3.TabIndex = 4;
            label3.Text = "Office 模板：";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new Point(302, 42);
            label4.Name = "label4";
            label4.Size = new Size(65, 12);
            label4.TabIndex = 6;
            label4.Text = "Web 页面：";
            //
            // listViewFilters
            //
            listViewFilters.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listViewFilters.Columns.AddRange(new[]
                {
                    columnConditionIndex, columnConditionName, columnConditionAlias, columnConditionShape,
                    columnConditionUnit, columnConditionSpan, columnConditionConfig, columnConditionPreset
                });
            listViewFilters.FullRowSelect = true;
            listViewFilters.Location = new Point(0, 15);
            listViewFilters.Name = "listViewFilters";
            listViewFilters.Size = new Size(734, 142);
            listViewFilters.TabIndex = 0;
            listViewFilters.UseCompatibleStateImageBehavior = false;
            listViewFilters.View = View.Details;
            listViewFilters.DoubleClick += listViewFilters_DoubleClick;
            //
            // columnConditionIndex
            //
            columnConditionIndex.Text = "#";
            columnConditionIndex.Width = 30;
            //
            // columnConditionName
            //
            columnConditionName.Text = "条件名称";
            columnConditionName.Width = 100;
            //
            // columnConditionAlias
            //
            columnConditionAlias.Text = "条件别名";
            columnConditionAlias.Width = 100;
            //
            // columnConditionShape
            //
            columnConditionShape.Text = "形态";
            columnConditionShape.Width = 120;
            //
            // columnConditionUnit
            //
            columnConditionUnit.Text = "单位";
            columnConditionUnit.Width = 40;
            //
            // columnConditionSpan
            //
            columnConditionSpan.Text = "跨距";
            columnConditionSpan.Width = 40;
            //
            // columnConditionConfig
            //
            columnConditionConfig.Text = "配置信息";
            columnConditionConfig.Width = 200;
            //
            // columnConditionPreset
            //
            columnConditionPreset.Text = "预设";
            columnConditionPreset.Width = 80;
            //
            // textBoxExportTmpl
            //
            textBoxExportTmpl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxExportTmpl.Location = new Point(373, 12);
            textBoxExportTmpl.Name = "textBoxExportTmpl";
            textBoxExportTmpl.Size = new Size(373, 21);
            textBoxExportTmpl.TabIndex = 5;
            //
            // textBoxWebTmpl
            //
            textBoxWebTmpl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxWebTmpl.Location = new Point(373, 39);
            textBoxWebTmpl.Name = "textBoxWebTmpl";
            textBoxWebTmpl.Size = new Size(373, 21);
            textBoxWebTmpl.TabIndex = 7;
            //
            // splitContainer1
            //
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new Point(12, 70);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(label7);
            splitContainer1.Panel1.Controls.Add(listViewFilters);
            splitContainer1.Panel1.Controls.Add(iRemoveFilter);
            splitContainer1.Panel1.Controls.Add(iEditFilter);
            splitContainer1.Panel1.Controls.Add(iAddFilter);
            splitContainer1.Panel2.Controls.Add(listViewViews);
            splitContainer1.Panel2.Controls.Add(iOK);
            splitContainer1.Panel2.Controls.Add(iCancel);
            splitContainer1.Panel2.Controls.Add(label6);
            splitContainer1.Panel2.Controls.Add(iRemoveView);
            splitContainer1.Panel2.Controls.Add(iEditView);
            splitContainer1.Panel2.Controls.Add(iAddView);
            splitContainer1.Size = new Size(734, 383);
            splitContainer1.SplitterDistance = 186;
            splitContainer1.SplitterWidth = 8;
            splitContainer1.TabIndex = 8;
            //
            // label7
            //
            label7.AutoSize = true;
            label7.Location = new Point(0, 0);
            label7.Name = "label7";
            label7.Size = new Size(89, 12);
            label7.TabIndex = 0;
            label7.Text = "查询条件设计：";
            //
            // iRemoveFilter
            //
            iRemoveFilter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            iRemoveFilter.Location = new Point(162, 163);
            iRemoveFilter.Name = "iRemoveFilter";
            iRemoveFilter.Size = new Size(75, 23);
            iRemoveFilter.TabIndex = 3;
            iRemoveFilter.Text = "删除条件";
            iRemoveFilter.UseVisualStyleBackColor = true;
            iRemoveFilter.Click += iRemoveFilter_Click;
            //
            // iEditFilter
            //
            iEditFilter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            iEditFilter.Location = new Point(81, 163);
            iEditFilter.Name = "iEditFilter";
            iEditFilter.Size = new Size(75, 23);
            iEditFilter.TabIndex = 2;
            iEditFilter.Text = "修改条件";
            iEditFilter.UseVisualStyleBackColor = true;
            iEditFilter.Click += iEditFilter_Click;
            //
            // iAddFilter
            //
            iAddFilter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            iAddFilter.Location = new Point(0, 163);
            iAddFilter.Name = "iAddFilter";
            iAddFilter.Size = new Size(75, 23);
            iAddFilter.TabIndex = 1;
            iAddFilter.Text = "添加条件";
            iAddFilter.UseVisualStyleBackColor = true;
            iAddFilter.Click += iAddFilter_Click;
            //
            // listViewViews
            //
            listViewViews.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listViewViews.Columns.AddRange(new[] { columnViewIndex, columnViewName, columnViewExpress });
            listViewViews.FullRowSelect = true;
            listViewViews.Location = new Point(0, 15);
            listViewViews.Name = "listViewViews";
            listViewViews.Size = new Size(734, 145);
            listViewViews.TabIndex = 1;
            listViewViews.UseCompatibleStateImageBehavior = false;
            listViewViews.View = View.Details;
            listViewViews.DoubleClick += listViewViews_DoubleClick;
            //
            // columnViewIndex
            //
            columnViewIndex.Text = "#";
            columnViewIndex.Width = 30;
            //
            // columnViewName
            //
            columnViewName.Text = "视图名称";
            columnViewName.Width = 150;
            //
            // columnViewExpress
            //
            columnViewExpress.Text = "表达式";
            columnViewExpress.Width = 530;
            //
            // iOK
            //
            iOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            iOK.Location = new Point(578, 166);
            iOK.Name = "iOK";
            iOK.Size = new Size(75, 23);
            iOK.TabIndex = 5;
            iOK.Text = "保存";
            iOK.UseVisualStyleBackColor = true;
            iOK.Click += iOK_Click;
            //
            // iCancel
            //
            iCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            iCancel.DialogResult = DialogResult.Cancel;
            iCancel.Location = new Point(659, 166);
            iCancel.Name = "iCancel";
            iCancel.Size = new Size(75, 23);
            iCancel.TabIndex = 6;
            iCancel.Text = "取消";
            iCancel.UseVisualStyleBackColor = true;
            //
            // label6
            //
            label6.AutoSize = true;
            label6.Location = new Point(0, 0);
            label6.Name = "label6";
            label6.Size = new Size(89, 12);
            label6.TabIndex = 0;
            label6.Text = "查询语句设计：";
            //
            // iRemoveView
            //
            iRemoveView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            iRemoveView.Location = new Point(162, 166);
            iRemoveView.Name = "iRemoveView";
            iRemoveView.Size = new Size(75, 23);
            iRemoveView.TabIndex = 4;
            iRemoveView.Text = "删除视图";
            iRemoveView.UseVisualStyleBackColor = true;
            iRemoveView.Click += iRemoveView_Click;
            //
            // iEditView
            //
            iEditView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            iEditView.Location = new Point(81, 166);
            iEditView.Name = "iEditView";
            iEditView.Size = new Size(75, 23);
            iEditView.TabIndex = 3;
            iEditView.Text = "修改视图";
            iEditView.UseVisualStyleBackColor = true;
            iEditView.Click += iEditView_Click;
            //
            // iAddView
            //
            iAddView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            iAddView.Location = new Point(0, 166);
            iAddView.Name = "iAddView";
            iAddView.Size = new Size(75, 23);
            iAddView.TabIndex = 2;
            iAddView.Text = "添加视图";
            iAddView.UseVisualStyleBackColor = true;
            iAddView.Click += iAddView_Click;
            //
            // errorProvider
            //
            errorProvider.ContainerControl = this;
            //
            // FormReport
            //
            AcceptButton = iOK;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = iCancel;
            ClientSize = new Size(758, 465);
            Controls.Add(label4);
            Controls.Add(textBoxWebTmpl);
            Controls.Add(textBoxExportTmpl);
            Controls.Add(textBoxName);
            Controls.Add(label3);
            Controls.Add(label1);
            Controls.Add(splitContainer1);
            Controls.Add(comboBoxGroup);
            Controls.Add(label2);
            DoubleBuffered = true;
            MinimumSize = new Size(616, 289);
            Name = "FormReport";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "方案设计";
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
