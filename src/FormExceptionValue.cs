/*
 * A modal dialog that sets the exception value, trigger event and event field set on a batch of
 * fields at once. On load it appends the queried event types after a placeholder entry at index 0,
 * which stands for no event, and prefills the form from the given fields. OK re-reads each field
 * from Access, applies the dialog's values and saves it back. The field set is stored wrapped in
 * commas and shown without them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace City.CaseManager
{
    public class FormExceptionValue : Form
    {
        /// <summary>
        /// Returns true only when iOK_Click has saved and set DialogResult.OK. The using block
        /// disposes the form either way.
        /// </summary>
        public static bool EditExceptionValue(IWin32Window owner, Field[] fields)
        {
            using (FormExceptionValue frm = new FormExceptionValue(fields))
            {
                if (frm.ShowDialog(owner) != DialogResult.OK)
                    return false;
                else
                    return true;
            }
        }

        Field[] _fields;

        #region Generated Designer Codes
        private System.ComponentModel.IContainer components = null;

        private ComboBox comboBoxEvents;
        private Button iEventFields;
        private Label label11;
        private Label label10;
        private TextBox textBoxEventFields;
        private TextBox textBoxExceptionValue;
        private Label label7;
        private Button iOK;
        private Button iCancel;

        #endregion

        public FormExceptionValue(Field[] fields)
        {
            InitializeComponent();
            _fields = fields;
        }

        /// <summary>
        /// Events must be loaded before values, because InitValues selects an event by searching
        /// the combo box items.
        /// </summary>
        private void FormExceptionValue_Load(object sender, EventArgs e)
        {
            InitEvents();
            InitValues();
        }

        private void InitEvents()
        {
            List<EventType> events = Access.QueryEventTypes(null, null, null);
            foreach (EventType ev in events)
            {
                comboBoxEvents.Items.Add(ev);
            }
            // Index 0 is the designer's placeholder item, so the dialog starts with no event
            // selected.
            comboBoxEvents.SelectedIndex = 0;
        }

        /// <summary>
        /// Each field with a non-empty exception value overwrites the controls, so the last such
        /// field in the array decides what is shown.
        /// </summary>
        private void InitValues()
        {
            foreach (Field f in _fields)
            {
                if (string.IsNullOrEmpty(f.ExceptionValue))
                    continue;

                textBoxExceptionValue.Text = f.ExceptionValue;

                // 选中异常事件
                bool hasEvent = false;
                // Starts at 1 to skip the placeholder, whose entry is not an EventType. Names
                // compare case-insensitively, and with no match the selection falls back to the
                // placeholder.
                for (int i = 1; i < comboBoxEvents.Items.Count; i++)
                {
                    EventType ev = comboBoxEvents.Items[i] as EventType;
                    if (string.Compare(ev.Name, f.ExceptionEvent, true) == 0)
                    {
                        hasEvent = true;
                        comboBoxEvents.SelectedIndex = i;
                        break;
                    }
                }
                if(!hasEvent)
                    comboBoxEvents.SelectedIndex = 0;

                textBoxEventFields.Text = DisplayFields(f.ExceptionEventFields);
            }
        }

        /// <summary>
        /// Inverse of StoreFields: for example ",a,b," is shown as "a,b".
        /// </summary>
        public static string DisplayFields(string storedFields)
        {
            if (string.IsNullOrEmpty(storedFields))
                return "";

            return storedFields.Trim(',');
        }

        /// <summary>
        /// Wraps non-empty text in commas, turning "a,b" into ",a,b,". Empty input stays "".
        /// </summary>
        public static string StoreFields(string displayFields)
        {
            if (string.IsNullOrEmpty(displayFields))
                return "";
            else
                return string.Format(",{0},", displayFields);
        }

        private void iOK_Click(object sender, EventArgs e)
        {
            foreach (Field f in _fields)
            {
                // Each field is re-fetched by ID so the stored record, not the passed-in object,
                // is what gets updated.
                Field updateField = Access.GetField(f.ID);
                updateField.ExceptionValue = textBoxExceptionValue.Text.Trim();
                // The placeholder is saved as an empty event name; otherwise the combo box's
                // displayed text is stored.
                updateField.ExceptionEvent = comboBoxEvents.SelectedIndex == 0 ? "" : comboBoxEvents.Text;
                updateField.ExceptionEventFields = StoreFields(textBoxEventFields.Text.Trim());
                Access.UpdateField(updateField);
            }
            // Setting DialogResult closes the modal dialog and makes EditExceptionValue return
            // true.
            DialogResult = DialogResult.OK;
        }

        private void comboBoxEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The field set only applies to a real event, so its controls are disabled while the
            // placeholder is selected.
            if (comboBoxEvents.SelectedIndex == 0)
            {
                iEventFields.Enabled = false;
                textBoxEventFields.Enabled = false;
            }
            else
            {
                iEventFields.Enabled = true;
                textBoxEventFields.Enabled = true;
            }
        }

        private void iEventFields_Click(object sender, EventArgs e)
        {
            // Covers both no selection (-1) and the placeholder (0). The drop-down is opened to
            // prompt a choice.
            if (comboBoxEvents.SelectedIndex < 1)
            {
                MessageBox.Show("请先选择 \"触发事件\"");
                comboBoxEvents.DroppedDown = true;
            }
            else
            {
                EventType ev = comboBoxEvents.SelectedItem as EventType;
                string selectedFields = textBoxEventFields.Text;

                // The field picker edits selectedFields through ref against the event's table. The
                // text box is updated only when the picker reports success.
                if (!FormFieldset.EditFieldset(ev.TableName, ref selectedFields))
                    return;

                textBoxEventFields.Text = selectedFields;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBoxEvents = new System.Windows.Forms.ComboBox();
            this.iEventFields = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxEventFields = new System.Windows.Forms.TextBox();
            this.textBoxExceptionValue = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBoxEvents
            // 
            this.comboBoxEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEvents.FormattingEnabled = true;
            this.comboBoxEvents.Items.AddRange(new object[] {
            "(无)"});
            this.comboBoxEvents.Location = new System.Drawing.Point(269, 12);
            this.comboBoxEvents.Name = "comboBoxEvents";
            this.comboBoxEvents.Size = new System.Drawing.Size(134, 20);
            this.comboBoxEvents.TabIndex = 31;
            this.comboBoxEvents.SelectedIndexChanged += new System.EventHandler(this.comboBoxEvents_SelectedIndexChanged);
            // 
            // iEventFields
            // 
            this.iEventFields.Location = new System.Drawing.Point(70, 38);
            this.iEventFields.Name = "iEventFields";
            this.iEventFields.Size = new System.Drawing.Size(24, 23);
            this.iEventFields.TabIndex = 33;
            this.iEventFields.Text = "+";
            this.iEventFields.UseVisualStyleBackColor = true;
            this.iEventFields.Click += new System.EventHandler(this.iEventFields_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 32;
            this.label11.Text = "字段集：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(198, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 30;
            this.label10.Text = "触发事件：";
            // 
            // textBoxEventFields
            // 
            this.textBoxEventFields.Location = new System.Drawing.Point(94, 39);
            this.textBoxEventFields.Name = "textBoxEventFields";
            this.textBoxEventFields.Size = new System.Drawing.Size(309, 21);
            this.textBoxEventFields.TabIndex = 34;
            // 
            // textBoxExceptionValue
            // 
            this.textBoxExceptionValue.Location = new System.Drawing.Point(71, 12);
            this.textBoxExceptionValue.Name = "textBoxExceptionValue";
            this.textBoxExceptionValue.Size = new System.Drawing.Size(121, 21);
            this.textBoxExceptionValue.TabIndex = 29;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 28;
            this.label7.Text = "异常值：";
            // 
            // iOK
            // 
            this.iOK.Location = new System.Drawing.Point(247, 75);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 35;
            this.iOK.Text = "确定";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // iCancel
            // 
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(328, 75);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 35;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // FormExceptionValue
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(415, 110);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.comboBoxEvents);
            this.Controls.Add(this.iEventFields);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxEventFields);
            this.Controls.Add(this.textBoxExceptionValue);
            this.Controls.Add(this.label7);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExceptionValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量修改异常值";
            this.Load += new System.EventHandler(this.FormExceptionValue_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
