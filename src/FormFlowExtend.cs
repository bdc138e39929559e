/*
 * Edits the extension settings of one workflow, found by ID, in a modal dialog. The Load handler
 * reads the flow through Access and fills the controls. The OK handler reads the flow again,
 * creates an extension record if there is none, copies the trimmed control values in, and then
 * updates or adds the record.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 工作流流程扩展配置
    /// </summary>
    public class FormFlowExtend : Form
    {
        /// <summary>
        /// Returns true only when the dialog closed with OK, which iOK_Click sets after saving;
        /// Cancel, Esc or closing the window give false.
        /// </summary>
        public static bool EditFlowExtend(IWin32Window owner, int flowId)
        {
            using (FormFlowExtend f = new FormFlowExtend(flowId))
            {
                if (f.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
            }
            return true;
        }

        private Label label1;
        private TextBox textBoxFlow;
        private Label label2;
        private TextBox textBoxWebPage;
        private Label label3;
        private TextBox textBoxMobilePage;
        private Label label4;
        private ComboBox comboBoxEndBehavior;
        private Label label5;
        private TextBox textBoxInterface;
        private CheckBox checkBoxFixedCoding;
        private Button iOK;
        private Button iCancel;
        private int _flowId = 0;

        public FormFlowExtend(int flowId)
        {
            InitializeComponent();
            _flowId = flowId;
        }

        /// <summary>
        /// 载入流程扩展信息
        /// </summary>
        private void FormFlowExtend_Load(object sender, EventArgs e)
        {
            Flow flow = Access.GetFlow(_flowId);
            if (flow == null) return;
            textBoxFlow.Text = flow.ToString();
            // The drop-down index and FlowEndBehavior are cast to each other here and in
            // iOK_Click, so the item order must match the enum's numeric values; a flow without an
            // extension shows the DoNothing entry.
            comboBoxEndBehavior.SelectedIndex = (int)FlowEndBehavior.DoNothing;
            if (flow.Extend != null)
            {
                textBoxWebPage.Text = flow.Extend.WebPage;
                textBoxMobilePage.Text = flow.Extend.MobilePage;
                comboBoxEndBehavior.SelectedIndex = (int)flow.Extend.FlowEndBehavior;
                textBoxInterface.Text = flow.Extend.InterfaceConfig;
                checkBoxFixedCoding.Checked = flow.Extend.UseFixedCodingRule;
            }
        }

        /// <summary>
        /// 保存流程扩展信息, 流程尚无配置时新建
        /// </summary>
        private void iOK_Click(object sender, EventArgs e)
        {
            // The flow is fetched again instead of being kept from Load; if it is not found, the
            // handler returns without setting DialogResult and the dialog stays open.
            Flow flow = Access.GetFlow(_flowId);
            if (flow == null) return;

            if (flow.Extend == null)
            {
                flow.Extend = new FlowExtend();
                flow.Extend.FlowName = flow.Name;
            }

            flow.Extend.WebPage = textBoxWebPage.Text.Trim();
            flow.Extend.MobilePage = textBoxMobilePage.Text.Trim();
            flow.Extend.FlowEndBehavior = (FlowEndBehavior)comboBoxEndBehavior.SelectedIndex;
            flow.Extend.InterfaceConfig = textBoxInterface.Text.Trim();
            flow.Extend.UseFixedCodingRule = checkBoxFixedCoding.Checked;

            // An ID above zero is taken to mean the extension is already stored, so it is updated;
            // otherwise it is added.
            if (flow.Extend.ID > 0)
                Access.UpdateFlowExtend(flow.Extend);
            else
                Access.AddFlowExtend(flow.Extend);

            this.DialogResult = DialogResult.OK;
        }

        #region Windows 窗体设计器生成的代码

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// iOK has no DialogResult of its own, so Enter or a click closes the dialog only after
        /// iOK_Click saves and sets it; iCancel's Cancel result closes it directly.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxFlow = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxWebPage = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxMobilePage = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxEndBehavior = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxInterface = new System.Windows.Forms.TextBox();
            this.checkBoxFixedCoding = new System.Windows.Forms.CheckBox();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "流程名称：";
            // 
            // textBoxFlow
            // 
            this.textBoxFlow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFlow.Location = new System.Drawing.Point(83, 12);
            this.textBoxFlow.Name = "textBoxFlow";
            this.textBoxFlow.ReadOnly = true;
            this.textBoxFlow.Size = new System.Drawing.Size(313, 21);
            this.textBoxFlow.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "办理页面：";
            // 
            // textBoxWebPage
            // 
            this.textBoxWebPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWebPage.Location = new System.Drawing.Point(83, 39);
            this.textBoxWebPage.MaxLength = 500;
            this.textBoxWebPage.Name = "textBoxWebPage";
            this.textBoxWebPage.Size = new System.Drawing.Size(313, 21);
            this.textBoxWebPage.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "手持页面：";
            // 
            // textBoxMobilePage
            // 
            this.textBoxMobilePage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMobilePage.Location = new System.Drawing.Point(83, 66);
            this.textBoxMobilePage.MaxLength = 500;
            this.textBoxMobilePage.Name = "textBoxMobilePage";
            this.textBoxMobilePage.Size = new System.Drawing.Size(313, 21);
            this.textBoxMobilePage.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "结束之后：";
            // 
            // comboBoxEndBehavior
            // 
            this.comboBoxEndBehavior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEndBehavior.FormattingEnabled = true;
            this.comboBoxEndBehavior.Items.AddRange(new object[] {
            "不做处理",
            "关闭",
            "重处理",
            "审核"});
            this.comboBoxEndBehavior.Location = new System.Drawing.Point(83, 93);
            this.comboBoxEndBehavior.Name = "comboBoxEndBehavior";
            this.comboBoxEndBehavior.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEndBehavior.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "接口配置：";
            // 
            // textBoxInterface
            // 
            this.textBoxInterface.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInterface.Location = new System.Drawing.Point(83, 119);
            this.textBoxInterface.MaxLength = 500;
            this.textBoxInterface.Multiline = true;
            this.textBoxInterface.Name = "textBoxInterface";
            this.textBoxInterface.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInterface.Size = new System.Drawing.Size(313, 44);
            this.textBoxInterface.TabIndex = 9;
            // 
            // checkBoxFixedCoding
            // 
            this.checkBoxFixedCoding.AutoSize = true;
            this.checkBoxFixedCoding.Location = new System.Drawing.Point(83, 171);
            this.checkBoxFixedCoding.Name = "checkBoxFixedCoding";
            this.checkBoxFixedCoding.Size = new System.Drawing.Size(168, 16);
            this.checkBoxFixedCoding.TabIndex = 10;
            this.checkBoxFixedCoding.Text = "使用 12 位编码 (自定义前缀)";
            this.checkBoxFixedCoding.UseVisualStyleBackColor = true;
            // 
            // iOK
            // 
            this.iOK.Location = new System.Drawing.Point(240, 202);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 11;
            this.iOK.Text = "确定";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // iCancel
            // 
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(321, 202);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 12;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // FormFlowExtend
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(408, 237);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.checkBoxFixedCoding);
            this.Controls.Add(this.textBoxInterface);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxEndBehavior);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxMobilePage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxWebPage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxFlow);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormFlowExtend";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "流程配置";
            this.Load += new System.EventHandler(this.FormFlowExtend_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
