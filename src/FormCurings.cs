/*
 * Shows every curing configuration as one row of a details list and lets the user add, edit,
 * remove them or open their feedback-item editors. ReloadCurings is the single refresh path: it
 * queries Access, rebuilds all rows, stores each Curing in its row's Tag and restores the
 * selection by ID. Each toolbar and context-menu handler reads the Curing back from the focused or
 * selected rows, calls a dialog or Access, then calls ReloadCurings so the list matches what was
 * stored.
 */
namespace City.CaseManager {
    using System;
    using System.Windows.Forms;

    public partial class FormCurings : Form {
        public FormCurings() {
            this.InitializeComponent();
            VistaUI.SetDoubleBuffered(this.listViewCurings);
            VistaUI.SetVistaTheme(this.listViewCurings);
            // The list is still empty here, so no row ends up selected on first load.
            this.ReloadCurings();
        }

        /// <summary>
        /// A selectedCuringId below 1 means "keep the current focus": the focused row's ID is
        /// captured before the rows are cleared, then reapplied to whichever new row has the same
        /// ID.
        /// </summary>
        public void ReloadCurings(int selectedCuringId = 0) {
            if (selectedCuringId < 1 && this.listViewCurings.FocusedItem != null) {
                selectedCuringId = (this.listViewCurings.FocusedItem.Tag as Curing).ID;
            }
            this.listViewCurings.BeginUpdate();
            this.listViewCurings.Items.Clear();
            foreach (Curing curing in Access.QueryCurings()) {
                // The first cell is the ID under the "#" column. The sub-items that follow must be
                // added in exactly the designer's column order, so adding or moving a column means
                // changing both places together.
                ListViewItem item = this.listViewCurings.Items.Add(curing.ID.ToString());
                item.SubItems.Add(curing.Name);
                item.SubItems.Add(curing.Code);
                item.SubItems.Add(curing.Types);
                item.SubItems.Add(this.FormatFieldset(curing.RelativeEvents, "(无)"));
                item.SubItems.Add(curing.LedgerTable);
                item.SubItems.Add(this.FormatFieldset(curing.LedgerFields, "(全部)"));
                item.SubItems.Add(this.FormatFieldset(curing.LedgerListFields, "(无)"));
                item.SubItems.Add(curing.LedgerAddable ? "可" : "否");
                item.SubItems.Add(curing.LedgerEditable ? "可" : "否");
                item.SubItems.Add(curing.LedgerFromGis ? "是" : "否");
                item.SubItems.Add(curing.LedgerGisLayer);
                item.SubItems.Add(curing.LedgerGisFilter);
                item.SubItems.Add(curing.LedgerGisPatitionable ? "可" : "否");
                item.SubItems.Add(curing.TaskTable);
                item.SubItems.Add(this.FormatFieldset(curing.TaskFields, "(全部)"));
                item.SubItems.Add(this.FormatFieldset(curing.TaskListFields, "(无)"));
                item.SubItems.Add(this.FormatFieldset(curing.TaskReviewFields, "(无)"));
                item.SubItems.Add(this.FormatFieldset(curing.TaskMobileFields, "(无)"));
                // Maps 1 to "审核后" and 2 to "生成时". Zero, negative or any other value shows "否".
                switch (curing.TaskAutoDispatch) {
                case 1:
                    item.SubItems.Add("审核后");
                    break;
                case 2:
                    item.SubItems.Add("生成时");
                    break;
                default:
                    item.SubItems.Add("否");
                    break;
                }
                item.SubItems.Add(curing.TaskDelayAllowed ? "可" : "否");
                item.SubItems.Add(curing.TaskDelayDays.ToString() + " 天");
                item.SubItems.Add(curing.TaskRollbackable ? "可" : "否");
                item.SubItems.Add(curing.TaskCycle.ToString() + " 天");
                item.SubItems.Add(this.FormatFieldset(curing.TaskRoles, "(无)"));
                item.SubItems.Add(this.FormatFieldset(curing.Roles, "(无)"));
                item.Tag = curing;
                if (curing.ID == selectedCuringId) {
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                }
            }
            // Auto-sizing runs only when rows exist; with an empty list the designer's fixed
            // widths are kept.
            if (this.listViewCurings.Items.Count > 0) {
                this.columnName.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                this.columnLedgerTable.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                this.columnTaskTable.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
            this.listViewCurings.EndUpdate();
        }

        /// <summary>
        /// Shows a count rather than the names. For example, "A,,B" splits into two entries and
        /// gives "2 个". Null or empty input returns nullText instead. Entries made only of spaces
        /// still count.
        /// </summary>
        private string FormatFieldset(string fields, string nullText) {
            if (string.IsNullOrEmpty(fields)) {
                return nullText;
            }
            string[] parts = fields.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            int length = 0;
            foreach (string part in parts) {
                if (string.IsNullOrEmpty(part)) {
                    continue;
                }
                ++length;
            }
            return string.Format("{0} 个", length);
        }

        private void iAdd_Click(object sender, EventArgs e) {
            // A null result means nothing was added, so the list is left as it is.
            Curing curing = FormCuring.AddCuring(this);
            if (curing == null) {
                return;
            }
            this.ReloadCurings(curing.ID);
        }

        /// <summary>
        /// Acts on the focused row only, even when several rows are selected. The dialog receives
        /// the ID, and the Curing it returns decides which row is reselected.
        /// </summary>
        private void iEdit_Click(object sender, EventArgs e) {
            if (this.listViewCurings.FocusedItem == null) {
                return;
            }
            Curing curing = this.listViewCurings.FocusedItem.Tag as Curing;
            curing = FormCuring.EditCuring(this, curing.ID);
            if (curing == null) {
                return;
            }
            this.ReloadCurings(curing.ID);
        }

        /// <summary>
        /// Unlike edit, removal covers every selected row. The confirmation message shows how many
        /// rows are selected.
        /// </summary>
        private void iRemove_Click(object sender, EventArgs e) {
            if (this.listViewCurings.SelectedItems.Count < 1) {
                return;
            }
            if (MessageBox.Show(
                this,
                string.Format("是否删除选中的 {0} 项养护配置？", this.listViewCurings.SelectedItems.Count),
                "删除养护配置",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
                ) != DialogResult.Yes) {
                return;
            }
            foreach (ListViewItem item in this.listViewCurings.SelectedItems) {
                Curing curing = item.Tag as Curing;
                Access.RemoveCuring(curing.ID);
            }
            // Called with no ID, so the row focused before removal is the one looked for again.
            this.ReloadCurings();
        }

        /// <summary>
        /// Double-click is routed through the edit handler, so it follows the same focused-row
        /// rules.
        /// </summary>
        private void listViewCurings_DoubleClick(object sender, EventArgs e) {
            this.iEdit_Click(sender, e);
        }

        private void iEditFeedback_Click(object sender, EventArgs e) {
            if (this.listViewCurings.FocusedItem == null) {
                return;
            }
            Curing curing = this.listViewCurings.FocusedItem.Tag as Curing;
            // Picks the equipment feedback editor only when the ledger table has all three columns
            // 设备类型, 部件类型 and 反馈类型. Otherwise it opens the filter-based editor. Both editors are
            // given the curing's name.
            if (true
                && Access.IsColumnExist(curing.LedgerTable, "设备类型")
                && Access.IsColumnExist(curing.LedgerTable, "部件类型")
                && Access.IsColumnExist(curing.LedgerTable, "反馈类型")) {
                using (FormEquipmentFeedbacks feedbacks = new FormEquipmentFeedbacks(curing.Name)) {
                    feedbacks.ShowDialog(this);
                }
            } else {
                using (FormFilterFeedbacks feedbacks = new FormFilterFeedbacks(curing.Name)) {
                    feedbacks.ShowDialog(this);
                }
            }
            this.ReloadCurings(curing.ID);
        }

        private void iEditAllFeedback_Click(object sender, EventArgs e) {
            // Constructed without a curing name, unlike the per-curing call above. The reload
            // afterwards keeps the current focus.
            using (FormFilterFeedbacks feedbacks = new FormFilterFeedbacks()) {
                feedbacks.ShowDialog(this);
            }
            this.ReloadCurings();
        }
    }
}
