namespace City.CaseManager
{
    partial class FormAttachFields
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.listBoxFields = new System.Windows.Forms.CheckedListBox();
            this.labelDesc = new System.Windows.Forms.Label();
            this.iSelectReverse = new System.Windows.Forms.LinkLabel();
            this.iSelectAll = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // iOK
            // 
            this.iOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iOK.Location = new System.Drawing.Point(174, 359);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 3;
            this.iOK.Text = "确定";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // iCancel
            // 
            this.iCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(255, 359);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 4;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            this.iCancel.Click += new System.EventHandler(this.iCancel_Click);
            // 
            // listBoxFields
            // 
            this.listBoxFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxFields.FormattingEnabled = true;
            this.listBoxFields.IntegralHeight = false;
            this.listBoxFields.Location = new System.Drawing.Point(12, 36);
            this.listBoxFields.Name = "listBoxFields";
            this.listBoxFields.Size = new System.Drawing.Size(318, 317);
            this.listBoxFields.TabIndex = 1;
            // 
            // labelDesc
            // 
            this.labelDesc.AutoSize = true;
            this.labelDesc.Location = new System.Drawing.Point(12, 14);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(65, 12);
            this.labelDesc.TabIndex = 0;
            this.labelDesc.Text = "附加字段：";
            // 
            // iSelectReverse
            // 
            this.iSelectReverse.AutoSize = true;
            this.iSelectReverse.Location = new System.Drawing.Point(45, 359);
            this.iSelectReverse.Name = "iSelectReverse";
            this.iSelectReverse.Size = new System.Drawing.Size(29, 12);
            this.iSelectReverse.TabIndex = 6;
            this.iSelectReverse.TabStop = true;
            this.iSelectReverse.Text = "反选";
            this.iSelectReverse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.iSelectReverse_LinkClicked);
            // 
            // iSelectAll
            // 
            this.iSelectAll.AutoSize = true;
            this.iSelectAll.Location = new System.Drawing.Point(10, 359);
            this.iSelectAll.Name = "iSelectAll";
            this.iSelectAll.Size = new System.Drawing.Size(29, 12);
            this.iSelectAll.TabIndex = 5;
            this.iSelectAll.TabStop = true;
            this.iSelectAll.Text = "全选";
            this.iSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.iSelectAll_LinkClicked);
            // 
            // FormAttachFields
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(342, 394);
            this.Controls.Add(this.iSelectReverse);
            this.Controls.Add(this.iSelectAll);
            this.Controls.Add(this.labelDesc);
            this.Controls.Add(this.listBoxFields);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Name = "FormAttachFields";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "附加字段";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button iOK;
        private System.Windows.Forms.Button iCancel;
        private System.Windows.Forms.CheckedListBox listBoxFields;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.LinkLabel iSelectReverse;
        private System.Windows.Forms.LinkLabel iSelectAll;
    }
}
