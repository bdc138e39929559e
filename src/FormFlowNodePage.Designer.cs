namespace City.CaseManager
{
    partial class FormFlowNodePage
    {
        private System.ComponentModel.IContainer components = null;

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
            this.iCancel = new System.Windows.Forms.Button();
            this.iOK = new System.Windows.Forms.Button();
            this.textBoxFlowNode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxWebPageParam = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxWebPage = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxWebLabel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxMobilePage = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxMobilePageParam = new System.Windows.Forms.TextBox();
            this.textBoxMobileLabel = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // iCancel
            // 
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(321, 264);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 26;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // iOK
            // 
            this.iOK.Location = new System.Drawing.Point(240, 264);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 25;
            this.iOK.Text = "确定";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // textBoxFlowNode
            // 
            this.textBoxFlowNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFlowNode.Location = new System.Drawing.Point(83, 12);
            this.textBoxFlowNode.Name = "textBoxFlowNode";
            this.textBoxFlowNode.ReadOnly = true;
            this.textBoxFlowNode.Size = new System.Drawing.Size(313, 21);
            this.textBoxFlowNode.TabIndex = 28;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 27;
            this.label1.Text = "流程节点：";
            // 
            // textBoxWebPageParam
            // 
            this.textBoxWebPageParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWebPageParam.Location = new System.Drawing.Point(83, 101);
            this.textBoxWebPageParam.MaxLength = 1000;
            this.textBoxWebPageParam.Multiline = true;
            this.textBoxWebPageParam.Name = "textBoxWebPageParam";
            this.textBoxWebPageParam.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxWebPageParam.Size = new System.Drawing.Size(313, 31);
            this.textBoxWebPageParam.TabIndex = 32;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 104);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 31;
            this.label8.Text = "视图参数：";
            // 
            // comboBoxWebPage
            // 
            this.comboBoxWebPage.FormattingEnabled = true;
            this.comboBoxWebPage.Items.AddRange(new object[] {
            "<需手动配置>"});
            this.comboBoxWebPage.Location = new System.Drawing.Point(83, 75);
            this.comboBoxWebPage.Name = "comboBoxWebPage";
            this.comboBoxWebPage.Size = new System.Drawing.Size(313, 20);
            this.comboBoxWebPage.TabIndex = 30;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 29;
            this.label5.Text = "前端视图：";
            // 
            // textBoxWebLabel
            // 
            this.textBoxWebLabel.Location = new System.Drawing.Point(83, 48);
            this.textBoxWebLabel.Name = "textBoxWebLabel";
            this.textBoxWebLabel.Size = new System.Drawing.Size(313, 21);
            this.textBoxWebLabel.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 29;
            this.label2.Text = "前端标签：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 182);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 29;
            this.label3.Text = "手持视图：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 29;
            this.label4.Text = "手持标签：";
            // 
            // comboBoxMobilePage
            // 
            this.comboBoxMobilePage.FormattingEnabled = true;
            this.comboBoxMobilePage.Items.AddRange(new object[] {
            "<需手动配置>"});
            this.comboBoxMobilePage.Location = new System.Drawing.Point(83, 179);
            this.comboBoxMobilePage.Name = "comboBoxMobilePage";
            this.comboBoxMobilePage.Size = new System.Drawing.Size(313, 20);
            this.comboBoxMobilePage.TabIndex = 30;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 208);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 31;
            this.label6.Text = "手持参数：";
            // 
            // textBoxMobilePageParam
            // 
            this.textBoxMobilePageParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMobilePageParam.Location = new System.Drawing.Point(83, 205);
            this.textBoxMobilePageParam.MaxLength = 1000;
            this.textBoxMobilePageParam.Multiline = true;
            this.textBoxMobilePageParam.Name = "textBoxMobilePageParam";
            this.textBoxMobilePageParam.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMobilePageParam.Size = new System.Drawing.Size(313, 31);
            this.textBoxMobilePageParam.TabIndex = 32;
            // 
            // textBoxMobileLabel
            // 
            this.textBoxMobileLabel.Location = new System.Drawing.Point(83, 152);
            this.textBoxMobileLabel.Name = "textBoxMobileLabel";
            this.textBoxMobileLabel.Size = new System.Drawing.Size(313, 21);
            this.textBoxMobileLabel.TabIndex = 33;
            // 
            // FormFlowNodePage
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(408, 299);
            this.Controls.Add(this.textBoxMobileLabel);
            this.Controls.Add(this.textBoxMobilePageParam);
            this.Controls.Add(this.textBoxWebLabel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxWebPageParam);
            this.Controls.Add(this.comboBoxMobilePage);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxWebPage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxFlowNode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormFlowNodePage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "流程节点辅助视图配置";
            this.Load += new System.EventHandler(this.FormFlowNodePage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button iCancel;
        private System.Windows.Forms.Button iOK;
        private System.Windows.Forms.TextBox textBoxFlowNode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxWebPageParam;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxWebPage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxWebLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxMobilePage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxMobilePageParam;
        private System.Windows.Forms.TextBox textBoxMobileLabel;
    }
}
