/*
 * Lists the extension pages of one flow node and lets the user add, edit, remove and reorder them.
 * Each action writes through Access and then calls ReloadFlowNodeExtendPages. That method rebuilds
 * the list from storage and restores the selection by record ID, so each row's Tag holds the
 * record as last loaded. Moves re-query the records and renumber Order from 1 across the whole
 * node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace City.CaseManager
{
    public partial class FormFlowNodePages : Form
    {
        private int _flowNodeId;
        /// <summary>
        /// The flow and node names are the key for querying pages; the id is only passed on to the
        /// add dialog.
        /// </summary>
        private string _flowName;
        private string _nodeName;

        public FormFlowNodePages(int flowNodeId)
        {
            InitializeComponent();
            VistaUI.SetDoubleBuffered(listViewPages);
            VistaUI.SetVistaTheme(listViewPages);
            FlowNode flowNode = Access.GetFlowNode(flowNodeId);
            // Throws from the constructor when the id has no flow node, so no form is created.
            if (flowNode == null) throw new Exception("流程节点不存在。");
            _flowNodeId = flowNodeId;
            _flowName = flowNode.FlowName;
            _nodeName = flowNode.Name;
            Text = string.Format("{0}\\{1} 的辅助视图", _flowName, _nodeName);
        }

        private void FormFlowNodePages_Load(object sender, EventArgs e)
        {
            ReloadFlowNodeExtendPages();
        }

        /// <summary>
        /// A negative argument means keep the focused row, whose record ID is read before the list
        /// is cleared. After a delete that ID no longer exists, so no row ends up selected.
        /// </summary>
        public void ReloadFlowNodeExtendPages(int selectedFlowNodeExtendPageId = -1)
        {
            if (selectedFlowNodeExtendPageId < 0 && listViewPages.FocusedItem != null) selectedFlowNodeExtendPageId = ((FlowNodeExtendPage)listViewPages.FocusedItem.Tag).ID;
            listViewPages.BeginUpdate();
            listViewPages.Items.Clear();
            ListViewItem selectItem = null;
            var extendPages = Access.QueryFlowNodeExtendPages(_flowName, _nodeName);
            int index = 1;
            foreach (var extendPage in extendPages)
            {
                // The first column is a 1-based row number taken from the query order, not the
                // stored Order.
                var viewItem = listViewPages.Items.Add((index++).ToString());
                // Without this, the grey colour set on one placeholder subitem would not show for
                // that cell alone.
                viewItem.UseItemStyleForSubItems = false;
                viewItem.Tag = extendPage;
                // Subitems are added in the designer's column order. Null or empty values show a
                // grey placeholder instead of blank text.
                if (string.IsNullOrEmpty(extendPage.WebLabel)) viewItem.SubItems.Add("(未配置)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                else viewItem.SubItems.Add(extendPage.WebLabel);
                if (string.IsNullOrEmpty(extendPage.WebPage)) viewItem.SubItems.Add("(未配置)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                else viewItem.SubItems.Add(extendPage.WebPage);
                if (string.IsNullOrEmpty(extendPage.WebParam)) viewItem.SubItems.Add("(无)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                else viewItem.SubItems.Add(extendPage.WebParam);
                if (string.IsNullOrEmpty(extendPage.MobileLabel)) viewItem.SubItems.Add("(未配置)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                else viewItem.SubItems.Add(extendPage.MobileLabel);
                if (string.IsNullOrEmpty(extendPage.MobilePage)) viewItem.SubItems.Add("(未配置)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                else viewItem.SubItems.Add(extendPage.MobilePage);
                if (string.IsNullOrEmpty(extendPage.MobileParam)) viewItem.SubItems.Add("(无)").ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                else viewItem.SubItems.Add(extendPage.MobileParam);
                if (selectedFlowNodeExtendPageId == extendPage.ID)
                {
                    selectItem = viewItem;
                }
            }
            if (selectItem != null)
            {
                selectItem.Selected = true;
                selectItem.Focused = true;
            }
            listViewPages.EndUpdate();
        }

        private void iAdd_Click(object sender, EventArgs e)
        {
            // A new page goes last: for example, listed Orders 1, 2 and 5 give 6, and an empty
            // list gives 1.
            int max = 0;
            foreach (ListViewItem viewItem in listViewPages.Items)
            {
                var flowNodeExtendPage = (FlowNodeExtendPage)viewItem.Tag;
                max = Math.Max(max, flowNodeExtendPage.Order);
            }
            var result = FormFlowNodePage.Add(this, _flowNodeId, max + 1);
            if (result == null) return;
            ReloadFlowNodeExtendPages(result.ID);
        }

        private void iEdit_Click(object sender, EventArgs e)
        {
            if (listViewPages.FocusedItem == null) return;
            // Edit works on a copy, so this Tag object stays as loaded. The reload then shows the
            // saved values and keeps this row focused.
            FlowNodeExtendPage flowNodeExtendPage = listViewPages.FocusedItem.Tag as FlowNodeExtendPage;
            var result = FormFlowNodePage.Edit(this, flowNodeExtendPage);
            if (result == null) return;
            ReloadFlowNodeExtendPages();
        }

        private void iRemove_Click(object sender, EventArgs e)
        {
            if (listViewPages.FocusedItem == null) return;
            if (MessageBox.Show(this, "是否删除选中的辅助视图配置？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            FlowNodeExtendPage flowNodeExtendPage = listViewPages.FocusedItem.Tag as FlowNodeExtendPage;
            // If the removal fails, the list is left as it was.
            if (!Access.RemoveFlowNodeExtendPage(flowNodeExtendPage.ID)) return;
            ReloadFlowNodeExtendPages();
        }

        private void iMoveUp_Click(object sender, EventArgs e)
        {
            if (listViewPages.FocusedItem == null) return;
            // Reads the current records instead of relying on the row Tags, which may be out of
            // date.
            List<FlowNodeExtendPage> extendPages = Access.QueryFlowNodeExtendPages(_flowName, _nodeName);
            FlowNodeExtendPage extendPage = listViewPages.FocusedItem.Tag as FlowNodeExtendPage;
            bool contains = false;
            foreach (var p in extendPages)
            {
                if (p.ID != extendPage.ID) continue;
                // Swaps in the freshly queried instance so that IndexOf below finds it in this
                // list.
                extendPage = p;
                contains = true;
                break;
            }
            if (!contains)
            {
                // The focused record is no longer returned by the query, so the list is refreshed
                // instead of moved.
                ReloadFlowNodeExtendPages();
                return;
            }
            int nowIndex = extendPages.IndexOf(extendPage);
            // The top row cannot move up.
            if (nowIndex < 1) return;
            extendPages.Remove(extendPage);
            // For example, with records a, b, c and c focused, index 2 becomes 1, giving a, c, b.
            extendPages.Insert(nowIndex - 1, extendPage);
            int order = 1;
            foreach (var p in extendPages)
            {
                // Every record is renumbered 1..n and written back, so gaps such as 1, 2, 5 close
                // up to 1, 2, 3.
                p.Order = order++;
                Access.UpdateFlowNodeExtendPage(p);
            }
            // The focused row's ID is unchanged, so the selection follows the moved record.
            ReloadFlowNodeExtendPages();
        }

        private void iMoveDown_Click(object sender, EventArgs e)
        {
            if (listViewPages.FocusedItem == null) return;
            List<FlowNodeExtendPage> extendPages = Access.QueryFlowNodeExtendPages(_flowName, _nodeName);
            FlowNodeExtendPage extendPage = listViewPages.FocusedItem.Tag as FlowNodeExtendPage;
            bool contains = false;
            foreach (var p in extendPages)
            {
                if (p.ID != extendPage.ID) continue;
                extendPage = p;
                contains = true;
                break;
            }
            if (!contains)
            {
                ReloadFlowNodeExtendPages();
                return;
            }
            int nowIndex = extendPages.IndexOf(extendPage);
            // The bottom row cannot move down. Otherwise the steps mirror the move up, with the
            // record shifted one place later.
            if (nowIndex == extendPages.Count - 1) return;
            extendPages.Remove(extendPage);
            extendPages.Insert(nowIndex + 1, extendPage);
            int order = 1;
            foreach (var p in extendPages)
            {
                p.Order = order++;
                Access.UpdateFlowNodeExtendPage(p);
            }
            ReloadFlowNodeExtendPages();
        }
    }
}
