/*
 * Lists the fields of a table that Access.QueryUnattachedFields returns, pre-checks every one
 * except a fixed set of key and status columns, and on OK passes each checked field to
 * Access.AddField for that table before closing with DialogResult.OK. The constructor fills the
 * list once. The select-all and invert links only change check states.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 附件字段编辑窗体
    /// </summary>
    public partial class FormAttachFields : Form
    {
        /// <summary>
        /// Set once in the constructor; its Name is the key for both the field query and every
        /// AddField call.
        /// </summary>
        private Table _table;
        public FormAttachFields(Table table)
        {
            InitializeComponent();
            _table = table;
            labelDesc.Text = _table.ToString();
            LoadFields();
        }

        private void LoadFields()
        {
            // BeginUpdate/EndUpdate stop repainting while the list is cleared and refilled.
            listBoxFields.BeginUpdate();
            listBoxFields.Items.Clear();
            try
            {
                foreach (Field field in Access.QueryUnattachedFields(_table.Name))
                {
                    int i = listBoxFields.Items.Add(field);
                    // These named columns are left unchecked and every other field starts checked,
                    // so a table with fields ID and 备注 opens with only 备注 ticked.
                    switch (field.Name)
                    {
                        case "ID":
                        case "事件编号":
                        case "工单编号":
                        case "事件状态":
                        case "事件名称":
                        case "处理站点":
                        case "更新时间":
                        case "更新状态":
                            break;
                        default:
                            listBoxFields.SetItemChecked(i, true);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed query leaves the error text as a plain string item; OfType<Field> in
                // iOK_Click skips it, so it never reaches AddField.
                listBoxFields.Items.Add(ex.Message);
            }

            listBoxFields.EndUpdate();
        }

        private void iOK_Click(object sender, EventArgs e)
        {
            // With nothing checked the dialog stays open and DialogResult is left unchanged.
            if (listBoxFields.CheckedItems.Count < 1) return;
            // Fields are added one at a time, so an exception partway leaves the earlier fields
            // added and DialogResult not set.
            foreach (Field field in listBoxFields.CheckedItems.OfType<Field>())
                Access.AddField(_table.Name, field);

            DialogResult = DialogResult.OK;
        }

        private void iCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void iSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            for (int i = 0; i < listBoxFields.Items.Count; i++)
            {
                listBoxFields.SetItemChecked(i, true);
            }
        }

        private void iSelectReverse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            for (int i = 0; i < listBoxFields.Items.Count; i++)
            {
                // Flips each item on its own, so checked and unchecked items swap.
                listBoxFields.SetItemChecked(i, !listBoxFields.GetItemChecked(i));
            }
        }
    }
}
