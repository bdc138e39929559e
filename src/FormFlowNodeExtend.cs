/*
 * Shows a modal dialog that edits the extension settings of one workflow node, chosen by id.
 * EditFlowNodeExtend opens the form and reports whether the user confirmed. On Load the form fills
 * the table, rollback and feedback lists from Access. It then copies an existing extension into
 * the controls, or guesses defaults from the node name when there is none. iOK_Click writes the
 * controls back into the node's extension, saves it with an update or an add, and closes with OK.
 * Each step that needs the node fetches it again by _flowNodeId instead of sharing one loaded
 * object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 工作流节点扩展操作
    /// </summary>
    public class FormFlowNodeExtend : Form
    {
        /// <summary>
        /// Returns true only when the dialog ends with OK, which only iOK_Click sets after saving;
        /// Cancel or closing the window gives false.
        /// </summary>
        public static bool EditFlowNodeExtend(IWin32Window owner, int flowNodeId)
        {
            // The using block disposes the form after ShowDialog, because closing a modal form
            // does not dispose it.
            using (FormFlowNodeExtend f = new FormFlowNodeExtend(flowNodeId))
            {
                if (f.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
            }
            return true;
        }

        private TextBox textBoxFlowNode;
        private Label label1;
        private Label label2;
        private ComboBox comboBoxNodeType;
        private Label label3;
        private ComboBox comboBoxHandover;
        private Label label4;
        private ComboBox comboBoxTable;
        private Button iEditFields;
        private TextBox textBoxFields;
        private Label label6;
        private Label label5;
        private ComboBox comboBoxWebPage;
        private Label label7;
        private ComboBox comboBoxMobilePage;
        private Label label8;
        private TextBox textBoxPageParam;
        private CheckBox checkBoxEditableLater;
        private CheckBox checkBoxRollback;
        private ComboBox comboBoxRollback;
        private Button iOK;
        private Button iCancel;
        private Label label9;
        private ComboBox comboBoxFeedback;
        private CheckBox checkBoxDisplayWithEvent;
        /// <summary>
        /// Id passed to every Access.GetFlowNode call in this form.
        /// </summary>
        private int _flowNodeId = 0;

        public FormFlowNodeExtend(int flowNodeId)
        {
            InitializeComponent();
            _flowNodeId = flowNodeId;
        }

        /// <summary>
        /// Order matters: LoadTables and LoadRollbackNodes fill the Items of the DropDownList
        /// combos before LoadFlowNodeExtend sets their Text, since such a combo can only select a
        /// listed item.
        /// </summary>
        private void FormFlowNodeExtend_Load(object sender, EventArgs e)
        {
            LoadTables();
            LoadRollbackNodes();
            LoadFlowNodeExtend();
            LoadFeedbacks();
        }


        /// <summary>
        /// 载入所有工单表
        /// </summary>
        private void LoadTables()
        {
            foreach (Table table in Access.QueryCaseTables())
            {
                comboBoxTable.Items.Add(table);
            }

            // 自动定位到一个没有配置过的工单表
            FlowNode flowNode = Access.GetFlowNode(_flowNodeId);
            // A node with no extension yet gets a table suggested; nodes that already have one
            // keep the table set later from TableName.
            if (flowNode.Extend == null)
            {
                Table firstUnconfigured=null;
                foreach (Table unconfigured in Access.QueryUnconfiguredCaseTables())
                {
                    foreach (Table table in comboBoxTable.Items)
                    {
                        // Matching by ID picks the instance already in Items, so that SelectedItem
                        // can find it.
                        if (unconfigured.ID == table.ID)
                        {
                            firstUnconfigured = table;
                            break;
                        }
                    }
                    // This break limits the search to the first unconfigured table. If that table
                    // is not in the list, nothing is preselected.
                    break;
                }
                if (firstUnconfigured != null) comboBoxTable.SelectedItem = firstUnconfigured;
            }
        }


        /// <summary>
        /// 载入可回退节点列表
        /// </summary>
        private void LoadRollbackNodes()
        {
            // Index 0 is a plain string, not a FlowNode, so iOK_Click saves RollbackNode as null
            // when it stays selected.
            comboBoxRollback.Items.Add("(上一节点)");
            FlowNode flowNode = Access.GetFlowNode(_flowNodeId);
            Flow flow = Access.GetFlow(flowNode.FlowID);
            foreach (FlowNode node in Access.QueryFlowNodes(flow.ID))
            {
                // A node cannot be its own rollback target.
                if (node.ID == flowNode.ID)
                {
                    continue;
                }
                comboBoxRollback.Items.Add(node);
            }
            comboBoxRollback.SelectedIndex = 0;
        }


        /// <summary>
        /// 载入节点拓展信息
        /// </summary>
        private void LoadFlowNodeExtend()
        {
            FlowNode flowNode = Access.GetFlowNode(_flowNodeId);
            // For example, flow "A" and node "B" are shown as "A\B".
            textBoxFlowNode.Text = string.Format("{0}\\{1}", flowNode.FlowName, flowNode.Name);

            if (flowNode.Extend != null)
            {
                comboBoxNodeType.Text = flowNode.Extend.NodeType;
                comboBoxHandover.Text = flowNode.Extend.Handover;
                checkBoxEditableLater.Checked = flowNode.Extend.EditableLater;
                checkBoxRollback.Checked = flowNode.Extend.Rollbackable;
                comboBoxRollback.Enabled = checkBoxRollback.Checked;
                comboBoxRollback.Text = flowNode.Extend.RollbackNode;
                comboBoxTable.Text = flowNode.Extend.TableName;
                // Fields are stored wrapped in commas, such as ",a,b,"; trimming spaces and commas
                // shows "a,b".
                textBoxFields.Text = flowNode.Extend.Fields.Trim(new char[]{' ',','});
                comboBoxWebPage.Text = flowNode.Extend.WebPage;
                comboBoxMobilePage.Text = flowNode.Extend.MobilePage;
                textBoxPageParam.Text = flowNode.Extend.PageParam;
                comboBoxFeedback.Text = flowNode.Extend.FeedbackName;
                checkBoxDisplayWithEvent.Checked = flowNode.Extend.FeedbackToEvent;
            }
            else
            {
                // The first matching character wins, so a name holding both 报 and 审 becomes 上报. A
                // name with none keeps the designer default 办理.
                if (flowNode.Name.Contains("报") || flowNode.Name.Contains("请"))
                    comboBoxNodeType.Text = "上报";
                else if (flowNode.Name.Contains("派"))
                    comboBoxNodeType.Text = "分派";
                else if (flowNode.Name.Contains("审"))
                    comboBoxNodeType.Text = "审核";
                // New nodes default to allowing rollback, with the target combo enabled.
                checkBoxRollback.Checked = true;
                comboBoxRollback.Enabled = true;
            }
        }


        /// <summary>
        /// 载入签报类型下拉列表
        /// </summary>
        private void LoadFeedbacks()
        {
            // 去除重复签报类型
            List<string> feedbackNames = new List<string>();
            // Removes duplicate names and keeps the order in which each name is first seen.
            foreach (Feedback feedback in Access.QueryFeedbacks(0, null, true, false))
            {
                if (!feedbackNames.Contains(feedback.Name))
                    feedbackNames.Add(feedback.Name);
            }

            // Clearing also removes the designer's "<需手动配置>" item.
            comboBoxFeedback.Items.Clear();
            comboBoxFeedback.Items.AddRange(feedbackNames.ToArray());
        }


        /// <summary>
        /// 手动编辑字段集合
        /// </summary>
        private void iEditFields_Click(object sender, EventArgs e)
        {
            // The field editor needs a table name to list fields from.
            if (string.IsNullOrEmpty(comboBoxTable.Text))
            {
                MessageBox.Show("请先选择 \"工单主表\"");
                return;
            }

            string fields = textBoxFields.Text;
            // Fields are passed by ref, and the text box changes only when the editor returns
            // true.
            if (!FormFieldset.EditFieldset(comboBoxTable.Text, ref fields)) return;
            textBoxFields.Text = fields;
        }


        /// <summary>
        /// 保存节点拓展信息
        /// </summary>
        private void iOK_Click(object sender, EventArgs e)
        {
            // When no node is found, the handler returns without setting DialogResult, so the
            // dialog stays open.
            FlowNode flowNode = Access.GetFlowNode(_flowNodeId);
            if (flowNode == null) return;

            if (flowNode.Extend == null)
            {
                // The new extension copies the flow and node names so it can be identified when
                // added at the end.
                flowNode.Extend = new FlowNodeExtend();
                flowNode.Extend.FlowName = flowNode.FlowName;
                flowNode.Extend.NodeName = flowNode.Name;
            }

            // RollbackNode is saved from the combo even when rollback is unchecked; only
            // Rollbackable records the checkbox.
            if (comboBoxRollback.SelectedItem is FlowNode)
                flowNode.Extend.RollbackNode = (comboBoxRollback.SelectedItem as FlowNode).Name;
            else
                flowNode.Extend.RollbackNode = null;
            flowNode.Extend.NodeType = comboBoxNodeType.Text.Trim();
            flowNode.Extend.Handover = comboBoxHandover.Text.Trim();
            flowNode.Extend.EditableLater = checkBoxEditableLater.Checked;
            flowNode.Extend.Rollbackable = checkBoxRollback.Checked;
            flowNode.Extend.TableName = comboBoxTable.Text.Trim();
            // Only the ends are trimmed, so " a, b ," becomes ",a, b,". An empty box gives ",,".
            flowNode.Extend.Fields = string.Format(",{0},", textBoxFields.Text.Trim(new char[] { ',', ' ' }));
            flowNode.Extend.WebPage = comboBoxWebPage.Text.Trim();
            flowNode.Extend.MobilePage = comboBoxMobilePage.Text.Trim();
            flowNode.Extend.PageParam = textBoxPageParam.Text.Trim();
            flowNode.Extend.FeedbackName = comboBoxFeedback.Text.Trim();
            flowNode.Extend.FeedbackToEvent = checkBoxDisplayWithEvent.Checked;

            // An empty field list is stored as "" instead of ",,".
            if (flowNode.Extend.Fields == ",,")
                flowNode.Extend.Fields = "";

            // An ID above zero marks an extension already stored; any other ID means a new record
            // is added.
            if (flowNode.Extend.ID > 0)
                Access.UpdateFlowNodeExtend(flowNode.Extend);
            else
                Access.AddFlowNodeExtend(flowNode.Extend);

            // Setting DialogResult on a modal form closes it and makes EditFlowNodeExtend return
            // true.
            this.DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// 允许回退按钮切换回调函数
        /// </summary>
        private void checkBoxRollback_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxRollback.Enabled = checkBoxRollback.Checked;
        }




        #region Windows 窗体设计器生成的代码

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container along with the form.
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
        /// Creates and lays out the controls. The table and rollback combos are DropDownList, the
        /// rollback combo starts disabled, Enter triggers iOK_Click and iCancel returns Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxFlowNode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxNodeType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxHandover = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxTable = new System.Windows.Forms.ComboBox();
            this.iEditFields = new System.Windows.Forms.Button();
            this.textBoxFields = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxWebPage = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxMobilePage = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxPageParam = new System.Windows.Forms.TextBox();
            this.checkBoxEditableLater = new System.Windows.Forms.CheckBox();
            this.checkBoxRollback = new System.Windows.Forms.CheckBox();
            this.comboBoxRollback = new System.Windows.Forms.ComboBox();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxFeedback = new System.Windows.Forms.ComboBox();
            this.checkBoxDisplayWithEvent = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // textBoxFlowNode
            // 
            this.textBoxFlowNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFlowNode.Location = new System.Drawing.Point(83, 12);
            this.textBoxFlowNode.Name = "textBoxFlowNode";
            this.textBoxFlowNode.ReadOnly = true;
            this.textBoxFlowNode.Size = new System.Drawing.Size(313, 21);
            this.textBoxFlowNode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "流程节点：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "节点类型：";
            // 
            // comboBoxNodeType
            // 
            this.comboBoxNodeType.FormattingEnabled = true;
            this.comboBoxNodeType.Items.AddRange(new object[] {
            "办理",
            "上报",
            "分派",
            "审核"});
            this.comboBoxNodeType.Location = new System.Drawing.Point(83, 39);
            this.comboBoxNodeType.Name = "comboBoxNodeType";
            this.comboBoxNodeType.Size = new System.Drawing.Size(80, 20);
            this.comboBoxNodeType.TabIndex = 3;
            this.comboBoxNodeType.Text = "办理";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(169, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "移交方式：";
            // 
            // comboBoxHandover
            // 
            this.comboBoxHandover.FormattingEnabled = true;
            this.comboBoxHandover.Items.AddRange(new object[] {
            "移交选择人",
            "自处理",
            "自处理或移交选择人",
            "移交默认人",
            "跨站移交",
            "处理站点移交",
            "本人站点移交"});
            this.comboBoxHandover.Location = new System.Drawing.Point(240, 39);
            this.comboBoxHandover.Name = "comboBoxHandover";
            this.comboBoxHandover.Size = new System.Drawing.Size(156, 20);
            this.comboBoxHandover.TabIndex = 5;
            this.comboBoxHandover.Text = "移交选择人";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "工单主表：";
            // 
            // comboBoxTable
            // 
            this.comboBoxTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTable.FormattingEnabled = true;
            this.comboBoxTable.Location = new System.Drawing.Point(83, 122);
            this.comboBoxTable.Name = "comboBoxTable";
            this.comboBoxTable.Size = new System.Drawing.Size(313, 20);
            this.comboBoxTable.TabIndex = 10;
            // 
            // iEditFields
            // 
            this.iEditFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iEditFields.Location = new System.Drawing.Point(373, 147);
            this.iEditFields.Name = "iEditFields";
            this.iEditFields.Size = new System.Drawing.Size(23, 33);
            this.iEditFields.TabIndex = 13;
            this.iEditFields.Text = "＋";
            this.iEditFields.UseVisualStyleBackColor = true;
            this.iEditFields.Click += new System.EventHandler(this.iEditFields_Click);
            // 
            // textBoxFields
            // 
            this.textBoxFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFields.Location = new System.Drawing.Point(83, 148);
            this.textBoxFields.MaxLength = 1000;
            this.textBoxFields.Multiline = true;
            this.textBoxFields.Name = "textBoxFields";
            this.textBoxFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFields.Size = new System.Drawing.Size(290, 31);
            this.textBoxFields.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "编辑字段：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "前端视图：";
            // 
            // comboBoxWebPage
            // 
            this.comboBoxWebPage.FormattingEnabled = true;
            this.comboBoxWebPage.Items.AddRange(new object[] {
            "<需手动配置>"});
            this.comboBoxWebPage.Location = new System.Drawing.Point(83, 185);
            this.comboBoxWebPage.Name = "comboBoxWebPage";
            this.comboBoxWebPage.Size = new System.Drawing.Size(313, 20);
            this.comboBoxWebPage.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 214);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "手持视图：";
            // 
            // comboBoxMobilePage
            // 
            this.comboBoxMobilePage.FormattingEnabled = true;
            this.comboBoxMobilePage.Items.AddRange(new object[] {
            "<需手动配置>"});
            this.comboBoxMobilePage.Location = new System.Drawing.Point(83, 211);
            this.comboBoxMobilePage.Name = "comboBoxMobilePage";
            this.comboBoxMobilePage.Size = new System.Drawing.Size(313, 20);
            this.comboBoxMobilePage.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 240);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 18;
            this.label8.Text = "视图参数：";
            // 
            // textBoxPageParam
            // 
            this.textBoxPageParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPageParam.Location = new System.Drawing.Point(83, 237);
            this.textBoxPageParam.MaxLength = 1000;
            this.textBoxPageParam.Multiline = true;
            this.textBoxPageParam.Name = "textBoxPageParam";
            this.textBoxPageParam.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxPageParam.Size = new System.Drawing.Size(313, 31);
            this.textBoxPageParam.TabIndex = 19;
            // 
            // checkBoxEditableLater
            // 
            this.checkBoxEditableLater.AutoSize = true;
            this.checkBoxEditableLater.Location = new System.Drawing.Point(83, 65);
            this.checkBoxEditableLater.Name = "checkBoxEditableLater";
            this.checkBoxEditableLater.Size = new System.Drawing.Size(138, 16);
            this.checkBoxEditableLater.TabIndex = 6;
            this.checkBoxEditableLater.Text = "允许补正 (事后修改)";
            this.checkBoxEditableLater.UseVisualStyleBackColor = true;
            // 
            // checkBoxRollback
            // 
            this.checkBoxRollback.AutoSize = true;
            this.checkBoxRollback.Location = new System.Drawing.Point(83, 87);
            this.checkBoxRollback.Name = "checkBoxRollback";
            this.checkBoxRollback.Size = new System.Drawing.Size(84, 16);
            this.checkBoxRollback.TabIndex = 7;
            this.checkBoxRollback.Text = "允许回退至";
            this.checkBoxRollback.UseVisualStyleBackColor = true;
            this.checkBoxRollback.CheckedChanged += new System.EventHandler(this.checkBoxRollback_CheckedChanged);
            // 
            // comboBoxRollback
            // 
            this.comboBoxRollback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRollback.Enabled = false;
            this.comboBoxRollback.FormattingEnabled = true;
            this.comboBoxRollback.Location = new System.Drawing.Point(173, 85);
            this.comboBoxRollback.Name = "comboBoxRollback";
            this.comboBoxRollback.Size = new System.Drawing.Size(114, 20);
            this.comboBoxRollback.TabIndex = 8;
            // 
            // iOK
            // 
            this.iOK.Location = new System.Drawing.Point(240, 334);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 23;
            this.iOK.Text = "确定";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // iCancel
            // 
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(321, 334);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 24;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 277);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 20;
            this.label9.Text = "反馈类型：";
            // 
            // comboBoxFeedback
            // 
            this.comboBoxFeedback.FormattingEnabled = true;
            this.comboBoxFeedback.Items.AddRange(new object[] {
            "<需手动配置>"});
            this.comboBoxFeedback.Location = new System.Drawing.Point(83, 274);
            this.comboBoxFeedback.Name = "comboBoxFeedback";
            this.comboBoxFeedback.Size = new System.Drawing.Size(313, 20);
            this.comboBoxFeedback.TabIndex = 21;
            // 
            // checkBoxDisplayWithEvent
            // 
            this.checkBoxDisplayWithEvent.AutoSize = true;
            this.checkBoxDisplayWithEvent.Location = new System.Drawing.Point(83, 300);
            this.checkBoxDisplayWithEvent.Name = "checkBoxDisplayWithEvent";
            this.checkBoxDisplayWithEvent.Size = new System.Drawing.Size(168, 16);
            this.checkBoxDisplayWithEvent.TabIndex = 22;
            this.checkBoxDisplayWithEvent.Text = "将反馈信息显示到事件级别";
            this.checkBoxDisplayWithEvent.UseVisualStyleBackColor = true;
            this.checkBoxDisplayWithEvent.CheckedChanged += new System.EventHandler(this.checkBoxRollback_CheckedChanged);
            // 
            // FormFlowNodeExtend
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(408, 369);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.checkBoxDisplayWithEvent);
            this.Controls.Add(this.checkBoxRollback);
            this.Controls.Add(this.checkBoxEditableLater);
            this.Controls.Add(this.iEditFields);
            this.Controls.Add(this.textBoxPageParam);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxFields);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBoxRollback);
            this.Controls.Add(this.comboBoxHandover);
            this.Controls.Add(this.comboBoxTable);
            this.Controls.Add(this.comboBoxMobilePage);
            this.Controls.Add(this.comboBoxFeedback);
            this.Controls.Add(this.comboBoxWebPage);
            this.Controls.Add(this.comboBoxNodeType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxFlowNode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormFlowNodeExtend";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "流程节点配置";
            this.Load += new System.EventHandler(this.FormFlowNodeExtend_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
