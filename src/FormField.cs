/*
 * A Windows Forms dialog that edits the field settings of one table, starting from the field it
 * was opened with. On load it finds the table that owns that field, binds all of the table's
 * fields to the list box and selects the starting field. Each time the selection moves, SaveField
 * writes the form's inputs back into the current Field object and LoadField fills the form from
 * the newly selected one. Saved fields collect in _savedFields and are written to storage only
 * when iOK_Click succeeds. A panel hosts a sub-control chosen from the shape text, which loads and
 * saves its own part of the field.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

namespace City.CaseManager
{
    public class FormField : Form
    {
        /// <summary>
        /// Every Field that has passed SaveField at least once, held once each, so edits made while
        /// moving between fields are kept until iOK_Click writes them all.
        /// </summary>
        List<Field> _savedFields = new List<Field>();

        private Table _table;
        BindingList<Field> _fields;
        /// <summary>
        /// ID of the field passed to the constructor. FormField_Load uses it to find the table and
        /// then to preselect that field.
        /// </summary>
        int _initialzeId;
        Field _current;
        /// <summary>
        /// Maps shape text to the sub-control type hosted in panelTypeControl. GetTypeControlType
        /// sends shapes that are not listed to FieldControlCommon.
        /// </summary>
        Dictionary<string, Type> _typeControlTypes = new Dictionary<string, Type>();
        /// <summary>
        /// Sub-control currently shown in panelTypeControl. comboBoxShape_SelectedIndexChanged
        /// replaces it only when the shape maps to a different type.
        /// </summary>
        FieldControlBase _fieldControl;

        #region 构造()
        public FormField(Field field)
        {
            InitializeComponent();
            // Only the ID is kept here; the table and fields are queried in the Load event.
            _initialzeId = field.ID;
        }
        private void FormField_Load(object sender, EventArgs e)
        {
            _table = Access.GetTableByField(_initialzeId);
            _fields = new BindingList<Field>(Access.QueryFields(_table.Name));

            // Order matters: the shape map and the events combo must be filled before InitFields,
            // because selecting a field runs LoadField, which needs both.
            InitTypeControlTypes();
            InitUnattachedFields();
            InitEvents();
            InitFields();

            // Focus goes to the alias box only when a field was selected and its StoreType is not
            // "缺少字段".
            if (_current != null && _current.StoreType != "缺少字段") textBoxAlias.Select();
        }

        private void InitFields()
        {
            // The flag stops the binding's selection events from saving or loading. Clearing
            // SelectedItem means the loop's selection below raises a real change while _current is
            // still null, so nothing is saved and LoadField runs for the starting field.
            isFieldListUpdating = true;
            listBoxFields.DataSource = _fields;
            listBoxFields.SelectedItem = null;
            isFieldListUpdating = false;

            foreach (Field field in _fields)
            {
                if (field.ID == _initialzeId)
                {
                    listBoxFields.SelectedItem = field;
                    break;
                }
            }
        }
        private void InitEvents()
        {
            foreach (EventType eventType in Access.QueryEventTypes(null, null, null))
            {
                comboBoxEvents.Items.Add(eventType);
            }
            // Index 0 is the designer's "(无)" item and the event types come after it, so index 0
            // means no event throughout the form.
            comboBoxEvents.SelectedIndex = 0;
        }
        private void InitUnattachedFields()
        {
            comboBoxName.DataSource = Access.QueryUnattachedFields(_table.Name);
        }
        private void InitTypeControlTypes()
        {
            _typeControlTypes.Add("值选择器", typeof(FieldControlOptions));
            _typeControlTypes.Add("平铺值选择器", typeof(FieldControlOptions));
            _typeControlTypes.Add("可编辑值选择器", typeof(FieldControlOptions));
            _typeControlTypes.Add("值复选器", typeof(FieldControlOptions));

            _typeControlTypes.Add("日期", typeof(FieldControlTime));
            _typeControlTypes.Add("时间", typeof(FieldControlTime));
            _typeControlTypes.Add("仅时间", typeof(FieldControlTime));

            _typeControlTypes.Add("坐标控件", typeof(FieldControlCoord));
            _typeControlTypes.Add("图片", typeof(FieldControlPhoto));
            _typeControlTypes.Add("可预览图片", typeof(FieldControlPhoto));
        }
        private Type GetTypeControlType(string typeName)
        {
            Type type;
            // Unknown shapes, and mapped types that do not derive from FieldControlBase, both fall
            // back to FieldControlCommon.
            if (!_typeControlTypes.TryGetValue(typeName, out type)) return typeof(FieldControlCommon);
            else if (!type.IsSubclassOf(typeof(FieldControlBase))) return typeof(FieldControlCommon);
            else return type;
        }

        private void LoadField()
        {
            // Setting the shape text raises the shape combo's selection event when the text
            // matches an item. That event picks the sub-control and resets the row span, so the
            // row span is loaded only after the shape.
            comboBoxName.Text = _current.Name;
            textBoxAlias.Text = _current.Alias;
            checkBoxReadonly.Checked = _current.ReadOnly;
            checkBoxEditableLater.Checked = _current.EditableLater;
            comboBoxShape.Text = _current.Shape;
            // An empty shape selects item 0, "文本".
            if (string.IsNullOrEmpty(comboBoxShape.Text)) comboBoxShape.SelectedIndex = 0;
            // Text that matches no item leaves SelectedIndex at -1 and raises no event, so the
            // handler is called directly to create a matching sub-control.
            if (comboBoxShape.SelectedIndex < 0) comboBoxShape_SelectedIndexChanged(comboBoxShape, EventArgs.Empty);
            textBoxUnit.Text = _current.Unit;
            textBoxRowspan.Text = _current.RowSpan.ToString();
            textBoxExceptionValue.Text = _current.ExceptionValue;
            textBoxEventFields.Text = DisplayFields(_current.ExceptionEventFields);

            // The sub-control loads after the shape is set so that its type matches. Modified is
            // then cleared so that loading alone does not count as an edit, because SaveField
            // calls Save only when Modified is true.
            _fieldControl.Load(_current);
            _fieldControl.Modified = false;

            // SyncEvent 1 means case to event, 2 means event to case, and any other value means no
            // sync.
            switch (_current.SyncEvent)
            {
                case 1: radioSyncToEvent.Checked = true;
                    break;
                case 2: radioSyncToCase.Checked = true;
                    break;
                default: radioSyncNone.Checked = true;
                    break;
            }

            bool hit = false;
            // The search starts at 1 to skip "(无)" and compares names case-insensitively. With no
            // match, including an empty ExceptionEvent, the selection falls back to index 0.
            for (int i = 1; i < comboBoxEvents.Items.Count; i++)
            {
                EventType et = comboBoxEvents.Items[i] as EventType;
                if (string.Compare(et.Name,  _current.ExceptionEvent, true) == 0)
                {
                    hit = true;
                    comboBoxEvents.SelectedIndex = i;
                    break;
                }
            }
            if (!hit) comboBoxEvents.SelectedIndex = 0;
        }
        private bool SaveField()
        {
            string name = comboBoxName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("字段名必须填写");
                return false;
            }


            // Names are unique case-insensitively among the other fields; for example, "addr" is
            // rejected if another field is named "Addr".
            foreach (Field field in listBoxFields.Items)
            {
                if (field == _current) continue;
                if (string.Compare(name, field.Name, true) == 0)
                {
                    MessageBox.Show(string.Format("字段名 [{0}] 已经和其他字段配置关联。", name));
                    return false;
                }
            }

            _current.Name = comboBoxName.Text.Trim();
            _current.Alias = textBoxAlias.Text.Trim();
            _current.ReadOnly = checkBoxReadonly.Checked;
            _current.EditableLater = checkBoxEditableLater.Checked;
            _current.Shape = comboBoxShape.Text.Trim();
            _current.Unit = textBoxUnit.Text;
            // A row span that cannot be parsed leaves RowSpan at 0.
            int.TryParse(textBoxRowspan.Text, out _current.RowSpan);

            _current.SyncEvent = 0;
            if (radioSyncToEvent.Checked) _current.SyncEvent = 1;
            else if (radioSyncToCase.Checked) _current.SyncEvent = 2;

            if (_fieldControl.Modified) _fieldControl.Save(_current);
 
            _current.ExceptionValue = textBoxExceptionValue.Text.Trim();
            // Index 0 ("(无)") is stored as an empty string, which LoadField maps back to index 0.
            _current.ExceptionEvent = comboBoxEvents.SelectedIndex == 0 ? "" : comboBoxEvents.Text;
            _current.ExceptionEventFields = StoreFields(textBoxEventFields.Text.Trim());

            // An alias left blank takes the field name.
            if (string.IsNullOrEmpty(_current.Alias.Trim())) _current.Alias = _current.Name;
            if (!_savedFields.Contains(_current)) _savedFields.Add(_current);

            // ResetItem refreshes this field's text in the list. The flag keeps the resulting list
            // events from re-entering save or load.
            isFieldListUpdating = true;
            _fields.ResetItem(_fields.IndexOf(_current));
            isFieldListUpdating = false;

            return true;
        }

        /// <summary>
        /// Strips the surrounding commas of the stored form, for example ",a,b," becomes "a,b".
        /// </summary>
        public string DisplayFields(string storedFields)
        {
            if (string.IsNullOrEmpty(storedFields)) return "";
            else return storedFields.Trim(',');
        }
        /// <summary>
        /// Inverse of DisplayFields: "a,b" becomes ",a,b,", and empty input stays "".
        /// </summary>
        public string StoreFields(string displayFields)
        {
            if (string.IsNullOrEmpty(displayFields)) return "";
            else return string.Format(",{0},", displayFields);
        }
        #endregion
        #region listBoxFields
        /// <summary>
        /// Saves the field being left. A false result makes the caller keep the old selection so
        /// that invalid input is not lost.
        /// </summary>
        bool listBoxFields_SelectedIndexChanging()
        {
            if (_current != null)
            {
                if (!SaveField()) return false;
            }
            return true;
        }
        bool isFieldListUpdating = false;
        private void listBoxFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isFieldListUpdating) return;

            if (!listBoxFields_SelectedIndexChanging())
            {
                isFieldListUpdating = true;
                // Validation failed, so the selection returns to _current with events suppressed.
                listBoxFields.SelectedItem = _current;
                isFieldListUpdating = false;
            }
            else
            {
                // With no selection or the last field selected, Next is disabled and Enter
                // triggers Save instead.
                if (listBoxFields.SelectedIndex < 0 || listBoxFields.SelectedIndex == listBoxFields.Items.Count - 1)
                {
                    iNext.Enabled = false;
                    AcceptButton = iOK;
                }
                else
                {
                    iNext.Enabled = true;
                    AcceptButton = iNext;
                }

                // A cleared selection leaves _current and the form unchanged.
                if (listBoxFields.SelectedItem == null) return;
                _current = listBoxFields.SelectedItem as Field;

                LoadField();
            }
        }
        #endregion

        private void iValidationRequired_Click(object sender, EventArgs e)
        {

        }
        private void iValidationNumber_Click(object sender, EventArgs e)
        {

        }

        private void iNext_Click(object sender, EventArgs e)
        {
            // On the last field Next acts as Save.
            if (listBoxFields.SelectedIndex < listBoxFields.Items.Count - 1)
            {
                listBoxFields.SelectedIndex += 1;
            }
            else
            {
                iOK_Click(sender, e);
            }
        }
        private void iCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        private void iOK_Click(object sender, EventArgs e)
        {
            // The open field is validated first. If that fails, nothing is written; otherwise each
            // field in _savedFields is written.
            if (!SaveField()) return;
            foreach (Field field in _savedFields)
            {
                Access.UpdateField(field);
            }
            DialogResult = DialogResult.OK;
        }

        private void comboBoxShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "多行文本" defaults to 5 rows and every other shape to 1. This overwrites any row span
            // that was typed in.
            switch (comboBoxShape.Text)
            {
                case "多行文本": textBoxRowspan.Text = "5"; break;
                default: textBoxRowspan.Text = "1"; break;
            }

            Type compType = GetTypeControlType(comboBoxShape.Text);
            // The old sub-control is disposed and the panel is cleared before the new one is
            // added, so only one sub-control is ever hosted.
            if (_fieldControl == null || _fieldControl.GetType() != compType)
            {
                if (_fieldControl != null) _fieldControl.Dispose();
                _fieldControl = Activator.CreateInstance(compType) as FieldControlBase;
                _fieldControl.Dock = DockStyle.Fill;
                panelTypeControl.Controls.Clear();
                panelTypeControl.Controls.Add(_fieldControl);
            }
        }

        private void comboBoxShape_TextUpdate(object sender, EventArgs e)
        {
            // Typing a shape switches the sub-control the same way as picking one from the list.
            comboBoxShape_SelectedIndexChanged(sender, e);
        }

        private void comboBoxEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A field set only applies when a trigger event is chosen.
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
            // The field set editor needs the chosen event's table, so the user is sent to the
            // events combo first.
            if (comboBoxEvents.SelectedIndex < 1)
            {
                MessageBox.Show("请先选择 \"触发事件\"");
                comboBoxEvents.DroppedDown = true;
                return;
            }

            EventType eventType = (comboBoxEvents.SelectedItem as EventType);

            string fields = textBoxEventFields.Text;
            // EditFieldset edits the text through ref. When it returns false the text box is left
            // as it was.
            if (!FormFieldset.EditFieldset(eventType.TableName, ref fields)) return;

            textBoxEventFields.Text = fields;
        }

        #region 设计器窗口生成
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxAlias = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxShape = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxUnit = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxReadonly = new System.Windows.Forms.CheckBox();
            this.checkBoxEditableLater = new System.Windows.Forms.CheckBox();
            this.iNext = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.listBoxFields = new System.Windows.Forms.ListBox();
            this.iOK = new System.Windows.Forms.Button();
            this.comboBoxName = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxExceptionValue = new System.Windows.Forms.TextBox();
            this.textBoxRowspan = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxEvents = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxEventFields = new System.Windows.Forms.TextBox();
            this.iEventFields = new System.Windows.Forms.Button();
            this.panelTypeControl = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.radioSyncNone = new System.Windows.Forms.RadioButton();
            this.radioSyncToEvent = new System.Windows.Forms.RadioButton();
            this.radioSyncToCase = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRowspan)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(173, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "字段名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(173, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "别名：";
            // 
            // textBoxAlias
            // 
            this.textBoxAlias.Location = new System.Drawing.Point(232, 39);
            this.textBoxAlias.Name = "textBoxAlias";
            this.textBoxAlias.Size = new System.Drawing.Size(332, 21);
            this.textBoxAlias.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(173, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "形态：";
            // 
            // comboBoxShape
            // 
            this.comboBoxShape.FormattingEnabled = true;
            this.comboBoxShape.Items.AddRange(new object[] {
            "文本",
            "选择器",
            "值选择器",
            "平铺值选择器",
            "可编辑值选择器",
            "值复选器",
            "多行文本",
            "地址",
            "设备选择",
            "坐标控件",
            "区域控件",
            "路径控件",
            "附件",
            "可预览附件",
            "图片",
            "可预览图片",
            "录音",
            "视频",
            "日期",
            "时间",
            "仅时间",
            "常用语",
            "本人部门",
            "本人姓名",
            "站点选择器",
            "人员选择器",
            "参数"});
            this.comboBoxShape.Location = new System.Drawing.Point(232, 125);
            this.comboBoxShape.Name = "comboBoxShape";
            this.comboBoxShape.Size = new System.Drawing.Size(161, 20);
            this.comboBoxShape.TabIndex = 8;
            this.comboBoxShape.SelectedIndexChanged += new System.EventHandler(this.comboBoxShape_SelectedIndexChanged);
            this.comboBoxShape.TextUpdate += new System.EventHandler(this.comboBoxShape_TextUpdate);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(399, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "单位：";
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.Location = new System.Drawing.Point(446, 125);
            this.textBoxUnit.Name = "textBoxUnit";
            this.textBoxUnit.Size = new System.Drawing.Size(41, 21);
            this.textBoxUnit.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(493, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 11;
            this.label8.Text = "宽：";
            // 
            // checkBoxReadonly
            // 
            this.checkBoxReadonly.AutoSize = true;
            this.checkBoxReadonly.Location = new System.Drawing.Point(232, 69);
            this.checkBoxReadonly.Name = "checkBoxReadonly";
            this.checkBoxReadonly.Size = new System.Drawing.Size(48, 16);
            this.checkBoxReadonly.TabIndex = 4;
            this.checkBoxReadonly.Text = "只读";
            this.checkBoxReadonly.UseVisualStyleBackColor = true;
            // 
            // checkBoxEditableLater
            // 
            this.checkBoxEditableLater.AutoSize = true;
            this.checkBoxEditableLater.Location = new System.Drawing.Point(286, 69);
            this.checkBoxEditableLater.Name = "checkBoxEditableLater";
            this.checkBoxEditableLater.Size = new System.Drawing.Size(138, 16);
            this.checkBoxEditableLater.TabIndex = 5;
            this.checkBoxEditableLater.Text = "允许补正 (事后修改)";
            this.checkBoxEditableLater.UseVisualStyleBackColor = true;
            // 
            // iNext
            // 
            this.iNext.Location = new System.Drawing.Point(175, 300);
            this.iNext.Name = "iNext";
            this.iNext.Size = new System.Drawing.Size(75, 23);
            this.iNext.TabIndex = 21;
            this.iNext.Text = "下一个";
            this.iNext.UseVisualStyleBackColor = true;
            this.iNext.Click += new System.EventHandler(this.iNext_Click);
            // 
            // iCancel
            // 
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(489, 300);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 23;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            this.iCancel.Click += new System.EventHandler(this.iCancel_Click);
            // 
            // listBoxFields
            // 
            this.listBoxFields.FormattingEnabled = true;
            this.listBoxFields.IntegralHeight = false;
            this.listBoxFields.ItemHeight = 12;
            this.listBoxFields.Location = new System.Drawing.Point(12, 12);
            this.listBoxFields.Name = "listBoxFields";
            this.listBoxFields.Size = new System.Drawing.Size(144, 311);
            this.listBoxFields.TabIndex = 24;
            this.listBoxFields.SelectedIndexChanged += new System.EventHandler(this.listBoxFields_SelectedIndexChanged);
            // 
            // iOK
            // 
            this.iOK.Location = new System.Drawing.Point(408, 300);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 22;
            this.iOK.Text = "保存";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // comboBoxName
            // 
            this.comboBoxName.FormattingEnabled = true;
            this.comboBoxName.Location = new System.Drawing.Point(232, 12);
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new System.Drawing.Size(332, 20);
            this.comboBoxName.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(173, 242);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "异常值：";
            // 
            // textBoxExceptionValue
            // 
            this.textBoxExceptionValue.Location = new System.Drawing.Point(232, 239);
            this.textBoxExceptionValue.Name = "textBoxExceptionValue";
            this.textBoxExceptionValue.Size = new System.Drawing.Size(121, 21);
            this.textBoxExceptionValue.TabIndex = 15;
            // 
            // textBoxRowspan
            // 
            this.textBoxRowspan.Location = new System.Drawing.Point(528, 125);
            this.textBoxRowspan.Name = "textBoxRowspan";
            this.textBoxRowspan.Size = new System.Drawing.Size(36, 21);
            this.textBoxRowspan.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(359, 242);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 16;
            this.label10.Text = "触发事件：";
            // 
            // comboBoxEvents
            // 
            this.comboBoxEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEvents.FormattingEnabled = true;
            this.comboBoxEvents.Items.AddRange(new object[] {
            "(无)"});
            this.comboBoxEvents.Location = new System.Drawing.Point(430, 239);
            this.comboBoxEvents.Name = "comboBoxEvents";
            this.comboBoxEvents.Size = new System.Drawing.Size(134, 20);
            this.comboBoxEvents.TabIndex = 17;
            this.comboBoxEvents.SelectedIndexChanged += new System.EventHandler(this.comboBoxEvents_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(173, 269);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 18;
            this.label11.Text = "字段集：";
            // 
            // textBoxEventFields
            // 
            this.textBoxEventFields.Location = new System.Drawing.Point(255, 266);
            this.textBoxEventFields.Name = "textBoxEventFields";
            this.textBoxEventFields.Size = new System.Drawing.Size(309, 21);
            this.textBoxEventFields.TabIndex = 20;
            // 
            // iEventFields
            // 
            this.iEventFields.Location = new System.Drawing.Point(231, 265);
            this.iEventFields.Name = "iEventFields";
            this.iEventFields.Size = new System.Drawing.Size(24, 23);
            this.iEventFields.TabIndex = 19;
            this.iEventFields.Text = "+";
            this.iEventFields.UseVisualStyleBackColor = true;
            this.iEventFields.Click += new System.EventHandler(this.iEventFields_Click);
            // 
            // panelTypeControl
            // 
            this.panelTypeControl.Location = new System.Drawing.Point(173, 151);
            this.panelTypeControl.Name = "panelTypeControl";
            this.panelTypeControl.Size = new System.Drawing.Size(391, 82);
            this.panelTypeControl.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(173, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "同步：";
            // 
            // radioSyncNone
            // 
            this.radioSyncNone.AutoSize = true;
            this.radioSyncNone.Location = new System.Drawing.Point(231, 95);
            this.radioSyncNone.Name = "radioSyncNone";
            this.radioSyncNone.Size = new System.Drawing.Size(59, 16);
            this.radioSyncNone.TabIndex = 25;
            this.radioSyncNone.TabStop = true;
            this.radioSyncNone.Text = "不同步";
            this.radioSyncNone.UseVisualStyleBackColor = true;
            // 
            // radioSyncToEvent
            // 
            this.radioSyncToEvent.AutoSize = true;
            this.radioSyncToEvent.Location = new System.Drawing.Point(296, 95);
            this.radioSyncToEvent.Name = "radioSyncToEvent";
            this.radioSyncToEvent.Size = new System.Drawing.Size(95, 16);
            this.radioSyncToEvent.TabIndex = 25;
            this.radioSyncToEvent.TabStop = true;
            this.radioSyncToEvent.Text = "工单 → 事件";
            this.radioSyncToEvent.UseVisualStyleBackColor = true;
            // 
            // radioSyncToCase
            // 
            this.radioSyncToCase.AutoSize = true;
            this.radioSyncToCase.Location = new System.Drawing.Point(397, 95);
            this.radioSyncToCase.Name = "radioSyncToCase";
            this.radioSyncToCase.Size = new System.Drawing.Size(155, 16);
            this.radioSyncToCase.TabIndex = 25;
            this.radioSyncToCase.TabStop = true;
            this.radioSyncToCase.Text = "事件（上报时） → 工单";
            this.radioSyncToCase.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(173, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "属性：";
            // 
            // FormField
            // 
            this.AcceptButton = this.iNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(576, 335);
            this.Controls.Add(this.radioSyncToCase);
            this.Controls.Add(this.radioSyncToEvent);
            this.Controls.Add(this.radioSyncNone);
            this.Controls.Add(this.panelTypeControl);
            this.Controls.Add(this.textBoxRowspan);
            this.Controls.Add(this.comboBoxEvents);
            this.Controls.Add(this.comboBoxName);
            this.Controls.Add(this.listBoxFields);
            this.Controls.Add(this.iEventFields);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iNext);
            this.Controls.Add(this.checkBoxEditableLater);
            this.Controls.Add(this.checkBoxReadonly);
            this.Controls.Add(this.comboBoxShape);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxEventFields);
            this.Controls.Add(this.textBoxExceptionValue);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxUnit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxAlias);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormField";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改字段";
            this.Load += new System.EventHandler(this.FormField_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRowspan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxAlias;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxShape;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxUnit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBoxReadonly;
        private System.Windows.Forms.CheckBox checkBoxEditableLater;
        private System.Windows.Forms.Button iNext;
        private System.Windows.Forms.Button iCancel;
        private System.Windows.Forms.ListBox listBoxFields;
        private System.Windows.Forms.Button iOK;
        private System.Windows.Forms.ComboBox comboBoxName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxExceptionValue;
        /// <summary>
        /// Despite its name, this is a NumericUpDown; LoadField and SaveField read and write its
        /// Text as a string.
        /// </summary>
        private System.Windows.Forms.NumericUpDown textBoxRowspan;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBoxEvents;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxEventFields;
        private System.Windows.Forms.Button iEventFields;
        private System.Windows.Forms.Panel panelTypeControl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioSyncNone;
        private System.Windows.Forms.RadioButton radioSyncToEvent;
        private System.Windows.Forms.RadioButton radioSyncToCase;
        private System.Windows.Forms.Label label6;
        #endregion
    }
}
