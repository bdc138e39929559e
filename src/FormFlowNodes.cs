/*
 * Shows the nodes of one flow in a list and lets the user edit or clear the focused node's
 * extended settings, or open its auxiliary pages. The constructor stores the flow ID and fills the
 * list. Each action reads the FlowNode kept in the focused item's Tag and calls the matching
 * editor dialog or Access method. It then calls ReloadFlowNodes, which rebuilds every row from
 * stored data and keeps the same node selected; the edit action reloads only when the editor
 * returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace City.CaseManager
{
    public partial class FormFlowNodes : Form
    {
        /// <summary>
        /// The flow whose nodes are listed; set once in the constructor and read by every reload
        /// query.
        /// </summary>
        private Int32 _flowId = 0;

        public FormFlowNodes(Int32 flowId)
        {
            InitializeComponent(); // Do not remove.

            VistaUI.SetDoubleBuffered(this.listViewNodes);
            VistaUI.SetVistaTheme(this.listViewNodes);

            _flowId = flowId;
            Flow flow = Access.GetFlow(_flowId);
            // A missing flow aborts construction with an exception, so the caller gets no form and
            // the list is never filled.
            if (flow == null) throw new Exception("流程不存在。");

            this.Text = flow.Name + " - 流程节点配置";

            ReloadFlowNodes(); // 刷新流程节点列表。
        }

        private void ReloadFlowNodes()
        {
            // The focused node's ID is captured before the rows are cleared, because clearing
            // drops the focus; the matching row is selected again after rebuilding.
            Int32 id = 0; // 当前选中流程节点 ID。
            if (this.listViewNodes.FocusedItem != null) id = ((FlowNode)this.listViewNodes.FocusedItem.Tag).ID;

            // Repainting is suspended while all rows are rebuilt and resumed by EndUpdate at the
            // end.
            this.listViewNodes.BeginUpdate();
            this.listViewNodes.Items.Clear();
            foreach (FlowNode flowNode in Access.QueryFlowNodes(_flowId))
            {
                ListViewItem item = this.listViewNodes.Items.Add(flowNode.Order.ToString());
                // Without this, the GrayText colour set on individual subitems for unconfigured
                // values would be ignored in favour of the item's own style.
                item.UseItemStyleForSubItems = false;
                item.SubItems.Add(flowNode.Name);
                // Each node adds exactly one subitem per designer column, in column order, so
                // every branch must add the same number. A node without Extend shows "-" in each
                // extended column, while an Extend with an empty value shows a grey "(未配置)".
                if (flowNode.Extend == null) item.SubItems.Add("-");
                else if (String.IsNullOrEmpty(flowNode.Extend.Handover)) item.SubItems.Add("(未配置)").ForeColor = SystemColors.GrayText;
                else item.SubItems.Add(flowNode.Extend.Handover);
                if (flowNode.Extend == null) item.SubItems.Add("-");
                else if (String.IsNullOrEmpty(flowNode.Extend.NodeType)) item.SubItems.Add("(未配置)").ForeColor = SystemColors.GrayText;
                else item.SubItems.Add(flowNode.Extend.NodeType);
                if (flowNode.Extend == null) item.SubItems.Add("-");
                else if (String.IsNullOrEmpty(flowNode.Extend.TableName)) item.SubItems.Add("(未配置)").ForeColor = SystemColors.GrayText;
                else item.SubItems.Add(flowNode.Extend.TableName);
                // The fields column shows a count of entries rather than the field list; an empty
                // list shows "(全部)".
                if (flowNode.Extend == null) item.SubItems.Add("-");
                else item.SubItems.Add(FormatFieldset(flowNode.Extend.Fields, "(全部)"));
                if (flowNode.Extend == null) item.SubItems.Add("-");
                else if (String.IsNullOrEmpty(flowNode.Extend.WebPage)) item.SubItems.Add("(未配置)").ForeColor = SystemColors.GrayText;
                else item.SubItems.Add(flowNode.Extend.WebPage);
                if (flowNode.Extend == null) item.SubItems.Add("-");
                else if (String.IsNullOrEmpty(flowNode.Extend.MobilePage)) item.SubItems.Add("(未配置)").ForeColor = SystemColors.GrayText;
                else item.SubItems.Add(flowNode.Extend.MobilePage);
                // The auxiliary page count is read from the node itself, not from Extend, so it is
                // shown even when Extend is null.
                if (flowNode.ExtendPageCount < 1) item.SubItems.Add("(无)").ForeColor = SystemColors.GrayText;
                else item.SubItems.Add(flowNode.ExtendPageCount.ToString());
                if (flowNode.Extend == null) item.SubItems.Add("-");
                else if (flowNode.Extend.EditableLater) item.SubItems.Add("是");
                else item.SubItems.Add("否");
                // Each branch adds two subitems so the rollback and rollback-target columns stay
                // aligned. An empty RollbackNode is shown as the previous node, and a node that
                // cannot roll back leaves the target blank.
                if (flowNode.Extend == null)
                {
                    item.SubItems.Add("-");
                    item.SubItems.Add("-");
                }
                else if (flowNode.Extend.Rollbackable)
                {
                    item.SubItems.Add("是");
                    if (String.IsNullOrEmpty(flowNode.Extend.RollbackNode)) item.SubItems.Add("(上一节点)");
                    else item.SubItems.Add(flowNode.Extend.RollbackNode);
                }
                else
                {
                    item.SubItems.Add("否");
                    item.SubItems.Add("");
                }
                // Every click handler casts this Tag back to FlowNode.
                item.Tag = flowNode;

                if (flowNode.ID == id) { item.Selected = true; item.Focused = true; }
            }
            this.listViewNodes.EndUpdate();
        }

        /// <summary>
        /// Counts the comma-separated entries in fields and returns nullText when fields is null or
        /// empty. RemoveEmptyEntries drops empty pieces, so "a,,b," counts 2 and returns "2 个"; a
        /// whitespace-only piece such as " " is still counted.
        /// </summary>
        private string FormatFieldset(string fields, string nullText)
        {
            if (String.IsNullOrEmpty(fields)) return nullText;
            String[] items = fields.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            Int32 n = 0;
            foreach (String s in items)
            {
                if (String.IsNullOrEmpty(s))
                {
                    continue;
                }
                n++;
            }

            return String.Format("{0} 个", n);
        }

        private void iEdit_Click(Object sender, EventArgs e)
        {
            // With no focused row the action does nothing.
            if (this.listViewNodes.FocusedItem == null) return;
            FlowNode node = (FlowNode)this.listViewNodes.FocusedItem.Tag;

            // The list is rebuilt only when the editor returns true.
            if (!FormFlowNodeExtend.EditFlowNodeExtend(this, node.ID)) return;
            ReloadFlowNodes();
        }

        /// <summary>
        /// Double-clicking a row runs the same edit path as the toolbar and context-menu edit
        /// items.
        /// </summary>
        private void listViewNodes_DoubleClick(Object sender, EventArgs e)
        {
            iEdit_Click(sender, e);
        }

        private void iMenuEditNode_Click(Object sender, EventArgs e)
        {
            iEdit_Click(sender, e);
        }

        /// <summary>
        /// Also bound to the toolbar clear button. A node with no Extend has nothing to clear, so
        /// the handler returns before asking.
        /// </summary>
        private void iMenuRemove_Click(Object sender, EventArgs e)
        {
            if (this.listViewNodes.FocusedItem == null) return;
            FlowNode node = (FlowNode)this.listViewNodes.FocusedItem.Tag;
            if (node.Extend == null) return;

            if (MessageBox.Show(this, "是否清除该节点配置？", "确认清除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Deletes by the Extend record's ID, not the node ID, and runs only after the user
            // answers Yes.
            Access.RemoveFlowNodeExtend(node.Extend.ID);
            ReloadFlowNodes();
        }

        private void iExtendPage_Click(Object sender, EventArgs e)
        {
            if (this.listViewNodes.FocusedItem == null) return;
            FlowNode node = (FlowNode)this.listViewNodes.FocusedItem.Tag;
            if (node.Extend == null) return; // 未配置扩展版面。

            // The pages dialog is keyed by node ID. The list is reloaded after it closes, whatever
            // the result, so the auxiliary page count refreshes.
            using (FormFlowNodePages formPages = new FormFlowNodePages(node.ID))
            {
                formPages.ShowDialog(this);
            }
            ReloadFlowNodes();
        }
    }
}
