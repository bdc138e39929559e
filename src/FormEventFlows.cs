/*
 * Lists the receiving flows of one event type and lets the user add, delete, edit and reorder
 * them, or open the node settings of the matching flow. Each change goes to the store through
 * Access or the FormEventFlow dialogs, and ReloadEventFlows then rebuilds the rows from the store,
 * with each row's EventFlow held in its Tag. Reordering reads a fresh list, moves one entry, then
 * renumbers Order from 1 and writes every flow back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace City.CaseManager
{
    public partial class FormEventFlows : Form
    {
        private int _eventTypeId;

        public FormEventFlows(int eventTypeId)
        {
            InitializeComponent();

            VistaUI.SetDoubleBuffered(listViewEventFlows);
            VistaUI.SetVistaTheme(listViewEventFlows);

            this._eventTypeId = eventTypeId;

            EventType eventType = Access.GetEventType(this._eventTypeId);
            // An unknown ID aborts construction, so no form is built for it.
            if (eventType == null)
                throw new Exception("事件类型不存在。");

            this.Text = eventType.Name + " - 受理流程和权限";
            
            this.ReloadEventFlows();
        }

        /// <summary>
        /// Rebuilds all rows from the store and selects the flow whose ID equals selectedEventFlow;
        /// with 0 or less it reselects the currently focused flow instead.
        /// </summary>
        private void ReloadEventFlows(int selectedEventFlow = 0)
        {
            // Read before Items.Clear, which drops FocusedItem; if that flow was just deleted its
            // ID matches no row and nothing is selected.
            if (selectedEventFlow < 1 && listViewEventFlows.FocusedItem != null)
            {
                EventFlow oldEventFlow = listViewEventFlows.FocusedItem.Tag as EventFlow;
                selectedEventFlow = oldEventFlow.ID;
            }
            listViewEventFlows.BeginUpdate();
            listViewEventFlows.Items.Clear();

            foreach (EventFlow eventFlow in Access.QueryEventFlows(_eventTypeId))
            {
                // The first column is a 1-based row number taken from the current count, not the
                // stored Order.
                ListViewItem item = listViewEventFlows.Items.Add((listViewEventFlows.Items.Count + 1).ToString());
                item.SubItems.Add(eventFlow.FlowName);
                // Strips leading and trailing commas from the stored role list, e.g. ",a,b,"
                // becomes "a,b".
                item.SubItems.Add(eventFlow.FlowRoles.Trim(new char[] { ',' }));

                item.Tag = eventFlow;

                if (selectedEventFlow == eventFlow.ID)
                {
                    item.Selected = true;
                    item.Focused = true;
                }
            }

            listViewEventFlows.EndUpdate();
        }

        private void iAdd_Click(object sender, EventArgs e)
        {
            // Appends the new flow after the highest Order shown; an empty list gives order 1.
            int maxOrder = 0;
            foreach (ListViewItem item in listViewEventFlows.Items)
            {
                EventFlow eventFlow = item.Tag as EventFlow;
                maxOrder = Math.Max(maxOrder, eventFlow.Order);
            }

            int eventFlowId = FormEventFlow.AddEventFlow(this, _eventTypeId, maxOrder + 1);
            if (eventFlowId < 1)
                return;

            this.ReloadEventFlows(eventFlowId);
        }

        private void iRemove_Click(object sender, EventArgs e)
        {
            if (listViewEventFlows.SelectedItems.Count < 1)
                return;

            if (MessageBox.Show(this, string.Format("是否删除选中 {0} 个受理流程？",
                listViewEventFlows.SelectedItems.Count),
                "确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (ListViewItem item in listViewEventFlows.SelectedItems)
            {
                EventFlow eventFlow = item.Tag as EventFlow;

                Access.RemoveEventFlow(eventFlow.ID);
            }

            // 0 falls back to the focused row's ID; if that flow was among those deleted, no row
            // is selected.
            this.ReloadEventFlows(0);
        }

        private void iEdit_Click(object sender, EventArgs e)
        {
            if (listViewEventFlows.FocusedItem == null)
                return;

            EventFlow eventFlow = listViewEventFlows.FocusedItem.Tag as EventFlow;
            // Edits the focused flow only, even when several rows are selected; a result below 1
            // is treated as cancelled.
            int eventFlowId = FormEventFlow.EditEventFlow(this, _eventTypeId, eventFlow.ID);
            if (eventFlowId < 1)
                return;

            this.ReloadEventFlows(eventFlowId);
        }

        private void listViewEventFlows_DoubleClick(object sender, EventArgs e)
        {
            iEdit_Click(sender, e);
        }

        private void iEditNode_Click(object sender, EventArgs e)
        {
            if (listViewEventFlows.FocusedItem == null)
                return;

            EventFlow eventFlow = listViewEventFlows.FocusedItem.Tag as EventFlow;
            // Nodes belong to the Flow found by this event flow's name; if no such flow exists the
            // button does nothing.
            Flow flow = Access.GetFlow(eventFlow.FlowName);
            if (flow == null)
                return;

            using (FormFlowNodes dialog = new FormFlowNodes(flow.ID))
            {
                dialog.ShowDialog(this);
            }
        }

        private void iMoveUp_Click(object sender, EventArgs e)
        {
            if (listViewEventFlows.FocusedItem == null)
                return;

            // Works on a fresh list from the store rather than on the rows, so the move is based
            // on current data.
            List<EventFlow> eventFlows = Access.QueryEventFlows(_eventTypeId);

            EventFlow currentEventFlow = listViewEventFlows.FocusedItem.Tag as EventFlow;

            bool has = false;
            foreach (EventFlow eventFlow in eventFlows)
            {
                if (eventFlow.ID == currentEventFlow.ID)
                {
                    // Swaps in the matching instance from the fresh list so IndexOf and Remove
                    // below act on the object actually held there.
                    currentEventFlow = eventFlow;

                    has = true;
                    break;
                }
            }
            if (!has)
            {
                this.ReloadEventFlows();
                return;
            }

            int index = eventFlows.IndexOf(currentEventFlow);
            // Index 0 is already first, so there is nothing to move.
            if (index < 1)
                return;

            eventFlows.Remove(currentEventFlow);
            eventFlows.Insert(index - 1, currentEventFlow);  // 移动一位

            // 调整顺序
            int order = 1;
            // Renumbers every flow 1..n in the new list order and saves each, e.g. A,B,C with C
            // moved up become A=1, C=2, B=3.
            foreach (EventFlow eventFlow in eventFlows)
            {
                eventFlow.Order = order++;
                Access.UpdateEventFlow(eventFlow);
            }

            // No argument keeps the focused, moved flow selected at its new position.
            this.ReloadEventFlows();
        }

        private void iMoveDown_Click(object sender, EventArgs e)
        {
            if (listViewEventFlows.FocusedItem == null)
                return;

            List<EventFlow> eventFlows = Access.QueryEventFlows(_eventTypeId);

            EventFlow currentEventFlow = listViewEventFlows.FocusedItem.Tag as EventFlow;

            bool has = false;
            foreach (EventFlow eventFlow in eventFlows)
            {
                if (eventFlow.ID == currentEventFlow.ID)
                {
                    currentEventFlow = eventFlow;

                    has = true;
                    break;
                }
            }
            if (!has)
            {
                this.ReloadEventFlows();
                return;
            }

            int index = eventFlows.IndexOf(currentEventFlow);
            if (index == eventFlows.Count - 1)
                return;

            // After Remove the list is one shorter, so inserting at index + 1 places it after its
            // old successor, e.g. A,B,C with A moved down becomes B,A,C.
            eventFlows.Remove(currentEventFlow);
            eventFlows.Insert(index + 1, currentEventFlow);  // 下一位

            // 调整顺序
            int order = 1;
            foreach (EventFlow eventFlow in eventFlows)
            {
                eventFlow.Order = order++;
                Access.UpdateEventFlow(eventFlow);
            }

            this.ReloadEventFlows();
        }
    }
}
