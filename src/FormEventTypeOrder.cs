/*
 * Lets the user reorder all event types in a multi-select list box; moves only rearrange items,
 * and saving numbers Order from 1 in list order and updates each event type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace City.CaseManager
{
    public partial class FormEventTypeOrder : Form
    {
        public FormEventTypeOrder()
        {
            InitializeComponent();

            this.LoadEventTypes();
        }

        private void LoadEventTypes()
        {
            foreach (EventType eventType in Access.QueryEventTypes(null, null, null))
            {
                listBoxEventTypes.Items.Add(eventType);
            }
        }

        /// <summary>
        /// Gathers the selection into one block starting just above the topmost selected row. Items
        /// are collected in list order, then reversed and each inserted at the same index: X at 2
        /// and Y at 4 give index 1, and they end as X, Y at 1 and 2.
        /// </summary>
        private void iMoveUp_Click(object sender, EventArgs e)
        {
            int index = listBoxEventTypes.Items.Count;

            List<EventType> events = new List<EventType>();
            for (int i = 0; i < listBoxEventTypes.SelectedIndices.Count; i++)
            {
                index = Math.Min(index, listBoxEventTypes.SelectedIndices[i]);
                events.Add(listBoxEventTypes.Items[listBoxEventTypes.SelectedIndices[i]] as EventType);
            }

            index -= 1;

            // The topmost selection is already first, or the list is empty.
            if (index < 0)
                return;

            events.Reverse();

            foreach (EventType eventType in events)
            {
                listBoxEventTypes.Items.Remove(eventType);
                listBoxEventTypes.Items.Insert(index, eventType);
                listBoxEventTypes.SelectedItems.Add(eventType);
            }
        }

        /// <summary>
        /// Gathers the selection into one block ending just below the bottom selected row. Each
        /// removal shifts the target left, so no reversing is needed: X at 0 and Y at 2 give index
        /// 3 and end as X, Y at 2 and 3.
        /// </summary>
        private void iMoveDown_Click(object sender, EventArgs e)
        {
            int index = 0;

            List<EventType> events = new List<EventType>();
            for (int i = 0; i < listBoxEventTypes.SelectedIndices.Count; i++)
            {
                index = Math.Max(index, listBoxEventTypes.SelectedIndices[i]);
                events.Add(listBoxEventTypes.Items[listBoxEventTypes.SelectedIndices[i]] as EventType);
            }

            index += 1;

            if (index >= listBoxEventTypes.Items.Count)
                return;

            foreach (EventType eventType in events)
            {
                listBoxEventTypes.Items.Remove(eventType);
                listBoxEventTypes.Items.Insert(index, eventType);
                listBoxEventTypes.SelectedItems.Add(eventType);
            }
        }

        private void iOK_Click(object sender, EventArgs e)
        {
            int order = 1;

            foreach (EventType eventType in listBoxEventTypes.Items)
            {
                eventType.Order = order++;

                Access.UpdateEventType(eventType);
            }

            DialogResult = DialogResult.OK;
        }
    }
}
