/*
 * Lets the user attach a flow and its handling roles to an event type, creating or updating one
 * EventFlow record through Access. The static AddEventFlow and EditEventFlow build the form, show
 * it modally and return the record's ID, or 0 when the dialog is not confirmed with OK. The
 * constructor stores the ids, fills the combo with flows not yet used by this event type's other
 * records, then preselects the edited record's flow and roles. iOK_Click validates the input,
 * saves, and sets DialogResult to OK only when saving succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 受理流程与权限，一个受理对应一个流程，每个流程可以有多个办理权限。
    /// </summary>
    public partial class FormEventFlow : Form
    {
        #region ========  公开方法  ================
        /// <summary>
        /// 添加受理流程
        /// </summary>
        /// <param name="order">次序号</param>
        /// <returns>EventFlowId</returns>
        public static int AddEventFlow(IWin32Window owner, int eventTypeId, int order)
        {
            // An eventFlowId of 0 makes both loading and iOK_Click treat this as a new record;
            // order is only used on that add path.
            FormEventFlow f = new FormEventFlow(eventTypeId, 0, order);
            f.Text = "添加受理流程";
            if (f.ShowDialog(owner) != DialogResult.OK)
                return 0;
            return f.EventFlowId;
        }
        /// <summary>
        /// 编辑受理流程
        /// </summary>
        /// <returns>EventFlowId</returns>
        public static int EditEventFlow(IWin32Window owner, int eventTypeId, int eventFlowId)
        {
            // Order is passed as 0 because the update path never writes Order.
            FormEventFlow f = new FormEventFlow(eventTypeId, eventFlowId, 0);
            f.Text = "修改受理权限";
            if (f.ShowDialog(owner) != DialogResult.OK)
                return 0;
            return f.EventFlowId;
        }
        #endregion

        #region ========  属性  ================
        public int EventTypeId
        {
            get { return _eventTypeId; }
        }

        public int EventFlowId
        {
            get { return _eventFlowId; }
        }
        #endregion

        private int _eventTypeId = 0;
        /// <summary>
        /// Holds the id being edited, or 0 when adding; iOK_Click sets it to the new record's ID,
        /// so callers read it through EventFlowId after the dialog closes.
        /// </summary>
        private int _eventFlowId = 0;
        private int _order = 0;

        public FormEventFlow(int eventTypeId, int eventFlowId, int order)
        {
            InitializeComponent();
            _eventTypeId = eventTypeId;
            _eventFlowId = eventFlowId;
            _order = order;

            // LoadFlows must run first, because LoadEventFlow selects among the combo items it
            // adds.
            LoadFlows();
            LoadEventFlow();
        }

        private void LoadFlows()
        {
            EventFlow ef = null;
            if (_eventFlowId > 0)
                ef = Access.GetEventFlow(_eventFlowId);
            List<EventFlow> eventFlows = Access.QueryEventFlows(_eventTypeId);
            foreach (Flow f in Access.QueryFlows(0, null))
            {
                bool found = false;
                foreach (EventFlow e in eventFlows)
                {
                    // The record being edited is skipped, so its own flow stays in the list; any
                    // other record of this type using a flow with the same name (case-sensitive
                    // compare) hides that flow.
                    if (ef != null && ef.ID == e.ID)
                    { }
                    else if (string.Compare(f.Name, e.FlowName) == 0)
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                { }
                else
                    this.comboBoxFlows.Items.Add(f);
            }
        }

        private void LoadEventFlow()
        {
            if (_eventFlowId < 1)
                return;
            EventFlow ef = Access.GetEventFlow(_eventFlowId);
            if (ef == null)
                return;
            Flow f = Access.GetFlow(ef.FlowName);
            if (f == null)
            {
                // This path returns before the roles are filled in, so textBoxRoles stays empty.
                this.comboBoxFlows.Text = ef.FlowName;
                return;
            }
            foreach (Flow i in this.comboBoxFlows.Items)
            {
                if (i.ID == f.ID)
                {
                    this.comboBoxFlows.SelectedItem = i;
                    // Locks the flow choice once an existing record's flow is found in the list.
                    this.comboBoxFlows.Enabled = false;
                }
            }
            // Stored roles are wrapped in commas, so ",a,b," is shown as "a,b".
            this.textBoxRoles.Text = ef.FlowRoles.Trim(',');
        }

        private void iRoles_Click(object sender, EventArgs e)
        {
            String roles = this.textBoxRoles.Text;
            // The text is replaced only when the group editor returns true.
            if (!FormGroups.EditGroups(ref roles))
                return;
            this.textBoxRoles.Text = roles;
        }

        private void iOK_Click(object sender, EventArgs e)
        {
            Flow f = this.comboBoxFlows.SelectedItem as Flow;
            if (f == null)
            {
                MessageBox.Show("请选择受理流程。");
                return;
            }
            String perms = textBoxRoles.Text.Trim(' ', ',');
            if (string.IsNullOrEmpty(perms))
            {
                MessageBox.Show("受理权限不能为空。");
                return;
            }
            // For example, " a,b, " trims to "a,b" and is stored as ",a,b,".
            perms = string.Format(",{0},", perms);

            EventFlow ef = null;
            if (_eventFlowId > 0)
                ef = Access.GetEventFlow(_eventFlowId);
            EventType et = Access.GetEventType(_eventTypeId);
            if (ef == null)
            {
                ef = new EventFlow();
                ef.BusinessType = et.BusinessType;
                ef.EventName = et.Name;
                ef.FlowName = f.Name;
                ef.FlowRoles = perms;
                ef.Order = _order;
                ef = Access.AddEventFlow(ef);
                if (ef== null)
                {
                    MessageBox.Show("添加失败。");
                    return;
                }
                _eventFlowId = ef.ID;
            }
            else
            {
                ef.BusinessType = et.BusinessType;
                ef.EventName = et.Name;
                ef.FlowName = f.Name;
                ef.FlowRoles = perms;
                if (!Access.UpdateEventFlow(ef))
                {
                    MessageBox.Show("更新失败。");
                    return;
                }
            }
            // Setting DialogResult closes the modal dialog; every failure above returns early and
            // leaves it open.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }            
    }
}
