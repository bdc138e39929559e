/*
 * Shows every ledger configuration in a details list view grouped by ledger type, and lets the
 * user add, edit or delete them. Add and edit open the FormLedger dialog; after any change the
 * whole list is re-read from Access and the affected row is selected again. Each row keeps its
 * Ledger object in Tag, which the edit and delete handlers read back.
 */
using System;
using System.Windows.Forms;

namespace City.CaseManager
{
    public partial class FormLedgers : Form
    {
        public FormLedgers()
        {
            InitializeComponent();

            VistaUI.SetDoubleBuffered(listViewLedgers);
            VistaUI.SetVistaTheme(listViewLedgers);

            ReloadLedgers();
        }

        /// <summary>
        /// With no id passed, the currently focused row's id is kept so that its selection survives
        /// the rebuild.
        /// </summary>
        private void ReloadLedgers(int selectedLedgerId = 0)
        {
            if (selectedLedgerId < 1 && listViewLedgers.FocusedItem != null)
                selectedLedgerId = (listViewLedgers.FocusedItem.Tag as Ledger).ID;

            // BeginUpdate and EndUpdate wrap the clear-and-refill so the list is redrawn once
            // instead of per row.
            listViewLedgers.BeginUpdate();
            listViewLedgers.Items.Clear();

            foreach (Ledger ledger in Access.QueryLedgers(0, null, null))
            {
                ListViewItem item = listViewLedgers.Items.Add(ledger.ID.ToString());
                item.SubItems.Add(ledger.Name);
                item.SubItems.Add(ledger.TableName);
                item.SubItems.Add(FormatFieldset(ledger.Fields, "(全部)"));
                item.SubItems.Add(FormatFieldset(ledger.ListFields, "(无)"));
                item.SubItems.Add(FormatFieldset(ledger.Parents, "(无)"));
                item.SubItems.Add(ledger.GisLayer);
                item.SubItems.Add(ledger.GisFilter);
                item.Tag = ledger;

                if (!string.IsNullOrEmpty(ledger.Type))
                {
                    // Groups are looked up by the type string as key and created on first use;
                    // ledgers with no type stay ungrouped.
                    item.Group = listViewLedgers.Groups[ledger.Type];
                    if (item.Group == null)
                        item.Group = listViewLedgers.Groups.Add(ledger.Type, ledger.Type);
                }

                if (ledger.ID == selectedLedgerId)
                {
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                }
            }
            listViewLedgers.EndUpdate();
        }

        /// <summary>
        /// Counts the non-empty comma-separated entries, e.g. ",a,b," gives "2 个"; a null or empty
        /// value shows nullText instead.
        /// </summary>
        private string FormatFieldset(string fields, string nullText)
        {
            if (string.IsNullOrEmpty(fields))
                return nullText;
            string[] items = fields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int i = 0;
            foreach (string item in items)
            {
                if (string.IsNullOrEmpty(item)) continue;
                i += 1;
            }
            return string.Format("{0} 个", i);
        }

        private void iAdd_Click(object sender, EventArgs e)
        {
            Ledger ledger = FormLedger.AddLedger(this);
            if (ledger == null) return;
            ReloadLedgers(ledger.ID);
        }

        private void iEdit_Click(object sender, EventArgs e)
        {
            if (listViewLedgers.FocusedItem == null) return;
            Ledger ledger = listViewLedgers.FocusedItem.Tag as Ledger;
            // A null result means the dialog was cancelled, so the list is left as it is.
            if (FormLedger.EditLedger(this, ledger.ID) == null) return;
            ReloadLedgers(ledger.ID);
        }

        private void iRemove_Click(object sender, EventArgs e)
        {
            if (listViewLedgers.SelectedItems.Count < 1) return;
            if (MessageBox.Show(this, string.Format("是否删除选中的 {0} 项台账配置？",
                listViewLedgers.SelectedItems.Count), "删除台账配置",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Each selected ledger is removed by its ID before a single reload rebuilds the list.
            foreach (ListViewItem item in listViewLedgers.SelectedItems)
            {
                Ledger ledger = item.Tag as Ledger;
                Access.RemoveLedger(ledger.ID);
            }
            ReloadLedgers();
        }

        /// <summary>
        /// Double-clicking a row behaves exactly like the edit button, acting on the focused row.
        /// </summary>
        private void listViewLedgers_DoubleClick(object sender, EventArgs e)
        {
            iEdit_Click(sender, e);
        }
    }
}
