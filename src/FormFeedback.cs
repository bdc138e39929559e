/*
 * Edits one feedback configuration: it loads a Feedback by id or starts a new one named after a
 * curing plan, shows either the equipment panel or the filter panel, copies the record into the
 * controls, and on save copies the controls back and writes them through Access. The static
 * AddFeedback and EditFeedback helpers show the dialog modally and return the saved Feedback, or
 * null when it is not confirmed. The constructor picks the mode. Field lists are shown and stored
 * through FormExceptionValue.DisplayFields and StoreFields and chosen with
 * FormFieldset.EditFieldset.
 */
using System;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 养护反馈项: 按设备 (设备名称、部件名称、反馈类型、养护内容) 或按条件 (过滤条件字段、过滤条件值)
    /// </summary>
    public class FormFeedback : Form
    {
        /// <summary>
        /// Passing id 0 makes the constructor build a new Feedback; the result is whatever
        /// iOK_Click left in Feedback, which is the object returned by Access.AddFeedback.
        /// </summary>
        public static Feedback AddFeedback(IWin32Window owner, string curingName)
        {
            using (FormFeedback form = new FormFeedback(0, curingName))
            {
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return null;
                return form.Feedback;
            }
        }

        /// <summary>
        /// An unknown id makes the constructor throw before the dialog is shown, so the exception
        /// reaches the caller.
        /// </summary>
        public static Feedback EditFeedback(IWin32Window owner, int id, string curingName)
        {
            using (FormFeedback form = new FormFeedback(id, curingName))
            {
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return null;
                return form.Feedback;
            }
        }

        /// <summary>
        /// Holds the record being edited; iOK_Click replaces it with the added record for new
        /// entries.
        /// </summary>
        public Feedback Feedback = null;
        /// <summary>
        /// Fixed in the constructor; it picks the visible panel and makes the equipment name
        /// required in SaveFeedback.
        /// </summary>
        bool _equipment = false;

        public FormFeedback(int feedbackId = 0, string curingName = null)
        {
            InitializeComponent();
            if (feedbackId > 0)
            {
                // Keeps the last result returned; with no result Feedback stays null and the
                // constructor throws.
                foreach (Feedback fb in Access.QueryFeedbacks(feedbackId, null, true, true))
                    this.Feedback = fb;
                if (this.Feedback == null)
                    throw new Exception("该反馈配置不存在，可能已被删除。");
            }
            else
            {
                this.Feedback = new Feedback { Name = curingName };
            }

            // 养护计划的台账表带有设备类型、部件类型和反馈类型时按设备反馈
            string ledgerTable = null;
            // The last plan whose name matches wins; with no match ledgerTable stays null.
            foreach (Curing curing in Access.QueryCurings())
            {
                if (curing.Name == this.Feedback.Name)
                    ledgerTable = curing.LedgerTable;
            }
            // An existing record is in equipment mode when it stored an equipment name; a new one
            // is when the plan's ledger table has all three columns 设备类型, 部件类型 and 反馈类型.
            if (feedbackId > 0)
                _equipment = !string.IsNullOrEmpty(this.Feedback.EquipmentName);
            else
                _equipment = Access.IsColumnExist(ledgerTable, "设备类型")
                    && Access.IsColumnExist(ledgerTable, "部件类型")
                    && Access.IsColumnExist(ledgerTable, "反馈类型");

            panelEquipment.Visible = _equipment;
            panelFilter.Visible = !_equipment;
            // The designer puts both panels at top 39, with the equipment panel ending at 147 and
            // the filter panel at 93; panelCommon (height 282) moves under the visible one, so the
            // client height becomes 429 or 375 at design size.
            panelCommon.Top = _equipment ? panelEquipment.Bottom : panelFilter.Bottom;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, panelCommon.Bottom);
            // The name is locked when the caller supplied a curing name.
            textBoxName.ReadOnly = !string.IsNullOrEmpty(curingName);

            // Without a ledger table the filter-field list stays empty and only typed text is
            // possible.
            if (!string.IsNullOrEmpty(ledgerTable))
            {
                foreach (Field f in Access.QueryFields(ledgerTable))
                    comboBoxFilterField.Items.Add(f.Name);
                foreach (Field f in Access.QueryUnattachedFields(ledgerTable))
                    comboBoxFilterField.Items.Add(f.Name);
            }
            foreach (Table t in Access.QueryTables())
                comboBoxTable.Items.Add(t);
            // The designer already put "(无)" at index 0, so event types start at index 1;
            // LoadFeedback and SaveFeedback rely on that offset.
            foreach (EventType et in Access.QueryEventTypes(null, null, null))
                comboBoxEvents.Items.Add(et);
            // Runs after the combo boxes are filled so that the stored table and event names can
            // match their items.
            LoadFeedback();
        }

        public void LoadFeedback()
        {
            textBoxName.Text = this.Feedback.Name;
            textBoxEquipment.Text = this.Feedback.EquipmentName;
            textBoxPart.Text = this.Feedback.PartName;
            textBoxTypeCode.Text = this.Feedback.TypeCode;
            textBoxContent.Text = this.Feedback.ContentText;
            comboBoxFilterField.Text = this.Feedback.FilterField;
            textBoxFilterValue.Text = this.Feedback.FilterValue;
            comboBoxTable.Text = this.Feedback.TableName;
            textBoxIncludeFields.Text = FormExceptionValue.DisplayFields(this.Feedback.IncludeFields);
            textBoxExcludeFields.Text = FormExceptionValue.DisplayFields(this.Feedback.ExcludeFields);
            textBoxWebListFields.Text = FormExceptionValue.DisplayFields(this.Feedback.WebListFields);
            textBoxMobileListFields.Text = FormExceptionValue.DisplayFields(this.Feedback.MobileListFields);
            textBoxCycle.Text = this.Feedback.Cycle;
            textBoxExceptionValue.Text = this.Feedback.ExceptionValue;
            // Setting index 0 first means no match leaves "(无)" selected; each change raises
            // comboBoxEvents_SelectedIndexChanged, which enables or disables the event-field
            // controls.
            comboBoxEvents.SelectedIndex = 0;
            for (int i = 1; i < comboBoxEvents.Items.Count; i++)
            {
                // Case-insensitive name match; the first matching event type is chosen.
                if (string.Compare((comboBoxEvents.Items[i] as EventType).Name, this.Feedback.EventName, true) == 0)
                {
                    comboBoxEvents.SelectedIndex = i;
                    break;
                }
            }
            textBoxEventFields.Text = FormExceptionValue.DisplayFields(this.Feedback.EventFields);
        }

        /// <summary>
        /// Returns false and leaves Feedback untouched when the name is blank, or when equipment
        /// mode has no equipment name; otherwise it copies the trimmed values of every control,
        /// including those on the hidden panel.
        /// </summary>
        public bool SaveFeedback()
        {
            if (string.IsNullOrEmpty(textBoxName.Text.Trim()))
            {
                MessageBox.Show("请填写 \"业务名称\"");
                return false;
            }
            if (_equipment && string.IsNullOrEmpty(textBoxEquipment.Text.Trim()))
            {
                MessageBox.Show("请填写 \"设备名称\"");
                return false;
            }
            this.Feedback.Name = textBoxName.Text.Trim();
            this.Feedback.EquipmentName = textBoxEquipment.Text.Trim();
            this.Feedback.PartName = textBoxPart.Text.Trim();
            this.Feedback.TypeCode = textBoxTypeCode.Text.Trim();
            this.Feedback.ContentText = textBoxContent.Text.Trim();
            this.Feedback.FilterField = comboBoxFilterField.Text.Trim();
            this.Feedback.FilterValue = textBoxFilterValue.Text.Trim();
            this.Feedback.TableName = comboBoxTable.Text.Trim();
            this.Feedback.IncludeFields = FormExceptionValue.StoreFields(textBoxIncludeFields.Text.Trim());
            this.Feedback.ExcludeFields = FormExceptionValue.StoreFields(textBoxExcludeFields.Text.Trim());
            this.Feedback.WebListFields = FormExceptionValue.StoreFields(textBoxWebListFields.Text.Trim());
            this.Feedback.MobileListFields = FormExceptionValue.StoreFields(textBoxMobileListFields.Text.Trim());
            this.Feedback.Cycle = textBoxCycle.Text.Trim();
            this.Feedback.ExceptionValue = textBoxExceptionValue.Text.Trim();
            // With "(无)" or nothing selected, both the event name and the event fields are stored
            // empty, whatever the text box holds.
            this.Feedback.EventName = comboBoxEvents.SelectedIndex < 1 ? "" : comboBoxEvents.Text;
            this.Feedback.EventFields = comboBoxEvents.SelectedIndex < 1 ? "" : FormExceptionValue.StoreFields(textBoxEventFields.Text.Trim());
            return true;
        }

        /// <summary>
        /// Needs a feedback table first; the current text goes in by ref and the box changes only
        /// when EditFieldset returns true.
        /// </summary>
        private void EditTableFields(TextBox textBox)
        {
            if (string.IsNullOrEmpty(comboBoxTable.Text))
            {
                MessageBox.Show("请先选择 \"反馈表\"");
                return;
            }
            string selected = textBox.Text;
            if (!FormFieldset.EditFieldset(comboBoxTable.Text.Trim(), ref selected))
                return;
            textBox.Text = selected;
        }

        private void iIncludeFields_Click(object sender, EventArgs e)
        {
            EditTableFields(textBoxIncludeFields);
        }

        private void iExcludeFields_Click(object sender, EventArgs e)
        {
            EditTableFields(textBoxExcludeFields);
        }

        private void iWebListFields_Click(object sender, EventArgs e)
        {
            EditTableFields(textBoxWebListFields);
        }

        private void iMobileListFields_Click(object sender, EventArgs e)
        {
            EditTableFields(textBoxMobileListFields);
        }

        private void comboBoxEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event-field controls are usable only while a real event type (index 1 or higher)
            // is selected.
            iEventFields.Enabled = comboBoxEvents.SelectedIndex > 0;
            textBoxEventFields.Enabled = comboBoxEvents.SelectedIndex > 0;
        }

        private void iEventFields_Click(object sender, EventArgs e)
        {
            if (comboBoxEvents.SelectedIndex < 1)
            {
                MessageBox.Show("请先选择 \"触发事件\"");
                return;
            }
            string selected = textBoxEventFields.Text;
            // Fields are picked from the selected event type's own table, not from the feedback
            // table.
            if (!FormFieldset.EditFieldset((comboBoxEvents.SelectedItem as EventType).TableName, ref selected))
                return;
            textBoxEventFields.Text = selected;
        }

        private void iOK_Click(object sender, EventArgs e)
        {
            // A failed validation keeps the dialog open with nothing written.
            if (!SaveFeedback())
                return;
            // An ID above zero updates the record in place; otherwise the record returned by
            // AddFeedback replaces the local one and is what the static helpers return.
            if (this.Feedback.ID > 0)
                Access.UpdateFeedback(this.Feedback);
            else
                this.Feedback = Access.AddFeedback(this.Feedback);
            // Setting DialogResult closes the modal dialog; iCancel closes it through its
            // designer-set DialogResult.Cancel.
            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private TextBox textBoxName;
        private Panel panelEquipment;
        private Label label2;
        private TextBox textBoxEquipment;
        private Label label3;
        private TextBox textBoxPart;
        private Label label4;
        private TextBox textBoxTypeCode;
        private Label label5;
        private TextBox textBoxContent;
        private Panel panelFilter;
        private Label label6;
        private ComboBox comboBoxFilterField;
        private Label label7;
        private TextBox textBoxFilterValue;
        private Panel panelCommon;
        private Label label8;
        private ComboBox comboBoxTable;
        private Label label9;
        private TextBox textBoxIncludeFields;
        private Button iIncludeFields;
        private Label label10;
        private TextBox textBoxExcludeFields;
        private Button iExcludeFields;
        private Label label11;
        private TextBox textBoxWebListFields;
        private Button iWebListFields;
        private Label label12;
        private TextBox textBoxMobileListFields;
        private Button iMobileListFields;
        private Label label13;
        private TextBox textBoxCycle;
        private Label label14;
        private TextBox textBoxExceptionValue;
        private Label label15;
        private ComboBox comboBoxEvents;
        private Label label16;
        private TextBox textBoxEventFields;
        private Button iEventFields;
        private Button iOK;
        private Button iCancel;

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control at its design position: both variant panels start at y 39 so that
        /// only one shows at a time, comboBoxEvents is a DropDownList seeded with "(无)", and iOK
        /// and iCancel are set as the form's accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.panelEquipment = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxEquipment = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxPart = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxTypeCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxContent = new System.Windows.Forms.TextBox();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxFilterField = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxFilterValue = new System.Windows.Forms.TextBox();
            this.panelCommon = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxTable = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxIncludeFields = new System.Windows.Forms.TextBox();
            this.iIncludeFields = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxExcludeFields = new System.Windows.Forms.TextBox();
            this.iExcludeFields = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxWebListFields = new System.Windows.Forms.TextBox();
            this.iWebListFields = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxMobileListFields = new System.Windows.Forms.TextBox();
            this.iMobileListFields = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxCycle = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxExceptionValue = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxEvents = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxEventFields = new System.Windows.Forms.TextBox();
            this.iEventFields = new System.Windows.Forms.Button();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.panelEquipment.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.panelCommon.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "业务名称：";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(94, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(260, 21);
            this.textBoxName.TabIndex = 1;
            // 
            // panelEquipment
            // 
            this.panelEquipment.Controls.Add(this.label2);
            this.panelEquipment.Controls.Add(this.textBoxEquipment);
            this.panelEquipment.Controls.Add(this.label3);
            this.panelEquipment.Controls.Add(this.textBoxPart);
            this.panelEquipment.Controls.Add(this.label4);
            this.panelEquipment.Controls.Add(this.textBoxTypeCode);
            this.panelEquipment.Controls.Add(this.label5);
            this.panelEquipment.Controls.Add(this.textBoxContent);
            this.panelEquipment.Location = new System.Drawing.Point(0, 39);
            this.panelEquipment.Name = "panelEquipment";
            this.panelEquipment.Size = new System.Drawing.Size(384, 108);
            this.panelEquipment.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 3);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "设备名称：";
            // 
            // textBoxEquipment
            // 
            this.textBoxEquipment.Location = new System.Drawing.Point(94, 0);
            this.textBoxEquipment.Name = "textBoxEquipment";
            this.textBoxEquipment.Size = new System.Drawing.Size(260, 21);
            this.textBoxEquipment.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 30);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "部件名称：";
            // 
            // textBoxPart
            // 
            this.textBoxPart.Location = new System.Drawing.Point(94, 27);
            this.textBoxPart.Name = "textBoxPart";
            this.textBoxPart.Size = new System.Drawing.Size(260, 21);
            this.textBoxPart.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 57);
            this.label4.Name = "label4";
            this.label4.TabIndex = 4;
            this.label4.Text = "反馈类型：";
            // 
            // textBoxTypeCode
            // 
            this.textBoxTypeCode.Location = new System.Drawing.Point(94, 54);
            this.textBoxTypeCode.Name = "textBoxTypeCode";
            this.textBoxTypeCode.Size = new System.Drawing.Size(260, 21);
            this.textBoxTypeCode.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 84);
            this.label5.Name = "label5";
            this.label5.TabIndex = 6;
            this.label5.Text = "养护内容：";
            // 
            // textBoxContent
            // 
            this.textBoxContent.Location = new System.Drawing.Point(94, 81);
            this.textBoxContent.Name = "textBoxContent";
            this.textBoxContent.Size = new System.Drawing.Size(260, 21);
            this.textBoxContent.TabIndex = 7;
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.label6);
            this.panelFilter.Controls.Add(this.comboBoxFilterField);
            this.panelFilter.Controls.Add(this.label7);
            this.panelFilter.Controls.Add(this.textBoxFilterValue);
            this.panelFilter.Location = new System.Drawing.Point(0, 39);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(384, 54);
            this.panelFilter.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 3);
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "条件字段：";
            // 
            // comboBoxFilterField
            // 
            this.comboBoxFilterField.FormattingEnabled = true;
            this.comboBoxFilterField.Location = new System.Drawing.Point(94, 0);
            this.comboBoxFilterField.Name = "comboBoxFilterField";
            this.comboBoxFilterField.Size = new System.Drawing.Size(260, 20);
            this.comboBoxFilterField.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 30);
            this.label7.Name = "label7";
            this.label7.TabIndex = 2;
            this.label7.Text = "条件值：";
            // 
            // textBoxFilterValue
            // 
            this.textBoxFilterValue.Location = new System.Drawing.Point(94, 27);
            this.textBoxFilterValue.Name = "textBoxFilterValue";
            this.textBoxFilterValue.Size = new System.Drawing.Size(260, 21);
            this.textBoxFilterValue.TabIndex = 3;
            // 
            // panelCommon
            // 
            this.panelCommon.Controls.Add(this.label8);
            this.panelCommon.Controls.Add(this.comboBoxTable);
            this.panelCommon.Controls.Add(this.label9);
            this.panelCommon.Controls.Add(this.textBoxIncludeFields);
            this.panelCommon.Controls.Add(this.iIncludeFields);
            this.panelCommon.Controls.Add(this.label10);
            this.panelCommon.Controls.Add(this.textBoxExcludeFields);
            this.panelCommon.Controls.Add(this.iExcludeFields);
            this.panelCommon.Controls.Add(this.label11);
            this.panelCommon.Controls.Add(this.textBoxWebListFields);
            this.panelCommon.Controls.Add(this.iWebListFields);
            this.panelCommon.Controls.Add(this.label12);
            this.panelCommon.Controls.Add(this.textBoxMobileListFields);
            this.panelCommon.Controls.Add(this.iMobileListFields);
            this.panelCommon.Controls.Add(this.label13);
            this.panelCommon.Controls.Add(this.textBoxCycle);
            this.panelCommon.Controls.Add(this.label14);
            this.panelCommon.Controls.Add(this.textBoxExceptionValue);
            this.panelCommon.Controls.Add(this.label15);
            this.panelCommon.Controls.Add(this.comboBoxEvents);
            this.panelCommon.Controls.Add(this.label16);
            this.panelCommon.Controls.Add(this.textBoxEventFields);
            this.panelCommon.Controls.Add(this.iEventFields);
            this.panelCommon.Controls.Add(this.iOK);
            this.panelCommon.Controls.Add(this.iCancel);
            this.panelCommon.Location = new System.Drawing.Point(0, 147);
            this.panelCommon.Name = "panelCommon";
            this.panelCommon.Size = new System.Drawing.Size(384, 282);
            this.panelCommon.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 3);
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            this.label8.Text = "反馈表：";
            // 
            // comboBoxTable
            // 
            this.comboBoxTable.FormattingEnabled = true;
            this.comboBoxTable.Location = new System.Drawing.Point(94, 0);
            this.comboBoxTable.Name = "comboBoxTable";
            this.comboBoxTable.Size = new System.Drawing.Size(260, 20);
            this.comboBoxTable.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 30);
            this.label9.Name = "label9";
            this.label9.TabIndex = 2;
            this.label9.Text = "包含字段：";
            // 
            // textBoxIncludeFields
            // 
            this.textBoxIncludeFields.Location = new System.Drawing.Point(94, 27);
            this.textBoxIncludeFields.Name = "textBoxIncludeFields";
            this.textBoxIncludeFields.Size = new System.Drawing.Size(231, 21);
            this.textBoxIncludeFields.TabIndex = 3;
            // 
            // iIncludeFields
            // 
            this.iIncludeFields.Location = new System.Drawing.Point(331, 26);
            this.iIncludeFields.Name = "iIncludeFields";
            this.iIncludeFields.Size = new System.Drawing.Size(23, 23);
            this.iIncludeFields.TabIndex = 4;
            this.iIncludeFields.Text = "＋";
            this.iIncludeFields.UseVisualStyleBackColor = true;
            this.iIncludeFields.Click += new System.EventHandler(this.iIncludeFields_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 57);
            this.label10.Name = "label10";
            this.label10.TabIndex = 5;
            this.label10.Text = "排除字段：";
            // 
            // textBoxExcludeFields
            // 
            this.textBoxExcludeFields.Location = new System.Drawing.Point(94, 54);
            this.textBoxExcludeFields.Name = "textBoxExcludeFields";
            this.textBoxExcludeFields.Size = new System.Drawing.Size(231, 21);
            this.textBoxExcludeFields.TabIndex = 6;
            // 
            // iExcludeFields
            // 
            this.iExcludeFields.Location = new System.Drawing.Point(331, 53);
            this.iExcludeFields.Name = "iExcludeFields";
            this.iExcludeFields.Size = new System.Drawing.Size(23, 23);
            this.iExcludeFields.TabIndex = 7;
            this.iExcludeFields.Text = "＋";
            this.iExcludeFields.UseVisualStyleBackColor = true;
            this.iExcludeFields.Click += new System.EventHandler(this.iExcludeFields_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 84);
            this.label11.Name = "label11";
            this.label11.TabIndex = 8;
            this.label11.Text = "前端列表：";
            // 
            // textBoxWebListFields
            // 
            this.textBoxWebListFields.Location = new System.Drawing.Point(94, 81);
            this.textBoxWebListFields.Name = "textBoxWebListFields";
            this.textBoxWebListFields.Size = new System.Drawing.Size(231, 21);
            this.textBoxWebListFields.TabIndex = 9;
            // 
            // iWebListFields
            // 
            this.iWebListFields.Location = new System.Drawing.Point(331, 80);
            this.iWebListFields.Name = "iWebListFields";
            this.iWebListFields.Size = new System.Drawing.Size(23, 23);
            this.iWebListFields.TabIndex = 10;
            this.iWebListFields.Text = "＋";
            this.iWebListFields.UseVisualStyleBackColor = true;
            this.iWebListFields.Click += new System.EventHandler(this.iWebListFields_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 111);
            this.label12.Name = "label12";
            this.label12.TabIndex = 11;
            this.label12.Text = "手持列表：";
            // 
            // textBoxMobileListFields
            // 
            this.textBoxMobileListFields.Location = new System.Drawing.Point(94, 108);
            this.textBoxMobileListFields.Name = "textBoxMobileListFields";
            this.textBoxMobileListFields.Size = new System.Drawing.Size(231, 21);
            this.textBoxMobileListFields.TabIndex = 12;
            // 
            // iMobileListFields
            // 
            this.iMobileListFields.Location = new System.Drawing.Point(331, 107);
            this.iMobileListFields.Name = "iMobileListFields";
            this.iMobileListFields.Size = new System.Drawing.Size(23, 23);
            this.iMobileListFields.TabIndex = 13;
            this.iMobileListFields.Text = "＋";
            this.iMobileListFields.UseVisualStyleBackColor = true;
            this.iMobileListFields.Click += new System.EventHandler(this.iMobileListFields_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(11, 138);
            this.label13.Name = "label13";
            this.label13.TabIndex = 14;
            this.label13.Text = "周期：";
            // 
            // textBoxCycle
            // 
            this.textBoxCycle.Location = new System.Drawing.Point(94, 135);
            this.textBoxCycle.Name = "textBoxCycle";
            this.textBoxCycle.Size = new System.Drawing.Size(260, 21);
            this.textBoxCycle.TabIndex = 15;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 165);
            this.label14.Name = "label14";
            this.label14.TabIndex = 16;
            this.label14.Text = "触发异常值：";
            // 
            // textBoxExceptionValue
            // 
            this.textBoxExceptionValue.Location = new System.Drawing.Point(94, 162);
            this.textBoxExceptionValue.Name = "textBoxExceptionValue";
            this.textBoxExceptionValue.Size = new System.Drawing.Size(260, 21);
            this.textBoxExceptionValue.TabIndex = 17;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 192);
            this.label15.Name = "label15";
            this.label15.TabIndex = 18;
            this.label15.Text = "触发事件：";
            // 
            // comboBoxEvents
            // 
            this.comboBoxEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEvents.FormattingEnabled = true;
            this.comboBoxEvents.Items.AddRange(new object[] {
            "(无)"});
            this.comboBoxEvents.Location = new System.Drawing.Point(94, 189);
            this.comboBoxEvents.Name = "comboBoxEvents";
            this.comboBoxEvents.Size = new System.Drawing.Size(260, 20);
            this.comboBoxEvents.TabIndex = 19;
            this.comboBoxEvents.SelectedIndexChanged += new System.EventHandler(this.comboBoxEvents_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 219);
            this.label16.Name = "label16";
            this.label16.TabIndex = 20;
            this.label16.Text = "事件字段：";
            // 
            // textBoxEventFields
            // 
            this.textBoxEventFields.Location = new System.Drawing.Point(94, 216);
            this.textBoxEventFields.Name = "textBoxEventFields";
            this.textBoxEventFields.Size = new System.Drawing.Size(231, 21);
            this.textBoxEventFields.TabIndex = 21;
            // 
            // iEventFields
            // 
            this.iEventFields.Location = new System.Drawing.Point(331, 215);
            this.iEventFields.Name = "iEventFields";
            this.iEventFields.Size = new System.Drawing.Size(23, 23);
            this.iEventFields.TabIndex = 22;
            this.iEventFields.Text = "＋";
            this.iEventFields.UseVisualStyleBackColor = true;
            this.iEventFields.Click += new System.EventHandler(this.iEventFields_Click);
            // 
            // iOK
            // 
            this.iOK.Location = new System.Drawing.Point(198, 249);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 23;
            this.iOK.Text = "保存";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // iCancel
            // 
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(279, 249);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 24;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // FormFeedback
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(370, 429);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.panelEquipment);
            this.Controls.Add(this.panelFilter);
            this.Controls.Add(this.panelCommon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFeedback";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "反馈项配置";
            this.panelEquipment.ResumeLayout(false);
            this.panelEquipment.PerformLayout();
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
