/*
 * Dialog that creates an event table or a case table from the trimmed name and alias, keeping the
 * result in CreatedTable for the caller to read after an OK result.
 */
using System;
using System.Windows.Forms;

namespace City.CaseManager
{
    public partial class FormCreateTable : Form
    {
        public Table CreatedTable = null;

        public FormCreateTable()
        {
            InitializeComponent();
        }

        private void iOK_Click(object sender, EventArgs e)
        {
            if (radioEvent.Checked)
                CreatedTable = Access.CreateEventTable(textBoxName.Text.Trim(), textBoxAlias.Text.Trim());
            else if (radioCase.Checked)
                CreatedTable = Access.CreateCaseTable(textBoxName.Text.Trim(), textBoxAlias.Text.Trim());

            // Closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
