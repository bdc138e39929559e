/*
 * Lets the user add or edit one report filter in a modal dialog. The constructor works on a filter
 * from CreateFilter or on a Clone of the given one, and LoadFilter copies its fields into the
 * controls. On OK, SaveFilter writes the trimmed text back and validates it. Only if that passes
 * does iOK_Click add or replace the filter in the report, call SortFilters and close with OK, so
 * the static methods return _filter; any other close returns null.
 */
using System;
using System.Windows.Forms;

namespace City.CaseManager
{
	public partial class FormReportFilter : Form
	{
		/// <summary>
		/// 显示一个“添加筛选条件”窗口。
		/// </summary>
		/// <param name="owner">窗口的所有者。</param>
		/// <param name="report">报表方案对象。</param>
		/// <returns>成功返回新的筛选条件实例，否则返回 null。</returns>
		public static ReportFilter AddReportFilter(IWin32Window owner, Report report)
		{
			using (var f = new FormReportFilter(report, null))
				return (f.ShowDialog(owner) == DialogResult.OK ? f._filter : null);
		}

		/// <summary>
		/// 显示一个“修改筛选条件”窗口。
		/// </summary>
		/// <param name="owner">窗口的所有者。</param>
		/// <param name="report">报表方案对象。</param>
		/// <param name="filter">原始筛选条件实例。</param>
		/// <returns>成功返回新的筛选条件实例，否则返回 null。</returns>
		public static ReportFilter EditReportFilter(IWin32Window owner, Report report, ReportFilter filter)
		{
			using (var f = new FormReportFilter(report, filter))
				return (f.ShowDialog(owner) == DialogResult.OK ? f._filter : null);
		}

		// 使用这个实例构造筛选条件字符串。
		private Report _report = null;
		// 如果是修改原有实例，此成员保存其索引位置。
		private int _filterIndex = -1;
		// 保存临时输出的筛选条件实例。
		private ReportFilter _filter = null;
		// 用于记录验证的错误情况。
		private bool _hasError = false;

		/// <summary>
		/// 构造器。
		/// </summary>
		/// <param name="report">当前筛选条件所属的报表方案。</param>
		/// <param name="filter">筛选条件实例。</param>
		public FormReportFilter(Report report, ReportFilter filter)
		{
			InitializeComponent();
			_report = report;
			if (filter != null)
			{
				// Remembered so SaveFilter can skip this entry in its duplicate-name check and
				// iOK_Click can write the edited copy back into the same slot.
				_filterIndex = _report.Filters.IndexOf(filter);
				_filter = filter.Clone();
			}
			else
			{
				_filter = _report.CreateFilter();
			}
			LoadFilter();
		}

		/// <summary>
		/// 加载筛选条件到编辑控件。
		/// </summary>
		private void LoadFilter()
		{
			textBoxName.Text = _filter.Name;
			textBoxAlias.Text = _filter.Alias;
			comboBoxShape.Text = _filter.Shape;
			textBoxUnit.Text = _filter.Unit;
			textBoxConfig.Text = _filter.Config;
			textBoxPreset.Text = _filter.Preset;
			textBoxSpan.Text = _filter.Span.ToString();
		}

		/// <summary>
		/// Sets _hasError instead of returning, so SaveFilter keeps going and marks every bad field
		/// at once rather than only the first.
		/// </summary>
		private void SetControlError(Control control, string errorText)
		{
			errorProvider.SetError(control, errorText);
			errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
			_hasError = true;
		}

		/// <summary>
		/// 保存筛选条件，如果发生错误则返回 false。
		/// </summary>
		/// <returns>成功则返回 true。</returns>
		private bool SaveFilter()
		{
			_hasError = false;
			errorProvider.Clear();
			_filter.Name = textBoxName.Text.Trim();
			_filter.Alias = textBoxAlias.Text.Trim();
			_filter.Shape = comboBoxShape.Text.Trim();
			_filter.Unit = textBoxUnit.Text.Trim();
			_filter.Config = textBoxConfig.Text.Trim();
			_filter.Preset = textBoxPreset.Text.Trim();
			// All fields are copied into _filter before any check, so a failed save still leaves
			// the control text in _filter while the dialog stays open.
			if (string.IsNullOrEmpty(_filter.Name))
				SetControlError(textBoxName, "必须填写。");
			else
			{
				foreach(var f in _report.Filters)
				{
					// When editing, the entry at _filterIndex is the filter being edited, so
					// keeping its own name is not a clash. The compare is case-sensitive: "Area"
					// and "area" both pass.
					if (_filterIndex >= 0 && (_filterIndex == _report.Filters.IndexOf(f)))
						continue;
					if (string.Compare(_filter.Name, f.Name) == 0)
					{
						SetControlError(textBoxName, "与现有条件重名。");
						break;
					}
				}
			}
			// Runs after the name has been trimmed, so an empty alias takes the trimmed name.
			if (string.IsNullOrEmpty(_filter.Alias))
				_filter.Alias = _filter.Name;
			if (string.IsNullOrEmpty(_filter.Shape))
				SetControlError(comboBoxShape, "必须选择或填写。");
			// TryParse writes into Span even when it fails (0 for "abc"). "7" parses but then
			// fails the 1 to 6 range check.
			if (!int.TryParse(textBoxSpan.Text, out _filter.Span))
				SetControlError(textBoxSpan, "填写 1 - 6 之间的一个数字。");
			else if (_filter.Span < 1 || _filter.Span > 6)
				SetControlError(textBoxSpan, "填写 1 - 6 之间的一个数字。");
			return !_hasError;
		}

		private void iOK_Click(object sender, EventArgs e)
		{
			if (!SaveFilter())
				return;
			if (_filterIndex < 0)
			{
				_report.Filters.Add(_filter);
			}
			else
			{
				_report.Filters[_filterIndex] = _filter;
			}
			// Sorting runs after the add or replace, so the filter may end up at a different
			// position than _filterIndex.
			_report.SortFilters();
			DialogResult = DialogResult.OK;
		}
	}
}
