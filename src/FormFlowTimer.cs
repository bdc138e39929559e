/*
 * Modal dialog that creates or edits one time-limit rule for a named flow. The static Add and Edit
 * methods look up the flow, give the new form its rule and show it. The Load handler then fills
 * both node lists and copies the rule into the controls, and choosing a node refills its field
 * list from that node's table. On OK, the click handler checks every input, builds a fresh
 * FlowTimer and closes with DialogResult.OK, and the calling method then passes it to Access to
 * insert or update. _flow and _flowTimer must be set before ShowDialog, because Load reads both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 编辑流程时限规则窗体。
    /// 注意：应使用 Add(string) 方法添加流程时限规则，使用 Edit(FlowTimer) 编辑现有流程时限规则。
    /// </summary>
    public class FormFlowTimer : Form
    {
        private TextBox textBoxFlowName;
        private Label label1;
        private Label label2;
        private TextBox textBoxName;
        private Label label3;
        private ComboBox comboBoxStartNode;
        private ComboBox comboBoxEndNode;
        private Label label4;
        private Label label5;
        /// <summary>
        /// Default time limit in hours, as the label beside it shows; its maximum is int.MaxValue,
        /// so the later Convert.ToInt32 fits.
        /// </summary>
        private NumericUpDown textTimeLimit;
        private Label label6;
        private Label label7;
        private ComboBox comboBoxTimeLimitField;
        private Label label8;
        private Label label9;
        private ComboBox comboBoxTimeoutField;
        private Label label10;
        private Button iOK;
        private Button iCancel;
        private ErrorProvider errorProvider;

        /// <summary>
        /// 调用窗体新增一个流程时限规则。
        /// </summary>
        /// <param name="owner">父窗体。</param>
        /// <param name="flowName">需新增规则的流程名称。</param>
        public static FlowTimer Add(IWin32Window owner, string flowName)
        {
            using (FormFlowTimer form = new FormFlowTimer())
            {
                form._flow = Access.GetFlow(flowName);
                if (form._flow == null)
                    throw new Exception("流程不存在。");

                form._flowTimer = new FlowTimer();

                // On OK the caller gets whatever Access.AddFlowTimer returns for the validated
                // rule; cancel gives null.
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return null;
                else
                    return Access.AddFlowTimer(form._flowTimer);
            }
        }

        /// <summary>
        /// 调用窗体编辑现有流程时限规则。
        /// </summary>
        /// <param name="owner">父窗体。</param>
        /// <param name="flowTimer">需编辑的流程时限规则。</param>
        public static FlowTimer Edit(IWin32Window owner, FlowTimer flowTimer)
        {
            using (FormFlowTimer form = new FormFlowTimer())
            {
                form._flow = Access.GetFlow(flowTimer.FlowName);
                if (form._flow == null)
                    throw new Exception("流程不存在。");

                // The form never writes into this object: iOK_Click replaces _flowTimer with a new
                // instance that keeps the same ID, so the caller's object keeps its old values and
                // the new instance is what gets returned.
                form._flowTimer = flowTimer;

                // Null covers both cancel and a false result from UpdateFlowTimer, so callers
                // cannot tell the two apart.
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return null;
                else if (!Access.UpdateFlowTimer(form._flowTimer))
                    return null;
                else
                    return form._flowTimer;
            }
        }

        /// <summary>
        /// _hasError is cleared at the start of each OK click and set by SetControlError.
        /// </summary>
        private Flow _flow = null;
        private FlowTimer _flowTimer = null;
        private bool _hasError = false;
        private IContainer components = null;

        /// <summary>
        /// 构造一个 FormFlowTimer 窗体实例。
        /// </summary>
        public FormFlowTimer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the nodes must be in the combo boxes before LoadFlowTimer sets their
        /// Text, or no node is selected and the field lists stay empty.
        /// </summary>
        private void FormFlowTimer_Load(object sender, EventArgs e)
        {
            // 显示流程名称。
            textBoxFlowName.Text = _flow.Name;

            // 加载并显示工单节点。
            LoadFlowNodes();

            // 加载并显示规则内容。
            LoadFlowTimer();
        }

        /// <summary>
        /// 加载并显示工单节点。
        /// </summary>
        private void LoadFlowNodes()
        {
            List<FlowNode> nodeList = Access.QueryFlowNodes(_flow.ID);
            foreach (FlowNode node in nodeList)
            {
                comboBoxStartNode.Items.Add(node);
                comboBoxEndNode.Items.Add(node);
            }
        }

        /// <summary>
        /// 加载并显示规则内容。
        /// </summary>
        private void LoadFlowTimer()
        {
            textBoxName.Text = _flowTimer.Name;
            // On these DropDownList combos, setting Text selects the item whose display text
            // matches, which raises SelectedIndexChanged and refills the field list; that is why
            // the start node is set before TimeLimitField and the end node before TimeoutField.
            comboBoxStartNode.Text = _flowTimer.StartNode;
            comboBoxEndNode.Text = _flowTimer.EndNode;
            textTimeLimit.Value = _flowTimer.TimeLimit;
            comboBoxTimeLimitField.Text = _flowTimer.TimeLimitField;
            comboBoxTimeoutField.Text = _flowTimer.TimeoutField;
        }

        /// <summary>
        /// 加载起始节点的字段列表。
        /// </summary>
        private void LoadStartNodeField()
        {
            // Clearing first removes the fields of the previously chosen node, so no field name
            // carries over to a different start node.
            comboBoxTimeLimitField.Items.Clear();

            if (comboBoxStartNode.SelectedIndex < 0)
            {
                // The placeholder is added but not selected, so SelectedIndex stays -1 and
                // iOK_Click stores no field.
                comboBoxTimeLimitField.Items.Add("<请先选择起始节点>");
            }
            else
            {
                FlowNode node = comboBoxStartNode.SelectedItem as FlowNode;
                if (node.Extend == null || string.IsNullOrEmpty(node.Extend.TableName))
                {
                    comboBoxTimeLimitField.Items.Add("<起始节点未配置工单表>");
                }
                else
                {
                    // In this branch index 0 is the not-configured entry and real fields start at
                    // 1, and iOK_Click takes a field only when SelectedIndex > 0; e.g. fields A, B
                    // give the items (未配置), A, B, and choosing B (index 2) stores "B".
                    comboBoxTimeLimitField.Items.Add("(未配置)");
                    foreach (Field field in Access.QueryFields(node.Extend.TableName))
                        comboBoxTimeLimitField.Items.Add(field.Name);

                    comboBoxTimeLimitField.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 当选择的起始节点发生变化时发生。
        /// 刷新时限指派字段列表。
        /// </summary>
        private void comboBoxStartNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadStartNodeField();
        }

        /// <summary>
        /// 加载终止节点的字段列表。
        /// </summary>
        private void LoadEndNodeField()
        {
            comboBoxTimeoutField.Items.Clear();

            if (comboBoxEndNode.SelectedIndex < 0)
            {
                comboBoxTimeoutField.Items.Add("<请先选择终止节点>");
            }
            else
            {
                FlowNode node = comboBoxEndNode.SelectedItem as FlowNode;
                if (node.Extend == null || string.IsNullOrEmpty(node.Extend.TableName))
                {
                    comboBoxTimeoutField.Items.Add("<终止节点未配置工单表>");
                }
                else
                {
                    comboBoxTimeoutField.Items.Add("(未配置)");
                    foreach (Field field in Access.QueryFields(node.Extend.TableName))
                        comboBoxTimeoutField.Items.Add(field.Name);

                    comboBoxTimeoutField.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 当选择的终止节点发生变化时发生。
        /// 刷新超时记录字段列表。
        /// </summary>
        private void comboBoxEndNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadEndNodeField();
        }

        /// <summary>
        /// 在指定控件上显示错误提示。
        /// </summary>
        private void SetControlError(Control control, string errorText)
        {
            // Each call sets _hasError, so iOK_Click can run every check and decide at the end
            // whether to close.
            errorProvider.SetError(control, errorText);
            errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
            _hasError = true;
        }

        /// <summary>
        /// 当单击“确定”按钮时发生。
        /// 保存规则的内容。
        /// </summary>
        private void iOK_Click(object sender, EventArgs e)
        {
            // Builds a new rule instead of editing _flowTimer, so a rejected click leaves the
            // current rule untouched; the ID is copied so that Edit updates the same record.
            FlowTimer flowTimer = new FlowTimer { ID = _flowTimer.ID, FlowName = _flow.Name };

            // 清除错误提示。
            errorProvider.Clear();
            _hasError = false;

            // 验证规则名称。
            flowTimer.Name = this.textBoxName.Text.Trim();
            if (string.IsNullOrEmpty(flowTimer.Name))
                SetControlError(textBoxName, "请填写规则名称。");

            // 验证起始节点。
            if (comboBoxStartNode.SelectedIndex < 0)
                SetControlError(comboBoxStartNode, "请选择起始节点。");
            flowTimer.StartNode = comboBoxStartNode.Text;

            // 验证终止节点。
            if (comboBoxEndNode.SelectedIndex < 0)
                SetControlError(comboBoxEndNode, "请选择终止节点。");
            flowTimer.EndNode = comboBoxEndNode.Text;

            // 验证默认时限。
            flowTimer.TimeLimit = Convert.ToInt32(this.textTimeLimit.Value);
            // The spin box cannot go below its default minimum of 0, so 0 is the value this
            // rejects; e.g. 0 shows an error, while 24 is kept as 24 hours.
            if (flowTimer.TimeLimit < 1)
                SetControlError(textTimeLimit, "默认时限须大于或等于 1 小时。");

            // 验证并获取起始节点字段。
            if (comboBoxTimeLimitField.SelectedIndex > 0)
                flowTimer.TimeLimitField = comboBoxTimeLimitField.Text;

            // 验证并获取终止节点字段。
            if (comboBoxTimeoutField.SelectedIndex > 0)
                flowTimer.TimeoutField = comboBoxTimeoutField.Text;

            // All checks have already run, so every invalid control shows its icon at once;
            // returning keeps the dialog open, while setting DialogResult below closes it and
            // makes ShowDialog return OK.
            if (_hasError)
                return;

            // 提交到当前对象。
            _flowTimer = flowTimer;

            // 关闭窗口。
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The designer container owns errorProvider, so disposing it also releases that component.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; besides placing controls, it wires both node SelectedIndexChanged
        /// handlers, the OK click and Load, and binds Enter and Esc to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.textBoxFlowName = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBoxName = new TextBox();
            this.label3 = new Label();
            this.comboBoxStartNode = new ComboBox();
            this.comboBoxEndNode = new ComboBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.textTimeLimit = new NumericUpDown();
            this.label6 = new Label();
            this.label7 = new Label();
            this.comboBoxTimeLimitField = new ComboBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.comboBoxTimeoutField = new ComboBox();
            this.label10 = new Label();
            this.iOK = new Button();
            this.iCancel = new Button();
            this.errorProvider = new ErrorProvider(this.components);
            ((ISupportInitialize)this.textTimeLimit).BeginInit();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            //
            // textBoxFlowName
            //
            this.textBoxFlowName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxFlowName.Location = new Point(83, 12);
            this.textBoxFlowName.Name = "textBoxFlowName";
            this.textBoxFlowName.ReadOnly = true;
            this.textBoxFlowName.Size = new Size(281, 21);
            this.textBoxFlowName.TabIndex = 1;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "流程名称：";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "规则名称：";
            //
            // textBoxName
            //
            this.textBoxName.Location = new Point(83, 39);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(281, 21);
            this.textBoxName.TabIndex = 3;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "起止节点：";
            //
            // comboBoxStartNode
            //
            this.comboBoxStartNode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStartNode.FormattingEnabled = true;
            this.comboBoxStartNode.Location = new Point(83, 66);
            this.comboBoxStartNode.Name = "comboBoxStartNode";
            this.comboBoxStartNode.Size = new Size(126, 20);
            this.comboBoxStartNode.TabIndex = 5;
            this.comboBoxStartNode.SelectedIndexChanged += new EventHandler(this.comboBoxStartNode_SelectedIndexChanged);
            //
            // comboBoxEndNode
            //
            this.comboBoxEndNode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEndNode.FormattingEnabled = true;
            this.comboBoxEndNode.Location = new Point(237, 66);
            this.comboBoxEndNode.Name = "comboBoxEndNode";
            this.comboBoxEndNode.Size = new Size(127, 20);
            this.comboBoxEndNode.TabIndex = 7;
            this.comboBoxEndNode.SelectedIndexChanged += new EventHandler(this.comboBoxEndNode_SelectedIndexChanged);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(215, 69);
            this.label4.Name = "label4";
            this.label4.Size = new Size(17, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "—";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 94);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "默认时限：";
            //
            // textTimeLimit
            //
            this.textTimeLimit.Location = new Point(83, 92);
            this.textTimeLimit.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.textTimeLimit.Name = "textTimeLimit";
            this.textTimeLimit.Size = new Size(126, 21);
            this.textTimeLimit.TabIndex = 9;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new Point(215, 94);
            this.label6.Name = "label6";
            this.label6.Size = new Size(29, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "小时";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 139);
            this.label7.Name = "label7";
            this.label7.Size = new Size(89, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "时限指派字段：";
            //
            // comboBoxTimeLimitField
            //
            this.comboBoxTimeLimitField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTimeLimitField.FormattingEnabled = true;
            this.comboBoxTimeLimitField.Location = new Point(107, 136);
            this.comboBoxTimeLimitField.Name = "comboBoxTimeLimitField";
            this.comboBoxTimeLimitField.Size = new Size(257, 20);
            this.comboBoxTimeLimitField.TabIndex = 12;
            //
            // label8
            //
            this.label8.ForeColor = SystemColors.GrayText;
            this.label8.Location = new Point(105, 159);
            this.label8.Name = "label8";
            this.label8.Size = new Size(259, 26);
            this.label8.TabIndex = 13;
            this.label8.Text = "来自起始节点工单表，必须为“选择器\"，并须在字典中配置值对应的时限（单位为小时）。";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new Point(12, 203);
            this.label9.Name = "label9";
            this.label9.Size = new Size(89, 12);
            this.label9.TabIndex = 14;
            this.label9.Text = "超时记录字段：";
            //
            // comboBoxTimeoutField
            //
            this.comboBoxTimeoutField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTimeoutField.FormattingEnabled = true;
            this.comboBoxTimeoutField.Location = new Point(107, 200);
            this.comboBoxTimeoutField.Name = "comboBoxTimeoutField";
            this.comboBoxTimeoutField.Size = new Size(257, 20);
            this.comboBoxTimeoutField.TabIndex = 15;
            //
            // label10
            //
            this.label10.ForeColor = SystemColors.GrayText;
            this.label10.Location = new Point(105, 223);
            this.label10.Name = "label10";
            this.label10.Size = new Size(259, 26);
            this.label10.TabIndex = 16;
            this.label10.Text = "来自终止节点工单表，由系统自动填写该工单是否超时。";
            //
            // iOK
            //
            this.iOK.Location = new Point(208, 270);
            this.iOK.Name = "iOK";
            this.iOK.Size = new Size(75, 23);
            this.iOK.TabIndex = 17;
            this.iOK.Text = "确定";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new EventHandler(this.iOK_Click);
            //
            // iCancel
            //
            this.iCancel.DialogResult = DialogResult.Cancel;
            this.iCancel.Location = new Point(289, 270);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new Size(75, 23);
            this.iCancel.TabIndex = 18;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            //
            // errorProvider
            //
            this.errorProvider.ContainerControl = this;
            //
            // FormFlowTimer
            //
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new Size(376, 305);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.textTimeLimit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxEndNode);
            this.Controls.Add(this.comboBoxTimeoutField);
            this.Controls.Add(this.comboBoxTimeLimitField);
            this.Controls.Add(this.comboBoxStartNode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxFlowName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFlowTimer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "流程时限规则配置";
            this.Load += new EventHandler(this.FormFlowTimer_Load);
            ((ISupportInitialize)this.textTimeLimit).EndInit();
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
