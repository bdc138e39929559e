/*
 * Lists the flows returned by Access.QueryFlows, grouped by their System value, and offers actions
 * on the focused flow. These are editing or clearing its extended settings and opening the modal
 * node and timer configuration dialogs. Each row's Tag holds the Flow that the handlers read.
 * Edits and clears go through FormFlowExtend or Access and then call ReloadFlows, which rebuilds
 * the rows and restores the previously focused flow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace City.CaseManager
{
    public partial class FormFlows : Form
    {
        public FormFlows()
        {
            InitializeComponent(); // Do not remove.

            VistaUI.SetDoubleBuffered(this.listViewFlows);
            VistaUI.SetVistaTheme(this.listViewFlows);

            ReloadFlows(); // 刷新列表。
        }

        private void ReloadFlows()
        {
            // Zero means no row was focused; the id > 0 check further down keeps it from matching
            // any flow.
            Int32 id = 0; // 当前选中流程 ID。
            if (this.listViewFlows.FocusedItem != null) id = ((Flow)this.listViewFlows.FocusedItem.Tag).ID;

            this.listViewFlows.BeginUpdate();
            this.listViewFlows.Items.Clear();
            foreach (Flow flow in Access.QueryFlows(0, null))
            {
                // The first column shows the flow ID, not a running index.
                ListViewItem item = this.listViewFlows.Items.Add(flow.ID.ToString());
                item.UseItemStyleForSubItems = false;
                item.SubItems.Add(flow.Name);
                // Each flow adds one subitem per designer column, in order. A missing Extend gives
                // "-", and an empty page name shows a grey "(默认)".
                if (flow.Extend == null) item.SubItems.Add("-");
                else if (String.IsNullOrEmpty(flow.Extend.WebPage)) item.SubItems.Add("(默认)").ForeColor = SystemColors.GrayText;
                else item.SubItems.Add(flow.Extend.WebPage);
                if (flow.Extend == null) item.SubItems.Add("-");
                else if (String.IsNullOrEmpty(flow.Extend.MobilePage)) item.SubItems.Add("(默认)").ForeColor = SystemColors.GrayText;
                else item.SubItems.Add(flow.Extend.MobilePage);
                // The page count comes from the Flow itself, so it is shown even when Extend is
                // null.
                if (flow.ExtendPageCount < 1) item.SubItems.Add("(无)").ForeColor = SystemColors.GrayText;
                else item.SubItems.Add(flow.ExtendPageCount.ToString());
                if (flow.Extend == null) item.SubItems.Add("-");
                else
                {
                    // Maps each of the four named end behaviours to its label, with DoNothing in
                    // grey; any other enum value shows "-".
                    switch (flow.Extend.FlowEndBehavior)
                    {
                        case FlowEndBehavior.DoNothing:
                            item.SubItems.Add("不做处理").ForeColor = SystemColors.GrayText;
                            break;
                        case FlowEndBehavior.CloseEvent:
                            item.SubItems.Add("关闭");
                            break;
                        case FlowEndBehavior.ReopenEvent:
                            item.SubItems.Add("重处理");
                            break;
                        case FlowEndBehavior.CheckEvent:
                            item.SubItems.Add("审核");
                            break;
                        default:
                            item.SubItems.Add("-");
                            break;
                    }
                }
                if (flow.Extend == null) item.SubItems.Add("-");
                else item.SubItems.Add(flow.Extend.UseFixedCodingRule ? "是" : "否");
                if (flow.Extend == null) item.SubItems.Add("-");
                else if (String.IsNullOrEmpty(flow.Extend.InterfaceConfig)) item.SubItems.Add("(无)").ForeColor = SystemColors.GrayText;
                else item.SubItems.Add(flow.Extend.InterfaceConfig);
                // An empty or null System places the flow in the "(其他)" group. Groups are keyed by
                // name and are not removed by Items.Clear, so they persist across reloads and are
                // looked up before being added.
                String group = flow.System;
                if (String.IsNullOrEmpty(group)) group = "(其他)";
                if (this.listViewFlows.Groups[group] == null) this.listViewFlows.Groups.Add(group, group); // 避免添加重复的分组。
                item.Group = this.listViewFlows.Groups[group];
                item.Tag = flow;

                if (id > 0 && id == flow.ID) { item.Selected = true; item.Focused = true; }
            }
            this.listViewFlows.EndUpdate();
        }

        private void iEdit_Click(Object sender, EventArgs e)
        {
            if (this.listViewFlows.FocusedItem == null) return;
            Flow flow = (Flow)this.listViewFlows.FocusedItem.Tag;

            // The list is rebuilt only when the editor returns true.
            if (!FormFlowExtend.EditFlowExtend(this, flow.ID)) return;
            ReloadFlows();
        }

        private void iMenuEdit_Click(Object sender, EventArgs e)
        {
            iEdit_Click(sender, e);
        }

        /// <summary>
        /// Opens the node form modally for the focused flow; FormFlowNodes throws if that flow
        /// cannot be loaded. The flow list is not reloaded afterwards.
        /// </summary>
        private void iEditFlowNodes_Click(Object sender, EventArgs e)
        {
            if (this.listViewFlows.FocusedItem == null) return;
            Flow flow = (Flow)this.listViewFlows.FocusedItem.Tag;

            using (FormFlowNodes form = new FormFlowNodes(flow.ID))
            {
                form.ShowDialog(this);
            }
        }

        private void iMenuEditNodes_Click(Object sender, EventArgs e)
        {
            iEditFlowNodes_Click(sender, e);
        }

        /// <summary>
        /// Double-clicking opens node configuration, matching the bold context-menu item, rather
        /// than editing the flow itself.
        /// </summary>
        private void listViewFlows_DoubleClick(Object sender, EventArgs e)
        {
            iEditFlowNodes_Click(sender, e);  
        }

        /// <summary>
        /// Also bound to the toolbar clear button. It returns early when the flow has no Extend;
        /// otherwise it asks for confirmation and deletes by the Extend ID.
        /// </summary>
        private void iMenuRemove_Click(Object sender, EventArgs e)
        {
            if (this.listViewFlows.FocusedItem == null) return;
            Flow flow = (Flow)this.listViewFlows.FocusedItem.Tag;
            if (flow.Extend == null) return;

            if (MessageBox.Show(this, "是否清除该流程配置？", "确认清除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            Access.RemoveFlowExtend(flow.Extend.ID);
            ReloadFlows();
        }

        /// <summary>
        /// Opens the timer dialog modally for the focused flow; no reload follows.
        /// </summary>
        private void iEditFlowTimers_Click(Object sender, EventArgs e)
        {
            if (this.listViewFlows.FocusedItem == null) return;
            Flow flow = (Flow)this.listViewFlows.FocusedItem.Tag;

            using (FormFlowTimers form = new FormFlowTimers(flow.ID))
            {
                form.ShowDialog(this);
            }
        }
    }
}
