/*
 * Runs a modal dialog that creates or edits one Curing configuration record. AddCuring and
 * EditCuring build the form, show it, and return the record only when the dialog closes with OK.
 * The constructor loads an existing record through Access or starts a new one, fills both table
 * drop-downs, then copies the record into the controls. Field and role lists are kept in the
 * record wrapped in leading and trailing commas and shown without them, through StoreFields and
 * DisplayFields. The save button copies the controls back into the record and then updates it or
 * adds it through Access, depending on its ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace City.CaseManager
{
    public class FormCuring : Form
    {
        private Label label1;
        private TextBox textBoxName;
        private Label label2;
        private TextBox textBoxCode;
        private Label label3;
        private TextBox textBoxTypes;
        private ComboBox comboBoxLedgerTable;
        private Label label4;
        private Label label5;
        private TextBox textBoxLedgerFields;
        private Label label6;
        private CheckBox checkBoxLedgerAddable;
        private CheckBox checkBoxLedgerEditable;
        private CheckBox checkBoxLedgerFromGis;
        private Label labelLedgerGisLayer;
        private TextBox textBoxLedgerGisLayer;
        private Label labelLedgerGisFilter;
        private TextBox textBoxLedgerGisFilter;
        private CheckBox checkBoxLedgerGisPatitionable;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label labelTaskDelayDays;
        private Label label13;
        private ComboBox comboBoxTaskTable;
        private CheckBox checkBoxTaskDelayAllowed;
        private CheckBox checkBoxTaskRollbackable;
        private Label label14;
        private TextBox textBoxTaskRoles;
        private TextBox textBoxLedgerListFields;
        private TextBox textBoxTaskFields;
        private TextBox textBoxTaskReviewFields;
        private TextBox textBoxTaskMobileFields;
        private Label label15;
        private Button iOK;
        private Button iCancel;
        private Button iLedgerFields;
        private Button iLedgerListFields;
        private Button iTaskFields;
        private Button iTaskReviewFields;
        private Button iTaskMobileFields;
        private Button iTaskRoles;
        private Button iLedgerGisFilter;
        private CheckBox checkBoxAddToGasStopList;
        private Label label16;
        private NumericUpDown textBoxTaskDelayDays;
        private NumericUpDown textBoxTaskCycle;
        private Label label7;
        private TextBox textBoxRoles;
        private Button iRoles;
        private CheckBox checkBoxAddToSupplyList;
        private CheckBox checkBoxAddToMaterialList;
        private Label label8;
        private TextBox textBoxTaskListFields;
        private Button iTaskListFields;
        private Label label12;
        private TextBox textBoxBaseTimeField;
        private CheckBox checkBoxLedgerEditableForMobile;
        private Label label17;
        private TextBox textBoxEvents;
        private Button iEvents;
        /// <summary>
        /// The digit at the end of each radio name is the TaskAutoDispatch value it stands for. On
        /// screen the order is 0, 2, 1, because radioTaskAutoDispatch2 sits at x=171 and
        /// radioTaskAutoDispatch1 at x=236.
        /// </summary>
        private RadioButton radioTaskAutoDispatch0;
        private RadioButton radioTaskAutoDispatch1;
        private RadioButton radioTaskAutoDispatch2;
        private Label label18;

        /// <summary>
        /// The default constructor argument of 0 makes the form start a fresh Curing. After OK, the
        /// result is whatever iOK_Click left in Curing, which is the object returned by
        /// Access.AddCuring. The field is read before the using block disposes the form.
        /// </summary>
        public static Curing AddCuring(IWin32Window owner)
        {
            using (FormCuring form = new FormCuring())
            {
                // iCancel carries DialogResult.Cancel and is the form's CancelButton, so Escape or
                // Cancel reach this branch and return null.
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return null;
                return form.Curing;
            }
        }

        /// <summary>
        /// If no record exists for curingId, the constructor throws before the dialog appears and
        /// the exception leaves this method. An id of 0 or less makes the form behave like
        /// AddCuring.
        /// </summary>
        public static Curing EditCuring(IWin32Window owner, int curingId)
        {
            using (FormCuring form = new FormCuring(curingId))
            {
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return null;
                return form.Curing;
            }
        }

        /// <summary>
        /// Shared by every method on the form. The constructor sets it, LoadCuring reads it,
        /// SaveCuring writes it, and iOK_Click may replace it with the object Access returns.
        /// </summary>
        public Curing Curing = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order of steps matters. The drop-downs must be filled before LoadCuring so that a
        /// null table name on the record keeps the default selection those loaders picked. The
        /// event handlers wired in InitializeComponent must exist before LoadCuring sets the
        /// checkboxes.
        /// </summary>
        public FormCuring(int curingId = 0)
        {
            InitializeComponent();
            // Only positive ids are looked up; zero and negative ids both lead to a new empty
            // record.
            if (curingId > 0)
            {
                this.Curing = Access.GetCuring(curingId);
                if (this.Curing == null)
                    throw new Exception("该项养护计划不存在，可能已被删除。");
            }
            else
            {
                this.Curing = new Curing();
            }
            LoadLedgerTables();
            LoadTaskTables();
            LoadCuring();
        }

        /// <summary>
        /// Lists every table from Access.QueryTables, then preselects a suggested ledger table.
        /// Example: if the tables are T1, T2, T3 and the unconfigured query returns T2 first, then
        /// T2's item in the list is selected.
        /// </summary>
        public void LoadLedgerTables()
        {
            Table selected = null;
            foreach (Table m in Access.QueryTables())
            {
                comboBoxLedgerTable.Items.Add(m);
            }

            // The outer break means only the first unconfigured table is ever checked. If its ID
            // matches no listed item, nothing is preselected, even when a later unconfigured table
            // would match.
            foreach (Table m in Access.QueryUnconfiguredCuringLedgerTables())
            {
                foreach (Table item in comboBoxLedgerTable.Items)
                {
                    if (m.ID == item.ID)
                    {
                        selected = item;
                        break;
                    }
                }
                break;
            }
            if (selected != null)
                comboBoxLedgerTable.SelectedItem = selected;
        }

        /// <summary>
        /// Same pattern as LoadLedgerTables, but the list comes from QueryCuringTaskTables and the
        /// preselection from the first entry of QueryUnconfiguredCuringTaskTables.
        /// </summary>
        public void LoadTaskTables()
        {
            Table selected = null;
            foreach (Table m in Access.QueryCuringTaskTables())
            {
                comboBoxTaskTable.Items.Add(m);
            }

            foreach (Table m in Access.QueryUnconfiguredCuringTaskTables())
            {
                foreach (Table item in comboBoxTaskTable.Items)
                {
                    if (m.ID == item.ID)
                    {
                        selected = item;
                        break;
                    }
                }
                break;
            }
            if (selected != null)
                comboBoxTaskTable.SelectedItem = selected;
        }

        /// <summary>
        /// Setting the two checkboxes that have CheckedChanged handlers shows their dependent
        /// controls here only when the stored value is true. When it is false, the event does not
        /// fire and the controls keep the hidden state set in InitializeComponent.
        /// </summary>
        public void LoadCuring()
        {
            textBoxName.Text = this.Curing.Name;
            textBoxCode.Text = this.Curing.Code;
            textBoxTypes.Text = this.Curing.Types;
            textBoxEvents.Text = this.Curing.RelativeEvents;
            textBoxRoles.Text = DisplayFields(this.Curing.Roles);
            // A null table name leaves the text from the item LoadLedgerTables preselected. A
            // non-null name, even an empty one, replaces it.
            comboBoxLedgerTable.Text = this.Curing.LedgerTable ?? comboBoxLedgerTable.Text;
            checkBoxLedgerAddable.Checked = this.Curing.LedgerAddable;
            checkBoxLedgerEditable.Checked = this.Curing.LedgerEditable;
            checkBoxLedgerEditableForMobile.Checked = this.Curing.LedgerEditableForMobile;
            checkBoxLedgerGisPatitionable.Checked = this.Curing.LedgerGisPatitionable;
            textBoxLedgerFields.Text = DisplayFields(this.Curing.LedgerFields);
            textBoxLedgerListFields.Text = DisplayFields(this.Curing.LedgerListFields);
            checkBoxLedgerFromGis.Checked = this.Curing.LedgerFromGis;
            textBoxLedgerGisLayer.Text = this.Curing.LedgerGisLayer;
            textBoxLedgerGisFilter.Text = this.Curing.LedgerGisFilter;
            comboBoxTaskTable.Text = this.Curing.TaskTable ?? comboBoxTaskTable.Text;
            // Checking option 0 first makes it the fallback for any value other than 1 or 2.
            // Checking 1 or 2 afterwards unchecks its sibling radios. Example: for a value of 2,
            // option 0 is checked, option 1 stays unchecked, and checking option 2 clears option
            // 0.
            radioTaskAutoDispatch0.Checked = true;
            radioTaskAutoDispatch1.Checked = this.Curing.TaskAutoDispatch == 1;
            radioTaskAutoDispatch2.Checked = this.Curing.TaskAutoDispatch == 2;
            checkBoxTaskRollbackable.Checked = this.Curing.TaskRollbackable;
            checkBoxTaskDelayAllowed.Checked = this.Curing.TaskDelayAllowed;
            // The designer gives both NumericUpDown controls a range of -32768 to 32767. A stored
            // value outside that range makes the Value setter throw ArgumentOutOfRangeException.
            textBoxTaskDelayDays.Value = this.Curing.TaskDelayDays;
            textBoxTaskCycle.Value = this.Curing.TaskCycle;
            textBoxTaskFields.Text = DisplayFields(this.Curing.TaskFields);
            textBoxTaskListFields.Text = DisplayFields(this.Curing.TaskListFields);
            textBoxTaskReviewFields.Text = DisplayFields(this.Curing.TaskReviewFields);
            textBoxTaskMobileFields.Text = DisplayFields(this.Curing.TaskMobileFields);
            textBoxTaskRoles.Text = DisplayFields(this.Curing.TaskRoles);
            checkBoxAddToGasStopList.Checked = this.Curing.AddToGasStopList;
            checkBoxAddToSupplyList.Checked = this.Curing.AddToSupplyList;
            checkBoxAddToMaterialList.Checked = this.Curing.AddToMaterialList;
            textBoxBaseTimeField.Text = this.Curing.BaseTimeField;
        }

        /// <summary>
        /// Copies every control back into Curing without checking the values. Text is trimmed, and
        /// list boxes go through StoreFields. TaskDelayDays is saved even while its control is
        /// hidden because delay is unchecked.
        /// </summary>
        public Boolean SaveCuring()
        {
            this.Curing.Name = textBoxName.Text.Trim();
            this.Curing.Code = textBoxCode.Text.Trim();
            this.Curing.Types = textBoxTypes.Text.Trim();
            this.Curing.RelativeEvents = textBoxEvents.Text.Trim();
            this.Curing.Roles = StoreFields(textBoxRoles.Text.Trim());
            this.Curing.LedgerTable = comboBoxLedgerTable.Text.Trim();
            this.Curing.LedgerAddable = checkBoxLedgerAddable.Checked;
            this.Curing.LedgerEditable = checkBoxLedgerEditable.Checked;
            this.Curing.LedgerEditableForMobile = checkBoxLedgerEditableForMobile.Checked;
            this.Curing.LedgerGisPatitionable = checkBoxLedgerGisPatitionable.Checked;
            this.Curing.LedgerFields = StoreFields(textBoxLedgerFields.Text.Trim());
            this.Curing.LedgerListFields = StoreFields(textBoxLedgerListFields.Text.Trim());
            this.Curing.LedgerFromGis = checkBoxLedgerFromGis.Checked;
            this.Curing.LedgerGisLayer = textBoxLedgerGisLayer.Text.Trim();
            this.Curing.LedgerGisFilter = textBoxLedgerGisFilter.Text.Trim();
            this.Curing.TaskTable = comboBoxTaskTable.Text.Trim();
            // The three steps resolve the radio group into one number. It starts at 0, becomes 1
            // if option 1 is checked, and becomes 2 if option 2 is checked. Example: with only
            // option 2 checked, the value goes 0, 0, 2.
            this.Curing.TaskAutoDispatch = 0;
            this.Curing.TaskAutoDispatch = (radioTaskAutoDispatch1.Checked) ? 1 : Curing.TaskAutoDispatch;
            this.Curing.TaskAutoDispatch = (radioTaskAutoDispatch2.Checked) ? 2 : Curing.TaskAutoDispatch;
            this.Curing.TaskRollbackable = checkBoxTaskRollbackable.Checked;
            this.Curing.TaskDelayAllowed = checkBoxTaskDelayAllowed.Checked;
            this.Curing.TaskDelayDays = Convert.ToInt32(textBoxTaskDelayDays.Value);
            this.Curing.TaskCycle = Convert.ToInt32(textBoxTaskCycle.Value);
            this.Curing.TaskFields = StoreFields(textBoxTaskFields.Text.Trim());
            this.Curing.TaskListFields = StoreFields(textBoxTaskListFields.Text.Trim());
            this.Curing.TaskReviewFields = StoreFields(textBoxTaskReviewFields.Text.Trim());
            this.Curing.TaskMobileFields = StoreFields(textBoxTaskMobileFields.Text.Trim());
            this.Curing.TaskRoles = StoreFields(textBoxTaskRoles.Text.Trim());
            this.Curing.AddToGasStopList = checkBoxAddToGasStopList.Checked;
            this.Curing.AddToSupplyList = checkBoxAddToSupplyList.Checked;
            this.Curing.AddToMaterialList = checkBoxAddToMaterialList.Checked;
            this.Curing.BaseTimeField = textBoxBaseTimeField.Text.Trim();
            return true;
        }

        /// <summary>
        /// Strips commas from both ends of the stored form. Example: ",a,b," becomes "a,b". Null or
        /// empty input gives "". Commas inside the string are kept.
        /// </summary>
        public string DisplayFields(string storedFields)
        {
            if (string.IsNullOrEmpty(storedFields))
                return "";
            return storedFields.Trim(new char[] { ',' });
        }

        /// <summary>
        /// The inverse of DisplayFields. Example: "a,b" becomes ",a,b,". Empty input stays ""
        /// rather than becoming ",,". Callers trim the text first, so whitespace-only input also
        /// yields "".
        /// </summary>
        public string StoreFields(string displayFields)
        {
            if (string.IsNullOrEmpty(displayFields))
                return "";
            return string.Format(",{0},", displayFields);
        }

        /// <summary>
        /// The text box holds the display form. FormGroups.EditGroups edits it by reference, and
        /// the box changes only when that call returns true.
        /// </summary>
        private void iRoles_Click(object sender, EventArgs e)
        {
            string selectdGroups = textBoxRoles.Text;
            if (!FormGroups.EditGroups(ref selectdGroups))
                return;
            textBoxRoles.Text = selectdGroups;
        }

        /// <summary>
        /// Builds the starting selection from the current text, removing blanks and duplicates. It
        /// then offers events that Access links to the current name and that are not yet listed.
        /// Example: text "A,B,A" gives [A,B]. If the query returns [B,C], the user is asked about C
        /// alone, and answering yes passes "A,B,C" on. The box always takes whatever EditEventTypes
        /// returns.
        /// </summary>
        private void iEvents_Click(object sender, EventArgs e)
        {
            List<string> inputs = new List<string>();
            foreach (string ets in textBoxEvents.Text.Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!inputs.Contains(ets))
                    inputs.Add(ets);
            }

            List<string> others = new List<string>();
            foreach (string ets in Access.QueryCuringEvents(textBoxName.Text.Trim()))
            {
                if (!inputs.Contains(ets))
                    others.Add(ets);
            }

            if (others.Count > 0)
            {
                if (MessageBox.Show(this, string.Format("检测到有事件与养护项 '{0}' 有关联：{1}\n是否自动勾选？", textBoxName.Text.Trim(), string.Join("，", others.ToArray())), "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    inputs.AddRange(others);
                }
            }

            textBoxEvents.Text = FormSelectEventTypes.EditEventTypes(this, string.Join(",", inputs.ToArray()));
        }

        /// <summary>
        /// A ledger table must be chosen first. Its text is passed as the table for
        /// FormFieldset.EditFieldset, and the box changes only when the editor returns true.
        /// </summary>
        private void iLedgerFields_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxLedgerTable.Text))
            {
                MessageBox.Show("请先选择 \"台账表\"");
                return;
            }

            string selected = textBoxLedgerFields.Text;
            if (!FormFieldset.EditFieldset(comboBoxLedgerTable.Text, ref selected))
                return;
            textBoxLedgerFields.Text = selected;
        }

        private void iLedgerListFields_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxLedgerTable.Text))
            {
                MessageBox.Show("请先选择 \"台账表\"");
                return;
            }

            string selected = textBoxLedgerListFields.Text;
            if (!FormFieldset.EditFieldset(comboBoxLedgerTable.Text, ref selected))
                return;
            textBoxLedgerListFields.Text = selected;
        }

        /// <summary>
        /// Opens a free-text editor on the GIS filter. When the editor returns true, the result is
        /// stored trimmed.
        /// </summary>
        private void iLedgerGisFilter_Click(object sender, EventArgs e)
        {
            string inputed = textBoxLedgerGisFilter.Text;
            if (!FormTextEditor.EditText(this, ref inputed, null))
                return;
            textBoxLedgerGisFilter.Text = inputed.Trim();
        }

        /// <summary>
        /// The task field editors need both tables. They pass the trimmed ledger and task table
        /// names joined by one comma, for example "L,T", as the single table argument to
        /// EditFieldset.
        /// </summary>
        private void iTaskFields_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxLedgerTable.Text))
            {
                MessageBox.Show("请先选择 \"台账表\"");
                return;
            }

            if (string.IsNullOrEmpty(comboBoxTaskTable.Text))
            {
                MessageBox.Show("请先选择 \"任务表\"");
                return;
            }

            string selected = textBoxTaskFields.Text;
            if (!FormFieldset.EditFieldset(comboBoxLedgerTable.Text.Trim() + "," + comboBoxTaskTable.Text.Trim(), ref selected))
                return;
            textBoxTaskFields.Text = selected;
        }

        private void iTaskListFields_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxLedgerTable.Text))
            {
                MessageBox.Show("请先选择 \"台账表\"");
                return;
            }

            if (string.IsNullOrEmpty(comboBoxTaskTable.Text))
            {
                MessageBox.Show("请先选择 \"任务表\"");
                return;
            }

            string selected = textBoxTaskListFields.Text;
            if (!FormFieldset.EditFieldset(comboBoxLedgerTable.Text.Trim() + "," + comboBoxTaskTable.Text.Trim(), ref selected))
                return;
            textBoxTaskListFields.Text = selected;
        }

        private void iTaskReviewFields_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxLedgerTable.Text))
            {
                MessageBox.Show("请先选择 \"台账表\"");
                return;
            }

            if (string.IsNullOrEmpty(comboBoxTaskTable.Text))
            {
                MessageBox.Show("请先选择 \"任务表\"");
                return;
            }

            string selected = textBoxTaskReviewFields.Text;
            if (!FormFieldset.EditFieldset(comboBoxLedgerTable.Text.Trim() + "," + comboBoxTaskTable.Text.Trim(), ref selected))
                return;
            textBoxTaskReviewFields.Text = selected;
        }

        private void iTaskMobileFields_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxLedgerTable.Text))
            {
                MessageBox.Show("请先选择 \"台账表\"");
                return;
            }

            if (string.IsNullOrEmpty(comboBoxTaskTable.Text))
            {
                MessageBox.Show("请先选择 \"任务表\"");
                return;
            }

            string selected = textBoxTaskMobileFields.Text;
            if (!FormFieldset.EditFieldset(comboBoxLedgerTable.Text.Trim() + "," + comboBoxTaskTable.Text.Trim(), ref selected))
                return;
            textBoxTaskMobileFields.Text = selected;
        }

        /// <summary>
        /// Same flow as iRoles_Click, applied to the task roles box.
        /// </summary>
        private void iTaskRoles_Click(object sender, EventArgs e)
        {
            string selected = textBoxTaskRoles.Text;
            if (!FormGroups.EditGroups(ref selected))
                return;
            textBoxTaskRoles.Text = selected;
        }

        /// <summary>
        /// Shows or hides the GIS layer and filter controls together with the checkbox. Their
        /// values are still saved while hidden.
        /// </summary>
        private void checkBoxLedgerFromGis_CheckedChanged(object sender, EventArgs e)
        {
            labelLedgerGisLayer.Visible = checkBoxLedgerFromGis.Checked;
            textBoxLedgerGisLayer.Visible = checkBoxLedgerFromGis.Checked;
            labelLedgerGisFilter.Visible = checkBoxLedgerFromGis.Checked;
            textBoxLedgerGisFilter.Visible = checkBoxLedgerFromGis.Checked;
            iLedgerGisFilter.Visible = checkBoxLedgerFromGis.Checked;
        }

        /// <summary>
        /// Shows the delay-days input and its unit label only while delay is allowed.
        /// </summary>
        private void checkBoxTaskDelayAllowed_CheckedChanged(object sender, EventArgs e)
        {
            textBoxTaskDelayDays.Visible = checkBoxTaskDelayAllowed.Checked;
            labelTaskDelayDays.Visible = checkBoxTaskDelayAllowed.Checked;
        }

        /// <summary>
        /// An ID above zero updates the record in place. Otherwise the object returned by AddCuring
        /// replaces Curing and becomes the dialog's result. DialogResult is set only after the
        /// Access call returns, so an exception from it leaves the dialog open.
        /// </summary>
        private void iOK_Click(object sender, EventArgs e)
        {
            if (!SaveCuring())
                return;

            if (this.Curing.ID > 0)
            {
                Access.UpdateCuring(this.Curing);
            }
            else
            {
                this.Curing = Access.AddCuring(this.Curing);
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The form's designer-added controls are released by base.Dispose. The components
        /// container is disposed only when it has been assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions every control and wires the click and CheckedChanged handlers. The
        /// GIS filter controls and the delay-days controls start hidden. It makes iOK the
        /// AcceptButton, so Enter runs iOK_Click, and iCancel the CancelButton. The form is a fixed
        /// dialog centred on its owner.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxTypes = new System.Windows.Forms.TextBox();
            this.comboBoxLedgerTable = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxLedgerFields = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxLedgerAddable = new System.Windows.Forms.CheckBox();
            this.checkBoxLedgerEditable = new System.Windows.Forms.CheckBox();
            this.checkBoxLedgerFromGis = new System.Windows.Forms.CheckBox();
            this.labelLedgerGisLayer = new System.Windows.Forms.Label();
            this.textBoxLedgerGisLayer = new System.Windows.Forms.TextBox();
            this.labelLedgerGisFilter = new System.Windows.Forms.Label();
            this.textBoxLedgerGisFilter = new System.Windows.Forms.TextBox();
            this.checkBoxLedgerGisPatitionable = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelTaskDelayDays = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxTaskTable = new System.Windows.Forms.ComboBox();
            this.checkBoxTaskDelayAllowed = new System.Windows.Forms.CheckBox();
            this.checkBoxTaskRollbackable = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxTaskRoles = new System.Windows.Forms.TextBox();
            this.textBoxLedgerListFields = new System.Windows.Forms.TextBox();
            this.textBoxTaskFields = new System.Windows.Forms.TextBox();
            this.textBoxTaskReviewFields = new System.Windows.Forms.TextBox();
            this.textBoxTaskMobileFields = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.iLedgerFields = new System.Windows.Forms.Button();
            this.iLedgerListFields = new System.Windows.Forms.Button();
            this.iTaskFields = new System.Windows.Forms.Button();
            this.iTaskReviewFields = new System.Windows.Forms.Button();
            this.iTaskMobileFields = new System.Windows.Forms.Button();
            this.iTaskRoles = new System.Windows.Forms.Button();
            this.iLedgerGisFilter = new System.Windows.Forms.Button();
            this.checkBoxAddToGasStopList = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxTaskDelayDays = new System.Windows.Forms.NumericUpDown();
            this.textBoxTaskCycle = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxRoles = new System.Windows.Forms.TextBox();
            this.iRoles = new System.Windows.Forms.Button();
            this.checkBoxAddToSupplyList = new System.Windows.Forms.CheckBox();
            this.checkBoxAddToMaterialList = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxTaskListFields = new System.Windows.Forms.TextBox();
            this.iTaskListFields = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxBaseTimeField = new System.Windows.Forms.TextBox();
            this.checkBoxLedgerEditableForMobile = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxEvents = new System.Windows.Forms.TextBox();
            this.iEvents = new System.Windows.Forms.Button();
            this.radioTaskAutoDispatch0 = new System.Windows.Forms.RadioButton();
            this.radioTaskAutoDispatch1 = new System.Windows.Forms.RadioButton();
            this.radioTaskAutoDispatch2 = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTaskDelayDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTaskCycle)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "业务名称：";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(82, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(120, 21);
            this.textBoxName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(209, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "编码前缀：";
            // 
            // textBoxCode
            // 
            this.textBoxCode.Location = new System.Drawing.Point(280, 12);
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new System.Drawing.Size(60, 21);
            this.textBoxCode.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(346, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "养护类型：";
            // 
            // textBoxTypes
            // 
            this.textBoxTypes.Location = new System.Drawing.Point(417, 12);
            this.textBoxTypes.Name = "textBoxTypes";
            this.textBoxTypes.Size = new System.Drawing.Size(108, 21);
            this.textBoxTypes.TabIndex = 5;
            // 
            // comboBoxLedgerTable
            // 
            this.comboBoxLedgerTable.FormattingEnabled = true;
            this.comboBoxLedgerTable.Location = new System.Drawing.Point(82, 107);
            this.comboBoxLedgerTable.Name = "comboBoxLedgerTable";
            this.comboBoxLedgerTable.Size = new System.Drawing.Size(213, 20);
            this.comboBoxLedgerTable.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "台账表：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 24;
            this.label5.Text = "台账字段：";
            // 
            // textBoxLedgerFields
            // 
            this.textBoxLedgerFields.Location = new System.Drawing.Point(82, 159);
            this.textBoxLedgerFields.Multiline = true;
            this.textBoxLedgerFields.Name = "textBoxLedgerFields";
            this.textBoxLedgerFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLedgerFields.Size = new System.Drawing.Size(159, 30);
            this.textBoxLedgerFields.TabIndex = 25;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(272, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 27;
            this.label6.Text = "显示字段：";
            // 
            // checkBoxLedgerAddable
            // 
            this.checkBoxLedgerAddable.AutoSize = true;
            this.checkBoxLedgerAddable.Location = new System.Drawing.Point(306, 109);
            this.checkBoxLedgerAddable.Name = "checkBoxLedgerAddable";
            this.checkBoxLedgerAddable.Size = new System.Drawing.Size(60, 16);
            this.checkBoxLedgerAddable.TabIndex = 14;
            this.checkBoxLedgerAddable.Text = "可添加";
            this.checkBoxLedgerAddable.UseVisualStyleBackColor = true;
            // 
            // checkBoxLedgerEditable
            // 
            this.checkBoxLedgerEditable.AutoSize = true;
            this.checkBoxLedgerEditable.Location = new System.Drawing.Point(372, 109);
            this.checkBoxLedgerEditable.Name = "checkBoxLedgerEditable";
            this.checkBoxLedgerEditable.Size = new System.Drawing.Size(60, 16);
            this.checkBoxLedgerEditable.TabIndex = 15;
            this.checkBoxLedgerEditable.Text = "可修改";
            this.checkBoxLedgerEditable.UseVisualStyleBackColor = true;
            // 
            // checkBoxLedgerFromGis
            // 
            this.checkBoxLedgerFromGis.AutoSize = true;
            this.checkBoxLedgerFromGis.Location = new System.Drawing.Point(157, 134);
            this.checkBoxLedgerFromGis.Name = "checkBoxLedgerFromGis";
            this.checkBoxLedgerFromGis.Size = new System.Drawing.Size(72, 16);
            this.checkBoxLedgerFromGis.TabIndex = 18;
            this.checkBoxLedgerFromGis.Text = "GIS 同步";
            this.checkBoxLedgerFromGis.UseVisualStyleBackColor = true;
            this.checkBoxLedgerFromGis.CheckedChanged += new System.EventHandler(this.checkBoxLedgerFromGis_CheckedChanged);
            // 
            // labelLedgerGisLayer
            // 
            this.labelLedgerGisLayer.AutoSize = true;
            this.labelLedgerGisLayer.Location = new System.Drawing.Point(230, 136);
            this.labelLedgerGisLayer.Name = "labelLedgerGisLayer";
            this.labelLedgerGisLayer.Size = new System.Drawing.Size(41, 12);
            this.labelLedgerGisLayer.TabIndex = 19;
            this.labelLedgerGisLayer.Text = "图层：";
            this.labelLedgerGisLayer.Visible = false;
            // 
            // textBoxLedgerGisLayer
            // 
            this.textBoxLedgerGisLayer.Location = new System.Drawing.Point(277, 132);
            this.textBoxLedgerGisLayer.Name = "textBoxLedgerGisLayer";
            this.textBoxLedgerGisLayer.Size = new System.Drawing.Size(89, 21);
            this.textBoxLedgerGisLayer.TabIndex = 20;
            this.textBoxLedgerGisLayer.Visible = false;
            // 
            // labelLedgerGisFilter
            // 
            this.labelLedgerGisFilter.AutoSize = true;
            this.labelLedgerGisFilter.Location = new System.Drawing.Point(372, 136);
            this.labelLedgerGisFilter.Name = "labelLedgerGisFilter";
            this.labelLedgerGisFilter.Size = new System.Drawing.Size(41, 12);
            this.labelLedgerGisFilter.TabIndex = 21;
            this.labelLedgerGisFilter.Text = "条件：";
            this.labelLedgerGisFilter.Visible = false;
            // 
            // textBoxLedgerGisFilter
            // 
            this.textBoxLedgerGisFilter.Location = new System.Drawing.Point(417, 132);
            this.textBoxLedgerGisFilter.Name = "textBoxLedgerGisFilter";
            this.textBoxLedgerGisFilter.Size = new System.Drawing.Size(85, 21);
            this.textBoxLedgerGisFilter.TabIndex = 22;
            this.textBoxLedgerGisFilter.Visible = false;
            // 
            // checkBoxLedgerGisPatitionable
            // 
            this.checkBoxLedgerGisPatitionable.AutoSize = true;
            this.checkBoxLedgerGisPatitionable.Location = new System.Drawing.Point(82, 134);
            this.checkBoxLedgerGisPatitionable.Name = "checkBoxLedgerGisPatitionable";
            this.checkBoxLedgerGisPatitionable.Size = new System.Drawing.Size(72, 16);
            this.checkBoxLedgerGisPatitionable.TabIndex = 17;
            this.checkBoxLedgerGisPatitionable.Text = "GIS 分区";
            this.checkBoxLedgerGisPatitionable.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(23, 212);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 30;
            this.label9.Text = "任务表：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 265);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 40;
            this.label10.Text = "任务字段：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 301);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 46;
            this.label11.Text = "审核字段：";
            // 
            // labelTaskDelayDays
            // 
            this.labelTaskDelayDays.AutoSize = true;
            this.labelTaskDelayDays.Location = new System.Drawing.Point(486, 212);
            this.labelTaskDelayDays.Name = "labelTaskDelayDays";
            this.labelTaskDelayDays.Size = new System.Drawing.Size(17, 12);
            this.labelTaskDelayDays.TabIndex = 35;
            this.labelTaskDelayDays.Text = "天";
            this.labelTaskDelayDays.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(11, 364);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 55;
            this.label13.Text = "生成天数：";
            // 
            // comboBoxTaskTable
            // 
            this.comboBoxTaskTable.FormattingEnabled = true;
            this.comboBoxTaskTable.Location = new System.Drawing.Point(82, 209);
            this.comboBoxTaskTable.Name = "comboBoxTaskTable";
            this.comboBoxTaskTable.Size = new System.Drawing.Size(213, 20);
            this.comboBoxTaskTable.TabIndex = 31;
            // 
            // checkBoxTaskDelayAllowed
            // 
            this.checkBoxTaskDelayAllowed.AutoSize = true;
            this.checkBoxTaskDelayAllowed.Location = new System.Drawing.Point(360, 211);
            this.checkBoxTaskDelayAllowed.Name = "checkBoxTaskDelayAllowed";
            this.checkBoxTaskDelayAllowed.Size = new System.Drawing.Size(60, 16);
            this.checkBoxTaskDelayAllowed.TabIndex = 33;
            this.checkBoxTaskDelayAllowed.Text = "可延期";
            this.checkBoxTaskDelayAllowed.UseVisualStyleBackColor = true;
            this.checkBoxTaskDelayAllowed.CheckedChanged += new System.EventHandler(this.checkBoxTaskDelayAllowed_CheckedChanged);
            // 
            // checkBoxTaskRollbackable
            // 
            this.checkBoxTaskRollbackable.AutoSize = true;
            this.checkBoxTaskRollbackable.Location = new System.Drawing.Point(306, 211);
            this.checkBoxTaskRollbackable.Name = "checkBoxTaskRollbackable";
            this.checkBoxTaskRollbackable.Size = new System.Drawing.Size(48, 16);
            this.checkBoxTaskRollbackable.TabIndex = 32;
            this.checkBoxTaskRollbackable.Text = "可退";
            this.checkBoxTaskRollbackable.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 338);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 52;
            this.label14.Text = "任务权限：";
            // 
            // textBoxTaskRoles
            // 
            this.textBoxTaskRoles.Location = new System.Drawing.Point(82, 335);
            this.textBoxTaskRoles.Name = "textBoxTaskRoles";
            this.textBoxTaskRoles.Size = new System.Drawing.Size(420, 21);
            this.textBoxTaskRoles.TabIndex = 53;
            // 
            // textBoxLedgerListFields
            // 
            this.textBoxLedgerListFields.Location = new System.Drawing.Point(343, 159);
            this.textBoxLedgerListFields.Multiline = true;
            this.textBoxLedgerListFields.Name = "textBoxLedgerListFields";
            this.textBoxLedgerListFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLedgerListFields.Size = new System.Drawing.Size(159, 30);
            this.textBoxLedgerListFields.TabIndex = 28;
            // 
            // textBoxTaskFields
            // 
            this.textBoxTaskFields.Location = new System.Drawing.Point(82, 262);
            this.textBoxTaskFields.Multiline = true;
            this.textBoxTaskFields.Name = "textBoxTaskFields";
            this.textBoxTaskFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTaskFields.Size = new System.Drawing.Size(159, 30);
            this.textBoxTaskFields.TabIndex = 41;
            // 
            // textBoxTaskReviewFields
            // 
            this.textBoxTaskReviewFields.Location = new System.Drawing.Point(82, 298);
            this.textBoxTaskReviewFields.Multiline = true;
            this.textBoxTaskReviewFields.Name = "textBoxTaskReviewFields";
            this.textBoxTaskReviewFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTaskReviewFields.Size = new System.Drawing.Size(159, 30);
            this.textBoxTaskReviewFields.TabIndex = 47;
            // 
            // textBoxTaskMobileFields
            // 
            this.textBoxTaskMobileFields.Location = new System.Drawing.Point(343, 298);
            this.textBoxTaskMobileFields.Multiline = true;
            this.textBoxTaskMobileFields.Name = "textBoxTaskMobileFields";
            this.textBoxTaskMobileFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTaskMobileFields.Size = new System.Drawing.Size(159, 30);
            this.textBoxTaskMobileFields.TabIndex = 50;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(272, 301);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 49;
            this.label15.Text = "手持字段：";
            // 
            // iOK
            // 
            this.iOK.Location = new System.Drawing.Point(369, 401);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 63;
            this.iOK.Text = "保存";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // iCancel
            // 
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(450, 401);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 64;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // iLedgerFields
            // 
            this.iLedgerFields.Location = new System.Drawing.Point(241, 158);
            this.iLedgerFields.Name = "iLedgerFields";
            this.iLedgerFields.Size = new System.Drawing.Size(23, 32);
            this.iLedgerFields.TabIndex = 26;
            this.iLedgerFields.Text = "＋";
            this.iLedgerFields.UseVisualStyleBackColor = true;
            this.iLedgerFields.Click += new System.EventHandler(this.iLedgerFields_Click);
            // 
            // iLedgerListFields
            // 
            this.iLedgerListFields.Location = new System.Drawing.Point(502, 158);
            this.iLedgerListFields.Name = "iLedgerListFields";
            this.iLedgerListFields.Size = new System.Drawing.Size(23, 32);
            this.iLedgerListFields.TabIndex = 29;
            this.iLedgerListFields.Text = "＋";
            this.iLedgerListFields.UseVisualStyleBackColor = true;
            this.iLedgerListFields.Click += new System.EventHandler(this.iLedgerListFields_Click);
            // 
            // iTaskFields
            // 
            this.iTaskFields.Location = new System.Drawing.Point(241, 261);
            this.iTaskFields.Name = "iTaskFields";
            this.iTaskFields.Size = new System.Drawing.Size(23, 32);
            this.iTaskFields.TabIndex = 42;
            this.iTaskFields.Text = "＋";
            this.iTaskFields.UseVisualStyleBackColor = true;
            this.iTaskFields.Click += new System.EventHandler(this.iTaskFields_Click);
            // 
            // iTaskReviewFields
            // 
            this.iTaskReviewFields.Location = new System.Drawing.Point(241, 297);
            this.iTaskReviewFields.Name = "iTaskReviewFields";
            this.iTaskReviewFields.Size = new System.Drawing.Size(23, 32);
            this.iTaskReviewFields.TabIndex = 48;
            this.iTaskReviewFields.Text = "＋";
            this.iTaskReviewFields.UseVisualStyleBackColor = true;
            this.iTaskReviewFields.Click += new System.EventHandler(this.iTaskReviewFields_Click);
            // 
            // iTaskMobileFields
            // 
            this.iTaskMobileFields.Location = new System.Drawing.Point(502, 297);
            this.iTaskMobileFields.Name = "iTaskMobileFields";
            this.iTaskMobileFields.Size = new System.Drawing.Size(23, 32);
            this.iTaskMobileFields.TabIndex = 51;
            this.iTaskMobileFields.Text = "＋";
            this.iTaskMobileFields.UseVisualStyleBackColor = true;
            this.iTaskMobileFields.Click += new System.EventHandler(this.iTaskMobileFields_Click);
            // 
            // iTaskRoles
            // 
            this.iTaskRoles.Location = new System.Drawing.Point(502, 334);
            this.iTaskRoles.Name = "iTaskRoles";
            this.iTaskRoles.Size = new System.Drawing.Size(23, 23);
            this.iTaskRoles.TabIndex = 54;
            this.iTaskRoles.Text = "＋";
            this.iTaskRoles.UseVisualStyleBackColor = true;
            this.iTaskRoles.Click += new System.EventHandler(this.iTaskRoles_Click);
            // 
            // iLedgerGisFilter
            // 
            this.iLedgerGisFilter.Location = new System.Drawing.Point(502, 131);
            this.iLedgerGisFilter.Name = "iLedgerGisFilter";
            this.iLedgerGisFilter.Size = new System.Drawing.Size(23, 23);
            this.iLedgerGisFilter.TabIndex = 23;
            this.iLedgerGisFilter.Text = "＋";
            this.iLedgerGisFilter.UseVisualStyleBackColor = true;
            this.iLedgerGisFilter.Visible = false;
            this.iLedgerGisFilter.Click += new System.EventHandler(this.iLedgerGisFilter_Click);
            // 
            // checkBoxAddToGasStopList
            // 
            this.checkBoxAddToGasStopList.AutoSize = true;
            this.checkBoxAddToGasStopList.Location = new System.Drawing.Point(167, 405);
            this.checkBoxAddToGasStopList.Name = "checkBoxAddToGasStopList";
            this.checkBoxAddToGasStopList.Size = new System.Drawing.Size(108, 16);
            this.checkBoxAddToGasStopList.TabIndex = 62;
            this.checkBoxAddToGasStopList.Text = "添加到停气列表";
            this.checkBoxAddToGasStopList.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(155, 364);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.TabIndex = 57;
            this.label16.Text = "天";
            // 
            // textBoxTaskDelayDays
            // 
            this.textBoxTaskDelayDays.Location = new System.Drawing.Point(426, 210);
            this.textBoxTaskDelayDays.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.textBoxTaskDelayDays.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.textBoxTaskDelayDays.Name = "textBoxTaskDelayDays";
            this.textBoxTaskDelayDays.Size = new System.Drawing.Size(54, 21);
            this.textBoxTaskDelayDays.TabIndex = 34;
            this.textBoxTaskDelayDays.Visible = false;
            // 
            // textBoxTaskCycle
            // 
            this.textBoxTaskCycle.Location = new System.Drawing.Point(82, 362);
            this.textBoxTaskCycle.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.textBoxTaskCycle.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.textBoxTaskCycle.Name = "textBoxTaskCycle";
            this.textBoxTaskCycle.Size = new System.Drawing.Size(67, 21);
            this.textBoxTaskCycle.TabIndex = 56;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "站点权限：";
            // 
            // textBoxRoles
            // 
            this.textBoxRoles.Location = new System.Drawing.Point(82, 39);
            this.textBoxRoles.Name = "textBoxRoles";
            this.textBoxRoles.Size = new System.Drawing.Size(420, 21);
            this.textBoxRoles.TabIndex = 7;
            // 
            // iRoles
            // 
            this.iRoles.Location = new System.Drawing.Point(502, 38);
            this.iRoles.Name = "iRoles";
            this.iRoles.Size = new System.Drawing.Size(23, 23);
            this.iRoles.TabIndex = 8;
            this.iRoles.Text = "＋";
            this.iRoles.UseVisualStyleBackColor = true;
            this.iRoles.Click += new System.EventHandler(this.iRoles_Click);
            // 
            // checkBoxAddToSupplyList
            // 
            this.checkBoxAddToSupplyList.AutoSize = true;
            this.checkBoxAddToSupplyList.Location = new System.Drawing.Point(12, 405);
            this.checkBoxAddToSupplyList.Name = "checkBoxAddToSupplyList";
            this.checkBoxAddToSupplyList.Size = new System.Drawing.Size(72, 16);
            this.checkBoxAddToSupplyList.TabIndex = 60;
            this.checkBoxAddToSupplyList.Text = "添加耗材";
            this.checkBoxAddToSupplyList.UseVisualStyleBackColor = true;
            // 
            // checkBoxAddToMaterialList
            // 
            this.checkBoxAddToMaterialList.AutoSize = true;
            this.checkBoxAddToMaterialList.Location = new System.Drawing.Point(90, 405);
            this.checkBoxAddToMaterialList.Name = "checkBoxAddToMaterialList";
            this.checkBoxAddToMaterialList.Size = new System.Drawing.Size(72, 16);
            this.checkBoxAddToMaterialList.TabIndex = 61;
            this.checkBoxAddToMaterialList.Text = "添加材料";
            this.checkBoxAddToMaterialList.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(272, 265);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 43;
            this.label8.Text = "显示字段：";
            // 
            // textBoxTaskListFields
            // 
            this.textBoxTaskListFields.Location = new System.Drawing.Point(343, 262);
            this.textBoxTaskListFields.Multiline = true;
            this.textBoxTaskListFields.Name = "textBoxTaskListFields";
            this.textBoxTaskListFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTaskListFields.Size = new System.Drawing.Size(159, 30);
            this.textBoxTaskListFields.TabIndex = 44;
            // 
            // iTaskListFields
            // 
            this.iTaskListFields.Location = new System.Drawing.Point(502, 261);
            this.iTaskListFields.Name = "iTaskListFields";
            this.iTaskListFields.Size = new System.Drawing.Size(23, 32);
            this.iTaskListFields.TabIndex = 45;
            this.iTaskListFields.Text = "＋";
            this.iTaskListFields.UseVisualStyleBackColor = true;
            this.iTaskListFields.Click += new System.EventHandler(this.iTaskListFields_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(182, 365);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(137, 12);
            this.label12.TabIndex = 58;
            this.label12.Text = "下次养护时间基准字段：";
            // 
            // textBoxBaseTimeField
            // 
            this.textBoxBaseTimeField.Location = new System.Drawing.Point(325, 362);
            this.textBoxBaseTimeField.Name = "textBoxBaseTimeField";
            this.textBoxBaseTimeField.Size = new System.Drawing.Size(111, 21);
            this.textBoxBaseTimeField.TabIndex = 59;
            // 
            // checkBoxLedgerEditableForMobile
            // 
            this.checkBoxLedgerEditableForMobile.AutoSize = true;
            this.checkBoxLedgerEditableForMobile.Location = new System.Drawing.Point(438, 109);
            this.checkBoxLedgerEditableForMobile.Name = "checkBoxLedgerEditableForMobile";
            this.checkBoxLedgerEditableForMobile.Size = new System.Drawing.Size(84, 16);
            this.checkBoxLedgerEditableForMobile.TabIndex = 16;
            this.checkBoxLedgerEditableForMobile.Text = "手持可修改";
            this.checkBoxLedgerEditableForMobile.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 69);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 9;
            this.label17.Text = "关联事件：";
            // 
            // textBoxEvents
            // 
            this.textBoxEvents.Location = new System.Drawing.Point(82, 66);
            this.textBoxEvents.Name = "textBoxEvents";
            this.textBoxEvents.Size = new System.Drawing.Size(420, 21);
            this.textBoxEvents.TabIndex = 10;
            // 
            // iEvents
            // 
            this.iEvents.Location = new System.Drawing.Point(502, 65);
            this.iEvents.Name = "iEvents";
            this.iEvents.Size = new System.Drawing.Size(23, 23);
            this.iEvents.TabIndex = 11;
            this.iEvents.Text = "＋";
            this.iEvents.UseVisualStyleBackColor = true;
            this.iEvents.Click += new System.EventHandler(this.iEvents_Click);
            // 
            // radioTaskAutoDispatch0
            // 
            this.radioTaskAutoDispatch0.AutoSize = true;
            this.radioTaskAutoDispatch0.Location = new System.Drawing.Point(82, 237);
            this.radioTaskAutoDispatch0.Name = "radioTaskAutoDispatch0";
            this.radioTaskAutoDispatch0.Size = new System.Drawing.Size(83, 16);
            this.radioTaskAutoDispatch0.TabIndex = 37;
            this.radioTaskAutoDispatch0.TabStop = true;
            this.radioTaskAutoDispatch0.Text = "不自动派发";
            this.radioTaskAutoDispatch0.UseVisualStyleBackColor = true;
            // 
            // radioTaskAutoDispatch1
            // 
            this.radioTaskAutoDispatch1.AutoSize = true;
            this.radioTaskAutoDispatch1.Location = new System.Drawing.Point(236, 237);
            this.radioTaskAutoDispatch1.Name = "radioTaskAutoDispatch1";
            this.radioTaskAutoDispatch1.Size = new System.Drawing.Size(59, 16);
            this.radioTaskAutoDispatch1.TabIndex = 39;
            this.radioTaskAutoDispatch1.TabStop = true;
            this.radioTaskAutoDispatch1.Text = "审核后";
            this.radioTaskAutoDispatch1.UseVisualStyleBackColor = true;
            // 
            // radioTaskAutoDispatch2
            // 
            this.radioTaskAutoDispatch2.AutoSize = true;
            this.radioTaskAutoDispatch2.Location = new System.Drawing.Point(171, 237);
            this.radioTaskAutoDispatch2.Name = "radioTaskAutoDispatch2";
            this.radioTaskAutoDispatch2.Size = new System.Drawing.Size(59, 16);
            this.radioTaskAutoDispatch2.TabIndex = 38;
            this.radioTaskAutoDispatch2.TabStop = true;
            this.radioTaskAutoDispatch2.Text = "生成时";
            this.radioTaskAutoDispatch2.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 239);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 36;
            this.label18.Text = "自动派发：";
            // 
            // FormCuring
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(537, 436);
            this.Controls.Add(this.radioTaskAutoDispatch2);
            this.Controls.Add(this.radioTaskAutoDispatch1);
            this.Controls.Add(this.radioTaskAutoDispatch0);
            this.Controls.Add(this.textBoxTaskCycle);
            this.Controls.Add(this.textBoxTaskDelayDays);
            this.Controls.Add(this.iLedgerGisFilter);
            this.Controls.Add(this.iEvents);
            this.Controls.Add(this.iRoles);
            this.Controls.Add(this.iTaskRoles);
            this.Controls.Add(this.iTaskMobileFields);
            this.Controls.Add(this.iTaskReviewFields);
            this.Controls.Add(this.iTaskListFields);
            this.Controls.Add(this.iTaskFields);
            this.Controls.Add(this.iLedgerListFields);
            this.Controls.Add(this.iLedgerFields);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.checkBoxTaskRollbackable);
            this.Controls.Add(this.checkBoxLedgerEditableForMobile);
            this.Controls.Add(this.checkBoxLedgerEditable);
            this.Controls.Add(this.checkBoxLedgerGisPatitionable);
            this.Controls.Add(this.checkBoxTaskDelayAllowed);
            this.Controls.Add(this.checkBoxLedgerFromGis);
            this.Controls.Add(this.checkBoxAddToMaterialList);
            this.Controls.Add(this.checkBoxAddToSupplyList);
            this.Controls.Add(this.checkBoxAddToGasStopList);
            this.Controls.Add(this.checkBoxLedgerAddable);
            this.Controls.Add(this.comboBoxTaskTable);
            this.Controls.Add(this.textBoxEvents);
            this.Controls.Add(this.textBoxRoles);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.textBoxTaskRoles);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBoxLedgerTable);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBoxLedgerGisFilter);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textBoxLedgerGisLayer);
            this.Controls.Add(this.labelLedgerGisFilter);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.labelTaskDelayDays);
            this.Controls.Add(this.labelLedgerGisLayer);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxTaskMobileFields);
            this.Controls.Add(this.textBoxTaskReviewFields);
            this.Controls.Add(this.textBoxLedgerListFields);
            this.Controls.Add(this.textBoxTaskListFields);
            this.Controls.Add(this.textBoxTaskFields);
            this.Controls.Add(this.textBoxLedgerFields);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxTypes);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxBaseTimeField);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCuring";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "养护业务配置";
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTaskDelayDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTaskCycle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
