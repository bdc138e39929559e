/*
 * Backs a modal dialog that creates or edits one Ledger record. The constructor loads the record
 * or makes an empty one, the Load handler fills the table list and then copies the record into the
 * controls, and the OK button copies the controls back and writes the record through Access. Field
 * lists are kept as comma-wrapped strings in the record but shown without the outer commas, so
 * DisplayFields and StoreFields convert between the two forms. The static AddLedger and EditLedger
 * methods are the entry points and return null when the dialog is cancelled.
 */
using System;
using System.Windows.Forms;

namespace City.CaseManager
{
    public partial class FormLedger : Form
    {
        /// <summary>
        /// Reads form.Ledger before the using block disposes the form; the returned object is the
        /// one the OK handler saved or added.
        /// </summary>
        public static Ledger AddLedger(IWin32Window owner)
        {
            using (FormLedger form = new FormLedger())
            {
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return null;
                return form.Ledger;
            }
        }

        /// <summary>
        /// A ledgerId with no matching record makes the constructor throw, so the exception reaches
        /// the caller before any dialog is shown.
        /// </summary>
        public static Ledger EditLedger(IWin32Window owner, int ledgerId)
        {
            using (FormLedger form = new FormLedger(ledgerId))
            {
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return null;
                return form.Ledger;
            }
        }

        public Ledger Ledger = null;

        /// <summary>
        /// Any ledgerId of 0 or less creates a new, unsaved record; a positive id loads an existing
        /// one.
        /// </summary>
        public FormLedger(int ledgerId = 0)
        {
            InitializeComponent();

            if (ledgerId > 0)
            {
                Ledger = Access.GetLedger(ledgerId);
                if (Ledger == null)
                    throw new Exception("该台账配置不存在。");
            }
            else
            {
                Ledger = new Ledger();
            }
        }

        /// <summary>
        /// LoadTables must run first so that the table it preselects survives when LoadLedger finds
        /// no table name on the record.
        /// </summary>
        private void FormLedger_Load(object sender, EventArgs e)
        {
            LoadTables();
            LoadLedger();
        }

        /// <summary>
        /// Only the first table returned by QueryUnconfiguredLedgerTables is matched; the outer
        /// break ends the loop after one pass, whether or not a match was found.
        /// </summary>
        public void LoadTables()
        {
            foreach (Table table in Access.QueryTables())
            {
                comboBoxTable.Items.Add(table);
            }

            Table selectedTable = null;

            foreach (Table table in Access.QueryUnconfiguredLedgerTables())
            {
                foreach (Table item in comboBoxTable.Items)
                {
                    // Tables are matched by ID against the list items so that SelectedItem is set
                    // to an object actually held in the combo box.
                    if (table.ID == item.ID)
                    {
                        selectedTable = item;
                        break;
                    }
                }
                break;
            }

            if (selectedTable != null)
                comboBoxTable.SelectedItem = selectedTable;
        }

        public void LoadLedger()
        {
            textBoxName.Text = Ledger.Name;
            comboBoxType.Text = Ledger.Type;
            // A null TableName (as on a new record) leaves the text chosen by LoadTables in place.
            comboBoxTable.Text = Ledger.TableName ?? comboBoxTable.Text;
            textBoxFields.Text = DisplayFields(Ledger.Fields);
            textBoxListFields.Text = DisplayFields(Ledger.ListFields);
            textBoxParents.Text = DisplayFields(Ledger.Parents);
            textBoxGisLayer.Text = Ledger.GisLayer;
            textBoxGisFilter.Text = Ledger.GisFilter;
        }

        public bool SaveLedger()
        {
            Ledger.Name = textBoxName.Text.Trim();
            Ledger.Type = comboBoxType.Text.Trim();
            // The table is saved by its displayed text, not by the selected Table object.
            Ledger.TableName = comboBoxTable.Text.Trim();
            Ledger.Fields = StoreFields(textBoxFields.Text.Trim());
            Ledger.ListFields = StoreFields(textBoxListFields.Text.Trim());
            Ledger.Parents = StoreFields(textBoxParents.Text.Trim());
            Ledger.GisLayer = textBoxGisLayer.Text.Trim();
            Ledger.GisFilter = textBoxGisFilter.Text.Trim();
            return true;
        }

        /// <summary>
        /// Strips only leading and trailing commas, e.g. ",a,b," becomes "a,b"; null or empty gives
        /// "".
        /// </summary>
        public string DisplayFields(string storedFields)
        {
            if (string.IsNullOrEmpty(storedFields)) return "";
            return storedFields.Trim(',');
        }

        /// <summary>
        /// Reverses DisplayFields, e.g. "a,b" becomes ",a,b,"; an empty string stays empty rather
        /// than becoming ",,".
        /// </summary>
        public string StoreFields(string displayFields)
        {
            if (string.IsNullOrEmpty(displayFields)) return "";
            return string.Format(",{0},", displayFields);
        }

        private void iOK_Click(object sender, EventArgs e)
        {
            if (!SaveLedger()) return;
            // An ID above 0 marks a record that already exists; otherwise the object returned by
            // Access.AddLedger replaces Ledger and is what AddLedger hands back.
            if (Ledger.ID > 0)
            {
                Access.UpdateLedger(Ledger);
            }
            else
            {
                Ledger = Access.AddLedger(Ledger);
            }
            // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        private void iFields_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxTable.Text))
            {
                MessageBox.Show("请先选择 \"台账表\"");
                return;
            }
            string fields = textBoxFields.Text;
            // The field picker gets the table name and the display form of the list; a false
            // result leaves the text box unchanged.
            if (!FormFieldset.EditFieldset(comboBoxTable.Text, ref fields)) return;
            textBoxFields.Text = fields;
        }

        private void iListFields_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxTable.Text))
            {
                MessageBox.Show("请先选择 \"台账表\"");
                return;
            }
            string fields = textBoxListFields.Text;
            if (!FormFieldset.EditFieldset(comboBoxTable.Text, ref fields)) return;
            textBoxListFields.Text = fields;
        }

        private void iParents_Click(object sender, EventArgs e)
        {
            string text = textBoxParents.Text;
            // The edited text is written back trimmed, and only when the editor reports success.
            if (!FormTextEditor.EditText(this, ref text)) return;
            textBoxParents.Text = text.Trim();
        }

        private void iGisFilter_Click(object sender, EventArgs e)
        {
            string text = textBoxGisFilter.Text;
            if (!FormTextEditor.EditText(this, ref text)) return;
            textBoxGisFilter.Text = text.Trim();
        }
    }
}
