namespace City.CaseManager
{
    partial class FormEventFlow
    {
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
            this.comboBoxFlows = new System.Windows.Forms.ComboBox();
            this.iRoles = new System.Windows.Forms.Button();
            this.textBoxRoles = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "受理流程：";
            // 
            // comboBoxFlows
            // 
            this.comboBoxFlows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFlows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFlows.FormattingEnabled = true;
            this.comboBoxFlows.Location = new System.Drawing.Point(87, 12);
            this.comboBoxFlows.Name = "comboBoxFlows";
            this.comboBoxFlows.Size = new System.Drawing.Size(285, 20);
            this.comboBoxFlows.TabIndex = 1;
            // 
            // iRoles
            // 
            this.iRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iRoles.Location = new System.Drawing.Point(349, 39);
            this.iRoles.Name = "iRoles";
            this.iRoles.Size = new System.Drawing.Size(23, 23);
            this.iRoles.TabIndex = 4;
            this.iRoles.Text = "＋";
            this.iRoles.UseVisualStyleBackColor = true;
            this.iRoles.Click += new System.EventHandler(this.iRoles_Click);
            // 
            // textBoxRoles
            // 
            this.textBoxRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRoles.Location = new System.Drawing.Point(87, 40);
            this.textBoxRoles.MaxLength = 500;
            this.textBoxRoles.Name = "textBoxRoles";
            this.textBoxRoles.Size = new System.Drawing.Size(262, 21);
            this.textBoxRoles.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "受理权限：";
            // 
            // iOK
            // 
            this.iOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iOK.Location = new System.Drawing.Point(216, 85);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 5;
            this.iOK.Text = "确定";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // iCancel
            // 
            this.iCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(297, 85);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 6;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // FormEventFlow
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(384, 120);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.iRoles);
            this.Controls.Add(this.textBoxRoles);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.comboBoxFlows);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(65535, 159);
            this.MinimumSize = new System.Drawing.Size(300, 159);
            this.Name = "FormEventFlow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "受理流程与权限";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxFlows;
        private System.Windows.Forms.Button iRoles;
        private System.Windows.Forms.TextBox textBoxRoles;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button iOK;
        private System.Windows.Forms.Button iCancel;
    }
}
