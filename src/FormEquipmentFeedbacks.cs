/*
 * Shows the feedback configurations returned by Access.QueryFeedbacks for CuringName in a grouped
 * list view, one row per feedback. The add, edit and remove handlers are shared by the toolbar
 * buttons and the context menu, and double-click also runs edit. Add and edit go through
 * FormFeedback dialogs, and remove calls Access.RemoveFeedback for each selected row. After each
 * change the handler calls ReloadFeedbacks, which rebuilds every row and reselects a feedback by
 * its ID.
 */
using System;
using System.Windows.Forms;
using City.CaseManager.Properties;

namespace City.CaseManager
{
    public partial class FormEquipmentFeedbacks : Form
    {
        /// <summary>
        /// Filters the query in ReloadFeedbacks and is passed to the add and edit dialogs, so it
        /// must be set before the first reload.
        /// </summary>
        public string CuringName = null;

        public FormEquipmentFeedbacks(string curingName = null)
        {
            InitializeComponent();
            VistaUI.SetDoubleBuffered(this.listViewCuringFeedbacks);
            VistaUI.SetVistaTheme(this.listViewCuringFeedbacks);
            CuringName = curingName;

            ReloadFeedbacks();
        }

        private void ReloadFeedbacks(int selectedFbId = 0)
        {

            // An ID below 1 means no row was requested, so the focused row's ID is kept instead.
            // It is read here because Items.Clear below discards that row.
            if (selectedFbId < 1 && listViewCuringFeedbacks.FocusedItem != null)
            {
                selectedFbId = (listViewCuringFeedbacks.FocusedItem.Tag as Feedback).ID;
            }

            ListViewItem selectedItem = null;
            listViewCuringFeedbacks.BeginUpdate();
            listViewCuringFeedbacks.Items.Clear();
            foreach (var fb in Access.QueryFeedbacks(0, CuringName, false, true))
            {
                ListViewItem item = listViewCuringFeedbacks.Items.Add(fb.ID.ToString());
                // Equipment "A" with part "B" is shown as "A\B"; with no part, only "A" is shown.
                if (string.IsNullOrEmpty(fb.PartName))
                    item.SubItems.Add(fb.EquipmentName);
                else
                    item.SubItems.Add(fb.EquipmentName + "\\" + fb.PartName);
                // Subitems are added in the designer's column order (the index text plus 11
                // subitems for 12 columns), so a new column needs its subitem at the same
                // position.
                item.SubItems.Add(fb.TypeCode);
                item.SubItems.Add(fb.ContentText);
                item.SubItems.Add(fb.TableName);
                item.SubItems.Add(FormatFieldset(fb.IncludeFields, "(全部)"));
                item.SubItems.Add(FormatFieldset(fb.ExcludeFields, "(无)"));
                item.SubItems.Add(FormatFieldset(fb.WebListFields, "(无)"));
                item.SubItems.Add(FormatFieldset(fb.MobileListFields, "(无)"));
                if (!string.IsNullOrEmpty(fb.ExceptionValue))
                    item.SubItems.Add(fb.ExceptionValue);
                else
                    item.SubItems.Add("-");
                if (!string.IsNullOrEmpty(fb.EventName))
                {
                    item.SubItems.Add(fb.EventName);
                    item.SubItems.Add(FormatFieldset(fb.EventFields, "(默认)"));
                }
                else
                {
                    // Both event columns get "-" so the row keeps its full column count.
                    item.SubItems.Add("-");
                    item.SubItems.Add("-");
                }

                item.Tag = fb;
                // The Groups indexer returns null for an unknown key, so a group is created the
                // first time each feedback name appears.
                item.Group = listViewCuringFeedbacks.Groups[fb.Name];
                if (item.Group == null)
                    item.Group = listViewCuringFeedbacks.Groups.Add(fb.Name, fb.Name);
                // If no returned feedback has this ID, no row is selected.
                if (fb.ID == selectedFbId)
                {
                    item.Selected = true;
                    item.Focused = true;
                    selectedItem = item;
                }
            }

            this.columnEquipment.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.columnContent.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.columnTable.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            // The content column is sized to its text first and then capped at 256 pixels.
            this.columnContent.Width = Math.Min(this.columnContent.Width, 256);
            listViewCuringFeedbacks.EndUpdate();
            // Scrolling to the row happens after EndUpdate, once the list has been laid out.
            if (selectedItem != null)
                selectedItem.EnsureVisible();
        }

        private string FormatFieldset(string fields, string nullText)
        {
            if (string.IsNullOrEmpty(fields))
                return nullText;

            // For example, "a,,b," splits into two entries, so the column shows "2 个".
            string[] aryFields = fields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int count = 0;
            foreach (string field in aryFields)
            {
                if (string.IsNullOrEmpty(field))
                    continue;

                count++;
            }

            return string.Format("{0} 个", count);
        }

        private void iAdd_Click(object sender, EventArgs e)
        {
            Feedback feedback = FormFeedback.AddFeedback(this, CuringName);
            if (feedback == null)
                return;

            ReloadFeedbacks(feedback.ID);
        }

        private void iRemove_Click(object sender, EventArgs e)
        {
            if (listViewCuringFeedbacks.SelectedItems.Count < 1)
                return;

            if (MessageBox.Show(this, string.Format("是否删除选中的 {0} 项反馈配置？",
                listViewCuringFeedbacks.SelectedItems.Count), "删除反馈配置", MessageBoxButtons.YesNo, 
                MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // After the deletions the reload restores the focused row's ID, but a deleted row's ID
            // no longer matches, so nothing is selected.
            foreach (ListViewItem item in listViewCuringFeedbacks.SelectedItems)
            {
                Feedback fb = (Feedback)item.Tag;
                Access.RemoveFeedback(fb.ID);
            }

            ReloadFeedbacks();
        }

        private void iEdit_Click(object sender, EventArgs e)
        {
            if (listViewCuringFeedbacks.FocusedItem == null)
                return;

            Feedback fb = (Feedback)listViewCuringFeedbacks.FocusedItem.Tag;
            // A null result leaves the list as it is and skips the reload.
            fb = FormFeedback.EditFeedback(this, fb.ID, CuringName);
            if (fb == null)
                return;

            ReloadFeedbacks(fb.ID);
        }

        private void listViewCuringFeedbacks_DoubleClick(object sender, EventArgs e)
        {
            // Double-click edits the focused row in the same way as the edit button.
            iEdit_Click(sender, e);
        }
    }
}
