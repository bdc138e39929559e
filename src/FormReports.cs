/*
 * Shows every report from Access.QueryReports(0) in a grouped list view and lets the user add,
 * edit or delete reports. Each change goes through FormReport or Access. ReloadReports then
 * rebuilds the whole list from a fresh query and puts the selection back on a report by its ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace City.CaseManager
{
	public partial class FormReports : Form
	{
		public FormReports()
		{
			InitializeComponent();
			VistaUI.SetDoubleBuffered(listViewReports);
			VistaUI.SetVistaTheme(listViewReports);
			ReloadReports();
		}

		private void ReloadReports(int selectedReportId = 0)
		{
			// An ID below 1 means none was given, so the focused report's ID is kept across the
			// rebuild. iAdd_Click passes the new ID instead so the new row is selected.
			if (selectedReportId < 1 && listViewReports.FocusedItem != null)
				selectedReportId = (listViewReports.FocusedItem.Tag as Report).ID;
			listViewReports.BeginUpdate();
			listViewReports.Items.Clear();
			listViewReports.Groups.Clear();
			foreach (var r in Access.QueryReports(0))
			{
				// The number is taken before this row is added, so rows read 1, 2, 3 in query
				// order.
				var li = listViewReports.Items.Add((listViewReports.Items.Count + 1).ToString());
				// Without this, the grey ForeColor set on "(未配置)" cells would be ignored in favour
				// of the row style.
				li.UseItemStyleForSubItems = false;
				li.SubItems.Add(r.Name);
				// Each of the four branches adds exactly one subitem, which keeps the cells lined
				// up with the column headers.
				if (r.Filters.Count < 1)
				{
					li.SubItems.Add("(未配置)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);
				}
				else
				{
					var fs = new List<string>();
					foreach (var f in r.Filters)
						fs.Add(f.ToString());
					li.SubItems.Add(string.Join(", ", fs.ToArray()));
				}
				if (r.Views.Count < 1)
				{
					li.SubItems.Add("(未配置)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);
				}
				else
				{
					var vs = new List<string>();
					foreach (var v in r.Views)
						vs.Add(v.Name);
					li.SubItems.Add(string.Join(", ", vs.ToArray()));
				}
				if (string.IsNullOrEmpty(r.ExportTmpl))
					li.SubItems.Add("(未配置)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);
				else
					li.SubItems.Add(r.ExportTmpl);
				if (string.IsNullOrEmpty(r.WebTmpl))
					li.SubItems.Add("(未配置)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);
				else
					li.SubItems.Add(r.WebTmpl);
				// Groups are keyed by the report's Group text and created the first time that text
				// appears, so reports with the same text share one group.
				if (listViewReports.Groups[r.Group] == null)
					listViewReports.Groups.Add(r.Group, r.Group);
				li.Group = listViewReports.Groups[r.Group];
				li.Tag = r;
				if (selectedReportId == r.ID)
				{
					li.Selected = true;
					li.Focused = true;
				}
			}
			listViewReports.EndUpdate();
		}

		private void iAdd_Click(object sender, EventArgs e)
		{
			int reportId = FormReport.AddReport(this);
			// A result below 1 means no report was added.
			if (reportId < 1)
				return;
			ReloadReports(reportId);
		}

		private void iEdit_Click(object sender, EventArgs e)
		{
			if (listViewReports.FocusedItem == null)
				return;
			// Editing follows the focused item, not the selection.
			var reportId = (listViewReports.FocusedItem.Tag as Report).ID;
			if (!FormReport.EditReport(this, reportId))
				return;
			ReloadReports();
		}

		private void iRemove_Click(object sender, EventArgs e)
		{
			if (listViewReports.SelectedItems.Count < 1)
				return;
			if (MessageBox.Show(this,
				string.Format("是否删除选择的 {0} 个报表方案？", listViewReports.SelectedItems.Count),
				"确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			// Every selected report is removed, one Access call each, before a single reload.
			foreach(ListViewItem li in listViewReports.SelectedItems)
			{
				var r = li.Tag as Report;
				Access.RemoveReport(r.ID);
			}
			ReloadReports();
		}

		private void listViewReports_DoubleClick(object sender, EventArgs e)
		{
			iEdit_Click(sender, e);
		}
	}
}
